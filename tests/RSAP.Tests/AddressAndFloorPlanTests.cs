using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RSAP.FloorPlansSvc;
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
        static string Url => Environment.GetEnvironmentVariable("RSAP_SERVICE_URL");

        static async Task<T> Call<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            var done = new TaskCompletionSource<T>();
            subscribe((s, e) => done.TrySetResult(e));
            start();
            return await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        static readonly SecurityDetails Security = new SecurityDetails
        {
            Username = "assessor",
            Password = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes("Password1"))).ToLowerInvariant()
        };

        [Fact]
        public async Task FloorPlanJobRoundTrip()
        {
            var c = new FloorPlansClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(Url + "/"));
            var job = new FloorPlanBaseData { UserDetails = new ThirdPartyDetails { UserID = 1, SoftwareType = 1 }, LinkID = "5001", Reference = "1 Station Road AB1 2CD", FileTypes = "PDF;DWG", PreferenceNameId = 2 };
            var sketch = new FloorPlanImageData { ImageName = "Sketch - Image 0.jpg", ImageData = new byte[] { 0xFF, 0xD8, 1, 2 } };

            var created = await Call<CreateJobCompletedEventArgs>(h => c.CreateJobCompleted += h, () => c.CreateJobAsync(job, new List<FloorPlanImageData> { sketch }, Security));
            Assert.True(created.Result.Success);
            // A second job for the same survey is refused.
            var again = await Call<CreateJobCompletedEventArgs>(h => c.CreateJobCompleted += h, () => c.CreateJobAsync(job, new List<FloorPlanImageData>(), Security));
            Assert.False(again.Result.Success);

            var second = new FloorPlanImageData { ImageName = "Sketch - Image 1.png", ImageData = new byte[] { 0x89, 0x50, 9 } };
            var added = await Call<AddImageCompletedEventArgs>(h => c.AddImageCompleted += h, () => c.AddImageAsync(job, new List<FloorPlanImageData> { second }, Security));
            Assert.True(added.Result.Success);

            var details = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(new FloorPlanBaseData { UserDetails = job.UserDetails, LinkID = "5001" }, Security));
            Assert.True(details.Result.JobID > 0);
            Assert.Equal("PDF;DWG", details.Result.FloorPlanBase.FileTypes);
            Assert.Equal(new[] { "Sketch - Image 0.jpg", "Sketch - Image 1.png" }, details.Result.ImageList.Select(i => i.Filename));
            Assert.All(details.Result.ImageList, i => Assert.Equal(FloorPlanImage.ImageTypes.sketch, i.ImageType));

            var image = details.Result.ImageList[1];
            var down = await Call<DownloadImageCompletedEventArgs>(h => c.DownloadImageCompleted += h, () => c.DownloadImageAsync(job, image, Security));
            Assert.Equal(second.ImageData, down.Result.ImageData.Single().ImageData);

            var prefs = await Call<GetPreferencesCompletedEventArgs>(h => c.GetPreferencesCompleted += h, () => c.GetPreferencesAsync(job, Security));
            Assert.Contains(prefs.Result.Preferences, p => p.PreferenceID == 2);

            // Another survey has no job, and a wrong password gets nothing.
            var none = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(new FloorPlanBaseData { UserDetails = job.UserDetails, LinkID = "5002" }, Security));
            Assert.False(none.Result.Success);
            var refused = await Call<GetDetailsCompletedEventArgs>(h => c.GetDetailsCompleted += h, () => c.GetDetailsAsync(job, new SecurityDetails { Username = "assessor", Password = "x" }));
            Assert.False(refused.Result.Success);
        }
    }
}
