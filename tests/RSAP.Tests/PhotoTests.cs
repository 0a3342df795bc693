using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.Classes.ExifData;
using RSAP.PlanUpService;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;
using static RSAP.MyEnums.PlanUpEnums;

namespace RSAP.Tests
{
    // Photos: the registered resizer on a real JPEG, the EXIF data a photo's stamp and position come
    // from, PlanUp's reply when PlanUp is not there, and photos downloaded from the Uploads page and
    // for a survey opened from View Surveys.
    [Collection("Local server")]
    public class PhotoTests
    {
        static PhotoTests() => FormsHost.Platform.Init();

        static byte[] Jpeg(int width, int height)
        {
            using (var bitmap = new SKBitmap(width, height))
            {
                bitmap.Erase(SKColors.SteelBlue);
                using (var data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Jpeg, 80))
                    return data.ToArray();
            }
        }

        // A full-size photo with detail down to its thumbnail: 64-pixel squares of random colours.
        static byte[] Detailed(int width, int height)
        {
            var random = new Random(width);
            using (var bitmap = new SKBitmap(width, height))
            using (var canvas = new SKCanvas(bitmap))
            {
                for (var x = 0; x < width; x += 64)
                    for (var y = 0; y < height; y += 64)
                        canvas.DrawRect(x, y, 64, 64, new SKPaint { Color = new SKColor((uint)random.Next() | 0xFF000000) });
                using (var data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Jpeg, 80))
                    return data.ToArray();
            }
        }

        [Fact]
        public void ResizerMakesThumbnailAndReadsSize()
        {
            var resizer = DependencyService.Get<IResizer>();
            var photo = Jpeg(400, 300);
            Assert.Equal(new Size(400, 300), resizer.GetDimensionsFrom(photo));
            var thumb = resizer.ResizeImage(photo, 75, 75);
            Assert.Equal(new Size(75, 75), resizer.GetDimensionsFrom(thumb));
            Assert.Equal(Size.Zero, resizer.GetDimensionsFrom(Encoding.ASCII.GetBytes("not an image")));
        }

        [Fact]
        public void ExifReaderReadsDatesAndGpsInBothByteOrders()
        {
            foreach (bool little in new[] { true, false })
            {
                var md = new ExifReader().ReadJpeg(new MemoryStream(WithExif(Jpeg(8, 8), little)));
                Assert.Equal("2024:05:06 07:08:09", md.DateTime);
                Assert.Equal("2024:05:06 07:08:00", md.DateTimeOriginal);
                Assert.Equal(new[] { 51.0, 30.0, 12.5 }, md.GpsLatitude);
                Assert.Equal(ExifGpsLatitudeRef.North, md.GpsLatitudeRef);
                Assert.Equal(new[] { 0.0, 7.0, 30.0 }, md.GpsLongitude);
                Assert.Equal(ExifGpsLongitudeRef.West, md.GpsLongitudeRef);
            }
            var none = new ExifReader().ReadJpeg(new MemoryStream(Jpeg(8, 8)));
            Assert.Null(none.DateTimeOriginal);
            Assert.Equal(ExifGpsLatitudeRef.Unknown, none.GpsLatitudeRef);
        }

        [Fact]
        public void PlanUpCallWithoutPlanUpRepliesUnableToConnect()
        {
            OpenResult reply = null;
            EventHandler<PlanUpTransferCompletedEventArgs> handler = (s, e) => reply = e.OpenResultData;
            PlanUp.PlanUpTransferCompletedEvent += handler;
            try
            {
                DependencyService.Get<IPlanUp>().CallPlanUp(PlanUpCallType.New, new OpenRequest { appname = PlanUp.GetRSAPNameInPlanUp(), propertyid = "7" });
            }
            finally
            {
                PlanUp.PlanUpTransferCompletedEvent -= handler;
            }
            Assert.Equal(PlanUpResponses.UnableToConnect, PlanUp.Instance.GetPlanupResponseResult(reply.Result));
            Assert.Null(reply.Data);
        }

        // Two photos of a survey taken on another device, listed on the Uploads page (auto-processing
        // off), both arrive in the survey's folder with "Downloads".
        [Fact]
        public void DownloadsFromTheUploadsPageBringBothPhotos()
        {
            var login = AppTests.Start();
            LocalData.Instance.LocalSettings.LocalUsers.RemoveAll(u => u.Username == "assessor");
            LocalData.Instance.LocalSettings.LocalUsers.Add(new LocalUser { Username = "assessor", AutoProcessMedia = false });
            AppTests.LogIn(login, "assessor", "Password1", "LoginButton");
            AppTests.Until(() => login.Navigation.ModalStack.LastOrDefault() is RSAP.UI.MasterScreen);
            var master = AppTests.BeginNewSurvey("EPC");
            AppTests.Until(() => master.GetCurrentSurvey()?.General.RdSapID > 0);
            var survey = master.GetCurrentSurvey();
            var service = RSAP.Services.MelnemexService.Instance;
            foreach (var name in new[] { "Front", "Rear" })
                Task.Run(() => MainServiceTests.Call<RSAP.RdSAP.UploadImageCompletedEventArgs>(h => service.ServiceClient.UploadImageCompleted += h,
                    () => service.ServiceClient.UploadImageAsync(new RSAP.RdSAP.ImageItem { RDSAPID = survey.General.RdSapID, PictureName = name, PictureType = "Property", PictureBytes = Jpeg(1536, 1152) }, service.ServiceSecurity))).Wait();
            // No download batch is left over from an earlier login in this process.
            UploadData.Instance.OverrideAutoDownload = false;

            RSAP.UI.MainMenuPages.Uploads OpenUploads()
            {
                typeof(RSAP.UI.MasterScreen).GetMethod("GeneralMenuItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(master, new object[] { new RSAP.UI.Controls.MenuItem { MyActionType = RSAP.UI.Controls.MenuItem.ActionType.GenSettings } });
                AppTests.Until(() => master.GetNavigation().CurrentPage is RSAP.UI.MainMenuPages.SettingsScreen);
                AppTests.Find<Button>(master.GetNavigation().CurrentPage, "BtnViewUploads").SendClicked();
                AppTests.Until(() => master.GetNavigation().CurrentPage is RSAP.UI.MainMenuPages.Uploads);
                return (RSAP.UI.MainMenuPages.Uploads)master.GetNavigation().CurrentPage;
            }
            OpenUploads();
            AppTests.Until(() => UploadData.Instance.DownloadList.Count(m => m.RDSAPID == survey.General.RdSapID) == 2);
            AppTests.Find<Button>(OpenUploads(), "BtnProcessDownloads").SendClicked();

            var folder = Path.Combine(Environment.GetEnvironmentVariable("RSAP_DATA_DIR"), "LocalData", LocalData.Instance.LocalUserDetails.UserID.ToString(), "Surveys", survey.Info.GUID);
            // The second download's completion waits (10 s a turn) while the first one saves its photo.
            AppTests.Until(() => File.Exists(Path.Combine(folder, "Front.jpg")) && File.Exists(Path.Combine(folder, "Rear.jpg")), 30);
        }

        // A survey whose two photos were taken on another device, opened from View Surveys after an
        // online login whose ProcessAll left the download override set (Auto Process Media off since):
        // both photos and their thumbnails arrive. The photos are full-size, so the second comes back
        // while the first is still being resized and saved. The app runs on a thread of its own, so a
        // UI thread that stops answering fails the test instead of hanging it.
        [Fact]
        public void OpeningASurveyFromViewSurveysBringsBothPhotos()
        {
            var app = Task.Factory.StartNew(() =>
            {
                var login = AppTests.Start();
                LocalData.Instance.LocalSettings.LocalUsers.RemoveAll(u => u.Username == "assessor");
                LocalData.Instance.LocalSettings.LocalUsers.Add(new LocalUser { Username = "assessor", AutoProcessMedia = true });
                AppTests.LogIn(login, "assessor", "Password1", "LoginButton");
                AppTests.Until(() => login.Navigation.ModalStack.LastOrDefault() is RSAP.UI.MasterScreen && UploadData.Instance.OverrideAutoDownload);
                LocalData.Instance.CurrentLocalUser.AutoProcessMedia = false;
                var survey = SurveyFunctions.SurveyConstructor(0);
                survey.Info.GUID = Guid.NewGuid().ToString();
                var service = RSAP.Services.MelnemexService.Instance;
                survey.General.RdSapID = Task.Run(() => MainServiceTests.Call<RSAP.RdSAP.Upload_SurveyCompletedEventArgs>(h => service.ServiceClient.Upload_SurveyCompleted += h,
                    () => service.ServiceClient.Upload_SurveyAsync(survey, service.ServiceSecurity))).Result.Result.NewSurvey;
                foreach (var name in new[] { "Front", "Rear" })
                    Task.Run(() => MainServiceTests.Call<RSAP.RdSAP.UploadImageCompletedEventArgs>(h => service.ServiceClient.UploadImageCompleted += h,
                        () => service.ServiceClient.UploadImageAsync(new RSAP.RdSAP.ImageItem { RDSAPID = survey.General.RdSapID, PictureName = name, PictureType = "Property", PictureBytes = Detailed(4096, 3072) }, service.ServiceSecurity))).Wait();

                var master = RSAP.UI.MasterScreen.Instance;
                typeof(RSAP.UI.MasterScreen).GetMethod("GeneralMenuItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(master, new object[] { new RSAP.UI.Controls.MenuItem { MyActionType = RSAP.UI.Controls.MenuItem.ActionType.GenList } });
                AppTests.Until(() => master.GetNavigation().CurrentPage is RSAP.UI.MainMenuPages.SurveysList);
                var list = AppTests.Find<ListView>(((RSAP.UI.MainMenuPages.SurveysList)master.GetNavigation().CurrentPage).Children[0], "AllItemsListView");
                AppTests.Until(() => list.ItemsSource.Cast<RSAP.UI.MainMenuPages.OnlineSurveys.Item>().Any(i => i.RDSAPID == survey.General.RdSapID.ToString()));
                list.SelectedItem = list.ItemsSource.Cast<RSAP.UI.MainMenuPages.OnlineSurveys.Item>().First(i => i.RDSAPID == survey.General.RdSapID.ToString());

                var folder = Path.Combine(Environment.GetEnvironmentVariable("RSAP_DATA_DIR"), "LocalData", LocalData.Instance.LocalUserDetails.UserID.ToString(), "Surveys", survey.Info.GUID);
                AppTests.Until(() => new[] { "Front.jpg", "Front-thumb.jpg", "Rear.jpg", "Rear-thumb.jpg" }.All(f => File.Exists(Path.Combine(folder, f))), 30);
            }, System.Threading.CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            Assert.True(app.Wait(TimeSpan.FromSeconds(60)), "The app stopped answering");
        }

        // The photos of a survey open over a picture group stored without a survey GUID (made for a
        // survey that had none) under the same RdSAP ID.
        [Fact]
        public void PhotosOpenOverAPictureGroupStoredWithoutAGuid()
        {
            var master = AppTests.NewEpcOffline();
            var survey = master.GetCurrentSurvey();
            survey.General.RdSapID = 424242;
            survey.Info.GUID = Guid.NewGuid().ToString();
            LocalData.Instance.LocalUserDetails.DeviceImages.Insert(0, new LocalPictures { SurveyGUID = null, RDSAPID = survey.General.RdSapID });
            master.GetDwellingMenu(survey).OpenPageWithoutClick(RSAP.UI.Controls.MenuItem.ActionType.PhotoCollection);
            AppTests.Until(() => master.GetNavigation().CurrentPage is RSAP.UI.RdSapPages.PhotoCollection);

            // a photo whose newer copy waits on the server shows as one to download
            FileFunctions.SaveFile(new ImageHelper("Front", survey.Info.GUID).Path, "Front_1.jpg", Jpeg(40, 30));
            LocalData.Instance.LocalUserDetails.DeviceImages[0].Pictures.Add(new Picture { ImageName = "Front_1", IsDownloaded = false });
            Assert.True(new RSAP.UI.RdSapPages.SubPages.Shared.RdMultiPhoto(survey, "Front Elevation", "Front").CurrentImage.ToDownload);
        }

        // Puts an APP1 Exif segment (IFD0 with DateTime and the Exif and GPS pointers) after SOI.
        static byte[] WithExif(byte[] jpeg, bool little)
        {
            var t = new MemoryStream();
            var w = new BinaryWriter(t);
            void U16(int v) { if (little) w.Write((ushort)v); else { w.Write((byte)(v >> 8)); w.Write((byte)v); } }
            void U32(long v) { if (little) w.Write((uint)v); else { U16((int)(v >> 16)); U16((int)(v & 0xFFFF)); } }
            void Entry(int tag, int format, int count, long value) { U16(tag); U16(format); U32(count); U32(value); }
            void Ascii(string s) => w.Write(Encoding.ASCII.GetBytes(s + "\0"));
            w.Write(Encoding.ASCII.GetBytes(little ? "II" : "MM")); U16(42); U32(8);
            // IFD0 at 8: 3 entries, ends at 8 + 2 + 36 + 4 = 50.
            U16(3); Entry(0x132, 2, 20, 130); Entry(0x8769, 4, 1, 50); Entry(0x8825, 4, 1, 68); U32(0);
            // Exif IFD at 50: 1 entry, ends at 68.
            U16(1); Entry(0x9003, 2, 20, 150); U32(0);
            // GPS IFD at 68: 4 entries, ends at 122; dates at 130 and 150, rationals at 170 and 194.
            U16(4); Entry(1, 2, 2, little ? 'N' : (long)'N' << 24); Entry(2, 5, 3, 170); Entry(3, 2, 2, little ? 'W' : (long)'W' << 24); Entry(4, 5, 3, 194); U32(0);
            w.Write(new byte[130 - t.Length]); Ascii("2024:05:06 07:08:09");
            Ascii("2024:05:06 07:08:00");
            foreach (var (n, d) in new[] { (51, 1), (30, 1), (25, 2), (0, 1), (7, 1), (30, 1) }) { U32(n); U32(d); }
            var tiff = t.ToArray();
            var exif = new MemoryStream();
            exif.Write(new byte[] { 0xFF, 0xD8, 0xFF, 0xE1, (byte)((tiff.Length + 8) >> 8), (byte)(tiff.Length + 8) });
            exif.Write(Encoding.ASCII.GetBytes("Exif\0\0"));
            exif.Write(tiff);
            exif.Write(jpeg, 2, jpeg.Length - 2);
            return exif.ToArray();
        }
    }
}
