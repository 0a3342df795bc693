/*
 * Data contracts of the lodgement service that ILodgement and its callers name: the lodgement
 * request (MelnemexRequestClass: the report's selection, the partner security, the survey's
 * RdSAP ID and its XML), the result (the RRN, or the errors with their codes) and the
 * XxxCompletedEventArgs of the client.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RSAP.LodgementSvc
{
    [DataContract(Name = "Assessment.AssessmentType", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public enum AssessmentAssessmentType : int
    {
        [EnumMember] EPC = 0,
        [EnumMember] EPR = 1,
        [EnumMember] RAR = 2,
        [EnumMember] RCR = 3,
        [EnumMember] LRA = 4,
    }

    [DataContract(Name = "SecurityClass", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class SecurityClass
    {
        [DataMember] public string Encryption { get; set; }
        [DataMember] public string Transaction { get; set; }
    }

    [DataContract(Name = "SelectionClass", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class SelectionClass
    {
        [DataMember] public AssessmentAssessmentType Assessment { get; set; }
        [DataMember] public CountryCountryType Country { get; set; }
        [DataMember] public EnvironmentEnviornmentType Evironment { get; set; }
        [DataMember] public CountrylanguagelanguageType language { get; set; }
    }

    [DataContract(Name = "MelnemexRequestClass", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class MelnemexRequestClass
    {
        [DataMember] public string AssessorNo { get; set; }
        [DataMember] public int RdSapID { get; set; }
        [DataMember] public SecurityClass Security { get; set; }
        [DataMember] public SelectionClass Selection { get; set; }
        [DataMember] public string XML { get; set; }
    }

    [DataContract(Name = "LodgementRequest", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class LodgementRequest
    {
        [DataMember] public SecurityClass Security { get; set; }
        [DataMember] public SelectionClass Selection { get; set; }
        [DataMember] public string XML { get; set; }
    }

    [DataContract(Name = "UploadRequest", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class UploadRequest
    {
        [DataMember] public SecurityClass Security { get; set; }
        [DataMember] public string XML { get; set; }
    }

    [DataContract(Name = "Errors", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class Errors
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ErrorText { get; set; }
    }

    [DataContract(Name = "LodgementResult", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class LodgementResult
    {
        [DataMember] public ObservableCollection<Errors> Errors { get; set; } = new ObservableCollection<Errors>();
        [DataMember] public string RRN { get; set; }
        [DataMember] public bool Success { get; set; }
    }

    [DataContract(Name = "UploadResult", Namespace = "http://schemas.datacontract.org/2004/07/LodgementService")]
    public class UploadResult
    {
        [DataMember] public ObservableCollection<Errors> Errors { get; set; } = new ObservableCollection<Errors>();
        [DataMember] public bool Success { get; set; }
    }

    public class MelnemexLodgeCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public MelnemexLodgeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public LodgementResult Result { get { RaiseExceptionIfNecessary(); return (LodgementResult)results[0]; } }
    }
}
