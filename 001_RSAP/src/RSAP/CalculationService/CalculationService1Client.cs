namespace RSAP.CalculationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CalculationService1Client : System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>, RSAP.CalculationService.ICalculationService1 {
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginRdSapCalculationForResultsDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndRdSapCalculationForResultsDelegate;
        
        private System.Threading.SendOrPostCallback onRdSapCalculationForResultsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginOaCalculationForXmlUsingSurveyDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndOaCalculationForXmlUsingSurveyDelegate;
        
        private System.Threading.SendOrPostCallback onOaCalculationForXmlUsingSurveyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginRdSapCalculationForXmlUsingSurveyDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndRdSapCalculationForXmlUsingSurveyDelegate;
        
        private System.Threading.SendOrPostCallback onRdSapCalculationForXmlUsingSurveyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginGdipCalculationForXmlDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndGdipCalculationForXmlDelegate;
        
        private System.Threading.SendOrPostCallback onGdipCalculationForXmlCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginOaCalculationForXmlDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndOaCalculationForXmlDelegate;
        
        private System.Threading.SendOrPostCallback onOaCalculationForXmlCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginRdSapCalculationDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndRdSapCalculationDelegate;
        
        private System.Threading.SendOrPostCallback onRdSapCalculationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginRdSapCalculationForXmlDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndRdSapCalculationForXmlDelegate;
        
        private System.Threading.SendOrPostCallback onRdSapCalculationForXmlCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public CalculationService1Client() : 
                base(CalculationService1Client.GetDefaultBinding(), CalculationService1Client.GetDefaultEndpointAddress()) {
        }
        
        public CalculationService1Client(EndpointConfiguration endpointConfiguration) : 
                base(CalculationService1Client.GetBindingForEndpoint(endpointConfiguration), CalculationService1Client.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public CalculationService1Client(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(CalculationService1Client.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public CalculationService1Client(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(CalculationService1Client.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public CalculationService1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        public event System.EventHandler<RdSapCalculationForResultsCompletedEventArgs> RdSapCalculationForResultsCompleted;
        
        public event System.EventHandler<OaCalculationForXmlUsingSurveyCompletedEventArgs> OaCalculationForXmlUsingSurveyCompleted;
        
        public event System.EventHandler<RdSapCalculationForXmlUsingSurveyCompletedEventArgs> RdSapCalculationForXmlUsingSurveyCompleted;
        
        public event System.EventHandler<GdipCalculationForXmlCompletedEventArgs> GdipCalculationForXmlCompleted;
        
        public event System.EventHandler<OaCalculationForXmlCompletedEventArgs> OaCalculationForXmlCompleted;
        
        public event System.EventHandler<RdSapCalculationCompletedEventArgs> RdSapCalculationCompleted;
        
        public event System.EventHandler<RdSapCalculationForXmlCompletedEventArgs> RdSapCalculationForXmlCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginRdSapCalculationForResults(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRdSapCalculationForResults(survey, cancelledRecs, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.EpcResults RSAP.CalculationService.ICalculationService1.EndRdSapCalculationForResults(System.IAsyncResult result) {
            return base.Channel.EndRdSapCalculationForResults(result);
        }
        
        private System.IAsyncResult OnBeginRdSapCalculationForResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class survey = ((Survey_Class)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            string transactionId = ((string)(inValues[2]));
            string encript = ((string)(inValues[3]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginRdSapCalculationForResults(survey, cancelledRecs, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndRdSapCalculationForResults(System.IAsyncResult result) {
            RSAP.CalculationService.EpcResults retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndRdSapCalculationForResults(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRdSapCalculationForResultsCompleted(object state) {
            if ((this.RdSapCalculationForResultsCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.RdSapCalculationForResultsCompleted(this, new RdSapCalculationForResultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RdSapCalculationForResultsAsync(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript) {
            this.RdSapCalculationForResultsAsync(survey, cancelledRecs, transactionId, encript, null);
        }
        
        public void RdSapCalculationForResultsAsync(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, object userState) {
            if ((this.onBeginRdSapCalculationForResultsDelegate == null)) {
                this.onBeginRdSapCalculationForResultsDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginRdSapCalculationForResults);
            }
            if ((this.onEndRdSapCalculationForResultsDelegate == null)) {
                this.onEndRdSapCalculationForResultsDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndRdSapCalculationForResults);
            }
            if ((this.onRdSapCalculationForResultsCompletedDelegate == null)) {
                this.onRdSapCalculationForResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRdSapCalculationForResultsCompleted);
            }
            base.InvokeAsync(this.onBeginRdSapCalculationForResultsDelegate, new object[] {
                        survey,
                        cancelledRecs,
                        transactionId,
                        encript}, this.onEndRdSapCalculationForResultsDelegate, this.onRdSapCalculationForResultsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginOaCalculationForXmlUsingSurvey(Survey_Class survey, OccupancyClass occupancy, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOaCalculationForXmlUsingSurvey(survey, occupancy, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.ReturnResult RSAP.CalculationService.ICalculationService1.EndOaCalculationForXmlUsingSurvey(System.IAsyncResult result) {
            return base.Channel.EndOaCalculationForXmlUsingSurvey(result);
        }
        
        private System.IAsyncResult OnBeginOaCalculationForXmlUsingSurvey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class survey = ((Survey_Class)(inValues[0]));
            OccupancyClass occupancy = ((OccupancyClass)(inValues[1]));
            string transactionId = ((string)(inValues[2]));
            string encript = ((string)(inValues[3]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginOaCalculationForXmlUsingSurvey(survey, occupancy, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndOaCalculationForXmlUsingSurvey(System.IAsyncResult result) {
            RSAP.CalculationService.ReturnResult retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndOaCalculationForXmlUsingSurvey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOaCalculationForXmlUsingSurveyCompleted(object state) {
            if ((this.OaCalculationForXmlUsingSurveyCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.OaCalculationForXmlUsingSurveyCompleted(this, new OaCalculationForXmlUsingSurveyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OaCalculationForXmlUsingSurveyAsync(Survey_Class survey, OccupancyClass occupancy, string transactionId, string encript) {
            this.OaCalculationForXmlUsingSurveyAsync(survey, occupancy, transactionId, encript, null);
        }
        
        public void OaCalculationForXmlUsingSurveyAsync(Survey_Class survey, OccupancyClass occupancy, string transactionId, string encript, object userState) {
            if ((this.onBeginOaCalculationForXmlUsingSurveyDelegate == null)) {
                this.onBeginOaCalculationForXmlUsingSurveyDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginOaCalculationForXmlUsingSurvey);
            }
            if ((this.onEndOaCalculationForXmlUsingSurveyDelegate == null)) {
                this.onEndOaCalculationForXmlUsingSurveyDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndOaCalculationForXmlUsingSurvey);
            }
            if ((this.onOaCalculationForXmlUsingSurveyCompletedDelegate == null)) {
                this.onOaCalculationForXmlUsingSurveyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOaCalculationForXmlUsingSurveyCompleted);
            }
            base.InvokeAsync(this.onBeginOaCalculationForXmlUsingSurveyDelegate, new object[] {
                        survey,
                        occupancy,
                        transactionId,
                        encript}, this.onEndOaCalculationForXmlUsingSurveyDelegate, this.onOaCalculationForXmlUsingSurveyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginRdSapCalculationForXmlUsingSurvey(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRdSapCalculationForXmlUsingSurvey(survey, cancelledRecs, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.ReturnResult RSAP.CalculationService.ICalculationService1.EndRdSapCalculationForXmlUsingSurvey(System.IAsyncResult result) {
            return base.Channel.EndRdSapCalculationForXmlUsingSurvey(result);
        }
        
        private System.IAsyncResult OnBeginRdSapCalculationForXmlUsingSurvey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class survey = ((Survey_Class)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            string transactionId = ((string)(inValues[2]));
            string encript = ((string)(inValues[3]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginRdSapCalculationForXmlUsingSurvey(survey, cancelledRecs, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndRdSapCalculationForXmlUsingSurvey(System.IAsyncResult result) {
            RSAP.CalculationService.ReturnResult retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndRdSapCalculationForXmlUsingSurvey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRdSapCalculationForXmlUsingSurveyCompleted(object state) {
            if ((this.RdSapCalculationForXmlUsingSurveyCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.RdSapCalculationForXmlUsingSurveyCompleted(this, new RdSapCalculationForXmlUsingSurveyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RdSapCalculationForXmlUsingSurveyAsync(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript) {
            this.RdSapCalculationForXmlUsingSurveyAsync(survey, cancelledRecs, transactionId, encript, null);
        }
        
        public void RdSapCalculationForXmlUsingSurveyAsync(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, object userState) {
            if ((this.onBeginRdSapCalculationForXmlUsingSurveyDelegate == null)) {
                this.onBeginRdSapCalculationForXmlUsingSurveyDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginRdSapCalculationForXmlUsingSurvey);
            }
            if ((this.onEndRdSapCalculationForXmlUsingSurveyDelegate == null)) {
                this.onEndRdSapCalculationForXmlUsingSurveyDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndRdSapCalculationForXmlUsingSurvey);
            }
            if ((this.onRdSapCalculationForXmlUsingSurveyCompletedDelegate == null)) {
                this.onRdSapCalculationForXmlUsingSurveyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRdSapCalculationForXmlUsingSurveyCompleted);
            }
            base.InvokeAsync(this.onBeginRdSapCalculationForXmlUsingSurveyDelegate, new object[] {
                        survey,
                        cancelledRecs,
                        transactionId,
                        encript}, this.onEndRdSapCalculationForXmlUsingSurveyDelegate, this.onRdSapCalculationForXmlUsingSurveyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginGdipCalculationForXml(string xmlIn, string oaXml, string gdipXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGdipCalculationForXml(xmlIn, oaXml, gdipXml, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.ReturnResult RSAP.CalculationService.ICalculationService1.EndGdipCalculationForXml(System.IAsyncResult result) {
            return base.Channel.EndGdipCalculationForXml(result);
        }
        
        private System.IAsyncResult OnBeginGdipCalculationForXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string xmlIn = ((string)(inValues[0]));
            string oaXml = ((string)(inValues[1]));
            string gdipXml = ((string)(inValues[2]));
            string transactionId = ((string)(inValues[3]));
            string encript = ((string)(inValues[4]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginGdipCalculationForXml(xmlIn, oaXml, gdipXml, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndGdipCalculationForXml(System.IAsyncResult result) {
            RSAP.CalculationService.ReturnResult retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndGdipCalculationForXml(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGdipCalculationForXmlCompleted(object state) {
            if ((this.GdipCalculationForXmlCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.GdipCalculationForXmlCompleted(this, new GdipCalculationForXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GdipCalculationForXmlAsync(string xmlIn, string oaXml, string gdipXml, string transactionId, string encript) {
            this.GdipCalculationForXmlAsync(xmlIn, oaXml, gdipXml, transactionId, encript, null);
        }
        
        public void GdipCalculationForXmlAsync(string xmlIn, string oaXml, string gdipXml, string transactionId, string encript, object userState) {
            if ((this.onBeginGdipCalculationForXmlDelegate == null)) {
                this.onBeginGdipCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginGdipCalculationForXml);
            }
            if ((this.onEndGdipCalculationForXmlDelegate == null)) {
                this.onEndGdipCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndGdipCalculationForXml);
            }
            if ((this.onGdipCalculationForXmlCompletedDelegate == null)) {
                this.onGdipCalculationForXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGdipCalculationForXmlCompleted);
            }
            base.InvokeAsync(this.onBeginGdipCalculationForXmlDelegate, new object[] {
                        xmlIn,
                        oaXml,
                        gdipXml,
                        transactionId,
                        encript}, this.onEndGdipCalculationForXmlDelegate, this.onGdipCalculationForXmlCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginOaCalculationForXml(string xmlIn, string oaXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOaCalculationForXml(xmlIn, oaXml, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.ReturnResult RSAP.CalculationService.ICalculationService1.EndOaCalculationForXml(System.IAsyncResult result) {
            return base.Channel.EndOaCalculationForXml(result);
        }
        
        private System.IAsyncResult OnBeginOaCalculationForXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string xmlIn = ((string)(inValues[0]));
            string oaXml = ((string)(inValues[1]));
            string transactionId = ((string)(inValues[2]));
            string encript = ((string)(inValues[3]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginOaCalculationForXml(xmlIn, oaXml, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndOaCalculationForXml(System.IAsyncResult result) {
            RSAP.CalculationService.ReturnResult retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndOaCalculationForXml(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOaCalculationForXmlCompleted(object state) {
            if ((this.OaCalculationForXmlCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.OaCalculationForXmlCompleted(this, new OaCalculationForXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OaCalculationForXmlAsync(string xmlIn, string oaXml, string transactionId, string encript) {
            this.OaCalculationForXmlAsync(xmlIn, oaXml, transactionId, encript, null);
        }
        
        public void OaCalculationForXmlAsync(string xmlIn, string oaXml, string transactionId, string encript, object userState) {
            if ((this.onBeginOaCalculationForXmlDelegate == null)) {
                this.onBeginOaCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginOaCalculationForXml);
            }
            if ((this.onEndOaCalculationForXmlDelegate == null)) {
                this.onEndOaCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndOaCalculationForXml);
            }
            if ((this.onOaCalculationForXmlCompletedDelegate == null)) {
                this.onOaCalculationForXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOaCalculationForXmlCompleted);
            }
            base.InvokeAsync(this.onBeginOaCalculationForXmlDelegate, new object[] {
                        xmlIn,
                        oaXml,
                        transactionId,
                        encript}, this.onEndOaCalculationForXmlDelegate, this.onOaCalculationForXmlCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginRdSapCalculation(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRdSapCalculation(xmlIn, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.MelnemexRdSAPEPCValues RSAP.CalculationService.ICalculationService1.EndRdSapCalculation(System.IAsyncResult result) {
            return base.Channel.EndRdSapCalculation(result);
        }
        
        private System.IAsyncResult OnBeginRdSapCalculation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string xmlIn = ((string)(inValues[0]));
            string transactionId = ((string)(inValues[1]));
            string encript = ((string)(inValues[2]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginRdSapCalculation(xmlIn, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndRdSapCalculation(System.IAsyncResult result) {
            RSAP.CalculationService.MelnemexRdSAPEPCValues retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndRdSapCalculation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRdSapCalculationCompleted(object state) {
            if ((this.RdSapCalculationCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.RdSapCalculationCompleted(this, new RdSapCalculationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RdSapCalculationAsync(string xmlIn, string transactionId, string encript) {
            this.RdSapCalculationAsync(xmlIn, transactionId, encript, null);
        }
        
        public void RdSapCalculationAsync(string xmlIn, string transactionId, string encript, object userState) {
            if ((this.onBeginRdSapCalculationDelegate == null)) {
                this.onBeginRdSapCalculationDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginRdSapCalculation);
            }
            if ((this.onEndRdSapCalculationDelegate == null)) {
                this.onEndRdSapCalculationDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndRdSapCalculation);
            }
            if ((this.onRdSapCalculationCompletedDelegate == null)) {
                this.onRdSapCalculationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRdSapCalculationCompleted);
            }
            base.InvokeAsync(this.onBeginRdSapCalculationDelegate, new object[] {
                        xmlIn,
                        transactionId,
                        encript}, this.onEndRdSapCalculationDelegate, this.onRdSapCalculationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RSAP.CalculationService.ICalculationService1.BeginRdSapCalculationForXml(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRdSapCalculationForXml(xmlIn, transactionId, encript, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RSAP.CalculationService.ReturnResult RSAP.CalculationService.ICalculationService1.EndRdSapCalculationForXml(System.IAsyncResult result) {
            return base.Channel.EndRdSapCalculationForXml(result);
        }
        
        private System.IAsyncResult OnBeginRdSapCalculationForXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string xmlIn = ((string)(inValues[0]));
            string transactionId = ((string)(inValues[1]));
            string encript = ((string)(inValues[2]));
            return ((RSAP.CalculationService.ICalculationService1)(this)).BeginRdSapCalculationForXml(xmlIn, transactionId, encript, callback, asyncState);
        }
        
        private object[] OnEndRdSapCalculationForXml(System.IAsyncResult result) {
            RSAP.CalculationService.ReturnResult retVal = ((RSAP.CalculationService.ICalculationService1)(this)).EndRdSapCalculationForXml(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRdSapCalculationForXmlCompleted(object state) {
            if ((this.RdSapCalculationForXmlCompleted != null)) {
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.RdSapCalculationForXmlCompleted(this, new RdSapCalculationForXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RdSapCalculationForXmlAsync(string xmlIn, string transactionId, string encript) {
            this.RdSapCalculationForXmlAsync(xmlIn, transactionId, encript, null);
        }
        
        public void RdSapCalculationForXmlAsync(string xmlIn, string transactionId, string encript, object userState) {
            if ((this.onBeginRdSapCalculationForXmlDelegate == null)) {
                this.onBeginRdSapCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginRdSapCalculationForXml);
            }
            if ((this.onEndRdSapCalculationForXmlDelegate == null)) {
                this.onEndRdSapCalculationForXmlDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndRdSapCalculationForXml);
            }
            if ((this.onRdSapCalculationForXmlCompletedDelegate == null)) {
                this.onRdSapCalculationForXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRdSapCalculationForXmlCompleted);
            }
            base.InvokeAsync(this.onBeginRdSapCalculationForXmlDelegate, new object[] {
                        xmlIn,
                        transactionId,
                        encript}, this.onEndRdSapCalculationForXmlDelegate, this.onRdSapCalculationForXmlCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override RSAP.CalculationService.ICalculationService1 CreateChannel() {
            return new CalculationService1ClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ICalculationService1)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = 2147483647;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ICalculationService1)) {
                return new System.ServiceModel.EndpointAddress("http://calculation-dev.example/CalculationService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return CalculationService1Client.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_ICalculationService1);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return CalculationService1Client.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_ICalculationService1);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_ICalculationService1,
        }
        
        private class CalculationService1ClientChannel : System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1>.ChannelBase<RSAP.CalculationService.ICalculationService1>, RSAP.CalculationService.ICalculationService1 {
            
            public CalculationService1ClientChannel(System.ServiceModel.ClientBase<RSAP.CalculationService.ICalculationService1> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginRdSapCalculationForResults(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = survey;
                _args[1] = cancelledRecs;
                _args[2] = transactionId;
                _args[3] = encript;
                System.IAsyncResult _result = base.BeginInvoke("RdSapCalculationForResults", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.EpcResults EndRdSapCalculationForResults(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.EpcResults _result = ((RSAP.CalculationService.EpcResults)(base.EndInvoke("RdSapCalculationForResults", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginOaCalculationForXmlUsingSurvey(Survey_Class survey, OccupancyClass occupancy, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = survey;
                _args[1] = occupancy;
                _args[2] = transactionId;
                _args[3] = encript;
                System.IAsyncResult _result = base.BeginInvoke("OaCalculationForXmlUsingSurvey", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.ReturnResult EndOaCalculationForXmlUsingSurvey(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.ReturnResult _result = ((RSAP.CalculationService.ReturnResult)(base.EndInvoke("OaCalculationForXmlUsingSurvey", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRdSapCalculationForXmlUsingSurvey(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = survey;
                _args[1] = cancelledRecs;
                _args[2] = transactionId;
                _args[3] = encript;
                System.IAsyncResult _result = base.BeginInvoke("RdSapCalculationForXmlUsingSurvey", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.ReturnResult EndRdSapCalculationForXmlUsingSurvey(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.ReturnResult _result = ((RSAP.CalculationService.ReturnResult)(base.EndInvoke("RdSapCalculationForXmlUsingSurvey", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGdipCalculationForXml(string xmlIn, string oaXml, string gdipXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = xmlIn;
                _args[1] = oaXml;
                _args[2] = gdipXml;
                _args[3] = transactionId;
                _args[4] = encript;
                System.IAsyncResult _result = base.BeginInvoke("GdipCalculationForXml", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.ReturnResult EndGdipCalculationForXml(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.ReturnResult _result = ((RSAP.CalculationService.ReturnResult)(base.EndInvoke("GdipCalculationForXml", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginOaCalculationForXml(string xmlIn, string oaXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = xmlIn;
                _args[1] = oaXml;
                _args[2] = transactionId;
                _args[3] = encript;
                System.IAsyncResult _result = base.BeginInvoke("OaCalculationForXml", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.ReturnResult EndOaCalculationForXml(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.ReturnResult _result = ((RSAP.CalculationService.ReturnResult)(base.EndInvoke("OaCalculationForXml", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRdSapCalculation(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = xmlIn;
                _args[1] = transactionId;
                _args[2] = encript;
                System.IAsyncResult _result = base.BeginInvoke("RdSapCalculation", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.MelnemexRdSAPEPCValues EndRdSapCalculation(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.MelnemexRdSAPEPCValues _result = ((RSAP.CalculationService.MelnemexRdSAPEPCValues)(base.EndInvoke("RdSapCalculation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRdSapCalculationForXml(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = xmlIn;
                _args[1] = transactionId;
                _args[2] = encript;
                System.IAsyncResult _result = base.BeginInvoke("RdSapCalculationForXml", _args, callback, asyncState);
                return _result;
            }
            
            public RSAP.CalculationService.ReturnResult EndRdSapCalculationForXml(System.IAsyncResult result) {
                object[] _args = new object[0];
                RSAP.CalculationService.ReturnResult _result = ((RSAP.CalculationService.ReturnResult)(base.EndInvoke("RdSapCalculationForXml", _args, result)));
                return _result;
            }
        }
    }
}
