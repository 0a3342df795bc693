using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Linq;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.CalculationService;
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
    }
}
