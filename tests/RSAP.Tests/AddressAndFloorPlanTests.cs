using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RSAP.AddressSearchService;
using RSAP.Classes;
using RSAP.FloorPlansSvc;
using RSAP.PlanUpService;
using RSAP.Services;
using RSAP.UI;
using Xamarin.Forms;
using Xunit;

namespace RSAP.Tests
{
    // One local server for the test classes that call services (the app's clients keep their
    // address once made).
    [CollectionDefinition("Local server")]
    public class LocalServer : ICollectionFixture<MainServiceTests.Server> { }

    [Collection("Local server")]
    public class AddressAndFloorPlanTests
    {
        static async Task<T> Call<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            var done = new TaskCompletionSource<T>();
            subscribe((s, e) => done.TrySetResult(e));
            start();
            return await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        static AddressService Address => AddressService.Instance;

        static AddressRequest Request() => new AddressRequest { Selection = Address.GetAddressSelection(1, AssessmentAssessmentType.EPC, 1), Security = Address.ServiceSecurity };

        [Fact]
        public async Task PostcodeSearchFindsTheStreetAndUnknownFindsNone()
        {
            var found = await Address.GetLongAddress(new SearchByLongAddressRequest { Postcode = "ab1 2cd", Request = Request() });
            Assert.True(found.Success);
            Assert.Equal(10, found.Address.Count(a => a.PostCode == "AB1 2CD"));
            Assert.Contains(found.Address, a => a.HAS_EPC);

            var none = await Address.GetLongAddressL(new SearchByLongAddressRequest { Postcode = "QQ1 1QQ", Request = Request() });
            Assert.False(none.Success);
            Assert.Null(none.Address);

            var byUprn = await Address.GetAddressByUPRN(new SearchByUPRNRequest { UPRN = "100000000205", Request = Request() });
            Assert.True(byUprn.Success);
            Assert.Null(byUprn.Msg);
            Assert.Equal("5 Mill Lane", byUprn.Address.Single().AddressLine1);
        }

        [Fact]
        public async Task AddedAddressIsFoundByPostcodeAndTemporaryId()
        {
            var added = await Address.AddNewAddress(new Add_New_AddressRequest { HouseNo = "12A", Street = "Mill Lane", City = "Sampleby", Postcode = "zx9 8yw", AssessorNo = "ABC123", Request = Request() });
            Assert.True(added.Success);
            Assert.Null(added.msg);

            var found = await Address.GetLongAddressL(new SearchByLongAddressRequest { Postcode = "ZX9 8YW", Request = Request() });
            var mine = found.Address.Single(a => a.AddressLine1 == "12A Mill Lane");
            Assert.Null(mine.UPRN);

            var byTemp = await Address.GetTempIdL(new SearchByTempIDRequest { temporaryID = mine.temporary, Request = Request() });
            Assert.Equal("ZX9 8YW", byTemp.Address.Single().PostCode);
        }

        [Fact]
        public async Task FloorPlanJobRoundTrip()
        {
            MelnemexService.Instance.ServiceSecurity.Username = "assessor";
            MelnemexService.Instance.ServiceSecurity.Password = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes("Password1"))).ToLowerInvariant();
            var c = FloorPlansService.Instance.ServiceClient;
            var security = FloorPlansService.MySecurity;
            var job = new FloorPlanBaseData { UserDetails = new ThirdPartyDetails { UserID = 1, SoftwareType = 1 }, LinkID = "5001", Reference = "1 Station Road AB1 2CD", FileTypes = "PDF;DWG", PreferenceNameId = 2 };
            var sketch = new FloorPlanImageData { ImageName = "Sketch - Image 0.jpg", ImageData = new byte[] { 0xFF, 0xD8, 1, 2 } };

            var created = await Call<CreateJobCompletedEventArgs>(h => c.CreateJobCompleted += h, () => c.CreateJobAsync(job, new List<FloorPlanImageData> { sketch }, security));
            Assert.True(created.Result.Success);
            // A second job for the same survey is refused.
            var again = await Call<CreateJobCompletedEventArgs>(h => c.CreateJobCompleted += h, () => c.CreateJobAsync(job, new List<FloorPlanImageData>(), security));
            Assert.False(again.Result.Success);

            var second = new FloorPlanImageData { ImageName = "Sketch - Image 1.png", ImageData = new byte[] { 0x89, 0x50, 9 } };
            var added = await Call<AddImageCompletedEventArgs>(h => c.AddImageCompleted += h, () => c.AddImageAsync(job, new List<FloorPlanImageData> { second }, security));
            Assert.True(added.Result.Success);

            var details = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(new FloorPlanBaseData { UserDetails = job.UserDetails, LinkID = "5001" }, security));
            Assert.True(details.Result.JobID > 0);
            Assert.Equal("PDF;DWG", details.Result.FloorPlanBase.FileTypes);
            Assert.Equal(new[] { "Sketch - Image 0.jpg", "Sketch - Image 1.png" }, details.Result.ImageList.Select(i => i.Filename));
            Assert.All(details.Result.ImageList, i => Assert.Equal(FloorPlanImage.ImageTypes.sketch, i.ImageType));

            var image = details.Result.ImageList[1];
            var down = await Call<DownloadImageCompletedEventArgs>(h => c.DownloadImageCompleted += h, () => c.DownloadImageAsync(job, image, security));
            Assert.Equal(second.ImageData, down.Result.ImageData.Single().ImageData);

            var prefs = await Call<GetPreferencesCompletedEventArgs>(h => c.GetPreferencesCompleted += h, () => c.GetPreferencesAsync(job, security));
            Assert.Contains(prefs.Result.Preferences, p => p.PreferenceID == 2);

            // Another survey has no job, and a wrong password gets nothing.
            var none = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(new FloorPlanBaseData { UserDetails = job.UserDetails, LinkID = "5002" }, security));
            Assert.False(none.Result.Success);
            var refused = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(job, new SecurityDetails { Username = "assessor", Password = "x" }));
            Assert.False(refused.Result.Success);
        }

        // PlanUp's reply reaches the app as an app link (scheme: the app name, then the reply XML
        // escaped): an OK answer with the floor plan fills the survey, a cancel is reported.
        [Fact]
        public void PlanUpReplyLinkFillsTheSurveyAndACancelIsReported()
        {
            var master = AppTests.NewEpcOffline();
            var survey = master.GetCurrentSurvey();
            // The address, as the address search fills it.
            survey.General.AddressLine1 = "1 Station Road";
            survey.General.City = "Sampleby";
            survey.General.PostCode = "AB1 2CD";
            var alerts = new List<string>();
            var answer = FormsHost.Platform.AnswerAlert;
            FormsHost.Platform.AnswerAlert = args => { alerts.Add(args.Message); return false; };
            try
            {
                var control = AppTests.Find<RSAP.UI.Controls.PlanUpControl>(master.GetNavigation().CurrentPage, "planUpControl");
                ((ImageButton)control.FindByName("PlanUpLogo")).SendClicked();
                void Reply(string xml) => Application.Current.SendOnAppLinkRequestReceived(new Uri(PlanUp.GetRSAPNameInPlanUp() + ":" + Uri.EscapeDataString(xml)));

                Reply(ImportTests.Data("planup-ok.xml"));
                Assert.Equal(6, survey.Age.MHabRooms);
                Assert.Equal(5, survey.Age.MHeatHabRooms);
                Assert.Equal(2, survey.Openings.DoorCount);
                Assert.Equal(75, survey.Openings.MultipleGlazedProportion);

                Reply("<planup><result>CancelledByUser</result><yourid>0</yourid></planup>");
                AppTests.Until(() => alerts.Any(a => a.Contains("Cancelled By User")));
            }
            finally
            {
                FormsHost.Platform.AnswerAlert = answer;
            }
        }

        // An extension the ground floor lacks, drawn on the first floor, gets one storey read from
        // the first floor.
        [Fact]
        public void PlanUpExtensionOnlyUpstairsFillsItsStorey()
        {
            const string firstFloorTotals = "<EPCTOTALS><HABITABLE><TOTAL>3</TOTAL><HEATED>2</HEATED>";
            var xml = ImportTests.Data("planup-ok.xml").Replace(firstFloorTotals, "<EXTENSION type=\"Ext1\"><AREA>12</AREA><ROOMINROOF /><HEIGHT>2.3</HEIGHT><PERIMETERS><TOTALHEATLOSS>10</TOTALHEATLOSS><HEATLOSS>10</HEATLOSS><PARTYWALL /><ALTERNATIVE /><HEATEDCORRIDOR /><UHCORRALTWALL /><GLAZED /></PERIMETERS></EXTENSION>" + firstFloorTotals);
            OpenResult reply = null;
            EventHandler<PlanUpTransferCompletedEventArgs> handler = (s, e) => reply = e.OpenResultData;
            PlanUp.PlanUpTransferCompletedEvent += handler;
            try
            {
                PlanUp.Instance.ProcessPlanUpReply(xml);
            }
            finally
            {
                PlanUp.PlanUpTransferCompletedEvent -= handler;
            }

            var survey = SurveyFunctions.SurveyConstructor(0);
            PlanUp.Instance.LoadPlanUpDataOntoSurvey(survey, reply.Data);
            Assert.Equal(new[] { 2, 1 }, survey.Extensions.Take(2).Select(e => e.Storeys));
            Assert.Equal(12, survey.Extensions[1].Storey[0].Area);
            Assert.Equal(2.4, survey.Extensions[0].Storey[1].Height);
            // each part takes its own wall types, and each floor keeps its rooms
            Assert.Equal(new[] { (4, 1), (3, 2) }, survey.Extensions.Take(2).Select(e => (e.WallConstruction, e.WallInsulation)));
            Assert.Equal("Lounge", Assert.Single(reply.Data.FloorInfo[0].Rooms).RoomTitle);
        }

        // The UPRN search fills the survey's address; an unknown UPRN is reported and the
        // indicator stops.
        [Fact]
        public void UprnSearchFillsTheAddressAndAnUnknownUprnIsReported()
        {
            FormsHost.Platform.Init();
            Globals.IsOffline = false; // signed in online
            var survey = new RdSAP.Survey_Class { General = new RdSAP.Survey_Class.General_Class { Country = 1 } };
            var page = new RSAP.UI.RdSapPages.SubPages.AddressSearchByUprn(survey);
            FormsHost.Platform.Show(page);
            var alerts = new List<string>();
            var answer = FormsHost.Platform.AnswerAlert;
            FormsHost.Platform.AnswerAlert = args => { alerts.Add(args.Message); return false; };
            try
            {
                AppTests.Find<Entry>(page, "TxtUprn").Text = "999";
                AppTests.Find<Button>(page, "BtnAddressSearch").SendClicked();
                AppTests.Until(() => alerts.Contains("UPRN not found"));
                Assert.False(AppTests.Find<ActivityIndicator>(page, "ActivityIndicator").IsRunning);

                AppTests.Find<Entry>(page, "TxtUprn").Text = "100000000205";
                AppTests.Find<Button>(page, "BtnAddressSearch").SendClicked();
                AppTests.Until(() => survey.General.AddressLine1 == "5 Mill Lane");
            }
            finally
            {
                FormsHost.Platform.AnswerAlert = answer;
            }
        }
    }
}
