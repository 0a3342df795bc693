using System.Collections.ObjectModel;
using RSAP.Calculation;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Calculation.SAP2012Classes;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    public class Calc2012Tests
    {
        // A two-storey semi-detached house of 2 x 40 m2, gas boiler with radiators and a 110 litre
        // cylinder, made by hand in the form RdSAP_TO_SAP gives (gross wall areas, openings on walls).
        static Dwelling House(double wallU = 1.5, double roofU = 0.4, double floorArea = 40)
        {
            var d = new Dwelling { Storeys = 2, GrossAreas = true, LivingFraction = 0.25, LELOutlets = 10, LELLights = 5 };
            d.LivingArea = 2 * floorArea * 0.25;
            d.TMP.Type = "Indicative Value";
            d.TMP.Indicative = "Medium";
            d.Thermal.ManualY = true;
            d.Thermal.YValue = 0.15;
            d.Dims.Add(new Dimensions { Area = floorArea, Height = 2.5, Perimeter = 20, Floor = 0 });
            d.Dims.Add(new Dimensions { Area = floorArea, Height = 2.75, Perimeter = 20, Floor = 1 });
            d.Walls = new[] { new Opaques { Name = "Main Wall", Type = "Exposed wall", Area = 20 * 5.25, U_Value = wallU } };
            d.PWalls = new[] { new PartyWall { Area = 8 * 5.25, U_Value = 0 } };
            d.Roofs = new[] { new Opaques { Name = "Main Roof", Area = floorArea, U_Value = roofU } };
            d.Floors = new[] { new Opaques { Type = "Ground floor", Area = floorArea, U_Value = 0.7 } };
            d.Doors.Add(new Door { Location = "Main Wall", Area = 1.85, U = 3.0, Count = 1 });
            d.Windows.Add(new Window { Location = "Main Wall", Area = 8, U = 2.8, g = 0.76, FF = 0.7, Count = 1, Orientation = "South", Overshading = "Average or unknown" });
            d.Windows.Add(new Window { Location = "Main Wall", Area = 6, U = 2.8, g = 0.76, FF = 0.7, Count = 1, Orientation = "North", Overshading = "Average or unknown" });
            d.Ventilation.Chimneys = 1;
            d.Ventilation.Fans = 2;
            d.Ventilation.Shelter = 2;
            d.Ventilation.Pressure = "Calculated";
            d.Ventilation.MechVent = "Natural ventilation";
            d.Ventilation.Infiltration.Construction = "Masonary";
            d.Ventilation.Infiltration.Floor = "Non timber floor";
            d.Ventilation.Infiltration.Lobby = "No Draught Lobby";
            d.Ventilation.Infiltration.DraguthP = 100;
            d.MainHeating.SAPTableCode = 102;
            d.MainHeating.ControlCode = 2106;
            d.MainHeating.Emitter = "Systems with radiators";
            d.MainHeating.Fuel = "mains gas";
            d.Water.SystemRef = 901;
            d.Water.Cylinder.Volume = 110;
            d.Water.Cylinder.Insulation = "Factory fitted";
            d.Water.Cylinder.InsThick = 25;
            d.Water.Cylinder.Thermostat = true;
            return d;
        }

        static Calc2012 Run(Dwelling d)
        {
            return new Calc2012 { Dwelling = d };
        }

        // A made RdSAP survey of a 1950s semi-detached house of two storeys, gas boiler and radiators.
        static Survey_Class Survey(double area = 45, int wallInsulation = 4, int loft = 4)
        {
            var main = new Extension_Class
            {
                PropAge = 4, WallConstruction = 4, WallInsulation = wallInsulation, PartyWallConstruction = 4, Storeys = 2,
                LowestFloor = 5, FloorConstruction = 4, FloorInsulation = 1, RoofConstruction = 4, RoofInsulation = 4, RoofInsulationThickness = loft,
                Storey = new ObservableCollection<Extension_Class.Storey_Details>(),
                RoofRoom_FlatCeiling = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_GableWall = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_Slope = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_StudWall = new ObservableCollection<Extension_Class.Roof_Area>(),
            };
            for (int i = 0; i < 2; i++)
                main.Storey.Add(new Extension_Class.Storey_Details { Area = area, Perimeter = 20, Height = 2.5 });
            Heating_Class Heating(bool present) => new Heating_Class
            {
                Present = present, MainHeating = present, Fraction = 1, EmitterType = 1, ControlsCode = 2106, SAPCode = present ? 102 : 0, Fuel = present ? 1 : 0,
                StorageHeaters = new ObservableCollection<Heating_Class.StorageHeater>(),
            };
            return new Survey_Class
            {
                General = new Survey_Class.General_Class { PropertyType1 = 1, PropertyType2 = 2, Country = 1, Region = "Midlands" },
                Age = new Survey_Class.Age_Class { DimType = 2, MHabRooms = 5, MHeatHabRooms = 5 },
                Extensions = new ObservableCollection<Extension_Class> { main },
                Conservatory = new Survey_Class.Conservatory_Class { ConservatoryType = 1 },
                Flat_Maisonette = new Survey_Class.Flat_Class { HeatLossCorridor = 1 },
                Openings = new Survey_Class.Windows_Class
                {
                    DoorCount = 2, GlazedArea = 1, WindowMultipleGlazedType = 3, MultipleGlazedProportion = 100, PercentDraughtProofed = 100,
                    ExtendedWindows = new ObservableCollection<Survey_Class.ExtendedWindows>(),
                },
                OtherDetails = new Survey_Class.OtherDetails_Class(),
                MainHeating = new ObservableCollection<Heating_Class> { Heating(true), Heating(false) },
                SecondaryHeating = new Survey_Class.SecondaryHeating_Class(),
                WaterHeating = new Survey_Class.WaterHeating_Class
                {
                    Code = 901, CylinderSize = 2,
                    SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class(),
                    WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class(),
                },
                Renewable = new Survey_Class.Renewable_Class { FixedLightingOutletsCount = 10, LowEnergyFixedLightingOutlets = 5 },
            };
        }

        static Box2012 Calculate(Survey_Class survey)
        {
            return Run(new RdSAP_TO_SAP().Convert_2_SAP(survey)).Calculation;
        }

        [Fact]
        public void HandMadeHouseFollowsTheWorksheetFormulae()
        {
            var calc = Run(House()).Calculation;
            // Net wall area: 105 m2 gross less the door and two windows (15.85 m2).
            Assert.Equal(89.15 * 1.5, calc.HeatLoss.Box29aHL, 6);
            // Table 1b by hand for 80 m2: N = 1 + 1.76(1 - exp(-0.000349 x 66.1^2)) + 0.0013 x 66.1
            Assert.Equal(2.4628, calc.Water_heating.Box42, 3);
            Assert.Equal(25 * calc.Water_heating.Box42 + 36, calc.Water_heating.Box43, 6);
            // South window, January, UK average: 0.9 x 8 m2 x 46.75 W/m2 x 0.76 x 0.7 x 0.77
            Assert.Equal(137.9, calc.Solar_gains.Box78_m.M01, 0);
            var frugal = House();
            frugal.LessThan125Litre = true;
            Assert.Equal(calc.Water_heating.Box43 * 0.95, Run(frugal).Calculation.Water_heating.Box43, 6);

            // Appendix H: 3 m2 of glazed flat panel facing south at 30 degrees, 75 litres of solar
            // store in the cylinder, takes its input off the heat the water heater must give.
            var solar = House();
            var s = solar.Water.Solar;
            s.Inlcude = true; s.SolarType = "Flat Panel"; s.SolarArea = 3; s.SolarTilt = "30°"; s.SolarOrientation = "South"; s.SolarOvershading = "Modest"; s.SolarVolume = 75;
            var w = Run(solar).Calculation.Water_heating;
            Assert.InRange(w.Solar.H17, 600, 1500);
            Assert.Equal(-w.Solar.H17, w.Box63_m.Sum(), 6);
            Assert.True(w.Solar.H17_m.M07 > w.Solar.H17_m.M01);
            Assert.True(w.Box64 < calc.Water_heating.Box64 - w.Solar.H17 + 1e-6);
        }

        [Fact]
        public void BetterInsulatedCopyLosesLessHeat()
        {
            var dwelling = new RdSAP_TO_SAP().Convert_2_SAP(Survey());
            var calc = Run(dwelling);
            var better = calc.CopyDwelling(dwelling);
            foreach (var wall in better.Walls) wall.U_Value = 0.3;
            foreach (var roof in better.Roofs) roof.U_Value = 0.16;
            var improved = Run(better).Calculation;
            Assert.True(improved.HeatLoss.Box37 < calc.Calculation.HeatLoss.Box37);
            Assert.True(improved.HeatLoss.Box40 < calc.Calculation.HeatLoss.Box40);
            Assert.True(improved.Space_heating_requirement.Box98 < calc.Calculation.Space_heating_requirement.Box98);

            var insulated = Calculate(Survey(wallInsulation: 2, loft: 13));
            Assert.True(insulated.HeatLoss.Box37 < calc.Calculation.HeatLoss.Box37);
        }

        [Fact]
        public void HotWaterDemandFollowsFloorAreaAndOccupancy()
        {
            var small = Calculate(Survey(area: 30)).Water_heating;
            var large = Calculate(Survey(area: 70)).Water_heating;
            Assert.True(large.Box42 > small.Box42);
            Assert.True(large.Box44 > small.Box44);
            Assert.True(large.Box64 > small.Box64);
        }

        [Fact]
        public void SpaceHeatingIsZeroInSummerAndPositiveInWinter()
        {
            var s = Calculate(Survey()).Space_heating_requirement;
            for (int m = 6; m <= 9; m++)
                Assert.Equal(0, s.Box98_m[m]);
            foreach (int m in new[] { 1, 2, 3, 10, 11, 12 })
                Assert.True(s.Box98_m[m] > 0);
            Assert.True(s.Box98_m.M01 > s.Box98_m.M04);
            Assert.InRange(s.Box99, 50, 400);
        }
    }
}
