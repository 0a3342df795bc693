using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.MainMenuPages;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;
using Xunit;
using static RSAP.MyEnums.ValidationEnums;
using static RSAP.UI.Controls.MenuItem;

namespace RSAP.Tests
{
    // The Legionella risk assessment (LRA): a survey of that type is reached by importing an .sts2 file
    // (Data/lra.sts2, SurveyType 2), since the new-survey popup keeps LRA disabled.
    [Collection("Local server")]
    public class LegionellaTests
    {
        static string DataPath(string name, [CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), "Data", name);

        // Logs in online and imports lra.sts2 through the Import Survey page's file browser.
        static Survey_Class ImportLra()
        {
            var login = AppTests.Start();
            AppTests.LogIn(login, "assessor", "Password1", "LoginButton");
            AppTests.Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = MasterScreen.Instance;
            var before = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.Count;
            var ask = FormsHost.Platform.AskFilePath;
            FormsHost.Platform.AskFilePath = () => DataPath("lra.sts2");
            try
            {
                AppTests.Find<Button>(new ImportSurvey(), "BtnBrowse").SendClicked();
                AppTests.Until(() => LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.Count > before);
            }
            finally { FormsHost.Platform.AskFilePath = ask; }
            var survey = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.Last();
            AppTests.Until(() => master.GetDwellingMenu(survey) != null);
            return survey;
        }

        static void Pick(Page page, string name, string item)
        {
            var box = AppTests.Find<RSAP.UI.RdSapPages.SubControls.RadComboBoxControl>(page, name);
            box.SelectedItem = ((System.Collections.IEnumerable)box.ItemsSource).Cast<RSAP.Pickers.PickerObjectItem>().First(i => i.Description == item);
        }

        static ValidationFlag Flag(Survey_Class survey, ValidationFlags flag) => MasterScreen.Instance.GetDwellingMenu(survey).ValidationController.GetFlag(flag);

        [Fact]
        public void ImportedLraOpensItsSectionsAndACisternDefectShowsInValidationAndReview()
        {
            var survey = ImportLra();
            Assert.Equal(2, survey.Info.SurveyType);
            Assert.Equal("9 Mill Lane", survey.General.AddressLine1);

            var general = new LRAMain(survey);
            Pick(general, "PkrCisterns", "1");
            Pick(general, "PkrShowers", "Yes");
            Assert.Equal(1, survey.LegionellaData.HasShowers);
            Assert.Single(survey.LegionellaData.ColdWaterCisterns);

            var cold = new LRAColdWaterCistern(survey);
            FormsHost.Platform.Show(cold);
            cold.SendAppearing();
            Pick(cold.Children[0], "PkCisternHasDefects", "Yes");
            var defects = Assert.IsType<LRASubControlColdWaterDefectsPage>(cold.Children[1]);
            defects.FindByName<Grid>("GrdMain").Children.OfType<LRASubControlRiskDefect>().Single().AddNewDoc.SendClicked();
            Assert.Single(survey.LegionellaData.ColdWaterCisterns[0].ColdWaterDefects);
            // each recommendation a cistern defect offers has a value of its own
            var recommendations = RSAP.Pickers.LegionellaRecommendationPickers.CisternDefectRecommendations;
            Assert.Equal(recommendations.Count, recommendations.Select(r => r.EnumValue).Distinct().Count());

            Assert.Equal(ValidationFlag.Red, Flag(survey, ValidationFlags.LRAStoredColdWater));
            var review = new LRAReview(survey);
            var shown = AppTests.Find<RSAP.UI.Controls.ValidationList>(review, "ValidationReview");
            Assert.Contains(shown.Children, v => ((RSAP.UI.Controls.ValidationItem)v).MyHeaderLabel == "Missing Item 1: Defect Risk");
        }

        [Fact]
        public void ReopenedCisternShowsItsInsulationAnswers()
        {
            var survey = ImportLra();
            Pick(new LRAMain(survey), "PkrCisterns", "1");
            var cold = new LRAColdWaterCistern(survey);
            Pick(cold.Children[0], "PkIsInsulated", "Yes");
            Pick(cold.Children[0], "PkIsPipeworkInsulated", "No");

            var reopened = new LRAColdWaterCistern(survey).Children[0];
            string Shown(string name) => ((RSAP.Pickers.PickerObjectItem)AppTests.Find<RSAP.UI.RdSapPages.SubControls.RadComboBoxControl>(reopened, name).SelectedItem)?.Description;
            Assert.Equal("Yes", Shown("PkIsInsulated"));
            Assert.Equal("No", Shown("PkIsPipeworkInsulated"));
        }

        // Answers every question of an LRA with nothing stored but one outlet reading.
        static void Complete(Survey_Class.Legionella lra)
        {
            lra.PeopleSusceptible = lra.ColdWaterSystem = lra.HotWaterSystem = 1;
            lra.HotWaterStorage.HasStorage = lra.HasShowers = lra.HasLittleUsedOutlets = lra.HasDeadLegs = lra.HasOutsideTaps = lra.HasWhirlpool = 2;
            lra.HasWaterFeature = lra.HasAC = lra.HasSprays = lra.HasPool = lra.HasCorrodedOutlets = lra.HasDefects = 2;
            lra.NumberOfCisterns = 0;
            lra.HotWaterStorage.OutletTemperatures.Add(new Survey_Class.LegionellaOutletTemperaturesClass { LineId = 1, OutletLocation = "Kitchen", OutletType = 1, HotOrCold = 1, Temperature = 55 });
            lra.HasGivenAdvice = 1;
        }

        [Fact]
        public void ReviewDraftsAndLodgesTheLraAgainstTheServer()
        {
            var survey = ImportLra();
            Complete(survey.LegionellaData);
            // The assessor signs on the pad that the signature's button opens, and accepts it.
            var advice = new LRAAdviceandSignatures(survey);
            FormsHost.Platform.Show(advice);
            advice.assessorSignature.SendClicked();
            var pad = (RSAP.UI.Controls.SubControls.SignaturePadPopup)Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last();
            pad.Signature.Strokes = new[] { new[] { new Point(0, 0), new Point(40, 20) } };
            AppTests.Find<Button>(pad, "Accept").SendClicked();
            AppTests.Until(() => !string.IsNullOrEmpty(survey.LegionellaData.AssessorSignature));

            var review = new LRAReview(survey);
            FormsHost.Platform.Show(review);
            AppTests.Find<Button>(review, "BtnGetDraft").SendClicked();
            var link = AppTests.Find<LinkLabel>(review, "LnkUrl");
            AppTests.Until(() => link.IsVisible);
            Assert.EndsWith("/Lodgements/Legionella/" + survey.General.RdSapID + "-LRA-Draft.pdf", link.Url);

            AppTests.Find<Switch>(review, "SwtSite").IsToggled = true;
            AppTests.Find<Switch>(review, "SwtLodge").IsToggled = true;
            AppTests.Find<Button>(review, "BtnAccept").SendClicked();
            AppTests.Until(() => survey.Info.Success == 1);
            AppTests.Until(() => AppTests.Find<Button>(review, "BtnGetDraft").Text == "Get Lodged Report");
        }

        [Fact]
        public void StoredHotWaterBelow60DegreesRaisesAnAmberFlag()
        {
            var survey = ImportLra();
            Complete(survey.LegionellaData);
            survey.LegionellaData.HotWaterStorage.HasStorage = 1;
            survey.LegionellaData.HotWaterStorage.HasDefects = 2;
            var page = new LRAStoredHotWater(survey);
            page.HotWaterViewModel.CylinderLocation = "Airing cupboard";
            page.HotWaterViewModel.StoredWaterTemp = 55;
            Assert.Equal(ValidationFlag.Amber, Flag(survey, ValidationFlags.LRAStoredHotWater));
            page.HotWaterViewModel.StoredWaterTemp = 60;
            Assert.Equal(ValidationFlag.Green, Flag(survey, ValidationFlags.LRAStoredHotWater));
        }
    }
}
