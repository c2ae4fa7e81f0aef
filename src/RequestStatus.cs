/*
 * Holds one request-status entry with previous and current approver names. Its fields default to
 * Guid.Empty and empty strings, never null.
 */
using System;

namespace MivaDex
{
    public class RequestStatus
    {
        public Guid Id { get; set; } = Guid.Empty;

        public string Type { get; set; } = string.Empty;

        public string CreatedBy { get; set; } = string.Empty;

        public string TransactionSummary { get; set; } = string.Empty;

        public string PreviousApprover { get; set; } = string.Empty;

        public string CurrentApprover { get; set; } = string.Empty;
    }
}
