using System.Linq;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.UI;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xunit;
using static RSAP.MyEnums.SurveyObjectEnums;
using static RSAP.Tests.AppTests;

namespace RSAP.Tests
{
    // The retrofit assessment report (RAR): a filled EPC copied with the type RAR, its retrofit part filled,
    // drafted from its review and lodged against the local server.
    [Collection("Local server")]
    public class RarTests
    {
        [Fact]
        public void FilledSurveyCopiedAsRarDraftsAndLodgesItsRar()
        {
            ReviewTests.SignIn("assessor", "Password1", "LoginButton");
            var epc = ReviewTests.Filled();
            epc.EpcQuestions = new Survey_Class.EpcQuestionsClass();
            foreach (var storey in epc.Extensions[0].Storey) storey.PartyWall = 8;
            var survey = SurveyFunctions.CopySurvey(epc);
            survey.Info.SurveyType = (int)SurveyType.RAR;
            SurveyFunctions.ProcessCopyCompatibility(survey, SurveyType.EPC);
            survey.RetrofitData.TrustmarkLicenseNumber = "TM0001";
            RetrofitTests.FillReport(survey);

            var review = ReviewTests.OpenReview(survey);
            var nav = MasterScreen.Instance.GetNavigation();
            var validation = MasterScreen.Instance.GetDwellingMenu(survey).ValidationController;
            validation.ValidateSurvey();
            Assert.False(validation.HasErrors());
            Find<Button>(review, "BtnViewEpr").SendClicked();
            Until(() => nav.CurrentPage is RdPdfViewer);
            var viewer = (RdPdfViewer)nav.CurrentPage;
            var link = Find<LinkLabel>(viewer, "LnkUrl");
            Assert.Contains("Retrofit-Assessment-Draft", link.Url);
            Find<Switch>(viewer, "SwtSite").IsToggled = true;
            Find<Switch>(viewer, "SwtLodge").IsToggled = true;
            string saved = null;
            TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted += (o, e) => saved = e.Error?.Message ?? e.Result.Message;
            Find<Button>(viewer, "BtnAccept").SendClicked();
            Until(() => survey.Info.Success == 1 && link.Url.Contains("Retrofit-Assessment-Lodged"));
            Assert.Matches(@"^\d{4}-\d{4}-\d{4}-\d{4}-\d{4}$", survey.General.RRN);
            Until(() => saved != null);
            Assert.Equal("2 report(s) saved", saved); // the lodged RAR and the survey notes
        }

        [Fact]
        public void RarReviewListsTheRcvsrDataItMisses()
        {
            ReviewTests.SignIn("assessor", "Password1", "LoginButton");
            var survey = SurveyFunctions.CopySurvey(ReviewTests.Filled());
            survey.Info.SurveyType = (int)SurveyType.RAR;
            SurveyFunctions.ProcessCopyCompatibility(survey, SurveyType.EPC);

            var review = ReviewTests.OpenReview(survey);
            review.SendAppearing();
            Assert.Contains(((TableRoot)review.FindByName("TblErrors")).SelectMany(section => section).OfType<TextCell>(), cell => cell.Text == "Missing Risk Pathway");
        }
    }
}
