namespace AlveTix {
    using System;
    using RSAP.RdSAP;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class Melnemex_ServicesClient : System.ServiceModel.ClientBase<AlveTix.Melnemex_Services>, AlveTix.Melnemex_Services {
        public Melnemex_ServicesClient(Melnemex_ServicesClient.EndpointConfiguration endpointConfiguration) : 
                base(Melnemex_ServicesClient.GetBindingForEndpoint(endpointConfiguration), Melnemex_ServicesClient.GetEndpointAddress(endpointConfiguration)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public Melnemex_ServicesClient(Melnemex_ServicesClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(Melnemex_ServicesClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public Melnemex_ServicesClient(Melnemex_ServicesClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(Melnemex_ServicesClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public Melnemex_ServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<Survey_Class> Get_Survey_DetailsAsync(string RDSAPID, SecurityData SecurityData) {
            return base.Channel.Get_Survey_DetailsAsync(RDSAPID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<LoadReturn> Get_Survey_Details_NotesAsync(string RDSAPID, SecurityData SecurityData) {
            return base.Channel.Get_Survey_Details_NotesAsync(RDSAPID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Upload_Survey_NotesAsync(Survey_Class Survey, string Notes, SecurityData SecurityData) {
            return base.Channel.Upload_Survey_NotesAsync(Survey, Notes, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Upload_SurveyAsync(Survey_Class Survey, SecurityData SecurityData) {
            return base.Channel.Upload_SurveyAsync(Survey, SecurityData);
        }
        
        public System.Threading.Tasks.Task<int> Create_NewAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.Create_NewAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<string> Create_Survey_ReportAsync(int RDSAPID, bool Show_Images, SecurityData SecurityData) {
            return base.Channel.Create_Survey_ReportAsync(RDSAPID, Show_Images, SecurityData);
        }
        
        public System.Threading.Tasks.Task<string> Create_Survey_ReportBySurveyAsync(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData) {
            return base.Channel.Create_Survey_ReportBySurveyAsync(Survey, AssessorID, Show_Images, SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<RdSAPNews>> Get_NewsAsync(SecurityData SecurityData) {
            return base.Channel.Get_NewsAsync(SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<RdSAPDocuments>> Get_DocumentsAsync(SecurityData SecurityData) {
            return base.Channel.Get_DocumentsAsync(SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Cancel_RecommendationAsync(int RdSAPID, string Recommendation, SecurityData SecurityData) {
            return base.Channel.Cancel_RecommendationAsync(RdSAPID, Recommendation, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Cancel_RecommendationListAsync(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData) {
            return base.Channel.Cancel_RecommendationListAsync(RdSAPID, Recommendation, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Reset_RecommendationsAsync(int RdSAPID, SecurityData SecurityData) {
            return base.Channel.Reset_RecommendationsAsync(RdSAPID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<ReturnRecommendsations> Get_CancelledRecommendationsAsync(int RdSAPID, SecurityData SecurityData) {
            return base.Channel.Get_CancelledRecommendationsAsync(RdSAPID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<bool> Change_PasswordAsync(int UserID, string NewPassword, SecurityData SecurityData) {
            return base.Channel.Change_PasswordAsync(UserID, NewPassword, SecurityData);
        }
        
        public System.Threading.Tasks.Task<bool> Check_iAppAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.Check_iAppAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<bool> Check_iAppRenlatraAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.Check_iAppRenlatraAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<LogonClass> LogonAsync(string Version, string OSVersion, SecurityData SecurityData) {
            return base.Channel.LogonAsync(Version, OSVersion, SecurityData);
        }
        
        public System.Threading.Tasks.Task<AssessorDetail> AssessorAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.AssessorAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<AssessorInsurance> Assessors_InsuranceAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.Assessors_InsuranceAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveysAsync(int UserID, SecurityData SecurityData) {
            return base.Channel.Get_UserSurveysAsync(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveys50Async(int UserID, SecurityData SecurityData) {
            return base.Channel.Get_UserSurveys50Async(UserID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveysPagedAsync(int UserID, int Page, SecurityData SecurityData) {
            return base.Channel.Get_UserSurveysPagedAsync(UserID, Page, SecurityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> GetUser_Surveys_FilteredAsync(int UserID, string Address, string PostCode, string ReferenceId, System.DateTime ToDate, System.DateTime FromDate, SecurityData SecurityData) {
            return base.Channel.GetUser_Surveys_FilteredAsync(UserID, Address, PostCode, ReferenceId, ToDate, FromDate, SecurityData);
        }
        
        public System.Threading.Tasks.Task<Permissions> Get_UserPermissionsAsync(int UserID, int CompanyID, SecurityData SecurityData) {
            return base.Channel.Get_UserPermissionsAsync(UserID, CompanyID, SecurityData);
        }
        
        public System.Threading.Tasks.Task<PCDF_Return> Get_PCDFAsync(string CurrentVersion, System.DateTime FileDate, SecurityData SecurityData) {
            return base.Channel.Get_PCDFAsync(CurrentVersion, FileDate, SecurityData);
        }
        
        public System.Threading.Tasks.Task<PCDF_Return> Get_PCDFLocationAsync(string CurrentVersion, System.DateTime FileDate, SecurityData SecurityData) {
            return base.Channel.Get_PCDFLocationAsync(CurrentVersion, FileDate, SecurityData);
        }
        
        public System.Threading.Tasks.Task<string> Update_PCDFAsync(SecurityData SecurityData) {
            return base.Channel.Update_PCDFAsync(SecurityData);
        }
        
        public System.Threading.Tasks.Task<int> Get_RevisionAsync(int RDSAPID) {
            return base.Channel.Get_RevisionAsync(RDSAPID);
        }
        
        public System.Threading.Tasks.Task<LoadReturn> Get_SurveyDetails_ByRRNAsync(string RRN, SecurityData SecurityData) {
            return base.Channel.Get_SurveyDetails_ByRRNAsync(RRN, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Save_ByXMLAsync(int RDSAPID, string XML, SecurityData SecurityData) {
            return base.Channel.Save_ByXMLAsync(RDSAPID, XML, SecurityData);
        }
        
        public System.Threading.Tasks.Task<UploadResult> Save_DraftAsync(int RDSAPID, string XML, SecurityData SecurityData, bool LodgedXML, int UserID) {
            return base.Channel.Save_DraftAsync(RDSAPID, XML, SecurityData, LodgedXML, UserID);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateRatingsAsync(int RDSAPID, RatingsValues values, SecurityData SecurityData) {
            return base.Channel.UpdateRatingsAsync(RDSAPID, values, SecurityData);
        }
        
        public System.Threading.Tasks.Task<string> Get_OSA_DetailsAsync(SecurityData SecurityData) {
            return base.Channel.Get_OSA_DetailsAsync(SecurityData);
        }
        
        public System.Threading.Tasks.Task<AssociatedUsers> GetFullUsersListAsync(SecurityData SecurityData) {
            return base.Channel.GetFullUsersListAsync(SecurityData);
        }
        
        public System.Threading.Tasks.Task<RDSAPIDList> GetRDSAPIDsByUserListAsync(System.Collections.ObjectModel.ObservableCollection<User> userList, System.DateTime startDate, System.DateTime endDate, SecurityData securityData) {
            return base.Channel.GetRDSAPIDsByUserListAsync(userList, startDate, endDate, securityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item>> GetUser_Surveys_SearchAsync(int UserID, string SearchText, int Page, SecurityData SecurityData) {
            return base.Channel.GetUser_Surveys_SearchAsync(UserID, SearchText, Page, SecurityData);
        }
        
        public System.Threading.Tasks.Task<ImageItem> UploadImageAsync(ImageItem ImageData, SecurityData SecurityData) {
            return base.Channel.UploadImageAsync(ImageData, SecurityData);
        }
        
        public System.Threading.Tasks.Task<ImageItem> DownloadImageAsync(ImageItem ImageData, SecurityData securityData) {
            return base.Channel.DownloadImageAsync(ImageData, securityData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<ImageItem>> GetImageListAsync(int rdsapid, SecurityData securityData) {
            return base.Channel.GetImageListAsync(rdsapid, securityData);
        }
        
        public System.Threading.Tasks.Task<ErrorReturn> GetErrorAsync(SecurityData securityData)
        {
            return base.Channel.GetErrorAsync(securityData);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Melnemex_Services)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpsBinding_Melnemex_Services)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Melnemex_Services)) {
                return new System.ServiceModel.EndpointAddress("http://survey-service.example/Service.svc");
            }
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpsBinding_Melnemex_Services)) {
                return new System.ServiceModel.EndpointAddress("https://survey-service.example/Service.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_Melnemex_Services,

            BasicHttpsBinding_Melnemex_Services,


        }
    }
}
