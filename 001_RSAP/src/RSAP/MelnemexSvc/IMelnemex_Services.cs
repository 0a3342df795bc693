/*
 * Service contract of the main survey service as the app calls it (asynchronous Begin/End pairs).
 */
namespace RSAP.RdSAP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RdSAP.Melnemex_Services")]
    public interface Melnemex_Services {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Logon", ReplyAction="http://tempuri.org/Melnemex_Services/LogonResponse")]
        System.IAsyncResult BeginLogon(string Version, string OSVersion, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        LogonClass EndLogon(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Get_UserPermissions", ReplyAction="http://tempuri.org/Melnemex_Services/Get_UserPermissionsResponse")]
        System.IAsyncResult BeginGet_UserPermissions(int UserID, int CompanyID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        Permissions EndGet_UserPermissions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Change_Password", ReplyAction="http://tempuri.org/Melnemex_Services/Change_PasswordResponse")]
        System.IAsyncResult BeginChange_Password(int UserID, string NewPassword, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        bool EndChange_Password(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Get_News", ReplyAction="http://tempuri.org/Melnemex_Services/Get_NewsResponse")]
        System.IAsyncResult BeginGet_News(SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<RdSAPNews> EndGet_News(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Upload_Survey", ReplyAction="http://tempuri.org/Melnemex_Services/Upload_SurveyResponse")]
        System.IAsyncResult BeginUpload_Survey(Survey_Class Survey, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        UploadResult EndUpload_Survey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Upload_Survey_Notes", ReplyAction="http://tempuri.org/Melnemex_Services/Upload_Survey_NotesResponse")]
        System.IAsyncResult BeginUpload_Survey_Notes(Survey_Class Survey, string Notes, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        UploadResult EndUpload_Survey_Notes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Get_Survey_Details", ReplyAction="http://tempuri.org/Melnemex_Services/Get_Survey_DetailsResponse")]
        System.IAsyncResult BeginGet_Survey_Details(string RDSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        Survey_Class EndGet_Survey_Details(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Get_Survey_Details_Notes", ReplyAction="http://tempuri.org/Melnemex_Services/Get_Survey_Details_NotesResponse")]
        System.IAsyncResult BeginGet_Survey_Details_Notes(string RDSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        LoadReturn EndGet_Survey_Details_Notes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Cancel_RecommendationList", ReplyAction="http://tempuri.org/Melnemex_Services/Cancel_RecommendationListResponse")]
        System.IAsyncResult BeginCancel_RecommendationList(int RdSAPID, System.Collections.ObjectModel.ObservableCollection<string> Recommendation, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        UploadResult EndCancel_RecommendationList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Reset_Recommendations", ReplyAction="http://tempuri.org/Melnemex_Services/Reset_RecommendationsResponse")]
        System.IAsyncResult BeginReset_Recommendations(int RdSAPID, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        UploadResult EndReset_Recommendations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Create_Survey_ReportBySurvey", ReplyAction="http://tempuri.org/Melnemex_Services/Create_Survey_ReportBySurveyResponse")]
        System.IAsyncResult BeginCreate_Survey_ReportBySurvey(Survey_Class Survey, int AssessorID, bool Show_Images, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        string EndCreate_Survey_ReportBySurvey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/Get_OSA_Details", ReplyAction="http://tempuri.org/Melnemex_Services/Get_OSA_DetailsResponse")]
        System.IAsyncResult BeginGet_OSA_Details(SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        string EndGet_OSA_Details(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/GetUser_Surveys_Search", ReplyAction="http://tempuri.org/Melnemex_Services/GetUser_Surveys_SearchResponse")]
        System.IAsyncResult BeginGetUser_Surveys_Search(int UserID, string SearchText, int Page, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<UserSurveys_Item> EndGetUser_Surveys_Search(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/UploadImage", ReplyAction="http://tempuri.org/Melnemex_Services/UploadImageResponse")]
        System.IAsyncResult BeginUploadImage(ImageItem ImageData, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        ImageItem EndUploadImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/DownloadImage", ReplyAction="http://tempuri.org/Melnemex_Services/DownloadImageResponse")]
        System.IAsyncResult BeginDownloadImage(ImageItem ImageData, SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        ImageItem EndDownloadImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/DeleteImage", ReplyAction="http://tempuri.org/Melnemex_Services/DeleteImageResponse")]
        System.IAsyncResult BeginDeleteImage(ImageItem ImageData, SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        ImageItem EndDeleteImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/GetImageList", ReplyAction="http://tempuri.org/Melnemex_Services/GetImageListResponse")]
        System.IAsyncResult BeginGetImageList(int rdsapid, SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<ImageItem> EndGetImageList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/UploadFile", ReplyAction="http://tempuri.org/Melnemex_Services/UploadFileResponse")]
        System.IAsyncResult BeginUploadFile(FileItem FileData, SecurityData SecurityData, System.AsyncCallback callback, object asyncState);
        
        FileItem EndUploadFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/DownloadFile", ReplyAction="http://tempuri.org/Melnemex_Services/DownloadFileResponse")]
        System.IAsyncResult BeginDownloadFile(FileItem FileData, SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        FileItem EndDownloadFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/GetFileList", ReplyAction="http://tempuri.org/Melnemex_Services/GetFileListResponse")]
        System.IAsyncResult BeginGetFileList(int rdsapid, SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<FileItem> EndGetFileList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Melnemex_Services/GetError", ReplyAction="http://tempuri.org/Melnemex_Services/GetErrorResponse")]
        System.IAsyncResult BeginGetError(SecurityData securityData, System.AsyncCallback callback, object asyncState);
        
        ErrorReturn EndGetError(System.IAsyncResult result);
    }
}
