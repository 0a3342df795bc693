/*
 * Event-based client of the main survey service: each XxxAsync call raises XxxCompleted with its
 * XxxCompletedEventArgs. RSAP.Services.MelnemexService holds the app's one instance.
 */
namespace RSAP.RdSAP {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Melnemex_ServicesClient : System.ServiceModel.ClientBase<Melnemex_Services>, Melnemex_Services {
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginLogonDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndLogonDelegate;
        
        private System.Threading.SendOrPostCallback onLogonCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGet_UserPermissionsDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGet_UserPermissionsDelegate;
        
        private System.Threading.SendOrPostCallback onGet_UserPermissionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginChange_PasswordDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndChange_PasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChange_PasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGet_NewsDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGet_NewsDelegate;
        
        private System.Threading.SendOrPostCallback onGet_NewsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginUpload_SurveyDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndUpload_SurveyDelegate;
        
        private System.Threading.SendOrPostCallback onUpload_SurveyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginUpload_Survey_NotesDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndUpload_Survey_NotesDelegate;
        
        private System.Threading.SendOrPostCallback onUpload_Survey_NotesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGet_Survey_DetailsDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGet_Survey_DetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGet_Survey_DetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGet_Survey_Details_NotesDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGet_Survey_Details_NotesDelegate;
        
        private System.Threading.SendOrPostCallback onGet_Survey_Details_NotesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginCancel_RecommendationListDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndCancel_RecommendationListDelegate;
        
        private System.Threading.SendOrPostCallback onCancel_RecommendationListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginReset_RecommendationsDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndReset_RecommendationsDelegate;
        
        private System.Threading.SendOrPostCallback onReset_RecommendationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginCreate_Survey_ReportBySurveyDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndCreate_Survey_ReportBySurveyDelegate;
        
        private System.Threading.SendOrPostCallback onCreate_Survey_ReportBySurveyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGet_OSA_DetailsDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGet_OSA_DetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGet_OSA_DetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGetUser_Surveys_SearchDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGetUser_Surveys_SearchDelegate;
        
        private System.Threading.SendOrPostCallback onGetUser_Surveys_SearchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginUploadImageDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndUploadImageDelegate;
        
        private System.Threading.SendOrPostCallback onUploadImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginDownloadImageDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndDownloadImageDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginDeleteImageDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndDeleteImageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGetImageListDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGetImageListDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginUploadFileDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndUploadFileDelegate;
        
        private System.Threading.SendOrPostCallback onUploadFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginDownloadFileDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndDownloadFileDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGetFileListDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGetFileListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.BeginOperationDelegate onBeginGetErrorDelegate;
        
        private System.ServiceModel.ClientBase<Melnemex_Services>.EndOperationDelegate onEndGetErrorDelegate;
        
        private System.Threading.SendOrPostCallback onGetErrorCompletedDelegate;
        
        public Melnemex_ServicesClient(EndpointConfiguration endpointConfiguration) : 
                base(Melnemex_ServicesClient.GetBindingForEndpoint(endpointConfiguration), Melnemex_ServicesClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public Melnemex_ServicesClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(Melnemex_ServicesClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public Melnemex_ServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<LogonCompletedEventArgs> LogonCompleted;
        
        public event System.EventHandler<Get_UserPermissionsCompletedEventArgs> Get_UserPermissionsCompleted;
        
        public event System.EventHandler<Change_PasswordCompletedEventArgs> Change_PasswordCompleted;
        
        public event System.EventHandler<Get_NewsCompletedEventArgs> Get_NewsCompleted;
        
        public event System.EventHandler<Upload_SurveyCompletedEventArgs> Upload_SurveyCompleted;
        
        public event System.EventHandler<Upload_Survey_NotesCompletedEventArgs> Upload_Survey_NotesCompleted;
        
        public event System.EventHandler<Get_Survey_DetailsCompletedEventArgs> Get_Survey_DetailsCompleted;
        
        public event System.EventHandler<Get_Survey_Details_NotesCompletedEventArgs> Get_Survey_Details_NotesCompleted;
        
        public event System.EventHandler<Cancel_RecommendationListCompletedEventArgs> Cancel_RecommendationListCompleted;
        
        public event System.EventHandler<Reset_RecommendationsCompletedEventArgs> Reset_RecommendationsCompleted;
        
        public event System.EventHandler<Create_Survey_ReportBySurveyCompletedEventArgs> Create_Survey_ReportBySurveyCompleted;
        
        public event System.EventHandler<Get_OSA_DetailsCompletedEventArgs> Get_OSA_DetailsCompleted;
        
        public event System.EventHandler<GetUser_Surveys_SearchCompletedEventArgs> GetUser_Surveys_SearchCompleted;
        
        public event System.EventHandler<UploadImageCompletedEventArgs> UploadImageCompleted;
        
        public event System.EventHandler<DownloadImageCompletedEventArgs> DownloadImageCompleted;
        
        public event System.EventHandler<DeleteImageCompletedEventArgs> DeleteImageCompleted;
        
        public event System.EventHandler<GetImageListCompletedEventArgs> GetImageListCompleted;
        
        public event System.EventHandler<UploadFileCompletedEventArgs> UploadFileCompleted;
        
        public event System.EventHandler<DownloadFileCompletedEventArgs> DownloadFileCompleted;
        
        public event System.EventHandler<GetFileListCompletedEventArgs> GetFileListCompleted;
        
        public event System.EventHandler<GetErrorCompletedEventArgs> GetErrorCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginLogon(string Version, string OSVersion, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogon(Version, OSVersion, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogonClass Melnemex_Services.EndLogon(System.IAsyncResult result) {
            return base.Channel.EndLogon(result);
        }
        
        private System.IAsyncResult OnBeginLogon(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Version = ((string)(inValues[0]));
            string OSVersion = ((string)(inValues[1]));
            SecurityData SecurityData = ((SecurityData)(inValues[2]));
            return ((Melnemex_Services)(this)).BeginLogon(Version, OSVersion, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndLogon(System.IAsyncResult result) {
            LogonClass retVal = ((Melnemex_Services)(this)).EndLogon(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogonCompleted(object state) {
            if ((this.LogonCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogonCompleted(this, new LogonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogonAsync(string Version, string OSVersion, SecurityData SecurityData) {
            this.LogonAsync(Version, OSVersion, SecurityData, null);
        }
        
        public void LogonAsync(string Version, string OSVersion, SecurityData SecurityData, object userState) {
            if ((this.onBeginLogonDelegate == null)) {
                this.onBeginLogonDelegate = new BeginOperationDelegate(this.OnBeginLogon);
            }
            if ((this.onEndLogonDelegate == null)) {
                this.onEndLogonDelegate = new EndOperationDelegate(this.OnEndLogon);
            }
            if ((this.onLogonCompletedDelegate == null)) {
                this.onLogonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogonCompleted);
            }
            base.InvokeAsync(this.onBeginLogonDelegate, new object[] {
                        Version,
                        OSVersion,
                        SecurityData}, this.onEndLogonDelegate, this.onLogonCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGet_UserPermissions(int UserID, int CompanyID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_UserPermissions(UserID, CompanyID, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Permissions Melnemex_Services.EndGet_UserPermissions(System.IAsyncResult result) {
            return base.Channel.EndGet_UserPermissions(result);
        }
        
        private System.IAsyncResult OnBeginGet_UserPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int UserID = ((int)(inValues[0]));
            int CompanyID = ((int)(inValues[1]));
            SecurityData SecurityData = ((SecurityData)(inValues[2]));
            return ((Melnemex_Services)(this)).BeginGet_UserPermissions(UserID, CompanyID, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGet_UserPermissions(System.IAsyncResult result) {
            Permissions retVal = ((Melnemex_Services)(this)).EndGet_UserPermissions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGet_UserPermissionsCompleted(object state) {
            if ((this.Get_UserPermissionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get_UserPermissionsCompleted(this, new Get_UserPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get_UserPermissionsAsync(int UserID, int CompanyID, SecurityData SecurityData) {
            this.Get_UserPermissionsAsync(UserID, CompanyID, SecurityData, null);
        }
        
        public void Get_UserPermissionsAsync(int UserID, int CompanyID, SecurityData SecurityData, object userState) {
            if ((this.onBeginGet_UserPermissionsDelegate == null)) {
                this.onBeginGet_UserPermissionsDelegate = new BeginOperationDelegate(this.OnBeginGet_UserPermissions);
            }
            if ((this.onEndGet_UserPermissionsDelegate == null)) {
                this.onEndGet_UserPermissionsDelegate = new EndOperationDelegate(this.OnEndGet_UserPermissions);
            }
            if ((this.onGet_UserPermissionsCompletedDelegate == null)) {
                this.onGet_UserPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_UserPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginGet_UserPermissionsDelegate, new object[] {
                        UserID,
                        CompanyID,
                        SecurityData}, this.onEndGet_UserPermissionsDelegate, this.onGet_UserPermissionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginChange_Password(int UserID, string NewPassword, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChange_Password(UserID, NewPassword, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Melnemex_Services.EndChange_Password(System.IAsyncResult result) {
            return base.Channel.EndChange_Password(result);
        }
        
        private System.IAsyncResult OnBeginChange_Password(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int UserID = ((int)(inValues[0]));
            string NewPassword = ((string)(inValues[1]));
            SecurityData SecurityData = ((SecurityData)(inValues[2]));
            return ((Melnemex_Services)(this)).BeginChange_Password(UserID, NewPassword, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndChange_Password(System.IAsyncResult result) {
            bool retVal = ((Melnemex_Services)(this)).EndChange_Password(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChange_PasswordCompleted(object state) {
            if ((this.Change_PasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Change_PasswordCompleted(this, new Change_PasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Change_PasswordAsync(int UserID, string NewPassword, SecurityData SecurityData) {
            this.Change_PasswordAsync(UserID, NewPassword, SecurityData, null);
        }
        
        public void Change_PasswordAsync(int UserID, string NewPassword, SecurityData SecurityData, object userState) {
            if ((this.onBeginChange_PasswordDelegate == null)) {
                this.onBeginChange_PasswordDelegate = new BeginOperationDelegate(this.OnBeginChange_Password);
            }
            if ((this.onEndChange_PasswordDelegate == null)) {
                this.onEndChange_PasswordDelegate = new EndOperationDelegate(this.OnEndChange_Password);
            }
            if ((this.onChange_PasswordCompletedDelegate == null)) {
                this.onChange_PasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChange_PasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChange_PasswordDelegate, new object[] {
                        UserID,
                        NewPassword,
                        SecurityData}, this.onEndChange_PasswordDelegate, this.onChange_PasswordCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGet_News(SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_News(SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<RdSAPNews> Melnemex_Services.EndGet_News(System.IAsyncResult result) {
            return base.Channel.EndGet_News(result);
        }
        
        private System.IAsyncResult OnBeginGet_News(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData SecurityData = ((SecurityData)(inValues[0]));
            return ((Melnemex_Services)(this)).BeginGet_News(SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGet_News(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<RdSAPNews> retVal = ((Melnemex_Services)(this)).EndGet_News(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGet_NewsCompleted(object state) {
            if ((this.Get_NewsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get_NewsCompleted(this, new Get_NewsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get_NewsAsync(SecurityData SecurityData) {
            this.Get_NewsAsync(SecurityData, null);
        }
        
        public void Get_NewsAsync(SecurityData SecurityData, object userState) {
            if ((this.onBeginGet_NewsDelegate == null)) {
                this.onBeginGet_NewsDelegate = new BeginOperationDelegate(this.OnBeginGet_News);
            }
            if ((this.onEndGet_NewsDelegate == null)) {
                this.onEndGet_NewsDelegate = new EndOperationDelegate(this.OnEndGet_News);
            }
            if ((this.onGet_NewsCompletedDelegate == null)) {
                this.onGet_NewsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_NewsCompleted);
            }
            base.InvokeAsync(this.onBeginGet_NewsDelegate, new object[] {
                        SecurityData}, this.onEndGet_NewsDelegate, this.onGet_NewsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginUpload_Survey(Survey_Class Survey, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpload_Survey(Survey, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResult Melnemex_Services.EndUpload_Survey(System.IAsyncResult result) {
            return base.Channel.EndUpload_Survey(result);
        }
        
        private System.IAsyncResult OnBeginUpload_Survey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class Survey = ((Survey_Class)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginUpload_Survey(Survey, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndUpload_Survey(System.IAsyncResult result) {
            UploadResult retVal = ((Melnemex_Services)(this)).EndUpload_Survey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpload_SurveyCompleted(object state) {
            if ((this.Upload_SurveyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Upload_SurveyCompleted(this, new Upload_SurveyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Upload_SurveyAsync(Survey_Class Survey, SecurityData SecurityData) {
            this.Upload_SurveyAsync(Survey, SecurityData, null);
        }
        
        public void Upload_SurveyAsync(Survey_Class Survey, SecurityData SecurityData, object userState) {
            if ((this.onBeginUpload_SurveyDelegate == null)) {
                this.onBeginUpload_SurveyDelegate = new BeginOperationDelegate(this.OnBeginUpload_Survey);
            }
            if ((this.onEndUpload_SurveyDelegate == null)) {
                this.onEndUpload_SurveyDelegate = new EndOperationDelegate(this.OnEndUpload_Survey);
            }
            if ((this.onUpload_SurveyCompletedDelegate == null)) {
                this.onUpload_SurveyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpload_SurveyCompleted);
            }
            base.InvokeAsync(this.onBeginUpload_SurveyDelegate, new object[] {
                        Survey,
                        SecurityData}, this.onEndUpload_SurveyDelegate, this.onUpload_SurveyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginUpload_Survey_Notes(Survey_Class Survey, string Notes, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpload_Survey_Notes(Survey, Notes, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResult Melnemex_Services.EndUpload_Survey_Notes(System.IAsyncResult result) {
            return base.Channel.EndUpload_Survey_Notes(result);
        }
        
        private System.IAsyncResult OnBeginUpload_Survey_Notes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class Survey = ((Survey_Class)(inValues[0]));
            string Notes = ((string)(inValues[1]));
            SecurityData SecurityData = ((SecurityData)(inValues[2]));
            return ((Melnemex_Services)(this)).BeginUpload_Survey_Notes(Survey, Notes, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndUpload_Survey_Notes(System.IAsyncResult result) {
            UploadResult retVal = ((Melnemex_Services)(this)).EndUpload_Survey_Notes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpload_Survey_NotesCompleted(object state) {
            if ((this.Upload_Survey_NotesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Upload_Survey_NotesCompleted(this, new Upload_Survey_NotesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Upload_Survey_NotesAsync(Survey_Class Survey, string Notes, SecurityData SecurityData) {
            this.Upload_Survey_NotesAsync(Survey, Notes, SecurityData, null);
        }
        
        public void Upload_Survey_NotesAsync(Survey_Class Survey, string Notes, SecurityData SecurityData, object userState) {
            if ((this.onBeginUpload_Survey_NotesDelegate == null)) {
                this.onBeginUpload_Survey_NotesDelegate = new BeginOperationDelegate(this.OnBeginUpload_Survey_Notes);
            }
            if ((this.onEndUpload_Survey_NotesDelegate == null)) {
                this.onEndUpload_Survey_NotesDelegate = new EndOperationDelegate(this.OnEndUpload_Survey_Notes);
            }
            if ((this.onUpload_Survey_NotesCompletedDelegate == null)) {
                this.onUpload_Survey_NotesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpload_Survey_NotesCompleted);
            }
            base.InvokeAsync(this.onBeginUpload_Survey_NotesDelegate, new object[] {
                        Survey,
                        Notes,
                        SecurityData}, this.onEndUpload_Survey_NotesDelegate, this.onUpload_Survey_NotesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGet_Survey_Details(string RDSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Survey_Details(RDSAPID, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_Class Melnemex_Services.EndGet_Survey_Details(System.IAsyncResult result) {
            return base.Channel.EndGet_Survey_Details(result);
        }
        
        private System.IAsyncResult OnBeginGet_Survey_Details(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string RDSAPID = ((string)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginGet_Survey_Details(RDSAPID, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGet_Survey_Details(System.IAsyncResult result) {
            Survey_Class retVal = ((Melnemex_Services)(this)).EndGet_Survey_Details(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGet_Survey_DetailsCompleted(object state) {
            if ((this.Get_Survey_DetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get_Survey_DetailsCompleted(this, new Get_Survey_DetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get_Survey_DetailsAsync(string RDSAPID, SecurityData SecurityData) {
            this.Get_Survey_DetailsAsync(RDSAPID, SecurityData, null);
        }
        
        public void Get_Survey_DetailsAsync(string RDSAPID, SecurityData SecurityData, object userState) {
            if ((this.onBeginGet_Survey_DetailsDelegate == null)) {
                this.onBeginGet_Survey_DetailsDelegate = new BeginOperationDelegate(this.OnBeginGet_Survey_Details);
            }
            if ((this.onEndGet_Survey_DetailsDelegate == null)) {
                this.onEndGet_Survey_DetailsDelegate = new EndOperationDelegate(this.OnEndGet_Survey_Details);
            }
            if ((this.onGet_Survey_DetailsCompletedDelegate == null)) {
                this.onGet_Survey_DetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_Survey_DetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGet_Survey_DetailsDelegate, new object[] {
                        RDSAPID,
                        SecurityData}, this.onEndGet_Survey_DetailsDelegate, this.onGet_Survey_DetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGet_Survey_Details_Notes(string RDSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Survey_Details_Notes(RDSAPID, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoadReturn Melnemex_Services.EndGet_Survey_Details_Notes(System.IAsyncResult result) {
            return base.Channel.EndGet_Survey_Details_Notes(result);
        }
        
        private System.IAsyncResult OnBeginGet_Survey_Details_Notes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string RDSAPID = ((string)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginGet_Survey_Details_Notes(RDSAPID, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGet_Survey_Details_Notes(System.IAsyncResult result) {
            LoadReturn retVal = ((Melnemex_Services)(this)).EndGet_Survey_Details_Notes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGet_Survey_Details_NotesCompleted(object state) {
            if ((this.Get_Survey_Details_NotesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get_Survey_Details_NotesCompleted(this, new Get_Survey_Details_NotesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get_Survey_Details_NotesAsync(string RDSAPID, SecurityData SecurityData) {
            this.Get_Survey_Details_NotesAsync(RDSAPID, SecurityData, null);
        }
        
        public void Get_Survey_Details_NotesAsync(string RDSAPID, SecurityData SecurityData, object userState) {
            if ((this.onBeginGet_Survey_Details_NotesDelegate == null)) {
                this.onBeginGet_Survey_Details_NotesDelegate = new BeginOperationDelegate(this.OnBeginGet_Survey_Details_Notes);
            }
            if ((this.onEndGet_Survey_Details_NotesDelegate == null)) {
                this.onEndGet_Survey_Details_NotesDelegate = new EndOperationDelegate(this.OnEndGet_Survey_Details_Notes);
            }
            if ((this.onGet_Survey_Details_NotesCompletedDelegate == null)) {
                this.onGet_Survey_Details_NotesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_Survey_Details_NotesCompleted);
            }
            base.InvokeAsync(this.onBeginGet_Survey_Details_NotesDelegate, new object[] {
                        RDSAPID,
                        SecurityData}, this.onEndGet_Survey_Details_NotesDelegate, this.onGet_Survey_Details_NotesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginCancel_RecommendationList(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancel_RecommendationList(RdSAPID, Recommendation, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResult Melnemex_Services.EndCancel_RecommendationList(System.IAsyncResult result) {
            return base.Channel.EndCancel_RecommendationList(result);
        }
        
        private System.IAsyncResult OnBeginCancel_RecommendationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int RdSAPID = ((int)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> Recommendation = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            SecurityData SecurityData = ((SecurityData)(inValues[2]));
            return ((Melnemex_Services)(this)).BeginCancel_RecommendationList(RdSAPID, Recommendation, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndCancel_RecommendationList(System.IAsyncResult result) {
            UploadResult retVal = ((Melnemex_Services)(this)).EndCancel_RecommendationList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancel_RecommendationListCompleted(object state) {
            if ((this.Cancel_RecommendationListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Cancel_RecommendationListCompleted(this, new Cancel_RecommendationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Cancel_RecommendationListAsync(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData) {
            this.Cancel_RecommendationListAsync(RdSAPID, Recommendation, SecurityData, null);
        }
        
        public void Cancel_RecommendationListAsync(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData, object userState) {
            if ((this.onBeginCancel_RecommendationListDelegate == null)) {
                this.onBeginCancel_RecommendationListDelegate = new BeginOperationDelegate(this.OnBeginCancel_RecommendationList);
            }
            if ((this.onEndCancel_RecommendationListDelegate == null)) {
                this.onEndCancel_RecommendationListDelegate = new EndOperationDelegate(this.OnEndCancel_RecommendationList);
            }
            if ((this.onCancel_RecommendationListCompletedDelegate == null)) {
                this.onCancel_RecommendationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancel_RecommendationListCompleted);
            }
            base.InvokeAsync(this.onBeginCancel_RecommendationListDelegate, new object[] {
                        RdSAPID,
                        Recommendation,
                        SecurityData}, this.onEndCancel_RecommendationListDelegate, this.onCancel_RecommendationListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginReset_Recommendations(int RdSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReset_Recommendations(RdSAPID, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResult Melnemex_Services.EndReset_Recommendations(System.IAsyncResult result) {
            return base.Channel.EndReset_Recommendations(result);
        }
        
        private System.IAsyncResult OnBeginReset_Recommendations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int RdSAPID = ((int)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginReset_Recommendations(RdSAPID, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndReset_Recommendations(System.IAsyncResult result) {
            UploadResult retVal = ((Melnemex_Services)(this)).EndReset_Recommendations(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReset_RecommendationsCompleted(object state) {
            if ((this.Reset_RecommendationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Reset_RecommendationsCompleted(this, new Reset_RecommendationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Reset_RecommendationsAsync(int RdSAPID, SecurityData SecurityData) {
            this.Reset_RecommendationsAsync(RdSAPID, SecurityData, null);
        }
        
        public void Reset_RecommendationsAsync(int RdSAPID, SecurityData SecurityData, object userState) {
            if ((this.onBeginReset_RecommendationsDelegate == null)) {
                this.onBeginReset_RecommendationsDelegate = new BeginOperationDelegate(this.OnBeginReset_Recommendations);
            }
            if ((this.onEndReset_RecommendationsDelegate == null)) {
                this.onEndReset_RecommendationsDelegate = new EndOperationDelegate(this.OnEndReset_Recommendations);
            }
            if ((this.onReset_RecommendationsCompletedDelegate == null)) {
                this.onReset_RecommendationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReset_RecommendationsCompleted);
            }
            base.InvokeAsync(this.onBeginReset_RecommendationsDelegate, new object[] {
                        RdSAPID,
                        SecurityData}, this.onEndReset_RecommendationsDelegate, this.onReset_RecommendationsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginCreate_Survey_ReportBySurvey(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreate_Survey_ReportBySurvey(Survey, AssessorID, Show_Images, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Melnemex_Services.EndCreate_Survey_ReportBySurvey(System.IAsyncResult result) {
            return base.Channel.EndCreate_Survey_ReportBySurvey(result);
        }
        
        private System.IAsyncResult OnBeginCreate_Survey_ReportBySurvey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Survey_Class Survey = ((Survey_Class)(inValues[0]));
            int AssessorID = ((int)(inValues[1]));
            bool Show_Images = ((bool)(inValues[2]));
            SecurityData SecurityData = ((SecurityData)(inValues[3]));
            return ((Melnemex_Services)(this)).BeginCreate_Survey_ReportBySurvey(Survey, AssessorID, Show_Images, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndCreate_Survey_ReportBySurvey(System.IAsyncResult result) {
            string retVal = ((Melnemex_Services)(this)).EndCreate_Survey_ReportBySurvey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreate_Survey_ReportBySurveyCompleted(object state) {
            if ((this.Create_Survey_ReportBySurveyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Create_Survey_ReportBySurveyCompleted(this, new Create_Survey_ReportBySurveyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Create_Survey_ReportBySurveyAsync(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData) {
            this.Create_Survey_ReportBySurveyAsync(Survey, AssessorID, Show_Images, SecurityData, null);
        }
        
        public void Create_Survey_ReportBySurveyAsync(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData, object userState) {
            if ((this.onBeginCreate_Survey_ReportBySurveyDelegate == null)) {
                this.onBeginCreate_Survey_ReportBySurveyDelegate = new BeginOperationDelegate(this.OnBeginCreate_Survey_ReportBySurvey);
            }
            if ((this.onEndCreate_Survey_ReportBySurveyDelegate == null)) {
                this.onEndCreate_Survey_ReportBySurveyDelegate = new EndOperationDelegate(this.OnEndCreate_Survey_ReportBySurvey);
            }
            if ((this.onCreate_Survey_ReportBySurveyCompletedDelegate == null)) {
                this.onCreate_Survey_ReportBySurveyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreate_Survey_ReportBySurveyCompleted);
            }
            base.InvokeAsync(this.onBeginCreate_Survey_ReportBySurveyDelegate, new object[] {
                        Survey,
                        AssessorID,
                        Show_Images,
                        SecurityData}, this.onEndCreate_Survey_ReportBySurveyDelegate, this.onCreate_Survey_ReportBySurveyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGet_OSA_Details(SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_OSA_Details(SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Melnemex_Services.EndGet_OSA_Details(System.IAsyncResult result) {
            return base.Channel.EndGet_OSA_Details(result);
        }
        
        private System.IAsyncResult OnBeginGet_OSA_Details(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData SecurityData = ((SecurityData)(inValues[0]));
            return ((Melnemex_Services)(this)).BeginGet_OSA_Details(SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGet_OSA_Details(System.IAsyncResult result) {
            string retVal = ((Melnemex_Services)(this)).EndGet_OSA_Details(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGet_OSA_DetailsCompleted(object state) {
            if ((this.Get_OSA_DetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Get_OSA_DetailsCompleted(this, new Get_OSA_DetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Get_OSA_DetailsAsync(SecurityData SecurityData) {
            this.Get_OSA_DetailsAsync(SecurityData, null);
        }
        
        public void Get_OSA_DetailsAsync(SecurityData SecurityData, object userState) {
            if ((this.onBeginGet_OSA_DetailsDelegate == null)) {
                this.onBeginGet_OSA_DetailsDelegate = new BeginOperationDelegate(this.OnBeginGet_OSA_Details);
            }
            if ((this.onEndGet_OSA_DetailsDelegate == null)) {
                this.onEndGet_OSA_DetailsDelegate = new EndOperationDelegate(this.OnEndGet_OSA_Details);
            }
            if ((this.onGet_OSA_DetailsCompletedDelegate == null)) {
                this.onGet_OSA_DetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_OSA_DetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGet_OSA_DetailsDelegate, new object[] {
                        SecurityData}, this.onEndGet_OSA_DetailsDelegate, this.onGet_OSA_DetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGetUser_Surveys_Search(int UserID, string SearchText, int Page, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUser_Surveys_Search(UserID, SearchText, Page, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item> Melnemex_Services.EndGetUser_Surveys_Search(System.IAsyncResult result) {
            return base.Channel.EndGetUser_Surveys_Search(result);
        }
        
        private System.IAsyncResult OnBeginGetUser_Surveys_Search(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int UserID = ((int)(inValues[0]));
            string SearchText = ((string)(inValues[1]));
            int Page = ((int)(inValues[2]));
            SecurityData SecurityData = ((SecurityData)(inValues[3]));
            return ((Melnemex_Services)(this)).BeginGetUser_Surveys_Search(UserID, SearchText, Page, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndGetUser_Surveys_Search(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item> retVal = ((Melnemex_Services)(this)).EndGetUser_Surveys_Search(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUser_Surveys_SearchCompleted(object state) {
            if ((this.GetUser_Surveys_SearchCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUser_Surveys_SearchCompleted(this, new GetUser_Surveys_SearchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUser_Surveys_SearchAsync(int UserID, string SearchText, int Page, SecurityData SecurityData) {
            this.GetUser_Surveys_SearchAsync(UserID, SearchText, Page, SecurityData, null);
        }
        
        public void GetUser_Surveys_SearchAsync(int UserID, string SearchText, int Page, SecurityData SecurityData, object userState) {
            if ((this.onBeginGetUser_Surveys_SearchDelegate == null)) {
                this.onBeginGetUser_Surveys_SearchDelegate = new BeginOperationDelegate(this.OnBeginGetUser_Surveys_Search);
            }
            if ((this.onEndGetUser_Surveys_SearchDelegate == null)) {
                this.onEndGetUser_Surveys_SearchDelegate = new EndOperationDelegate(this.OnEndGetUser_Surveys_Search);
            }
            if ((this.onGetUser_Surveys_SearchCompletedDelegate == null)) {
                this.onGetUser_Surveys_SearchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUser_Surveys_SearchCompleted);
            }
            base.InvokeAsync(this.onBeginGetUser_Surveys_SearchDelegate, new object[] {
                        UserID,
                        SearchText,
                        Page,
                        SecurityData}, this.onEndGetUser_Surveys_SearchDelegate, this.onGetUser_Surveys_SearchCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginUploadImage(ImageItem ImageData, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadImage(ImageData, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageItem Melnemex_Services.EndUploadImage(System.IAsyncResult result) {
            return base.Channel.EndUploadImage(result);
        }
        
        private System.IAsyncResult OnBeginUploadImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImageItem ImageData = ((ImageItem)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginUploadImage(ImageData, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndUploadImage(System.IAsyncResult result) {
            ImageItem retVal = ((Melnemex_Services)(this)).EndUploadImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadImageCompleted(object state) {
            if ((this.UploadImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadImageCompleted(this, new UploadImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadImageAsync(ImageItem ImageData, SecurityData SecurityData) {
            this.UploadImageAsync(ImageData, SecurityData, null);
        }
        
        public void UploadImageAsync(ImageItem ImageData, SecurityData SecurityData, object userState) {
            if ((this.onBeginUploadImageDelegate == null)) {
                this.onBeginUploadImageDelegate = new BeginOperationDelegate(this.OnBeginUploadImage);
            }
            if ((this.onEndUploadImageDelegate == null)) {
                this.onEndUploadImageDelegate = new EndOperationDelegate(this.OnEndUploadImage);
            }
            if ((this.onUploadImageCompletedDelegate == null)) {
                this.onUploadImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadImageCompleted);
            }
            base.InvokeAsync(this.onBeginUploadImageDelegate, new object[] {
                        ImageData,
                        SecurityData}, this.onEndUploadImageDelegate, this.onUploadImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginDownloadImage(ImageItem ImageData, SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadImage(ImageData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageItem Melnemex_Services.EndDownloadImage(System.IAsyncResult result) {
            return base.Channel.EndDownloadImage(result);
        }
        
        private System.IAsyncResult OnBeginDownloadImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImageItem ImageData = ((ImageItem)(inValues[0]));
            SecurityData securityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginDownloadImage(ImageData, securityData, callback, asyncState);
        }
        
        private object[] OnEndDownloadImage(System.IAsyncResult result) {
            ImageItem retVal = ((Melnemex_Services)(this)).EndDownloadImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadImageCompleted(object state) {
            if ((this.DownloadImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadImageCompleted(this, new DownloadImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadImageAsync(ImageItem ImageData, SecurityData securityData) {
            this.DownloadImageAsync(ImageData, securityData, null);
        }
        
        public void DownloadImageAsync(ImageItem ImageData, SecurityData securityData, object userState) {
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
                        ImageData,
                        securityData}, this.onEndDownloadImageDelegate, this.onDownloadImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginDeleteImage(ImageItem ImageData, SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImage(ImageData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageItem Melnemex_Services.EndDeleteImage(System.IAsyncResult result) {
            return base.Channel.EndDeleteImage(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ImageItem ImageData = ((ImageItem)(inValues[0]));
            SecurityData securityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginDeleteImage(ImageData, securityData, callback, asyncState);
        }
        
        private object[] OnEndDeleteImage(System.IAsyncResult result) {
            ImageItem retVal = ((Melnemex_Services)(this)).EndDeleteImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteImageCompleted(object state) {
            if ((this.DeleteImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteImageCompleted(this, new DeleteImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteImageAsync(ImageItem ImageData, SecurityData securityData) {
            this.DeleteImageAsync(ImageData, securityData, null);
        }
        
        public void DeleteImageAsync(ImageItem ImageData, SecurityData securityData, object userState) {
            if ((this.onBeginDeleteImageDelegate == null)) {
                this.onBeginDeleteImageDelegate = new BeginOperationDelegate(this.OnBeginDeleteImage);
            }
            if ((this.onEndDeleteImageDelegate == null)) {
                this.onEndDeleteImageDelegate = new EndOperationDelegate(this.OnEndDeleteImage);
            }
            if ((this.onDeleteImageCompletedDelegate == null)) {
                this.onDeleteImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImageCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteImageDelegate, new object[] {
                        ImageData,
                        securityData}, this.onEndDeleteImageDelegate, this.onDeleteImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGetImageList(int rdsapid, SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageList(rdsapid, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ImageItem> Melnemex_Services.EndGetImageList(System.IAsyncResult result) {
            return base.Channel.EndGetImageList(result);
        }
        
        private System.IAsyncResult OnBeginGetImageList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int rdsapid = ((int)(inValues[0]));
            SecurityData securityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginGetImageList(rdsapid, securityData, callback, asyncState);
        }
        
        private object[] OnEndGetImageList(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ImageItem> retVal = ((Melnemex_Services)(this)).EndGetImageList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageListCompleted(object state) {
            if ((this.GetImageListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageListCompleted(this, new GetImageListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageListAsync(int rdsapid, SecurityData securityData) {
            this.GetImageListAsync(rdsapid, securityData, null);
        }
        
        public void GetImageListAsync(int rdsapid, SecurityData securityData, object userState) {
            if ((this.onBeginGetImageListDelegate == null)) {
                this.onBeginGetImageListDelegate = new BeginOperationDelegate(this.OnBeginGetImageList);
            }
            if ((this.onEndGetImageListDelegate == null)) {
                this.onEndGetImageListDelegate = new EndOperationDelegate(this.OnEndGetImageList);
            }
            if ((this.onGetImageListCompletedDelegate == null)) {
                this.onGetImageListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageListCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageListDelegate, new object[] {
                        rdsapid,
                        securityData}, this.onEndGetImageListDelegate, this.onGetImageListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginUploadFile(FileItem FileData, SecurityData SecurityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadFile(FileData, SecurityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileItem Melnemex_Services.EndUploadFile(System.IAsyncResult result) {
            return base.Channel.EndUploadFile(result);
        }
        
        private System.IAsyncResult OnBeginUploadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FileItem FileData = ((FileItem)(inValues[0]));
            SecurityData SecurityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginUploadFile(FileData, SecurityData, callback, asyncState);
        }
        
        private object[] OnEndUploadFile(System.IAsyncResult result) {
            FileItem retVal = ((Melnemex_Services)(this)).EndUploadFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadFileCompleted(object state) {
            if ((this.UploadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadFileCompleted(this, new UploadFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadFileAsync(FileItem FileData, SecurityData SecurityData) {
            this.UploadFileAsync(FileData, SecurityData, null);
        }
        
        public void UploadFileAsync(FileItem FileData, SecurityData SecurityData, object userState) {
            if ((this.onBeginUploadFileDelegate == null)) {
                this.onBeginUploadFileDelegate = new BeginOperationDelegate(this.OnBeginUploadFile);
            }
            if ((this.onEndUploadFileDelegate == null)) {
                this.onEndUploadFileDelegate = new EndOperationDelegate(this.OnEndUploadFile);
            }
            if ((this.onUploadFileCompletedDelegate == null)) {
                this.onUploadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadFileCompleted);
            }
            base.InvokeAsync(this.onBeginUploadFileDelegate, new object[] {
                        FileData,
                        SecurityData}, this.onEndUploadFileDelegate, this.onUploadFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginDownloadFile(FileItem FileData, SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadFile(FileData, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileItem Melnemex_Services.EndDownloadFile(System.IAsyncResult result) {
            return base.Channel.EndDownloadFile(result);
        }
        
        private System.IAsyncResult OnBeginDownloadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            FileItem FileData = ((FileItem)(inValues[0]));
            SecurityData securityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginDownloadFile(FileData, securityData, callback, asyncState);
        }
        
        private object[] OnEndDownloadFile(System.IAsyncResult result) {
            FileItem retVal = ((Melnemex_Services)(this)).EndDownloadFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadFileCompleted(object state) {
            if ((this.DownloadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadFileCompleted(this, new DownloadFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadFileAsync(FileItem FileData, SecurityData securityData) {
            this.DownloadFileAsync(FileData, securityData, null);
        }
        
        public void DownloadFileAsync(FileItem FileData, SecurityData securityData, object userState) {
            if ((this.onBeginDownloadFileDelegate == null)) {
                this.onBeginDownloadFileDelegate = new BeginOperationDelegate(this.OnBeginDownloadFile);
            }
            if ((this.onEndDownloadFileDelegate == null)) {
                this.onEndDownloadFileDelegate = new EndOperationDelegate(this.OnEndDownloadFile);
            }
            if ((this.onDownloadFileCompletedDelegate == null)) {
                this.onDownloadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadFileCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadFileDelegate, new object[] {
                        FileData,
                        securityData}, this.onEndDownloadFileDelegate, this.onDownloadFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGetFileList(int rdsapid, SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFileList(rdsapid, securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<FileItem> Melnemex_Services.EndGetFileList(System.IAsyncResult result) {
            return base.Channel.EndGetFileList(result);
        }
        
        private System.IAsyncResult OnBeginGetFileList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int rdsapid = ((int)(inValues[0]));
            SecurityData securityData = ((SecurityData)(inValues[1]));
            return ((Melnemex_Services)(this)).BeginGetFileList(rdsapid, securityData, callback, asyncState);
        }
        
        private object[] OnEndGetFileList(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<FileItem> retVal = ((Melnemex_Services)(this)).EndGetFileList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFileListCompleted(object state) {
            if ((this.GetFileListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFileListCompleted(this, new GetFileListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFileListAsync(int rdsapid, SecurityData securityData) {
            this.GetFileListAsync(rdsapid, securityData, null);
        }
        
        public void GetFileListAsync(int rdsapid, SecurityData securityData, object userState) {
            if ((this.onBeginGetFileListDelegate == null)) {
                this.onBeginGetFileListDelegate = new BeginOperationDelegate(this.OnBeginGetFileList);
            }
            if ((this.onEndGetFileListDelegate == null)) {
                this.onEndGetFileListDelegate = new EndOperationDelegate(this.OnEndGetFileList);
            }
            if ((this.onGetFileListCompletedDelegate == null)) {
                this.onGetFileListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileListCompleted);
            }
            base.InvokeAsync(this.onBeginGetFileListDelegate, new object[] {
                        rdsapid,
                        securityData}, this.onEndGetFileListDelegate, this.onGetFileListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Melnemex_Services.BeginGetError(SecurityData securityData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetError(securityData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorReturn Melnemex_Services.EndGetError(System.IAsyncResult result) {
            return base.Channel.EndGetError(result);
        }
        
        private System.IAsyncResult OnBeginGetError(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SecurityData securityData = ((SecurityData)(inValues[0]));
            return ((Melnemex_Services)(this)).BeginGetError(securityData, callback, asyncState);
        }
        
        private object[] OnEndGetError(System.IAsyncResult result) {
            ErrorReturn retVal = ((Melnemex_Services)(this)).EndGetError(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetErrorCompleted(object state) {
            if ((this.GetErrorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetErrorCompleted(this, new GetErrorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetErrorAsync(SecurityData securityData) {
            this.GetErrorAsync(securityData, null);
        }
        
        public void GetErrorAsync(SecurityData securityData, object userState) {
            if ((this.onBeginGetErrorDelegate == null)) {
                this.onBeginGetErrorDelegate = new BeginOperationDelegate(this.OnBeginGetError);
            }
            if ((this.onEndGetErrorDelegate == null)) {
                this.onEndGetErrorDelegate = new EndOperationDelegate(this.OnEndGetError);
            }
            if ((this.onGetErrorCompletedDelegate == null)) {
                this.onGetErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErrorCompleted);
            }
            base.InvokeAsync(this.onBeginGetErrorDelegate, new object[] {
                        securityData}, this.onEndGetErrorDelegate, this.onGetErrorCompletedDelegate, userState);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Melnemex_Services)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Melnemex_Services)) {
                return new System.ServiceModel.EndpointAddress("http://survey-service.example/Service.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_Melnemex_Services,
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LogonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LogonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LogonClass Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LogonClass)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_UserPermissionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_UserPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Permissions Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Permissions)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Change_PasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Change_PasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_NewsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_NewsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RdSAPNews> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<RdSAPNews>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Upload_SurveyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Upload_SurveyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UploadResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UploadResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Upload_Survey_NotesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Upload_Survey_NotesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UploadResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UploadResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Survey_DetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Survey_DetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Survey_Class Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Survey_Class)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Survey_Details_NotesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Survey_Details_NotesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LoadReturn Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LoadReturn)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Cancel_RecommendationListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Cancel_RecommendationListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UploadResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UploadResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Reset_RecommendationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Reset_RecommendationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UploadResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((UploadResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Create_Survey_ReportBySurveyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Create_Survey_ReportBySurveyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_OSA_DetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_OSA_DetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetUser_Surveys_SearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUser_Surveys_SearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UploadImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UploadImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ImageItem Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ImageItem)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DownloadImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ImageItem Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ImageItem)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeleteImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ImageItem Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ImageItem)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetImageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetImageListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<ImageItem> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<ImageItem>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UploadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UploadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public FileItem Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((FileItem)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public FileItem Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((FileItem)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetFileListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFileListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<FileItem> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<FileItem>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetErrorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetErrorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ErrorReturn Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ErrorReturn)(this.results[0]));
            }
        }
    }
}
