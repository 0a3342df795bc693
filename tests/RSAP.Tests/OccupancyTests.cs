using System.Linq;
using RSAP.Calculation.GDIP;
using RSAP.Calculation.Occupancy_Calculation;
using RSAP.MyEnums;
using RSAP.Occupancy_Assessment;
using Xunit;
using Xunit.Abstractions;

namespace RSAP.Tests
{
    // The occupancy assessment (OccupancyFunction2012): the household's bills and the improvement packages.
    public class OccupancyTests
    {
        readonly ITestOutputHelper output;
        public OccupancyTests(ITestOutputHelper output) { this.output = output; }

        // The rating tests' uninsulated semi, lived in by its household: gas heating and cooking,
        // the bills not to hand, every room heated by the boiler.
        static OccupancyClass Household()
        {
            var occupancy = new OccupancyClass
            {
                Survey = RatingTests.UninsulatedSemi(),
                NoOfOccupants = 3, ShowerType = OccupancyClass.ShowerTypeCode.Mixer, TumblePercent = 25, NoOfFridgeFreezers = 1,
                MainFuel = HeatingEnums.HeatingFuelType.Mains_Gas,
            };
            for (int i = 0; i < 5; i++)
                occupancy.HeatingByRooms.Add(new OccupancyClass.RoomHeating { HeatingByMain = true });
            foreach (string code in new[] { "A", "B", "T" })
                occupancy.Recommends.Add(new OccupancyClass.Recommendation { RecommendationCode = code });
            Calculation.Functions.SetupStandardFuels(occupancy);
            return occupancy;
        }

        [Fact]
        public void AssessmentCarriesBillsAndImprovementSavings()
        {
            var result = new OccupancyFunction2012().CalculateNow(Household(), false);
            output.WriteLine(result.ErrorString);
            Assert.True(result.Complete, result.ErrorString);
            Assert.True(result.OACosts > 0);
            foreach (var m in result.Improvements) output.WriteLine(m.recCode + " " + m.CostChange + " " + m.CostChangeOA + " " + m.CO2Change);
            Assert.Contains(result.Improvements, m => m.CostChangeOA > 0);
        }
    }
}
