using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.Classes.RdSAPClasses.Interfaces;
using SkiaSharp;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Notifications;
using Xamarin.Forms;
using Xunit;

namespace RSAP.Tests
{
    // The UWP head's platform services, found through DependencyService as the app calls them; the
    // save picker (stubs/Windows) picks in a temporary folder.
    public class UwpServicesTests
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "rsap-uwp-" + Guid.NewGuid());

        public UwpServicesTests()
        {
            FormsHost.Platform.Init();
            FileSavePicker.Folder = DownloadsFolder.Folder = _folder;
        }

        [Fact]
        public async Task CsvOfACalculatedSurveyCarriesItsAddressAndEnergyBoxes()
        {
            var survey = SapRatingTests.GasSemi();
            survey.General.AddressLine1 = "1 High Street"; survey.General.City = "Town"; survey.General.PostCode = "AB1 2CD";
            survey.General.RdSapID = 1234;
            var calc = SapRatingTests.Rate(survey);
            var e = calc.Calculation.Energy_Requirements_9a;

            var result = await DependencyService.Get<ICsvExport>().ExportCsv(calc, survey, false);

            Assert.True(result.Success);
            var lines = File.ReadAllLines(Directory.GetFiles(_folder, "*.csv").Single());
            Assert.Equal("Property Address:,\"1 High Street, Town, AB1 2CD\"", lines[0]);
            Assert.Equal("RDSAP ID:,1234 ", lines[2]);
            // A gas boiler: CO2 in 12a, so heating (211)+(213)+(215), hot water (219) and electricity of 9a.
            Assert.True(e.Box211 > 0 && e.Box219 > 0);
            double electricity = e.Box221 + e.Box231 + e.Box232 + e.Box233 + e.Box234 + e.Box235 + e.Box235a;
            Assert.Equal($"Value,{Math.Round(e.Box211 + e.Box213 + e.Box215, 2)},{Math.Round(e.Box219, 2)},{Math.Round(electricity, 2)}", lines[4]);

            // The EcoSurv CSV: kWh/yr is box 238, the delivered energy of all uses.
            Assert.True((await DependencyService.Get<ICsvExport>().ExportCsv(calc, survey, true)).Success);
            double kWh = double.Parse(File.ReadAllLines(Path.Combine(_folder, "RSAP (2).csv"))[4].Split(',')[1]);
            Assert.NotEqual(0, kWh);
            Assert.Equal(e.Box211 + e.Box213 + e.Box215 + e.Box219 + electricity, kWh, 0.01);
        }

        [Fact]
        public async Task AppendixQCsvCarriesFloorAreaAndHotWaterBoxes()
        {
            var survey = SapRatingTests.GasSemi();
            var calc = SapRatingTests.Rate(survey);

            var result = await DependencyService.Get<ICsvAppendixExport>().ExportCsv(calc, survey);

            Assert.True(result.Success);
            var values = File.ReadAllLines(Directory.GetFiles(_folder, "*.csv").Single())[4].Split(',');
            Assert.Equal(new[] { "Value", "85", Math.Round(calc.Calculation.Water_heating.Box62, 2).ToString() }, values.Take(3));
        }

        [Fact]
        public async Task SavedFileLandsWhereThePickerChoseAndAFailureIsReported()
        {
            var export = DependencyService.Get<IFileExport>();

            Assert.True((await export.ExportFile(new byte[] { 1, 2, 3 }, ".pdf")).Success);
            Assert.True((await export.ExportFile(new byte[] { 4 }, ".pdf")).Success);
            Assert.Equal(new[] { "RSAP (2).pdf", "RSAP.pdf" }, Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(_folder, "RSAP.pdf")));

            FileSavePicker.Folder = Path.Combine(_folder, "RSAP.pdf", "sub");
            var failed = await export.ExportXML(new byte[] { 1 });
            Assert.False(failed.Success);
            Assert.Equal("Error Saving File", failed.ErrorMessage.Title);
        }

        [Fact]
        public void ANewUploadToastReplacesTheScheduledOne()
        {
            var notification = DependencyService.Get<INotification>();
            var notifier = ToastNotificationManager.CreateToastNotifier();
            foreach (var earlier in notifier.GetScheduledToastNotifications()) // the app tests' toasts
                notifier.RemoveFromSchedule(earlier);

            notification.Show("Upload", "Uploading survey 7", 2);
            notification.Show("Upload", "Upload complete", 2);
            notification.Show("Download", "Downloading survey 8", 1);

            var texts = notifier.GetScheduledToastNotifications().Select(t => t.Content.InnerText).ToList();
            Assert.Single(texts, t => t.Contains("Upload complete"));
            Assert.DoesNotContain(texts, t => t.Contains("Uploading survey 7"));
        }

        [Fact]
        public void RatingGraphIsSavedAsPngInDownloads()
        {
            using var bitmap = new SKBitmap(4, 3);
            bitmap.Erase(SKColors.Red);
            using var png = bitmap.Encode(SKEncodedImageFormat.Png, 100);

            DependencyService.Get<IPicture>().SavePictureToDisk("1234", png.ToArray());

            // SavePictureToDisk is async void: wait for the PNG to be written.
            SKBitmap saved = null;
            for (int i = 0; i < 100 && saved == null; i++)
            {
                Thread.Sleep(50);
                try { saved = SKBitmap.Decode(Path.Combine(_folder, "1234-RatingGraph.png")); } catch (IOException) { }
            }
            Assert.Equal((4, 3, SKColors.Red), (saved.Width, saved.Height, saved.GetPixel(2, 1)));
            saved.Dispose();
        }
    }
}
