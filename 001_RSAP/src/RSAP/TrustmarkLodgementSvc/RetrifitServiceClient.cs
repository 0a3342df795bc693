namespace RSAP.TrustmarkLodgementSvc {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrifitServiceClient : System.ServiceModel.ClientBase<IRetrifitService>, IRetrifitService {
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginCreateLodgementDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndCreateLodgementDelegate;
        
        private System.Threading.SendOrPostCallback onCreateLodgementCompletedDelegate;

        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginIsRegisteredRetrofitAssessorDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndIsRegisteredRetrofitAssessorDelegate;
        
        private System.Threading.SendOrPostCallback onIsRegisteredRetrofitAssessorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginIsLodgeDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndIsLodgeDelegate;
        
        private System.Threading.SendOrPostCallback onIsLodgeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginSaveTenureDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndSaveTenureDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSaveTenureDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginGetTenureDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndGetTenureDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTenureDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginSaveRDSAPIDForRetrofitDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndSaveRDSAPIDForRetrofitDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRDSAPIDForRetrofitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginIsRetrofitRDSAPIDDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndIsRetrofitRDSAPIDDelegate;
        
        private System.Threading.SendOrPostCallback onIsRetrofitRDSAPIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginIsCodeValidDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndIsCodeValidDelegate;
        
        private System.Threading.SendOrPostCallback onIsCodeValidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginAttachToLodgementDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndAttachToLodgementDelegate;
        
        private System.Threading.SendOrPostCallback onAttachToLodgementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginGetLodgementAttachmentsDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndGetLodgementAttachmentsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLodgementAttachmentsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public RetrifitServiceClient() {
        }
        
        public RetrifitServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<CreateLodgementCompletedEventArgs> CreateLodgementCompleted;
        
        public event System.EventHandler<IsRegisteredRetrofitAssessorCompletedEventArgs> IsRegisteredRetrofitAssessorCompleted;
        
        public event System.EventHandler<IsLodgeCompletedEventArgs> IsLodgeCompleted;
        
        public event System.EventHandler<SaveTenureDetailsCompletedEventArgs> SaveTenureDetailsCompleted;
        
        public event System.EventHandler<GetTenureDetailsCompletedEventArgs> GetTenureDetailsCompleted;
        
        public event System.EventHandler<SaveRDSAPIDForRetrofitCompletedEventArgs> SaveRDSAPIDForRetrofitCompleted;
        
        public event System.EventHandler<IsRetrofitRDSAPIDCompletedEventArgs> IsRetrofitRDSAPIDCompleted;
        
        public event System.EventHandler<IsCodeValidCompletedEventArgs> IsCodeValidCompleted;
        
        public event System.EventHandler<AttachToLodgementCompletedEventArgs> AttachToLodgementCompleted;
        
        public event System.EventHandler<GetLodgementAttachmentsCompletedEventArgs> GetLodgementAttachmentsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginCreateLodgement(LodgementRequest requestobject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateLodgement(requestobject, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LodgementResponse IRetrifitService.EndCreateLodgement(System.IAsyncResult result) {
            return base.Channel.EndCreateLodgement(result);
        }
        
        private System.IAsyncResult OnBeginCreateLodgement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LodgementRequest requestobject = ((LodgementRequest)(inValues[0]));
            return ((IRetrifitService)(this)).BeginCreateLodgement(requestobject, callback, asyncState);
        }
        
        private object[] OnEndCreateLodgement(System.IAsyncResult result) {
            LodgementResponse retVal = ((IRetrifitService)(this)).EndCreateLodgement(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateLodgementCompleted(object state) {
            if ((this.CreateLodgementCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateLodgementCompleted(this, new CreateLodgementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateLodgementAsync(LodgementRequest requestobject) {
            this.CreateLodgementAsync(requestobject, null);
        }
        
        public void CreateLodgementAsync(LodgementRequest requestobject, object userState) {
            if ((this.onBeginCreateLodgementDelegate == null)) {
                this.onBeginCreateLodgementDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginCreateLodgement);
            }
            if ((this.onEndCreateLodgementDelegate == null)) {
                this.onEndCreateLodgementDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndCreateLodgement);
            }
            if ((this.onCreateLodgementCompletedDelegate == null)) {
                this.onCreateLodgementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateLodgementCompleted);
            }
            base.InvokeAsync(this.onBeginCreateLodgementDelegate, new object[] {
                        requestobject}, this.onEndCreateLodgementDelegate, this.onCreateLodgementCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginIsRegisteredRetrofitAssessor(SecurityData requestobject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsRegisteredRetrofitAssessor(requestobject, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidationResponse IRetrifitService.EndIsRegisteredRetrofitAssessor(System.IAsyncResult result) {
            return base.Channel.EndIsRegisteredRetrofitAssessor(result);
        }
        
        private System.IAsyncResult OnBeginIsRegisteredRetrofitAssessor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            return ((IRetrifitService)(this)).BeginIsRegisteredRetrofitAssessor(requestobject, callback, asyncState);
        }
        
        private object[] OnEndIsRegisteredRetrofitAssessor(System.IAsyncResult result) {
            ValidationResponse retVal = ((IRetrifitService)(this)).EndIsRegisteredRetrofitAssessor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsRegisteredRetrofitAssessorCompleted(object state) {
            if ((this.IsRegisteredRetrofitAssessorCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsRegisteredRetrofitAssessorCompleted(this, new IsRegisteredRetrofitAssessorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsRegisteredRetrofitAssessorAsync(SecurityData requestobject) {
            this.IsRegisteredRetrofitAssessorAsync(requestobject, null);
        }
        
        public void IsRegisteredRetrofitAssessorAsync(SecurityData requestobject, object userState) {
            if ((this.onBeginIsRegisteredRetrofitAssessorDelegate == null)) {
                this.onBeginIsRegisteredRetrofitAssessorDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginIsRegisteredRetrofitAssessor);
            }
            if ((this.onEndIsRegisteredRetrofitAssessorDelegate == null)) {
                this.onEndIsRegisteredRetrofitAssessorDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndIsRegisteredRetrofitAssessor);
            }
            if ((this.onIsRegisteredRetrofitAssessorCompletedDelegate == null)) {
                this.onIsRegisteredRetrofitAssessorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsRegisteredRetrofitAssessorCompleted);
            }
            base.InvokeAsync(this.onBeginIsRegisteredRetrofitAssessorDelegate, new object[] {
                        requestobject}, this.onEndIsRegisteredRetrofitAssessorDelegate, this.onIsRegisteredRetrofitAssessorCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginIsLodge(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsLodge(requestobject, RDSAPID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidationResponse IRetrifitService.EndIsLodge(System.IAsyncResult result) {
            return base.Channel.EndIsLodge(result);
        }
        
        private System.IAsyncResult OnBeginIsLodge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            int RDSAPID = ((int)(inValues[1]));
            return ((IRetrifitService)(this)).BeginIsLodge(requestobject, RDSAPID, callback, asyncState);
        }
        
        private object[] OnEndIsLodge(System.IAsyncResult result) {
            ValidationResponse retVal = ((IRetrifitService)(this)).EndIsLodge(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsLodgeCompleted(object state) {
            if ((this.IsLodgeCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsLodgeCompleted(this, new IsLodgeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsLodgeAsync(SecurityData requestobject, int RDSAPID) {
            this.IsLodgeAsync(requestobject, RDSAPID, null);
        }
        
        public void IsLodgeAsync(SecurityData requestobject, int RDSAPID, object userState) {
            if ((this.onBeginIsLodgeDelegate == null)) {
                this.onBeginIsLodgeDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginIsLodge);
            }
            if ((this.onEndIsLodgeDelegate == null)) {
                this.onEndIsLodgeDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndIsLodge);
            }
            if ((this.onIsLodgeCompletedDelegate == null)) {
                this.onIsLodgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsLodgeCompleted);
            }
            base.InvokeAsync(this.onBeginIsLodgeDelegate, new object[] {
                        requestobject,
                        RDSAPID}, this.onEndIsLodgeDelegate, this.onIsLodgeCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginSaveTenureDetails(SecurityData requestobject, TenureDetail tenureDetail, int RDSAPID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveTenureDetails(requestobject, tenureDetail, RDSAPID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RequestResponse IRetrifitService.EndSaveTenureDetails(System.IAsyncResult result) {
            return base.Channel.EndSaveTenureDetails(result);
        }
        
        private System.IAsyncResult OnBeginSaveTenureDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            TenureDetail tenureDetail = ((TenureDetail)(inValues[1]));
            int RDSAPID = ((int)(inValues[2]));
            return ((IRetrifitService)(this)).BeginSaveTenureDetails(requestobject, tenureDetail, RDSAPID, callback, asyncState);
        }
        
        private object[] OnEndSaveTenureDetails(System.IAsyncResult result) {
            RequestResponse retVal = ((IRetrifitService)(this)).EndSaveTenureDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveTenureDetailsCompleted(object state) {
            if ((this.SaveTenureDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveTenureDetailsCompleted(this, new SaveTenureDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveTenureDetailsAsync(SecurityData requestobject, TenureDetail tenureDetail, int RDSAPID) {
            this.SaveTenureDetailsAsync(requestobject, tenureDetail, RDSAPID, null);
        }
        
        public void SaveTenureDetailsAsync(SecurityData requestobject, TenureDetail tenureDetail, int RDSAPID, object userState) {
            if ((this.onBeginSaveTenureDetailsDelegate == null)) {
                this.onBeginSaveTenureDetailsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginSaveTenureDetails);
            }
            if ((this.onEndSaveTenureDetailsDelegate == null)) {
                this.onEndSaveTenureDetailsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndSaveTenureDetails);
            }
            if ((this.onSaveTenureDetailsCompletedDelegate == null)) {
                this.onSaveTenureDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveTenureDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveTenureDetailsDelegate, new object[] {
                        requestobject,
                        tenureDetail,
                        RDSAPID}, this.onEndSaveTenureDetailsDelegate, this.onSaveTenureDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginGetTenureDetails(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTenureDetails(requestobject, RDSAPID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RequestResponse IRetrifitService.EndGetTenureDetails(System.IAsyncResult result) {
            return base.Channel.EndGetTenureDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetTenureDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            int RDSAPID = ((int)(inValues[1]));
            return ((IRetrifitService)(this)).BeginGetTenureDetails(requestobject, RDSAPID, callback, asyncState);
        }
        
        private object[] OnEndGetTenureDetails(System.IAsyncResult result) {
            RequestResponse retVal = ((IRetrifitService)(this)).EndGetTenureDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTenureDetailsCompleted(object state) {
            if ((this.GetTenureDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTenureDetailsCompleted(this, new GetTenureDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTenureDetailsAsync(SecurityData requestobject, int RDSAPID) {
            this.GetTenureDetailsAsync(requestobject, RDSAPID, null);
        }
        
        public void GetTenureDetailsAsync(SecurityData requestobject, int RDSAPID, object userState) {
            if ((this.onBeginGetTenureDetailsDelegate == null)) {
                this.onBeginGetTenureDetailsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginGetTenureDetails);
            }
            if ((this.onEndGetTenureDetailsDelegate == null)) {
                this.onEndGetTenureDetailsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndGetTenureDetails);
            }
            if ((this.onGetTenureDetailsCompletedDelegate == null)) {
                this.onGetTenureDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTenureDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTenureDetailsDelegate, new object[] {
                        requestobject,
                        RDSAPID}, this.onEndGetTenureDetailsDelegate, this.onGetTenureDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginSaveRDSAPIDForRetrofit(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRDSAPIDForRetrofit(requestobject, RDSAPID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidationResponse IRetrifitService.EndSaveRDSAPIDForRetrofit(System.IAsyncResult result) {
            return base.Channel.EndSaveRDSAPIDForRetrofit(result);
        }
        
        private System.IAsyncResult OnBeginSaveRDSAPIDForRetrofit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            int RDSAPID = ((int)(inValues[1]));
            return ((IRetrifitService)(this)).BeginSaveRDSAPIDForRetrofit(requestobject, RDSAPID, callback, asyncState);
        }
        
        private object[] OnEndSaveRDSAPIDForRetrofit(System.IAsyncResult result) {
            ValidationResponse retVal = ((IRetrifitService)(this)).EndSaveRDSAPIDForRetrofit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveRDSAPIDForRetrofitCompleted(object state) {
            if ((this.SaveRDSAPIDForRetrofitCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveRDSAPIDForRetrofitCompleted(this, new SaveRDSAPIDForRetrofitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveRDSAPIDForRetrofitAsync(SecurityData requestobject, int RDSAPID) {
            this.SaveRDSAPIDForRetrofitAsync(requestobject, RDSAPID, null);
        }
        
        public void SaveRDSAPIDForRetrofitAsync(SecurityData requestobject, int RDSAPID, object userState) {
            if ((this.onBeginSaveRDSAPIDForRetrofitDelegate == null)) {
                this.onBeginSaveRDSAPIDForRetrofitDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginSaveRDSAPIDForRetrofit);
            }
            if ((this.onEndSaveRDSAPIDForRetrofitDelegate == null)) {
                this.onEndSaveRDSAPIDForRetrofitDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndSaveRDSAPIDForRetrofit);
            }
            if ((this.onSaveRDSAPIDForRetrofitCompletedDelegate == null)) {
                this.onSaveRDSAPIDForRetrofitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRDSAPIDForRetrofitCompleted);
            }
            base.InvokeAsync(this.onBeginSaveRDSAPIDForRetrofitDelegate, new object[] {
                        requestobject,
                        RDSAPID}, this.onEndSaveRDSAPIDForRetrofitDelegate, this.onSaveRDSAPIDForRetrofitCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginIsRetrofitRDSAPID(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsRetrofitRDSAPID(requestobject, RDSAPID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidationResponse IRetrifitService.EndIsRetrofitRDSAPID(System.IAsyncResult result) {
            return base.Channel.EndIsRetrofitRDSAPID(result);
        }
        
        private System.IAsyncResult OnBeginIsRetrofitRDSAPID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            int RDSAPID = ((int)(inValues[1]));
            return ((IRetrifitService)(this)).BeginIsRetrofitRDSAPID(requestobject, RDSAPID, callback, asyncState);
        }
        
        private object[] OnEndIsRetrofitRDSAPID(System.IAsyncResult result) {
            ValidationResponse retVal = ((IRetrifitService)(this)).EndIsRetrofitRDSAPID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsRetrofitRDSAPIDCompleted(object state) {
            if ((this.IsRetrofitRDSAPIDCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsRetrofitRDSAPIDCompleted(this, new IsRetrofitRDSAPIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsRetrofitRDSAPIDAsync(SecurityData requestobject, int RDSAPID) {
            this.IsRetrofitRDSAPIDAsync(requestobject, RDSAPID, null);
        }
        
        public void IsRetrofitRDSAPIDAsync(SecurityData requestobject, int RDSAPID, object userState) {
            if ((this.onBeginIsRetrofitRDSAPIDDelegate == null)) {
                this.onBeginIsRetrofitRDSAPIDDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginIsRetrofitRDSAPID);
            }
            if ((this.onEndIsRetrofitRDSAPIDDelegate == null)) {
                this.onEndIsRetrofitRDSAPIDDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndIsRetrofitRDSAPID);
            }
            if ((this.onIsRetrofitRDSAPIDCompletedDelegate == null)) {
                this.onIsRetrofitRDSAPIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsRetrofitRDSAPIDCompleted);
            }
            base.InvokeAsync(this.onBeginIsRetrofitRDSAPIDDelegate, new object[] {
                        requestobject,
                        RDSAPID}, this.onEndIsRetrofitRDSAPIDDelegate, this.onIsRetrofitRDSAPIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginIsCodeValid(SecurityData requestobject, string CheckId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsCodeValid(requestobject, CheckId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidationResponse IRetrifitService.EndIsCodeValid(System.IAsyncResult result) {
            return base.Channel.EndIsCodeValid(result);
        }
        
        private System.IAsyncResult OnBeginIsCodeValid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData requestobject = ((SecurityData)(inValues[0]));
            string CheckId = ((string)(inValues[1]));
            return ((IRetrifitService)(this)).BeginIsCodeValid(requestobject, CheckId, callback, asyncState);
        }
        
        private object[] OnEndIsCodeValid(System.IAsyncResult result) {
            ValidationResponse retVal = ((IRetrifitService)(this)).EndIsCodeValid(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsCodeValidCompleted(object state) {
            if ((this.IsCodeValidCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsCodeValidCompleted(this, new IsCodeValidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsCodeValidAsync(SecurityData requestobject, string CheckId) {
            this.IsCodeValidAsync(requestobject, CheckId, null);
        }
        
        public void IsCodeValidAsync(SecurityData requestobject, string CheckId, object userState) {
            if ((this.onBeginIsCodeValidDelegate == null)) {
                this.onBeginIsCodeValidDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginIsCodeValid);
            }
            if ((this.onEndIsCodeValidDelegate == null)) {
                this.onEndIsCodeValidDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndIsCodeValid);
            }
            if ((this.onIsCodeValidCompletedDelegate == null)) {
                this.onIsCodeValidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsCodeValidCompleted);
            }
            base.InvokeAsync(this.onBeginIsCodeValidDelegate, new object[] {
                        requestobject,
                        CheckId}, this.onEndIsCodeValidDelegate, this.onIsCodeValidCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginAttachToLodgement(AttachmentRequest requestobject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachToLodgement(requestobject, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LodgementResponse IRetrifitService.EndAttachToLodgement(System.IAsyncResult result) {
            return base.Channel.EndAttachToLodgement(result);
        }
        
        private System.IAsyncResult OnBeginAttachToLodgement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AttachmentRequest requestobject = ((AttachmentRequest)(inValues[0]));
            return ((IRetrifitService)(this)).BeginAttachToLodgement(requestobject, callback, asyncState);
        }
        
        private object[] OnEndAttachToLodgement(System.IAsyncResult result) {
            LodgementResponse retVal = ((IRetrifitService)(this)).EndAttachToLodgement(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAttachToLodgementCompleted(object state) {
            if ((this.AttachToLodgementCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.AttachToLodgementCompleted(this, new AttachToLodgementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AttachToLodgementAsync(AttachmentRequest requestobject) {
            this.AttachToLodgementAsync(requestobject, null);
        }
        
        public void AttachToLodgementAsync(AttachmentRequest requestobject, object userState) {
            if ((this.onBeginAttachToLodgementDelegate == null)) {
                this.onBeginAttachToLodgementDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginAttachToLodgement);
            }
            if ((this.onEndAttachToLodgementDelegate == null)) {
                this.onEndAttachToLodgementDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndAttachToLodgement);
            }
            if ((this.onAttachToLodgementCompletedDelegate == null)) {
                this.onAttachToLodgementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAttachToLodgementCompleted);
            }
            base.InvokeAsync(this.onBeginAttachToLodgementDelegate, new object[] {
                        requestobject}, this.onEndAttachToLodgementDelegate, this.onAttachToLodgementCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRetrifitService.BeginGetLodgementAttachments(AttachmentRequest requestobject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLodgementAttachments(requestobject, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LodgementAttachments IRetrifitService.EndGetLodgementAttachments(System.IAsyncResult result) {
            return base.Channel.EndGetLodgementAttachments(result);
        }
        
        private System.IAsyncResult OnBeginGetLodgementAttachments(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AttachmentRequest requestobject = ((AttachmentRequest)(inValues[0]));
            return ((IRetrifitService)(this)).BeginGetLodgementAttachments(requestobject, callback, asyncState);
        }
        
        private object[] OnEndGetLodgementAttachments(System.IAsyncResult result) {
            LodgementAttachments retVal = ((IRetrifitService)(this)).EndGetLodgementAttachments(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLodgementAttachmentsCompleted(object state) {
            if ((this.GetLodgementAttachmentsCompleted != null)) {
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLodgementAttachmentsCompleted(this, new GetLodgementAttachmentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLodgementAttachmentsAsync(AttachmentRequest requestobject) {
            this.GetLodgementAttachmentsAsync(requestobject, null);
        }
        
        public void GetLodgementAttachmentsAsync(AttachmentRequest requestobject, object userState) {
            if ((this.onBeginGetLodgementAttachmentsDelegate == null)) {
                this.onBeginGetLodgementAttachmentsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginGetLodgementAttachments);
            }
            if ((this.onEndGetLodgementAttachmentsDelegate == null)) {
                this.onEndGetLodgementAttachmentsDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndGetLodgementAttachments);
            }
            if ((this.onGetLodgementAttachmentsCompletedDelegate == null)) {
                this.onGetLodgementAttachmentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLodgementAttachmentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLodgementAttachmentsDelegate, new object[] {
                        requestobject}, this.onEndGetLodgementAttachmentsDelegate, this.onGetLodgementAttachmentsCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRetrifitService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IRetrifitService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IRetrifitService CreateChannel() {
            return new RetrifitServiceClientChannel(this);
        }
        
        private class RetrifitServiceClientChannel : System.ServiceModel.ClientBase<IRetrifitService>.ChannelBase<IRetrifitService>, IRetrifitService {
            
            public RetrifitServiceClientChannel(System.ServiceModel.ClientBase<IRetrifitService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginCreateLodgement(LodgementRequest requestobject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = requestobject;
                System.IAsyncResult _result = base.BeginInvoke("CreateLodgement", _args, callback, asyncState);
                return _result;
            }

            public LodgementResponse EndCreateLodgement(System.IAsyncResult result) {
                object[] _args = new object[0];
                LodgementResponse _result = ((LodgementResponse)(base.EndInvoke("CreateLodgement", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsRegisteredRetrofitAssessor(SecurityData requestobject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = requestobject;
                System.IAsyncResult _result = base.BeginInvoke("IsRegisteredRetrofitAssessor", _args, callback, asyncState);
                return _result;
            }
            
            public ValidationResponse EndIsRegisteredRetrofitAssessor(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValidationResponse _result = ((ValidationResponse)(base.EndInvoke("IsRegisteredRetrofitAssessor", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsLodge(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = requestobject;
                _args[1] = RDSAPID;
                System.IAsyncResult _result = base.BeginInvoke("IsLodge", _args, callback, asyncState);
                return _result;
            }
            
            public ValidationResponse EndIsLodge(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValidationResponse _result = ((ValidationResponse)(base.EndInvoke("IsLodge", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveTenureDetails(SecurityData requestobject, TenureDetail tenureDetail, int RDSAPID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = requestobject;
                _args[1] = tenureDetail;
                _args[2] = RDSAPID;
                System.IAsyncResult _result = base.BeginInvoke("SaveTenureDetails", _args, callback, asyncState);
                return _result;
            }
            
            public RequestResponse EndSaveTenureDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                RequestResponse _result = ((RequestResponse)(base.EndInvoke("SaveTenureDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetTenureDetails(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = requestobject;
                _args[1] = RDSAPID;
                System.IAsyncResult _result = base.BeginInvoke("GetTenureDetails", _args, callback, asyncState);
                return _result;
            }
            
            public RequestResponse EndGetTenureDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                RequestResponse _result = ((RequestResponse)(base.EndInvoke("GetTenureDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveRDSAPIDForRetrofit(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = requestobject;
                _args[1] = RDSAPID;
                System.IAsyncResult _result = base.BeginInvoke("SaveRDSAPIDForRetrofit", _args, callback, asyncState);
                return _result;
            }
            
            public ValidationResponse EndSaveRDSAPIDForRetrofit(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValidationResponse _result = ((ValidationResponse)(base.EndInvoke("SaveRDSAPIDForRetrofit", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsRetrofitRDSAPID(SecurityData requestobject, int RDSAPID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = requestobject;
                _args[1] = RDSAPID;
                System.IAsyncResult _result = base.BeginInvoke("IsRetrofitRDSAPID", _args, callback, asyncState);
                return _result;
            }
            
            public ValidationResponse EndIsRetrofitRDSAPID(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValidationResponse _result = ((ValidationResponse)(base.EndInvoke("IsRetrofitRDSAPID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsCodeValid(SecurityData requestobject, string CheckId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = requestobject;
                _args[1] = CheckId;
                System.IAsyncResult _result = base.BeginInvoke("IsCodeValid", _args, callback, asyncState);
                return _result;
            }
            
            public ValidationResponse EndIsCodeValid(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValidationResponse _result = ((ValidationResponse)(base.EndInvoke("IsCodeValid", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAttachToLodgement(AttachmentRequest requestobject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = requestobject;
                System.IAsyncResult _result = base.BeginInvoke("AttachToLodgement", _args, callback, asyncState);
                return _result;
            }
            
            public LodgementResponse EndAttachToLodgement(System.IAsyncResult result) {
                object[] _args = new object[0];
                LodgementResponse _result = ((LodgementResponse)(base.EndInvoke("AttachToLodgement", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLodgementAttachments(AttachmentRequest requestobject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = requestobject;
                System.IAsyncResult _result = base.BeginInvoke("GetLodgementAttachments", _args, callback, asyncState);
                return _result;
            }
            
            public LodgementAttachments EndGetLodgementAttachments(System.IAsyncResult result) {
                object[] _args = new object[0];
                LodgementAttachments _result = ((LodgementAttachments)(base.EndInvoke("GetLodgementAttachments", _args, result)));
                return _result;
            }
        }
    }
}
