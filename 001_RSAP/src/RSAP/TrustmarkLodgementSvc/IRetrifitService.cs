/*
 * The retrofit (Trustmark) lodgement service that RetrifitServiceClient calls: its contract and
 * data contracts. CreateLodgement sends a survey's report files (the PDFs the assessor has
 * produced) to be kept with its lodgement; the other operations check an assessor, a survey or a
 * code and keep tenure details and attachments.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RSAP.TrustmarkLodgementSvc
{
    [ServiceContract(Name = "IRetrifitService", Namespace = "http://tempuri.org/")]
    public interface IRetrifitService
    {
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginCreateLodgement(LodgementRequest requestobject, AsyncCallback callback, object asyncState);
        LodgementResponse EndCreateLodgement(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginIsRegisteredRetrofitAssessor(SecurityData requestobject, AsyncCallback callback, object asyncState);
        ValidationResponse EndIsRegisteredRetrofitAssessor(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginIsLodge(SecurityData requestobject, int RDSAPID, AsyncCallback callback, object asyncState);
        ValidationResponse EndIsLodge(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginSaveTenureDetails(SecurityData requestobject, TenureDetail tenureDetail, int RDSAPID, AsyncCallback callback, object asyncState);
        RequestResponse EndSaveTenureDetails(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginGetTenureDetails(SecurityData requestobject, int RDSAPID, AsyncCallback callback, object asyncState);
        RequestResponse EndGetTenureDetails(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginSaveRDSAPIDForRetrofit(SecurityData requestobject, int RDSAPID, AsyncCallback callback, object asyncState);
        ValidationResponse EndSaveRDSAPIDForRetrofit(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginIsRetrofitRDSAPID(SecurityData requestobject, int RDSAPID, AsyncCallback callback, object asyncState);
        ValidationResponse EndIsRetrofitRDSAPID(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginIsCodeValid(SecurityData requestobject, string CheckId, AsyncCallback callback, object asyncState);
        ValidationResponse EndIsCodeValid(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginAttachToLodgement(AttachmentRequest requestobject, AsyncCallback callback, object asyncState);
        LodgementResponse EndAttachToLodgement(IAsyncResult result);
        [OperationContract(AsyncPattern = true)] IAsyncResult BeginGetLodgementAttachments(AttachmentRequest requestobject, AsyncCallback callback, object asyncState);
        LodgementAttachments EndGetLodgementAttachments(IAsyncResult result);
    }

    [DataContract(Name = "ReportType", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public enum ReportType : int
    {
        [EnumMember] EPR = 0,
        [EnumMember] RAR = 1,
        [EnumMember] RCR = 2,
        [EnumMember] SurveyNotes = 3,
    }

    /// <summary>The caller of the retrofit service: the partner security with the assessor's number and user ID.</summary>
    [DataContract(Name = "SecurityData", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class SecurityData
    {
        [DataMember] public string AssessorNo { get; set; }
        [DataMember] public string Encrypt { get; set; }
        [DataMember] public string TransactionID { get; set; }
        [DataMember] public int UserID { get; set; }
    }

    [DataContract(Name = "Reports", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class Reports
    {
        [DataMember] public byte[] fileData { get; set; }
        [DataMember] public string filename { get; set; }
        [DataMember] public ReportType reportType { get; set; }
    }

    [DataContract(Name = "LodgementRequest", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class LodgementRequest
    {
        [DataMember] public int RDSAPID { get; set; }
        [DataMember] public Reports[] reports { get; set; }
        [DataMember] public SecurityData securityobject { get; set; }
    }

    [DataContract(Name = "AttachmentRequest", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class AttachmentRequest
    {
        [DataMember] public int RDSAPID { get; set; }
        [DataMember] public Reports[] reports { get; set; }
        [DataMember] public SecurityData securityobject { get; set; }
    }

    [DataContract(Name = "TenureDetail", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class TenureDetail
    {
        [DataMember] public string Tenure { get; set; }
    }

    [DataContract(Name = "LodgementResponse", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class LodgementResponse
    {
        [DataMember] public string Message { get; set; }
        [DataMember] public bool Success { get; set; }
    }

    [DataContract(Name = "ValidationResponse", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class ValidationResponse
    {
        [DataMember] public string Message { get; set; }
        [DataMember] public bool Valid { get; set; }
    }

    [DataContract(Name = "RequestResponse", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class RequestResponse
    {
        [DataMember] public string Message { get; set; }
        [DataMember] public bool Success { get; set; }
        [DataMember] public TenureDetail tenureDetail { get; set; }
    }

    [DataContract(Name = "LodgementAttachments", Namespace = "http://schemas.datacontract.org/2004/07/TrustmarkLodgement")]
    public class LodgementAttachments
    {
        [DataMember] public Reports[] reports { get; set; }
        [DataMember] public bool Success { get; set; }
    }

    public class CompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public T Result { get { RaiseExceptionIfNecessary(); return (T)results[0]; } }
    }

    public class CreateLodgementCompletedEventArgs : CompletedEventArgs<LodgementResponse> { public CreateLodgementCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class IsRegisteredRetrofitAssessorCompletedEventArgs : CompletedEventArgs<ValidationResponse> { public IsRegisteredRetrofitAssessorCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class IsLodgeCompletedEventArgs : CompletedEventArgs<ValidationResponse> { public IsLodgeCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class SaveTenureDetailsCompletedEventArgs : CompletedEventArgs<RequestResponse> { public SaveTenureDetailsCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class GetTenureDetailsCompletedEventArgs : CompletedEventArgs<RequestResponse> { public GetTenureDetailsCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class SaveRDSAPIDForRetrofitCompletedEventArgs : CompletedEventArgs<ValidationResponse> { public SaveRDSAPIDForRetrofitCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class IsRetrofitRDSAPIDCompletedEventArgs : CompletedEventArgs<ValidationResponse> { public IsRetrofitRDSAPIDCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class IsCodeValidCompletedEventArgs : CompletedEventArgs<ValidationResponse> { public IsCodeValidCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class AttachToLodgementCompletedEventArgs : CompletedEventArgs<LodgementResponse> { public AttachToLodgementCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
    public class GetLodgementAttachmentsCompletedEventArgs : CompletedEventArgs<LodgementAttachments> { public GetLodgementAttachmentsCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
}
