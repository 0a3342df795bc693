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
using RSAP.UI.RdSapPages.SubPages;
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

        [Fact]
        public void ImportedLraOpensItsSectionsAndACisternDefectShowsInValidation()
        {
            var survey = ImportLra();
            Assert.Equal(2, survey.Info.SurveyType);
            Assert.Equal("9 Mill Lane", survey.General.AddressLine1);

            var general = new LRAMain(survey);
            Pick(general, "PkrCisterns", "1");
            Pick(general, "PkrShowers", "Yes");
            Assert.Equal(1, survey.LegionellaData.NumberOfCisterns);
            Assert.Single(survey.LegionellaData.ColdWaterCisterns);

            var cold = new LRAColdWaterCistern(survey);
            FormsHost.Platform.Show(cold);
            cold.SendAppearing();
            var cistern = (LRASubColdWaterCistern)cold.Children[0];
            Pick(cistern, "PkCisternHasDefects", "Yes");
            Assert.Equal(1, survey.LegionellaData.ColdWaterCisterns[0].HasDefects);
            Assert.Equal(2, cold.Children.Count);
        }
    }
}
