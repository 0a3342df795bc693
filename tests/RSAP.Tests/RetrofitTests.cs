using System.Linq;
using System.Net.Http;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI;
using MenuItem = RSAP.UI.Controls.MenuItem;
using RSAP.UI.RdSapPages;
using Xamarin.Forms;
using Xunit;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.Tests
{
    // The retrofit condition report (RCVSR): a new survey made as the user makes it, filled in,
    // validated and drafted through its review page against the local server.
    [Collection("Local server")]
    public class RetrofitTests
    {
        [Fact]
        public void NewRetrofitSurveyWithItsHeaderFilledDraftsAndItsPdfComesBack()
        {
            var login = AppTests.Start();
            AppTests.LogIn(login, "assessor", "Password1", "LoginButton");
            AppTests.Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = AppTests.BeginNewSurvey("RCROnly");
            AppTests.Until(() => master.GetCurrentSurvey()?.General.RdSapID > 0);
            var survey = master.GetCurrentSurvey();
            var validation = master.GetDwellingMenu(survey).ValidationController;

            // The header: missing licence number and address keep it red until they are given.
            validation.ValidateSurvey();
            Assert.Equal(MenuItem.ValidationFlag.Red, validation.GetFlag(ValidationFlags.RCRHeader));
            survey.RetrofitData.TrustmarkLicenseNumber = "TM0001";
            survey.General.AddressLine1 = "1 High Street";
            survey.General.City = "Leeds";
            survey.General.PostCode = "LS1 1AA";
            survey.General.Country = 1;
            validation.ValidateSurvey();
            Assert.Equal(MenuItem.ValidationFlag.Green, validation.GetFlag(ValidationFlags.RCRHeader));

            // The report's required answers, a wet room, and the two mandatory photo sets.
            FillReport(survey);
            validation.ValidateSurvey();
            Assert.Equal(MenuItem.ValidationFlag.Green, validation.GetFlag(ValidationFlags.RCRSurvey));

            Assert.Equal(2, new RCRMain(survey).Children.Count); // main report and ventilation: no issue or heritage tabs

            var review = new RCRReview(survey);
            AppTests.Find<Button>(review, "BtnGetDraft").SendClicked();
            var link = AppTests.Find<LinkLabel>(review, "LnkUrl");
            AppTests.Until(() => link.IsVisible);
            Assert.True(AppTests.Find<Grid>(review, "GrdLodgementObjects").IsVisible);
            var pdf = new HttpClient().GetStringAsync(link.Url).Result;
            Assert.StartsWith("%PDF", pdf);
        }

        // The report's required answers, a wet room, and the two mandatory photo sets.
        internal static void FillReport(Survey_Class survey)
        {
            var r = survey.RetrofitData;
            r.RiskPathway = r.IsHighRise = r.SurveyWeather = r.AnyIssues = 2;
            r.HeritageType = 3;
            r.PlanningInfoSource.Add(1);
            var v = r.Ventilation;
            (v.NumberOfBedrooms, v.NumberOfOccupants, v.TotalFloorArea) = (3, 2, 80);
            (v.AllRoomsOpenableWindows, v.SufficientUndercuts, v.AllWetRoomsHaveExtractor, v.VentilationMouldOrCondensation) = (1, 1, 3, 1);
            v.WetRoomVolumes.Add(new Survey_Class.Retrofit.VentilationClass.WetRoomVolumesClass { WetRoomType = 2, Description = "Bathroom", FloorArea = 4.5m, AverageWallHeight = 2.4m });
            survey.Info.GUID ??= System.Guid.NewGuid().ToString();
            LocalData.Instance.LocalUserDetails.DeviceImages.Add(new LocalPictures { SurveyGUID = survey.Info.GUID, RDSAPID = survey.General.RdSapID,
                Pictures = { new Picture { ImageName = "Internal Photos" }, new Picture { ImageName = "External Photos" } } });
        }
    }
}
