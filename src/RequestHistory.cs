/*
 * Holds one request-history entry keyed by a Guid. Its fields default to Guid.Empty and empty
 * strings, so none is null.
 */
using System;

namespace MivaDex
{
    public class RequestHistory
    {
        public Guid Id { get; set; } = Guid.Empty;

        public string Type { get; set; } = string.Empty;

        public string CreatedBy { get; set; } = string.Empty;

        public string TransactionSummary { get; set; } = string.Empty;

        public string LastApprover { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;
    }
}
