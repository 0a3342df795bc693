/*
 * The PDF service: its contract (IPdfService), data contracts and event-based client. A request
 * selects a report (assessment type, draft or lodged, country, language, its XML or its RRN and
 * RdSAP ID); the result links to the created PDF, or carries the errors. RSAP.Services.GetPdfService
 * holds the app's one client.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RSAP.PDFService
{
    [DataContract(Name = "Assessment.AssessmentType", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public enum AssessmentAssessmentType : int
    {
        [EnumMember] EPC = 0,
        [EnumMember] EPR = 1,
        [EnumMember] RAR = 2,
        [EnumMember] RCR = 3,
        [EnumMember] LRA = 4,
    }

    [DataContract(Name = "Assessment.DataType", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public enum AssessmentDataType : int
    {
        [EnumMember] Draft = 0,
        [EnumMember] Lodged = 1,
        [EnumMember] DRAFT = 2,
        [EnumMember] FULL = 3,
    }

    [DataContract(Name = "Country.CountryType", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public enum CountryCountryType : int
    {
        [EnumMember] England = 1,
        [EnumMember] Wales = 2,
        [EnumMember] Scotland = 3,
        [EnumMember] NorthenIreland = 4,
    }

    [DataContract(Name = "Country.language.languageType", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public enum CountrylanguagelanguageType : int
    {
        [EnumMember] English = 0,
        [EnumMember] Welsh = 1,
    }

    [DataContract(Name = "Environment.EnviornmentType", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public enum EnvironmentEnviornmentType : int
    {
        [EnumMember] LIVE = 0,
        [EnumMember] UAT = 1,
        [EnumMember] OTE = 2,
        [EnumMember] DEV = 3,
    }

    [DataContract(Name = "SecurityClass", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public class SecurityClass
    {
        [DataMember] public string Encryption { get; set; }
        [DataMember] public string Transaction { get; set; }
    }

    [DataContract(Name = "SelectionClass", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public class SelectionClass
    {
        [DataMember] public string AdditionalReportUrl { get; set; }
        [DataMember] public AssessmentAssessmentType Assessment { get; set; }
        [DataMember] public string AssessorNo { get; set; }
        [DataMember] public CountryCountryType Country { get; set; }
        [DataMember] public EnvironmentEnviornmentType Evironment { get; set; }
        [DataMember] public AssessmentDataType PDFType { get; set; }
        [DataMember] public string RRN { get; set; }
        [DataMember] public string RdSapID { get; set; }
        [DataMember] public string XML { get; set; }
        [DataMember] public CountrylanguagelanguageType language { get; set; }
    }

    [DataContract(Name = "PDFRequest", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public class PDFRequest
    {
        [DataMember] public SecurityClass Security { get; set; }
        [DataMember] public SelectionClass Selection { get; set; }
    }

    [DataContract(Name = "Errors", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public class Errors
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ErrorText { get; set; }
    }

    [DataContract(Name = "PDFResult", Namespace = "http://schemas.datacontract.org/2004/07/PdfService")]
    public class PDFResult
    {
        [DataMember] public ObservableCollection<Errors> Errors { get; set; } = new ObservableCollection<Errors>();
        [DataMember] public bool PDFCreated { get; set; }
        [DataMember] public string PDFLink { get; set; }
    }

    [ServiceContract(Name = "IPdfService", Namespace = "http://tempuri.org/")]
    public interface IPdfService
    {
        [OperationContract] Task<PDFResult> PDFDownload1Async(PDFRequest request);
    }

    public class PDFDownload1CompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public PDFDownload1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PDFResult Result { get { RaiseExceptionIfNecessary(); return (PDFResult)results[0]; } }
    }

    public class PdfServiceClient : ClientBase<IPdfService>
    {
        public PdfServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<PDFDownload1CompletedEventArgs> PDFDownload1Completed;

        public void PDFDownload1Async(PDFRequest request) =>
            Channel.PDFDownload1Async(request).ContinueWith(t =>
                PDFDownload1Completed?.Invoke(this, new PDFDownload1CompletedEventArgs(t.IsFaulted ? null : new object[] { t.Result }, t.Exception?.InnerException, false, null)));
    }
}
