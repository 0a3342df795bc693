using System;
using System.IO;
using System.Linq;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using Xunit;
using static RSAP.MyEnums.SurveyObjectEnums;
using static RSAP.MyEnums.ValidationEnums;
using static RSAP.UI.Controls.MenuItem;

namespace RSAP.Tests
{
    // Local storage (settings, users, surveys) in a temporary data folder, new surveys of each type,
    // their validation, and copying a survey to another type.
    [Collection("LocalData")]
    public class StorageTests
    {
        static StorageTests()
        {
            FormsHost.Platform.Init();
            Environment.SetEnvironmentVariable("RSAP_DATA_DIR", Path.Combine(Path.GetTempPath(), "rsap-storage-" + Guid.NewGuid()));
            MelnemexService.Instance.myUserDetails ??= new LogonClass { ID = 42, MelnemexNumber = "MEL000042" };
            LocalData.Instance.LocalUserDetails.UserID = 42;
        }

        static Survey_Class New(SurveyType type) => SurveyFunctions.SurveyConstructor((int)type);

        [Fact]
        public void NewSurveyOfEachTypeShowsItsRequiredFieldsUntilFilled()
        {
            foreach (var type in new[] { SurveyType.EPC, SurveyType.EPR, SurveyType.RAR })
            {
                var survey = New(type);
                var validation = new SurveyValidationController(survey);
                validation.ValidateSurvey();
                Assert.Equal(new[] { "Missing Address Details", "Missing Country" }, validation.GetErrors(ValidationItems.Address).Select(e => e.ValidationText));
                Assert.Equal(ValidationFlag.Red, validation.GetFlag(ValidationFlags.Walls));
                Assert.True(validation.HasErrors());

                survey.General.UPRN = "UPRN-000000000001";
                survey.General.Country = 1;
                validation.ValidateSection(ValidationItems.Address);
                Assert.Empty(validation.GetErrors(ValidationItems.Address));
            }

            var retrofit = New(SurveyType.RCVSR);
            var rcr = new SurveyValidationController(retrofit);
            rcr.ValidateSurvey();
            Assert.Equal(2, rcr.GetErrors(ValidationItems.RCRHeaderDetails).Count(e => e.ValidationSeverity == ValidationFlag.Red));
            Assert.Equal(ValidationFlag.Red, rcr.GetFlag(ValidationFlags.RCRHeader));
            retrofit.RetrofitData.TrustmarkLicenseNumber = "TM-1";
            retrofit.General.AddressLine1 = "1 High Street";
            retrofit.General.City = "Leeds";
            retrofit.General.PostCode = "LS1 1AA";
            retrofit.General.Country = 1;
            rcr.ValidateSection(ValidationItems.RCRHeaderDetails);
            Assert.DoesNotContain(rcr.GetErrors(ValidationItems.RCRHeaderDetails), e => e.ValidationSeverity == ValidationFlag.Red);
            Assert.Equal(ValidationFlag.Green, rcr.GetFlag(ValidationFlags.RCRHeader));

            var legionella = New(SurveyType.LRA);
            Assert.NotNull(legionella.LegionellaData.HotWaterStorage.OutletTemperatures);
            Assert.Null(legionella.RetrofitData);
        }

        [Fact]
        public void SavedSurveyLoadsBackAndItsChecksumTellsSavedFromDifferent()
        {
            var survey = New(SurveyType.EPC);
            survey.Info.GUID = Guid.NewGuid().ToString();
            survey.General.AddressLine1 = "2 Mill Lane";
            Assert.True(LocalData.Instance.SaveLocalSurvey(survey, survey.Info.GUID).Success);
            LocalData.Instance.LocalUserDetails.LocalSurveys.Add(new LocalSurvey { SurveyGUID = survey.Info.GUID });

            var session = new SessionData();
            session.SetupLocalCheckList();
            var loaded = LocalData.Instance.LoadLocalSurvey(survey.Info.GUID);
            Assert.Equal("2 Mill Lane", loaded.General.AddressLine1);
            Assert.Equal("Saved", session.SyncedStatus(loaded, true));
            loaded.General.AddressLine1 = "3 Mill Lane";
            Assert.Equal("Different", session.SyncedStatus(loaded, true));
            Assert.Equal("Not Saved", session.SyncedStatus(loaded, false));

            // a stored EPC that lacks its Age section is verified, and gets one
            loaded.Age = null;
            Assert.NotNull(SurveyFunctions.SurveyVerifier(loaded).Age);

            // Deleted from Local Surveys, it stays deleted when the user's local data is loaded again.
            Assert.True(LocalData.Instance.SaveLocalUserDetails().Success);
            var list = (Xamarin.Forms.ITemplatedItemsView<Xamarin.Forms.Cell>)new RSAP.UI.MainMenuPages.LocalSurveys().FindByName("ItemsListView");
            var row = list.TemplatedItems.First(c => ((RSAP.UI.MainMenuPages.LocalSurveyList.Item)c.BindingContext).GUID == survey.Info.GUID);
            ((Xamarin.Forms.IMenuItemController)row.ContextActions.Single()).Activate();
            Assert.True(LocalData.Instance.LoadLocalUserDetails(42).Success);
            Assert.DoesNotContain(LocalData.Instance.LocalUserDetails.LocalSurveys, l => l.SurveyGUID == survey.Info.GUID);
        }

        [Fact]
        public void CopiedSurveyTakesTheSectionsOfItsNewType()
        {
            var epc = New(SurveyType.EPC);
            epc.General.AddressLine1 = "4 Church Road";
            var copy = SurveyFunctions.CopySurvey(epc);
            var previous = (SurveyType)copy.Info.SurveyType;
            copy.Info.SurveyType = (int)SurveyType.RCVSR;
            SurveyFunctions.ProcessCopyCompatibility(copy, previous);

            Assert.Null(epc.RetrofitData);
            Assert.NotNull(copy.RetrofitData.Ventilation.WetRoomVolumes);
            Assert.NotNull(copy.LegionellaData);
            Assert.Equal("4 Church Road", copy.General.AddressLine1);
            copy.General.AddressLine1 = "5 Church Road";
            Assert.Equal("4 Church Road", epc.General.AddressLine1);
        }

        [Fact]
        public void SettingsAndTheOfflineUserAreStoredAndReadBack()
        {
            var data = LocalData.Instance;
            data.LocalSettings.RememberMe = true;
            data.LocalSettings.LocalUsers.RemoveAll(u => u.Username == "assessor");
            data.LocalSettings.LocalUsers.Add(new LocalUser { UserID = 42, Username = "assessor", Password = SharedFunctions.MD5("password") });
            data.LocalUserDetails.UserData = new LogonClass { ID = 42, Firstname = "Ann", MelnemexNumber = "MEL000042" };
            Assert.True(data.SaveSettings().Success);
            Assert.True(data.SaveLocalUserDetails().Success);

            data.LocalSettings = new Settings();
            data.LocalUserDetails = new UserDetails();
            Assert.True(data.LoadSettings().Success);
            Assert.True(data.LoadLocalUserDetails(42).Success);

            Assert.True(data.LocalSettings.RememberMe);
            var user = data.LocalSettings.LocalUsers.Single(u => u.Username == "assessor");
            Assert.Equal("5f4dcc3b5aa765d61d8327deb882cf99", user.Password);
            Assert.Equal("Ann", data.LocalUserDetails.UserData.Firstname);
            Assert.Equal(42, data.LocalUserDetails.UserID);
        }

        // Settings kept in the older XML form are read as the other loaders read theirs.
        [Fact]
        public void SettingsStoredAsXmlAreReadBack()
        {
            var data = LocalData.Instance;
            FileFunctions.SaveFile("LocalData", "Settings.dat", SharedFunctions.Serialize(new Settings { RememberMe = true }), true);

            data.LocalSettings = new Settings();
            Assert.True(data.LoadSettings().Success);
            Assert.True(data.LocalSettings.RememberMe);
        }
    }
}
