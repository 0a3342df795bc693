using System.Collections.ObjectModel;
using System.Linq;
using RSAP.Data;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    // Appendix S dimensions and default U-values on a detached house in England: a two-storey
    // main building of solid brick (band C, 1930-1949) and a one-storey cavity extension (band F).
    public class AppendixSTests
    {
        static Extension_Class Part(string id, int age, int wall, params (double area, double perimeter, double height)[] storeys)
        {
            var e = new Extension_Class
            {
                Identifier = id, PropAge = age, WallConstruction = wall, WallInsulation = 4, // as built
                LowestFloor = 5, FloorConstruction = 2, FloorInsulation = 2,                  // solid ground floor, as built
                RoofConstruction = 4, RoofInsulation = 4, RoofInsulationThickness = 7,         // pitched, 100 mm at joists
                Storeys = storeys.Length, Storey = new ObservableCollection<Extension_Class.Storey_Details>()
            };
            foreach (var s in storeys)
                e.Storey.Add(new Extension_Class.Storey_Details { Area = s.area, Perimeter = s.perimeter, Height = s.height });
            return e;
        }

        static Survey_Class House(int dimType) => new Survey_Class
        {
            General = new Survey_Class.General_Class { Country = 1, PropertyType1 = 1, PropertyType2 = 1 },
            Age = new Survey_Class.Age_Class { NumberOfExtension = 1, DimType = dimType },
            Extensions = new ObservableCollection<Extension_Class>
            {
                Part("Main Building", 3, 3, (50, 30, 2.5), (50, 30, 2.5)),
                Part("Extension 1", 6, 4, (10, 9, 2.4))
            }
        };

        [Fact]
        public void ExternalDimensionsOfADetachedHouseBecomeInternalPerStorey()
        {
            var survey = House(1);
            survey.Extensions[0].WallThickness = 300;
            AppendixS.Instance.CalcDimensions(survey);

            var dims = AppendixS.Instance.Dims;
            Assert.Equal(3, dims.Count);
            Assert.Equal(110, AppendixS.Instance.OriginalDims.Sum(d => d.Area), 6);
            Assert.Equal(2.75, dims.Single(d => d.Extension == 0 && d.Floor == 1).Height, 6); // upper storey + 0.25 m floor
            // detached: Pint = P - 8w, Aint = A - w.Pint - 4w², shared over the storey's parts
            Assert.Equal(36.6, dims.Where(d => d.Floor == 0).Sum(d => d.Perimeter), 6);
            Assert.Equal(48.66, dims.Where(d => d.Floor == 0).Sum(d => d.Area), 6);
            Assert.Equal(8.11, dims.Single(d => d.Extension == 1).Area, 6);
            Assert.Equal(90.02, dims.Sum(d => d.Area), 6);
        }

        [Fact]
        public void DefaultWallRoofAndFloorUValuesFollowAppendixS()
        {
            var survey = House(2);
            AppendixS.Instance.CalcDimensions(survey);
            for (int ext = 0; ext < 2; ext++)
            {
                AppendixS.Instance.CalculateWallValues(survey, ext);
                AppendixS.Instance.CalculateRoofValues(survey, ext);
                AppendixS.Instance.CalculateFloorUValue(survey, ext);
            }
            Extension_Class main = survey.Extensions[0], extension = survey.Extensions[1];

            Assert.Equal(1.7, main.WallUValue);       // Table S6: solid brick as built, band C
            Assert.Equal(220, main.WallThickness);    // Table S3
            Assert.Equal(1.0, extension.WallUValue);  // Table S6: cavity as built, band F
            Assert.Equal(0.4, main.RoofUValue);       // Table S9: 100 mm loft insulation at joists
            // S5 solid floor: B' = 2A/P = 3.33, dt = w + 1.5(0.17 + 0.04) = 0.535 < B',
            // U = 2λ ln(πB'/dt + 1) / (πB' + dt) = 0.82
            Assert.Equal(0.82, main.FloorUValue);
        }
    }
}
