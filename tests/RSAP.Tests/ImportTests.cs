using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.Converters;
using RSAP.RdSAP;
using RSAP.Services;
using Xunit;

namespace RSAP.Tests
{
    // Survey import and conversion, on the small files under Data/: an .sts2 survey file, RdSAP
    // lodgement XML (a house with an extension, a flat) and a truncated XML.
    [Collection("LocalData")]
    public class ImportTests
    {
        static ImportTests()
        {
            FormsHost.Platform.Init();
            Environment.SetEnvironmentVariable("RSAP_DATA_DIR", Path.Combine(Path.GetTempPath(), "rsap-import-" + Guid.NewGuid()));
            // an import runs for the signed-in assessor
            MelnemexService.Instance.myUserDetails ??= new LogonClass { ID = 7, MelnemexNumber = "MEL000007" };
        }

        static string Data(string name, [CallerFilePath] string source = "") =>
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "Data", name));

        [Fact]
        public async Task Sts2FileBecomesANewSurveyWithItsExtensionsAndStoreys()
        {
            var done = new TaskCompletionSource<Survey_Class>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler completed = (sender, e) => done.TrySetResult(sender as Survey_Class);
            sts2ToSurvey.SurveyCompleted += completed;
            try
            {
                sts2ToSurvey.ConvertToSurvey(Data("house.sts2"));
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(60))));
            }
            finally
            {
                sts2ToSurvey.SurveyCompleted -= completed;
            }

            Survey_Class survey = await done.Task;
            Assert.Equal("4 Elm Close", survey.General.AddressLine1);
            Assert.Equal(4, survey.Age.MHabRooms);
            Assert.Equal(2, survey.Extensions.Count);
            Assert.Equal(new[] { 38.5, 38.5 }, survey.Extensions[0].Storey.Select(s => s.Area));
            Assert.Equal(2.3, survey.Extensions[0].Storey[1].Height);
            Assert.Equal(10, survey.Extensions[1].PropAge);
            Assert.Equal(9.5, Assert.Single(survey.Extensions[1].Storey).Perimeter);
        }
    }
}
