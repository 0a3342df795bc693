using System.Collections.Generic;
using RSAP.Calculation;
using RSAP.Calculation.Calculation_2012;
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
            var h = d.Water.HWSComm; // as RdSAP_TO_SAP fills them; Copy needs all four
            h.HeatSource1 = h.HeatSource2 = h.HeatSource3 = h.HeatSource4 = new HeatSources();
            return d;
        }

        static Calc2012 Run(Dwelling d)
        {
            return new Calc2012 { Dwelling = d };
        }

        [Fact]
        public void BetterInsulatedCopyLosesLessHeat()
        {
            var calc = Run(House());
            var better = calc.CopyDwelling(calc.Dwelling);
            better.Walls[0].U_Value = 0.3;
            better.Roofs[0].U_Value = 0.16;
            var improved = Run(better).Calculation;

            // Net wall area: 105 m2 gross less the door and two windows (15.85 m2).
            Assert.Equal(89.15 * 1.5, calc.Calculation.HeatLoss.Box29aHL, 6);
            Assert.True(improved.HeatLoss.Box37 < calc.Calculation.HeatLoss.Box37);
            Assert.True(improved.HeatLoss.Box40 < calc.Calculation.HeatLoss.Box40);
            Assert.True(improved.Space_heating_requirement.Box98 < calc.Calculation.Space_heating_requirement.Box98);
        }

        [Fact]
        public void HotWaterDemandFollowsFloorAreaAndOccupancy()
        {
            var small = Run(House()).Calculation.Water_heating;
            // Table 1b by hand for 80 m2: N = 1 + 1.76(1 - exp(-0.000349 x 66.1^2)) + 0.0013 x 66.1
            Assert.Equal(2.4628, small.Box42, 3);
            Assert.Equal(25 * small.Box42 + 36, small.Box43, 6);

            var large = Run(House(floorArea: 90)).Calculation.Water_heating;
            Assert.True(large.Box42 > small.Box42);
            Assert.True(large.Box64 > small.Box64);

            var frugal = House();
            frugal.LessThan125Litre = true;
            Assert.Equal(small.Box43 * 0.95, Run(frugal).Calculation.Water_heating.Box43, 6);
        }

        [Fact]
        public void SpaceHeatingIsZeroInSummerAndPositiveInWinter()
        {
            var s = Run(House()).Calculation.Space_heating_requirement;
            for (int m = 6; m <= 9; m++)
                Assert.Equal(0, s.Box98_m[m]);
            foreach (int m in new List<int> { 1, 2, 11, 12 })
                Assert.True(s.Box98_m[m] > 0);
            Assert.True(s.Box98_m.M01 > s.Box98_m.M04);
            Assert.InRange(s.Box99, 50, 400);
        }
    }
}
