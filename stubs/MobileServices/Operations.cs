// Stand-in for the HR service: the 30 operations of the service contract. Every request and reply is a
// DataSet packed with BaseSharedLibrary.CompressObject; table 0 of a reply is the error table
// (ErrorMessage first, SessionExpired), table 1 the data (and table 2 the module access after a sign-in).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using MivaDex;

namespace MobileServices
{
    internal class Operations
    {
        /// <summary>
        /// Parameters (as the SOAP body names them), the module that gates the operation (-1 = none) and the
        /// columns of its data table ("Name:Type", String when no type is given).
        /// </summary>
        private class Signature
        {
            public string[] Parameters;
            public int Module;
            public string Columns;
        }

        /// <summary>
        /// A message for the user: answered in the error table.
        /// </summary>
        private class ServiceError : Exception
        {
            public ServiceError(string Message) : base(Message)
            {
            }
        }

        /// <summary>
        /// One call in progress: who is calling, in which culture, the request row and the reply's data table.
        /// </summary>
        private class Call
        {
            public Employee Me;
            public CultureInfo Culture;
            public DataRow InputRow;
            public DateTime Date;
            public DataTable Data;

            public DataRow Input
            {
                get
                {
                    if (InputRow == null)
                    {
                        throw new ServiceError("The request data is missing or cannot be read.");
                    }
                    return InputRow;
                }
            }

            public DataRow Add()
            {
                DataRow oRow = Data.NewRow();
                Data.Rows.Add(oRow);
                return oRow;
            }

            /// <summary>
            /// Dates inside messages and summaries, which the service writes in English for every reader.
            /// </summary>
            public string Day(DateTime Value)
            {
                return Value.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
            }
        }

        private const string TransactionColumns = "TransactionSummary TransactionNo Status NextApproval";
        private const string BalanceColumns = "Name Debt Emerge Request Remaining";
        private const string LoginColumns = "Id:Guid MobileSessionId:Guid Photo:Bytes Fullname Number ServerClientVersion";
        private static readonly string[] TypeNames = { "Change working shift", "Attendance", "Permit/leave", "Overtime", "Claim", "Resignation" };
        private static readonly Dictionary<string, Signature> Signatures = new Dictionary<string, Signature>();

        private readonly Store CurrentStore;
        private readonly string ClientVersion;

        static Operations()
        {
            Define("ValidateLogin", "Data", -1, LoginColumns);
            Define("ValidateMobileSessionId", "Session", -1, LoginColumns);
            Define("EmployeeDataLoad", "Credential", -1, "NPWP EmployeeTaxStatus JoinDate:DateTime EndDate:DateTime BPJSKetenagakerjaanNumber BPJSKesehatanNumber JobPositionName EmploymentStatusName BranchName OngoingRequest:Int32 PendingApproval:Int32");
            Define("RosterLoad", "Credential Date", -1, "DateInfo WorkingShiftInfo AttendanceInfo PermitLeaveInfo OvertimeInfo ScheduleDutyOn:DateTime ScheduleDutyOff:DateTime DutyOn:DateTime DutyOff:DateTime OvertimeOnCalculationType:Int32 OvertimeOffCalculationType:Int32 HaveSchedule:Boolean");
            Define("WorkingShiftListLoad", "Credential", 2, "Id:Guid Name");
            Define("ChangeWorkingShiftRequest", "Credential RequestData", 2, TransactionColumns);
            Define("AttendanceCodeListLoad", "Credential", 3, "Id:Guid Name AttendanceType:Int32 EnableRangeRequest:Boolean");
            Define("AttendanceRequest", "Credential RequestData", 3, TransactionColumns);
            Define("PermitLeaveCodeListLoad", "Credential", 4, "Id:Guid Name AttendanceType:Int32 LeaveTypeId:Guid DurationType:Int32 LeaveTypeLimited:Boolean EnableRangeRequest:Boolean ShowBalance:Boolean");
            Define("PermitLeaveRequest", "Credential RequestData", 4, TransactionColumns);
            Define("LeaveBalanceLoad", "Credential RequestData", 4, BalanceColumns);
            Define("OvertimeRequest", "Credential RequestData", 5, TransactionColumns);
            Define("ClaimBalanceLoad", "Credential RequestData", 6, BalanceColumns);
            Define("ClaimRequest", "Credential RequestData", 6, TransactionColumns);
            Define("ClaimBenefitListLoad", "Credential RequestData", 6, "Id:Guid Name ClaimTypeLimited:Boolean ClaimTypeId:Guid");
            Define("ClaimTypeListLoad", "Credential", 6, "Id:Guid Name Limited:Boolean ShowBalance:Boolean ClaimCategory:Int32");
            Define("RosterInformationLoad", "Credential RequestData", 1, "Date:DateTime WorkingShiftInfo AttendanceInfo PermitLeaveInfo OvertimeInfo AttendanceColor PermitLeaveColor LateIn:Int32 EarlyOut:Int32");
            Define("StaffListInformationLoad", "Credential", 0, "Id:Guid Photo:Bytes Number Fullname JobPositionName BranchName");
            Define("PendingApprovalListLoad", "Credential", 8, "Id:Guid Type CreatedBy TransactionSummary PreviousApprover");
            Define("PendingApprovalSave", "Credential RequestData", 8, TransactionColumns);
            Define("RequestStatusListLoad", "Credential", 9, "Id:Guid Type CreatedBy TransactionSummary PreviousApproval CurrentApproval");
            Define("RequestStatusRecall", "Credential RequestData", 9, TransactionColumns);
            Define("RequestHistoryListLoad", "Credential", 10, "Id:Guid Type CreatedBy TransactionSummary LastApproval Status");
            Define("ApprovalHistoryListLoad", "Credential", 11, "Id:Guid Type CreatedBy TransactionSummary MyApproval Status");
            Define("ChangePassword", "Credential RequestData", -1, string.Empty);
            Define("RosterInformationEmployeeTransactionRequestListLoad", "Credential", 1, "Id:Guid Fullname Number");
            Define("ResignationRequest", "Credential RequestData", 7, TransactionColumns);
            Define("ResignationTypeListLoad", "Credential", 7, "Id:Guid Name");
            Define("ClaimFamilyListLoad", "Credential", 6, "EmployeeFamilyId:Guid DisplayEmployeeFamily");
            Define("CalculateClaimPaymentAmount", "Credential RequestData", 6, "PaymentAmount:Decimal");
        }

        public Operations(Store oStore, string ClientVersion)
        {
            CurrentStore = oStore;
            this.ClientVersion = ClientVersion;
        }

        private static void Define(string Operation, string Parameters, int Module, string Columns)
        {
            Signature oSignature = new Signature();
            oSignature.Parameters = Parameters.Split(' ');
            oSignature.Module = Module;
            oSignature.Columns = Columns;
            Signatures.Add(Operation, oSignature);
        }

        /// <summary>
        /// The parameter names of an operation of the contract, or null for an unknown operation.
        /// </summary>
        public static string[] Parameters(string Operation)
        {
            Signature oSignature;
            return Signatures.TryGetValue(Operation, out oSignature) ? oSignature.Parameters : null;
        }

        /// <summary>
        /// Runs one operation. Parts holds the SOAP parameters: byte[] (or null) and, for RosterLoad, the DateTime.
        /// </summary>
        public byte[] Run(string Operation, Dictionary<string, object> Parts)
        {
            lock (CurrentStore)
            {
                Signature oSignature = Signatures[Operation];
                DataSet oReply = new DataSet("Reply");
                DataTable oErrorTable = oReply.Tables.Add("Error");
                oErrorTable.Columns.Add("ErrorMessage", typeof(string));
                oErrorTable.Columns.Add("SessionExpired", typeof(bool));
                Call oCall = new Call();
                oCall.Data = NewTable("Data", oSignature.Columns);
                oReply.Tables.Add(oCall.Data);
                oCall.Culture = CultureInfo.InvariantCulture;
                try
                {
                    if (Operation == "ValidateLogin" || Operation == "ValidateMobileSessionId")
                    {
                        DataTable oModuleTable = NewTable("Module", "MobileModuleType:Int32 Access:Boolean");
                        oReply.Tables.Add(oModuleTable);
                        Session oSession = Operation == "ValidateLogin" ? SignIn(Row(Parts["Data"])) : FindSession(Row(Parts["Session"]));
                        if (oSession == null)
                        {
                            throw new ServiceError("Your session has ended. Please sign in again.");
                        }
                        SignedIn(oCall, oSession, oModuleTable);
                    }
                    else
                    {
                        Session oSession = FindSession(Row(Parts["Credential"]));
                        if (oSession == null)
                        {
                            AddError(oErrorTable, "Your session has ended. Please sign in again.", true);
                            return BaseSharedLibrary.CompressObject(oReply);
                        }
                        oCall.Me = CurrentStore.FindEmployee(oSession.EmployeeId);
                        oCall.Culture = CultureFor(oSession.LanguageCulture);
                        if (oSignature.Module >= 0 && !CurrentStore.HasAccess(oCall.Me, oSignature.Module))
                        {
                            throw new ServiceError("You have no access to this module.");
                        }
                        if (Parts.ContainsKey("RequestData"))
                        {
                            oCall.InputRow = Row(Parts["RequestData"] as byte[]);
                        }
                        if (Parts.ContainsKey("Date"))
                        {
                            if (!(Parts["Date"] is DateTime))
                            {
                                throw new ServiceError("Please choose the date.");
                            }
                            oCall.Date = ((DateTime)Parts["Date"]).Date;
                        }
                        Dispatch(Operation, oCall);
                    }
                }
                catch (ServiceError oError)
                {
                    foreach (DataTable oTable in oReply.Tables)
                    {
                        oTable.Rows.Clear();
                    }
                    AddError(oErrorTable, oError.Message, false);
                }
                return BaseSharedLibrary.CompressObject(oReply);
            }
        }

        private void Dispatch(string Operation, Call oCall)
        {
            switch (Operation)
            {
                case "EmployeeDataLoad": EmployeeDataLoad(oCall); break;
                case "RosterLoad": RosterLoad(oCall); break;
                case "WorkingShiftListLoad": WorkingShiftListLoad(oCall); break;
                case "ChangeWorkingShiftRequest": ChangeWorkingShiftRequest(oCall); break;
                case "AttendanceCodeListLoad": CodeListLoad(oCall, "Attendance"); break;
                case "AttendanceRequest": AttendanceRequest(oCall); break;
                case "PermitLeaveCodeListLoad": CodeListLoad(oCall, "PermitLeave"); break;
                case "PermitLeaveRequest": PermitLeaveRequest(oCall); break;
                case "LeaveBalanceLoad": LeaveBalanceLoad(oCall); break;
                case "OvertimeRequest": OvertimeRequest(oCall); break;
                case "ClaimBalanceLoad": ClaimBalanceLoad(oCall); break;
                case "ClaimRequest": ClaimRequest(oCall); break;
                case "ClaimBenefitListLoad": ClaimBenefitListLoad(oCall); break;
                case "ClaimTypeListLoad": ClaimTypeListLoad(oCall); break;
                case "RosterInformationLoad": RosterInformationLoad(oCall); break;
                case "StaffListInformationLoad": StaffListInformationLoad(oCall); break;
                case "PendingApprovalListLoad": PendingApprovalListLoad(oCall); break;
                case "PendingApprovalSave": PendingApprovalSave(oCall); break;
                case "RequestStatusListLoad": RequestStatusListLoad(oCall); break;
                case "RequestStatusRecall": RequestStatusRecall(oCall); break;
                case "RequestHistoryListLoad": RequestHistoryListLoad(oCall); break;
                case "ApprovalHistoryListLoad": ApprovalHistoryListLoad(oCall); break;
                case "ChangePassword": ChangePassword(oCall); break;
                case "RosterInformationEmployeeTransactionRequestListLoad": RosterEmployeeListLoad(oCall); break;
                case "ResignationRequest": ResignationRequest(oCall); break;
                case "ResignationTypeListLoad": ResignationTypeListLoad(oCall); break;
                case "ClaimFamilyListLoad": ClaimFamilyListLoad(oCall); break;
                case "CalculateClaimPaymentAmount": CalculateClaimPaymentAmount(oCall); break;
            }
        }

        // ---- Sign-in and sessions ----

        private Session SignIn(DataRow oInput)
        {
            if (oInput == null)
            {
                throw new ServiceError("The sign-in data cannot be read.");
            }
            Employee oEmployee = CurrentStore.FindUser(TextOf(oInput, "Username"));
            if (oEmployee == null || oEmployee.Password != Convert.ToString(Value(oInput, "Password")))
            {
                throw new ServiceError("The username or password is wrong.");
            }
            Session oSession = new Session();
            oSession.Id = Guid.NewGuid();
            oSession.EmployeeId = oEmployee.Id;
            oSession.LanguageCulture = TextOf(oInput, "LanguageCulture");
            CurrentStore.Sessions.Add(oSession.Id, oSession);
            return oSession;
        }

        /// <summary>
        /// The session named by a credential row, if it is known and belongs to the credential's employee.
        /// The credential's culture becomes the session's culture.
        /// </summary>
        private Session FindSession(DataRow oCredential)
        {
            Session oSession;
            if (oCredential == null || !CurrentStore.Sessions.TryGetValue(GuidOf(oCredential, "MobileSessionId"), out oSession) || oSession.EmployeeId != GuidOf(oCredential, "EmployeeId"))
            {
                return null;
            }
            if (TextOf(oCredential, "LanguageCulture") != string.Empty)
            {
                oSession.LanguageCulture = TextOf(oCredential, "LanguageCulture");
            }
            return oSession;
        }

        private void SignedIn(Call oCall, Session oSession, DataTable oModuleTable)
        {
            Employee oEmployee = CurrentStore.FindEmployee(oSession.EmployeeId);
            DataRow oRow = oCall.Add();
            oRow["Id"] = oEmployee.Id;
            oRow["MobileSessionId"] = oSession.Id;
            oRow["Photo"] = DBNull.Value;
            oRow["Fullname"] = oEmployee.Fullname;
            oRow["Number"] = oEmployee.Number;
            oRow["ServerClientVersion"] = ClientVersion;
            foreach (int Module in Enumerable.Range(0, 12))
            {
                oModuleTable.Rows.Add(Module, CurrentStore.HasAccess(oEmployee, Module));
            }
        }

        private void ChangePassword(Call oCall)
        {
            if (Convert.ToString(Value(oCall.Input, "OldPassword")) != oCall.Me.Password)
            {
                throw new ServiceError("The current password is wrong.");
            }
            string NewPassword = Convert.ToString(Value(oCall.Input, "NewPassword"));
            if (string.IsNullOrEmpty(NewPassword))
            {
                throw new ServiceError("Please fill in the new password.");
            }
            oCall.Me.Password = NewPassword;
        }

        // ---- Profile, lists and rosters ----

        private void EmployeeDataLoad(Call oCall)
        {
            Employee oMe = oCall.Me;
            DataRow oRow = oCall.Add();
            oRow["NPWP"] = oMe.NPWP;
            oRow["EmployeeTaxStatus"] = oMe.EmployeeTaxStatus;
            oRow["JoinDate"] = oMe.JoinDate;
            oRow["EndDate"] = oMe.EndDate == null ? (object)DBNull.Value : oMe.EndDate.Value;
            oRow["BPJSKetenagakerjaanNumber"] = oMe.BPJSKetenagakerjaanNumber;
            oRow["BPJSKesehatanNumber"] = oMe.BPJSKesehatanNumber;
            oRow["JobPositionName"] = oMe.JobPositionName;
            oRow["EmploymentStatusName"] = oMe.EmploymentStatusName;
            oRow["BranchName"] = oMe.BranchName;
            oRow["OngoingRequest"] = CurrentStore.Requests.Count(o => o.EmployeeId == oMe.Id && o.Open);
            oRow["PendingApproval"] = CurrentStore.Requests.Count(o => CurrentStore.CurrentApprover(o) == oMe.Id);
        }

        private void StaffListInformationLoad(Call oCall)
        {
            foreach (Employee oEmployee in CurrentStore.Seed.Employees)
            {
                DataRow oRow = oCall.Add();
                oRow["Id"] = oEmployee.Id;
                oRow["Photo"] = DBNull.Value;
                oRow["Number"] = oEmployee.Number;
                oRow["Fullname"] = oEmployee.Fullname;
                oRow["JobPositionName"] = oEmployee.JobPositionName;
                oRow["BranchName"] = oEmployee.BranchName;
            }
        }

        private void WorkingShiftListLoad(Call oCall)
        {
            foreach (WorkingShift oShift in CurrentStore.Seed.WorkingShifts)
            {
                oCall.Data.Rows.Add(oShift.Id, oShift.Display());
            }
        }

        private void CodeListLoad(Call oCall, string Screen)
        {
            foreach (AttendanceCode oCode in CurrentStore.Seed.AttendanceCodes.Where(o => o.Screen == Screen))
            {
                DataRow oRow = oCall.Add();
                oRow["Id"] = oCode.Id;
                oRow["Name"] = oCode.Name;
                oRow["AttendanceType"] = oCode.AttendanceType;
                oRow["EnableRangeRequest"] = oCode.EnableRangeRequest;
                if (oCall.Data.Columns.Contains("LeaveTypeId"))
                {
                    LeaveType oLeaveType = CurrentStore.Seed.LeaveTypes.FirstOrDefault(o => o.Id == oCode.LeaveTypeId);
                    oRow["LeaveTypeId"] = oLeaveType == null ? (object)DBNull.Value : oLeaveType.Id;
                    oRow["DurationType"] = oCode.DurationType;
                    oRow["LeaveTypeLimited"] = oLeaveType != null && oLeaveType.Limited;
                    oRow["ShowBalance"] = oLeaveType != null && oLeaveType.ShowBalance;
                }
            }
        }

        private void ResignationTypeListLoad(Call oCall)
        {
            foreach (ResignationType oType in CurrentStore.Seed.ResignationTypes)
            {
                oCall.Data.Rows.Add(oType.Id, oType.Name);
            }
        }

        private void RosterEmployeeListLoad(Call oCall)
        {
            foreach (Employee oEmployee in CurrentStore.SelfAndSubordinates(oCall.Me))
            {
                oCall.Data.Rows.Add(oEmployee.Id, oEmployee.Fullname, oEmployee.Number);
            }
        }

        private void RosterLoad(Call oCall)
        {
            RosterDay oDay = CurrentStore.Roster(oCall.Me, oCall.Date);
            DataRow oRow = oCall.Add();
            oRow["DateInfo"] = oDay.Date.ToString("dddd, dd MMMM yyyy", oCall.Culture);
            oRow["WorkingShiftInfo"] = oDay.Shift == null ? "Day off" : oDay.Shift.Display();
            oRow["AttendanceInfo"] = Dash(oDay.AttendanceInfo);
            oRow["PermitLeaveInfo"] = Dash(oDay.PermitLeaveInfo);
            oRow["OvertimeInfo"] = Dash(oDay.OvertimeInfo);
            oRow["HaveSchedule"] = oDay.Shift != null;
            oRow["OvertimeOnCalculationType"] = oDay.Shift == null ? 1 : oDay.Shift.OvertimeOnCalculationType;
            oRow["OvertimeOffCalculationType"] = oDay.Shift == null ? 1 : oDay.Shift.OvertimeOffCalculationType;
            if (oDay.Shift != null)
            {
                oRow["ScheduleDutyOn"] = oDay.Date + oDay.Shift.DutyOn;
                oRow["ScheduleDutyOff"] = oDay.Date + oDay.Shift.DutyOff;
                oRow["DutyOn"] = oDay.Date + oDay.Shift.DutyOn;
                oRow["DutyOff"] = oDay.Date + oDay.Shift.DutyOff;
            }
        }

        private void RosterInformationLoad(Call oCall)
        {
            Guid EmployeeId = GuidOf(oCall.Input, "EmployeeTransactionId");
            Employee oEmployee = CurrentStore.SelfAndSubordinates(oCall.Me).FirstOrDefault(o => o.Id == EmployeeId);
            if (oEmployee == null)
            {
                throw new ServiceError("You may not see the roster of this employee.");
            }
            DateTime StartDate = RequiredDate(oCall, "StartDate", "start date");
            DateTime EndDate = CheckRange(StartDate, RequiredDate(oCall, "EndDate", "end date"));
            for (DateTime Day = StartDate; Day <= EndDate; Day = Day.AddDays(1))
            {
                RosterDay oDay = CurrentStore.Roster(oEmployee, Day);
                DataRow oRow = oCall.Add();
                oRow["Date"] = oDay.Date;
                oRow["WorkingShiftInfo"] = oDay.Shift == null ? "Day off" : oDay.Shift.Display();
                oRow["AttendanceInfo"] = Dash(oDay.AttendanceInfo);
                oRow["PermitLeaveInfo"] = Dash(oDay.PermitLeaveInfo);
                oRow["OvertimeInfo"] = Dash(oDay.OvertimeInfo);
                oRow["AttendanceColor"] = oDay.AttendanceColor;
                oRow["PermitLeaveColor"] = oDay.PermitLeaveColor;
                oRow["LateIn"] = oDay.LateIn;
                oRow["EarlyOut"] = oDay.EarlyOut;
            }
        }

        // ---- Submissions ----

        private void ChangeWorkingShiftRequest(Call oCall)
        {
            DateTime Date = RequiredDate(oCall, "Date", "date");
            Guid ShiftId = GuidOf(oCall.Input, "WorkingShiftId");
            WorkingShift oShift = CurrentStore.Seed.WorkingShifts.FirstOrDefault(o => o.Id == ShiftId);
            if (oShift == null)
            {
                throw new ServiceError("Please choose a working shift.");
            }
            RequiredNote(oCall);
            WorkingShift oCurrent = CurrentStore.ShiftOn(oCall.Me, Date);
            if (oCurrent != null && oCurrent.Id == oShift.Id)
            {
                throw new ServiceError(oShift.Name + " is already the working shift on " + oCall.Day(Date) + ".");
            }
            Request oRequest = NewRequest(RequestKind.ChangeWorkingShift, Date, Date, ShiftId);
            oRequest.Summary = oCall.Day(Date) + ": " + (oCurrent == null ? "Day off" : oCurrent.Display()) + " to " + oShift.Display();
            Submit(oCall, oRequest);
        }

        private void AttendanceRequest(Call oCall)
        {
            Guid CodeId = GuidOf(oCall.Input, "AttendanceCodeId");
            AttendanceCode oCode = CurrentStore.Seed.AttendanceCodes.FirstOrDefault(o => o.Id == CodeId && o.Screen == "Attendance");
            if (oCode == null)
            {
                throw new ServiceError("Please choose an attendance code.");
            }
            DateTime Date;
            DateTime EndDate;
            RequestDates(oCall, oCode, out Date, out EndDate);
            RequiredNote(oCall);
            Request oRequest = NewRequest(RequestKind.Attendance, Date, EndDate, CodeId);
            oRequest.Summary = oCode.Name + " " + Period(oCall, Date, EndDate);
            if (oCode.AttendanceType == 0)
            {
                RequestTimes(oCall, oRequest, "ActualDutyOnTime", "ActualDutyOffTime", "duty on", "duty off");
            }
            Submit(oCall, oRequest);
        }

        private void PermitLeaveRequest(Call oCall)
        {
            Guid CodeId = GuidOf(oCall.Input, "PermitLeaveCodeId");
            AttendanceCode oCode = CurrentStore.Seed.AttendanceCodes.FirstOrDefault(o => o.Id == CodeId && o.Screen == "PermitLeave");
            if (oCode == null)
            {
                throw new ServiceError("Please choose a permit or leave code.");
            }
            DateTime Date;
            DateTime EndDate;
            RequestDates(oCall, oCode, out Date, out EndDate);
            RequiredNote(oCall);
            Request oOverlap = CurrentStore.Requests.FirstOrDefault(o => o.EmployeeId == oCall.Me.Id && o.Kind == RequestKind.PermitLeave && (o.Open || o.Status == Store.StatusApproved) && o.Date <= EndDate && Date <= o.EndDate);
            if (oOverlap != null)
            {
                throw new ServiceError("Request " + oOverlap.Number + " already covers these dates.");
            }
            Request oRequest = NewRequest(RequestKind.PermitLeave, Date, EndDate, CodeId);
            oRequest.Summary = oCode.Name + " " + Period(oCall, Date, EndDate);
            if (oCode.DurationType == 1)
            {
                RequestTimes(oCall, oRequest, "PermitLeaveOut", "PermitLeaveIn", "out", "in");
            }
            else
            {
                oRequest.Days = CurrentStore.WorkingDays(oCall.Me, Date, EndDate);
                oRequest.Summary += " (" + oRequest.Days + " day(s))";
            }
            LeaveType oLeaveType = CurrentStore.Seed.LeaveTypes.FirstOrDefault(o => o.Id == oCode.LeaveTypeId);
            if (oLeaveType != null && oLeaveType.Limited)
            {
                decimal Taken;
                decimal Waiting;
                CurrentStore.LeaveUsage(oCall.Me, oLeaveType, Date.Year, out Taken, out Waiting);
                decimal Remaining = oLeaveType.Entitlement - Taken - Waiting;
                if (oRequest.Days > Remaining)
                {
                    throw new ServiceError("Not enough " + oLeaveType.Name + " balance: " + Remaining + " day(s) left, " + oRequest.Days + " asked.");
                }
            }
            Submit(oCall, oRequest);
        }

        private void OvertimeRequest(Call oCall)
        {
            DateTime Date = RequiredDate(oCall, "Date", "date");
            RequiredNote(oCall);
            WorkingShift oShift = CurrentStore.ShiftOn(oCall.Me, Date);
            Request oRequest = NewRequest(RequestKind.Overtime, Date, Date, oShift == null ? Guid.Empty : oShift.Id);
            oRequest.OffDuration = IntOf(oCall.Input, "OvertimeOffDuration");
            oRequest.OffBreak = IntOf(oCall.Input, "OvertimeOffBreakDuration") ?? (oRequest.OffDuration == null ? (int?)null : 0);
            if (oShift == null)
            {
                object DayOffStart = Value(oCall.Input, "OvertimeDayOffStart");
                if (DayOffStart == null || oRequest.OffDuration == null)
                {
                    throw new ServiceError(oCall.Day(Date) + " is a day off: please fill in the start time and length of the overtime.");
                }
                oRequest.TimeOn = DateOf(oCall, "OvertimeDayOffStart").Value.TimeOfDay;
            }
            else
            {
                oRequest.OnDuration = IntOf(oCall.Input, "OvertimeOnDuration");
                oRequest.OnBreak = IntOf(oCall.Input, "OvertimeOnBreakDuration") ?? (oRequest.OnDuration == null ? (int?)null : 0);
                if (oRequest.OnDuration == null && oRequest.OffDuration == null)
                {
                    throw new ServiceError("Please fill in the overtime before or after the shift.");
                }
                if (oRequest.OnDuration != null && oShift.OvertimeOnCalculationType == 0)
                {
                    throw new ServiceError("Overtime before the " + oShift.Name + " is not allowed.");
                }
                if (oRequest.OffDuration != null && oShift.OvertimeOffCalculationType == 0)
                {
                    throw new ServiceError("Overtime after the " + oShift.Name + " is not allowed.");
                }
            }
            if ((oRequest.OnDuration != null && (oRequest.OnBreak < 0 || oRequest.OnDuration <= oRequest.OnBreak)) || (oRequest.OffDuration != null && (oRequest.OffBreak < 0 || oRequest.OffDuration <= oRequest.OffBreak)))
            {
                throw new ServiceError("The overtime must be longer than its break.");
            }
            Request oOverlap = CurrentStore.Requests.FirstOrDefault(o => o.EmployeeId == oCall.Me.Id && o.Kind == RequestKind.Overtime && (o.Open || o.Status == Store.StatusApproved) && o.Date == Date);
            if (oOverlap != null)
            {
                throw new ServiceError("Request " + oOverlap.Number + " already asks for overtime on " + oCall.Day(Date) + ".");
            }
            oRequest.Summary = oCall.Day(Date) + ": " + Store.OvertimeText(oRequest);
            Submit(oCall, oRequest);
        }

        private void ClaimRequest(Call oCall)
        {
            ClaimBenefit oBenefit;
            FamilyMember oMember;
            decimal PaymentAmount = PaymentFor(oCall, out oBenefit, out oMember);
            decimal RequestAmount = DecimalOf(oCall.Input, "RequestAmount") ?? 0;
            if (RequestAmount <= 0)
            {
                throw new ServiceError("Please fill in the request amount.");
            }
            RequiredNote(oCall);
            if (PaymentAmount <= 0)
            {
                throw new ServiceError("Nothing is payable for this claim: the balance is used up.");
            }
            ClaimType oType = CurrentStore.Seed.ClaimTypes.First(o => o.Id == oBenefit.ClaimTypeId);
            Request oRequest = NewRequest(RequestKind.Claim, DateTime.Today, DateTime.Today, oBenefit.Id);
            oRequest.PaymentAmount = PaymentAmount;
            oRequest.Summary = oType.Name + " - " + oBenefit.Name + (oMember == null ? string.Empty : " for " + oMember.Name) + ": asked " + RequestAmount.ToString("N0", oCall.Culture) + ", payable " + PaymentAmount.ToString("N0", oCall.Culture);
            Submit(oCall, oRequest);
        }

        private void ResignationRequest(Call oCall)
        {
            Guid TypeId = GuidOf(oCall.Input, "ResignationTypeId");
            ResignationType oType = CurrentStore.Seed.ResignationTypes.FirstOrDefault(o => o.Id == TypeId);
            if (oType == null)
            {
                throw new ServiceError("Please choose a resignation type.");
            }
            DateTime Date = RequiredDate(oCall, "Date", "resignation date");
            if (Date < DateTime.Today)
            {
                throw new ServiceError("The resignation date cannot be in the past.");
            }
            RequiredNote(oCall);
            if (CurrentStore.Requests.Any(o => o.EmployeeId == oCall.Me.Id && o.Kind == RequestKind.Resignation && o.Open))
            {
                throw new ServiceError("You already have a resignation request waiting for approval.");
            }
            Request oRequest = NewRequest(RequestKind.Resignation, Date, Date, TypeId);
            oRequest.Summary = oType.Name + ", effective " + oCall.Day(Date);
            Submit(oCall, oRequest);
        }

        // ---- Balances and amounts ----

        private void LeaveBalanceLoad(Call oCall)
        {
            Guid LeaveTypeId = GuidOf(oCall.Input, "LeaveTypeId");
            LeaveType oLeaveType = CurrentStore.Seed.LeaveTypes.FirstOrDefault(o => o.Id == LeaveTypeId);
            if (oLeaveType == null)
            {
                throw new ServiceError("Unknown leave type.");
            }
            decimal Taken;
            decimal Waiting;
            CurrentStore.LeaveUsage(oCall.Me, oLeaveType, DateTime.Today.Year, out Taken, out Waiting);
            BalanceRow(oCall, oLeaveType.Name, oLeaveType.Limited, oLeaveType.Entitlement, Taken, Waiting, "0.##");
        }

        private void ClaimBalanceLoad(Call oCall)
        {
            ClaimType oType = FindClaimType(oCall);
            decimal Paid;
            decimal Waiting;
            CurrentStore.ClaimUsage(oCall.Me, oType, DateTime.Today.Year, out Paid, out Waiting);
            BalanceRow(oCall, oType.Name, oType.Limited, oType.Limit, Paid, Waiting, "N0");
        }

        /// <summary>
        /// Emerge = granted this year, Debt = used by approved requests, Request = held by waiting requests,
        /// Remaining = what is left.
        /// </summary>
        private void BalanceRow(Call oCall, string Name, bool Limited, decimal Granted, decimal Used, decimal Waiting, string Format)
        {
            DataRow oRow = oCall.Add();
            oRow["Name"] = Name;
            oRow["Emerge"] = Limited ? Granted.ToString(Format, oCall.Culture) : "-";
            oRow["Debt"] = Used.ToString(Format, oCall.Culture);
            oRow["Request"] = Waiting.ToString(Format, oCall.Culture);
            oRow["Remaining"] = Limited ? (Granted - Used - Waiting).ToString(Format, oCall.Culture) : "-";
        }

        private void ClaimTypeListLoad(Call oCall)
        {
            foreach (ClaimType oType in CurrentStore.Seed.ClaimTypes)
            {
                oCall.Data.Rows.Add(oType.Id, oType.Name, oType.Limited, oType.ShowBalance, oType.ClaimCategory);
            }
        }

        private void ClaimBenefitListLoad(Call oCall)
        {
            ClaimType oType = FindClaimType(oCall);
            foreach (ClaimBenefit oBenefit in CurrentStore.Seed.ClaimBenefits.Where(o => o.ClaimTypeId == oType.Id))
            {
                oCall.Data.Rows.Add(oBenefit.Id, oBenefit.Name, oType.Limited, oType.Id);
            }
        }

        private void ClaimFamilyListLoad(Call oCall)
        {
            foreach (FamilyMember oMember in CurrentStore.Seed.FamilyMembers.Where(o => string.Equals(o.Employee, oCall.Me.Username, StringComparison.OrdinalIgnoreCase)))
            {
                oCall.Data.Rows.Add(oMember.Id, oMember.Name + " (" + oMember.Relationship + ")");
            }
        }

        private void CalculateClaimPaymentAmount(Call oCall)
        {
            ClaimBenefit oBenefit;
            FamilyMember oMember;
            oCall.Add()["PaymentAmount"] = PaymentFor(oCall, out oBenefit, out oMember);
        }

        /// <summary>
        /// The payable amount of a claim: the benefit's coverage of the requested amount for the employee or
        /// the family member, capped by the benefit's maximum and, for a limited type, by the remaining balance.
        /// </summary>
        private decimal PaymentFor(Call oCall, out ClaimBenefit oBenefit, out FamilyMember oMember)
        {
            Guid BenefitId = GuidOf(oCall.Input, "ClaimBenefitId");
            oBenefit = CurrentStore.Seed.ClaimBenefits.FirstOrDefault(o => o.Id == BenefitId);
            if (oBenefit == null)
            {
                throw new ServiceError("Please choose a claim benefit.");
            }
            ClaimBenefit oChosen = oBenefit;
            ClaimType oType = CurrentStore.Seed.ClaimTypes.First(o => o.Id == oChosen.ClaimTypeId);
            oMember = null;
            decimal Coverage = oBenefit.SelfCoverage;
            if (oType.ClaimCategory == 1 && IntOf(oCall.Input, "ClaimRelationType") == 1)
            {
                Guid FamilyId = GuidOf(oCall.Input, "EmployeeFamilyId");
                oMember = CurrentStore.Seed.FamilyMembers.FirstOrDefault(o => o.Id == FamilyId && string.Equals(o.Employee, oCall.Me.Username, StringComparison.OrdinalIgnoreCase));
                if (oMember == null)
                {
                    throw new ServiceError("Please choose a family member.");
                }
                if (oBenefit.FamilyCoverage <= 0)
                {
                    throw new ServiceError(oBenefit.Name + " does not cover family members.");
                }
                Coverage = oBenefit.FamilyCoverage;
            }
            decimal RequestAmount = DecimalOf(oCall.Input, "RequestAmount") ?? 0;
            if (RequestAmount < 0)
            {
                throw new ServiceError("The request amount cannot be negative.");
            }
            decimal PaymentAmount = Math.Round(RequestAmount * Coverage / 100m, 0);
            if (oBenefit.MaxAmount > 0)
            {
                PaymentAmount = Math.Min(PaymentAmount, oBenefit.MaxAmount);
            }
            if (oType.Limited)
            {
                decimal Paid;
                decimal Waiting;
                CurrentStore.ClaimUsage(oCall.Me, oType, DateTime.Today.Year, out Paid, out Waiting);
                PaymentAmount = Math.Max(0, Math.Min(PaymentAmount, oType.Limit - Paid - Waiting));
            }
            return PaymentAmount;
        }

        private ClaimType FindClaimType(Call oCall)
        {
            Guid TypeId = GuidOf(oCall.Input, "ClaimTypeId");
            ClaimType oType = CurrentStore.Seed.ClaimTypes.FirstOrDefault(o => o.Id == TypeId);
            if (oType == null)
            {
                throw new ServiceError("Please choose a claim type.");
            }
            return oType;
        }

        // ---- Approvals and the requester's lists ----

        private void PendingApprovalListLoad(Call oCall)
        {
            foreach (Request oRequest in CurrentStore.Requests.Where(o => CurrentStore.CurrentApprover(o) == oCall.Me.Id))
            {
                DataRow oRow = ListRow(oCall, oRequest);
                oRow["PreviousApprover"] = oRequest.Approvals.Count == 0 ? string.Empty : CurrentStore.LastApprovalName(oRequest);
            }
        }

        private void PendingApprovalSave(Call oCall)
        {
            Guid RequestId = GuidOf(oCall.Input, "Id");
            Request oRequest = CurrentStore.Requests.FirstOrDefault(o => o.Id == RequestId && CurrentStore.CurrentApprover(o) == oCall.Me.Id);
            if (oRequest == null)
            {
                throw new ServiceError("This request is no longer waiting for your approval.");
            }
            object Approval = Value(oCall.Input, "Approval");
            if (Approval == null)
            {
                throw new ServiceError("Please approve or reject the request.");
            }
            CurrentStore.Decide(oRequest, oCall.Me.Id, BaseSharedLibrary.ConvertBool(Approval), TextOf(oCall.Input, "Comment"));
            TransactionRow(oCall, oRequest);
        }

        private void RequestStatusListLoad(Call oCall)
        {
            foreach (Request oRequest in CurrentStore.Requests.Where(o => o.EmployeeId == oCall.Me.Id && o.Open))
            {
                DataRow oRow = ListRow(oCall, oRequest);
                oRow["PreviousApproval"] = CurrentStore.LastApprovalName(oRequest);
                oRow["CurrentApproval"] = CurrentStore.NextApprovalName(oRequest);
            }
        }

        private void RequestStatusRecall(Call oCall)
        {
            Guid RequestId = GuidOf(oCall.Input, "Id");
            Request oRequest = CurrentStore.Requests.FirstOrDefault(o => o.Id == RequestId && o.EmployeeId == oCall.Me.Id && o.Open);
            if (oRequest == null)
            {
                throw new ServiceError("Only your own requests that are still waiting for approval can be recalled.");
            }
            oRequest.Status = Store.StatusRecalled;
            TransactionRow(oCall, oRequest);
        }

        private void RequestHistoryListLoad(Call oCall)
        {
            foreach (Request oRequest in CurrentStore.Requests.Where(o => o.EmployeeId == oCall.Me.Id).Reverse())
            {
                DataRow oRow = ListRow(oCall, oRequest);
                oRow["LastApproval"] = CurrentStore.LastApprovalName(oRequest);
                oRow["Status"] = oRequest.Status;
            }
        }

        private void ApprovalHistoryListLoad(Call oCall)
        {
            foreach (Request oRequest in CurrentStore.Requests.OrderByDescending(o => o.Approvals.Where(a => a.ApproverId == oCall.Me.Id).Select(a => a.Time).DefaultIfEmpty().Max()))
            {
                foreach (Approval oApproval in oRequest.Approvals.Where(o => o.ApproverId == oCall.Me.Id))
                {
                    DataRow oRow = ListRow(oCall, oRequest);
                    oRow["MyApproval"] = (oApproval.Approved ? "Approved" : "Rejected") + (string.IsNullOrEmpty(oApproval.Comment) ? string.Empty : ": " + oApproval.Comment);
                    oRow["Status"] = oRequest.Status;
                }
            }
        }

        private DataRow ListRow(Call oCall, Request oRequest)
        {
            DataRow oRow = oCall.Add();
            oRow["Id"] = oRequest.Id;
            oRow["Type"] = TypeNames[(int)oRequest.Kind];
            oRow["CreatedBy"] = CurrentStore.NameOf(oRequest.EmployeeId);
            oRow["TransactionSummary"] = oRequest.Number + ": " + oRequest.Summary;
            return oRow;
        }

        // ---- Request helpers ----

        private Request NewRequest(RequestKind Kind, DateTime Date, DateTime EndDate, Guid ItemId)
        {
            Request oRequest = new Request();
            oRequest.Kind = Kind;
            oRequest.Date = Date;
            oRequest.EndDate = EndDate;
            oRequest.ItemId = ItemId;
            return oRequest;
        }

        private void Submit(Call oCall, Request oRequest)
        {
            TransactionRow(oCall, CurrentStore.Submit(oRequest, oCall.Me));
        }

        private void TransactionRow(Call oCall, Request oRequest)
        {
            DataRow oRow = oCall.Add();
            oRow["TransactionSummary"] = oRequest.Summary;
            oRow["TransactionNo"] = oRequest.Number;
            oRow["Status"] = oRequest.Status;
            oRow["NextApproval"] = CurrentStore.NextApprovalName(oRequest);
        }

        /// <summary>
        /// Date and EndDate of an attendance or permit/leave request: a single date unless RangeType is 1 and
        /// the code allows ranges; at most 31 days; at least one working day.
        /// </summary>
        private void RequestDates(Call oCall, AttendanceCode oCode, out DateTime Date, out DateTime EndDate)
        {
            Date = RequiredDate(oCall, "Date", "date");
            EndDate = Date;
            if (IntOf(oCall.Input, "RangeType") == 1)
            {
                if (!oCode.EnableRangeRequest)
                {
                    throw new ServiceError(oCode.Name + " cannot be asked for a date range.");
                }
                EndDate = CheckRange(Date, RequiredDate(oCall, "EndDate", "end date"));
            }
            if (CurrentStore.WorkingDays(oCall.Me, Date, EndDate) == 0)
            {
                throw new ServiceError("There is no working shift on " + Period(oCall, Date, EndDate) + ".");
            }
        }

        /// <summary>
        /// TimeOn and TimeOff of a timed attendance or permit request, the second after the first, added to
        /// its summary.
        /// </summary>
        private static void RequestTimes(Call oCall, Request oRequest, string OnColumn, string OffColumn, string OnLabel, string OffLabel)
        {
            oRequest.TimeOn = TimeOf(oCall, OnColumn);
            oRequest.TimeOff = TimeOf(oCall, OffColumn);
            if (oRequest.TimeOn == null || oRequest.TimeOff == null)
            {
                throw new ServiceError("Please fill in the " + OnLabel + " and " + OffLabel + " times.");
            }
            if (oRequest.TimeOff <= oRequest.TimeOn)
            {
                throw new ServiceError("The " + OffLabel + " time must be after the " + OnLabel + " time.");
            }
            oRequest.Summary += ", " + Store.Hm(oRequest.TimeOn.Value) + " - " + Store.Hm(oRequest.TimeOff.Value);
        }

        private static DateTime CheckRange(DateTime StartDate, DateTime EndDate)
        {
            if (EndDate < StartDate)
            {
                throw new ServiceError("The end date cannot be before the start date.");
            }
            if ((EndDate - StartDate).TotalDays >= 31)
            {
                throw new ServiceError("A date range may span at most 31 days.");
            }
            return EndDate;
        }

        private static string Period(Call oCall, DateTime Date, DateTime EndDate)
        {
            return Date == EndDate ? oCall.Day(Date) : oCall.Day(Date) + " - " + oCall.Day(EndDate);
        }

        private static void RequiredNote(Call oCall)
        {
            if (TextOf(oCall.Input, "Note") == string.Empty)
            {
                throw new ServiceError("Please fill in the note.");
            }
        }

        private static DateTime RequiredDate(Call oCall, string Column, string Label)
        {
            DateTime? Value = DateOf(oCall, Column);
            if (Value == null || Value.Value == DateTime.MinValue)
            {
                throw new ServiceError("Please choose the " + Label + ".");
            }
            return Value.Value.Date;
        }

        /// <summary>
        /// The time of day of a time column; null when it is missing or DateTime.MinValue (no time chosen).
        /// </summary>
        private static TimeSpan? TimeOf(Call oCall, string Column)
        {
            DateTime? Value = DateOf(oCall, Column);
            return Value == null || Value.Value == DateTime.MinValue ? (TimeSpan?)null : Value.Value.TimeOfDay;
        }

        // ---- Reading request rows ----

        private static DataRow Row(object Data)
        {
            DataSet oDataSet = BaseSharedLibrary.DecompressObject(Data as byte[]) as DataSet;
            if (oDataSet == null || oDataSet.Tables.Count == 0 || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return oDataSet.Tables[0].Rows[0];
        }

        private static object Value(DataRow oRow, string Column)
        {
            if (oRow == null || !oRow.Table.Columns.Contains(Column) || oRow[Column] == DBNull.Value)
            {
                return null;
            }
            return oRow[Column];
        }

        private static string TextOf(DataRow oRow, string Column)
        {
            object oValue = Value(oRow, Column);
            return oValue == null ? string.Empty : Convert.ToString(oValue, CultureInfo.InvariantCulture).Trim();
        }

        private static Guid GuidOf(DataRow oRow, string Column)
        {
            return BaseSharedLibrary.ConvertGuid(Value(oRow, Column));
        }

        private static int? IntOf(DataRow oRow, string Column)
        {
            int Result;
            object oValue = Value(oRow, Column);
            if (oValue is int)
            {
                return (int)oValue;
            }
            return int.TryParse(TextOf(oRow, Column), NumberStyles.Integer, CultureInfo.InvariantCulture, out Result) ? Result : (int?)null;
        }

        private static decimal? DecimalOf(DataRow oRow, string Column)
        {
            decimal Result;
            object oValue = Value(oRow, Column);
            if (oValue is decimal)
            {
                return (decimal)oValue;
            }
            return decimal.TryParse(TextOf(oRow, Column), NumberStyles.Number, CultureInfo.InvariantCulture, out Result) ? Result : (decimal?)null;
        }

        /// <summary>
        /// A DateTime column, or a DateTime the app put into a text column: then it is text in the device's
        /// culture ("1/1/0001 8:30:00 AM" for en-US, "01/01/0001 08.30.00" for id-ID), read in the session's
        /// culture and else in the invariant one. Null when missing.
        /// </summary>
        private static DateTime? DateOf(Call oCall, string Column)
        {
            object oValue = Value(oCall.Input, Column);
            if (oValue == null || oValue is DateTime)
            {
                return (DateTime?)oValue;
            }
            string Text = TextOf(oCall.Input, Column).Replace('\u202F', ' ').Replace('\u00A0', ' ');
            DateTime Result;
            if (Text == string.Empty)
            {
                return null;
            }
            if (DateTime.TryParse(Text, oCall.Culture, DateTimeStyles.AllowWhiteSpaces, out Result) || DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out Result))
            {
                return Result;
            }
            throw new ServiceError("The value of " + Column + " is not a date or time: " + Text);
        }

        // ---- Reply tables ----

        private static DataTable NewTable(string Name, string Columns)
        {
            DataTable oTable = new DataTable(Name);
            foreach (string Column in Columns.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] Parts = Column.Split(':');
                string TypeName = Parts.Length > 1 ? Parts[1] : "String";
                Type oType = TypeName == "Bytes" ? typeof(byte[]) : Type.GetType("System." + TypeName);
                oTable.Columns.Add(Parts[0], oType);
            }
            return oTable;
        }

        private static void AddError(DataTable oErrorTable, string Message, bool SessionExpired)
        {
            oErrorTable.Rows.Add(Message, SessionExpired);
        }

        private static string Dash(string Text)
        {
            return string.IsNullOrEmpty(Text) ? "-" : Text;
        }

        private static CultureInfo CultureFor(string Name)
        {
            try
            {
                return string.IsNullOrEmpty(Name) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(Name);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }
    }
}
