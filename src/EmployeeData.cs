/*
 * Holds an employee's profile summary: counts of pending approvals and ongoing requests, tax and
 * social-insurance numbers, job, status, branch and employment dates.
 */
using System;

namespace MivaDex
{
    public class EmployeeData
    {
        /// <summary>
        /// The two counts default to zero and every string field defaults to an empty string, so an
        /// unfilled record never yields null text.
        /// </summary>
        public int PendingApproval { get; set; }

        public int OngoingRequest { get; set; }

        public string NPWP { get; set; } = string.Empty;

        public string EmployeeTaxStatus { get; set; } = string.Empty;

        /// <summary>
        /// Both dates default to DateTime.MinValue, so a date that was never assigned is recognised
        /// by comparing against MinValue, not null.
        /// </summary>
        public DateTime JoinDate { get; set; } = DateTime.MinValue;

        public DateTime EndDate { get; set; } = DateTime.MinValue;

        public string BPJSKetenagakerjaanNumber { get; set; } = string.Empty;

        public string BPJSKesehatanNumber { get; set; } = string.Empty;

        public string JobPositionName { get; set; } = string.Empty;

        public string EmploymentStatusName { get; set; } = string.Empty;

        public string BranchName { get; set; } = string.Empty;
    }
}
