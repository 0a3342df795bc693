/*
 * Stand-ins for the assessor's online storage (OSA): the retrofit lodgement service
 * (IRetrifitService at /RetrifitService.svc), whose CreateLodgement keeps the report files it is
 * sent in the data folder's OSA/<assessor number>/<RdSAP ID>/, and the photo service's
 * Check_Directory (JSON at /Service1.svc/Check_Directory), which answers "OK" for a registered
 * assessor's number and makes that assessment's folder.
 */
using System.ServiceModel;
using RSAP.TrustmarkLodgementSvc;
using SoapCore;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "IRetrifitService", Namespace = "http://tempuri.org/")]
    public interface ITrustmarkServer
    {
        [OperationContract] LodgementResponse CreateLodgement(LodgementRequest requestobject);
    }

    public class TrustmarkServer : ITrustmarkServer
    {
        readonly Store store;

        public TrustmarkServer(Store store) { this.store = store; }

        // The folder of a registered assessor's assessment, or null.
        static string Folder(Store store, string assessorNo, string assessment) =>
            store.Users().Any(u => !string.IsNullOrWhiteSpace(assessorNo) && u.MelnemexNumber == assessorNo)
                ? store.Dir(Path.Combine("OSA", Path.GetFileName(assessorNo), Path.GetFileName(assessment))) : null;

        public static void Map(WebApplication app, Store store)
        {
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<ITrustmarkServer>(o => { o.Path = "/RetrifitService.svc"; o.SoapSerializer = SoapSerializer.DataContractSerializer; });
            app.MapPost("/Service1.svc/Check_Directory", (DirectCheck r) =>
                new { Check_DirectoryResult = Folder(store, r.Request?.MelnemexNo, r.Request?.Assessment) != null ? "OK" : "Directory not found" });
        }

        public LodgementResponse CreateLodgement(LodgementRequest requestobject)
        {
            var folder = Folder(store, requestobject?.securityobject?.AssessorNo, requestobject?.RDSAPID.ToString());
            if (folder == null) return new LodgementResponse { Message = "Unknown assessor" };
            foreach (var report in requestobject.reports ?? Array.Empty<Reports>())
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(report.filename ?? report.reportType + ".pdf")), report.fileData ?? Array.Empty<byte>());
            return new LodgementResponse { Success = true, Message = (requestobject.reports?.Length ?? 0) + " report(s) saved" };
        }

        public record DirectCheck(DirectoryCheck Request);
        public record DirectoryCheck(string MelnemexNo, string Assessment, string TransactionID, string Encrypt);
    }
}
