namespace RSAP.FloorPlansSvc {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FloorPlansClient : System.ServiceModel.ClientBase<IFloorPlans>, IFloorPlans {
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginCreateJobDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndCreateJobDelegate;
        
        private System.Threading.SendOrPostCallback onCreateJobCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginAddImageDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndAddImageDelegate;
        
        private System.Threading.SendOrPostCallback onAddImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginGetDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndGetDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginDownloadImagesByTypeDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndDownloadImagesByTypeDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadImagesByTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginUpdateThirdPartyIDDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndUpdateThirdPartyIDDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateThirdPartyIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginGetThirdPartyIDDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndGetThirdPartyIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetThirdPartyIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginDownloadImageDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndDownloadImageDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginGetPreferencesDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndGetPreferencesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPreferencesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IFloorPlans>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public FloorPlansClient() : 
                base(FloorPlansClient.GetDefaultBinding(), FloorPlansClient.GetDefaultEndpointAddress()) {
        }
        
        public FloorPlansClient(EndpointConfiguration endpointConfiguration) : 
                base(FloorPlansClient.GetBindingForEndpoint(endpointConfiguration), FloorPlansClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public FloorPlansClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(FloorPlansClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public FloorPlansClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(FloorPlansClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public FloorPlansClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the bindin" +
                            "g contains an HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<CreateJobCompletedEventArgs> CreateJobCompleted;
        
        public event System.EventHandler<AddImageCompletedEventArgs> AddImageCompleted;
        
        public event System.EventHandler<GetDetailsCompletedEventArgs> GetDetailsCompleted;
        
        public event System.EventHandler<DownloadImagesByTypeCompletedEventArgs> DownloadImagesByTypeCompleted;
        
        public event System.EventHandler<UpdateThirdPartyIDCompletedEventArgs> UpdateThirdPartyIDCompleted;
        
        public event System.EventHandler<GetThirdPartyIDCompletedEventArgs> GetThirdPartyIDCompleted;
        
        public event System.EventHandler<DownloadImageCompletedEventArgs> DownloadImageCompleted;
        
        public event System.EventHandler<GetPreferencesCompletedEventArgs> GetPreferencesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginCreateJob(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateJob(myPlanData, planImages, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResultBase IFloorPlans.EndCreateJob(System.IAsyncResult result) {
            return base.Channel.EndCreateJob(result);
        }
        
        private System.IAsyncResult OnBeginCreateJob(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            System.Collections.Generic.List<FloorPlanImageData> planImages = ((System.Collections.Generic.List<FloorPlanImageData>)(inValues[1]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[2]));
            return ((IFloorPlans)(this)).BeginCreateJob(myPlanData, planImages, securityData, callback, asyncState);
        }
        
        private object[] OnEndCreateJob(System.IAsyncResult result) {
            ResultBase retVal = ((IFloorPlans)(this)).EndCreateJob(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateJobCompleted(object state) {
            if ((this.CreateJobCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateJobCompleted(this, new CreateJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateJobAsync(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData) {
            this.CreateJobAsync(myPlanData, planImages, securityData, null);
        }
        
        public void CreateJobAsync(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, object userState) {
            if ((this.onBeginCreateJobDelegate == null)) {
                this.onBeginCreateJobDelegate = new BeginOperationDelegate(this.OnBeginCreateJob);
            }
            if ((this.onEndCreateJobDelegate == null)) {
                this.onEndCreateJobDelegate = new EndOperationDelegate(this.OnEndCreateJob);
            }
            if ((this.onCreateJobCompletedDelegate == null)) {
                this.onCreateJobCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateJobCompleted);
            }
            base.InvokeAsync(this.onBeginCreateJobDelegate, new object[] {
                        myPlanData,
                        planImages,
                        securityData}, this.onEndCreateJobDelegate, this.onCreateJobCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginAddImage(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddImage(myPlanData, planImages, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResultBase IFloorPlans.EndAddImage(System.IAsyncResult result) {
            return base.Channel.EndAddImage(result);
        }
        
        private System.IAsyncResult OnBeginAddImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            System.Collections.Generic.List<FloorPlanImageData> planImages = ((System.Collections.Generic.List<FloorPlanImageData>)(inValues[1]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[2]));
            return ((IFloorPlans)(this)).BeginAddImage(myPlanData, planImages, securityData, callback, asyncState);
        }
        
        private object[] OnEndAddImage(System.IAsyncResult result) {
            ResultBase retVal = ((IFloorPlans)(this)).EndAddImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddImageCompleted(object state) {
            if ((this.AddImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddImageCompleted(this, new AddImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddImageAsync(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData) {
            this.AddImageAsync(myPlanData, planImages, securityData, null);
        }
        
        public void AddImageAsync(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, object userState) {
            if ((this.onBeginAddImageDelegate == null)) {
                this.onBeginAddImageDelegate = new BeginOperationDelegate(this.OnBeginAddImage);
            }
            if ((this.onEndAddImageDelegate == null)) {
                this.onEndAddImageDelegate = new EndOperationDelegate(this.OnEndAddImage);
            }
            if ((this.onAddImageCompletedDelegate == null)) {
                this.onAddImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddImageCompleted);
            }
            base.InvokeAsync(this.onBeginAddImageDelegate, new object[] {
                        myPlanData,
                        planImages,
                        securityData}, this.onEndAddImageDelegate, this.onAddImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginGetDetails(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDetails(myPlanData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FloorPlanDataResult IFloorPlans.EndGetDetails(System.IAsyncResult result) {
            return base.Channel.EndGetDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[1]));
            return ((IFloorPlans)(this)).BeginGetDetails(myPlanData, securityData, callback, asyncState);
        }
        
        private object[] OnEndGetDetails(System.IAsyncResult result) {
            FloorPlanDataResult retVal = ((IFloorPlans)(this)).EndGetDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDetailsCompleted(object state) {
            if ((this.GetDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDetailsCompleted(this, new GetDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDetailsAsync(FloorPlanBaseData myPlanData, SecurityDetails securityData) {
            this.GetDetailsAsync(myPlanData, securityData, null);
        }
        
        public void GetDetailsAsync(FloorPlanBaseData myPlanData, SecurityDetails securityData, object userState) {
            if ((this.onBeginGetDetailsDelegate == null)) {
                this.onBeginGetDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetDetails);
            }
            if ((this.onEndGetDetailsDelegate == null)) {
                this.onEndGetDetailsDelegate = new EndOperationDelegate(this.OnEndGetDetails);
            }
            if ((this.onGetDetailsCompletedDelegate == null)) {
                this.onGetDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetDetailsDelegate, new object[] {
                        myPlanData,
                        securityData}, this.onEndGetDetailsDelegate, this.onGetDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginDownloadImagesByType(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadImagesByType(myPlanData, imageType, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageResult IFloorPlans.EndDownloadImagesByType(System.IAsyncResult result) {
            return base.Channel.EndDownloadImagesByType(result);
        }
        
        private System.IAsyncResult OnBeginDownloadImagesByType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            FloorPlanImage.ImageTypes imageType = ((FloorPlanImage.ImageTypes)(inValues[1]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[2]));
            return ((IFloorPlans)(this)).BeginDownloadImagesByType(myPlanData, imageType, securityData, callback, asyncState);
        }
        
        private object[] OnEndDownloadImagesByType(System.IAsyncResult result) {
            ImageResult retVal = ((IFloorPlans)(this)).EndDownloadImagesByType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadImagesByTypeCompleted(object state) {
            if ((this.DownloadImagesByTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadImagesByTypeCompleted(this, new DownloadImagesByTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadImagesByTypeAsync(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData) {
            this.DownloadImagesByTypeAsync(myPlanData, imageType, securityData, null);
        }
        
        public void DownloadImagesByTypeAsync(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData, object userState) {
            if ((this.onBeginDownloadImagesByTypeDelegate == null)) {
                this.onBeginDownloadImagesByTypeDelegate = new BeginOperationDelegate(this.OnBeginDownloadImagesByType);
            }
            if ((this.onEndDownloadImagesByTypeDelegate == null)) {
                this.onEndDownloadImagesByTypeDelegate = new EndOperationDelegate(this.OnEndDownloadImagesByType);
            }
            if ((this.onDownloadImagesByTypeCompletedDelegate == null)) {
                this.onDownloadImagesByTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadImagesByTypeCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadImagesByTypeDelegate, new object[] {
                        myPlanData,
                        imageType,
                        securityData}, this.onEndDownloadImagesByTypeDelegate, this.onDownloadImagesByTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginUpdateThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateThirdPartyID(userDetails, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResultBase IFloorPlans.EndUpdateThirdPartyID(System.IAsyncResult result) {
            return base.Channel.EndUpdateThirdPartyID(result);
        }
        
        private System.IAsyncResult OnBeginUpdateThirdPartyID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ThirdPartyDetails userDetails = ((ThirdPartyDetails)(inValues[0]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[1]));
            return ((IFloorPlans)(this)).BeginUpdateThirdPartyID(userDetails, securityData, callback, asyncState);
        }
        
        private object[] OnEndUpdateThirdPartyID(System.IAsyncResult result) {
            ResultBase retVal = ((IFloorPlans)(this)).EndUpdateThirdPartyID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateThirdPartyIDCompleted(object state) {
            if ((this.UpdateThirdPartyIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateThirdPartyIDCompleted(this, new UpdateThirdPartyIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateThirdPartyIDAsync(ThirdPartyDetails userDetails, SecurityDetails securityData) {
            this.UpdateThirdPartyIDAsync(userDetails, securityData, null);
        }
        
        public void UpdateThirdPartyIDAsync(ThirdPartyDetails userDetails, SecurityDetails securityData, object userState) {
            if ((this.onBeginUpdateThirdPartyIDDelegate == null)) {
                this.onBeginUpdateThirdPartyIDDelegate = new BeginOperationDelegate(this.OnBeginUpdateThirdPartyID);
            }
            if ((this.onEndUpdateThirdPartyIDDelegate == null)) {
                this.onEndUpdateThirdPartyIDDelegate = new EndOperationDelegate(this.OnEndUpdateThirdPartyID);
            }
            if ((this.onUpdateThirdPartyIDCompletedDelegate == null)) {
                this.onUpdateThirdPartyIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateThirdPartyIDCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateThirdPartyIDDelegate, new object[] {
                        userDetails,
                        securityData}, this.onEndUpdateThirdPartyIDDelegate, this.onUpdateThirdPartyIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginGetThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetThirdPartyID(userDetails, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ThirdPartyResult IFloorPlans.EndGetThirdPartyID(System.IAsyncResult result) {
            return base.Channel.EndGetThirdPartyID(result);
        }
        
        private System.IAsyncResult OnBeginGetThirdPartyID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ThirdPartyDetails userDetails = ((ThirdPartyDetails)(inValues[0]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[1]));
            return ((IFloorPlans)(this)).BeginGetThirdPartyID(userDetails, securityData, callback, asyncState);
        }
        
        private object[] OnEndGetThirdPartyID(System.IAsyncResult result) {
            ThirdPartyResult retVal = ((IFloorPlans)(this)).EndGetThirdPartyID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetThirdPartyIDCompleted(object state) {
            if ((this.GetThirdPartyIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetThirdPartyIDCompleted(this, new GetThirdPartyIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetThirdPartyIDAsync(ThirdPartyDetails userDetails, SecurityDetails securityData) {
            this.GetThirdPartyIDAsync(userDetails, securityData, null);
        }
        
        public void GetThirdPartyIDAsync(ThirdPartyDetails userDetails, SecurityDetails securityData, object userState) {
            if ((this.onBeginGetThirdPartyIDDelegate == null)) {
                this.onBeginGetThirdPartyIDDelegate = new BeginOperationDelegate(this.OnBeginGetThirdPartyID);
            }
            if ((this.onEndGetThirdPartyIDDelegate == null)) {
                this.onEndGetThirdPartyIDDelegate = new EndOperationDelegate(this.OnEndGetThirdPartyID);
            }
            if ((this.onGetThirdPartyIDCompletedDelegate == null)) {
                this.onGetThirdPartyIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetThirdPartyIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetThirdPartyIDDelegate, new object[] {
                        userDetails,
                        securityData}, this.onEndGetThirdPartyIDDelegate, this.onGetThirdPartyIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginDownloadImage(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadImage(myPlanData, myImageData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageResult IFloorPlans.EndDownloadImage(System.IAsyncResult result) {
            return base.Channel.EndDownloadImage(result);
        }
        
        private System.IAsyncResult OnBeginDownloadImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            FloorPlanImage myImageData = ((FloorPlanImage)(inValues[1]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[2]));
            return ((IFloorPlans)(this)).BeginDownloadImage(myPlanData, myImageData, securityData, callback, asyncState);
        }
        
        private object[] OnEndDownloadImage(System.IAsyncResult result) {
            ImageResult retVal = ((IFloorPlans)(this)).EndDownloadImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadImageCompleted(object state) {
            if ((this.DownloadImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadImageCompleted(this, new DownloadImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadImageAsync(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData) {
            this.DownloadImageAsync(myPlanData, myImageData, securityData, null);
        }
        
        public void DownloadImageAsync(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData, object userState) {
            if ((this.onBeginDownloadImageDelegate == null)) {
                this.onBeginDownloadImageDelegate = new BeginOperationDelegate(this.OnBeginDownloadImage);
            }
            if ((this.onEndDownloadImageDelegate == null)) {
                this.onEndDownloadImageDelegate = new EndOperationDelegate(this.OnEndDownloadImage);
            }
            if ((this.onDownloadImageCompletedDelegate == null)) {
                this.onDownloadImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadImageCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadImageDelegate, new object[] {
                        myPlanData,
                        myImageData,
                        securityData}, this.onEndDownloadImageDelegate, this.onDownloadImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFloorPlans.BeginGetPreferences(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPreferences(myPlanData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PreferenceResult IFloorPlans.EndGetPreferences(System.IAsyncResult result) {
            return base.Channel.EndGetPreferences(result);
        }
        
        private System.IAsyncResult OnBeginGetPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FloorPlanBaseData myPlanData = ((FloorPlanBaseData)(inValues[0]));
            SecurityDetails securityData = ((SecurityDetails)(inValues[1]));
            return ((IFloorPlans)(this)).BeginGetPreferences(myPlanData, securityData, callback, asyncState);
        }
        
        private object[] OnEndGetPreferences(System.IAsyncResult result) {
            PreferenceResult retVal = ((IFloorPlans)(this)).EndGetPreferences(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPreferencesCompleted(object state) {
            if ((this.GetPreferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPreferencesCompleted(this, new GetPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPreferencesAsync(FloorPlanBaseData myPlanData, SecurityDetails securityData) {
            this.GetPreferencesAsync(myPlanData, securityData, null);
        }
        
        public void GetPreferencesAsync(FloorPlanBaseData myPlanData, SecurityDetails securityData, object userState) {
            if ((this.onBeginGetPreferencesDelegate == null)) {
                this.onBeginGetPreferencesDelegate = new BeginOperationDelegate(this.OnBeginGetPreferences);
            }
            if ((this.onEndGetPreferencesDelegate == null)) {
                this.onEndGetPreferencesDelegate = new EndOperationDelegate(this.OnEndGetPreferences);
            }
            if ((this.onGetPreferencesCompletedDelegate == null)) {
                this.onGetPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPreferencesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPreferencesDelegate, new object[] {
                        myPlanData,
                        securityData}, this.onEndGetPreferencesDelegate, this.onGetPreferencesCompletedDelegate, userState);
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

        protected override IFloorPlans CreateChannel() {
            return new FloorPlansClientChannel(this);
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IFloorPlans)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = 2147483647;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IFloorPlans)) {
                return new System.ServiceModel.EndpointAddress("http://api.example/FloorPlans.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return FloorPlansClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IFloorPlans);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return FloorPlansClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IFloorPlans);
        }
        
        public enum EndpointConfiguration
        {
            
            BasicHttpBinding_IFloorPlans,
        }
        
        private class FloorPlansClientChannel : System.ServiceModel.ClientBase<IFloorPlans>.ChannelBase<IFloorPlans>, IFloorPlans {
            
            public FloorPlansClientChannel(System.ServiceModel.ClientBase<IFloorPlans> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginCreateJob(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = myPlanData;
                _args[1] = planImages;
                _args[2] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("CreateJob", _args, callback, asyncState);
                return _result;
            }
            
            public ResultBase EndCreateJob(System.IAsyncResult result) {
                object[] _args = new object[0];
                ResultBase _result = ((ResultBase)(base.EndInvoke("CreateJob", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddImage(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = myPlanData;
                _args[1] = planImages;
                _args[2] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("AddImage", _args, callback, asyncState);
                return _result;
            }
            
            public ResultBase EndAddImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ResultBase _result = ((ResultBase)(base.EndInvoke("AddImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDetails(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = myPlanData;
                _args[1] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("GetDetails", _args, callback, asyncState);
                return _result;
            }
            
            public FloorPlanDataResult EndGetDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                FloorPlanDataResult _result = ((FloorPlanDataResult)(base.EndInvoke("GetDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadImagesByType(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = myPlanData;
                _args[1] = imageType;
                _args[2] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("DownloadImagesByType", _args, callback, asyncState);
                return _result;
            }
            
            public ImageResult EndDownloadImagesByType(System.IAsyncResult result) {
                object[] _args = new object[0];
                ImageResult _result = ((ImageResult)(base.EndInvoke("DownloadImagesByType", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userDetails;
                _args[1] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("UpdateThirdPartyID", _args, callback, asyncState);
                return _result;
            }
            
            public ResultBase EndUpdateThirdPartyID(System.IAsyncResult result) {
                object[] _args = new object[0];
                ResultBase _result = ((ResultBase)(base.EndInvoke("UpdateThirdPartyID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userDetails;
                _args[1] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("GetThirdPartyID", _args, callback, asyncState);
                return _result;
            }
            
            public ThirdPartyResult EndGetThirdPartyID(System.IAsyncResult result) {
                object[] _args = new object[0];
                ThirdPartyResult _result = ((ThirdPartyResult)(base.EndInvoke("GetThirdPartyID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadImage(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = myPlanData;
                _args[1] = myImageData;
                _args[2] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("DownloadImage", _args, callback, asyncState);
                return _result;
            }
            
            public ImageResult EndDownloadImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ImageResult _result = ((ImageResult)(base.EndInvoke("DownloadImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPreferences(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = myPlanData;
                _args[1] = securityData;
                System.IAsyncResult _result = base.BeginInvoke("GetPreferences", _args, callback, asyncState);
                return _result;
            }
            
            public PreferenceResult EndGetPreferences(System.IAsyncResult result) {
                object[] _args = new object[0];
                PreferenceResult _result = ((PreferenceResult)(base.EndInvoke("GetPreferences", _args, result)));
                return _result;
            }
        }
    }
}
