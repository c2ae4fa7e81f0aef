/*
 * Holds one approval-history entry, keyed by a Guid. Its fields default to Guid.Empty and empty
 * strings, never null.
 */
using System;

namespace MivaDex
{
    public class ApprovalHistory
    {
        public Guid Id { get; set; } = Guid.Empty;

        public string Type { get; set; } = string.Empty;

        public string CreatedBy { get; set; } = string.Empty;

        public string TransactionSummary { get; set; } = string.Empty;

        public string MyApproval { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;
    }
}
