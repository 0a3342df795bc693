using System;
using System.Linq;
using System.Threading;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI;
using Xamarin.Forms;
using Xunit;

namespace RSAP.Tests
{
    // The app from its start, as the host stand-in shows it: log in offline or online, then work on a survey.
    [Collection("Local server")]
    public class AppTests
    {
        static AppTests()
        {
            FormsHost.Platform.Init();
            if (Environment.GetEnvironmentVariable("RSAP_DATA_DIR") == null)
                Environment.SetEnvironmentVariable("RSAP_DATA_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rsap-app-" + Guid.NewGuid()));
        }

        internal static T Find<T>(Page page, string name) where T : Element => (T)page.FindByName(name);

        // The test's thread is the app's UI thread: what follows an await comes back to it and runs while the test waits.
        private sealed class UiThread : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> _work = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state) => _work.Enqueue(() => d(state));

            public override SynchronizationContext CreateCopy() => this;

            public void Run()
            {
                while (_work.TryDequeue(out var work))
                    work();
            }
        }

        // Waits (up to 10 s, or the seconds given) for the page to change.
        internal static void Until(Func<bool> done, int seconds = 10)
        {
            for (var i = 0; i < seconds * 20 && !Ran(done); i++)
                Thread.Sleep(50);
            Assert.True(Ran(done));
        }

        private static bool Ran(Func<bool> done)
        {
            (SynchronizationContext.Current as UiThread)?.Run();
            return done();
        }

        // Starts the app with an offline user stored (assessor / password) and returns its login page.
        internal static Login Start()
        {
            SynchronizationContext.SetSynchronizationContext(new UiThread());
            var data = LocalData.Instance;
            data.LoadSettings();
            data.LocalSettings.Username = data.LocalSettings.Password = "";
            data.LocalSettings.LocalUsers.RemoveAll(u => u.Username == "offline");
            data.LocalSettings.LocalUsers.Add(new LocalUser { UserID = 77, Username = "offline", Password = SharedFunctions.MD5("password") });
            data.SaveSettings();
            var app = new App();
            FormsHost.Platform.Show(app);
            app.SendStart();
            return (Login)app.MainPage;
        }

        // New Survey from the menu: the survey type chosen in its popup, then begun.
        internal static MasterScreen BeginNewSurvey(string type)
        {
            var master = MasterScreen.Instance;
            typeof(MasterScreen).GetMethod("GeneralMenuItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(master, new object[] { new RSAP.UI.Controls.MenuItem { MyActionType = RSAP.UI.Controls.MenuItem.ActionType.GenNew } });
            var popup = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last();
            ((Syncfusion.XForms.Buttons.SfRadioButton)popup.FindByName(type)).IsChecked = true;
            ((Button)popup.FindByName("BeginSelectedSurvey")).SendClicked();
            return master;
        }

        // An offline user with the create permission (stored as an online login stores it) begins a new EPC at its property details.
        internal static MasterScreen NewEpcOffline()
        {
            var login = Start();
            LocalData.Instance.LocalSettings.LocalUsers.First(u => u.Username == "offline").UserPermissions = new LocalUserPermissions { Can_Create = true, Has_EPC = true };
            LocalData.Instance.SaveSettings();
            LogIn(login, "offline", "password", "OfflineButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = BeginNewSurvey("EPC");
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.RdPropertyDetails);
            return master;
        }

        // The survey's dwelling menu entry of the given action.
        internal static RSAP.UI.Controls.MenuItem MenuEntry(MasterScreen master, RSAP.UI.Controls.MenuItem.ActionType action) =>
            ((Grid)master.GetDwellingMenu(master.GetCurrentSurvey()).FindByName("GrdRdSapSurvey")).Children.OfType<RSAP.UI.Controls.MenuItem>().First(i => i.MyActionType == action);

        internal static void LogIn(Login login, string user, string password, string button)
        {
            Find<Entry>(login, "txtUsername").Text = user;
            Find<Entry>(login, "txtPassword").Text = password;
            Find<Button>(login, button).SendClicked();
        }

        [Fact]
        public void OfflineLoginReachesTheMasterScreen()
        {
            var login = Start();
            LogIn(login, "offline", "password", "OfflineButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            Assert.True(Globals.IsOffline);
        }

        [Fact]
        public void WrongOfflinePasswordShowsIncorrectUsernameOrPassword()
        {
            var login = Start();
            LogIn(login, "offline", "wrong", "OfflineButton");
            var error = Find<Label>(login, "lblError");
            Assert.True(error.IsVisible);
            Assert.Equal("Incorrect Username or Password", error.Text);
            Assert.Empty(login.Navigation.ModalStack);
        }

        // Login with the username never filled reports the failed login.
        [Fact]
        public void LoginWithNoUsernameReportsTheFailedLogin()
        {
            var login = Start();
            LogIn(login, null, "Password1", "LoginButton");
            Until(() => Find<Label>(login, "lblError").IsVisible);
            Assert.Empty(login.Navigation.ModalStack);
        }

        [Fact]
        public void OnlineLoginThenANewSurveyIsSavedOnline()
        {
            var login = Start();
            LogIn(login, "assessor", "Password1", "LoginButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            Assert.False(Globals.IsOffline);

            var master = BeginNewSurvey("EPC");
            Until(() => master.GetCurrentSurvey()?.General.RdSapID > 0);
        }

        // A new survey saved locally twice keeps one entry in the local list.
        [Fact]
        public void ANewSurveySavedLocallyTwiceKeepsOneLocalEntry()
        {
            var master = NewEpcOffline();
            var save = typeof(MasterScreen).GetMethod("SaveLocally", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            save.Invoke(master, null);
            save.Invoke(master, null);
            Assert.Single(LocalData.Instance.LocalUserDetails.LocalSurveys, l => l.SurveyGUID == master.GetCurrentSurvey().Info.GUID);
        }

        // Filling the dimensions of a new EPC turns its Age & Dimensions flag from red to amber.
        [Fact]
        public void FillingTheDimensionsOfANewEpcTurnsItsAgeFlagFromRedToAmber()
        {
            var master = NewEpcOffline();

            var item = MenuEntry(master, RSAP.UI.Controls.MenuItem.ActionType.RsapAgeDimensions);
            string Flag() => (((Image)item.FindByName("ImgImage3")).Source as FileImageSource)?.File;
            Until(() => Flag() == "Images/Dwelling_Red.png");
            ((Button)item.FindByName("BtnButton")).SendClicked();
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.RdAgeDimensions);
            var page = (TabbedPage)master.GetNavigation().CurrentPage;
            Find<Picker>(page, "PkrDimType").SelectedIndex = 1;
            Find<Picker>(page, "PkrConservType").SelectedIndex = 1;
            var main = page.Children.OfType<RSAP.UI.RdSapPages.SubPages.RdSubDimensions>().First();
            T Field<T>(string name) => (T)main.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main);
            Field<Picker>("PkrStoreys").SelectedIndex = 0;
            Assert.Equal("Images/Dwelling_Red.png", Flag());
            var storey = Field<StackLayout>("StkStoreys").Children.OfType<RSAP.UI.RdSapPages.SubControls.RdSubDimensionsRow>().First();
            foreach (var (entry, text) in new[] { (storey.AreaEntry, "50"), (storey.HeightEntry, "2.5"), (storey.PerimeterEntry, "30") })
            {
                ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                entry.Text = text;
                ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            }
            Until(() => Flag() == "Images/Dwelling_Orange.png");
        }

        // A retrofit survey copied from the toolbar menu as an EPC opens at its property details with the EPC sections.
        [Fact]
        public void RetrofitSurveyCopiedAsEpcOpensWithItsEpcSections()
        {
            var login = Start();
            LogIn(login, "assessor", "Password1", "LoginButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = BeginNewSurvey("RCROnly");
            Until(() => master.GetCurrentSurvey()?.General.RdSapID > 0);
            var retrofit = master.GetCurrentSurvey();
            var answer = FormsHost.Platform.AnswerActionSheet;
            FormsHost.Platform.AnswerActionSheet = args => "Copy Survey";
            try
            {
                FormsHost.Platform.Show(master);
                ((IMenuItemController)master.ToolbarItems.Single(t => t.Text == "Menu")).Activate();
                Until(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() is RSAP.UI.Controls.NewSurveySelection);
            }
            finally
            {
                FormsHost.Platform.AnswerActionSheet = answer;
            }
            var popup = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last();
            ((Syncfusion.XForms.Buttons.SfRadioButton)popup.FindByName("EPC")).IsChecked = true;
            ((Button)popup.FindByName("BeginSelectedSurvey")).SendClicked();
            Until(() => master.GetCurrentSurvey() != retrofit && master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.RdPropertyDetails);
            var copy = master.GetCurrentSurvey();
            Assert.Equal(0, copy.Info.SurveyType);
            Assert.NotNull(copy.OtherDetails);
            Assert.Equal(2, copy.MainHeating.Count);
        }

        // A lodged EPC's RRN, typed as the register writes it, brings its XML in as a new survey.
        [Fact]
        public async System.Threading.Tasks.Task ImportByRrnOpensTheLodgedXmlAsASurvey()
        {
            var lodge = RSAP.Services.LodgementService.Instance;
            var request = lodge.GetRequest(RSAP.LodgementSvc.AssessmentAssessmentType.EPC, 7001);
            static string Here([System.Runtime.CompilerServices.CallerFilePath] string file = "") => file;
            request.XML = System.IO.File.ReadAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Here()), "Data", "house-extension.xml"));
            var rrn = (await MainServiceTests.Call<RSAP.LodgementSvc.MelnemexLodgeCompletedEventArgs>(h => lodge.ServiceClient.MelnemexLodgeCompleted += h, () => lodge.ServiceClient.MelnemexLodgeAsync(request))).Result.RRN;

            var login = Start();
            LogIn(login, "assessor", "Password1", "LoginButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = MasterScreen.Instance;
            typeof(MasterScreen).GetMethod("GeneralMenuItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(master, new object[] { new RSAP.UI.Controls.MenuItem { MyActionType = RSAP.UI.Controls.MenuItem.ActionType.GenImport } });
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.MainMenuPages.ImportSurvey);
            var page = master.GetNavigation().CurrentPage;
            Find<Entry>(page, "TxtRRN").Text = rrn;
            Find<Picker>(page, "PkrCountry").SelectedItem = "England";
            Find<Picker>(page, "PkrType").SelectedItem = "EPC";
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance;
            var before = popups.PopupStack.LastOrDefault();
            Find<Button>(page, "BtnImport").SendClicked();
            Until(() => popups.PopupStack.LastOrDefault() is RSAP.UI.Controls.NewSurveySelection shown && shown != before);
            var popup = popups.PopupStack.Last();
            ((Syncfusion.XForms.Buttons.SfRadioButton)popup.FindByName("EPC")).IsChecked = true;
            ((Button)popup.FindByName("BeginSelectedSurvey")).SendClicked();
            Until(() => LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.Any(v => v.General.CustomerReference1 == "Import - " + rrn));
        }

        [Fact]
        public void ReviewOfAFilledSurveyShowsItsSapRating()
        {
            var login = Start();
            LogIn(login, "offline", "password", "OfflineButton");
            Until(() => login.Navigation.ModalStack.LastOrDefault() is MasterScreen);
            var master = MasterScreen.Instance;
            var survey = RatingTests.UninsulatedSemi();
            survey.Extensions[0].Identifier = "Main Building";
            survey.Addendums = new Survey_Class.Addendums_Class { AddendumList = new System.Collections.ObjectModel.ObservableCollection<int>() };
            master.OpenSurvey(survey);
            Until(() => master.GetDwellingMenu(survey) != null);
            var expected = new RSAP.Calculation.RdSAP_Calculation.Function2012().CalculateNow(RatingTests.UninsulatedSemi(), new System.Collections.Generic.List<string>(), true).SAPRating;

            var review = new RSAP.UI.RdSapPages.RdReview(survey);
            var calculation = (System.Threading.Tasks.Task)typeof(RSAP.UI.RdSapPages.RdReview).GetMethod("PerformCalculation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(review, null);
            Until(() => calculation.IsCompleted);
            var label = Find<Label>(review, "LblCurrSap");
            Until(() => !string.IsNullOrEmpty(label.Text));
            Assert.EndsWith(expected.ToString(), label.Text);

            // The next login restores the reviewed survey, whose parts the calculation renumbered, with its menu.
            MasterScreen.ResetMaster();
            Assert.NotNull(MasterScreen.Instance.GetDwellingMenu(survey));
        }

        // Supporting Documents from a new EPC's menu: a document added on the page reaches the server.
        [Fact]
        public void ADocumentAddedOnSupportingDocumentsReachesTheServer()
        {
            ReviewTests.SignIn("assessor", "Password1", "LoginButton");
            var master = BeginNewSurvey("EPC");
            Until(() => master.GetCurrentSurvey()?.General.RdSapID > 0);
            var rdSapId = master.GetCurrentSurvey().General.RdSapID;
            ((Button)MenuEntry(master, RSAP.UI.Controls.MenuItem.ActionType.RsapSupportingDocuments).FindByName("BtnButton")).SendClicked();
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.SubPages.Shared.SupportingDocuments);
            var name = "Letter-" + Guid.NewGuid().ToString("N");
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".txt");
            System.IO.File.WriteAllText(file, "Letter of authority");
            var ask = FormsHost.Platform.AskFilePath;
            FormsHost.Platform.AskFilePath = () => file;
            try { Find<Button>(master.GetNavigation().CurrentPage, "AddNewDoc").SendClicked(); }
            finally { FormsHost.Platform.AskFilePath = ask; }

            Until(() => LocalData.Instance.LocalUserDetails.DeviceFiles.Any(g => g.RDSAPID == rdSapId && g.Files.Any(f => f.FileName == name && f.IsUploaded)));
            var service = RSAP.Services.MelnemexService.Instance;
            var stored = System.Threading.Tasks.Task.Run(() => MainServiceTests.Call<DownloadFileCompletedEventArgs>(h => service.ServiceClient.DownloadFileCompleted += h,
                () => service.ServiceClient.DownloadFileAsync(new FileItem { RDSAPID = rdSapId, FileName = name }, service.ServiceSecurity))).Result.Result;
            Assert.Equal(".txt", stored.FileExtension);
            Assert.Equal("Letter of authority", System.Text.Encoding.UTF8.GetString(stored.FileBytes));
        }

        // Water Systems of a new EPC with a PCDF regular boiler: a storage WWHRS and the PCDF FGHRS are kept, and the page opens again.
        [Fact]
        public void AWwhrsTypeAndAPcdfFghrsAreKeptAndTheWaterPageOpensAgain()
        {
            var master = NewEpcOffline();
            var survey = master.GetCurrentSurvey();
            survey.MainHeating[0].DataSource = 1;
            survey.MainHeating[0].BoilerCode = 10001;
            RSAP.UI.RdSapPages.RdWater OpenWater()
            {
                var before = master.GetNavigation().CurrentPage;
                ((Button)MenuEntry(master, RSAP.UI.Controls.MenuItem.ActionType.RsapWater).FindByName("BtnButton")).SendClicked();
                Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.RdWater shown && shown != before);
                return (RSAP.UI.RdSapPages.RdWater)master.GetNavigation().CurrentPage;
            }

            var water = OpenWater();
            var fghr = Find<ContentPage>(water, "RdFghr");
            Assert.True(Find<Switch>(fghr, "SwtfghrsPresent").IsEnabled);
            Find<Switch>(fghr, "SwtfghrsPresent").IsToggled = true;
            Find<Picker>(fghr, "PkrFuel").SelectedItem = "Mains gas";
            var wwhr = Find<ContentPage>(water, "RdWwhr");
            Find<Switch>(wwhr, "SwtWwhrsPresent").IsToggled = true;
            Find<Picker>(wwhr, "PkrSystemType").SelectedItem = "Storage";
            Assert.Equal((600001, 700002), (survey.MainHeating[0].FGHRSIndexNum, survey.WaterHeating.WWHRS.System[0].IndexNum));

            water = OpenWater();
            Assert.Equal("Storage", Find<Picker>(Find<ContentPage>(water, "RdWwhr"), "PkrSystemType").SelectedItem);
            Assert.Equal((600001, 700002), (survey.MainHeating[0].FGHRSIndexNum, survey.WaterHeating.WWHRS.System[0].IndexNum));
        }

        // Doors & Windows, glazed area much more than typical: a window of "Double, known data" takes its U-value, g-value and data source.
        [Fact]
        public void AWindowOfDoubleKnownDataTakesItsUValueGValueAndDataSource()
        {
            var master = NewEpcOffline();
            var survey = master.GetCurrentSurvey();
            ((Button)MenuEntry(master, RSAP.UI.Controls.MenuItem.ActionType.RsapDoor).FindByName("BtnButton")).SendClicked();
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.RdDoor);
            var doors = master.GetNavigation().CurrentPage;
            Find<Picker>(doors, "PkrGlazedArea").SelectedItem = "Much More Than Typical";
            Find<Button>(doors, "BtnAdd").SendClicked();
            Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.SubPages.RdSubExtendedWindow);
            var window = master.GetNavigation().CurrentPage;
            System.Collections.Generic.List<ValidationItemClass> Errors() => master.GetDwellingMenu(survey).ValidationController.GetErrors(RSAP.MyEnums.ValidationEnums.ValidationItems.Windows);
            Find<Picker>(window, "PkrExWindowGalzing").SelectedItem = "Double, known data";
            Assert.Contains(Errors(), e => e.ValidationText == "Missing Window 1 Data Source");
            foreach (var (entry, text) in new[] { (Find<Entry>(window, "TxtWindowUvalue"), "1.4"), (Find<Entry>(window, "TxtWindowGvalue"), "0.63") })
            {
                Assert.True(entry.IsEnabled);
                ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                entry.Text = text;
                ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            }
            Assert.True(Find<Picker>(window, "PkrExDataSource").IsEnabled);
            Find<Picker>(window, "PkrExDataSource").SelectedItem = "BFRC";

            var added = survey.Openings.ExtendedWindows.Single();
            Assert.Equal((1.4, 0.63, 2), (added.WindowsUValue, added.WindowSolarTransmittance, added.WindowDataSource));
            Assert.DoesNotContain(Errors(), e => e.ValidationText.Contains("Value") || e.ValidationText.Contains("Data Source"));
        }
    }
}
