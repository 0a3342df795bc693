/*
 * Service contract of the main survey service as the Task-based client (Melnemex_ServicesClient)
 * calls it; its data contracts are the app's, in RSAP.RdSAP.
 */
namespace AlveTix {
    using RSAP.RdSAP;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AlveTix.Melnemex_Services")]
    public interface Melnemex_Services {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_Survey_Details", ReplyAction="http://tempuri.org/Melnemex_Services/Get_Survey_DetailsResponse")]
        System.Threading.Tasks.Task<Survey_Class> Get_Survey_DetailsAsync(string RDSAPID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_Survey_Details_Notes", ReplyAction="http://tempuri.org/Melnemex_Services/Get_Survey_Details_NotesResponse")]
        System.Threading.Tasks.Task<LoadReturn> Get_Survey_Details_NotesAsync(string RDSAPID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Upload_Survey_Notes", ReplyAction="http://tempuri.org/Melnemex_Services/Upload_Survey_NotesResponse")]
        System.Threading.Tasks.Task<UploadResult> Upload_Survey_NotesAsync(Survey_Class Survey, string Notes, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Upload_Survey", ReplyAction="http://tempuri.org/Melnemex_Services/Upload_SurveyResponse")]
        System.Threading.Tasks.Task<UploadResult> Upload_SurveyAsync(Survey_Class Survey, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Create_New", ReplyAction="http://tempuri.org/Melnemex_Services/Create_NewResponse")]
        System.Threading.Tasks.Task<int> Create_NewAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Create_Survey_Report", ReplyAction="http://tempuri.org/Melnemex_Services/Create_Survey_ReportResponse")]
        System.Threading.Tasks.Task<string> Create_Survey_ReportAsync(int RDSAPID, bool Show_Images, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Create_Survey_ReportBySurvey", ReplyAction="http://tempuri.org/Melnemex_Services/Create_Survey_ReportBySurveyResponse")]
        System.Threading.Tasks.Task<string> Create_Survey_ReportBySurveyAsync(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_News", ReplyAction="http://tempuri.org/Melnemex_Services/Get_NewsResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<RdSAPNews>> Get_NewsAsync(SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_Documents", ReplyAction="http://tempuri.org/Melnemex_Services/Get_DocumentsResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<RdSAPDocuments>> Get_DocumentsAsync(SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Cancel_Recommendation", ReplyAction="http://tempuri.org/Melnemex_Services/Cancel_RecommendationResponse")]
        System.Threading.Tasks.Task<UploadResult> Cancel_RecommendationAsync(int RdSAPID, string Recommendation, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Cancel_RecommendationList", ReplyAction="http://tempuri.org/Melnemex_Services/Cancel_RecommendationListResponse")]
        System.Threading.Tasks.Task<UploadResult> Cancel_RecommendationListAsync(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Reset_Recommendations", ReplyAction="http://tempuri.org/Melnemex_Services/Reset_RecommendationsResponse")]
        System.Threading.Tasks.Task<UploadResult> Reset_RecommendationsAsync(int RdSAPID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_CancelledRecommendations", ReplyAction="http://tempuri.org/Melnemex_Services/Get_CancelledRecommendationsResponse")]
        System.Threading.Tasks.Task<ReturnRecommendsations> Get_CancelledRecommendationsAsync(int RdSAPID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Change_Password", ReplyAction="http://tempuri.org/Melnemex_Services/Change_PasswordResponse")]
        System.Threading.Tasks.Task<bool> Change_PasswordAsync(int UserID, string NewPassword, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Check_iApp", ReplyAction="http://tempuri.org/Melnemex_Services/Check_iAppResponse")]
        System.Threading.Tasks.Task<bool> Check_iAppAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Check_iAppRenlatra", ReplyAction="http://tempuri.org/Melnemex_Services/Check_iAppRenlatraResponse")]
        System.Threading.Tasks.Task<bool> Check_iAppRenlatraAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Logon", ReplyAction="http://tempuri.org/Melnemex_Services/LogonResponse")]
        System.Threading.Tasks.Task<LogonClass> LogonAsync(string Version, string OSVersion, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Assessor", ReplyAction="http://tempuri.org/Melnemex_Services/AssessorResponse")]
        System.Threading.Tasks.Task<AssessorDetail> AssessorAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Assessors_Insurance", ReplyAction="http://tempuri.org/Melnemex_Services/Assessors_InsuranceResponse")]
        System.Threading.Tasks.Task<AssessorInsurance> Assessors_InsuranceAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_UserSurveys", ReplyAction="http://tempuri.org/Melnemex_Services/Get_UserSurveysResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveysAsync(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_UserSurveys50", ReplyAction="http://tempuri.org/Melnemex_Services/Get_UserSurveys50Response")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveys50Async(int UserID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_UserSurveysPaged", ReplyAction="http://tempuri.org/Melnemex_Services/Get_UserSurveysPagedResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> Get_UserSurveysPagedAsync(int UserID, int Page, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetUser_Surveys_Filtered", ReplyAction="http://tempuri.org/Melnemex_Services/GetUser_Surveys_FilteredResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys>> GetUser_Surveys_FilteredAsync(int UserID, string Address, string PostCode, string ReferenceId, System.DateTime ToDate, System.DateTime FromDate, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_UserPermissions", ReplyAction="http://tempuri.org/Melnemex_Services/Get_UserPermissionsResponse")]
        System.Threading.Tasks.Task<Permissions> Get_UserPermissionsAsync(int UserID, int CompanyID, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_PCDF", ReplyAction="http://tempuri.org/Melnemex_Services/Get_PCDFResponse")]
        System.Threading.Tasks.Task<PCDF_Return> Get_PCDFAsync(string CurrentVersion, System.DateTime FileDate, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_PCDFLocation", ReplyAction="http://tempuri.org/Melnemex_Services/Get_PCDFLocationResponse")]
        System.Threading.Tasks.Task<PCDF_Return> Get_PCDFLocationAsync(string CurrentVersion, System.DateTime FileDate, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Update_PCDF", ReplyAction="http://tempuri.org/Melnemex_Services/Update_PCDFResponse")]
        System.Threading.Tasks.Task<string> Update_PCDFAsync(SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_Revision", ReplyAction="http://tempuri.org/Melnemex_Services/Get_RevisionResponse")]
        System.Threading.Tasks.Task<int> Get_RevisionAsync(int RDSAPID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_SurveyDetails_ByRRN", ReplyAction="http://tempuri.org/Melnemex_Services/Get_SurveyDetails_ByRRNResponse")]
        System.Threading.Tasks.Task<LoadReturn> Get_SurveyDetails_ByRRNAsync(string RRN, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Save_ByXML", ReplyAction="http://tempuri.org/Melnemex_Services/Save_ByXMLResponse")]
        System.Threading.Tasks.Task<UploadResult> Save_ByXMLAsync(int RDSAPID, string XML, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Save_Draft", ReplyAction="http://tempuri.org/Melnemex_Services/Save_DraftResponse")]
        System.Threading.Tasks.Task<UploadResult> Save_DraftAsync(int RDSAPID, string XML, SecurityData SecurityData, bool LodgedXML, int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/UpdateRatings", ReplyAction="http://tempuri.org/Melnemex_Services/UpdateRatingsResponse")]
        System.Threading.Tasks.Task<bool> UpdateRatingsAsync(int RDSAPID, RatingsValues values, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/Get_OSA_Details", ReplyAction="http://tempuri.org/Melnemex_Services/Get_OSA_DetailsResponse")]
        System.Threading.Tasks.Task<string> Get_OSA_DetailsAsync(SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetFullUsersList", ReplyAction="http://tempuri.org/Melnemex_Services/GetFullUsersListResponse")]
        System.Threading.Tasks.Task<AssociatedUsers> GetFullUsersListAsync(SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetRDSAPIDsByUserList", ReplyAction="http://tempuri.org/Melnemex_Services/GetRDSAPIDsByUserListResponse")]
        System.Threading.Tasks.Task<RDSAPIDList> GetRDSAPIDsByUserListAsync(System.Collections.ObjectModel.ObservableCollection<User> userList, System.DateTime startDate, System.DateTime endDate, SecurityData securityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetUser_Surveys_Search", ReplyAction="http://tempuri.org/Melnemex_Services/GetUser_Surveys_SearchResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item>> GetUser_Surveys_SearchAsync(int UserID, string SearchText, int Page, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/UploadImage", ReplyAction="http://tempuri.org/Melnemex_Services/UploadImageResponse")]
        System.Threading.Tasks.Task<ImageItem> UploadImageAsync(ImageItem ImageData, SecurityData SecurityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/DownloadImage", ReplyAction="http://tempuri.org/Melnemex_Services/DownloadImageResponse")]
        System.Threading.Tasks.Task<ImageItem> DownloadImageAsync(ImageItem ImageData, SecurityData securityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetImageList", ReplyAction="http://tempuri.org/Melnemex_Services/GetImageListResponse")]
        System.Threading.Tasks.Task<System.Collections.ObjectModel.ObservableCollection<ImageItem>> GetImageListAsync(int rdsapid, SecurityData securityData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Melnemex_Services/GetError", ReplyAction="http://tempuri.org/Melnemex_Services/GetErrorResponse")]
        System.Threading.Tasks.Task<ErrorReturn> GetErrorAsync(SecurityData securityData);
    }
}
