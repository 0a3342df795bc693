using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Linq;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.CalculationService;
using RSAP.LodgementSvc;
using RSAP.ReportsService;
using RSAP.XMLDownloadSvc;
using RSAP.Services;
using Xunit;
using static RSAP.Tests.MainServiceTests;

namespace RSAP.Tests
{
    // The calculation, lodgement, XML download and report services through the app's own clients,
    // against the local replacement server.
    [Collection("Local server")]
    public class LodgementServiceTests
    {
        static readonly XNamespace Ns = "http://www.epcregister.com/xsd/rdsap";

        static RdSAP.Survey_Class Survey(int id)
        {
            var survey = RatingTests.UninsulatedSemi();
            survey.General.RdSapID = id;
            survey.General.AddressLine1 = "12 Oak Road";
            survey.General.PostCode = "AB1 2CD";
            return survey;
        }

        // The survey as the calculation service takes it (as SurveyFunctions.ConvertSurvey does).
        static CalculationService.Survey_Class ForService(RdSAP.Survey_Class survey)
        {
            var stream = new MemoryStream();
            new DataContractSerializer(typeof(RdSAP.Survey_Class)).WriteObject(stream, survey);
            stream.Position = 0;
            return (CalculationService.Survey_Class)new DataContractSerializer(typeof(CalculationService.Survey_Class)).ReadObject(stream);
        }

        static async Task<string> Xml(RdSAP.Survey_Class survey)
        {
            var c = CalcService.Instance.ServiceClient;
            var e = await Call<RdSapCalculationForXmlUsingSurveyCompletedEventArgs>(h => c.RdSapCalculationForXmlUsingSurveyCompleted += h,
                () => c.RdSapCalculationForXmlUsingSurveyAsync(ForService(survey), new ObservableCollection<string>(), CalcService.Instance.Transaction, CalcService.Instance.Encript));
            Assert.True(e.Result.Success, e.Result.ErrorMessage);
            return e.Result.Xml;
        }

        [Fact]
        public async Task SurveyGivesReportXmlWithItsRatings()
        {
            var expected = new Function2012().CalculateNow(Survey(5001), new List<string>(), true);
            var doc = XDocument.Parse(await Xml(Survey(5001)));
            Assert.Equal(((int)System.Math.Round(expected.SAPRating)).ToString(), doc.Descendants(Ns + "Energy-Rating-Current").Single().Value);
            Assert.Equal(((int)System.Math.Round(expected.PSAPRating)).ToString(), doc.Descendants(Ns + "Energy-Rating-Potential").Single().Value);
            Assert.Equal("12 Oak Road", doc.Descendants(Ns + "Address-Line-1").Single().Value);
            Assert.Equal("85", doc.Descendants(Ns + "Total-Floor-Area").Single().Value);
            Assert.NotEmpty(doc.Descendants(Ns + "Suggested-Improvements").Elements());
        }
    
        static async Task<LodgementResult> Lodge(MelnemexRequestClass request)
        {
            var c = LodgementService.Instance.ServiceClient;
            return (await Call<MelnemexLodgeCompletedEventArgs>(h => c.MelnemexLodgeCompleted += h, () => c.MelnemexLodgeAsync(request))).Result;
        }

        static async Task<XMLResult> Download(string rrn, int rdSapId)
        {
            var service = XMLDownload.Instance;
            var request = new XMLRequest
            {
                RRN = rrn, RDSAPID = rdSapId, Security = service.ServiceSecurity, MelnemexCredentials = service.GetCredentials(),
                Selection = service.GetXMLSelection(MyEnums.SurveyObjectEnums.SurveyType.EPC, MyEnums.SurveyEnums.CountryCode.England, DownLoadTypeType.Local)
            };
            return (await Call<XMLDownloadCompletedEventArgs>(h => service.ServiceClient.XMLDownloadCompleted += h, () => service.ServiceClient.XMLDownloadAsync(request))).Result;
        }

        [Fact]
        public async Task LodgementGivesRrnOnceAndDownloadReturnsTheXml()
        {
            var request = LodgementService.Instance.GetRequest(AssessmentAssessmentType.EPC, 5002);
            request.XML = await Xml(Survey(5002));
            var lodged = await Lodge(request);
            Assert.Empty(lodged.Errors);
            Assert.Matches(@"^\d{4}-\d{4}-\d{4}-\d{4}-\d{4}$", lodged.RRN);

            var again = await Lodge(request);
            Assert.Null(again.RRN);
            Assert.Contains(again.Errors[0].ErrorCode, new[] { 28, 200 });

            foreach (var result in new[] { await Download(lodged.RRN, 0), await Download(null, 5002) })
            {
                Assert.True(result.Success);
                var doc = XDocument.Parse(result.Data);
                Assert.Equal(lodged.RRN, doc.Descendants(Ns + "RRN").Single().Value);
                Assert.Equal(XDocument.Parse(request.XML).Descendants(Ns + "Energy-Rating-Current").Single().Value, doc.Descendants(Ns + "Energy-Rating-Current").Single().Value);
            }
            Assert.False((await Download("0000-0000-0000-0000-0001", 0)).Success);

            // The lodged EPC's PDF, by its RRN.
            var pdf = GetPdfService.Instance;
            var made = await Call<PDFService.PDFDownload1CompletedEventArgs>(h => pdf.ServiceClient.PDFDownload1Completed += h, () => pdf.ServiceClient.PDFDownload1Async(new PDFService.PDFRequest
            {
                Security = pdf.ServiceSecurity,
                Selection = new PDFService.SelectionClass { Assessment = PDFService.AssessmentAssessmentType.EPC, PDFType = PDFService.AssessmentDataType.Lodged, Country = PDFService.CountryCountryType.England, RRN = lodged.RRN }
            }));
            Assert.True(made.Result.PDFCreated);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(await new System.Net.Http.HttpClient().GetByteArrayAsync(made.Result.PDFLink), 0, 4));
        }

        [Fact]
        public async Task MalformedXmlIsNotLodged()
        {
            var request = LodgementService.Instance.GetRequest(AssessmentAssessmentType.EPC, 5003);
            request.XML = "<RdSAP-Report><RRN>";
            var refused = await Lodge(request);
            Assert.Null(refused.RRN);
            Assert.NotEmpty(refused.Errors);
        }
    
        [Fact]
        public async Task SapWorksheetComesBackAsPdf()
        {
            var calculation = new Function2012();
            calculation.CalculateNow(Survey(5004));
            var worksheet = new Classes.RdSAPClasses.SAPWorksheetConversion().Convert(calculation.Calculation);
            var details = new AdditionalDetails { RdSapid = "5004", CalculationVersion = AdditionalDetails.CalculationType.SapCalculation, Assessor = new AdditionalDetails.AssessorDetails { MelnemexNumber = "TEST000001" } };
            var c = ReportService.Instance.ServiceClient;
            var e = await Call<Create_SAP_ReportCompletedEventArgs>(h => c.Create_SAP_ReportCompleted += h, () => c.Create_SAP_ReportAsync(worksheet, details));
            Assert.DoesNotContain("Error Message:", e.Result);
            var pdf = await new System.Net.Http.HttpClient().GetByteArrayAsync(Classes.Globals.DocumentUrl + e.Result);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }
    
        [Fact]
        public async Task RetrofitReportsAreKeptForARegisteredAssessorOnly()
        {
            var c = TrustmarkLodgementService.Instance.ServiceClient;
            Task<TrustmarkLodgementSvc.CreateLodgementCompletedEventArgs> Send(string assessor) => Call<TrustmarkLodgementSvc.CreateLodgementCompletedEventArgs>(h => c.CreateLodgementCompleted += h,
                () => c.CreateLodgementAsync(new TrustmarkLodgementSvc.LodgementRequest
                {
                    RDSAPID = 5005,
                    securityobject = new TrustmarkLodgementSvc.SecurityData { AssessorNo = assessor, UserID = 1 },
                    reports = new[] { new TrustmarkLodgementSvc.Reports { reportType = TrustmarkLodgementSvc.ReportType.RCR, filename = "5005-RCVSR-Lodged.pdf", fileData = new byte[] { 1, 2 } } }
                }));
            Assert.True((await Send("MELN000001")).Result.Success);
            Assert.False((await Send("NOBODY")).Result.Success);
        }
    
        [Fact]
        public async Task RatingsGraphIsAPng()
        {
            var graph = await Services.AlveTix.Instance.GetRatingsGraph(1, 54, 81);
            Assert.True(graph.Success);
            Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(graph.Data), 1, 3));
        }

        static string Data(string name, [CallerFilePath] string source = "") =>
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "Data", name));

        [Fact]
        public async Task DraftEpcOfLodgedXmlCarriesItsAddressAndRatingsGraph()
        {
            string html = Classes.RdSAPClasses.DraftEpc.GetDraftEpc(Data("house-extension.xml"));
            Assert.Contains("12 Oak Road, York, YO1 2AB", html);
            Assert.DoesNotContain("##", html);
            Assert.Contains("base64, " + (await Services.AlveTix.Instance.GetRatingsGraph(1, 61, 80)).Data + "\"", html);

            // a truncated file is reported, not shown with its placeholders
            Assert.ThrowsAny<System.Xml.XmlException>(() => Classes.RdSAPClasses.DraftEpc.GetDraftEpc(Data("malformed.xml")));
        }
    }
}
