/*
 * Calc2012, part 2: worksheet sections 9 to 13 of SAP 2012. From the space and water heating
 * requirements of sections 1-8 it works out the fuel each system uses (9a individual systems, 9b
 * community schemes), prices it with Table 12 for the SAP rating (Fuel_costs) and with the
 * current prices for the estimated bills (Actual_costs), rates it (11a/11b: ECF, SAP value and
 * band) and turns it into CO2 emissions (12a/12b, EI rating) and primary energy (13a/13b).
 * An occupancy assessment (OccupancyData) scales the fuel of each use by its factor and may
 * override the heating systems, the water heating and the electricity tariff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation.SAP2012Classes;
using RSAP.PCDFData;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        /// <summary>
        /// Table 12 code of the dwelling's electricity: rate 2 is the high rate of a 7 or 10 hour
        /// tariff, any other rate the low rate (or the single rate of standard and 24-hour tariffs).
        /// </summary>
        public int GetElectricityType(int rate)
        {
            int code = Table12_2012.TariffCode(CurrentTariff());
            if (rate == 2 && (code == Table12_2012.SevenHourLow || code == Table12_2012.TenHourLow))
                return code + 1;
            return code;
        }

        /// <summary>
        /// Current price of a Table 12 fuel: "SC" gives its standing charge (£/year), "P" its unit
        /// price (p/kWh), anything else the cost (£) of kWh of it.
        /// </summary>
        public double FuelCost(int fuelCode, double kWh, string item)
        {
            Table12_2012.Fuel fuel = ActualFuel(fuelCode);
            switch (item)
            {
                case "SC": return fuel.StandingCharge;
                case "P": return fuel.Price;
                default: return kWh * fuel.Price * 0.01;
            }
        }

        /// <summary>
        /// The one place current prices come from (the estimated bills and FuelCost): the PCDF
        /// fuel prices that FindCorrectPricing put in force, else SAP 2012 Table 12. Emission and
        /// primary energy factors stay those of Table 12.
        /// </summary>
        private static Table12_2012.Fuel ActualFuel(int code)
        {
            Table12_2012.Fuel sap = Table12_2012.Get(code);
            PCDF.Table12SEDBUK row = PCDF.Instance.Table12aSEDBUKs.FirstOrDefault(b => b.Fuel == code);
            if (row == null)
                return sap;
            return new Table12_2012.Fuel { Code = code, StandingCharge = row.SCharge, Price = row.Price, CO2 = sap.CO2, PE = sap.PE };
        }

        private static Table12_2012.Fuel SAPFuel(int code)
        {
            return Table12_2012.Get(code);
        }

        private string CurrentTariff()
        {
            return string.IsNullOrEmpty(ElectricityTariff) ? "standard tariff" : ElectricityTariff;
        }

        private static bool IsCommunitySystem(MainHeating heating)
        {
            return heating != null && (heating.SAPTableCode >= 300 && heating.SAPTableCode <= 310 || heating.HGroup == "Community heating schemes");
        }

        #region Helpers
        private static double[] A(Months m)
        {
            if (m == null) return new double[12];
            return new[] { m.M01, m.M02, m.M03, m.M04, m.M05, m.M06, m.M07, m.M08, m.M09, m.M10, m.M11, m.M12 };
        }

        private static Months M(double[] a)
        {
            return new Months { M01 = a[0], M02 = a[1], M03 = a[2], M04 = a[3], M05 = a[4], M06 = a[5], M07 = a[6], M08 = a[7], M09 = a[8], M10 = a[9], M11 = a[10], M12 = a[11] };
        }

        private static double[] Map(double[] a, Func<int, double> f)
        {
            double[] r = new double[12];
            for (int i = 0; i < 12; i++) r[i] = f(i);
            return r;
        }

        private static double Sum(double[] a)
        {
            double s = 0;
            foreach (double v in a) s += v;
            return s;
        }

        /// <summary>
        /// SAP band of a rating: A 92+, B 81-91, C 69-80, D 55-68, E 39-54, F 21-38, G below.
        /// </summary>
        public static string Band(double rating)
        {
            if (rating >= 92) return "A";
            if (rating >= 81) return "B";
            if (rating >= 69) return "C";
            if (rating >= 55) return "D";
            if (rating >= 39) return "E";
            if (rating >= 21) return "F";
            return "G";
        }

        private static double RoundRating(double value)
        {
            return Math.Round(value, 0, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Occupancy
        /// <summary>
        /// Scaling factor an occupancy assessment gives the named box (1 when none is set).
        /// </summary>
        partial void Occupancy_Factor(string box, ref double factor);

        /// <summary>
        /// Yearly energy (kWh) of one of an occupancy assessment's own uses (Eshower_m, Ec_m...).
        /// </summary>
        partial void Occupancy_Energy(string member, ref double kWh);

        /// <summary>
        /// How the assessment says the household uses a system (1 main, 2 second main, 3
        /// secondary): "None" not used, "RoomHeat" heated by portable electric heaters instead.
        /// </summary>
        partial void Occupancy_Override(int system, ref string overide);

        private double Factor(string box)
        {
            double factor = 1.0;
            Occupancy_Factor(box, ref factor);
            return factor > 0 ? factor : 1.0;
        }

        private double OccupancyEnergy(string member)
        {
            double kWh = 0;
            Occupancy_Energy(member, ref kWh);
            return kWh;
        }

        private string Overide(int system)
        {
            string overide = "AsRdSAP";
            Occupancy_Override(system, ref overide);
            return overide;
        }

        /// <summary>
        /// Appendix L (L13) electricity for appliances, counted in the bills of an occupancy
        /// assessment only (0 otherwise), with the household's tumble drying and cold appliances.
        /// </summary>
        private double Appliances()
        {
            return OccupancyEnergy("Appliances") + (Household != null ? Household.Etd + Household.Ecold : 0);
        }

        /// <summary>
        /// The assessment's cooker (box 232b/332b), priced as the fuel it burns: mains gas, heating
        /// oil, house coal, else electricity.
        /// </summary>
        private Use Cooking(double kWh, string box)
        {
            switch (OccupancyData?.CookingFuel)
            {
                case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas:
                case Occupancy_Assessment.OccupancyClass.CookingFuel.Always_Gas: return Fuelled(kWh, Table12_2012.MainsGas, "other", 0, box);
                case Occupancy_Assessment.OccupancyClass.CookingFuel.Always_Oil: return Fuelled(kWh, 4, "other", 0, box);
                case Occupancy_Assessment.OccupancyClass.CookingFuel.Always_Solid: return Fuelled(kWh, 11, "other", 0, box);
            }
            return Electric(kWh, "other", 0, box);
        }

        private static bool NotUsed(string overide)
        {
            return overide == "None";
        }

        private static bool RoomHeat(string overide)
        {
            return overide == "RoomHeat";
        }
        #endregion

        /// <summary>
        /// A fuel use of sections 9-10: its energy, Table 12 code, high-rate fraction and the
        /// occupancy factors of its low and high rate parts.
        /// </summary>
        private class Use
        {
            public double kWh;
            public int Code;
            public double High;
            public double Factor = 1.0;
            public double HighFactor = 1.0;

            public bool OffPeak { get { return Code == Table12_2012.SevenHourLow || Code == Table12_2012.TenHourLow; } }
            public double HighKWh { get { return OffPeak ? kWh * High : 0; } }
            public double LowKWh { get { return kWh - HighKWh; } }
            public double Corrected { get { return LowKWh * Factor; } }
            public double HighCorrected { get { return HighKWh * HighFactor; } }

            /// <summary>Blended unit price, p/kWh.</summary>
            public double Price(Func<int, Table12_2012.Fuel> prices)
            {
                if (!OffPeak) return prices(Code).Price;
                return High * prices(Code + 1).Price + (1 - High) * prices(Code).Price;
            }

            /// <summary>Yearly cost, £, of the (factored) energy.</summary>
            public double Cost(Func<int, Table12_2012.Fuel> prices, bool corrected)
            {
                double low = corrected ? Corrected : LowKWh;
                double high = corrected ? HighCorrected : HighKWh;
                if (!OffPeak) return low * prices(Code).Price * 0.01;
                return (low * prices(Code).Price + high * prices(Code + 1).Price) * 0.01;
            }
        }

        private Use _Main1, _Main2, _Sec, _Water, _WaterImm, _Cooling, _Lighting, _Appliances, _Cooking, _Shower, _GasCooking, _Generated;
        private Use[] _Pumps;

        private bool Community
        {
            get { return IsCommunitySystem(Dwelling.MainHeating); }
        }

        #region Section hooks
        partial void Energy_Requirements_9a_Calc()
        {
            if (!Community) Energy_9a();
        }

        partial void Energy_Requirements_9b_Calc()
        {
            if (Community) Energy_9b();
        }

        partial void Fuel_costs_10a_Calc()
        {
            if (!Community) Costs_10a(Calculation.Fuel_costs_10a, SAPFuel, false);
        }

        partial void Fuel_costs_10b_Calc()
        {
            if (Community) Costs_10b(Calculation.Fuel_costs_10b, SAPFuel, false);
        }

        partial void Actual_costs_10a_Calc()
        {
            if (!Community) Costs_10a(Calculation.Actual_costs_10a, ActualFuel, true);
        }

        partial void Actual_costs_10b_Calc()
        {
            if (Community) Costs_10b(Calculation.Actual_costs_10b, ActualFuel, true);
            else Calculation.Actual_costs_10b.StandardChargeBreakDowns = null;
        }

        partial void SAP_rating_11a_Calc()
        {
            if (!Community) Rating_11a();
        }

        partial void SAP_rating_11b_Calc()
        {
            if (Community) Rating_11b();
        }

        partial void CO2_Emissions_12a_Calc()
        {
            if (!Community) Emissions_12a(Calculation.CO2_Emissions_12a, f => f.CO2, true);
        }

        partial void CO2_Emissions_12b_Calc()
        {
            if (Community) Emissions_12b(Calculation.CO2_Emissions_12b, f => f.CO2, true);
        }

        partial void Primary_Energy_13a_Calc()
        {
            if (!Community) Emissions_12a(Calculation.Primary_Energy_13a, f => f.PE, false);
        }

        partial void Primary_Energy_13b_Calc()
        {
            if (Community) Emissions_12b(Calculation.Primary_Energy_13b, f => f.PE, false);
        }
        #endregion

        #region Section 9 helpers
        /// <summary>
        /// Table 11: fraction of space heat from the secondary system, by main system.
        /// </summary>
        private static double SecondaryFraction(MainHeating main)
        {
            int code = main.SAPTableCode;
            if (code >= 401 && code <= 407 || code == 409)
                return (main.MHType ?? "").ToLowerInvariant().Contains("fan") ? 0.10 : 0.15;
            if (code == 193 || code == 194 || code == 195)
                return 0.15;
            if (code >= 691 && code <= 699 || code >= 421 && code <= 425 && false)
                return 0.20;
            return 0.10;
        }

        private static bool HasSystem(SecHeating sec)
        {
            return sec != null && !string.IsNullOrEmpty(sec.Fuel) && sec.SecEff > 0;
        }

        private static bool IsBoiler(MainHeating h)
        {
            return h.HGroup != null && h.HGroup.StartsWith("Central heating systems") && !(h.SAPTableCode >= 191 && h.SAPTableCode <= 196) && !(h.SAPTableCode >= 201 && h.SAPTableCode <= 227);
        }

        /// <summary>
        /// Winter (space) and summer (water) efficiency (%) of a boiler from SAP 2012 Table 4b by its
        /// table code; 0 for a code the table does not hold.
        /// </summary>
        private static double[] Table4b(int code)
        {
            switch (code)
            {
                case 101: return new double[] { 73, 63 };
                case 102: return new double[] { 84, 74 };
                case 103: return new double[] { 74, 65 };
                case 104: return new double[] { 84, 75 };
                case 105: return new double[] { 70, 60 };
                case 106: return new double[] { 71, 61 };
                case 107: return new double[] { 66, 56 };
                case 108: return new double[] { 73, 63 };
                case 109: return new double[] { 69, 59 };
                case 110: return new double[] { 71, 61 };
                case 111: return new double[] { 84, 74 };
                case 112: return new double[] { 84, 75 };
                case 113: return new double[] { 66, 56 };
                case 114: return new double[] { 56, 46 };
                case 115: return new double[] { 66, 56 };
                case 116: return new double[] { 66, 56 };
                case 117: return new double[] { 66, 56 };
                case 121: return new double[] { 66, 56 };
                case 122: return new double[] { 71, 61 };
                case 123: return new double[] { 80, 70 };
                case 124: return new double[] { 84, 74 };
                case 125: return new double[] { 71, 61 };
                case 126: return new double[] { 77, 67 };
                case 127: return new double[] { 82, 72 };
                case 151: return new double[] { 60, 60 };
                case 152: return new double[] { 65, 65 };
                case 153: return new double[] { 63, 63 };
                case 155: return new double[] { 50, 50 };
                case 156: return new double[] { 65, 65 };
                case 158: return new double[] { 65, 65 };
            }
            return new double[] { 0, 0 };
        }

        /// <summary>
        /// Efficiency (%) of a main system for space (winter) or water (summer): the dwelling's
        /// own figure, else its PCDF record, else Table 4b.
        /// </summary>
        private static double BaseEfficiency(MainHeating h, bool water)
        {
            if (h.MainEff > 0)
                return water && h.SAPTableCode >= 201 && h.SAPTableCode <= 227 ? Math.Min(h.MainEff, 170) : h.MainEff;
            if (h.InforSource == "Boiler Database" && !string.IsNullOrEmpty(h.SEDBUK))
            {
                PCDF.SEDBUK b = SEDBUK(h.SEDBUK);
                if (b != null) return water ? b.SummerEff : b.WinterEff;
                PCDF.SEDBUK_Solid sb = SEDBUK_Solid(h.SEDBUK);
                if (sb != null) return water ? sb.WaterEff : sb.SeasonalEff;
                PCDF.HeatPump hp = SEDBUK_HeatPump(h.SEDBUK);
                if (hp != null) return water ? hp.WaterEff : hp.SpaceEff;
            }
            return Table4b(h.SAPTableCode)[water ? 1 : 0];
        }

        /// <summary>
        /// Main system efficiency (%) with the Table 4c space heating adjustment for a gas or oil
        /// boiler without interlock; an override to room heaters gives portable electric heaters.
        /// </summary>
        private static double SpaceEfficiency(MainHeating h, string overide, bool water)
        {
            if (RoomHeat(overide)) return 100;
            double eff = BaseEfficiency(h, water);
            int code = Table12_2012.FuelCode(h.Fuel, h.ElectricityTariff);
            if (IsBoiler(h) && (code <= 9 || code == 4 || code >= 71 && code <= 76) && h.Boiler != null && h.Boiler.BILock == "No")
                eff -= 5;
            return eff > 0 ? eff : 100;
        }

        private int CodeOf(string fuel, string overide)
        {
            if (RoomHeat(overide)) return Table12_2012.TariffCode(CurrentTariff());
            int code = Table12_2012.FuelCode(fuel, CurrentTariff());
            return code == 0 ? Table12_2012.TariffCode(CurrentTariff()) : code;
        }

        private Use Electric(double kWh, string kind, int sapCode, string box)
        {
            Use u = new Use { kWh = kWh, Code = GetElectricityType(1) };
            u.High = Table12_2012.HighRateFraction(CurrentTariff(), kind, sapCode);
            u.Factor = Factor(box);
            u.HighFactor = Factor(box + "_High");
            return u;
        }

        private Use Fuelled(double kWh, int code, string kind, int sapCode, string box)
        {
            if (Table12_2012.IsElectric(code) && code != Table12_2012.Standard && code != Table12_2012.TwentyFourHour)
                return Electric(kWh, kind, sapCode, box);
            return new Use { kWh = kWh, Code = code, High = 1.0, Factor = Factor(box), HighFactor = Factor(box + "_High") };
        }

        /// <summary>
        /// Water heating efficiency (%) of the water system (Table 4a water heating codes).
        /// </summary>
        private double WaterEfficiency(Energy_Requirements_9a2012 e)
        {
            Water w = Dwelling.Water;
            switch (WaterSystem())
            {
                case 901: return SpaceEfficiency(Dwelling.MainHeating, Overide(1), true);
                case 914: return SpaceEfficiency(Dwelling.MainHeating2, Overide(2), true);
                case 902: return Dwelling.SecHeating.SecEff > 0 ? Dwelling.SecHeating.SecEff : 100;
                case 903:
                case 909: return 100;
                case 907: return 70;
                case 908: return 65;
                case 911: return 65;
                case 912: return 70;
                case 913: return 55;
            }
            return SpaceEfficiency(Dwelling.MainHeating, Overide(1), true);
        }

        private int WaterSystem()
        {
            return WaterHeatingRef;
        }

        private string WaterFuel()
        {
            switch (WaterSystem())
            {
                case 901: return RoomHeat(Overide(1)) ? "Electricity" : Dwelling.MainHeating.Fuel;
                case 914: return Dwelling.MainHeating2.Fuel;
                case 902: return Dwelling.SecHeating.Fuel;
                case 903:
                case 909: return "Electricity";
            }
            return string.IsNullOrEmpty(Dwelling.Water.Fuel) ? Dwelling.MainHeating.Fuel : Dwelling.Water.Fuel;
        }

        /// <summary>
        /// Table 4f: electricity for pumps and fans (230a..230h), kWh/year.
        /// </summary>
        private double[] PumpsAndFans(bool community)
        {
            double[] p = new double[8];
            MainHeating h = Dwelling.MainHeating;
            double volume = Calculation.Dimensions.Box5;
            string mv = Dwelling.Ventilation?.MechVent ?? "";
            double sfp = Dwelling.Ventilation?.MVDetails?.SFP ?? 0;
            if (mv.StartsWith("Balanced"))
                p[0] = (sfp > 0 ? sfp : 2.0) * 2.44 * 0.5 * volume;
            else if (mv.Contains("extract") || mv.Contains("positive input from outside"))
                p[0] = (sfp > 0 ? sfp : 0.8) * 1.22 * volume;
            if ((h.HGroup ?? "").StartsWith("Warm air"))
                p[1] = 0.6 * volume;
            if (!community)
            {
                foreach (MainHeating m in Dwelling.IncludeMainHeating2 ? new[] { h, Dwelling.MainHeating2 } : new[] { h })
                {
                    if (!(m.HGroup ?? "").StartsWith("Central heating systems"))
                        continue;
                    if (p[2] == 0)
                        p[2] = m.Boiler?.PumpType == "2013 or later" ? 30 : 130;
                    int code = Table12_2012.FuelCode(m.Fuel, m.ElectricityTariff);
                    if (m.OilPump || code == 4 || code >= 71 && code <= 75)
                        p[3] = 100;
                    if (m.Boiler?.FanFlued == "Yes" && IsBoiler(m) && !Table12_2012.IsElectric(code))
                        p[4] = 45;
                    if (m.Boiler != null && m.Boiler.IncludeKeepHot && (m.Boiler.KeepHotFuel ?? "").StartsWith("Electric"))
                        p[5] = m.Boiler.KeepHotTimed ? 600 : 900;
                }
            }
            if (Dwelling.Water.Solar != null && Dwelling.Water.Solar.Inlcude && Dwelling.Water.Solar.Pumped)
                p[6] = 50;
            return p;
        }

        /// <summary>
        /// Appendix M: electricity generated by the PV arrays (kWh/year, positive), with the
        /// annual solar radiation of SAP Table H2 by orientation and tilt.
        /// </summary>
        private double PVGenerated()
        {
            Photovoltaic pv = Dwelling.Renewable?.Photovoltaic;
            if (pv == null || !pv.Inlcude || pv.Photovoltaics == null)
                return 0;
            double total = 0;
            foreach (PhotoVoltaics a in pv.Photovoltaics)
            {
                string o = (a.PCOrientation ?? "South").ToLowerInvariant().Replace("-", " ");
                int row = o.StartsWith("south east") || o.StartsWith("south west") || o == "se" || o == "sw" ? 1
                        : o.StartsWith("south") || o == "s" ? 0
                        : o.StartsWith("north east") || o.StartsWith("north west") || o == "ne" || o == "nw" ? 3
                        : o.StartsWith("north") || o == "n" ? 4 : 2;
                string t = (a.PTilt ?? "30").ToLowerInvariant();
                int col = t.StartsWith("hor") ? 0 : t.StartsWith("45") ? 2 : t.StartsWith("60") ? 3 : t.StartsWith("vert") ? 4 : 1;
                double[,] h2 = { { 933, 1042, 1023, 960, 724 }, { 933, 997, 968, 900, 684 }, { 933, 886, 829, 753, 565 }, { 933, 762, 666, 580, 427 }, { 933, 709, 621, 485, 360 } };
                string s = (a.POvershading ?? "").ToLowerInvariant();
                double z = s.StartsWith("heavy") ? 0.5 : s.StartsWith("significant") ? 0.65 : s.StartsWith("modest") ? 0.8 : 1.0;
                total += 0.8 * a.PPower * h2[row, col] * z;
            }
            return total;
        }
        #endregion

        #region 9a
        private void Energy_9a()
        {
            Energy_Requirements_9a2012 e = Calculation.Energy_Requirements_9a;
            Dwelling d = Dwelling;
            double[] q98 = A(Calculation.Space_heating_requirement.Box98_m);

            e.Box201 = HasSystem(d.SecHeating) && !NotUsed(Overide(3)) ? SecondaryFraction(d.MainHeating) : 0;
            e.Box202 = 1 - e.Box201;
            e.Box203 = d.IncludeMainHeating2 ? d.HeatFractionSec : 0;
            if (NotUsed(Overide(2))) e.Box203 = 0;
            if (NotUsed(Overide(1)) && d.IncludeMainHeating2) e.Box203 = 1;
            e.Box204 = e.Box202 * (1 - e.Box203);
            e.Box205 = e.Box202 * e.Box203;
            e.Box206Uncorrected = RoomHeat(Overide(1)) ? 100 : BaseEfficiency(d.MainHeating, false);
            e.Box206 = SpaceEfficiency(d.MainHeating, Overide(1), false);
            e.Box207Uncorrected = d.IncludeMainHeating2 ? BaseEfficiency(d.MainHeating2, false) : 0;
            e.Box207 = d.IncludeMainHeating2 ? SpaceEfficiency(d.MainHeating2, Overide(2), false) : 0;
            e.Box208 = e.Box201 > 0 ? (RoomHeat(Overide(3)) ? 100 : d.SecHeating.SecEff) : 0;
            e.Box209 = 0;

            e.Box210_m = M(Map(q98, i => e.Box206));
            e.Box211_m = M(Map(q98, i => q98[i] * e.Box204 * 100 / e.Box206));
            e.Box211 = Sum(A(e.Box211_m));
            e.Box212_m = M(Map(q98, i => e.Box207));
            e.Box213_m = M(Map(q98, i => e.Box207 > 0 ? q98[i] * e.Box205 * 100 / e.Box207 : 0));
            e.Box213 = Sum(A(e.Box213_m));
            e.Box214_m = M(Map(q98, i => e.Box208));
            e.Box215_m = M(Map(q98, i => e.Box208 > 0 ? q98[i] * e.Box201 * 100 / e.Box208 : 0));
            e.Box215 = Sum(A(e.Box215_m));

            double[] q64 = A(Calculation.Water_heating.Box64_m);
            double[] q64Imm = A(Calculation.Water_heating.Box64_mImm);
            e.Box216Uncorrected = WaterSystem() == 901 ? BaseEfficiency(d.MainHeating, true) : WaterEfficiency(e);
            e.Box216 = WaterEfficiency(e);
            //Appendix D (D1): a boiler heating space and water has a monthly water efficiency
            //between its winter and summer efficiencies, weighted by the month's space heating
            double winter = e.Box206;
            double[] eff = Map(q64, i => e.Box216);
            if (WaterSystem() == 901 && IsBoiler(d.MainHeating) && d.MainHeating.MainEff <= 0)
                eff = Map(q64, i => q98[i] * e.Box204 + q64[i] > 0 ? (q98[i] * e.Box204 + q64[i]) / (q98[i] * e.Box204 / winter + q64[i] / e.Box216) : e.Box216);
            e.Box217_m = M(eff);
            e.Box217_mImm = M(Map(q64, i => 100));
            e.Box218_m = M(q64);
            e.Box219_m = M(Map(q64, i => q64[i] * 100 / eff[i]));
            e.Box219 = Sum(A(e.Box219_m));
            e.Box219_mImm = M(q64Imm);
            e.Box219Imm = Sum(q64Imm);
            e.Box220_m = new Months();
            e.Box221_m = new Months();
            e.Box221 = 0;

            double[] p = PumpsAndFans(false);
            e.Box230a = p[0]; e.Box230b = p[1]; e.Box230c = p[2]; e.Box230d = p[3];
            e.Box230e = p[4]; e.Box230f = p[5]; e.Box230g = p[6]; e.Box230h = p[7];
            e.Box231 = Sum(p);
            e.Box232 = Calculation.Internal_gains.AppendixL.EL;

            double pv = PVGenerated();
            e.Box233 = -pv;
            e.Box234 = 0;
            e.Box235 = 0;
            e.Box235a = d.Renewable?.AAEGeneration != null && d.Renewable.AAEGeneration.Inlcude ? -d.Renewable.AAEGeneration.EGenerated : 0;
            e.Box233_OA = e.Box233;
            e.Box234_OA = e.Box234;
            e.Box235_OA = e.Box235a;
            e.Box238 = e.Box211 + e.Box213 + e.Box215 + e.Box219 + e.Box219Imm + e.Box221 + e.Box231 + e.Box232 + e.Box233 + e.Box234 + e.Box235 + e.Box235a;
            e.Box219a = OccupancyEnergy("Eshower_m");
            e.Box232a = Appliances();
            e.Box232b = OccupancyEnergy("Ec_m") + OccupancyEnergy("Er_m");
            e.Box232c = OccupancyEnergy("Ec2");

            //Fuel uses, split into high and low rate and scaled by the occupancy factors
            int sapCode1 = RoomHeat(Overide(1)) ? 693 : d.MainHeating.SAPTableCode;
            _Main1 = Fuelled(e.Box211, CodeOf(d.MainHeating.Fuel, Overide(1)), "space", sapCode1, "Box211");
            _Main2 = Fuelled(e.Box213, d.IncludeMainHeating2 ? CodeOf(d.MainHeating2.Fuel, Overide(2)) : Table12_2012.MainsGas, "space", RoomHeat(Overide(2)) ? 693 : d.MainHeating2.SAPTableCode, "Box213");
            _Sec = Fuelled(e.Box215, e.Box215 > 0 ? CodeOf(d.SecHeating.Fuel, Overide(3)) : Table12_2012.Standard, "space", 693, "Box215");
            int waterCode = CodeOf(WaterFuel(), null);
            _Water = Fuelled(e.Box219, waterCode, "space", WaterSystem() == 901 ? sapCode1 : 693, "Box219");
            if (_Water.OffPeak && (WaterSystem() == 903 || Table12_2012.IsElectric(waterCode) && !(sapCode1 >= 211 && sapCode1 <= 227)))
                _Water.High = Table12_2012.ImmersionHighRateFraction(CurrentTariff(), (d.Water.Cylinder?.Immersion ?? "").StartsWith("Dual"), d.Water.Cylinder?.Volume ?? 0, Calculation.Water_heating.Box42);
            _WaterImm = Electric(e.Box219Imm, "other", 0, "Box219Imm");
            _WaterImm.High = Table12_2012.ImmersionHighRateFraction(CurrentTariff(), false, d.Water.Cylinder?.Volume ?? 0, Calculation.Water_heating.Box42);
            _Cooling = Electric(e.Box221, "other", 0, "Box221");
            _Pumps = new Use[8];
            for (int i = 0; i < 8; i++)
                _Pumps[i] = Electric(p[i], i == 0 ? "fans" : "other", 0, "Box231");
            _Lighting = Electric(e.Box232, "other", 0, "Box232");
            _Appliances = Electric(e.Box232a, "other", 0, "Box232a");
            _Cooking = Cooking(e.Box232b, "Box232b");
            _Shower = Electric(e.Box219a, "other", 0, "Box219a");
            _GasCooking = new Use { kWh = e.Box232c, Code = Table12_2012.MainsGas, High = 1, Factor = Factor("Box232c") };
            _Generated = new Use { kWh = e.Box233 + e.Box234 + e.Box235 + e.Box235a, Code = Table12_2012.Standard, High = 1 };

            e.Box211_factor = _Main1.Factor; e.Box211_High_factor = _Main1.HighFactor;
            e.Box211_corrected = _Main1.Corrected; e.Box211_High_corrected = _Main1.HighCorrected;
            e.Box213_factor = _Main2.Factor; e.Box213_High_factor = _Main2.HighFactor;
            e.Box213_corrected = _Main2.Corrected; e.Box213_High_corrected = _Main2.HighCorrected;
            e.Box215_factor = _Sec.Factor; e.Box215_High_factor = _Sec.HighFactor;
            e.Box215_corrected = _Sec.Corrected; e.Box215_High_corrected = _Sec.HighCorrected;
            e.Box219_factor = _Water.Factor; e.Box219_High_factor = _Water.HighFactor;
            e.Box219_corrected = _Water.Corrected; e.Box219_High_corrected = _Water.HighCorrected;
            e.Box219Imm_factor = _WaterImm.Factor; e.Box219Imm_High_factor = _WaterImm.HighFactor;
            e.Box219Imm_corrected = _WaterImm.Corrected; e.Box219Imm_High_corrected = _WaterImm.HighCorrected;
            e.Box219a_factor = _Shower.Factor; e.Box219a_High_factor = _Shower.HighFactor;
            e.Box219a_corrected = _Shower.Corrected; e.Box219a_High_corrected = _Shower.HighCorrected;
            e.Box211_Dual_factor = e.Box213_Dual_factor = e.Box215_Dual_factor = e.Box219_Dual_factor = 1.0;
            e.Box230aHigh = _Pumps[0].HighKWh; e.Box230bHigh = _Pumps[1].HighKWh; e.Box230cHigh = _Pumps[2].HighKWh;
            e.Box230dHigh = _Pumps[3].HighKWh; e.Box230eHigh = _Pumps[4].HighKWh; e.Box230gHigh = _Pumps[6].HighKWh;
            e.Box230a -= e.Box230aHigh; e.Box230b -= e.Box230bHigh; e.Box230c -= e.Box230cHigh;
            e.Box230d -= e.Box230dHigh; e.Box230e -= e.Box230eHigh; e.Box230g -= e.Box230gHigh;
            e.Box231_factor = _Pumps[2].Factor; e.Box231_High_factor = _Pumps[2].HighFactor;
            double pumpsLow = 0, pumpsHigh = 0;
            foreach (Use u in _Pumps) { pumpsLow += u.Corrected; pumpsHigh += u.HighCorrected; }
            e.Box231_corrected = pumpsLow;
            e.Box232_factor = _Lighting.Factor; e.Box232_High_factor = _Lighting.HighFactor;
            e.Box232_corrected = _Lighting.Corrected; e.Box232_High_corrected = _Lighting.HighCorrected;
            e.Box232a_factor = _Appliances.Factor; e.Box232a_High_factor = _Appliances.HighFactor;
            e.Box232a_corrected = _Appliances.Corrected; e.Box232a_High_corrected = _Appliances.HighCorrected;
            e.Box232b_factor = _Cooking.Factor; e.Box232b_High_factor = _Cooking.HighFactor;
            e.Box232b_corrected = _Cooking.Corrected; e.Box232b_High_corrected = _Cooking.HighCorrected;
            e.Box232c_factor = Factor("Box232c"); e.Box232c_High_factor = Factor("Box232c_High");
            e.Box232c_corrected = e.Box232c * e.Box232c_factor;
            e.Box232e_factor = Factor("Box232e");
            e.Box232e_corrected = e.Box232e * e.Box232e_factor;
        }
        #endregion

        #region 10a
        private void Costs_10a(Fuel_costs_10a2012 c, Func<int, Table12_2012.Fuel> prices, bool actual)
        {
            c.Box240P = _Main1.Price(prices); c.Box240 = _Main1.Cost(prices, actual);
            c.Box241P = _Main2.Price(prices); c.Box241 = _Main2.Cost(prices, actual);
            c.Box242P = _Sec.Price(prices); c.Box242 = _Sec.Cost(prices, actual);
            if (_Water.OffPeak)
            {
                c.Box243 = _Water.High;
                c.Box244 = 1 - _Water.High;
                c.Box245P = prices(_Water.Code + 1).Price;
                c.Box246P = prices(_Water.Code).Price;
                c.Box245 = (actual ? _Water.HighCorrected : _Water.HighKWh) * c.Box245P * 0.01;
                c.Box246 = (actual ? _Water.Corrected : _Water.LowKWh) * c.Box246P * 0.01;
            }
            else
            {
                c.Box247P = _Water.Price(prices);
                c.Box247 = _Water.Cost(prices, actual);
            }
            c.Box247PImm = _WaterImm.Price(prices); c.Box247Imm = _WaterImm.Cost(prices, actual);
            c.Box248P = _Cooling.Price(prices); c.Box248 = _Cooling.Cost(prices, actual);
            c.Box249P = _Pumps[2].Price(prices);
            double[] pc = new double[8];
            for (int i = 0; i < 8; i++) pc[i] = _Pumps[i].Cost(prices, actual);
            c.Box249a = pc[0]; c.Box249b = pc[1]; c.Box249c = pc[2]; c.Box249d = pc[3]; c.Box249e = pc[4]; c.Box249g = pc[6];
            c.Box249Water = pc[5] + pc[6] + pc[7];
            c.Box249 = Sum(pc);
            c.Box250P = _Lighting.Price(prices); c.Box250 = _Lighting.Cost(prices, actual);
            c.Box250a = _Appliances.Cost(prices, actual);
            c.Box250b = _Cooking.Cost(prices, actual);
            c.Box250c = _GasCooking.Cost(prices, actual);
            c.Box250e = 0;
            c.Box247a = _Shower.Cost(prices, actual);
            c.Box252 = GenerationCost(Calculation.Energy_Requirements_9a.Box233, prices)
                     + GenerationCost(Calculation.Energy_Requirements_9a.Box234 + Calculation.Energy_Requirements_9a.Box235 + Calculation.Energy_Requirements_9a.Box235a, prices);
            c.Box252_OA = GenerationCost(Calculation.Energy_Requirements_9a.Box233_OA, prices);
            c.Box253_OA = GenerationCost(Calculation.Energy_Requirements_9a.Box234_OA, prices);
            c.Box254_OA = GenerationCost(Calculation.Energy_Requirements_9a.Box235_OA, prices);
            c.StandardChargeBreakDowns = StandingCharges(prices, new[] { _Main1, _Main2, _Sec, _Water });
            StandardChargeBreakDown sc = c.StandardChargeBreakDowns;
            c.Box251 = sc.Electricity + sc.Gas + sc.Other + sc.Community;
            c.HeatingCost = c.Box240 + c.Box241 + c.Box242;
            c.Box255 = c.Box240 + c.Box241 + c.Box242 + c.Box245 + c.Box246 + c.Box247 + c.Box247Imm + c.Box248 + c.Box249 + c.Box250 + c.Box251 + c.Box252;
            if (actual)
                c.Box255 += c.Box247a + c.Box250a + c.Box250b + c.Box250c;
        }

        /// <summary>
        /// Cost (negative, £) of electricity generated (kWh, negative): half used in the dwelling at
        /// the price it displaces, half exported at the price of electricity sold to the grid.
        /// </summary>
        private double GenerationCost(double kWh, Func<int, Table12_2012.Fuel> prices)
        {
            int displaced = GetElectricityType(2);
            double used = displaced == Table12_2012.Standard ? prices(Table12_2012.DisplacedFromGrid).Price : prices(displaced).Price;
            return kWh * (0.5 * used + 0.5 * prices(Table12_2012.SoldToGrid).Price) * 0.01;
        }

        /// <summary>
        /// Table 12 standing charges of the fuels used for space and water heating: mains gas and
        /// other fuels with a charge, and the extra charge of an off-peak electricity tariff.
        /// </summary>
        private StandardChargeBreakDown StandingCharges(Func<int, Table12_2012.Fuel> prices, IEnumerable<Use> uses)
        {
            StandardChargeBreakDown sc = new StandardChargeBreakDown();
            HashSet<int> seen = new HashSet<int>();
            foreach (Use u in uses)
            {
                if (u == null || u.kWh <= 0) continue;
                int code = u.Code;
                if (code == Table12_2012.Standard || Table12_2012.IsCommunity(code) && code != 48 && seen.Contains(48)) continue;
                if (Table12_2012.IsCommunity(code)) code = 48;
                if (!seen.Add(code)) continue;
                double charge = prices(code).StandingCharge;
                if (Table12_2012.IsElectric(code)) sc.Electricity += charge;
                else if (code == Table12_2012.MainsGas) sc.Gas += charge;
                else if (code == 48) sc.Community += charge;
                else sc.Other += charge;
            }
            return sc;
        }
        #endregion

        #region 11a and 11b
        private void Rating(double cost, out double ecf, out double sap)
        {
            ecf = Table12_2012.Deflator * cost / (Calculation.Dimensions.Box4 + 45.0);
            sap = ecf >= 3.5 ? 117 - 121 * Math.Log10(ecf) : 100 - 13.95 * ecf;
        }

        private void Rating_11a()
        {
            SAP_rating_11a2012 r = Calculation.SAP_rating_11a;
            Rating(Calculation.Fuel_costs_10a.Box255, out double ecf, out double sap);
            r.Box256 = ecf;
            r.Box257 = sap;
            r.Box258 = RoundRating(sap);
            r.SAPRating = (int)r.Box258;
            r.SAPBand = Band(r.SAPRating);
        }

        private void Rating_11b()
        {
            SAP_rating_11b2012 r = Calculation.SAP_rating_11b;
            Rating(Calculation.Fuel_costs_10b.Box355, out double ecf, out double sap);
            r.Box356 = ecf;
            r.Box357 = sap;
            r.Box358 = RoundRating(sap);
            r.SAPRating = (int)r.Box358;
            r.SAPBand = Band(r.SAPRating);
        }

        /// <summary>
        /// Environmental impact rating from yearly CO2 (kg): CF = CO2 / (TFA + 45), EI = 200 -
        /// 95 log10(CF) when CF is 28.3 or more, else 100 - 1.34 CF.
        /// </summary>
        private void EIRating(double co2, out double cf, out double ei)
        {
            cf = co2 / (Calculation.Dimensions.Box4 + 45.0);
            ei = cf >= 28.3 ? 200 - 95 * Math.Log10(cf) : 100 - 1.34 * cf;
        }
        #endregion

        #region 12a and 13a
        private void Emissions_12a(CO2_Emissions_12a2012 c, Func<Table12_2012.Fuel, double> factor, bool co2)
        {
            Energy_Requirements_9a2012 e = Calculation.Energy_Requirements_9a;
            double elec = factor(SAPFuel(Table12_2012.Standard));
            c.Box261E = factor(SAPFuel(_Main1.Code)); c.Box261 = e.Box211 * c.Box261E;
            c.Box262E = factor(SAPFuel(_Main2.Code)); c.Box262 = e.Box213 * c.Box262E;
            c.Box263E = factor(SAPFuel(_Sec.Code)); c.Box263 = e.Box215 * c.Box263E;
            c.Box264E = factor(SAPFuel(_Water.Code)); c.Box264 = e.Box219 * c.Box264E;
            c.Box264EImm = elec; c.Box264Imm = e.Box219Imm * elec;
            c.Box265 = c.Box261 + c.Box262 + c.Box263 + c.Box264 + c.Box264Imm;
            c.Box266E = elec; c.Box266 = (e.Box231 + e.Box221) * elec;
            c.Box267E = elec; c.Box267 = e.Box232 * elec;
            c.Box268E = factor(SAPFuel(Table12_2012.DisplacedFromGrid));
            c.Box268 = (e.Box233 + e.Box234 + e.Box235 + e.Box235a) * c.Box268E;
            c.Box272 = c.Box265 + c.Box266 + c.Box267 + c.Box268 + c.Box269 + c.Box270 + c.Box271;
            c.Box273 = c.Box272 / Calculation.Dimensions.Box4;
            if (co2)
            {
                EIRating(c.Box272, out double cf, out double ei);
                c.CF = cf;
                c.EIValue = ei;
                c.Box274 = RoundRating(ei);
                c.EIBand = Band(c.Box274);
            }
        }
        #endregion

        #region 9b
        private class Source
        {
            public double Fraction;
            public double Efficiency;
            public string Fuel;
            public bool CHP;
            public double PowerEfficiency;
        }

        private List<Source> _Sources;
        private Use _Heat, _Distribution;

        /// <summary>
        /// Heat sources of a community scheme: the first boiler (or the CHP of a CHP scheme) and
        /// the additional sources, fractions of the heat they give.
        /// </summary>
        private List<Source> Sources(MainHeating h)
        {
            CommunityH ch = h.CommunityH;
            List<Source> list = new List<Source>();
            bool chp = h.SAPTableCode == 307 || (h.MHType ?? "").Contains("CHP");
            list.Add(new Source { Fraction = ch.Boiler1HeatFraction > 0 ? ch.Boiler1HeatFraction : 1, Efficiency = ch.Boiler1Efficiency > 0 ? ch.Boiler1Efficiency : 80, Fuel = h.Fuel, CHP = chp, PowerEfficiency = chp ? ch.HeatToPowerRatio : 0 });
            HeatSources[] extra = { ch.HeatSource1, ch.HeatSource2, ch.HeatSource3, ch.HeatSource4 };
            for (int i = 0; i < Math.Min(ch.NoOfAdditionalHeatSources, 4); i++)
                if (extra[i] != null && extra[i].HeatFraction > 0)
                    list.Add(new Source { Fraction = extra[i].HeatFraction, Efficiency = extra[i].Efficiency > 0 ? extra[i].Efficiency : 80, Fuel = extra[i].Fuel });
            double total = 0;
            foreach (Source s in list) total += s.Fraction;
            foreach (Source s in list) s.Fraction /= total;
            return list;
        }

        /// <summary>
        /// Table 12c distribution loss factor of the heat network.
        /// </summary>
        private static double DistributionLoss(string system)
        {
            string s = (system ?? "").ToLowerInvariant();
            if (s.Contains("not pre-insulated")) return 1.20;
            if (s.Contains("modern") && s.Contains("low temp")) return 1.05;
            return 1.10;
        }

        private void Energy_9b()
        {
            Energy_Requirements_9b2012 e = Calculation.Energy_Requirements_9b;
            Dwelling d = Dwelling;
            MainHeating h = d.MainHeating;
            double q98 = Calculation.Space_heating_requirement.Box98;
            double q64 = Calculation.Water_heating.Box64;
            _Sources = Sources(h);

            e.Box301 = HasSystem(d.SecHeating) && !NotUsed(Overide(3)) ? 0.10 : 0;
            e.Box302 = 1 - e.Box301;
            double[] f = new double[5];
            for (int i = 0; i < _Sources.Count; i++) f[i] = _Sources[i].Fraction;
            e.Box303a = f[0]; e.Box303b = f[1]; e.Box303c = f[2]; e.Box303d = f[3]; e.Box303e = f[4];
            e.Box304a = e.Box302 * f[0]; e.Box304b = e.Box302 * f[1]; e.Box304c = e.Box302 * f[2]; e.Box304d = e.Box302 * f[3]; e.Box304e = e.Box302 * f[4];
            bool linked = h.ControlCode == 2305 || h.ControlCode == 2306 || h.ControlCode >= 2308 && h.ControlCode <= 2312;
            e.Box305 = linked ? 1.0 : 1.10;
            e.Box305a = linked ? 1.0 : 1.05;
            e.Box306 = DistributionLoss(h.CommunityH.HeatDSystem);
            double space = q98 * e.Box305 * e.Box306;
            e.Box307a = space * e.Box304a; e.Box307b = space * e.Box304b; e.Box307c = space * e.Box304c; e.Box307d = space * e.Box304d; e.Box307e = space * e.Box304e;
            e.Box308 = e.Box301 > 0 ? (RoomHeat(Overide(3)) ? 100 : d.SecHeating.SecEff) : 0;
            e.Box309 = e.Box308 > 0 ? q98 * e.Box301 * 100 / e.Box308 : 0;

            int ws = WaterSystem();
            bool communityWater = ws == 901 || ws >= 950 && ws <= 952;
            if (communityWater)
            {
                double water = q64 * e.Box305a * e.Box306;
                e.Box310a = water * f[0]; e.Box310b = water * f[1]; e.Box310c = water * f[2]; e.Box310d = water * f[3]; e.Box310e = water * f[4];
                e.Box311 = 0;
                e.Box312 = 0;
            }
            else
            {
                e.Box311 = WaterEfficiency(null);
                e.Box312 = q64 * 100 / e.Box311;
            }
            e.Box313 = 0.01 * (e.Box307a + e.Box307b + e.Box307c + e.Box307d + e.Box307e + e.Box310a + e.Box310b + e.Box310c + e.Box310d + e.Box310e);
            e.Box314 = 0;
            e.Box315 = 0;
            double[] p = PumpsAndFans(true);
            e.Box330a = p[0]; e.Box330b = p[1]; e.Box330g = p[6];
            e.Box331 = e.Box330a + e.Box330b + e.Box330g;
            e.Box332 = Calculation.Internal_gains.AppendixL.EL;
            e.Box333 = -PVGenerated();
            e.Box334 = 0;
            e.Box333_OA = e.Box333;
            e.Box334_OA = e.Box334;
            e.Box338 = e.Box307a + e.Box307b + e.Box307c + e.Box307d + e.Box307e + e.Box309 + e.Box310a + e.Box310b + e.Box310c + e.Box310d + e.Box310e
                     + e.Box312 + e.Box315 + e.Box331 + e.Box332 + e.Box333 + e.Box334;
            e.Box332a = Appliances();
            e.Box332b = OccupancyEnergy("Ec_m") + OccupancyEnergy("Er_m");

            _Heat = new Use { kWh = e.Box307a + e.Box307b + e.Box307c + e.Box307d + e.Box307e + e.Box310a + e.Box310b + e.Box310c + e.Box310d + e.Box310e, Code = 48, High = 1, Factor = Factor("Box307"), HighFactor = 1 };
            _Sec = Fuelled(e.Box309, e.Box309 > 0 ? CodeOf(d.SecHeating.Fuel, Overide(3)) : Table12_2012.Standard, "space", 693, "Box309");
            _Water = Fuelled(e.Box312, communityWater ? Table12_2012.Standard : CodeOf(WaterFuel(), null), "space", 693, "Box312a");
            if (_Water.OffPeak)
                _Water.High = Table12_2012.ImmersionHighRateFraction(CurrentTariff(), (d.Water.Cylinder?.Immersion ?? "").StartsWith("Dual"), d.Water.Cylinder?.Volume ?? 0, Calculation.Water_heating.Box42);
            _Cooling = Electric(e.Box315, "other", 0, "Box315");
            _Pumps = new Use[8];
            for (int i = 0; i < 8; i++)
                _Pumps[i] = Electric(i == 0 || i == 1 || i == 6 ? p[i] : 0, i == 0 ? "fans" : "other", 0, "Box331");
            _Lighting = Electric(e.Box332, "other", 0, "Box332");
            _Appliances = Electric(e.Box332a, "other", 0, "Box332a");
            _Cooking = Cooking(e.Box332b, "Box332b");
            _Shower = Electric(OccupancyEnergy("Eshower_m"), "other", 0, "Box219a");
            _Distribution = new Use { kWh = e.Box313, Code = Table12_2012.CommunityPumping, High = 1 };

            e.Box307a_factor = _Heat.Factor;
            e.Box309_factor = _Sec.Factor; e.Box309_High_factor = _Sec.HighFactor; e.Box309_Dual_factor = 1.0;
            e.Box310a_factor = Factor("Box310a");
            e.Box312_corrected = _Water.Corrected; e.Box312_High_corrected = _Water.HighCorrected;
            e.Box312a_factor = _Water.Factor; e.Box312a_High_factor = _Water.HighFactor;
            double pumpsLow = 0, pumpsHigh = 0;
            foreach (Use u in _Pumps) { pumpsLow += u.Corrected; pumpsHigh += u.HighCorrected; }
            e.Box331_corrected = pumpsLow; e.Box331_High_corrected = pumpsHigh;
            e.Box332_corrected = _Lighting.Corrected; e.Box332_High_corrected = _Lighting.HighCorrected;
            e.Box332a_corrected = _Appliances.Corrected; e.Box332a_High_corrected = _Appliances.HighCorrected;
            e.Box332b_factor = _Cooking.Factor; e.Box332b_High_factor = _Cooking.HighFactor;
            e.Box332b_corrected = _Cooking.Corrected; e.Box332b_High_corrected = _Cooking.HighCorrected;
            e.Box332c_factor = Factor("Box332c");
            e.Box332c_corrected = 0;
        }
        #endregion

        #region 10b
        private void Costs_10b(Fuel_costs_10b2012 c, Func<int, Table12_2012.Fuel> prices, bool actual)
        {
            Energy_Requirements_9b2012 e = Calculation.Energy_Requirements_9b;
            double heatP = prices(48).Price;
            double factor = actual ? _Heat.Factor : 1.0;
            c.Box340aP = c.Box340bP = c.Box340cP = c.Box340dP = c.Box340eP = heatP;
            c.Box340a = e.Box307a * heatP * 0.01 * factor; c.Box340b = e.Box307b * heatP * 0.01 * factor;
            c.Box340c = e.Box307c * heatP * 0.01 * factor; c.Box340d = e.Box307d * heatP * 0.01 * factor;
            c.Box340e = e.Box307e * heatP * 0.01 * factor;
            c.Box341P = _Sec.Price(prices); c.Box341 = _Sec.Cost(prices, actual);
            c.Box342aP = c.Box342bP = c.Box342cP = c.Box342dP = c.Box342eP = heatP;
            c.Box342a = e.Box310a * heatP * 0.01 * factor; c.Box342b = e.Box310b * heatP * 0.01 * factor;
            c.Box342c = e.Box310c * heatP * 0.01 * factor; c.Box342d = e.Box310d * heatP * 0.01 * factor;
            c.Box342e = e.Box310e * heatP * 0.01 * factor;
            if (_Water.OffPeak)
            {
                c.Box343 = _Water.High;
                c.Box344 = 1 - _Water.High;
                c.Box345P = prices(_Water.Code + 1).Price;
                c.Box346P = prices(_Water.Code).Price;
                c.Box345 = (actual ? _Water.HighCorrected : _Water.HighKWh) * c.Box345P * 0.01;
                c.Box346 = (actual ? _Water.Corrected : _Water.LowKWh) * c.Box346P * 0.01;
            }
            else
            {
                c.Box347P = _Water.Price(prices);
                c.Box347 = _Water.Cost(prices, actual);
            }
            c.Box348P = _Cooling.Price(prices); c.Box348 = _Cooling.Cost(prices, actual);
            c.Box349P = _Pumps[0].Price(prices);
            c.Box349 = 0;
            foreach (Use u in _Pumps) c.Box349 += u.Cost(prices, actual);
            c.Box349g = _Pumps[6].Cost(prices, actual);
            c.Box349Water = c.Box349g;
            c.Box350P = _Lighting.Price(prices); c.Box350 = _Lighting.Cost(prices, actual);
            c.Box350a = _Appliances.Cost(prices, actual);
            c.Box350b = _Cooking.Cost(prices, actual);
            c.Box347a = _Shower.Cost(prices, actual);
            c.Box352_OA = GenerationCost(e.Box333_OA, prices);
            c.Box353_OA = GenerationCost(e.Box334_OA, prices);
            c.StandardChargeBreakDowns = StandingCharges(prices, new[] { _Heat, _Sec, _Water });
            StandardChargeBreakDown sc = c.StandardChargeBreakDowns;
            c.Box351 = sc.Electricity + sc.Gas + sc.Other + sc.Community;
            c.Box355 = c.Box340a + c.Box340b + c.Box340c + c.Box340d + c.Box340e + c.Box341 + c.Box342a + c.Box342b + c.Box342c + c.Box342d + c.Box342e
                     + c.Box345 + c.Box346 + c.Box347 + c.Box348 + c.Box349 + c.Box350 + c.Box351
                     + GenerationCost(e.Box333 + e.Box334, prices);
            if (actual)
                c.Box355 += c.Box347a + c.Box350a + c.Box350b;
        }
        #endregion

        #region 12b and 13b
        private void Emissions_12b(CO2_Emissions_12b2012 c, Func<Table12_2012.Fuel, double> factor, bool co2)
        {
            Energy_Requirements_9b2012 e = Calculation.Energy_Requirements_9b;
            double elec = factor(SAPFuel(Table12_2012.Standard));
            double[] space = { e.Box307a, e.Box307b, e.Box307c, e.Box307d, e.Box307e };
            double[] water = { e.Box310a, e.Box310b, e.Box310c, e.Box310d, e.Box310e };
            double[] eff = new double[5];
            double[] emis = new double[5];
            double[] fac = new double[5];
            for (int i = 0; i < _Sources.Count; i++)
            {
                Source s = _Sources[i];
                eff[i] = s.Efficiency;
                int code = Table12_2012.FuelCode(s.Fuel, CurrentTariff());
                fac[i] = factor(SAPFuel(code == 0 ? Table12_2012.MainsGas : code));
                if (s.CHP)
                {
                    c.Box361 = s.PowerEfficiency;
                    c.Box362 = s.Efficiency;
                    double credit = factor(SAPFuel(Table12_2012.CommunityElectricityCHP));
                    c.Box363En = space[i] * 100 / s.Efficiency; c.Box363E = fac[i]; c.Box363 = c.Box363En * fac[i];
                    c.Box364En = -space[i] * s.PowerEfficiency / s.Efficiency; c.Box364E = credit; c.Box364 = c.Box364En * credit;
                    c.Box365En = water[i] * 100 / s.Efficiency; c.Box365E = fac[i]; c.Box365 = c.Box365En * fac[i];
                    c.Box366En = -water[i] * s.PowerEfficiency / s.Efficiency; c.Box366E = credit; c.Box366 = c.Box366En * credit;
                }
                else
                    emis[i] = (space[i] + water[i]) * 100 / s.Efficiency * fac[i];
            }
            c.Box367a = eff[0]; c.Box367b = eff[1]; c.Box367c = eff[2]; c.Box367d = eff[3]; c.Box367e = eff[4];
            c.Box367_E = _Sources[0].CHP ? 0 : fac[0]; c.Box367 = emis[0];
            c.Box368E = fac[1]; c.Box368 = emis[1];
            c.Box369E = fac[2]; c.Box369 = emis[2];
            c.Box370E = fac[3]; c.Box370 = emis[3];
            c.Box371E = fac[4]; c.Box371 = emis[4];
            c.Box372E = factor(SAPFuel(Table12_2012.CommunityPumping)); c.Box372 = e.Box313 * c.Box372E;
            c.Box373 = c.Box363 + c.Box364 + c.Box365 + c.Box366 + c.Box367 + c.Box368 + c.Box369 + c.Box370 + c.Box371 + c.Box372;
            c.Box374E = factor(SAPFuel(_Sec.Code)); c.Box374 = e.Box309 * c.Box374E;
            c.Box375E = factor(SAPFuel(_Water.Code)); c.Box375 = e.Box312 * c.Box375E;
            c.Box376 = c.Box373 + c.Box374 + c.Box375;
            c.Box377E = elec; c.Box377 = e.Box315 * elec;
            c.Box378E = elec; c.Box378 = e.Box331 * elec;
            c.Box379E = elec; c.Box379 = e.Box332 * elec;
            c.Box383 = c.Box376 + c.Box377 + c.Box378 + c.Box379 + (e.Box333 + e.Box334) * factor(SAPFuel(Table12_2012.DisplacedFromGrid));
            if (co2)
            {
                c.Box384 = c.Box383 / Calculation.Dimensions.Box4;
                EIRating(c.Box383, out double cf, out double ei);
                c.CF = cf;
                c.EI = ei;
                c.Box385 = RoundRating(ei);
                c.EIRating = (int)c.Box385;
                c.EIBand = Band(c.EIRating);
            }
        }
        #endregion
    }
}
