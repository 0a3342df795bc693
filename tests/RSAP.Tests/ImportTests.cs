using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Classes;
using RSAP.Converters;
using RSAP.RdSAP;
using RSAP.ReportsService;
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

        internal static string Data(string name, [CallerFilePath] string source = "") =>
            File.ReadAllText(Path.Combine(Path.GetDirectoryName(source), "Data", name));

        [Fact]
        public async Task Sts2FileBecomesANewSurveyWithItsExtensionsAndStoreys()
        {
            var done = new TaskCompletionSource<Survey_Class>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler completed = (sender, e) => { if ((sender as Survey_Class)?.General.AddressLine1 == "4 Elm Close") done.TrySetResult((Survey_Class)sender); };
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

        internal static Survey_Class ImportXml(string name) =>
            SurveyFunctions.SurveyVerifier(XMLToSurvey.ConvertToSurvey(Data(name), "Import - " + name, SurveyFunctions.SurveyConstructor()));

        [Fact]
        public void LodgedXmlOfAHouseBecomesASurveyWithItsExtensionAndHeating()
        {
            Survey_Class survey = ImportXml("house-extension.xml");
            Assert.Equal("0123-4567-8901-2345-6789", survey.General.RRN);
            Assert.Equal("Midlands", survey.General.Region);
            Assert.Equal("12 Oak Road", survey.General.AddressLine1);
            Assert.Equal(2, survey.Extensions.Count);
            Assert.Equal(new[] { 40.25, 40.25 }, survey.Extensions[0].Storey.Select(s => s.Area));
            Assert.Equal(10, survey.Extensions[1].PropAge);
            Assert.Equal(102, survey.MainHeating[0].SAPCode);

            // without an instantaneous WWHRS, and with a PV array of fractional peak power
            string xml = Data("house-extension.xml");
            xml = xml.Remove(xml.IndexOf("<Instantaneous-WWHRS>"), xml.IndexOf("</Instantaneous-WWHRS>") + 22 - xml.IndexOf("<Instantaneous-WWHRS>"))
                .Replace("<None-Or-No-Details><Percent-Roof-Area>0</Percent-Roof-Area></None-Or-No-Details>", "<PV-Arrays><PV-Array><Peak-Power>2.5</Peak-Power></PV-Array></PV-Arrays>");
            survey = XMLToSurvey.ConvertToSurvey(xml, "Import", SurveyFunctions.SurveyConstructor());
            Assert.Equal(2.5, Assert.Single(survey.Renewable.PVArray).PeakPower);
        }

        [Fact]
        public void LodgedXmlOfAFlatCarriesItsFlatDetailsAndStorageHeaters()
        {
            Survey_Class survey = ImportXml("flat.xml");
            Assert.Equal(3, survey.Flat_Maisonette.Level);
            Assert.Equal(5, survey.Flat_Maisonette.FlatLocation);
            Assert.Equal(3, survey.Flat_Maisonette.HeatLossCorridor);
            Assert.Equal(6.5, survey.Flat_Maisonette.UnHeatedCorridorLength);
            Assert.Equal(3, Assert.Single(survey.MainHeating[0].StorageHeaters).Number_Of_Heaters);
        }

        // The V17 converter asks the signed-in user which survey type to import as, and goes on
        // once the type is picked.
        static async Task<Survey_Class> ConvertV17(EnergyPerformanceCertificate cert, string type)
        {
            LocalData.Instance.CurrentLocalUser ??= new LocalUser();
            LocalData.Instance.CurrentLocalUser.UserPermissions ??= new LocalUserPermissions();
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance;
            var before = popups.PopupStack.LastOrDefault();
            var converting = new CalculationTesting.Converters.V17ToSurvey().ConvertToSurvey(cert);
            AppTests.Until(() => popups.PopupStack.LastOrDefault() is RSAP.UI.Controls.NewSurveySelection shown && shown != before);
            var popup = popups.PopupStack.Last();
            Assert.False(converting.IsCompleted);
            ((Syncfusion.XForms.Buttons.SfRadioButton)popup.FindByName(type)).IsChecked = true;
            ((Xamarin.Forms.Button)popup.FindByName("BeginSelectedSurvey")).SendClicked();
            return await converting.WaitAsync(TimeSpan.FromSeconds(30));
        }

        [Fact]
        public async Task V17ConverterReadsALodgedHouseThroughTheSchemaClasses()
        {
            var cert = (EnergyPerformanceCertificate)new System.Xml.Serialization.XmlSerializer(typeof(EnergyPerformanceCertificate))
                .Deserialize(new StringReader(Data("house-extension.xml")));

            Survey_Class survey = await ConvertV17(cert, "EPR");

            Assert.Equal(1, survey.Info.SurveyType);
            Assert.Equal("Midlands", survey.General.Region);
            Assert.Equal(2, survey.General.RPD);
            Assert.Equal(1, survey.General.FirePlacesCount);
            Assert.False(survey.OtherDetails.MechanicalVentilation);
        }

        [Fact]
        public async Task V17ConverterTakesTheRoomInRoofOfAnExtension()
        {
            var cert = (EnergyPerformanceCertificate)new System.Xml.Serialization.XmlSerializer(typeof(EnergyPerformanceCertificate))
                .Deserialize(new StringReader(Data("house-extension.xml")));
            cert.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPBuildingPart[1].SAPRoomInRoof = new RdSAP10.SAPRoomInRoof
            {
                FloorArea = new Measurement { Value = 20 },
                RoomInRoofDetails = new RdSAP10.RoomInRoofDetails
                {
                    FlatCeilingUValue1 = 0.3m, FlatCeilingUValue1Specified = true, FlatCeilingArea1 = new Measurement { Value = 12 }
                }
            };
            cert.SAPData.SAPPropertyDetails.SAPBuildingParts.SAPBuildingPart[1].RoofInsulationLocation = RdSAP10.RoofInsulationLocationCode.Item3;

            Survey_Class survey = await ConvertV17(cert, "EPC");

            Assert.Equal(5, survey.Extensions[1].RoofInsulation);
            Assert.True(survey.Extensions[1].RoofRoom);
            Assert.Equal(0.3, survey.Extensions[1].RoofRoom_FlatCeiling[0].U_Value);
            Assert.Equal(12, survey.Extensions[1].RoofRoom_FlatCeiling[0].Area);
        }

        [Fact]
        public void EprOfACalculatedHouseCarriesItsRatingsFloorAreaAndMeasures()
        {
            Survey_Class survey = RatingTests.UninsulatedSemi();
            var calc = new Function2012();
            var values = calc.CalculateNow(survey, new List<string>(), true);

            EPR_Data epr = new EprConverter().Convert_ToOnline(survey, calc, values);

            Assert.Equal(85, epr.TotalFloorAreaV, 3);
            Assert.Equal(Math.Round(values.SAPRating), epr.SAPRating);
            Assert.True(epr.SAPPotential > epr.SAPRating);
            Assert.True(epr.PenergyUseV > 0);
            Assert.Equal(MelnemexService.Instance.myUserDetails.MelnemexNumber, epr.AssessorsAccreditationNoV);
            Assert.True(epr.Draft);
            Assert.Equal(values.Recommendations.Count, epr.MeasureList.Count);
            // a measure without an in-use factor counts at 0.95, and the carbon saving is summed in tonnes
            Assert.All(epr.MeasureList, m => Assert.True(m.IUFv > 0));
            Assert.Equal(-values.Recommendations.Sum(r => (int)r.Recommendation.CO2Change) / 1000.0, epr.CO2AmountV, 6);
            Assert.True(epr.CO2AmountV > 0);
        }
    }
}
