/*
 * Stand-ins for the lodgement service (ILodgement at /Lodgement.svc) and the XML download service
 * (IXMLDownload at /XMLDownload.svc). A lodgement checks the report XML (EPC, EPR and RAR send
 * one), assigns an RRN dddd-dddd-dddd-dddd-dddd, writes it into the XML and keeps the record in
 * Lodgements/<RdSapID>.xml; the stored survey, if any, is marked lodged with that RRN. A survey is
 * lodged once: a second lodgement gets error 28. The XML download returns the kept XML by RRN, or
 * by RdSAP ID when no RRN is given.
 */
using System.ServiceModel;
using System.Xml.Linq;
using RSAP.LodgementSvc;
using RSAP.XMLDownloadSvc;
using SoapCore;
using Errors = RSAP.LodgementSvc.Errors;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "ILodgement", Namespace = "http://tempuri.org/")]
    public interface ILodgementServer
    {
        [OperationContract] LodgementResult MelnemexLodge(MelnemexRequestClass LodgementData);
    }

    [ServiceContract(Name = "IXMLDownload", Namespace = "http://tempuri.org/")]
    public interface IXMLDownloadServer
    {
        [OperationContract] XMLResult XMLDownload(XMLRequest request);
    }

    public class Lodgement
    {
        public string RRN { get; set; }
        public int RdSapID { get; set; }
        public string Assessment { get; set; }
        public DateTime Lodged { get; set; }
        public string Xml { get; set; }
    }

    public class LodgementServer : ILodgementServer, IXMLDownloadServer
    {
        public const int AlreadyLodged = 28, InvalidXml = 100;
        const string Folder = "Lodgements";
        static readonly object gate = new object();
        readonly Store store;

        public LodgementServer(Store store) { this.store = store; }

        public static void Map(WebApplication app)
        {
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<ILodgementServer>(o => { o.Path = "/Lodgement.svc"; o.SoapSerializer = SoapSerializer.DataContractSerializer; });
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<IXMLDownloadServer>(o => { o.Path = "/XMLDownload.svc"; o.SoapSerializer = SoapSerializer.DataContractSerializer; });
        }

        static LodgementResult Refused(int code, string text) =>
            new LodgementResult { Errors = { new Errors { ErrorCode = code, ErrorText = text } } };

        public LodgementResult MelnemexLodge(MelnemexRequestClass LodgementData)
        {
            var request = LodgementData;
            XDocument xml = null;
            if (request?.Selection == null) return Refused(InvalidXml, "No lodgement request was sent");
            if (request.Selection.Assessment is AssessmentAssessmentType.EPC or AssessmentAssessmentType.EPR or AssessmentAssessmentType.RAR)
            {
                try { xml = XDocument.Parse(request.XML ?? ""); }
                catch (System.Xml.XmlException e) { return Refused(InvalidXml, "The XML is not well formed: " + e.Message); }
                if (xml.Root.Name.LocalName != "RdSAP-Report" || !xml.Descendants(xml.Root.Name.Namespace + "RRN").Any())
                    return Refused(InvalidXml, "The XML is not an RdSAP report");
            }
            lock (gate)
            {
                var previous = store.Load<Lodgement>(Folder, request.RdSapID + ".xml");
                if (previous != null)
                    return Refused(AlreadyLodged, "This assessment has already been lodged, RRN " + previous.RRN);
                var taken = store.All<Lodgement>(Folder).Select(l => l.RRN).ToHashSet();
                string rrn;
                do rrn = string.Join("-", Enumerable.Range(0, 5).Select(_ => Random.Shared.Next(10000).ToString("D4")));
                while (taken.Contains(rrn));
                if (xml != null)
                    foreach (var e in xml.Descendants(xml.Root.Name.Namespace + "RRN")) e.Value = rrn;
                store.Save(new Lodgement { RRN = rrn, RdSapID = request.RdSapID, Assessment = request.Selection.Assessment.ToString(), Lodged = DateTime.Now, Xml = xml?.ToString() }, Folder, request.RdSapID + ".xml");
                var survey = store.Load<RdSAP.Survey_Class>("Surveys", request.RdSapID + ".xml");
                if (survey != null)
                {
                    survey.General.RRN = rrn;
                    survey.Info.Success = 1;
                    store.Save(survey, "Surveys", request.RdSapID + ".xml");
                }
                return new LodgementResult { Success = true, RRN = rrn };
            }
        }

        public XMLResult XMLDownload(XMLRequest request)
        {
            var found = store.All<Lodgement>(Folder).FirstOrDefault(l => string.IsNullOrWhiteSpace(request?.RRN) ? l.RdSapID == request?.RDSAPID : l.RRN == request.RRN.Trim());
            if (found?.Xml == null)
                return new XMLResult { Errors = { new XMLDownloadSvc.Errors { ErrorCode = 404, ErrorText = "No lodged XML was found for " + (request?.RRN ?? request?.RDSAPID.ToString()) } } };
            return new XMLResult { Success = true, Data = found.Xml };
        }
    }
}
