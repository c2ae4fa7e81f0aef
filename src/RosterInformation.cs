/*
 * Roster details for one date: shift, attendance, permit/leave and overtime text, two color
 * strings, and LateIn/EarlyOut integers. Date defaults to DateTime.MinValue and the strings to
 * empty.
 */
using System;

namespace MivaDex
{
    public class RosterInformation
    {
        public DateTime Date { get; set; } = DateTime.MinValue;

        public string WorkingShiftInfo { get; set; } = string.Empty;

        public string AttendanceInfo { get; set; } = string.Empty;

        public string PermitLeaveInfo { get; set; } = string.Empty;

        public string OvertimeInfo { get; set; } = string.Empty;

        public string AttendanceColor { get; set; } = string.Empty;

        public string PermitLeaveColor { get; set; } = string.Empty;

        public int LateIn { get; set; }

        public int EarlyOut { get; set; }
    }
}
