using System;
using System.Collections.ObjectModel;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.RdSAP;
using Xunit;

namespace RSAP.Tests
{
    // SAP 2012 sections 9-13 (Calc2012 part 2) on made surveys, through RdSAP_TO_SAP.Convert_2_SAP.
    public class SapRatingTests
    {
        static Survey_Class Survey(int propertyType, int builtForm, int age, double area, double perimeter, int storeys, Heating_Class heating)
        {
            var main = new Extension_Class
            {
                PropAge = age, WallConstruction = 4, WallInsulation = 4, PartyWallConstruction = 4,
                LowestFloor = 5, FloorConstruction = 2, FloorInsulation = 1,
                RoofConstruction = 4, RoofInsulation = 4, RoofInsulationThickness = 3,
                Storey = new ObservableCollection<Extension_Class.Storey_Details>(),
                RoofRoom_FlatCeiling = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_GableWall = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_Slope = new ObservableCollection<Extension_Class.Roof_Area>(),
                RoofRoom_StudWall = new ObservableCollection<Extension_Class.Roof_Area>(),
                Storeys = storeys,
            };
            for (int i = 0; i < storeys; i++)
                main.Storey.Add(new Extension_Class.Storey_Details { Area = area, Perimeter = perimeter, Height = 2.5 });
            heating.Present = heating.MainHeating = true;
            heating.Fraction = 1; heating.EmitterType = 1; heating.ControlsCode = 2106;
            heating.StorageHeaters = new ObservableCollection<Heating_Class.StorageHeater>();
            return new Survey_Class
            {
                General = new Survey_Class.General_Class { PropertyType1 = propertyType, PropertyType2 = builtForm, Country = 1 },
                Age = new Survey_Class.Age_Class { DimType = 2, MHabRooms = 5, MHeatHabRooms = 5 },
                Extensions = new ObservableCollection<Extension_Class> { main },
                Conservatory = new Survey_Class.Conservatory_Class { ConservatoryType = 1 },
                Flat_Maisonette = new Survey_Class.Flat_Class { HeatLossCorridor = 1 },
                Openings = new Survey_Class.Windows_Class
                {
                    DoorCount = 2, GlazedArea = 1, WindowMultipleGlazedType = 3, MultipleGlazedProportion = 100,
                    ExtendedWindows = new ObservableCollection<Survey_Class.ExtendedWindows>(),
                },
                OtherDetails = new Survey_Class.OtherDetails_Class(),
                MainHeating = new ObservableCollection<Heating_Class> { heating, new Heating_Class { StorageHeaters = new ObservableCollection<Heating_Class.StorageHeater>() } },
                SecondaryHeating = new Survey_Class.SecondaryHeating_Class(),
                WaterHeating = new Survey_Class.WaterHeating_Class
                {
                    Code = 901, CylinderSize = 1,
                    SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class(),
                    WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class(),
                },
                Renewable = new Survey_Class.Renewable_Class { FixedLightingOutletsCount = 10, LowEnergyFixedLightingOutlets = 2 },
            };
        }

        // 1950s (age band D) semi-detached house, 2 x 42.5 m2, cavity walls as built, old open-flue
        // gas boiler from the PCDF (010003: winter 66 %, summer 56 %), combi so no cylinder.
        static Survey_Class GasSemi() => Survey(1, 2, 4, 42.5, 20, 2, new Heating_Class { DataSource = 1, BoilerCode = 10003, Fuel = 1 });

        static Calc2012 Rate(Survey_Class survey) => new Calc2012 { Dwelling = new RdSAP_TO_SAP().Convert_2_SAP(survey) };

        [Fact]
        public void GasHeatedSemiOfThe1950sRatesInBandsCToE()
        {
            var w = Rate(GasSemi()).Calculation;
            var e = w.Energy_Requirements_9a;
            var c = w.Fuel_costs_10a;
            var r = w.SAP_rating_11a;

            // This house rates 49 E, EI 42 E. Checked by hand against the worksheet: (211) =
            // (98) x 100 / 66 with no secondary system; (240) = (211) x 3.48p; (251) = the £120
            // gas standing charge; (256) = 0.42 x (255) / ((4) + 45) and (257) by the log formula
            // above ECF 3.5, the linear one below.
            Assert.Equal(w.Space_heating_requirement.Box98 * 100 / 66, e.Box211, 6);
            Assert.Equal(e.Box211 * 0.0348, c.Box240, 6);
            Assert.Equal(120, c.Box251);
            double ecf = 0.42 * c.Box255 / (w.Dimensions.Box4 + 45);
            Assert.Equal(ecf, r.Box256, 9);
            Assert.Equal(ecf >= 3.5 ? 117 - 121 * Math.Log10(ecf) : 100 - 13.95 * ecf, r.Box257, 9);
            Assert.Equal(Math.Round(r.Box257, MidpointRounding.AwayFromZero), r.SAPRating);
            Assert.Contains(r.SAPBand, new[] { "C", "D", "E" });
            Assert.Contains(w.CO2_Emissions_12a.EIBand, new[] { "C", "D", "E" });
            Assert.Equal(0, w.SAP_rating_11b.Box358);
        }

        [Fact]
        public void StorageHeatedFlatPaysTheSevenHourTariff()
        {
            var survey = Survey(3, 1, 6, 55, 30, 1, new Heating_Class { SAPCode = 402, Fuel = 30 });
            survey.Extensions[0].LowestFloor = 4;
            survey.Extensions[0].RoofConstruction = 3;
            survey.OtherDetails.MeterType = 1;
            survey.WaterHeating.Code = 903;
            survey.WaterHeating.CylinderSize = 2;
            var c = Rate(survey).Calculation.Fuel_costs_10a;

            Assert.Equal(5.50, c.Box240P);                      // storage heaters: all at the low rate
            Assert.Equal(0.9 * 15.29 + 0.1 * 5.50, c.Box250P, 9); // lighting: Table 12a 90 % high rate
            Assert.InRange(c.Box243, 0.01, 0.99);                // immersion high-rate fraction, Table 13
            Assert.Equal(1, c.Box243 + c.Box244, 9);
            Assert.True(c.Box245 > 0 && c.Box246 > 0 && c.Box247 == 0);
            Assert.Equal(24, c.Box251);                          // extra standing charge of the tariff
        }

        [Fact]
        public void FillingTheCavityRaisesTheRating()
        {
            var before = Rate(GasSemi()).Calculation.SAP_rating_11a;
            var survey = GasSemi();
            survey.Extensions[0].WallInsulation = 2;
            var after = Rate(survey).Calculation.SAP_rating_11a;

            Assert.True(after.Box257 > before.Box257);
        }

        [Fact]
        public void CO2IsEnergyTimesTheTable12Factor()
        {
            var w = Rate(GasSemi()).Calculation;
            var e = w.Energy_Requirements_9a;
            var co2 = w.CO2_Emissions_12a;

            Assert.Equal(e.Box211 * 0.216, co2.Box261, 6);
            Assert.Equal(e.Box219 * 0.216, co2.Box264, 6);
            Assert.Equal(e.Box232 * 0.519, co2.Box267, 6);
            Assert.Equal(co2.Box265 + co2.Box266 + co2.Box267 + co2.Box268, co2.Box272, 6);
            Assert.Equal(e.Box211 * 1.22, w.Primary_Energy_13a.Box261, 6);
        }
    }
}
