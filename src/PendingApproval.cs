/*
 * Holds one pending-approval entry keyed by Id. Its text fields, including PreviousApprover, start
 * empty rather than null.
 */
using System;

namespace MivaDex
{
    public class PendingApproval
    {
        public Guid Id { get; set; } = Guid.Empty;

        public string Type { get; set; } = string.Empty;

        public string CreatedBy { get; set; } = string.Empty;

        public string TransactionSummary { get; set; } = string.Empty;

        public string PreviousApprover { get; set; } = string.Empty;
    }
}
