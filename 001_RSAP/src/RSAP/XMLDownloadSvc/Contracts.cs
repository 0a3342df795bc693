/*
 * The XML download service: its contract (IXMLDownload), data contracts and event-based client.
 * A request names a lodged report by its RRN (or the survey's RdSAP ID) with the report type and
 * country; the result carries the lodged XML, or the errors. RSAP.Services.XMLDownload holds the
 * app's one client.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RSAP.XMLDownloadSvc
{
    [DataContract(Name = "DownLoadType.Type", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public enum DownLoadTypeType : int
    {
        [EnumMember] Local = 0,
        [EnumMember] Register = 1,
    }

    [DataContract(Name = "SecurityClass", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class SecurityClass
    {
        [DataMember] public string Encryption { get; set; }
        [DataMember] public string Transaction { get; set; }
    }

    [DataContract(Name = "SelectionClass", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class SelectionClass
    {
        [DataMember] public int Country { get; set; }
        [DataMember] public DownLoadTypeType DownLoadType { get; set; }
        [DataMember] public string ReportType { get; set; }
    }

    [DataContract(Name = "CredentialsClass", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class CredentialsClass
    {
        [DataMember] public string MelnemexPWD { get; set; }
        [DataMember] public string MelnemexUID { get; set; }
    }

    [DataContract(Name = "XMLRequest", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class XMLRequest
    {
        [DataMember] public string Assessor { get; set; }
        [DataMember] public CredentialsClass MelnemexCredentials { get; set; }
        [DataMember] public int RDSAPID { get; set; }
        [DataMember] public string RRN { get; set; }
        [DataMember] public SecurityClass Security { get; set; }
        [DataMember] public SelectionClass Selection { get; set; }
    }

    [DataContract(Name = "Errors", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class Errors
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ErrorText { get; set; }
    }

    [DataContract(Name = "XMLResult", Namespace = "http://schemas.datacontract.org/2004/07/XMLDownloadService")]
    public class XMLResult
    {
        [DataMember] public string Data { get; set; }
        [DataMember] public ObservableCollection<Errors> Errors { get; set; } = new ObservableCollection<Errors>();
        [DataMember] public bool Success { get; set; }
    }

    [ServiceContract(Name = "IXMLDownload", Namespace = "http://tempuri.org/")]
    public interface IXMLDownload
    {
        [OperationContract] Task<XMLResult> XMLDownloadAsync(XMLRequest request);
    }

    public class XMLDownloadCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public XMLDownloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public XMLResult Result { get { RaiseExceptionIfNecessary(); return (XMLResult)results[0]; } }
    }

    public class XMLDownloadClient : ClientBase<IXMLDownload>
    {
        public XMLDownloadClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<XMLDownloadCompletedEventArgs> XMLDownloadCompleted;

        public void XMLDownloadAsync(XMLRequest request) =>
            Channel.XMLDownloadAsync(request).ContinueWith(t =>
                XMLDownloadCompleted?.Invoke(this, new XMLDownloadCompletedEventArgs(t.IsFaulted ? null : new object[] { t.Result }, t.Exception?.InnerException, false, null)));
    }
}
