using System.Collections.ObjectModel;
using System.Linq;
using RSAP.Calculation;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.PCDFData;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    // Survey -> SAP dwelling (RdSAP_TO_SAP) with products from the shipped PCDF data.
    public class DwellingTests
    {
        static Extension_Class Part(int age, double area, double perimeter, int storeys)
        {
            var ext = new Extension_Class
            {
                PropAge = age, WallConstruction = 4, WallInsulation = 4, PartyWallConstruction = 4,
                LowestFloor = 5, FloorConstruction = 2, FloorInsulation = 1, FloorUValueKnown = true, FloorUValue = 0.5,
                RoofConstruction = 4, RoofInsulation = 4, RoofInsulationThickness = 7,
                Storey = new ObservableCollection<Extension_Class.Storey_Details>(),
                RoofRoom_FlatCeiling = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_GableWall = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_Slope = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_StudWall = new ObservableCollection<Extension_Class.Roof_Area>(),
            };
            for (int i = 0; i < storeys; i++)
                ext.Storey.Add(new Extension_Class.Storey_Details { Area = area, Perimeter = perimeter, Height = 2.5 });
            ext.Storeys = storeys;
            return ext;
        }

        static Heating_Class Heating(bool present) => new Heating_Class
        {
            Present = present, MainHeating = present, Fraction = 1, EmitterType = 1, ControlsCode = 2106,
            StorageHeaters = new ObservableCollection<Heating_Class.StorageHeater>(),
        };

        // A survey with internal dimensions (kept as entered), one building part and nothing optional.
        static Survey_Class Survey(int propertyType, Extension_Class main)
        {
            return new Survey_Class
            {
                General = new Survey_Class.General_Class { PropertyType1 = propertyType, PropertyType2 = 1, Country = 1 },
                Age = new Survey_Class.Age_Class { DimType = 2, MHabRooms = 4, MHeatHabRooms = 4 },
                Extensions = new ObservableCollection<Extension_Class> { main },
                Conservatory = new Survey_Class.Conservatory_Class { ConservatoryType = 1 },
                Flat_Maisonette = new Survey_Class.Flat_Class { HeatLossCorridor = 1 },
                Openings = new Survey_Class.Windows_Class
                {
                    DoorCount = 1, GlazedArea = 1, WindowMultipleGlazedType = 3, MultipleGlazedProportion = 100,
                    ExtendedWindows = new ObservableCollection<Survey_Class.ExtendedWindows>(),
                },
                OtherDetails = new Survey_Class.OtherDetails_Class(),
                MainHeating = new ObservableCollection<Heating_Class> { Heating(true), Heating(false) },
                SecondaryHeating = new Survey_Class.SecondaryHeating_Class(),
                WaterHeating = new Survey_Class.WaterHeating_Class
                {
                    Code = 901, CylinderSize = 1,
                    SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class(),
                    WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class(),
                },
                Renewable = new Survey_Class.Renewable_Class { FixedLightingOutletsCount = 10, LowEnergyFixedLightingOutlets = 5 },
            };
        }

        [Fact]
        public void TwoStoreyHouseWithPcdfGasCombiConverts()
        {
            var survey = Survey(1, Part(7, 50, 30, 2));
            var boiler = survey.MainHeating[0];
            boiler.DataSource = 1; boiler.BoilerCode = 10002; boiler.Fuel = 1;

            var dwelling = new RdSAP_TO_SAP().Convert_2_SAP(survey);

            Assert.Equal(new[] { 50.0, 50.0 }, dwelling.Dims.Select(d => d.Area));
            var wall = dwelling.Walls.Single(w => w.Name == "Main Wall");
            Assert.Equal(157.5, wall.Area);             // 30 m x (2.5 + 2.5 + 0.25 floor void)
            Assert.Equal(0.6, wall.U_Value);            // cavity, as built, age band G (RdSAP Table S6)
            Assert.Equal("Cavity wall, as built, insulated (assumed)", wall.EPCDesc);
            Assert.Equal(50, dwelling.Roofs.Single().Area);

            Assert.Equal("Boiler Database", dwelling.MainHeating.InforSource);
            Assert.Equal("010002", dwelling.MainHeating.SEDBUK);
            Assert.Equal(88.7, Calc2012.SEDBUK(dwelling.MainHeating.SEDBUK).WinterEff);
            Assert.Equal("mains gas", dwelling.MainHeating.Fuel);

            Assert.Equal(901, dwelling.Water.SystemRef);
            Assert.Equal("mains gas", dwelling.Water.Fuel);
            Assert.Equal(0, dwelling.Water.Cylinder.Volume);
        }

        [Fact]
        public void NoFixedLightingOutletsGiveNoLowEnergyLighting()
        {
            var survey = Survey(1, Part(7, 50, 30, 2));
            survey.Renewable.FixedLightingOutletsCount = 0;
            survey.Renewable.LowEnergyFixedLightingOutlets = 0;

            var dwelling = new RdSAP_TO_SAP().Convert_2_SAP(survey);

            Assert.Equal(0, dwelling.LowEnergyLight);
            Assert.Equal(0, survey.Renewable.LowEnergylightsPercent);
        }

        [Fact]
        public void RoomHeaterInFewRoomsBecomesSecondaryAndHeatsWaterAsSuch()
        {
            var survey = Survey(1, Part(7, 50, 30, 2));
            survey.Age.MHeatHabRooms = 1;
            survey.MainHeating[0].SAPCode = 609; survey.MainHeating[0].Fuel = 1;

            var dwelling = new RdSAP_TO_SAP().Convert_2_SAP(survey);

            Assert.Equal(693, dwelling.MainHeating.SAPTableCode);
            Assert.Equal(609, dwelling.SecHeating.SAPTableCode);
            Assert.Equal(902, dwelling.Water.SystemRef);
            Assert.Equal("mains gas", dwelling.Water.Fuel);
        }

        [Fact]
        public void ElectricUnderfloorHeatingIsNamedAsUnderfloorHeating()
        {
            var survey = Survey(1, Part(7, 50, 30, 2));
            survey.MainHeating[0].SAPCode = 421; survey.MainHeating[0].Fuel = 30;

            var dwelling = new RdSAP_TO_SAP().Convert_2_SAP(survey);

            Assert.Equal("Electric underfloor heating", dwelling.MainHeating.HGroup);
            Assert.Equal("In concrete slab (off-peak only)", dwelling.MainHeating.MHType);
        }

        [Fact]
        public void FlatOnCommunityHeatNetworkTakesItsHeatSourcesFromPcdf()
        {
            var main = Part(9, 60, 32, 1);
            main.LowestFloor = 4;       // another dwelling below
            main.RoofConstruction = 3;  // another dwelling above
            var survey = Survey(3, main);
            survey.Flat_Maisonette.HeatLossCorridor = 2;
            var heating = survey.MainHeating[0];
            heating.SAPCode = 310; heating.CommunityNetworkIndex = 300001; heating.Fuel = 51;
            survey.WaterHeating.Code = 950;
            survey.WaterHeating.CommunityNetworkIndexNumber = 300002;
            survey.WaterHeating.CylinderSize = 3;

            var converter = new RdSAP_TO_SAP();
            var dwelling = converter.Convert_2_SAP(survey);

            Assert.Empty(dwelling.Floors);
            Assert.Equal("(another dwelling below)", converter.Ext.EPCFloors.Single().Desc);
            Assert.Equal(0, dwelling.Roofs.Single().U_Value);

            var community = dwelling.MainHeating.CommunityH;
            Assert.Equal(307, dwelling.MainHeating.SAPTableCode);   // CHP leads the network
            Assert.Equal(0.6, community.Boiler1HeatFraction);
            Assert.Equal(1, community.NoOfAdditionalHeatSources);
            Assert.Equal(306, community.HeatSource1.Type);
            Assert.Equal(85, community.HeatSource1.Efficiency);
            Assert.Equal("heat from boilers - mains gas", dwelling.MainHeating.Fuel);

            Assert.Equal(950, dwelling.Water.SystemRef);
            Assert.True(dwelling.Water.HWSComm.FromDatabase);
            Assert.Equal(86, dwelling.Water.HWSComm.Efficiency);
            Assert.Equal(110, dwelling.Water.Cylinder.Volume);
        }

        [Fact]
        public void MalformedPcdfLineIsRejectedAndKeepsLoadedData()
        {
            var result = PCDF.Instance.SetupPCDF("$Boilers\nID,BrandName,WinterEff\n000999,Broken\n");

            Assert.False(result.Success);
            Assert.Equal("Error - SetupPCDF", result.ErrorMessage.Title);
            Assert.Contains("line 3", result.ErrorMessage.Message);
            Assert.False(PCDF.Instance.SetupPCDF("$Boilers\nID,WinterEff\n000999,high\n").Success);
            Assert.NotNull(Calc2012.SEDBUK("010002"));
        }
    }
}
