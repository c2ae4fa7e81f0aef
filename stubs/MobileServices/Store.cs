// Stand-in for the HR service: the in-memory store, seeded from SeedData.json, with the requests people make
// and the rosters, balances and approval chains computed from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace MobileServices
{
    internal class Employee
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Number { get; set; }
        public string Fullname { get; set; }
        /// <summary>
        /// Username of the supervisor, empty for the top of the chain.
        /// </summary>
        public string Supervisor { get; set; }
        public string JobPositionName { get; set; }
        public string BranchName { get; set; }
        public string EmploymentStatusName { get; set; }
        public string NPWP { get; set; }
        public string EmployeeTaxStatus { get; set; }
        public DateTime JoinDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string BPJSKetenagakerjaanNumber { get; set; }
        public string BPJSKesehatanNumber { get; set; }
        /// <summary>
        /// Shift code per weekday, Sunday first; an empty code is a day off.
        /// </summary>
        public string[] WeeklyShifts { get; set; }
        public int[] DeniedModules { get; set; }
    }

    internal class WorkingShift
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public TimeSpan DutyOn { get; set; }
        public TimeSpan DutyOff { get; set; }
        public int OvertimeOnCalculationType { get; set; }
        public int OvertimeOffCalculationType { get; set; }

        public string Display()
        {
            return Name + " (" + Store.Hm(DutyOn) + " - " + Store.Hm(DutyOff) + ")";
        }
    }

    internal class LeaveType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool Limited { get; set; }
        public bool ShowBalance { get; set; }
        /// <summary>
        /// Days granted per calendar year.
        /// </summary>
        public int Entitlement { get; set; }
    }

    internal class AttendanceCode
    {
        public Guid Id { get; set; }
        /// <summary>
        /// "Attendance" for the attendance request list, "PermitLeave" for the permit/leave list.
        /// </summary>
        public string Screen { get; set; }
        public string Name { get; set; }
        public int AttendanceType { get; set; }
        public int DurationType { get; set; }
        public Guid? LeaveTypeId { get; set; }
        public bool EnableRangeRequest { get; set; }
        public string Color { get; set; }
    }

    internal class ClaimType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool Limited { get; set; }
        public bool ShowBalance { get; set; }
        public int ClaimCategory { get; set; }
        /// <summary>
        /// Amount payable per calendar year when Limited.
        /// </summary>
        public decimal Limit { get; set; }
    }

    internal class ClaimBenefit
    {
        public Guid Id { get; set; }
        public Guid ClaimTypeId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Percentages of the requested amount paid for the employee and for a family member (0 = not covered).
        /// </summary>
        public decimal SelfCoverage { get; set; }
        public decimal FamilyCoverage { get; set; }
        /// <summary>
        /// Highest amount paid per claim, 0 = no cap.
        /// </summary>
        public decimal MaxAmount { get; set; }
    }

    internal class FamilyMember
    {
        public Guid Id { get; set; }
        public string Employee { get; set; }
        public string Name { get; set; }
        public string Relationship { get; set; }
    }

    internal class ResignationType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    internal class SeedData
    {
        public List<Employee> Employees { get; set; } = new List<Employee>();
        public List<WorkingShift> WorkingShifts { get; set; } = new List<WorkingShift>();
        public List<LeaveType> LeaveTypes { get; set; } = new List<LeaveType>();
        public List<AttendanceCode> AttendanceCodes { get; set; } = new List<AttendanceCode>();
        public List<ClaimType> ClaimTypes { get; set; } = new List<ClaimType>();
        public List<ClaimBenefit> ClaimBenefits { get; set; } = new List<ClaimBenefit>();
        public List<FamilyMember> FamilyMembers { get; set; } = new List<FamilyMember>();
        public List<ResignationType> ResignationTypes { get; set; } = new List<ResignationType>();
    }

    internal class Session
    {
        public Guid Id;
        public Guid EmployeeId;
        public string LanguageCulture;
    }

    internal enum RequestKind
    {
        ChangeWorkingShift, Attendance, PermitLeave, Overtime, Claim, Resignation
    }

    internal class Approval
    {
        public Guid ApproverId;
        public bool Approved;
        public string Comment;
        public DateTime Time;
    }

    /// <summary>
    /// One submitted request. Only the fields of its kind are filled.
    /// </summary>
    internal class Request
    {
        public Guid Id = Guid.NewGuid();
        public RequestKind Kind;
        public string Number;
        public Guid EmployeeId;
        public DateTime Created;
        public string Summary;
        public string Status = Store.StatusWaiting;
        /// <summary>
        /// Approvers in order; Approvals.Count of them have approved so far.
        /// </summary>
        public List<Guid> Chain = new List<Guid>();
        public List<Approval> Approvals = new List<Approval>();
        public DateTime Date;
        public DateTime EndDate;
        /// <summary>
        /// Working shift, attendance code, claim benefit or resignation type.
        /// </summary>
        public Guid ItemId;
        public TimeSpan? TimeOn;
        public TimeSpan? TimeOff;
        public int? OnDuration;
        public int? OnBreak;
        public int? OffDuration;
        public int? OffBreak;
        public decimal Days;
        public decimal PaymentAmount;

        public bool Open
        {
            get { return Status == Store.StatusWaiting; }
        }
    }

    /// <summary>
    /// One roster day of one employee, after approved requests are applied.
    /// </summary>
    internal class RosterDay
    {
        public DateTime Date;
        public WorkingShift Shift;
        public string AttendanceInfo = string.Empty;
        public string AttendanceColor = string.Empty;
        public string PermitLeaveInfo = string.Empty;
        public string PermitLeaveColor = string.Empty;
        public string OvertimeInfo = string.Empty;
        public int LateIn;
        public int EarlyOut;
    }

    internal class Store
    {
        public const string StatusWaiting = "Waiting for approval";
        public const string StatusApproved = "Approved";
        public const string StatusRejected = "Rejected";
        public const string StatusRecalled = "Recalled";

        public SeedData Seed;
        public Dictionary<Guid, Session> Sessions = new Dictionary<Guid, Session>();
        public List<Request> Requests = new List<Request>();

        public Store(string SeedFile)
        {
            JsonSerializerSettings oSettings = new JsonSerializerSettings();
            oSettings.DateParseHandling = DateParseHandling.None;
            Seed = JsonConvert.DeserializeObject<SeedData>(File.ReadAllText(SeedFile), oSettings);
        }

        public static string Hm(TimeSpan Time)
        {
            return Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture);
        }

        public Employee FindEmployee(Guid Id)
        {
            return Seed.Employees.FirstOrDefault(o => o.Id == Id);
        }

        public Employee FindUser(string Username)
        {
            return Seed.Employees.FirstOrDefault(o => string.Equals(o.Username, Username, StringComparison.OrdinalIgnoreCase));
        }

        public string NameOf(Guid EmployeeId)
        {
            Employee oEmployee = FindEmployee(EmployeeId);
            return oEmployee == null ? string.Empty : oEmployee.Fullname;
        }

        public bool HasAccess(Employee oEmployee, int Module)
        {
            return oEmployee.DeniedModules == null || !oEmployee.DeniedModules.Contains(Module);
        }

        /// <summary>
        /// The employee's supervisors, nearest first.
        /// </summary>
        public List<Guid> ApprovalChain(Employee oEmployee)
        {
            List<Guid> oChain = new List<Guid>();
            Employee oSupervisor = FindUser(oEmployee.Supervisor);
            while (oSupervisor != null && oSupervisor.Id != oEmployee.Id && !oChain.Contains(oSupervisor.Id))
            {
                oChain.Add(oSupervisor.Id);
                oSupervisor = FindUser(oSupervisor.Supervisor);
            }
            return oChain;
        }

        /// <summary>
        /// The employee followed by everyone below them in the supervisor chain.
        /// </summary>
        public List<Employee> SelfAndSubordinates(Employee oEmployee)
        {
            List<Employee> oList = new List<Employee>();
            oList.Add(oEmployee);
            for (int i = 0; i < oList.Count; i++)
            {
                foreach (Employee oStaff in Seed.Employees)
                {
                    if (string.Equals(oStaff.Supervisor, oList[i].Username, StringComparison.OrdinalIgnoreCase) && !oList.Contains(oStaff))
                    {
                        oList.Add(oStaff);
                    }
                }
            }
            return oList;
        }

        public Guid? CurrentApprover(Request oRequest)
        {
            if (!oRequest.Open || oRequest.Approvals.Count >= oRequest.Chain.Count)
            {
                return null;
            }
            return oRequest.Chain[oRequest.Approvals.Count];
        }

        public string NextApprovalName(Request oRequest)
        {
            Guid? oApprover = CurrentApprover(oRequest);
            return oApprover == null ? "-" : NameOf(oApprover.Value);
        }

        public string LastApprovalName(Request oRequest)
        {
            return oRequest.Approvals.Count == 0 ? "-" : NameOf(oRequest.Approvals[oRequest.Approvals.Count - 1].ApproverId);
        }

        /// <summary>
        /// Numbers the request, gives it its approval chain and stores it. With no supervisor above the
        /// requester the request is approved at once.
        /// </summary>
        public Request Submit(Request oRequest, Employee oEmployee)
        {
            string[] Prefixes = { "CWS", "ATT", "PLV", "OVT", "CLM", "RSG" };
            oRequest.EmployeeId = oEmployee.Id;
            oRequest.Created = DateTime.Now;
            int Sequence = Requests.Count(o => o.Kind == oRequest.Kind) + 1;
            oRequest.Number = Prefixes[(int)oRequest.Kind] + "-" + oRequest.Created.ToString("yyyyMM", CultureInfo.InvariantCulture) + "-" + Sequence.ToString("0000", CultureInfo.InvariantCulture);
            oRequest.Chain = ApprovalChain(oEmployee);
            Requests.Add(oRequest);
            if (oRequest.Chain.Count == 0)
            {
                Complete(oRequest);
            }
            return oRequest;
        }

        /// <summary>
        /// Records one approver's decision; the last approval makes the request final.
        /// </summary>
        public void Decide(Request oRequest, Guid ApproverId, bool Approved, string Comment)
        {
            Approval oApproval = new Approval();
            oApproval.ApproverId = ApproverId;
            oApproval.Approved = Approved;
            oApproval.Comment = Comment;
            oApproval.Time = DateTime.Now;
            oRequest.Approvals.Add(oApproval);
            if (!Approved)
            {
                oRequest.Status = StatusRejected;
            }
            else if (oRequest.Approvals.Count >= oRequest.Chain.Count)
            {
                Complete(oRequest);
            }
        }

        private void Complete(Request oRequest)
        {
            oRequest.Status = StatusApproved;
            if (oRequest.Kind == RequestKind.Resignation)
            {
                FindEmployee(oRequest.EmployeeId).EndDate = oRequest.Date;
            }
        }

        public IEnumerable<Request> Approved(Employee oEmployee, RequestKind Kind, DateTime Day)
        {
            return Requests.Where(o => o.EmployeeId == oEmployee.Id && o.Kind == Kind && o.Status == StatusApproved && o.Date <= Day && Day <= o.EndDate);
        }

        public WorkingShift ShiftOn(Employee oEmployee, DateTime Day)
        {
            Request oChange = Approved(oEmployee, RequestKind.ChangeWorkingShift, Day).LastOrDefault();
            if (oChange != null)
            {
                return Seed.WorkingShifts.FirstOrDefault(o => o.Id == oChange.ItemId);
            }
            string Code = oEmployee.WeeklyShifts == null || oEmployee.WeeklyShifts.Length < 7 ? string.Empty : oEmployee.WeeklyShifts[(int)Day.DayOfWeek];
            return Seed.WorkingShifts.FirstOrDefault(o => !string.IsNullOrEmpty(Code) && o.Code == Code);
        }

        public int WorkingDays(Employee oEmployee, DateTime StartDate, DateTime EndDate)
        {
            int Days = 0;
            for (DateTime Day = StartDate.Date; Day <= EndDate.Date; Day = Day.AddDays(1))
            {
                if (ShiftOn(oEmployee, Day) != null)
                {
                    Days++;
                }
            }
            return Days;
        }

        /// <summary>
        /// The roster of one day: the shift from the weekly pattern or an approved shift change, plus the
        /// approved attendance, permit/leave and overtime requests of that day.
        /// </summary>
        public RosterDay Roster(Employee oEmployee, DateTime Day)
        {
            RosterDay oDay = new RosterDay();
            oDay.Date = Day.Date;
            oDay.Shift = ShiftOn(oEmployee, oDay.Date);

            Request oAttendance = Approved(oEmployee, RequestKind.Attendance, oDay.Date).LastOrDefault();
            if (oAttendance != null)
            {
                AttendanceCode oCode = Seed.AttendanceCodes.First(o => o.Id == oAttendance.ItemId);
                oDay.AttendanceInfo = oCode.Name;
                oDay.AttendanceColor = oCode.Color;
                if (oAttendance.TimeOn != null && oAttendance.TimeOff != null)
                {
                    oDay.AttendanceInfo += " " + Hm(oAttendance.TimeOn.Value) + " - " + Hm(oAttendance.TimeOff.Value);
                    if (oDay.Shift != null)
                    {
                        oDay.LateIn = Math.Max(0, (int)(oAttendance.TimeOn.Value - oDay.Shift.DutyOn).TotalMinutes);
                        oDay.EarlyOut = Math.Max(0, (int)(oDay.Shift.DutyOff - oAttendance.TimeOff.Value).TotalMinutes);
                    }
                }
            }

            foreach (Request oPermit in Approved(oEmployee, RequestKind.PermitLeave, oDay.Date))
            {
                AttendanceCode oCode = Seed.AttendanceCodes.First(o => o.Id == oPermit.ItemId);
                if (oPermit.TimeOn == null && oDay.Shift == null)
                {
                    continue;
                }
                oDay.PermitLeaveInfo = oCode.Name + (oPermit.TimeOn == null ? string.Empty : " " + Hm(oPermit.TimeOn.Value) + " - " + Hm(oPermit.TimeOff.Value));
                oDay.PermitLeaveColor = oCode.Color;
                if (oPermit.TimeOn == null)
                {
                    oDay.LateIn = 0;
                    oDay.EarlyOut = 0;
                }
            }

            List<string> oOvertime = new List<string>();
            foreach (Request oRequest in Approved(oEmployee, RequestKind.Overtime, oDay.Date))
            {
                oOvertime.Add(OvertimeText(oRequest));
            }
            oDay.OvertimeInfo = string.Join("; ", oOvertime);
            return oDay;
        }

        public static string OvertimeText(Request oRequest)
        {
            List<string> oParts = new List<string>();
            if (oRequest.TimeOn != null)
            {
                oParts.Add("Day off from " + Hm(oRequest.TimeOn.Value) + " " + oRequest.OffDuration + " min (break " + oRequest.OffBreak + " min)");
            }
            else
            {
                if (oRequest.OnDuration != null)
                {
                    oParts.Add("Before shift " + oRequest.OnDuration + " min (break " + oRequest.OnBreak + " min)");
                }
                if (oRequest.OffDuration != null)
                {
                    oParts.Add("After shift " + oRequest.OffDuration + " min (break " + oRequest.OffBreak + " min)");
                }
            }
            return string.Join(", ", oParts);
        }

        /// <summary>
        /// Days of a leave type in the given year: taken (approved) and asked for (waiting).
        /// </summary>
        public void LeaveUsage(Employee oEmployee, LeaveType oLeaveType, int Year, out decimal Taken, out decimal Waiting)
        {
            Usage(oEmployee, RequestKind.PermitLeave, Year, o => Seed.AttendanceCodes.First(c => c.Id == o.ItemId).LeaveTypeId == oLeaveType.Id, o => o.Days, out Taken, out Waiting);
        }

        /// <summary>
        /// Payable amounts of a claim type in the given year: paid (approved) and asked for (waiting).
        /// </summary>
        public void ClaimUsage(Employee oEmployee, ClaimType oClaimType, int Year, out decimal Paid, out decimal Waiting)
        {
            Usage(oEmployee, RequestKind.Claim, Year, o => Seed.ClaimBenefits.First(b => b.Id == o.ItemId).ClaimTypeId == oClaimType.Id, o => o.PaymentAmount, out Paid, out Waiting);
        }

        /// <summary>
        /// Sums Amount over the employee's requests of one kind dated in the year that Counts picks: the
        /// approved ones into Used, the waiting ones into Waiting.
        /// </summary>
        private void Usage(Employee oEmployee, RequestKind Kind, int Year, Func<Request, bool> Counts, Func<Request, decimal> Amount, out decimal Used, out decimal Waiting)
        {
            List<Request> oRequests = Requests.Where(o => o.EmployeeId == oEmployee.Id && o.Kind == Kind && o.Date.Year == Year && Counts(o)).ToList();
            Used = oRequests.Where(o => o.Status == StatusApproved).Sum(Amount);
            Waiting = oRequests.Where(o => o.Open).Sum(Amount);
        }
    }
}
