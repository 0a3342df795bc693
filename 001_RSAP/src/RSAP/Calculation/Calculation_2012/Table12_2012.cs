/*
 * SAP 2012 Table 12 (fuel prices, standing charges, CO2 emission and primary energy factors),
 * Table 12a (high-rate fractions for off-peak electricity) and Table 13 (high-rate fraction of
 * electric immersion water heating), keyed by the Table 12 fuel code. FuelCode turns the fuel
 * names the dwelling uses into those codes. Prices are in p/kWh, standing charges in £/year,
 * emissions in kg CO2/kWh.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Calculation.Calculation_2012
{
    public static class Table12_2012
    {
        public class Fuel
        {
            public int Code { get; set; }
            public double StandingCharge { get; set; }
            public double Price { get; set; }
            public double CO2 { get; set; }
            public double PE { get; set; }
        }

        public const int MainsGas = 1;
        public const int Standard = 30;
        public const int SevenHourLow = 31;
        public const int SevenHourHigh = 32;
        public const int TenHourLow = 33;
        public const int TenHourHigh = 34;
        public const int TwentyFourHour = 35;
        public const int SoldToGrid = 36;
        public const int DisplacedFromGrid = 37;
        public const int CommunityElectricityCHP = 49;
        public const int CommunityPumping = 50;

        /// <summary>SAP 2012 energy cost deflator used in the ECF.</summary>
        public const double Deflator = 0.42;

        private static Dictionary<int, Fuel> _Fuels;

        private static void Add(int code, double standing, double price, double co2, double pe)
        {
            _Fuels[code] = new Fuel { Code = code, StandingCharge = standing, Price = price, CO2 = co2, PE = pe };
        }

        private static Dictionary<int, Fuel> Fuels
        {
            get
            {
                if (_Fuels == null)
                {
                    _Fuels = new Dictionary<int, Fuel>();
                    //Gas
                    Add(1, 120, 3.48, 0.216, 1.22);     //mains gas
                    Add(2, 70, 6.76, 0.241, 1.22);      //bulk LPG
                    Add(3, 0, 10.30, 0.241, 1.22);      //bottled LPG
                    Add(7, 70, 6.76, 0.098, 1.286);     //biogas
                    Add(8, 70, 6.76, 0.241, 1.22);      //LNG
                    Add(9, 120, 3.48, 0.241, 1.22);     //LPG subject to Special Condition 18
                    //Oil
                    Add(4, 0, 5.44, 0.298, 1.18);       //heating oil
                    Add(71, 0, 7.64, 0.117, 1.180);     //biodiesel from any biomass source
                    Add(72, 0, 7.64, 0.036, 1.180);     //biodiesel from used cooking oil only
                    Add(73, 0, 7.64, 0.176, 1.180);     //rapeseed oil
                    Add(74, 0, 5.44, 0.298, 1.18);      //appliances able to use mineral oil or liquid biofuel
                    Add(75, 0, 6.36, 0.253, 1.18);      //B30K
                    Add(76, 0, 47.0, 0.105, 1.472);     //bioethanol from any biomass source
                    //Solid fuel
                    Add(11, 0, 3.67, 0.394, 1.064);     //house coal
                    Add(15, 0, 3.64, 0.394, 1.064);     //anthracite
                    Add(12, 0, 4.61, 0.433, 1.261);     //manufactured smokeless fuel
                    Add(20, 0, 4.23, 0.019, 1.046);     //wood logs
                    Add(22, 0, 5.81, 0.039, 1.325);     //wood pellets (in bags for secondary heating)
                    Add(23, 0, 5.26, 0.039, 1.325);     //wood pellets (bulk supply for main heating)
                    Add(21, 0, 3.07, 0.016, 1.046);     //wood chips
                    Add(10, 0, 3.99, 0.226, 1.049);     //dual fuel appliance (mineral and wood)
                    //Electricity (standing charges of the off-peak tariffs are the extra over standard)
                    Add(30, 54, 13.19, 0.519, 3.07);    //standard tariff
                    Add(31, 24, 5.50, 0.519, 3.07);     //7-hour tariff, low rate
                    Add(32, 24, 15.29, 0.519, 3.07);    //7-hour tariff, high rate
                    Add(33, 23, 7.50, 0.519, 3.07);     //10-hour tariff, low rate
                    Add(34, 23, 14.68, 0.519, 3.07);    //10-hour tariff, high rate
                    Add(35, 70, 8.58, 0.519, 3.07);     //24-hour heating tariff
                    Add(36, 0, 5.12, 0.519, 3.07);      //electricity sold to grid
                    Add(37, 0, 13.19, 0.519, 3.07);     //electricity displaced from grid
                    //Community heating schemes (heat is charged at one price, whatever the source)
                    Add(51, 120, 4.24, 0.216, 1.22);    //heat from boilers - mains gas
                    Add(52, 120, 4.24, 0.241, 1.22);    //heat from boilers - LPG
                    Add(53, 120, 4.24, 0.298, 1.18);    //heat from boilers - oil
                    Add(54, 120, 4.24, 0.375, 1.064);   //heat from boilers - coal
                    Add(55, 120, 4.24, 0.264, 1.18);    //heat from boilers - B30D
                    Add(41, 120, 4.24, 0.519, 3.07);    //heat from electric heat pump
                    Add(42, 120, 4.24, 0.074, 1.063);   //heat from boilers - waste combustion
                    Add(43, 120, 4.24, 0.029, 1.037);   //heat from boilers - biomass
                    Add(44, 120, 4.24, 0.024, 1.10);    //heat from boilers - biogas
                    Add(45, 120, 4.24, 0.058, 1.0);     //waste heat from power stations
                    Add(46, 120, 4.24, 0.036, 1.0);     //geothermal heat source
                    Add(48, 120, 4.24, 0.216, 1.22);    //heat from CHP (factor of the CHP fuel)
                    Add(49, 0, 5.12, 0.519, 2.92);      //electricity generated by CHP
                    Add(50, 0, 13.19, 0.519, 3.07);     //electricity for pumping in distribution network
                }
                return _Fuels;
            }
        }

        /// <summary>
        /// Table 12 row of a fuel code; an unknown code gives the standard electricity row.
        /// </summary>
        public static Fuel Get(int code)
        {
            Fuel f;
            return Fuels.TryGetValue(code, out f) ? f : Fuels[Standard];
        }

        /// <summary>
        /// Table 12 fuel code of a fuel name. Electricity takes its code from the tariff; on an
        /// off-peak tariff this is the low-rate code (the high-rate code is one more, for 7 and 10 hour).
        /// </summary>
        public static int FuelCode(string fuel, string tariff)
        {
            switch ((fuel ?? "").Replace("–", "-").Trim().ToLowerInvariant())
            {
                case "electricity":
                case "electric":
                    return TariffCode(tariff);
                case "electricity sold to grid": return 36;
                case "electricity displaced from grid": return 37;
                case "mains gas": return 1;
                case "bulk lpg": return 2;
                case "bottled lpg": return 3;
                case "biogas": return 7;
                case "lng": return 8;
                case "lpg subject to special condition 18": return 9;
                case "heating oil":
                case "oil": return 4;
                case "biodiesel from any biomass source": return 71;
                case "biodiesel from used cooking oil only": return 72;
                case "rapeseed oil": return 73;
                case "appliances able to use mineral oil or liquid biofuel":
                case "appliances able to used mineral oil or liquid biofuel": return 74;
                case "b30k": return 75;
                case "bioethanol from any biomass source": return 76;
                case "house coal":
                case "coal": return 11;
                case "anthracite": return 15;
                case "manufactured smokeless fuel": return 12;
                case "wood logs": return 20;
                case "wood pellets (in bags, for secondary heating)":
                case "wood pellets (in bags for secondary heating)": return 22;
                case "wood pellets (bulk supply in bags, for main heating)":
                case "wood pellets (bulk supply for main heating)": return 23;
                case "wood chips": return 21;
                case "dual fuel appliance (mineral and wood)": return 10;
                case "heat from boilers - mains gas":
                case "heat from boilers - main gas": return 51;
                case "heat from boilers - lpg": return 52;
                case "heat from boilers - oil": return 53;
                case "heat from boilers - coal": return 54;
                case "heat from boilers - b30d": return 55;
                case "heat from electric heat pump":
                case "heat from eletric heat pump": return 41;
                case "heat from boilers - waste combustion": return 42;
                case "heat from boilers - biomass": return 43;
                case "heat from boilers - biogas": return 44;
                case "waste heat from power stations": return 45;
                case "geothermal heat source": return 46;
                case "heat from chp": return 48;
            }
            return 0;
        }

        /// <summary>
        /// Table 12 code of an electricity tariff: standard 30, 7-hour 31, 10-hour 33, 24-hour 35.
        /// </summary>
        public static int TariffCode(string tariff)
        {
            switch (tariff)
            {
                case "7-hour tariff": return SevenHourLow;
                case "10-hour tariff": return TenHourLow;
                case "24-hour tariff": return TwentyFourHour;
                default: return Standard;
            }
        }

        public static bool IsElectric(int code)
        {
            return code >= 30 && code <= 39;
        }

        public static bool IsCommunity(int code)
        {
            return code >= 41 && code <= 59;
        }

        /// <summary>
        /// Table 12a: fraction of electricity used at the high rate. kind is "space" (with the SAP
        /// table code of the heating system), "other" (pumps, lighting, appliances) or "fans"
        /// (mechanical ventilation fans). Standard and 24-hour tariffs have a single rate (1.0).
        /// </summary>
        public static double HighRateFraction(string tariff, string kind, int sapCode)
        {
            bool seven = tariff == "7-hour tariff";
            bool ten = tariff == "10-hour tariff";
            if (!seven && !ten)
                return 1.0;
            switch (kind)
            {
                case "fans":
                    return seven ? 0.71 : 0.58;
                case "other":
                    return seven ? 0.90 : 0.80;
                case "space":
                    if (sapCode >= 401 && sapCode <= 407 || sapCode == 409)
                        return 0.0;                      //storage heaters
                    if (sapCode == 408)
                        return seven ? 0.20 : 0.10;      //integrated storage/direct-acting
                    if (sapCode == 421 || sapCode == 422)
                        return seven ? 0.10 : 0.0;       //underfloor in slab / screed storage
                    if (sapCode == 423 || sapCode == 424)
                        return seven ? 0.90 : 0.50;      //underfloor direct acting
                    if (sapCode >= 192 && sapCode <= 194)
                        return seven ? 0.0 : 0.0;        //CPSU, dry core and water storage boilers
                    if (sapCode >= 211 && sapCode <= 227 || sapCode >= 521 && sapCode <= 527)
                        return seven ? 0.70 : 0.60;      //heat pumps
                    return seven ? 0.90 : 0.50;          //direct-acting boilers, room heaters, other
            }
            return 1.0;
        }

        /// <summary>
        /// Table 13: high-rate fraction of water heated by an electric immersion on an off-peak
        /// tariff, from the cylinder volume (litres) and the number of occupants; kept within 0..1.
        /// </summary>
        public static double ImmersionHighRateFraction(string tariff, bool dual, double volume, double occupants)
        {
            double f;
            if (volume <= 0)
                return 1.0;
            if (tariff == "7-hour tariff")
                f = dual ? ((6.8 - 0.024 * volume) * occupants + 14 - 0.07 * volume) / 100
                         : ((14530 - 762 * occupants) / volume - 80 + 10 * occupants) / 100;
            else if (tariff == "10-hour tariff")
                f = dual ? ((6.8 - 0.024 * volume) * occupants + 14 - 0.07 * volume) / 200
                         : ((14530 - 762 * occupants) / (1.5 * volume) - 80 + 10 * occupants) / 100;
            else
                return 1.0;
            return Math.Max(0.0, Math.Min(1.0, f));
        }
    }
}
