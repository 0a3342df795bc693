/*
 * Data contracts of the main survey service (Melnemex_Services): sign-in, permissions, news, survey
 * upload/load results, images, files and the online survey list. Shared by the app's clients and,
 * linked, by the local replacement server in stubs/Services.
 */
namespace RSAP.RdSAP {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityData", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class SecurityData : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Encrypt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogonClass", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class LogonClass : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firstname { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lastname { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MelnemexNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Guid { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Permissions", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class Permissions : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_ChangePassword { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_Create { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_ImportXML { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_Lodge { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_OpenOnline { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_SaveOnline { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_SeeStack { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_SelectPCDF { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Can_UpdateAddress { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_Admin { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_BetaAccess { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_ECO { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_EPC { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_GreenDeal { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_OA { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Has_Retrofit { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Require_PasswordChange { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadResult", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class UploadResult : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewSurvey { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoadReturn", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class LoadReturn : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Survey_Class survey { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string notes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorMessage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RdSAPNews", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class RdSAPNews : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string News_Title { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string News_Date { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string News_Content { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImageItem", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class ImageItem : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RDSAPID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PictureName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PictureType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptureDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPSLocation { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] PictureBytes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UploadDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileItem", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class FileItem : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RDSAPID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileExtension { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileBytes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UploadDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSurveys_Item", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class UserSurveys_Item : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RDSAPID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerRef1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssessorName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string STRONumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectionDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RRN { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurveyType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Country { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lodged { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LodgedStatus { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorReturn", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class ErrorReturn : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PCDF_Return", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class PCDF_Return : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PCDFData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }

    // Contracts of operations only the Task-based client (AlveTix.Melnemex_ServicesClient) declares; the app reads no member of them.
    [System.Runtime.Serialization.DataContractAttribute(Name="RdSAPDocuments", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class RdSAPDocuments : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnRecommendsations", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class ReturnRecommendsations : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AssessorDetail", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class AssessorDetail : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AssessorInsurance", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class AssessorInsurance : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSurveys", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class UserSurveys : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingsValues", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class RatingsValues : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociatedUsers", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class AssociatedUsers : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RDSAPIDList", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class RDSAPIDList : object { }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public partial class User : object { }
}
