/*
 * Static helpers for the calculation and occupancy-assessment code; they keep no state and act
 * only on their arguments. GetImprovementDetails walks cost-table rows and uses GetImprove to find
 * the Measure object for each row's code, then writes the row's figures into it and fills
 * defaults. SetupStandardFuels adds placeholder fuel bill entries to an occupancy for electricity,
 * gas, community heating and other fuels. For other fuels it calls AddOther, which uses
 * MainFuelToOaFuel to turn heating fuel values into OtherFuel.FuelType values. The rest convert
 * between Months and twelve-item lists, build the ordered code list, test status codes and round
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation.Other_Classes;
using RSAP.Calculation.SAP2012Classes;
using RSAP.Occupancy_Assessment;
using RSAP.PCDFData;

namespace RSAP.Calculation
{
    partial class Functions
    {
        public static void GetImprovementDetails(List<PCDF.Table131> TableData, Improvement_Class Improve, bool isOA)
        {
            foreach (PCDF.Table131 Data in TableData) {
                double Low = 0;
                double High = 0;
                Measure Current = null;
                // Only the exact string "1" selects the A columns; any other value, including
                // null, uses the B columns.
                if (Data.Cost_Type == "1") {
                    Low = Convert.ToDouble(Data.A_low);
                    High = Convert.ToDouble(Data.A_High);
                } else {
                    Low = Convert.ToDouble(Data.B_low);
                    High = Convert.ToDouble(Data.B_High);
                }

                // GetImprove returns the object held by Improve rather than a copy, because
                // Measure is a reference type, so the assignments below change Improve directly.
                Current = GetImprove(Data.Ref, Improve);
                if (Current != null) {
                    Current.GreenDeal.Lower = Low;
                    Current.GreenDeal.Higher = High;
                    Current.GreenDeal.n = Convert.ToDouble(Data.Lifetime);
                    Current.InUse = Convert.ToDouble(Data.In_use);
                    Current.InUseOA = Convert.ToDouble(Data.In_Use_OA);
                    Current.MinSAP = Convert.ToDouble(Data.min_SAP);
                    Current.GreenDeal.GreenDealCost = Convert.ToDouble(Data.GD_cost);
                }
            }
            // Zero is treated as unset here. Measures A2, A3, J2, Z1, Z2 and Z3 that got no row,
            // or got a row with 0, end up with InUse 1 and MinSAP 0.95. A table value of 0 cannot
            // be kept for these fields.
            if (Improve.A2.InUse == 0) Improve.A2.InUse = 1;
            if (Improve.A2.MinSAP == 0) Improve.A2.MinSAP = 0.95;
            if (Improve.A3.InUse == 0) Improve.A3.InUse = 1;
            if (Improve.A3.MinSAP == 0) Improve.A3.MinSAP = 0.95;
            if (Improve.J2.InUse == 0) Improve.J2.InUse = 1;
            if (Improve.J2.MinSAP == 0) Improve.J2.MinSAP = 0.95;
            if (Improve.Z1.InUse == 0) Improve.Z1.InUse = 1;
            if (Improve.Z1.MinSAP == 0) Improve.Z1.MinSAP = 0.95;
            if (Improve.Z2.InUse == 0) Improve.Z2.InUse = 1;
            if (Improve.Z2.MinSAP == 0) Improve.Z2.MinSAP = 0.95;
            if (Improve.Z3.InUse == 0) Improve.Z3.InUse = 1;
            if (Improve.Z3.MinSAP == 0) Improve.Z3.MinSAP = 0.95;
            if (Improve.Q2.InUse == 0) Improve.Q2.InUse = 1; // For Energy rating Q2 is always in use
            // Outside the occupancy assessment, Q2.MinSAP is forced to 0 and overwrites any table
            // value. With isOA true, the table value, or 0 if there was no row, is kept.
            if (!isOA) {
                Improve.Q2.MinSAP = 0; // For Energy rating Q2 always applies
            }
        }

        /// <summary>
        /// Maps a code to the matching Measure property of Improve by exact, case-sensitive string
        /// match. Callers get the live object, so changes to it change Improve.
        /// </summary>
        public static Measure GetImprove(string code, Improvement_Class Improve)
        {
            switch (code) {
                case "A":
                    return Improve.A;
                case "A2":
                    return Improve.A2;
                case "A3":
                    return Improve.A3;
                case "B":
                    return Improve.B;
                case "Q2":
                    return Improve.Q2;
                case "B4":
                    return Improve.B4;
                case "Q":
                    return Improve.Q;
                case "Q1":
                    return Improve.Q1;
                case "W1":
                    return Improve.W1;
                case "W2":
                    return Improve.W2;
                case "D":
                    return Improve.D;
                case "E":
                    return Improve.E;
                case "E2":
                    return Improve.E2;
                case "C":
                    return Improve.C;
                case "F":
                    return Improve.F;
                case "G":
                    return Improve.G;
                case "H":
                    return Improve.H;
                case "I":
                    return Improve.I;
                case "S":
                    return Improve.S;
                case "T":
                    return Improve.T;
                case "T2":
                    return Improve.T2;
                case "R":
                    return Improve.R;
                case "J":
                    return Improve.J;
                case "J2":
                    return Improve.J2;
                case "K":
                    return Improve.K;
                case "L":
                    return Improve.L;
                case "L2":
                    return Improve.L2;
                case "M":
                    return Improve.M;
                case "Z1":
                    return Improve.Z1;
                case "Z2":
                    return Improve.Z2;
                case "Z4":
                    return Improve.Z4;
                case "Z3":
                    return Improve.Z3;
                case "Z5":
                    return Improve.Z5;
                case "EP":
                    return Improve.EP;
                case "N":
                    return Improve.N;
                case "Y":
                    return Improve.Y;
                case "Y2":
                    return Improve.Y2;
                case "O":
                    return Improve.O;
                case "O2":
                    return Improve.O2;
                case "O3":
                    return Improve.O3;
                case "P":
                    return Improve.P;
                case "X":
                    return Improve.X;
                case "U":
                    return Improve.U;
                case "V2":
                    return Improve.V2;
            }
            // Reached for any unlisted code, for null, and for the combined codes such as "I+T2"
            // that SetupImpList can produce.
            return null;
        }

        /// <summary>
        /// Fills in fuel bill entries the occupancy still lacks, marking each one NotAvailable.
        /// Top-level entries are only changed while they are NotPresent, so bill data already
        /// entered is never overwritten. Steps run in this order: electricity, gas, community
        /// heating, then other fuels. Survey.MainHeating must hold at least two items, because
        /// indexes 0 and 1 are read without a check.
        /// </summary>
        public static void SetupStandardFuels(OccupancyClass Current_Occupancy)
        {
            bool NeedsElectric = true;
            // The non-short-circuit & evaluates both sides. Electricity entries are only added
            // when both Electricity_High and Electricity are NotPresent; Electricity_Low is not
            // checked.
            if (Current_Occupancy.Electricity_High.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent &
                Current_Occupancy.Electricity.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent) {
                // Need to add a standard Electricity entry
                // Check heating system to see if it is needed
                if (Current_Occupancy.Survey.OtherDetails.MeterType == 2) {
                    // Meter type 2 always gets the single Electricity entry, whatever the heating
                    // system.
                    Current_Occupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                } else if (Current_Occupancy.Survey.OtherDetails.MeterType == 3) {
                    // For meter type 3, a first main system with one of these SAP codes clears
                    // NeedsElectric. For example, code 401 leads to the High/Low pair rather than
                    // the single entry.
                    switch (Current_Occupancy.Survey.MainHeating[0].SAPCode) {
                        case 191:
                        case 192:
                        case 193:
                        case 194:
                        case 195:
                        case 196:
                        case 211:
                        case 212:
                        case 213:
                        case 214:
                        case 215:
                        case 216:
                        case 217:
                        case 218:
                        case 219:
                        case 220:
                        case 221:
                        case 222:
                        case 223:
                        case 224:
                        case 521:
                        case 522:
                        case 523:
                        case 524:
                        case 401:
                        case 402:
                        case 403:
                        case 404:
                        case 405:
                        case 406:
                        case 407:
                        case 408:
                        case 409:
                        case 421:
                        case 422:
                            NeedsElectric = false;
                            break;
                    }
                    // The second main system only counts when Present, and it is checked against a
                    // shorter code list. Once either system clears NeedsElectric, nothing sets it
                    // back.
                    if (Current_Occupancy.Survey.MainHeating[1].Present) {
                        switch (Current_Occupancy.Survey.MainHeating[1].SAPCode) {
                            case 193:
                            case 194:
                            case 195:
                            case 196:
                            case 401:
                            case 402:
                            case 403:
                            case 404:
                            case 405:
                            case 406:
                            case 407:
                            case 408:
                            case 409:
                            case 421:
                            case 422:
                                NeedsElectric = false;
                                break;
                        }
                    }

                    // True gives one Electricity entry; false gives the Electricity_High and
                    // Electricity_Low pair.
                    if (NeedsElectric) {
                        Current_Occupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    } else {
                        Current_Occupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        Current_Occupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                } else {
                    // Every meter type other than 2 and 3, including 0, gets the High/Low pair.
                    Current_Occupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    Current_Occupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                }
            }
            // Gas gets an entry if the survey's MainGas flag is set or if any of MainFuel,
            // MainFuel2 or SecFuel is Mains_Gas. Each check can only set the entry, never clear
            // it.
            if (Current_Occupancy.Gas.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent) {
                // Need to add a standard Gas entry
                // Check main gas and main fuel, sec fuel
                // Gas is needed if Gas is selected as fuel or card says Main Gas
                if (Current_Occupancy.Survey.OtherDetails.MainGas) {
                    Current_Occupancy.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                } else {
                    if (Current_Occupancy.MainFuel == MyEnums.HeatingEnums.HeatingFuelType.Mains_Gas) {
                        Current_Occupancy.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                    if (Current_Occupancy.MainFuel2 == MyEnums.HeatingEnums.HeatingFuelType.Mains_Gas) {
                        Current_Occupancy.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                    // SecFuel is compared as an integer with the Mains_Gas value, so the match
                    // depends on both enums using the same number for gas.
                    if ((int)Current_Occupancy.SecFuel == (int)MyEnums.HeatingEnums.HeatingFuelType.Mains_Gas) {
                        Current_Occupancy.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                }
                
                // If no gas entry was needed, gas cooking adds a Bottled_LPG entry to OtherFuels,
                // and only when no Bottled or Bulk LPG entry exists yet, which prevents
                // duplicates.
                if (Current_Occupancy.Gas.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent) {
                    switch (Current_Occupancy.RangeFuel) {
                        case OccupancyClass.CookingFuel.Gas:
                        case OccupancyClass.CookingFuel.Always_Gas:
                        case OccupancyClass.CookingFuel.Gas_Electric:
                            if (Current_Occupancy.OtherFuels.Where(fuels => fuels.Fuel == OccupancyClass.OtherFuel.FuelType.Bottled_LPG | fuels.Fuel == OccupancyClass.OtherFuel.FuelType.Bulk_LPG).ToList().Count == 0) {
                                OccupancyClass.OtherFuel LPGFuel = new OccupancyClass.OtherFuel();
                                LPGFuel.Fuel = OccupancyClass.OtherFuel.FuelType.Bottled_LPG;
                                LPGFuel.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                                Current_Occupancy.OtherFuels.Add(LPGFuel);
                            }
                            break;
                    }
                }
            }
            // Only the first main system's fuel number is checked. Any of the listed values adds
            // the community heating entry; the second main system is not considered.
            if (Current_Occupancy.CommunityHeating.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent) {
                //Need to add a standard Community entry
                //Check heating system to see if it is needed
                switch (Current_Occupancy.Survey.MainHeating[0].Fuel) {
                    case 44:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 43:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 48:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 54:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 41:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 53:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 52:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 51:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 55:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                    case 42:
                        Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        break;
                }
            }


            // Each heating and water fuel goes through AddOther, which skips 0, unmapped fuels and
            // fuels already listed. Calling it repeatedly with the same fuel therefore adds at
            // most one entry. Survey fuels are raw integers and occupancy fuels are cast to int;
            // AddOther reads both as HeatingFuelType values.
            AddOther(Current_Occupancy, Current_Occupancy.Survey.MainHeating[0].Fuel);
            AddOther(Current_Occupancy, Current_Occupancy.Survey.MainHeating[1].Fuel);
            AddOther(Current_Occupancy, Current_Occupancy.Survey.SecondaryHeating.Fuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.MainFuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.MainFuel2);
            AddOther(Current_Occupancy, (int)Current_Occupancy.SecFuel);
            AddOther(Current_Occupancy, Current_Occupancy.Survey.WaterHeating.Fuel);

            // Always_Oil cooking passes the fixed value 4 through the same mapping as the heating
            // fuels.
            if (Current_Occupancy.RangeFuel == OccupancyClass.CookingFuel.Always_Oil) {
                AddOther(Current_Occupancy, 4);
            }
        }

        /// <summary>
        /// Adds one OtherFuels entry, marked NotAvailable, for a heating fuel value. Nothing is
        /// added if the value is 0, if it maps to -1 in MainFuelToOaFuel, or if an entry with the
        /// same mapped value already exists.
        /// </summary>
        private static void AddOther(OccupancyClass Current_Occupancy, int currentFuel)
        {
            if (currentFuel == 0) return;
            // The value 10 produces two entries. For example, AddOther(occupancy, 10) first
            // recurses with 20 and adds whatever 20 maps to, then carries on with 11 in place of
            // 10.
            if (currentFuel == 10) {
                AddOther(Current_Occupancy, 20);
                currentFuel = 11;
            }
            int mainFuelOA = MainFuelToOaFuel((MyEnums.HeatingEnums.HeatingFuelType)currentFuel);
            if (mainFuelOA == -1) return;
            // Duplicates are found by comparing the integer value of each existing Fuel with the
            // mapped value, so fuels that map to the same number share one entry.
            if (Current_Occupancy.OtherFuels.Where(fuels => (int)fuels.Fuel == mainFuelOA).ToList().Count == 0) {
                OccupancyClass.OtherFuel LPGFuel = new OccupancyClass.OtherFuel();
                LPGFuel.Fuel = (OccupancyClass.OtherFuel.FuelType)mainFuelOA;
                LPGFuel.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                Current_Occupancy.OtherFuels.Add(LPGFuel);
            }
        }

        /// <summary>
        /// Translates a heating fuel into the integer value of an OtherFuel.FuelType, which
        /// AddOther casts back to that enum. Several fuels share a value: both pellet types give 9,
        /// and Wood_Logs and Dual_Fuel_Mineral_Wood2 both give 7. Heating_Oil, for example, gives
        /// 3. Any fuel not listed returns -1.
        /// </summary>
        public static int MainFuelToOaFuel(MyEnums.HeatingEnums.HeatingFuelType fuel)
        {
            int retValue = -1;
            switch (fuel) {
                case MyEnums.HeatingEnums.HeatingFuelType.Anthracite:
                    retValue = 5;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel:
                    retValue = 14;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.B30K__not_community:
                    retValue = 15;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.biodiesel_from_any_biomass_source:
                    retValue = 11;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Biodiesel_from_used_cooking_oil_only:
                    retValue = 12;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Bioethanol:
                    retValue = 10;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Bottle_LPG:
                    retValue = 0;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Bulk_LPG:
                    retValue = 1;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.House_Coal:
                    retValue = 4;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Heating_Oil:
                    retValue = 3;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.LPG_special_condition:
                    retValue = 2;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community:
                    retValue = 13;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Smokeless_Coal:
                    retValue = 6;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Wood_Chips:
                    retValue = 8;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Wood_Logs:
                case MyEnums.HeatingEnums.HeatingFuelType.Dual_Fuel_Mineral_Wood2:
                    retValue = 7;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.wood_pellets_in_bags_for_secondary_heating:
                    retValue = 9;
                    break;
                case MyEnums.HeatingEnums.HeatingFuelType.Bulk_Wood_Pellets:
                    retValue = 9;
                    break;
                // Mains gas returns -1, so AddOther adds nothing for it; gas is covered by the
                // separate Gas entry in SetupStandardFuels.
                case MyEnums.HeatingEnums.HeatingFuelType.Mains_Gas:
                    retValue = -1;
                    break;
                // Community fuels return -1 because SetupStandardFuels records them through the
                // CommunityHeating entry instead of OtherFuels.
                case MyEnums.HeatingEnums.HeatingFuelType.Electricity_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Waste_Combustion_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Biomass_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Biogas_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.CHP_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Mains_Gas_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.LPG_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Heating_Oil_Community:
                case MyEnums.HeatingEnums.HeatingFuelType.Coal_Community_:
                case MyEnums.HeatingEnums.HeatingFuelType.B30D_Community_:
                    retValue = -1;
                    break;
                default:
                    retValue = -1;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Always returns twelve values, with M01 at index 0 through M12 at index 11. ListToMonth
        /// reverses this mapping.
        /// </summary>
        public static List<double> MonthsToList(Months monthData)
        {
            List<double> listData = new List<double>()
            {
                monthData.M01,
                monthData.M02,
                monthData.M03,
                monthData.M04,
                monthData.M05,
                monthData.M06,
                monthData.M07,
                monthData.M08,
                monthData.M09,
                monthData.M10,
                monthData.M11,
                monthData.M12
            };
            return listData;
        }
        /// <summary>
        /// The list must hold at least twelve items, or indexing throws
        /// ArgumentOutOfRangeException; items after index 11 are ignored. A null list throws when
        /// the first item is read.
        /// </summary>
        public static Months ListToMonth(List<double> listData)
        {
            Months monthData = new Months()
            {
                M01 = listData[0],
                M02 = listData[1],
                M03 = listData[2],
                M04 = listData[3],
                M05 = listData[4],
                M06 = listData[5],
                M07 = listData[6],
                M08 = listData[7],
                M09 = listData[8],
                M10 = listData[9],
                M11 = listData[10],
                M12 = listData[11]
            };
            return monthData;
        }

        /// <summary>
        /// Builds a new list of measure codes in a fixed order on every call: 40 codes, or 43 when
        /// GDIP is true. Codes E, J2, Z2 and Z5 are known to GetImprove but are not listed here.
        /// The combined codes added for GDIP return null from GetImprove.
        /// </summary>
        public static List<string> SetupImpList(bool GDIP)
        {
            List<string> retValue = new List<string>();
            retValue.Clear();
            retValue.Add("A");
            retValue.Add("A2");
            retValue.Add("A3");
            retValue.Add("B");
            retValue.Add("Q2");
            retValue.Add("B4");
            retValue.Add("Q");
            retValue.Add("Q1");
            retValue.Add("W1");
            retValue.Add("W2");
            retValue.Add("D");
            retValue.Add("E2");
            retValue.Add("C");
            retValue.Add("F");
            retValue.Add("G");
            retValue.Add("H");
            retValue.Add("I");
            // Each combined code is inserted directly after its base code, so with GDIP the order
            // runs I, I+T2, S, S+T2, T, T+T2, T2.
            if (GDIP) retValue.Add("I+T2");
            retValue.Add("S");
            if (GDIP) retValue.Add("S+T2");
            retValue.Add("T");
            if (GDIP) retValue.Add("T+T2");
            retValue.Add("T2");
            retValue.Add("R");
            retValue.Add("J");
            retValue.Add("K");
            retValue.Add("L");
            retValue.Add("L2");
            retValue.Add("M");
            retValue.Add("Z1");
            retValue.Add("Z4");
            retValue.Add("Z3");
            retValue.Add("EP");
            retValue.Add("N");
            retValue.Add("Y");
            retValue.Add("Y2");
            retValue.Add("O");
            retValue.Add("O2");
            retValue.Add("O3");
            retValue.Add("P");
            retValue.Add("X");
            retValue.Add("U");
            retValue.Add("V2");
            return retValue;
        }

        /// <summary>
        /// Returns true only for the codes 1, 2, 5, 7, 10, 11, 12, 13 and 14. Every other value,
        /// including 0 and negative numbers, returns false.
        /// </summary>
        public static bool IsLodged(int success)
        {
            bool tempSuccess = false;
            switch (success) {
                case 1:
                    tempSuccess = true;
                    break;
                case 2:
                case 5:
                    tempSuccess = true;
                    break;
                case 7:
                    tempSuccess = true;
                    break;
                case 10:
                    tempSuccess = true;
                    break;
                case 11:
                    tempSuccess = true;
                    break;
                case 12:
                case 13:
                    tempSuccess = true;
                    break;
                case 14:
                    tempSuccess = true;
                    break;
            }
            return tempSuccess;
        }
    }
}
