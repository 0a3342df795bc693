using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    public class SurveyModelTests
    {
        static Survey_Class FilledSurvey()
        {
            var survey = new Survey_Class
            {
                General = new Survey_Class.General_Class { AddressLine1 = "1 Test Road", PostCode = "AB1 2CD", RdSapID = 42, PropertyType1 = 1 },
                Info = new Survey_Class.Info_Class { GUID = "g-1", SurveyType = 1, Assessor = new Survey_Class.AssessorDetails { AssessorFN = "Ann" } },
                Extensions = new ObservableCollection<Extension_Class>(),
                MainHeating = new ObservableCollection<Heating_Class> { new Heating_Class { SAPCode = 102, Fuel = 26, Fraction = 1 } },
            };
            var main = new Extension_Class { PropAge = 3, WallConstruction = 4, Storey = new ObservableCollection<Extension_Class.Storey_Details>() };
            main.Storey.Add(new Extension_Class.Storey_Details { Name = "Ground", Area = 40.5, Height = 2.45, Perimeter = 26 });
            survey.Extensions.Add(main);
            return survey;
        }

        static void AssertSame(Survey_Class back)
        {
            Assert.Equal("1 Test Road", back.General.AddressLine1);
            Assert.Equal(42, back.General.RdSapID);
            Assert.Equal("Ann", back.Info.Assessor.AssessorFN);
            Assert.Equal(102, back.MainHeating[0].SAPCode);
            Assert.Equal(40.5, back.Extensions[0].Storey[0].Area);
            Assert.Equal(4, back.Extensions[0].WallConstruction);
        }

        [Fact]
        public void FilledSurveyRoundTripsThroughJsonXmlAndDataContract()
        {
            var survey = FilledSurvey();
            AssertSame(JsonConvert.DeserializeObject<Survey_Class>(JsonConvert.SerializeObject(survey)));

            var xml = new XmlSerializer(typeof(Survey_Class));
            var sw = new StringWriter();
            xml.Serialize(sw, survey);
            AssertSame((Survey_Class)xml.Deserialize(new StringReader(sw.ToString())));

            var dcs = new DataContractSerializer(typeof(Survey_Class));
            var ms = new MemoryStream();
            dcs.WriteObject(ms, survey);
            Assert.Contains("http://schemas.datacontract.org/2004/07/RSAP.RdSAP", System.Text.Encoding.UTF8.GetString(ms.ToArray()));
            ms.Position = 0;
            AssertSame((Survey_Class)dcs.ReadObject(ms));
        }
    }
}
