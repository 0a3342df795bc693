using System;
using System.IO;
using System.Linq;
using System.Reflection;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.RdSapPages;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xunit;
using static RSAP.Tests.AppTests;

namespace RSAP.Tests
{
    // The review page as the app opens it: calculate, cancel and reinstate, draft and lodge against the local server.
    [Collection("Local server")]
    public class ReviewTests
    {
        // A semi-detached house filled as the review's validation asks.
        internal static Survey_Class Filled()
        {
            var s = RatingTests.UninsulatedSemi();
            s.Extensions[0].Identifier = "Main Building";
            s.Addendums = new Survey_Class.Addendums_Class { Addendum = true, AddendumList = new System.Collections.ObjectModel.ObservableCollection<int> { 1 } };
            s.Info.InspectionDate = DateTime.Today;
            var g = s.General;
            g.Transaction = g.Tenure = g.RPD = 1;
            g.UPRN = "100000000001"; g.AddressLine1 = "12 Oak Road"; g.City = "Town"; g.PostCode = "AB1 2CD";
            s.Renewable.WindTurbinesTerrainType = 2;
            s.SecondaryHeating.ConfirmNoSecondary = true;
            s.WaterHeating.Fuel = 1;
            return s;
        }

        // Logs in and opens the survey (owned by the user) and its review from its survey menu.
        internal static RdReview OpenReview(string user, string password, string button, Survey_Class survey)
        {
            SignIn(user, password, button);
            return OpenReview(survey);
        }

        internal static void SignIn(string user, string password, string button)
        {
            var login = Start();
            LogIn(login, user, password, button);
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
        }

        internal static RdReview OpenReview(Survey_Class survey)
        {
            var master = MasterScreen.Instance;
            survey.Info.UserID = LocalData.Instance.CurrentLocalUser.UserID;
            master.OpenSurvey(survey);
            Until(() => master.GetDwellingMenu(survey) != null);
            typeof(MasterScreen).GetMethod("DwellingMenuItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(master, new object[] { new RSAP.UI.Controls.MenuItem { MyActionType = RSAP.UI.Controls.MenuItem.ActionType.RdSapReview }, survey });
            Until(() => master.GetNavigation().CurrentPage is RdReview);
            return (RdReview)master.GetNavigation().CurrentPage;
        }

        [Fact]
        public void DraftThenAcceptLodgesTheEpcAndItsLodgedXmlIsSaved()
        {
            var survey = Filled();
            var review = OpenReview("assessor", "Password1", "LoginButton", survey);
            var nav = MasterScreen.Instance.GetNavigation();

            Find<Button>(review, "BtnViewDraft").SendClicked();
            Until(() => nav.CurrentPage is RdPdfViewer);
            Assert.True(survey.General.RdSapID > 0);
            var viewer = (RdPdfViewer)nav.CurrentPage;

            // The draft states each measure's saving and the dwelling's features with their ratings.
            var html = ((HtmlWebViewSource)Find<WebView>(viewer, "WebViewerControl").Source).Html;
            Assert.Matches(@"Loft insulation</p>.*?£ [1-9]", html);
            Assert.Matches(@"> Wall</p>.*?Cavity wall, as built, no insulation \(assumed\)</p>.*?>★★☆☆☆<", html);
            Assert.All(new[] { "Roof", "Floor", "Window", "Main Heating", "Main Heating Controls", "Hot Water", "Lighting", "Secondary Heating" }, f => Assert.Contains("> " + f + "</p>", html));

            Find<Switch>(viewer, "SwtSite").IsToggled = true;
            Find<Switch>(viewer, "SwtLodge").IsToggled = true;
            Find<Button>(viewer, "BtnAccept").SendClicked();
            Until(() => survey.Info.Success == 1);
            Assert.Matches(@"^\d{4}-\d{4}-\d{4}-\d{4}-\d{4}$", survey.General.RRN);

            // Save Lodged XML: the lodged XML, downloaded by RRN, through the save picker.
            var folder = Windows.Storage.Pickers.FileSavePicker.Folder = Path.Combine(Path.GetTempPath(), "rsap-review-" + Guid.NewGuid());
            typeof(RdReview).GetMethod("BtnXMLDownload_Clicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(review, new object[] { null, EventArgs.Empty });
            Until(() => Directory.Exists(folder) && Directory.GetFiles(folder, "*.xml").Any());
            Until(() => File.ReadAllText(Directory.GetFiles(folder, "*.xml")[0]).Contains("<RRN>" + survey.General.RRN + "</RRN>"));
        }

        [Fact]
        public void CancelledRecommendationLowersThePotentialRatingAndReinstatingRestoresIt()
        {
            var survey = Filled();
            var review = OpenReview("offline", "password", "OfflineButton", survey);
            var calculate = typeof(RdReview).GetMethod("PerformCalculation", BindingFlags.Instance | BindingFlags.NonPublic);
            var calculation = (System.Threading.Tasks.Task)calculate.Invoke(review, null);
            Until(() => calculation.IsCompleted);
            var potential = Find<Label>(review, "LblPotenSap");
            Until(() => !string.IsNullOrEmpty(potential.Text));
            var before = potential.Text;

            var recommendations = Find<ListView>(review, "LstRecommendations");
            var answer = FormsHost.Platform.AnswerActionSheet;
            var nav = MasterScreen.Instance.GetNavigation();
            try
            {
                // The first recommendation's details: its SAP change, as the rating gave it.
                FormsHost.Platform.AnswerActionSheet = args => "Details";
                recommendations.NotifyRowTapped(0, null);
                Until(() => nav.CurrentPage is RdRecDetails);
                var sapChange = ((System.Collections.Generic.List<RSAP.Calculation.Other_Classes.MelnemexRdSAP.Recommendation_Details>)recommendations.ItemsSource)[0].Recommendation.SAPChange;
                Assert.True(sapChange > 0);
                Assert.Equal(Math.Round(sapChange, 2).ToString(), ((IElementController)nav.CurrentPage).Descendants().OfType<Entry>().ElementAt(3).Text);
                nav.PopAsync();
                Until(() => nav.CurrentPage == review);

                FormsHost.Platform.AnswerActionSheet = args => "Cancel Recommendation";
                recommendations.NotifyRowTapped(0, null);
                Until(() => potential.Text != before);
            }
            finally
            {
                FormsHost.Platform.AnswerActionSheet = answer;
            }

            var cancelled = (ITemplatedItemsView<Cell>)Find<ListView>(review, "LstCancelled");
            Until(() => cancelled.TemplatedItems.Count == 1);
            ((IMenuItemController)cancelled.TemplatedItems[0].ContextActions.Single()).Activate();
            Until(() => potential.Text == before);
            Assert.Empty(MasterScreen.Instance.GetDwellingMenu(survey).Cancellations);
        }

        [Fact]
        public void DraftRefusedByTheServerShowsThePagesErrorAndNoDraft()
        {
            var survey = Filled();
            var review = OpenReview("assessor", "Password1", "LoginButton", survey);
            var security = RSAP.Services.MelnemexService.Instance.ServiceSecurity;
            var password = security.Password;
            string shown = null;
            var answer = FormsHost.Platform.AnswerAlert;
            FormsHost.Platform.AnswerAlert = args => { shown ??= args.Title; return false; };
            try
            {
                security.Password = "wrong";
                Find<Button>(review, "BtnViewDraft").SendClicked();
                Until(() => shown != null);
            }
            finally
            {
                security.Password = password;
                FormsHost.Platform.AnswerAlert = answer;
            }
            Assert.Equal("An Error Occured", shown);
            Assert.Same(review, MasterScreen.Instance.GetNavigation().CurrentPage);
            Assert.Equal(0, survey.General.RdSapID);
        }
    }
}
