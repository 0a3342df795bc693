/*
 * Stand-in for the report service (IReports, SOAP, at "/" beside the main service, told apart by
 * its SOAP action): Create_SAP_Report writes the SAP worksheet it is sent (each section's boxes)
 * and Create_EPR the EPR figures and measures, each as a plain PDF in the data folder's
 * Documents/, and answers the document's path under the document address. The PDF service
 * (IPdfService at /PdfService.svc) writes the report it is asked for from the XML it is sent, else
 * the lodged XML of its RRN or RdSAP ID, else the survey saved under that RdSAP ID (every value of
 * the XML, one a line), and links to it.
 */
using System.Collections;
using System.ServiceModel;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using RSAP.PDFService;
using RSAP.ReportsService;
using SoapCore;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "IReports", Namespace = "http://tempuri.org/")]
    public interface IReportsServer
    {
        [OperationContract] string Create_EPR(EPR_Data data, string transactionId, string encript);
        [OperationContract] string Create_SAP_Report(Box2012 worksheet, AdditionalDetails details);
    }

    [ServiceContract(Name = "IPdfService", Namespace = "http://tempuri.org/")]
    public interface IPdfServer
    {
        [OperationContract] PDFResult PDFDownload1(PDFRequest request);
    }

    public class ReportsServer : IReportsServer
    {
        readonly Store store;

        public ReportsServer(Store store) { this.store = store; }

        public static void Map(WebApplication app) =>
            app.UseWhen(c => c.Request.Headers["SOAPAction"].ToString().Contains("/IReports/"),
                branch => branch.UseSoapEndpoint<IReportsServer>(o => { o.Path = "/"; o.SoapSerializer = SoapSerializer.DataContractSerializer; }));

        /// <summary>Writes a plain PDF of the title and lines to path (created folders and all).</summary>
        public static void WritePdf(string path, string title, IEnumerable<string> lines)
        {
            GlobalFontSettings.FontResolver ??= new DejaVuFontResolver();
            var doc = new PdfDocument();
            XGraphics gfx = null;
            var font = new XFont("DejaVu Sans", 9);
            double y = double.MaxValue;
            foreach (var (text, size) in new[] { (title, 14.0) }.Concat(lines.Select(l => (l, 9.0))))
            {
                if (y > 800) { gfx = XGraphics.FromPdfPage(doc.AddPage()); y = 40; }
                gfx.DrawString(text ?? "", size == 9 ? font : new XFont("DejaVu Sans", size), XBrushes.Black, 40, y);
                y += size + 5;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            doc.Save(path);
        }

        // One line per simple value of an object: "Name: value" (lists joined).
        static IEnumerable<string> Values(object o) => o == null ? Enumerable.Empty<string>() :
            o.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => (p.Name, Value: p.GetValue(o)))
                .Where(p => p.Value is string || p.Value is ValueType || p.Value is IEnumerable)
                .Select(p => p.Name + ": " + (p.Value is IEnumerable list && p.Value is not string ? string.Join("  ", list.Cast<object>()) : p.Value));

        string Save(string folder, string name, string title, IEnumerable<string> lines)
        {
            WritePdf(store.PathOf(Path.Combine("Documents", folder), name), title, lines);
            return folder + "/" + name;
        }

        public string Create_SAP_Report(Box2012 worksheet, AdditionalDetails details)
        {
            if (worksheet == null) return "Error Message: no worksheet was sent";
            var lines = new List<string> { $"RdSAP ID {details?.RdSapid}   Assessor {details?.Assessor?.FirstName} {details?.Assessor?.LastName} ({details?.Assessor?.MelnemexNumber})", "" };
            foreach (var section in typeof(Box2012).GetProperties().Where(p => p.PropertyType.IsClass && p.PropertyType != typeof(string)))
            {
                lines.Add(section.Name.Replace('_', ' '));
                lines.AddRange(Values(section.GetValue(worksheet)).Select(l => "    " + l));
            }
            return Save("Reports", $"{details?.RdSapid}-SAP-Worksheet-{DateTime.Now:yyyyMMddHHmmss}.pdf", "SAP 2012 Worksheet", lines);
        }

        public string Create_EPR(EPR_Data data, string transactionId, string encript)
        {
            if (data == null) return "Error Message: no EPR data was sent";
            var lines = Values(data).Where(l => !l.StartsWith(nameof(EPR_Data.MeasureList))).ToList();
            foreach (var measure in data.MeasureList ?? new())
                lines.AddRange(new[] { "" }.Concat(Values(measure)));
            return Save("EPR_Reports", data.RDSAPIDv + (data.Draft ? "-Draft_EPR.pdf" : "-Lodged_EPR.pdf"), "Energy Performance Report", lines);
        }
    }

    public class PdfServer : IPdfServer
    {
        readonly Store store;
        readonly IHttpContextAccessor http;

        public PdfServer(Store store, IHttpContextAccessor http) { this.store = store; this.http = http; }

        public static void Map(WebApplication app) =>
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<IPdfServer>(o => { o.Path = "/PdfService.svc"; o.SoapSerializer = SoapSerializer.DataContractSerializer; });

        public PDFResult PDFDownload1(PDFRequest request)
        {
            var s = request?.Selection;
            var xml = s?.XML;
            if (string.IsNullOrWhiteSpace(xml))
                xml = store.All<Lodgement>("Lodgements").FirstOrDefault(l => !string.IsNullOrWhiteSpace(s?.RRN) ? l.RRN == s.RRN : l.RdSapID.ToString() == s?.RdSapID)?.Xml;
            var survey = store.PathOf("Surveys", s?.RdSapID + ".xml"); // RCVSR sends no XML and lodges none: its report is the survey the app saved
            if (string.IsNullOrWhiteSpace(xml) && File.Exists(survey))
                xml = File.ReadAllText(survey);
            if (string.IsNullOrWhiteSpace(xml))
                return new PDFResult { Errors = { new PDFService.Errors { ErrorCode = 404, ErrorText = "No report data was found for " + (s?.RRN ?? s?.RdSapID) } } };
            var lodged = s.PDFType is AssessmentDataType.Lodged or AssessmentDataType.FULL ? "Lodged" : "Draft";
            var id = string.IsNullOrWhiteSpace(s.RdSapID) ? s.RRN : s.RdSapID;
            var (folder, name) = s.Assessment switch
            {
                AssessmentAssessmentType.RAR => ("Lodgements/Retrofit", $"{id}-Retrofit-Assessment-{lodged}.pdf"),
                AssessmentAssessmentType.RCR => ("Lodgements/Retrofit", $"{id}-RCVSR-{lodged}.pdf"),
                AssessmentAssessmentType.LRA => ("Lodgements/Legionella", $"{id}-LRA-{lodged}.pdf"),
                var other => (other.ToString(), $"{id}-{other}-{lodged}.pdf"),
            };
            var lines = XDocument.Parse(xml).Descendants().Where(e => !e.HasElements && e.Value.Trim() != "").Select(e => e.Name.LocalName + ": " + e.Value.Trim());
            ReportsServer.WritePdf(store.PathOf(Path.Combine("Documents", folder), name), $"{s.Assessment} report ({lodged})", lines);
            var r = http.HttpContext.Request;
            return new PDFResult { PDFCreated = true, PDFLink = $"{r.Scheme.ToUpperInvariant()}://{r.Host}/{folder}/{name}" }; // in capitals: the app turns "http:" into "https:", which this local server does not speak
        }
    }
}
