using System.Linq;
using RSAP.Calculation.GDIP;
using RSAP.Calculation.Occupancy_Calculation;
using RSAP.MyEnums;
using RSAP.Occupancy_Assessment;
using Xunit;

namespace RSAP.Tests
{
    // The occupancy assessment (OccupancyFunction2012): the household's bills and the improvement packages.
    public class OccupancyTests
    {
        // The rating tests' uninsulated semi, lived in by three: gas cooking, mixer shower, bills not
        // to hand, every room heated by the main system; the recommendations asked for.
        static OccupancyClass Household(params string[] recommends)
        {
            var occupancy = new OccupancyClass
            {
                Survey = RatingTests.UninsulatedSemi(), NoOfOccupants = 3, ShowerType = OccupancyClass.ShowerTypeCode.Mixer,
                TumblePercent = 25, NoOfFridgeFreezers = 1, MainFuel = HeatingEnums.HeatingFuelType.Mains_Gas,
            };
            occupancy.Survey.Addendums = new RdSAP.Survey_Class.Addendums_Class();
            for (int i = 0; i < 5; i++)
                occupancy.HeatingByRooms.Add(new OccupancyClass.RoomHeating { HeatingByMain = true });
            foreach (string code in recommends)
                occupancy.Recommends.Add(new OccupancyClass.Recommendation { RecommendationCode = code });
            Calculation.Functions.SetupStandardFuels(occupancy);
            return occupancy;
        }

        [Fact]
        public void AssessmentCarriesBillsAndImprovementSavings()
        {
            var assessment = new OccupancyFunction2012();
            var result = assessment.CalculateNow(Household("A", "B"), false);
            Assert.True(result.Complete, result.ErrorString);
            Assert.InRange(result.OACosts, 500, 3000);
            Assert.True(assessment.Get_Fuelbill_Gas() > 0 && assessment.Get_Fuelbill_Electricity() > 0);
            Assert.Equal(new[] { "A", "B" }, result.Improvements.Select(m => m.recCode));
            Assert.All(result.Improvements, m => Assert.True(m.CostChangeOA > 0 && m.CO2Change < 0));
            Assert.True(result.ImOACosts < result.OACosts);

            // the all-gas cooker is billed as gas, below the same cooking done by electricity
            var electric = Household("A", "B");
            electric.RangeFuel = OccupancyClass.CookingFuel.Electric;
            Assert.True(result.OACosts < new OccupancyFunction2012().CalculateNow(electric, false).OACosts);
        }

        [Fact]
        public void HouseholdsOccupantsLivingRoomTemperatureAndHeatingHoursChangeItsBills()
        {
            (double heating, double water, double loft) Bills(System.Action<OccupancyClass> change)
            {
                var household = Household("A");
                change(household);
                var assessment = new OccupancyFunction2012();
                var result = assessment.CalculateNow(household, false);
                Assert.True(result.Complete, result.ErrorString);
                return (assessment.Get_Fuelbill_Heating(), assessment.Get_Fuelbill_HotWater(), result.Improvements.Single().CostChangeOA);
            }
            var three = Bills(h => { });
            Assert.True(Bills(h => h.NoOfOccupants = 5).water > Bills(h => h.NoOfOccupants = 2).water);
            var warm = Bills(h => { h.LivingTemp = 24; h.LivingTempKnown = true; });
            Assert.True(warm.heating > three.heating && warm.loft > three.loft);
            var mornings = Bills(h => h.NormalPattern1 = new OccupancyClass.HeatingPattern { Include = true, TimeOn = 28, TimeOff = 36 });
            Assert.True(mornings.heating < three.heating && mornings.loft < three.loft);
        }

        [Fact]
        public void GdipPlanSetsTheMeasuresOptionsAndLeavesOutCancelledOnes()
        {
            var plain = new OccupancyFunction2012().CalculateNow(Household("A"), false).Improvements.Single();
            var gdip = new GDIPClass { Information = new GDIPClass.Info() };
            var loft = new OccupancyClass.Recommendation { RecommendationCode = "A" };
            loft.RecommendationOptions.Add(new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", 0.6));
            gdip.Recommends.Add(loft);
            gdip.Recommends.Add(new OccupancyClass.Recommendation { RecommendationCode = "B", Cancelled = true });

            var result = new OccupancyFunction2012().CalculateNow(Household("A", "B"), false, gdip);
            Assert.True(result.Complete, result.ErrorString);
            var measure = result.Improvements.Single();
            Assert.Equal("A", measure.recCode);
            Assert.InRange(measure.CostChangeOA, 1, plain.CostChangeOA - 1);
            Assert.Contains(loft.RecommendationXMLOptions, o => o.OptionName == "Lifetime" && System.Convert.ToDouble(o.OptionValue) == 42);
        }

        [Fact]
        public void OilBoilerSwitchesToGasCondensingBoiler()
        {
            var household = Household("T");
            household.Survey.MainHeating[0].Fuel = (int)HeatingEnums.HeatingFuelType.Heating_Oil;
            household.Survey.MainHeating[0].SAPCode = 125;
            household.MainFuel = HeatingEnums.HeatingFuelType.Heating_Oil;
            var assessment = new OccupancyFunction2012();
            var result = assessment.CalculateNow(household, false);
            Assert.True(result.Complete, result.ErrorString);
            Assert.True(result.Improvements.Single(m => m.recCode == "T").CostChangeOA > 0);
            Assert.Equal("mains gas", assessment.OccupancySAPImprove.MainHeating.Fuel);
            Assert.Contains(assessment.Other_kWh_Saved, f => f.Fuel == "heating oil" && f.kWh > 1000);
        }

        // Heating controls on a heat pump, with the boiler's first controls option stored, get
        // the heat pump's zone control.
        [Fact]
        public void HeatPumpControlsUpgradeKeepsAHeatPumpControl()
        {
            var household = Household("G");
            household.Survey.MainHeating[0].SAPCode = 211;
            household.Survey.MainHeating[0].Fuel = (int)HeatingEnums.HeatingFuelType.Standard_tarrif;
            household.Survey.MainHeating[0].ControlsCode = 2201;
            household.MainFuel = HeatingEnums.HeatingFuelType.Standard_tarrif;
            var gdip = new GDIPClass { Information = new GDIPClass.Info() };
            var controls = new OccupancyClass.Recommendation { RecommendationCode = "G" };
            controls.RecommendationOptions.Add(new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Controls", 1));
            gdip.Recommends.Add(controls);
            var assessment = new OccupancyFunction2012();
            var result = assessment.CalculateNow(household, false, gdip);
            Assert.True(result.Complete, result.ErrorString);
            Assert.Equal(2207, assessment.OccupancySAPImprove.MainHeating.ControlCode);
        }

        // Cavity wall insulation leaves an alternative wall that is not a cavity wall as it is.
        [Fact]
        public void CavityInsulationLeavesASolidAlternativeWall()
        {
            var household = Household("Q2");
            var main = household.Survey.Extensions[0];
            main.AltPresent = true;
            main.AltWallConstruction = 3;
            main.AltWallInsulationType = 2;
            main.AltWallArea = 10;
            var assessment = new OccupancyFunction2012();
            var result = assessment.CalculateNow(household, false);
            Assert.True(result.Complete, result.ErrorString);
            static double Alternative(Calculation.Dwelling dwelling) => dwelling.Walls.Single(w => w.Name.StartsWith("Alternative")).U_Value;
            Assert.Equal(Alternative(assessment.OccupancySAPDwelling), Alternative(assessment.OccupancySAPImprove));
        }
    }
}
