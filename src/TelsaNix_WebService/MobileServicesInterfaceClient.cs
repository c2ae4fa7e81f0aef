namespace TelsaNix_WebService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MobileServicesInterfaceClient : System.ServiceModel.ClientBase<MobileServicesInterface>, MobileServicesInterface {
        
        private BeginOperationDelegate onBeginValidateLoginDelegate;
        
        private EndOperationDelegate onEndValidateLoginDelegate;
        
        private System.Threading.SendOrPostCallback onValidateLoginCompletedDelegate;
        
        private BeginOperationDelegate onBeginValidateMobileSessionIdDelegate;
        
        private EndOperationDelegate onEndValidateMobileSessionIdDelegate;
        
        private System.Threading.SendOrPostCallback onValidateMobileSessionIdCompletedDelegate;
        
        private BeginOperationDelegate onBeginEmployeeDataLoadDelegate;
        
        private EndOperationDelegate onEndEmployeeDataLoadDelegate;
        
        private System.Threading.SendOrPostCallback onEmployeeDataLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginRosterLoadDelegate;
        
        private EndOperationDelegate onEndRosterLoadDelegate;
        
        private System.Threading.SendOrPostCallback onRosterLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginWorkingShiftListLoadDelegate;
        
        private EndOperationDelegate onEndWorkingShiftListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onWorkingShiftListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangeWorkingShiftRequestDelegate;
        
        private EndOperationDelegate onEndChangeWorkingShiftRequestDelegate;
        
        private System.Threading.SendOrPostCallback onChangeWorkingShiftRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginAttendanceCodeListLoadDelegate;
        
        private EndOperationDelegate onEndAttendanceCodeListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onAttendanceCodeListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginAttendanceRequestDelegate;
        
        private EndOperationDelegate onEndAttendanceRequestDelegate;
        
        private System.Threading.SendOrPostCallback onAttendanceRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginPermitLeaveCodeListLoadDelegate;
        
        private EndOperationDelegate onEndPermitLeaveCodeListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onPermitLeaveCodeListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginPermitLeaveRequestDelegate;
        
        private EndOperationDelegate onEndPermitLeaveRequestDelegate;
        
        private System.Threading.SendOrPostCallback onPermitLeaveRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginLeaveBalanceLoadDelegate;
        
        private EndOperationDelegate onEndLeaveBalanceLoadDelegate;
        
        private System.Threading.SendOrPostCallback onLeaveBalanceLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginOvertimeRequestDelegate;
        
        private EndOperationDelegate onEndOvertimeRequestDelegate;
        
        private System.Threading.SendOrPostCallback onOvertimeRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginClaimBalanceLoadDelegate;
        
        private EndOperationDelegate onEndClaimBalanceLoadDelegate;
        
        private System.Threading.SendOrPostCallback onClaimBalanceLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginClaimRequestDelegate;
        
        private EndOperationDelegate onEndClaimRequestDelegate;
        
        private System.Threading.SendOrPostCallback onClaimRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginClaimBenefitListLoadDelegate;
        
        private EndOperationDelegate onEndClaimBenefitListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onClaimBenefitListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginClaimTypeListLoadDelegate;
        
        private EndOperationDelegate onEndClaimTypeListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onClaimTypeListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginRosterInformationLoadDelegate;
        
        private EndOperationDelegate onEndRosterInformationLoadDelegate;
        
        private System.Threading.SendOrPostCallback onRosterInformationLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginStaffListInformationLoadDelegate;
        
        private EndOperationDelegate onEndStaffListInformationLoadDelegate;
        
        private System.Threading.SendOrPostCallback onStaffListInformationLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginPendingApprovalListLoadDelegate;
        
        private EndOperationDelegate onEndPendingApprovalListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onPendingApprovalListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginPendingApprovalSaveDelegate;
        
        private EndOperationDelegate onEndPendingApprovalSaveDelegate;
        
        private System.Threading.SendOrPostCallback onPendingApprovalSaveCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestStatusListLoadDelegate;
        
        private EndOperationDelegate onEndRequestStatusListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onRequestStatusListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestStatusRecallDelegate;
        
        private EndOperationDelegate onEndRequestStatusRecallDelegate;
        
        private System.Threading.SendOrPostCallback onRequestStatusRecallCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestHistoryListLoadDelegate;
        
        private EndOperationDelegate onEndRequestHistoryListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onRequestHistoryListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginApprovalHistoryListLoadDelegate;
        
        private EndOperationDelegate onEndApprovalHistoryListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onApprovalHistoryListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangePasswordDelegate;
        
        private EndOperationDelegate onEndChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginRosterInformationEmployeeTransactionRequestListLoadDelegate;
        
        private EndOperationDelegate onEndRosterInformationEmployeeTransactionRequestListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onRosterInformationEmployeeTransactionRequestListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginResignationRequestDelegate;
        
        private EndOperationDelegate onEndResignationRequestDelegate;
        
        private System.Threading.SendOrPostCallback onResignationRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginResignationTypeListLoadDelegate;
        
        private EndOperationDelegate onEndResignationTypeListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onResignationTypeListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginClaimFamilyListLoadDelegate;
        
        private EndOperationDelegate onEndClaimFamilyListLoadDelegate;
        
        private System.Threading.SendOrPostCallback onClaimFamilyListLoadCompletedDelegate;
        
        private BeginOperationDelegate onBeginCalculateClaimPaymentAmountDelegate;
        
        private EndOperationDelegate onEndCalculateClaimPaymentAmountDelegate;
        
        private System.Threading.SendOrPostCallback onCalculateClaimPaymentAmountCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public MobileServicesInterfaceClient() {
        }
        
        public MobileServicesInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MobileServicesInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MobileServicesInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MobileServicesInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            if (((binding is System.ServiceModel.BasicHttpBinding) && (remoteAddress.Uri.Scheme == System.Uri.UriSchemeHttps))) {
                ((System.ServiceModel.BasicHttpBinding)(binding)).Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            }
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<ValidateLoginCompletedEventArgs> ValidateLoginCompleted;
        
        public event System.EventHandler<ValidateMobileSessionIdCompletedEventArgs> ValidateMobileSessionIdCompleted;
        
        public event System.EventHandler<EmployeeDataLoadCompletedEventArgs> EmployeeDataLoadCompleted;
        
        public event System.EventHandler<RosterLoadCompletedEventArgs> RosterLoadCompleted;
        
        public event System.EventHandler<WorkingShiftListLoadCompletedEventArgs> WorkingShiftListLoadCompleted;
        
        public event System.EventHandler<ChangeWorkingShiftRequestCompletedEventArgs> ChangeWorkingShiftRequestCompleted;
        
        public event System.EventHandler<AttendanceCodeListLoadCompletedEventArgs> AttendanceCodeListLoadCompleted;
        
        public event System.EventHandler<AttendanceRequestCompletedEventArgs> AttendanceRequestCompleted;
        
        public event System.EventHandler<PermitLeaveCodeListLoadCompletedEventArgs> PermitLeaveCodeListLoadCompleted;
        
        public event System.EventHandler<PermitLeaveRequestCompletedEventArgs> PermitLeaveRequestCompleted;
        
        public event System.EventHandler<LeaveBalanceLoadCompletedEventArgs> LeaveBalanceLoadCompleted;
        
        public event System.EventHandler<OvertimeRequestCompletedEventArgs> OvertimeRequestCompleted;
        
        public event System.EventHandler<ClaimBalanceLoadCompletedEventArgs> ClaimBalanceLoadCompleted;
        
        public event System.EventHandler<ClaimRequestCompletedEventArgs> ClaimRequestCompleted;
        
        public event System.EventHandler<ClaimBenefitListLoadCompletedEventArgs> ClaimBenefitListLoadCompleted;
        
        public event System.EventHandler<ClaimTypeListLoadCompletedEventArgs> ClaimTypeListLoadCompleted;
        
        public event System.EventHandler<RosterInformationLoadCompletedEventArgs> RosterInformationLoadCompleted;
        
        public event System.EventHandler<StaffListInformationLoadCompletedEventArgs> StaffListInformationLoadCompleted;
        
        public event System.EventHandler<PendingApprovalListLoadCompletedEventArgs> PendingApprovalListLoadCompleted;
        
        public event System.EventHandler<PendingApprovalSaveCompletedEventArgs> PendingApprovalSaveCompleted;
        
        public event System.EventHandler<RequestStatusListLoadCompletedEventArgs> RequestStatusListLoadCompleted;
        
        public event System.EventHandler<RequestStatusRecallCompletedEventArgs> RequestStatusRecallCompleted;
        
        public event System.EventHandler<RequestHistoryListLoadCompletedEventArgs> RequestHistoryListLoadCompleted;
        
        public event System.EventHandler<ApprovalHistoryListLoadCompletedEventArgs> ApprovalHistoryListLoadCompleted;
        
        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted;
        
        public event System.EventHandler<RosterInformationEmployeeTransactionRequestListLoadCompletedEventArgs> RosterInformationEmployeeTransactionRequestListLoadCompleted;
        
        public event System.EventHandler<ResignationRequestCompletedEventArgs> ResignationRequestCompleted;
        
        public event System.EventHandler<ResignationTypeListLoadCompletedEventArgs> ResignationTypeListLoadCompleted;
        
        public event System.EventHandler<ClaimFamilyListLoadCompletedEventArgs> ClaimFamilyListLoadCompleted;
        
        public event System.EventHandler<CalculateClaimPaymentAmountCompletedEventArgs> CalculateClaimPaymentAmountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginValidateLogin(byte[] Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateLogin(Data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndValidateLogin(System.IAsyncResult result) {
            return base.Channel.EndValidateLogin(result);
        }
        
        private System.IAsyncResult OnBeginValidateLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Data = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginValidateLogin(Data, callback, asyncState);
        }
        
        private object[] OnEndValidateLogin(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndValidateLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateLoginCompleted(object state) {
            if ((this.ValidateLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ValidateLoginCompleted(this, new ValidateLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateLoginAsync(byte[] Data) {
            this.ValidateLoginAsync(Data, null);
        }
        
        public void ValidateLoginAsync(byte[] Data, object userState) {
            if ((this.onBeginValidateLoginDelegate == null)) {
                this.onBeginValidateLoginDelegate = new BeginOperationDelegate(this.OnBeginValidateLogin);
            }
            if ((this.onEndValidateLoginDelegate == null)) {
                this.onEndValidateLoginDelegate = new EndOperationDelegate(this.OnEndValidateLogin);
            }
            if ((this.onValidateLoginCompletedDelegate == null)) {
                this.onValidateLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateLoginCompleted);
            }
            base.InvokeAsync(this.onBeginValidateLoginDelegate, new object[] {
                        Data}, this.onEndValidateLoginDelegate, this.onValidateLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginValidateMobileSessionId(byte[] Session, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateMobileSessionId(Session, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndValidateMobileSessionId(System.IAsyncResult result) {
            return base.Channel.EndValidateMobileSessionId(result);
        }
        
        private System.IAsyncResult OnBeginValidateMobileSessionId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Session = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginValidateMobileSessionId(Session, callback, asyncState);
        }
        
        private object[] OnEndValidateMobileSessionId(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndValidateMobileSessionId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateMobileSessionIdCompleted(object state) {
            if ((this.ValidateMobileSessionIdCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ValidateMobileSessionIdCompleted(this, new ValidateMobileSessionIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateMobileSessionIdAsync(byte[] Session) {
            this.ValidateMobileSessionIdAsync(Session, null);
        }
        
        public void ValidateMobileSessionIdAsync(byte[] Session, object userState) {
            if ((this.onBeginValidateMobileSessionIdDelegate == null)) {
                this.onBeginValidateMobileSessionIdDelegate = new BeginOperationDelegate(this.OnBeginValidateMobileSessionId);
            }
            if ((this.onEndValidateMobileSessionIdDelegate == null)) {
                this.onEndValidateMobileSessionIdDelegate = new EndOperationDelegate(this.OnEndValidateMobileSessionId);
            }
            if ((this.onValidateMobileSessionIdCompletedDelegate == null)) {
                this.onValidateMobileSessionIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateMobileSessionIdCompleted);
            }
            base.InvokeAsync(this.onBeginValidateMobileSessionIdDelegate, new object[] {
                        Session}, this.onEndValidateMobileSessionIdDelegate, this.onValidateMobileSessionIdCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginEmployeeDataLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEmployeeDataLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndEmployeeDataLoad(System.IAsyncResult result) {
            return base.Channel.EndEmployeeDataLoad(result);
        }
        
        private System.IAsyncResult OnBeginEmployeeDataLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginEmployeeDataLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndEmployeeDataLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndEmployeeDataLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEmployeeDataLoadCompleted(object state) {
            if ((this.EmployeeDataLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EmployeeDataLoadCompleted(this, new EmployeeDataLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EmployeeDataLoadAsync(byte[] Credential) {
            this.EmployeeDataLoadAsync(Credential, null);
        }
        
        public void EmployeeDataLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginEmployeeDataLoadDelegate == null)) {
                this.onBeginEmployeeDataLoadDelegate = new BeginOperationDelegate(this.OnBeginEmployeeDataLoad);
            }
            if ((this.onEndEmployeeDataLoadDelegate == null)) {
                this.onEndEmployeeDataLoadDelegate = new EndOperationDelegate(this.OnEndEmployeeDataLoad);
            }
            if ((this.onEmployeeDataLoadCompletedDelegate == null)) {
                this.onEmployeeDataLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEmployeeDataLoadCompleted);
            }
            base.InvokeAsync(this.onBeginEmployeeDataLoadDelegate, new object[] {
                        Credential}, this.onEndEmployeeDataLoadDelegate, this.onEmployeeDataLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRosterLoad(byte[] Credential, System.DateTime Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRosterLoad(Credential, Date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRosterLoad(System.IAsyncResult result) {
            return base.Channel.EndRosterLoad(result);
        }
        
        private System.IAsyncResult OnBeginRosterLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            System.DateTime Date = ((System.DateTime)(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginRosterLoad(Credential, Date, callback, asyncState);
        }
        
        private object[] OnEndRosterLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRosterLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRosterLoadCompleted(object state) {
            if ((this.RosterLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RosterLoadCompleted(this, new RosterLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RosterLoadAsync(byte[] Credential, System.DateTime Date) {
            this.RosterLoadAsync(Credential, Date, null);
        }
        
        public void RosterLoadAsync(byte[] Credential, System.DateTime Date, object userState) {
            if ((this.onBeginRosterLoadDelegate == null)) {
                this.onBeginRosterLoadDelegate = new BeginOperationDelegate(this.OnBeginRosterLoad);
            }
            if ((this.onEndRosterLoadDelegate == null)) {
                this.onEndRosterLoadDelegate = new EndOperationDelegate(this.OnEndRosterLoad);
            }
            if ((this.onRosterLoadCompletedDelegate == null)) {
                this.onRosterLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRosterLoadCompleted);
            }
            base.InvokeAsync(this.onBeginRosterLoadDelegate, new object[] {
                        Credential,
                        Date}, this.onEndRosterLoadDelegate, this.onRosterLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginWorkingShiftListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWorkingShiftListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndWorkingShiftListLoad(System.IAsyncResult result) {
            return base.Channel.EndWorkingShiftListLoad(result);
        }
        
        private System.IAsyncResult OnBeginWorkingShiftListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginWorkingShiftListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndWorkingShiftListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndWorkingShiftListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWorkingShiftListLoadCompleted(object state) {
            if ((this.WorkingShiftListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.WorkingShiftListLoadCompleted(this, new WorkingShiftListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WorkingShiftListLoadAsync(byte[] Credential) {
            this.WorkingShiftListLoadAsync(Credential, null);
        }
        
        public void WorkingShiftListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginWorkingShiftListLoadDelegate == null)) {
                this.onBeginWorkingShiftListLoadDelegate = new BeginOperationDelegate(this.OnBeginWorkingShiftListLoad);
            }
            if ((this.onEndWorkingShiftListLoadDelegate == null)) {
                this.onEndWorkingShiftListLoadDelegate = new EndOperationDelegate(this.OnEndWorkingShiftListLoad);
            }
            if ((this.onWorkingShiftListLoadCompletedDelegate == null)) {
                this.onWorkingShiftListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWorkingShiftListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginWorkingShiftListLoadDelegate, new object[] {
                        Credential}, this.onEndWorkingShiftListLoadDelegate, this.onWorkingShiftListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginChangeWorkingShiftRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeWorkingShiftRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndChangeWorkingShiftRequest(System.IAsyncResult result) {
            return base.Channel.EndChangeWorkingShiftRequest(result);
        }
        
        private System.IAsyncResult OnBeginChangeWorkingShiftRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginChangeWorkingShiftRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndChangeWorkingShiftRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndChangeWorkingShiftRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangeWorkingShiftRequestCompleted(object state) {
            if ((this.ChangeWorkingShiftRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeWorkingShiftRequestCompleted(this, new ChangeWorkingShiftRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeWorkingShiftRequestAsync(byte[] Credential, byte[] RequestData) {
            this.ChangeWorkingShiftRequestAsync(Credential, RequestData, null);
        }
        
        public void ChangeWorkingShiftRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginChangeWorkingShiftRequestDelegate == null)) {
                this.onBeginChangeWorkingShiftRequestDelegate = new BeginOperationDelegate(this.OnBeginChangeWorkingShiftRequest);
            }
            if ((this.onEndChangeWorkingShiftRequestDelegate == null)) {
                this.onEndChangeWorkingShiftRequestDelegate = new EndOperationDelegate(this.OnEndChangeWorkingShiftRequest);
            }
            if ((this.onChangeWorkingShiftRequestCompletedDelegate == null)) {
                this.onChangeWorkingShiftRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeWorkingShiftRequestCompleted);
            }
            base.InvokeAsync(this.onBeginChangeWorkingShiftRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndChangeWorkingShiftRequestDelegate, this.onChangeWorkingShiftRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginAttendanceCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttendanceCodeListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndAttendanceCodeListLoad(System.IAsyncResult result) {
            return base.Channel.EndAttendanceCodeListLoad(result);
        }
        
        private System.IAsyncResult OnBeginAttendanceCodeListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginAttendanceCodeListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndAttendanceCodeListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndAttendanceCodeListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAttendanceCodeListLoadCompleted(object state) {
            if ((this.AttendanceCodeListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AttendanceCodeListLoadCompleted(this, new AttendanceCodeListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AttendanceCodeListLoadAsync(byte[] Credential) {
            this.AttendanceCodeListLoadAsync(Credential, null);
        }
        
        public void AttendanceCodeListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginAttendanceCodeListLoadDelegate == null)) {
                this.onBeginAttendanceCodeListLoadDelegate = new BeginOperationDelegate(this.OnBeginAttendanceCodeListLoad);
            }
            if ((this.onEndAttendanceCodeListLoadDelegate == null)) {
                this.onEndAttendanceCodeListLoadDelegate = new EndOperationDelegate(this.OnEndAttendanceCodeListLoad);
            }
            if ((this.onAttendanceCodeListLoadCompletedDelegate == null)) {
                this.onAttendanceCodeListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAttendanceCodeListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginAttendanceCodeListLoadDelegate, new object[] {
                        Credential}, this.onEndAttendanceCodeListLoadDelegate, this.onAttendanceCodeListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginAttendanceRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttendanceRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndAttendanceRequest(System.IAsyncResult result) {
            return base.Channel.EndAttendanceRequest(result);
        }
        
        private System.IAsyncResult OnBeginAttendanceRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginAttendanceRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndAttendanceRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndAttendanceRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAttendanceRequestCompleted(object state) {
            if ((this.AttendanceRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AttendanceRequestCompleted(this, new AttendanceRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AttendanceRequestAsync(byte[] Credential, byte[] RequestData) {
            this.AttendanceRequestAsync(Credential, RequestData, null);
        }
        
        public void AttendanceRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginAttendanceRequestDelegate == null)) {
                this.onBeginAttendanceRequestDelegate = new BeginOperationDelegate(this.OnBeginAttendanceRequest);
            }
            if ((this.onEndAttendanceRequestDelegate == null)) {
                this.onEndAttendanceRequestDelegate = new EndOperationDelegate(this.OnEndAttendanceRequest);
            }
            if ((this.onAttendanceRequestCompletedDelegate == null)) {
                this.onAttendanceRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAttendanceRequestCompleted);
            }
            base.InvokeAsync(this.onBeginAttendanceRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndAttendanceRequestDelegate, this.onAttendanceRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginPermitLeaveCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPermitLeaveCodeListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndPermitLeaveCodeListLoad(System.IAsyncResult result) {
            return base.Channel.EndPermitLeaveCodeListLoad(result);
        }
        
        private System.IAsyncResult OnBeginPermitLeaveCodeListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginPermitLeaveCodeListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndPermitLeaveCodeListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndPermitLeaveCodeListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPermitLeaveCodeListLoadCompleted(object state) {
            if ((this.PermitLeaveCodeListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PermitLeaveCodeListLoadCompleted(this, new PermitLeaveCodeListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PermitLeaveCodeListLoadAsync(byte[] Credential) {
            this.PermitLeaveCodeListLoadAsync(Credential, null);
        }
        
        public void PermitLeaveCodeListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginPermitLeaveCodeListLoadDelegate == null)) {
                this.onBeginPermitLeaveCodeListLoadDelegate = new BeginOperationDelegate(this.OnBeginPermitLeaveCodeListLoad);
            }
            if ((this.onEndPermitLeaveCodeListLoadDelegate == null)) {
                this.onEndPermitLeaveCodeListLoadDelegate = new EndOperationDelegate(this.OnEndPermitLeaveCodeListLoad);
            }
            if ((this.onPermitLeaveCodeListLoadCompletedDelegate == null)) {
                this.onPermitLeaveCodeListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPermitLeaveCodeListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginPermitLeaveCodeListLoadDelegate, new object[] {
                        Credential}, this.onEndPermitLeaveCodeListLoadDelegate, this.onPermitLeaveCodeListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginPermitLeaveRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPermitLeaveRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndPermitLeaveRequest(System.IAsyncResult result) {
            return base.Channel.EndPermitLeaveRequest(result);
        }
        
        private System.IAsyncResult OnBeginPermitLeaveRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginPermitLeaveRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndPermitLeaveRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndPermitLeaveRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPermitLeaveRequestCompleted(object state) {
            if ((this.PermitLeaveRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PermitLeaveRequestCompleted(this, new PermitLeaveRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PermitLeaveRequestAsync(byte[] Credential, byte[] RequestData) {
            this.PermitLeaveRequestAsync(Credential, RequestData, null);
        }
        
        public void PermitLeaveRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginPermitLeaveRequestDelegate == null)) {
                this.onBeginPermitLeaveRequestDelegate = new BeginOperationDelegate(this.OnBeginPermitLeaveRequest);
            }
            if ((this.onEndPermitLeaveRequestDelegate == null)) {
                this.onEndPermitLeaveRequestDelegate = new EndOperationDelegate(this.OnEndPermitLeaveRequest);
            }
            if ((this.onPermitLeaveRequestCompletedDelegate == null)) {
                this.onPermitLeaveRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPermitLeaveRequestCompleted);
            }
            base.InvokeAsync(this.onBeginPermitLeaveRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndPermitLeaveRequestDelegate, this.onPermitLeaveRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginLeaveBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLeaveBalanceLoad(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndLeaveBalanceLoad(System.IAsyncResult result) {
            return base.Channel.EndLeaveBalanceLoad(result);
        }
        
        private System.IAsyncResult OnBeginLeaveBalanceLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginLeaveBalanceLoad(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndLeaveBalanceLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndLeaveBalanceLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLeaveBalanceLoadCompleted(object state) {
            if ((this.LeaveBalanceLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LeaveBalanceLoadCompleted(this, new LeaveBalanceLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LeaveBalanceLoadAsync(byte[] Credential, byte[] RequestData) {
            this.LeaveBalanceLoadAsync(Credential, RequestData, null);
        }
        
        public void LeaveBalanceLoadAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginLeaveBalanceLoadDelegate == null)) {
                this.onBeginLeaveBalanceLoadDelegate = new BeginOperationDelegate(this.OnBeginLeaveBalanceLoad);
            }
            if ((this.onEndLeaveBalanceLoadDelegate == null)) {
                this.onEndLeaveBalanceLoadDelegate = new EndOperationDelegate(this.OnEndLeaveBalanceLoad);
            }
            if ((this.onLeaveBalanceLoadCompletedDelegate == null)) {
                this.onLeaveBalanceLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLeaveBalanceLoadCompleted);
            }
            base.InvokeAsync(this.onBeginLeaveBalanceLoadDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndLeaveBalanceLoadDelegate, this.onLeaveBalanceLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginOvertimeRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOvertimeRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndOvertimeRequest(System.IAsyncResult result) {
            return base.Channel.EndOvertimeRequest(result);
        }
        
        private System.IAsyncResult OnBeginOvertimeRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginOvertimeRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndOvertimeRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndOvertimeRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOvertimeRequestCompleted(object state) {
            if ((this.OvertimeRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OvertimeRequestCompleted(this, new OvertimeRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OvertimeRequestAsync(byte[] Credential, byte[] RequestData) {
            this.OvertimeRequestAsync(Credential, RequestData, null);
        }
        
        public void OvertimeRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginOvertimeRequestDelegate == null)) {
                this.onBeginOvertimeRequestDelegate = new BeginOperationDelegate(this.OnBeginOvertimeRequest);
            }
            if ((this.onEndOvertimeRequestDelegate == null)) {
                this.onEndOvertimeRequestDelegate = new EndOperationDelegate(this.OnEndOvertimeRequest);
            }
            if ((this.onOvertimeRequestCompletedDelegate == null)) {
                this.onOvertimeRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOvertimeRequestCompleted);
            }
            base.InvokeAsync(this.onBeginOvertimeRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndOvertimeRequestDelegate, this.onOvertimeRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginClaimBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimBalanceLoad(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndClaimBalanceLoad(System.IAsyncResult result) {
            return base.Channel.EndClaimBalanceLoad(result);
        }
        
        private System.IAsyncResult OnBeginClaimBalanceLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginClaimBalanceLoad(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndClaimBalanceLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndClaimBalanceLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimBalanceLoadCompleted(object state) {
            if ((this.ClaimBalanceLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimBalanceLoadCompleted(this, new ClaimBalanceLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimBalanceLoadAsync(byte[] Credential, byte[] RequestData) {
            this.ClaimBalanceLoadAsync(Credential, RequestData, null);
        }
        
        public void ClaimBalanceLoadAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginClaimBalanceLoadDelegate == null)) {
                this.onBeginClaimBalanceLoadDelegate = new BeginOperationDelegate(this.OnBeginClaimBalanceLoad);
            }
            if ((this.onEndClaimBalanceLoadDelegate == null)) {
                this.onEndClaimBalanceLoadDelegate = new EndOperationDelegate(this.OnEndClaimBalanceLoad);
            }
            if ((this.onClaimBalanceLoadCompletedDelegate == null)) {
                this.onClaimBalanceLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimBalanceLoadCompleted);
            }
            base.InvokeAsync(this.onBeginClaimBalanceLoadDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndClaimBalanceLoadDelegate, this.onClaimBalanceLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginClaimRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndClaimRequest(System.IAsyncResult result) {
            return base.Channel.EndClaimRequest(result);
        }
        
        private System.IAsyncResult OnBeginClaimRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginClaimRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndClaimRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndClaimRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimRequestCompleted(object state) {
            if ((this.ClaimRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimRequestCompleted(this, new ClaimRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimRequestAsync(byte[] Credential, byte[] RequestData) {
            this.ClaimRequestAsync(Credential, RequestData, null);
        }
        
        public void ClaimRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginClaimRequestDelegate == null)) {
                this.onBeginClaimRequestDelegate = new BeginOperationDelegate(this.OnBeginClaimRequest);
            }
            if ((this.onEndClaimRequestDelegate == null)) {
                this.onEndClaimRequestDelegate = new EndOperationDelegate(this.OnEndClaimRequest);
            }
            if ((this.onClaimRequestCompletedDelegate == null)) {
                this.onClaimRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimRequestCompleted);
            }
            base.InvokeAsync(this.onBeginClaimRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndClaimRequestDelegate, this.onClaimRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginClaimBenefitListLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimBenefitListLoad(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndClaimBenefitListLoad(System.IAsyncResult result) {
            return base.Channel.EndClaimBenefitListLoad(result);
        }
        
        private System.IAsyncResult OnBeginClaimBenefitListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginClaimBenefitListLoad(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndClaimBenefitListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndClaimBenefitListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimBenefitListLoadCompleted(object state) {
            if ((this.ClaimBenefitListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimBenefitListLoadCompleted(this, new ClaimBenefitListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimBenefitListLoadAsync(byte[] Credential, byte[] RequestData) {
            this.ClaimBenefitListLoadAsync(Credential, RequestData, null);
        }
        
        public void ClaimBenefitListLoadAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginClaimBenefitListLoadDelegate == null)) {
                this.onBeginClaimBenefitListLoadDelegate = new BeginOperationDelegate(this.OnBeginClaimBenefitListLoad);
            }
            if ((this.onEndClaimBenefitListLoadDelegate == null)) {
                this.onEndClaimBenefitListLoadDelegate = new EndOperationDelegate(this.OnEndClaimBenefitListLoad);
            }
            if ((this.onClaimBenefitListLoadCompletedDelegate == null)) {
                this.onClaimBenefitListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimBenefitListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginClaimBenefitListLoadDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndClaimBenefitListLoadDelegate, this.onClaimBenefitListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginClaimTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimTypeListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndClaimTypeListLoad(System.IAsyncResult result) {
            return base.Channel.EndClaimTypeListLoad(result);
        }
        
        private System.IAsyncResult OnBeginClaimTypeListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginClaimTypeListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndClaimTypeListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndClaimTypeListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimTypeListLoadCompleted(object state) {
            if ((this.ClaimTypeListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimTypeListLoadCompleted(this, new ClaimTypeListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimTypeListLoadAsync(byte[] Credential) {
            this.ClaimTypeListLoadAsync(Credential, null);
        }
        
        public void ClaimTypeListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginClaimTypeListLoadDelegate == null)) {
                this.onBeginClaimTypeListLoadDelegate = new BeginOperationDelegate(this.OnBeginClaimTypeListLoad);
            }
            if ((this.onEndClaimTypeListLoadDelegate == null)) {
                this.onEndClaimTypeListLoadDelegate = new EndOperationDelegate(this.OnEndClaimTypeListLoad);
            }
            if ((this.onClaimTypeListLoadCompletedDelegate == null)) {
                this.onClaimTypeListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimTypeListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginClaimTypeListLoadDelegate, new object[] {
                        Credential}, this.onEndClaimTypeListLoadDelegate, this.onClaimTypeListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRosterInformationLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRosterInformationLoad(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRosterInformationLoad(System.IAsyncResult result) {
            return base.Channel.EndRosterInformationLoad(result);
        }
        
        private System.IAsyncResult OnBeginRosterInformationLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginRosterInformationLoad(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndRosterInformationLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRosterInformationLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRosterInformationLoadCompleted(object state) {
            if ((this.RosterInformationLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RosterInformationLoadCompleted(this, new RosterInformationLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RosterInformationLoadAsync(byte[] Credential, byte[] RequestData) {
            this.RosterInformationLoadAsync(Credential, RequestData, null);
        }
        
        public void RosterInformationLoadAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginRosterInformationLoadDelegate == null)) {
                this.onBeginRosterInformationLoadDelegate = new BeginOperationDelegate(this.OnBeginRosterInformationLoad);
            }
            if ((this.onEndRosterInformationLoadDelegate == null)) {
                this.onEndRosterInformationLoadDelegate = new EndOperationDelegate(this.OnEndRosterInformationLoad);
            }
            if ((this.onRosterInformationLoadCompletedDelegate == null)) {
                this.onRosterInformationLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRosterInformationLoadCompleted);
            }
            base.InvokeAsync(this.onBeginRosterInformationLoadDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndRosterInformationLoadDelegate, this.onRosterInformationLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginStaffListInformationLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStaffListInformationLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndStaffListInformationLoad(System.IAsyncResult result) {
            return base.Channel.EndStaffListInformationLoad(result);
        }
        
        private System.IAsyncResult OnBeginStaffListInformationLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginStaffListInformationLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndStaffListInformationLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndStaffListInformationLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStaffListInformationLoadCompleted(object state) {
            if ((this.StaffListInformationLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.StaffListInformationLoadCompleted(this, new StaffListInformationLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StaffListInformationLoadAsync(byte[] Credential) {
            this.StaffListInformationLoadAsync(Credential, null);
        }
        
        public void StaffListInformationLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginStaffListInformationLoadDelegate == null)) {
                this.onBeginStaffListInformationLoadDelegate = new BeginOperationDelegate(this.OnBeginStaffListInformationLoad);
            }
            if ((this.onEndStaffListInformationLoadDelegate == null)) {
                this.onEndStaffListInformationLoadDelegate = new EndOperationDelegate(this.OnEndStaffListInformationLoad);
            }
            if ((this.onStaffListInformationLoadCompletedDelegate == null)) {
                this.onStaffListInformationLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStaffListInformationLoadCompleted);
            }
            base.InvokeAsync(this.onBeginStaffListInformationLoadDelegate, new object[] {
                        Credential}, this.onEndStaffListInformationLoadDelegate, this.onStaffListInformationLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginPendingApprovalListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPendingApprovalListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndPendingApprovalListLoad(System.IAsyncResult result) {
            return base.Channel.EndPendingApprovalListLoad(result);
        }
        
        private System.IAsyncResult OnBeginPendingApprovalListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginPendingApprovalListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndPendingApprovalListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndPendingApprovalListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPendingApprovalListLoadCompleted(object state) {
            if ((this.PendingApprovalListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PendingApprovalListLoadCompleted(this, new PendingApprovalListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PendingApprovalListLoadAsync(byte[] Credential) {
            this.PendingApprovalListLoadAsync(Credential, null);
        }
        
        public void PendingApprovalListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginPendingApprovalListLoadDelegate == null)) {
                this.onBeginPendingApprovalListLoadDelegate = new BeginOperationDelegate(this.OnBeginPendingApprovalListLoad);
            }
            if ((this.onEndPendingApprovalListLoadDelegate == null)) {
                this.onEndPendingApprovalListLoadDelegate = new EndOperationDelegate(this.OnEndPendingApprovalListLoad);
            }
            if ((this.onPendingApprovalListLoadCompletedDelegate == null)) {
                this.onPendingApprovalListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPendingApprovalListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginPendingApprovalListLoadDelegate, new object[] {
                        Credential}, this.onEndPendingApprovalListLoadDelegate, this.onPendingApprovalListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginPendingApprovalSave(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPendingApprovalSave(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndPendingApprovalSave(System.IAsyncResult result) {
            return base.Channel.EndPendingApprovalSave(result);
        }
        
        private System.IAsyncResult OnBeginPendingApprovalSave(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginPendingApprovalSave(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndPendingApprovalSave(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndPendingApprovalSave(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPendingApprovalSaveCompleted(object state) {
            if ((this.PendingApprovalSaveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PendingApprovalSaveCompleted(this, new PendingApprovalSaveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PendingApprovalSaveAsync(byte[] Credential, byte[] RequestData) {
            this.PendingApprovalSaveAsync(Credential, RequestData, null);
        }
        
        public void PendingApprovalSaveAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginPendingApprovalSaveDelegate == null)) {
                this.onBeginPendingApprovalSaveDelegate = new BeginOperationDelegate(this.OnBeginPendingApprovalSave);
            }
            if ((this.onEndPendingApprovalSaveDelegate == null)) {
                this.onEndPendingApprovalSaveDelegate = new EndOperationDelegate(this.OnEndPendingApprovalSave);
            }
            if ((this.onPendingApprovalSaveCompletedDelegate == null)) {
                this.onPendingApprovalSaveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPendingApprovalSaveCompleted);
            }
            base.InvokeAsync(this.onBeginPendingApprovalSaveDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndPendingApprovalSaveDelegate, this.onPendingApprovalSaveCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRequestStatusListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestStatusListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRequestStatusListLoad(System.IAsyncResult result) {
            return base.Channel.EndRequestStatusListLoad(result);
        }
        
        private System.IAsyncResult OnBeginRequestStatusListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginRequestStatusListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndRequestStatusListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRequestStatusListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestStatusListLoadCompleted(object state) {
            if ((this.RequestStatusListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestStatusListLoadCompleted(this, new RequestStatusListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestStatusListLoadAsync(byte[] Credential) {
            this.RequestStatusListLoadAsync(Credential, null);
        }
        
        public void RequestStatusListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginRequestStatusListLoadDelegate == null)) {
                this.onBeginRequestStatusListLoadDelegate = new BeginOperationDelegate(this.OnBeginRequestStatusListLoad);
            }
            if ((this.onEndRequestStatusListLoadDelegate == null)) {
                this.onEndRequestStatusListLoadDelegate = new EndOperationDelegate(this.OnEndRequestStatusListLoad);
            }
            if ((this.onRequestStatusListLoadCompletedDelegate == null)) {
                this.onRequestStatusListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestStatusListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginRequestStatusListLoadDelegate, new object[] {
                        Credential}, this.onEndRequestStatusListLoadDelegate, this.onRequestStatusListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRequestStatusRecall(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestStatusRecall(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRequestStatusRecall(System.IAsyncResult result) {
            return base.Channel.EndRequestStatusRecall(result);
        }
        
        private System.IAsyncResult OnBeginRequestStatusRecall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginRequestStatusRecall(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndRequestStatusRecall(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRequestStatusRecall(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestStatusRecallCompleted(object state) {
            if ((this.RequestStatusRecallCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestStatusRecallCompleted(this, new RequestStatusRecallCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestStatusRecallAsync(byte[] Credential, byte[] RequestData) {
            this.RequestStatusRecallAsync(Credential, RequestData, null);
        }
        
        public void RequestStatusRecallAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginRequestStatusRecallDelegate == null)) {
                this.onBeginRequestStatusRecallDelegate = new BeginOperationDelegate(this.OnBeginRequestStatusRecall);
            }
            if ((this.onEndRequestStatusRecallDelegate == null)) {
                this.onEndRequestStatusRecallDelegate = new EndOperationDelegate(this.OnEndRequestStatusRecall);
            }
            if ((this.onRequestStatusRecallCompletedDelegate == null)) {
                this.onRequestStatusRecallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestStatusRecallCompleted);
            }
            base.InvokeAsync(this.onBeginRequestStatusRecallDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndRequestStatusRecallDelegate, this.onRequestStatusRecallCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRequestHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestHistoryListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRequestHistoryListLoad(System.IAsyncResult result) {
            return base.Channel.EndRequestHistoryListLoad(result);
        }
        
        private System.IAsyncResult OnBeginRequestHistoryListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginRequestHistoryListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndRequestHistoryListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRequestHistoryListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestHistoryListLoadCompleted(object state) {
            if ((this.RequestHistoryListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestHistoryListLoadCompleted(this, new RequestHistoryListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestHistoryListLoadAsync(byte[] Credential) {
            this.RequestHistoryListLoadAsync(Credential, null);
        }
        
        public void RequestHistoryListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginRequestHistoryListLoadDelegate == null)) {
                this.onBeginRequestHistoryListLoadDelegate = new BeginOperationDelegate(this.OnBeginRequestHistoryListLoad);
            }
            if ((this.onEndRequestHistoryListLoadDelegate == null)) {
                this.onEndRequestHistoryListLoadDelegate = new EndOperationDelegate(this.OnEndRequestHistoryListLoad);
            }
            if ((this.onRequestHistoryListLoadCompletedDelegate == null)) {
                this.onRequestHistoryListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestHistoryListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginRequestHistoryListLoadDelegate, new object[] {
                        Credential}, this.onEndRequestHistoryListLoadDelegate, this.onRequestHistoryListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginApprovalHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApprovalHistoryListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndApprovalHistoryListLoad(System.IAsyncResult result) {
            return base.Channel.EndApprovalHistoryListLoad(result);
        }
        
        private System.IAsyncResult OnBeginApprovalHistoryListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginApprovalHistoryListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndApprovalHistoryListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndApprovalHistoryListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnApprovalHistoryListLoadCompleted(object state) {
            if ((this.ApprovalHistoryListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ApprovalHistoryListLoadCompleted(this, new ApprovalHistoryListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ApprovalHistoryListLoadAsync(byte[] Credential) {
            this.ApprovalHistoryListLoadAsync(Credential, null);
        }
        
        public void ApprovalHistoryListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginApprovalHistoryListLoadDelegate == null)) {
                this.onBeginApprovalHistoryListLoadDelegate = new BeginOperationDelegate(this.OnBeginApprovalHistoryListLoad);
            }
            if ((this.onEndApprovalHistoryListLoadDelegate == null)) {
                this.onEndApprovalHistoryListLoadDelegate = new EndOperationDelegate(this.OnEndApprovalHistoryListLoad);
            }
            if ((this.onApprovalHistoryListLoadCompletedDelegate == null)) {
                this.onApprovalHistoryListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnApprovalHistoryListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginApprovalHistoryListLoadDelegate, new object[] {
                        Credential}, this.onEndApprovalHistoryListLoadDelegate, this.onApprovalHistoryListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginChangePassword(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePassword(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndChangePassword(System.IAsyncResult result) {
            return base.Channel.EndChangePassword(result);
        }
        
        private System.IAsyncResult OnBeginChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginChangePassword(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndChangePassword(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndChangePassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangePasswordCompleted(object state) {
            if ((this.ChangePasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordAsync(byte[] Credential, byte[] RequestData) {
            this.ChangePasswordAsync(Credential, RequestData, null);
        }
        
        public void ChangePasswordAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginChangePasswordDelegate == null)) {
                this.onBeginChangePasswordDelegate = new BeginOperationDelegate(this.OnBeginChangePassword);
            }
            if ((this.onEndChangePasswordDelegate == null)) {
                this.onEndChangePasswordDelegate = new EndOperationDelegate(this.OnEndChangePassword);
            }
            if ((this.onChangePasswordCompletedDelegate == null)) {
                this.onChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangePasswordDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndChangePasswordDelegate, this.onChangePasswordCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginRosterInformationEmployeeTransactionRequestListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRosterInformationEmployeeTransactionRequestListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndRosterInformationEmployeeTransactionRequestListLoad(System.IAsyncResult result) {
            return base.Channel.EndRosterInformationEmployeeTransactionRequestListLoad(result);
        }
        
        private System.IAsyncResult OnBeginRosterInformationEmployeeTransactionRequestListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginRosterInformationEmployeeTransactionRequestListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndRosterInformationEmployeeTransactionRequestListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndRosterInformationEmployeeTransactionRequestListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRosterInformationEmployeeTransactionRequestListLoadCompleted(object state) {
            if ((this.RosterInformationEmployeeTransactionRequestListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RosterInformationEmployeeTransactionRequestListLoadCompleted(this, new RosterInformationEmployeeTransactionRequestListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RosterInformationEmployeeTransactionRequestListLoadAsync(byte[] Credential) {
            this.RosterInformationEmployeeTransactionRequestListLoadAsync(Credential, null);
        }
        
        public void RosterInformationEmployeeTransactionRequestListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginRosterInformationEmployeeTransactionRequestListLoadDelegate == null)) {
                this.onBeginRosterInformationEmployeeTransactionRequestListLoadDelegate = new BeginOperationDelegate(this.OnBeginRosterInformationEmployeeTransactionRequestListLoad);
            }
            if ((this.onEndRosterInformationEmployeeTransactionRequestListLoadDelegate == null)) {
                this.onEndRosterInformationEmployeeTransactionRequestListLoadDelegate = new EndOperationDelegate(this.OnEndRosterInformationEmployeeTransactionRequestListLoad);
            }
            if ((this.onRosterInformationEmployeeTransactionRequestListLoadCompletedDelegate == null)) {
                this.onRosterInformationEmployeeTransactionRequestListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRosterInformationEmployeeTransactionRequestListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginRosterInformationEmployeeTransactionRequestListLoadDelegate, new object[] {
                        Credential}, this.onEndRosterInformationEmployeeTransactionRequestListLoadDelegate, this.onRosterInformationEmployeeTransactionRequestListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginResignationRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResignationRequest(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndResignationRequest(System.IAsyncResult result) {
            return base.Channel.EndResignationRequest(result);
        }
        
        private System.IAsyncResult OnBeginResignationRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginResignationRequest(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndResignationRequest(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndResignationRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResignationRequestCompleted(object state) {
            if ((this.ResignationRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResignationRequestCompleted(this, new ResignationRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResignationRequestAsync(byte[] Credential, byte[] RequestData) {
            this.ResignationRequestAsync(Credential, RequestData, null);
        }
        
        public void ResignationRequestAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginResignationRequestDelegate == null)) {
                this.onBeginResignationRequestDelegate = new BeginOperationDelegate(this.OnBeginResignationRequest);
            }
            if ((this.onEndResignationRequestDelegate == null)) {
                this.onEndResignationRequestDelegate = new EndOperationDelegate(this.OnEndResignationRequest);
            }
            if ((this.onResignationRequestCompletedDelegate == null)) {
                this.onResignationRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResignationRequestCompleted);
            }
            base.InvokeAsync(this.onBeginResignationRequestDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndResignationRequestDelegate, this.onResignationRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginResignationTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResignationTypeListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndResignationTypeListLoad(System.IAsyncResult result) {
            return base.Channel.EndResignationTypeListLoad(result);
        }
        
        private System.IAsyncResult OnBeginResignationTypeListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginResignationTypeListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndResignationTypeListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndResignationTypeListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResignationTypeListLoadCompleted(object state) {
            if ((this.ResignationTypeListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResignationTypeListLoadCompleted(this, new ResignationTypeListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResignationTypeListLoadAsync(byte[] Credential) {
            this.ResignationTypeListLoadAsync(Credential, null);
        }
        
        public void ResignationTypeListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginResignationTypeListLoadDelegate == null)) {
                this.onBeginResignationTypeListLoadDelegate = new BeginOperationDelegate(this.OnBeginResignationTypeListLoad);
            }
            if ((this.onEndResignationTypeListLoadDelegate == null)) {
                this.onEndResignationTypeListLoadDelegate = new EndOperationDelegate(this.OnEndResignationTypeListLoad);
            }
            if ((this.onResignationTypeListLoadCompletedDelegate == null)) {
                this.onResignationTypeListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResignationTypeListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginResignationTypeListLoadDelegate, new object[] {
                        Credential}, this.onEndResignationTypeListLoadDelegate, this.onResignationTypeListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginClaimFamilyListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClaimFamilyListLoad(Credential, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndClaimFamilyListLoad(System.IAsyncResult result) {
            return base.Channel.EndClaimFamilyListLoad(result);
        }
        
        private System.IAsyncResult OnBeginClaimFamilyListLoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            return ((MobileServicesInterface)(this)).BeginClaimFamilyListLoad(Credential, callback, asyncState);
        }
        
        private object[] OnEndClaimFamilyListLoad(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndClaimFamilyListLoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClaimFamilyListLoadCompleted(object state) {
            if ((this.ClaimFamilyListLoadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClaimFamilyListLoadCompleted(this, new ClaimFamilyListLoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClaimFamilyListLoadAsync(byte[] Credential) {
            this.ClaimFamilyListLoadAsync(Credential, null);
        }
        
        public void ClaimFamilyListLoadAsync(byte[] Credential, object userState) {
            if ((this.onBeginClaimFamilyListLoadDelegate == null)) {
                this.onBeginClaimFamilyListLoadDelegate = new BeginOperationDelegate(this.OnBeginClaimFamilyListLoad);
            }
            if ((this.onEndClaimFamilyListLoadDelegate == null)) {
                this.onEndClaimFamilyListLoadDelegate = new EndOperationDelegate(this.OnEndClaimFamilyListLoad);
            }
            if ((this.onClaimFamilyListLoadCompletedDelegate == null)) {
                this.onClaimFamilyListLoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClaimFamilyListLoadCompleted);
            }
            base.InvokeAsync(this.onBeginClaimFamilyListLoadDelegate, new object[] {
                        Credential}, this.onEndClaimFamilyListLoadDelegate, this.onClaimFamilyListLoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileServicesInterface.BeginCalculateClaimPaymentAmount(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCalculateClaimPaymentAmount(Credential, RequestData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileServicesInterface.EndCalculateClaimPaymentAmount(System.IAsyncResult result) {
            return base.Channel.EndCalculateClaimPaymentAmount(result);
        }
        
        private System.IAsyncResult OnBeginCalculateClaimPaymentAmount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Credential = ((byte[])(inValues[0]));
            byte[] RequestData = ((byte[])(inValues[1]));
            return ((MobileServicesInterface)(this)).BeginCalculateClaimPaymentAmount(Credential, RequestData, callback, asyncState);
        }
        
        private object[] OnEndCalculateClaimPaymentAmount(System.IAsyncResult result) {
            byte[] retVal = ((MobileServicesInterface)(this)).EndCalculateClaimPaymentAmount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCalculateClaimPaymentAmountCompleted(object state) {
            if ((this.CalculateClaimPaymentAmountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CalculateClaimPaymentAmountCompleted(this, new CalculateClaimPaymentAmountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CalculateClaimPaymentAmountAsync(byte[] Credential, byte[] RequestData) {
            this.CalculateClaimPaymentAmountAsync(Credential, RequestData, null);
        }
        
        public void CalculateClaimPaymentAmountAsync(byte[] Credential, byte[] RequestData, object userState) {
            if ((this.onBeginCalculateClaimPaymentAmountDelegate == null)) {
                this.onBeginCalculateClaimPaymentAmountDelegate = new BeginOperationDelegate(this.OnBeginCalculateClaimPaymentAmount);
            }
            if ((this.onEndCalculateClaimPaymentAmountDelegate == null)) {
                this.onEndCalculateClaimPaymentAmountDelegate = new EndOperationDelegate(this.OnEndCalculateClaimPaymentAmount);
            }
            if ((this.onCalculateClaimPaymentAmountCompletedDelegate == null)) {
                this.onCalculateClaimPaymentAmountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCalculateClaimPaymentAmountCompleted);
            }
            base.InvokeAsync(this.onBeginCalculateClaimPaymentAmountDelegate, new object[] {
                        Credential,
                        RequestData}, this.onEndCalculateClaimPaymentAmountDelegate, this.onCalculateClaimPaymentAmountCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override MobileServicesInterface CreateChannel() {
            return new MobileServicesInterfaceClientChannel(this);
        }
        
        private class MobileServicesInterfaceClientChannel : ChannelBase<MobileServicesInterface>, MobileServicesInterface {
            
            public MobileServicesInterfaceClientChannel(System.ServiceModel.ClientBase<MobileServicesInterface> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginValidateLogin(byte[] Data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Data;
                return base.BeginInvoke("ValidateLogin", _args, callback, asyncState);
            }
            
            public byte[] EndValidateLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ValidateLogin", _args, result)));
            }
            
            public System.IAsyncResult BeginValidateMobileSessionId(byte[] Session, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Session;
                return base.BeginInvoke("ValidateMobileSessionId", _args, callback, asyncState);
            }
            
            public byte[] EndValidateMobileSessionId(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ValidateMobileSessionId", _args, result)));
            }
            
            public System.IAsyncResult BeginEmployeeDataLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("EmployeeDataLoad", _args, callback, asyncState);
            }
            
            public byte[] EndEmployeeDataLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("EmployeeDataLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginRosterLoad(byte[] Credential, System.DateTime Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = Date;
                return base.BeginInvoke("RosterLoad", _args, callback, asyncState);
            }
            
            public byte[] EndRosterLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RosterLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginWorkingShiftListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("WorkingShiftListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndWorkingShiftListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("WorkingShiftListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginChangeWorkingShiftRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ChangeWorkingShiftRequest", _args, callback, asyncState);
            }
            
            public byte[] EndChangeWorkingShiftRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ChangeWorkingShiftRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginAttendanceCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("AttendanceCodeListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndAttendanceCodeListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("AttendanceCodeListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginAttendanceRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("AttendanceRequest", _args, callback, asyncState);
            }
            
            public byte[] EndAttendanceRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("AttendanceRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginPermitLeaveCodeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("PermitLeaveCodeListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndPermitLeaveCodeListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("PermitLeaveCodeListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginPermitLeaveRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("PermitLeaveRequest", _args, callback, asyncState);
            }
            
            public byte[] EndPermitLeaveRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("PermitLeaveRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginLeaveBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("LeaveBalanceLoad", _args, callback, asyncState);
            }
            
            public byte[] EndLeaveBalanceLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("LeaveBalanceLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginOvertimeRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("OvertimeRequest", _args, callback, asyncState);
            }
            
            public byte[] EndOvertimeRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("OvertimeRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginClaimBalanceLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ClaimBalanceLoad", _args, callback, asyncState);
            }
            
            public byte[] EndClaimBalanceLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ClaimBalanceLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginClaimRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ClaimRequest", _args, callback, asyncState);
            }
            
            public byte[] EndClaimRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ClaimRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginClaimBenefitListLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ClaimBenefitListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndClaimBenefitListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ClaimBenefitListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginClaimTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("ClaimTypeListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndClaimTypeListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ClaimTypeListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginRosterInformationLoad(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("RosterInformationLoad", _args, callback, asyncState);
            }
            
            public byte[] EndRosterInformationLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RosterInformationLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginStaffListInformationLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("StaffListInformationLoad", _args, callback, asyncState);
            }
            
            public byte[] EndStaffListInformationLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("StaffListInformationLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginPendingApprovalListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("PendingApprovalListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndPendingApprovalListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("PendingApprovalListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginPendingApprovalSave(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("PendingApprovalSave", _args, callback, asyncState);
            }
            
            public byte[] EndPendingApprovalSave(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("PendingApprovalSave", _args, result)));
            }
            
            public System.IAsyncResult BeginRequestStatusListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("RequestStatusListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndRequestStatusListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RequestStatusListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginRequestStatusRecall(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("RequestStatusRecall", _args, callback, asyncState);
            }
            
            public byte[] EndRequestStatusRecall(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RequestStatusRecall", _args, result)));
            }
            
            public System.IAsyncResult BeginRequestHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("RequestHistoryListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndRequestHistoryListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RequestHistoryListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginApprovalHistoryListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("ApprovalHistoryListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndApprovalHistoryListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ApprovalHistoryListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginChangePassword(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ChangePassword", _args, callback, asyncState);
            }
            
            public byte[] EndChangePassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ChangePassword", _args, result)));
            }
            
            public System.IAsyncResult BeginRosterInformationEmployeeTransactionRequestListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("RosterInformationEmployeeTransactionRequestListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndRosterInformationEmployeeTransactionRequestListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("RosterInformationEmployeeTransactionRequestListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginResignationRequest(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("ResignationRequest", _args, callback, asyncState);
            }
            
            public byte[] EndResignationRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ResignationRequest", _args, result)));
            }
            
            public System.IAsyncResult BeginResignationTypeListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("ResignationTypeListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndResignationTypeListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ResignationTypeListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginClaimFamilyListLoad(byte[] Credential, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Credential;
                return base.BeginInvoke("ClaimFamilyListLoad", _args, callback, asyncState);
            }
            
            public byte[] EndClaimFamilyListLoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("ClaimFamilyListLoad", _args, result)));
            }
            
            public System.IAsyncResult BeginCalculateClaimPaymentAmount(byte[] Credential, byte[] RequestData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = Credential;
                _args[1] = RequestData;
                return base.BeginInvoke("CalculateClaimPaymentAmount", _args, callback, asyncState);
            }
            
            public byte[] EndCalculateClaimPaymentAmount(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((byte[])(base.EndInvoke("CalculateClaimPaymentAmount", _args, result)));
            }
        }
    }
}
