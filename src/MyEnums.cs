/*
 * Groups enumerations whose explicit integer values fix each member's number, so reordering or
 * inserting members never changes what an existing number means.
 */
namespace MivaDex
{
    /// <summary>
    /// The service sends these as ints, so every member carries its value explicitly.
    /// </summary>
    public enum ESSMobileModuleType
    {
        /// <summary>
        /// Values run from 0 to 11 with no gaps; casting an int outside that range gives an unnamed
        /// value rather than an error.
        /// </summary>
        StaffListInformation = 0,
        RosterInformation = 1,
        ChangeWorkingShiftRequest = 2,
        AttendanceRequest = 3,
        PermitLeaveRequest = 4,
        OvertimeRequest = 5,
        ClaimRequest = 6,
        ResignationRequest = 7,
        PendingApproval = 8,
        RequestStatus = 9,
        RequestHistory = 10,
        ApprovalHistory = 11
    }

    /// <summary>
    /// Home is 0 because Main reads the current menu with GetIntExtra("CurrentMenu", 0).
    /// </summary>
    public enum Menu
    {
        Home = 0,
        /// <summary>
        /// Same-named items sit at other numbers than in ESSMobileModuleType: StaffList is 1 here
        /// but StaffListInformation is 0 there, and Overtime and PermitLeave swap order, so casting
        /// an int between the two lands on a different item.
        /// </summary>
        StaffList = 1,
        RosterInformation = 2,
        ChangeWorkingShiftRequest = 3,
        AttendanceRequest = 4,
        OvertimeRequest = 5,
        PermitLeaveRequest = 6,
        ClaimRequest = 7,
        ResignationRequest = 8,
        PendingApproval = 9,
        RequestStatus = 10,
        RequestHistory = 11,
        ApprovalHistory = 12,
        ChangePassword = 13,
        Information = 14
    }

    /// <summary>
    /// Shares the 0 and 1 values with DurationType, but the two are separate types.
    /// </summary>
    public enum RangeType
    {
        Single = 0,
        Range = 1
    }

    public enum ClaimRelationType
    {
        Self = 0,
        Family = 1
    }

    public enum ClaimCategory
    {
        General = 0,
        Medical = 1
    }

    public enum AttendanceType
    {
        Attendance = 0,
        Permit = 1,
        Leave = 2
    }

    public enum DurationType
    {
        FullDay = 0,
        Range = 1
    }

    public enum OvertimeCalculationType
    {
        DisallowOvertime = 0,
        AllowOvertime = 1
    }
}
