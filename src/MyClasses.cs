/*
 * Defines small lookup records for selection lists. Most pair a display name with a Guid or int
 * Id. Every ToString returns the display text, so a list bound to these objects shows readable
 * names without a separate display member. Unassigned Guid fields default to Guid.Empty.
 */
using System;

namespace MivaDex
{
    public class AttendanceCode
    {
        public string Name { get; set; } = string.Empty;

        public Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// A new attendance code counts as full-day until DurationType is assigned.
        /// </summary>
        public DurationType DurationType { get; set; } = DurationType.FullDay;

        public AttendanceType AttendanceType { get; set; }

        public bool LeaveTypeLimited { get; set; }

        public Guid LeaveTypeId { get; set; } = Guid.Empty;

        public bool EnableRangeRequest { get; set; }

        public bool ShowBalance { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// ToString returns Fullname here, unlike the Name-based records, so employee lists show full
    /// names.
    /// </summary>
    public class EmployeeTransaction
    {
        public string Fullname { get; set; } = string.Empty;

        public Guid Id { get; set; } = Guid.Empty;

        public override string ToString()
        {
            return Fullname;
        }
    }

    /// <summary>
    /// Language has no Id and is described by its name plus language, country and culture codes.
    /// </summary>
    public class Language
    {
        public string Name { get; set; } = string.Empty;
        public string LanguageCode { get; set; } = string.Empty;
        public string CountryCode { get; set; } = string.Empty;
        public string CultureName { get; set; } = string.Empty;

        public override string ToString()
        {
            return Name;
        }
    }

    public class ResignationType
    {
        public string Name { get; set; } = string.Empty;
        public Guid Id { get; set; } = Guid.Empty;

        public override string ToString()
        {
            return Name;
        }
    }

    public class WorkingShift
    {
        public string Name { get; set; } = string.Empty;
        public Guid Id { get; set; } = Guid.Empty;

        public override string ToString()
        {
            return Name;
        }
    }

    public class DataEnum
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Id starts at -1 rather than 0, so an entry whose Id was never set can be told apart from
        /// one with Id zero.
        /// </summary>
        public int Id { get; set; } = -1;

        public override string ToString()
        {
            return Name;
        }
    }
}
