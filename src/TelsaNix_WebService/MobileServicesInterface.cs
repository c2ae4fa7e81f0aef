// The service-contract half of the generated WCF proxy for the HR service; the client class is in
// MobileServicesInterfaceClient.cs beside it.
namespace TelsaNix_WebService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="TelsaNix_WebService.MobileServicesInterface")]
    public interface MobileServicesInterface {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ValidateLogin", ReplyAction="http://tempuri.org/MobileServicesInterface/ValidateLoginResponse")]
        System.IAsyncResult BeginValidateLogin(byte[] Data, System.AsyncCallback callback, object asyncState);
        
        byte[] EndValidateLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ValidateMobileSessionId", ReplyAction="http://tempuri.org/MobileServicesInterface/ValidateMobileSessionIdResponse")]
        System.IAsyncResult BeginValidateMobileSessionId(byte[] Session, System.AsyncCallback callback, object asyncState);
        
        byte[] EndValidateMobileSessionId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/EmployeeDataLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/EmployeeDataLoadResponse")]
        System.IAsyncResult BeginEmployeeDataLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndEmployeeDataLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RosterLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/RosterLoadResponse")]
        System.IAsyncResult BeginRosterLoad(byte[] Credential, System.DateTime Date, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRosterLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/WorkingShiftListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/WorkingShiftListLoadResponse")]
        System.IAsyncResult BeginWorkingShiftListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndWorkingShiftListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ChangeWorkingShiftRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/ChangeWorkingShiftRequestResponse")]
        System.IAsyncResult BeginChangeWorkingShiftRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndChangeWorkingShiftRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/AttendanceCodeListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/AttendanceCodeListLoadResponse")]
        System.IAsyncResult BeginAttendanceCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndAttendanceCodeListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/AttendanceRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/AttendanceRequestResponse")]
        System.IAsyncResult BeginAttendanceRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndAttendanceRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/PermitLeaveCodeListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/PermitLeaveCodeListLoadResponse")]
        System.IAsyncResult BeginPermitLeaveCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndPermitLeaveCodeListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/PermitLeaveRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/PermitLeaveRequestResponse")]
        System.IAsyncResult BeginPermitLeaveRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndPermitLeaveRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/LeaveBalanceLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/LeaveBalanceLoadResponse")]
        System.IAsyncResult BeginLeaveBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndLeaveBalanceLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/OvertimeRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/OvertimeRequestResponse")]
        System.IAsyncResult BeginOvertimeRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndOvertimeRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ClaimBalanceLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ClaimBalanceLoadResponse")]
        System.IAsyncResult BeginClaimBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndClaimBalanceLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ClaimRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/ClaimRequestResponse")]
        System.IAsyncResult BeginClaimRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndClaimRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ClaimBenefitListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ClaimBenefitListLoadResponse")]
        System.IAsyncResult BeginClaimBenefitListLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndClaimBenefitListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ClaimTypeListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ClaimTypeListLoadResponse")]
        System.IAsyncResult BeginClaimTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndClaimTypeListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RosterInformationLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/RosterInformationLoadResponse")]
        System.IAsyncResult BeginRosterInformationLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRosterInformationLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/StaffListInformationLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/StaffListInformationLoadResponse")]
        System.IAsyncResult BeginStaffListInformationLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndStaffListInformationLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/PendingApprovalListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/PendingApprovalListLoadResponse")]
        System.IAsyncResult BeginPendingApprovalListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndPendingApprovalListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/PendingApprovalSave", ReplyAction="http://tempuri.org/MobileServicesInterface/PendingApprovalSaveResponse")]
        System.IAsyncResult BeginPendingApprovalSave(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndPendingApprovalSave(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RequestStatusListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/RequestStatusListLoadResponse")]
        System.IAsyncResult BeginRequestStatusListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestStatusListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RequestStatusRecall", ReplyAction="http://tempuri.org/MobileServicesInterface/RequestStatusRecallResponse")]
        System.IAsyncResult BeginRequestStatusRecall(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestStatusRecall(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RequestHistoryListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/RequestHistoryListLoadResponse")]
        System.IAsyncResult BeginRequestHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestHistoryListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ApprovalHistoryListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ApprovalHistoryListLoadResponse")]
        System.IAsyncResult BeginApprovalHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndApprovalHistoryListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ChangePassword", ReplyAction="http://tempuri.org/MobileServicesInterface/ChangePasswordResponse")]
        System.IAsyncResult BeginChangePassword(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndChangePassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/RosterInformationEmployeeTransactionRequestListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/RosterInformationEmployeeTransactionRequestListLoadResponse")]
        System.IAsyncResult BeginRosterInformationEmployeeTransactionRequestListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRosterInformationEmployeeTransactionRequestListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ResignationRequest", ReplyAction="http://tempuri.org/MobileServicesInterface/ResignationRequestResponse")]
        System.IAsyncResult BeginResignationRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndResignationRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ResignationTypeListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ResignationTypeListLoadResponse")]
        System.IAsyncResult BeginResignationTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndResignationTypeListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/ClaimFamilyListLoad", ReplyAction="http://tempuri.org/MobileServicesInterface/ClaimFamilyListLoadResponse")]
        System.IAsyncResult BeginClaimFamilyListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState);
        
        byte[] EndClaimFamilyListLoad(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileServicesInterface/CalculateClaimPaymentAmount", ReplyAction="http://tempuri.org/MobileServicesInterface/CalculateClaimPaymentAmountResponse")]
        System.IAsyncResult BeginCalculateClaimPaymentAmount(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState);
        
        byte[] EndCalculateClaimPaymentAmount(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ValidateLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ValidateLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ValidateMobileSessionIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ValidateMobileSessionIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EmployeeDataLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public EmployeeDataLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RosterLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RosterLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WorkingShiftListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public WorkingShiftListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ChangeWorkingShiftRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ChangeWorkingShiftRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AttendanceCodeListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AttendanceCodeListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AttendanceRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AttendanceRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PermitLeaveCodeListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PermitLeaveCodeListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PermitLeaveRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PermitLeaveRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LeaveBalanceLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LeaveBalanceLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OvertimeRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public OvertimeRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClaimBalanceLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ClaimBalanceLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClaimRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ClaimRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClaimBenefitListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ClaimBenefitListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClaimTypeListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ClaimTypeListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RosterInformationLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RosterInformationLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class StaffListInformationLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public StaffListInformationLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PendingApprovalListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PendingApprovalListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PendingApprovalSaveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PendingApprovalSaveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestStatusListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestStatusListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestStatusRecallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestStatusRecallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestHistoryListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestHistoryListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ApprovalHistoryListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ApprovalHistoryListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ChangePasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ChangePasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RosterInformationEmployeeTransactionRequestListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RosterInformationEmployeeTransactionRequestListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResignationRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ResignationRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResignationTypeListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ResignationTypeListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClaimFamilyListLoadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ClaimFamilyListLoadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CalculateClaimPaymentAmountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CalculateClaimPaymentAmountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
