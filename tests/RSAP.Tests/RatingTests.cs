using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Classes.RdSAPClasses;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    // The rating with its recommendations (Function2012), the RHI figures and the SAP worksheet data.
    public class RatingTests
    {
        // A 1950s semi-detached house, 2 x 42.5 m2, with uninsulated cavity walls and loft, a gas
        // boiler from the SAP tables (code 102) with radiators and a cylinder.
        internal static Survey_Class UninsulatedSemi()
        {
            var main = new Extension_Class
            {
                PropAge = 4, WallConstruction = 4, WallInsulation = 4, PartyWallConstruction = 4, Storeys = 2,
                LowestFloor = 5, FloorConstruction = 2, FloorInsulation = 2, RoofConstruction = 4, RoofInsulation = 1,
                Storey = new ObservableCollection<Extension_Class.Storey_Details>(),
                RoofRoom_FlatCeiling = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_GableWall = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_Slope = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_StudWall = new ObservableCollection<Extension_Class.Roof_Area>(),
            };
            for (int i = 0; i < 2; i++)
                main.Storey.Add(new Extension_Class.Storey_Details { Area = 42.5, Perimeter = 20, Height = 2.5 });
            Heating_Class Heating(bool present) => new Heating_Class
            {
                Present = present, MainHeating = present, Fraction = 1, EmitterType = 1, ControlsCode = 2106, DataSource = present ? 2 : 0,
                SAPCode = present ? 102 : 0, Fuel = present ? 1 : 0, StorageHeaters = new ObservableCollection<Heating_Class.StorageHeater>(),
            };
            return new Survey_Class
            {
                Info = new Survey_Class.Info_Class { InspectionDate = new System.DateTime(2020, 1, 1) },
                General = new Survey_Class.General_Class { PropertyType1 = 1, PropertyType2 = 2, Country = 1 },
                Age = new Survey_Class.Age_Class { DimType = 2, MHabRooms = 5, MHeatHabRooms = 5 },
                Extensions = new ObservableCollection<Extension_Class> { main },
                Conservatory = new Survey_Class.Conservatory_Class { ConservatoryType = 1 },
                Flat_Maisonette = new Survey_Class.Flat_Class { HeatLossCorridor = 1 },
                Openings = new Survey_Class.Windows_Class
                {
                    DoorCount = 2, GlazedArea = 1, WindowMultipleGlazedType = 3, MultipleGlazedProportion = 100, PercentDraughtProofed = 100,
                    ExtendedWindows = new ObservableCollection<Survey_Class.ExtendedWindows>(),
                },
                OtherDetails = new Survey_Class.OtherDetails_Class { MainGas = true, MeterType = 2 },
                MainHeating = new ObservableCollection<Heating_Class> { Heating(true), Heating(false) },
                SecondaryHeating = new Survey_Class.SecondaryHeating_Class(),
                WaterHeating = new Survey_Class.WaterHeating_Class
                {
                    Code = 901, CylinderSize = 3, CylinderInsulationType = 2, CylinderInsulationThickness = 2, CylinderThermostat = true,
                    SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class(),
                    WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class(),
                },
                Renewable = new Survey_Class.Renewable_Class { FixedLightingOutletsCount = 10, LowEnergyFixedLightingOutlets = 10, PVArray = new ObservableCollection<Survey_Class.Renewable_Class.PVArray_Class>() },
            };
        }

        [Fact]
        public void UninsulatedHouseGetsRatingsAndInsulationRecommendations()
        {
            var result = new Function2012().CalculateNow(UninsulatedSemi(), new List<string>(), false);
            Assert.InRange(result.SAPRating, 1, 100);
            Assert.True(result.PSAPRating > result.SAPRating);
            Assert.True(result.PEnRating > result.EnRating);
            Assert.Contains(result.Recommendations, r => r.ID == "A" || r.ID == "B");
            Assert.All(result.Recommendations, r => Assert.True(r.Recommendation.SAPChange > 0));
        }

        [Fact]
        public void TimeAndTemperatureZoneControlRatesAboveProgrammerThermostatAndTrvs()
        {
            Survey_Class zoned = UninsulatedSemi();
            zoned.MainHeating[0].ControlsCode = 2110;
            Assert.True(new Function2012().CalculateNow(zoned, new List<string>(), false).SAPRating
                > new Function2012().CalculateNow(UninsulatedSemi(), new List<string>(), false).SAPRating);
        }

        [Fact]
        public void RecommendationsBeyondLoftAndCavityCarryTheirSavingAndLifetime()
        {
            var result = new Function2012().CalculateNow(UninsulatedSemi(), new List<string>(), false);
            var solar = result.Recommendations.Single(r => r.ID == "N").Recommendation;
            Assert.True(solar.CostChange < 0);
            Assert.Equal(25, solar.GreenDeal.n);
        }

        [Fact]
        public void RecommendationsEnergyChangesAddUpToThePotentialPrimaryEnergy()
        {
            // the storage-heated flat, its lighting filled in, tries heat pumps (Z1...) and drops them before the storage heaters (L2)
            Survey_Class flat = ImportTests.ImportXml("flat.xml");
            flat.Renewable.FixedLightingOutletsCount = 8;
            var calc = new Function2012();
            var result = calc.CalculateNow(flat, new List<string>(), false);
            double current = calc.CalculationRegional.Calculation.Primary_Energy_13a.Box272;
            double potential = calc.CalculationImproveRegional.Calculation.Primary_Energy_13a.Box272;
            Assert.Contains(result.Recommendations, r => r.ID == "L2");
            Assert.Equal(potential - current, result.Recommendations.Sum(r => r.Recommendation.EnergyChange), tolerance: result.Recommendations.Count);
        }

        [Fact]
        public void CancelledRecommendationIsNotApplied()
        {
            var all = new Function2012().CalculateNow(UninsulatedSemi(), new List<string>(), false);
            var cancelled = new Function2012().CalculateNow(UninsulatedSemi(), new List<string> { "A" }, false);
            Assert.Contains(all.Recommendations, r => r.ID == "A");
            Assert.DoesNotContain(cancelled.Recommendations, r => r.ID == "A");
            Assert.Equal(all.SAPRating, cancelled.SAPRating);
            Assert.True(cancelled.PSAPRating < all.PSAPRating);
        }

        [Fact]
        public void RhiFiguresComeWithTheXmlCalculation()
        {
            var calc = new Function2012();
            calc.CalculateNow(UninsulatedSemi(), new List<string>(), true);
            Assert.True(calc.RHI.SpaceHeatingExisting > 0);
            Assert.True(calc.RHI.LoftInsulation > 0);
            Assert.True(calc.RHI.CavityInsulation > 0);
            Assert.True(calc.RHI.WaterHeating > 0);
        }

        [Fact]
        public void WorksheetCarriesTheSapRatingBoxOfTheCalculation()
        {
            var calc = new Calc2012 { Dwelling = new RdSAP_TO_SAP().Convert_2_SAP(UninsulatedSemi()) };
            var worksheet = new SAPWorksheetConversion().Convert(calc);
            Assert.True(calc.Calculation.SAP_rating_11a.Box258 > 0);
            Assert.Equal(calc.Calculation.SAP_rating_11a.Box258, worksheet.SAP_rating_11a.Box258);
            Assert.Equal(calc.Calculation.Ventilation.Box22_m.M01, worksheet.Ventilation.Box22_m.M1);
            Assert.Equal(2, worksheet.Dimensions.Dims.Count);
        }
    }
}
