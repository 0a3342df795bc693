extern alias stub;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RSAP.RdSAP;
using RSAP.Services;
using Xunit;
using StubServer = stub::RSAP.StubServices.StubServer;

namespace RSAP.Tests
{
    // The main survey service through the app's own client and wrapper, against the local
    // replacement server started in this process (RSAP_SERVICE_URL points the app at it).
    [Collection("Local server")]
    public class MainServiceTests
    {
        public class Server : IDisposable
        {
            readonly IDisposable app;
            readonly string data = Path.Combine(Path.GetTempPath(), "rsap-stub-" + Guid.NewGuid());
            // Set as the test assembly loads, before any test makes a service wrapper (each keeps its address).
            [System.Runtime.CompilerServices.ModuleInitializer]
            internal static void PickAddress()
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Environment.SetEnvironmentVariable("RSAP_SERVICE_URL", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
                listener.Stop();
            }

            public Server() => app = (IDisposable)StubServer.Start(Environment.GetEnvironmentVariable("RSAP_SERVICE_URL"), data);

            public void Dispose()
            {
                app.Dispose();
                Directory.Delete(data, true);
            }
        }

        static MelnemexService Service => MelnemexService.Instance;

        static string MD5(string s) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(s))).ToLowerInvariant();

        // Runs one XxxAsync call and returns its XxxCompleted arguments.
        internal static async Task<T> Call<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            var done = new TaskCompletionSource<T>();
            subscribe((s, e) => done.TrySetResult(e));
            start();
            return await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        static void SignIn()
        {
            Service.ServiceSecurity.Username = "assessor";
            Service.ServiceSecurity.Password = MD5("Password1");
        }

        [Fact]
        public async Task LoginSucceedsAndWrongPasswordIsRefused()
        {
            var c = Service.ServiceClient;
            Service.ServiceSecurity.Username = "assessor";
            Service.ServiceSecurity.Password = MD5("wrong");
            var refused = await Call<LogonCompletedEventArgs>(h => c.LogonCompleted += h, () => c.LogonAsync("4.1.1", "UWP", Service.ServiceSecurity));
            Assert.False(refused.Result.Success);
            Assert.False(string.IsNullOrWhiteSpace(refused.Result.ErrorMessage));

            SignIn();
            var ok = await Call<LogonCompletedEventArgs>(h => c.LogonCompleted += h, () => c.LogonAsync("4.1.1", "UWP", Service.ServiceSecurity));
            Assert.True(ok.Result.Success);
            Assert.Equal("Registered", ok.Result.Status);
            var perms = await Call<Get_UserPermissionsCompletedEventArgs>(h => c.Get_UserPermissionsCompleted += h, () => c.Get_UserPermissionsAsync(ok.Result.ID, 0, Service.ServiceSecurity));
            Assert.True(perms.Result.Has_EPC);
        }

        [Fact]
        public async Task UploadedSurveyComesBackEqualUnderItsNewId()
        {
            SignIn();
            var c = Service.ServiceClient;
            var survey = new Survey_Class
            {
                General = new Survey_Class.General_Class { AddressLine1 = "1 Test Road", PostCode = "AB1 2CD" },
                Info = new Survey_Class.Info_Class { SurveyType = 1, UserID = 1 },
                MainHeating = new ObservableCollection<Heating_Class> { new Heating_Class { SAPCode = 102, Fuel = 26, Fraction = 1 } },
                Extensions = new ObservableCollection<Extension_Class> { new Extension_Class { WallConstruction = 4 } },
            };
            var up = await Call<Upload_SurveyCompletedEventArgs>(h => c.Upload_SurveyCompleted += h, () => c.Upload_SurveyAsync(survey, Service.ServiceSecurity));
            Assert.True(up.Result.Success);
            Assert.True(up.Result.NewSurvey > 0);
            survey.General.RdSapID = up.Result.NewSurvey;

            // A survey that already has an id keeps it.
            var again = await Call<Upload_SurveyCompletedEventArgs>(h => c.Upload_SurveyCompleted += h, () => c.Upload_SurveyAsync(survey, Service.ServiceSecurity));
            Assert.Equal(0, again.Result.NewSurvey);

            var back = await Call<Get_Survey_DetailsCompletedEventArgs>(h => c.Get_Survey_DetailsCompleted += h, () => c.Get_Survey_DetailsAsync(survey.General.RdSapID.ToString(), Service.ServiceSecurity));
            Assert.Equal(JsonConvert.SerializeObject(survey), JsonConvert.SerializeObject(back.Result));

            await Call<Upload_Survey_NotesCompletedEventArgs>(h => c.Upload_Survey_NotesCompleted += h, () => c.Upload_Survey_NotesAsync(survey, "Loft hatch\nBoiler in kitchen", Service.ServiceSecurity));
            var notes = await Call<Get_Survey_Details_NotesCompletedEventArgs>(h => c.Get_Survey_Details_NotesCompleted += h, () => c.Get_Survey_Details_NotesAsync(survey.General.RdSapID.ToString(), Service.ServiceSecurity));
            Assert.Equal("Loft hatch\nBoiler in kitchen", notes.Result.notes);
            var pdf = await Call<Create_Survey_ReportBySurveyCompletedEventArgs>(h => c.Create_Survey_ReportBySurveyCompleted += h, () => c.Create_Survey_ReportBySurveyAsync(survey, 1, false, Service.ServiceSecurity));
            using (var http = new System.Net.Http.HttpClient())
                Assert.StartsWith("%PDF", await http.GetStringAsync(pdf.Result));

            var found = await Call<GetUser_Surveys_SearchCompletedEventArgs>(h => c.GetUser_Surveys_SearchCompleted += h, () => c.GetUser_Surveys_SearchAsync(1, "ab1", 1, Service.ServiceSecurity));
            Assert.Contains(found.Result, i => i.RDSAPID == survey.General.RdSapID.ToString() && i.SurveyType == "EPR");

            // an .sts2 file of a survey held online is rebuilt as that survey's type
            survey.Info.SurveyType = 4;
            survey.General.RdSapID = 0;
            var rcvsr = await Call<Upload_SurveyCompletedEventArgs>(h => c.Upload_SurveyCompleted += h, () => c.Upload_SurveyAsync(survey, Service.ServiceSecurity));
            var built = new TaskCompletionSource<Survey_Class>();
            EventHandler done = (s, e) => { if ((s as Survey_Class)?.General.AddressLine1 == "3 Online Road") built.TrySetResult((Survey_Class)s); };
            Converters.sts2ToSurvey.SurveyCompleted += done;
            try
            {
                Converters.sts2ToSurvey.ConvertToSurvey("<SurveyFile xmlns=\"http://schemas.datacontract.org/2004/07/RSAP\"><RdSAP xmlns:d2p1=\"http://schemas.datacontract.org/2004/07/RSAP.RdSAP\"><d2p1:RdSAPID>"
                    + rcvsr.Result.NewSurvey + "</d2p1:RdSAPID><d2p1:General><d2p1:AddressLine1>3 Online Road</d2p1:AddressLine1></d2p1:General></RdSAP></SurveyFile>");
                Assert.Equal(4, (await built.Task.WaitAsync(TimeSpan.FromSeconds(30))).Info.SurveyType);
            }
            finally
            {
                Converters.sts2ToSurvey.SurveyCompleted -= done;
            }
        }

        [Fact]
        public async Task ImageUploadListDownload()
        {
            SignIn();
            var c = Service.ServiceClient;
            var bytes = new byte[] { 0xFF, 0xD8, 1, 2, 3 };
            var image = new ImageItem { RDSAPID = 77, PictureName = "Front", PictureType = "Property", PictureBytes = bytes };
            var up = await Call<UploadImageCompletedEventArgs>(h => c.UploadImageCompleted += h, () => c.UploadImageAsync(image, Service.ServiceSecurity));
            Assert.True(up.Result.Success);

            var list = await Call<GetImageListCompletedEventArgs>(h => c.GetImageListCompleted += h, () => c.GetImageListAsync(77, Service.ServiceSecurity));
            Assert.Equal("Front", list.Result.Single().PictureName);

            var down = await Call<DownloadImageCompletedEventArgs>(h => c.DownloadImageCompleted += h, () => c.DownloadImageAsync(new ImageItem { RDSAPID = 77, PictureName = "Front" }, Service.ServiceSecurity));
            Assert.Equal(bytes, down.Result.PictureBytes);
        }
    }
}
