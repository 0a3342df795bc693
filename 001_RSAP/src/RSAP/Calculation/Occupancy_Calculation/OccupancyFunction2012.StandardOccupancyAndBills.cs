/*
 * Builds a default "standard occupancy" from an existing occupancy record and survey data, resets
 * fuel-bill entries to "not available" defaults, and turns stored calculation results into rounded
 * energy and cost totals. Get_StandardOccupancy overwrites a copy with fixed behaviour values,
 * spreads heating across rooms and finishes with Functions.SetupStandardFuels. Clear_Fuels edits
 * the occupancy it is given and rebuilds its OtherFuels list through AddOther, which adds each
 * mapped fuel type at most once. The public Get_* methods read OccupancyCalc.Calculation and
 * OccupancySAPDwelling as they stand at call time; most of them pick section 9b or 9a boxes by
 * whether the main heating SAPTableCode lies in 300–310.
 */
using System;
using System.Data;
using System.Linq;
using RSAP.Calculation;
using RSAP.Occupancy_Assessment;
using static RSAP.Occupancy_Assessment.OccupancyClass;
using System.Windows;
using RSAP.MyEnums;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {

        /// <summary>
        /// Returns a copy of Occ whose occupant-behaviour fields are replaced by fixed defaults,
        /// and whose room heating and range fuel are derived from the survey; the caller's Occ is
        /// not written to by this method.
        /// </summary>
        OccupancyClass Get_StandardOccupancy(OccupancyClass Occ, RdSAP.Survey_Class RdSAPSurvey)
        {
            // Every later assignment targets x, the value returned, so the defaults apply to the
            // copy and not to the object passed in.
            var x = CopyOccupancy(Occ);
            // Bath and shower counts are zeroed and their Known flags cleared, so they are held as
            // unknown rather than as a reported zero use.
            x.BathsPerDay = 0d;
            x.BathsPerDayKnown = false;
            x.ShowersPerDay = 0d;
            x.ShowersPerDayKnown = false;
            x.ShowerType = OccupancyClass.ShowerTypeCode.Unknown;
            x.LivingTempKnown = false;
            // The living-room temperature is set to 21 while LivingTempKnown stays false, the same
            // pairing of default value and unknown flag used for baths and showers.
            x.LivingTemp = 21;
            // Normal days get two included heating periods, 28–36 and 64–92; patterns 3 and 4 are
            // fresh instances with no times set.
            x.NormalPattern1 = new OccupancyClass.HeatingPattern();
            x.NormalPattern1.Include = true;
            x.NormalPattern1.TimeOn = 28;
            x.NormalPattern1.TimeOff = 36;
            x.NormalPattern2 = new OccupancyClass.HeatingPattern();
            x.NormalPattern2.Include = true;
            x.NormalPattern2.TimeOn = 64;
            x.NormalPattern2.TimeOff = 92;
            x.NormalPattern3 = new OccupancyClass.HeatingPattern();
            x.NormalPattern4 = new OccupancyClass.HeatingPattern();
            // Two alternative days use a single period from 28 to 92, which runs from the start of
            // the first normal period to the end of the second.
            x.NoofAlternativeDays = 2;
            x.AltPattern1 = new OccupancyClass.HeatingPattern();
            x.AltPattern1.Include = true;
            x.AltPattern1.TimeOn = 28;
            x.AltPattern1.TimeOff = 92;
            x.AltPattern2 = new OccupancyClass.HeatingPattern();
            x.AltPattern3 = new OccupancyClass.HeatingPattern();
            x.AltPattern4 = new OccupancyClass.HeatingPattern();
            // Appliance and drying defaults: 25% tumble drying, one freezer, one refrigerator, no
            // fridge-freezers and a normal cooker.
            x.TumblePercent = 25d;
            x.NoOfFreezers = 1;
            x.NoOfRefrigerators = 1;
            x.NoOfFridgeFreezers = 0;
            x.Cooker = OccupancyClass.CookerType.Normal;
            // With mains gas the range is Gas_Electric, and a gas bill marked NotPresent is raised
            // to NotAvailable so gas counts as a present fuel without bill figures; without mains
            // gas the range is Electric and the gas entry is left as it was.
            if (RdSAPSurvey.OtherDetails.MainGas == true)
            {
                x.RangeFuel = OccupancyClass.CookingFuel.Gas_Electric;
                if (x.Gas.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent)
                {
                    x.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                }
            }
            else
            {
                x.RangeFuel = OccupancyClass.CookingFuel.Electric;
            }
            // All three heating overrides are set to AsRdSAP, so none of the systems is overridden
            // in the standard case.
            x.MainHeating1 = OccupancyClass.HeatingOveride.AsRdSAP;
            x.MainHeating2 = OccupancyClass.HeatingOveride.AsRdSAP;
            x.SecondaryHeating = OccupancyClass.HeatingOveride.AsRdSAP;
            // When a second main system exists, rooms alternate between the two: with four rooms
            // the order is main, main2, main, main2. Every room is marked fully heated.
            if (RdSAPSurvey.MainHeating[1].Present == true)
            {
                bool flip = false;
                foreach (OccupancyClass.RoomHeating Room in x.HeatingByRooms)
                {
                    Room.HeatingByMain = !flip;
                    Room.HeatingByMain2 = flip;
                    Room.NotHeated = false;
                    Room.PartiallyHeated = false;
                    // First() is only evaluated inside the loop, so the collection is never empty
                    // here; only the first room gets secondary heating, and only when the survey
                    // reports a secondary system.
                    if (Room == x.HeatingByRooms.First() && RdSAPSurvey.SecondaryHeating.Present)
                    {
                        Room.HeatingBySecondary = true;
                    }
                    else
                    {
                        Room.HeatingBySecondary = false;
                    }
                    flip = !flip;
                }
            }
            else
            {
                // With one main system every room is heated by it, and again only the first room
                // can also be heated by the secondary system.
                foreach (OccupancyClass.RoomHeating Room in x.HeatingByRooms)
                {
                    Room.HeatingByMain = true;
                    Room.HeatingByMain2 = false;
                    Room.NotHeated = false;
                    Room.PartiallyHeated = false;
                    if (Room == x.HeatingByRooms.First() && RdSAPSurvey.SecondaryHeating.Present)
                    {
                        Room.HeatingBySecondary = true;
                    }
                    else
                    {
                        Room.HeatingBySecondary = false;
                    }
                }
            }
            // Standard fuels are set up last, after the range fuel and gas bill status above have
            // been settled on x.
            Functions.SetupStandardFuels(x);
            return x;
        }

        /// <summary>
        /// Resets every bill entry on the occupancy passed by reference: the three electricity
        /// entries are chosen from the survey meter type and heating codes, gas and community
        /// heating are set to NotAvailable if they were present, and OtherFuels is rebuilt from the
        /// heating and water fuels.
        /// </summary>
        void Clear_Fuels(ref OccupancyClass Current_Occupancy)
        {
            // All three electricity entries start as NotPresent; only the entries chosen in the
            // branches below are then raised to NotAvailable.
            Current_Occupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
            Current_Occupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
            Current_Occupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
            if (Current_Occupancy.Electricity_High.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent && Current_Occupancy.Electricity.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent)
            {
                // Meter type 2 gives a single Electricity entry, meter type 3 depends on the
                // heating codes, and any other meter type gives the High and Low pair.
                if (Current_Occupancy.Survey.OtherDetails.MeterType == 2)  // mains elec
                {
                    Current_Occupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                }
                else if (Current_Occupancy.Survey.OtherDetails.MeterType == 3)
                {
                    // check if any heating is on off-peak
                    var assumeUsingElectric = true;
                    // assumeUsingElectric starts true and any listed SAPCode on the first main
                    // system clears it; codes not listed leave it true.
                    switch (Current_Occupancy.Survey.MainHeating[0].SAPCode)
                    {
                        case 191:
                            assumeUsingElectric = false;
                            break;
                        case 192:
                            assumeUsingElectric = false;
                            break;
                        case 193:
                        case 194:
                        case 195:
                        case 196:
                            assumeUsingElectric = false;
                            break;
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
                            assumeUsingElectric = false;
                            break;
                        case 401:
                        case 402:
                        case 403:
                        case 404:
                        case 405:
                        case 406:
                        case 407:
                        case 408:
                        case 409:
                            assumeUsingElectric = false;
                            break;
                        case 421:
                        case 422:
                            assumeUsingElectric = false;
                            break;
                    }

                    // The second main system is checked only when present, and against a shorter
                    // list than the first: 191, 192, 211–224 and 521–524 do not clear the flag
                    // here.
                    if (Current_Occupancy.Survey.MainHeating[1].Present)
                    {
                        switch (Current_Occupancy.Survey.MainHeating[1].SAPCode)
                        {
                            case 193:
                            case 194:
                            case 195:
                            case 196:
                                assumeUsingElectric = false;
                                break;
                            case 401:
                            case 402:
                            case 403:
                            case 404:
                            case 405:
                            case 406:
                            case 407:
                            case 408:
                            case 409:
                                assumeUsingElectric = false;
                                break;
                            case 421:
                            case 422:
                                assumeUsingElectric = false;
                                break;
                        }
                    }

                    // Example: a first main system with SAPCode 401 clears the flag, so High and
                    // Low become NotAvailable and Electricity stays NotPresent; with no matching
                    // code on either system only Electricity becomes NotAvailable.
                    if (assumeUsingElectric)
                    {
                        Current_Occupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                    else
                    {
                        Current_Occupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                        Current_Occupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    }
                }
                else
                {
                    Current_Occupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    Current_Occupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                }

            }
            // Gas and community heating keep NotPresent when they were absent; any other state,
            // such as a bill with entered figures, is reset to NotAvailable.
            if (Current_Occupancy.Gas.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
            {
                Current_Occupancy.Gas.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
            }
            if (Current_Occupancy.CommunityHeating.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
            {
                Current_Occupancy.CommunityHeating.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
            }
            // OtherFuels is emptied and rebuilt from seven sources in this order; AddOther skips
            // empty and unmapped fuels and duplicates, so a fuel shared by, say, main heating and
            // water heating yields one entry, placed at its first occurrence.
            Current_Occupancy.OtherFuels.Clear();
            AddOther(Current_Occupancy, (int)Current_Occupancy.Survey.MainHeating[0].Fuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.Survey.MainHeating[1].Fuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.Survey.SecondaryHeating.Fuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.MainFuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.MainFuel2);
            AddOther(Current_Occupancy, (int)Current_Occupancy.SecFuel);
            AddOther(Current_Occupancy, (int)Current_Occupancy.Survey.WaterHeating.Fuel);
        }

        /// <summary>
        /// Adds an OtherFuel entry with NotAvailable bill info for the mapped form of currentFuel.
        /// A value of 0 or a mapping result of -1 adds nothing, and a fuel type already in the list
        /// is not added again.
        /// </summary>
        void AddOther(OccupancyClass Current_Occupancy, int currentFuel)
        {
            if (currentFuel == 0) return;
            int mainFuelOA = Functions.MainFuelToOaFuel((MyEnums.HeatingEnums.HeatingFuelType)currentFuel);
            if (mainFuelOA == -1) return;
            // The list is scanned for an entry of the same mapped type; only when none is found is
            // a new entry created.
            if (Current_Occupancy.OtherFuels.Where(fuels => fuels.Fuel == (OccupancyClass.OtherFuel.FuelType)mainFuelOA).ToList().Count == 0)
            {
                OccupancyClass.OtherFuel f = new OccupancyClass.OtherFuel();
                f.Fuel = (OccupancyClass.OtherFuel.FuelType)mainFuelOA;
                f.FuelBillInfo = FuelBillInformation.NotAvailable;
                Current_Occupancy.OtherFuels.Add(f);
            }
        }

        /// <summary>
        /// Same add-once logic as AddOther, but on an OccupancyAssessmentClasses object and keyed
        /// by the Empty enum value; when an entry is actually added, both space and water heating
        /// factors are reset to 1.
        /// </summary>
        void CheckOther(OccupancyAssessmentClasses Current_Occupancy, MyEnums.HeatingEnums.HeatingFuelType currentFuel)
        {
            if (currentFuel == MyEnums.HeatingEnums.HeatingFuelType.Empty) return;
            int mainFuelOA = Functions.MainFuelToOaFuel(currentFuel);
            if (mainFuelOA == -1) return;
            if (Current_Occupancy.OtherFuels.Where(fuels => fuels.Fuel == (OccupancyClass.OtherFuel.FuelType)mainFuelOA).ToList().Count == 0)
            {
                OccupancyClass.OtherFuel f = new OccupancyClass.OtherFuel();
                f.Fuel = (OccupancyClass.OtherFuel.FuelType)mainFuelOA;
                f.FuelBillInfo = FuelBillInformation.NotAvailable;
                Current_Occupancy.OtherFuels.Add(f);
                ResetFactors(Current_Occupancy, true);
            }
        }

        /// <summary>
        /// Sets the three space heating Box211 multipliers to 1; the three Box219 water heating
        /// multipliers are reset only when resetWater is true, otherwise they keep their values.
        /// </summary>
        void ResetFactors(OccupancyAssessmentClasses Current_Occupancy, bool resetWater)
        {
            Current_Occupancy.Box211_Dual_factor = 1d;
            Current_Occupancy.Box211_High_factor = 1d;
            Current_Occupancy.Box211_factor = 1d;
            if (resetWater)
            {
                Current_Occupancy.Box219_Dual_factor = 1d;
                Current_Occupancy.Box219_High_factor = 1d;
                Current_Occupancy.Box219_factor = 1d;
            }
        }

        /// <summary>
        /// Copies the three Box211 factors onto the matching Box219 factors, so water heating then
        /// uses the same multipliers as space heating.
        /// </summary>
        void MatchWaterFactor(OccupancyAssessmentClasses current_Occupancy)
        {
            current_Occupancy.Box219_Dual_factor = current_Occupancy.Box211_Dual_factor;
            current_Occupancy.Box219_High_factor = current_Occupancy.Box211_High_factor;
            current_Occupancy.Box219_factor = current_Occupancy.Box211_factor;
        }

        /// <summary>
        /// Sums the space heating energy boxes from the stored results. Main heating SAPTableCode
        /// 300–310 inclusive selects the 9b boxes; any other code selects the 9a corrected boxes
        /// plus the Box230 entries, with Box230f weighted by tariff.
        /// </summary>
        public double Get_SpaceHeating(bool print)
        {
            double retVal = 0d;
            if (OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode >= 300 & OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode <= 310)
            {
                var SAP_9b = OccupancyCalc.Calculation.Energy_Requirements_9b;
                retVal = retVal + SAP_9b.Box307a + SAP_9b.Box307b + SAP_9b.Box307c + SAP_9b.Box307d + SAP_9b.Box307e + SAP_9b.Box309;
            }
            else
            {
                var SAP_9a = OccupancyCalc.Calculation.Energy_Requirements_9a;
                retVal = retVal + SAP_9a.Box211_corrected + SAP_9a.Box211_High_corrected + SAP_9a.Box211_Dual_corrected;
                retVal = retVal + SAP_9a.Box213_corrected + SAP_9a.Box213_High_corrected + SAP_9a.Box213_Dual_corrected;
                retVal = retVal + SAP_9a.Box215_corrected + SAP_9a.Box215_High_corrected + SAP_9a.Box215_Dual_corrected;
                retVal = retVal + SAP_9a.Box230b + SAP_9a.Box230bHigh;
                retVal = retVal + SAP_9a.Box230c + SAP_9a.Box230cHigh;
                retVal = retVal + SAP_9a.Box230d + SAP_9a.Box230dHigh;
                retVal = retVal + SAP_9a.Box230e + SAP_9a.Box230eHigh;
                // Box230f is split by tariff string. Standard, 24-hour or null use the normal
                // factor; 10-hour uses 20/80 and any other string 10/90 between normal and high.
                // Example: Box230f 100, factors 1 and 1.2: 10-hour gives 20 + 96 = 116, the
                // default gives 10 + 108 = 118.
                switch (OccupancyCalc.ElectricityTariff)
                {
                    case "standard tariff":
                    case "24-hour tariff":
                    case null:
                        retVal = retVal + SAP_9a.Box230f * SAP_9a.Box231_factor;
                        break;

                    case "10-hour tariff":
                        retVal = retVal + SAP_9a.Box230f * 0.2d * SAP_9a.Box231_factor + SAP_9a.Box230f * 0.8d * SAP_9a.Box231_High_factor;
                        break;

                    default:
                        retVal = retVal + SAP_9a.Box230f * 0.1d * SAP_9a.Box231_factor + SAP_9a.Box230f * 0.9d * SAP_9a.Box231_High_factor;
                        break;

                }
            }
            // Math.Round with no mode argument rounds halves to the nearest even number, so 2.5
            // becomes 2 and 3.5 becomes 4.
            return Math.Round(retVal);
        }

        /// <summary>
        /// Sums the water heating energy boxes, choosing 9b or 9a on the same SAPTableCode range
        /// test as Get_SpaceHeating; the 9b branch includes Box330g, which Get_Total later takes
        /// out again.
        /// </summary>
        public double Get_WaterHeating(bool print)
        {
            double retVal = 0d;
            if (OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode >= 300 & OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode <= 310)
            {
                var SAP_9b = OccupancyCalc.Calculation.Energy_Requirements_9b;
                retVal = retVal + SAP_9b.Box310a + SAP_9b.Box310aW + SAP_9b.Box310b + SAP_9b.Box310bW + SAP_9b.Box310c + SAP_9b.Box310cW + SAP_9b.Box310d + SAP_9b.Box310dW + SAP_9b.Box310e + SAP_9b.Box310eW;
                retVal = retVal + SAP_9b.Box312_corrected + SAP_9b.Box312_High_corrected + SAP_9b.Box312a_corrected + SAP_9b.Box312a_High_corrected;
                retVal = retVal + SAP_9b.Box330g;
            }
            else
            {
                var SAP_9a = OccupancyCalc.Calculation.Energy_Requirements_9a;
                retVal = retVal + SAP_9a.Box219_corrected + SAP_9a.Box219_High_corrected + SAP_9a.Box219_Dual_corrected;
                retVal = retVal + SAP_9a.Box219Imm_corrected + SAP_9a.Box219Imm_High_corrected;
                retVal = retVal + SAP_9a.Box219a_corrected + SAP_9a.Box219a_High_corrected;
                // When WaterHeatingRef lies in 950–952 inclusive, the 9b Box310a is added even
                // though the 9a branch is in use; any other reference adds nothing here.
                switch (OccupancyCalc.WaterHeatingRef)
                {
                    case int _ when 950 <= OccupancyCalc.WaterHeatingRef && OccupancyCalc.WaterHeatingRef <= 952:
                        retVal += OccupancyCalc.Calculation.Energy_Requirements_9b.Box310a;
                        break;
                }
                retVal = retVal + SAP_9a.Box230g + SAP_9a.Box230gHigh;
            }
            return Math.Round(retVal);
        }

        /// <summary>
        /// Total energy: the two rounded results above plus the remaining boxes of the same 9a or
        /// 9b section, rounded again; the parts are rounded one by one, so the sum can differ
        /// slightly from rounding one grand total.
        /// </summary>
        public double Get_Total()
        {
            double retVal = 0d;
            retVal = retVal + Get_SpaceHeating(false);
            retVal = retVal + Get_WaterHeating(false);
            if (OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode >= 300 & OccupancyCalc.OriginalSAPDwelling.MainHeating.SAPTableCode <= 310)
            {
                var SAP_9b = OccupancyCalc.Calculation.Energy_Requirements_9b;
                retVal = retVal + SAP_9b.Box315 + SAP_9b.Box331_corrected + SAP_9b.Box331_High_corrected + SAP_9b.Box332_corrected + SAP_9b.Box332_High_corrected + SAP_9b.Box332a_corrected + SAP_9b.Box332a_High_corrected + SAP_9b.Box332b_corrected + SAP_9b.Box332b_High_corrected + SAP_9b.Box332c_corrected + SAP_9b.Box333_OA + SAP_9b.Box334_OA;
                // Box330g was already added by Get_WaterHeating in the 9b branch, so it is
                // subtracted here to keep it from being counted twice.
                retVal = retVal - SAP_9b.Box330g;
            }
            else
            {
                var SAP_9a = OccupancyCalc.Calculation.Energy_Requirements_9a;
                retVal = retVal + SAP_9a.Box232_corrected + SAP_9a.Box232_High_corrected;
                retVal = retVal + SAP_9a.Box232a_corrected + SAP_9a.Box232a_High_corrected;
                retVal = retVal + SAP_9a.Box232b_corrected + SAP_9a.Box232b_High_corrected;
                retVal = retVal + SAP_9a.Box232c_corrected;
                retVal = retVal + SAP_9a.Box233_OA + SAP_9a.Box234_OA + SAP_9a.Box235_OA;
                retVal = retVal + SAP_9a.Box230a + SAP_9a.Box230aHigh;
            }
            return Math.Round(retVal);
        }

        /// <summary>
        /// Adds the heating cost boxes from both the 10a and 10b cost sections, with no
        /// SAPTableCode branch; boxes that were never filled are read as they stand.
        /// </summary>
        public double Get_Fuelbill_Heating()
        {
            double retVal = 0d;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box240;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box241;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box242;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249b;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249c;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249d;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249e;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340b;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340c;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340d;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340e;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box341;
            // Only the part of Box349 that is not Box349g counts as heating; Box349g is added to
            // hot water in Get_Fuelbill_HotWater, so the two methods split Box349 between them.
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box349 - OccupancyCalc.Calculation.Actual_costs_10b.Box349g;
            return Math.Round(retVal);
        }

        /// <summary>
        /// Adds the hot water cost boxes from 10a and 10b, including Box349g, the share of Box349
        /// that Get_Fuelbill_Heating leaves out.
        /// </summary>
        public double Get_Fuelbill_HotWater()
        {
            double retVal = 0d;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box243;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box244;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box245;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box246;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box247;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box249g;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box345;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box346;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box347;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box349g;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342b;
            return Math.Round(retVal);
        }

        /// <summary>
        /// Lighting cost is the 10a and 10b lighting boxes summed and rounded.
        /// </summary>
        public double Get_Fuelbill_Lighting()
        {
            double retVal = 0d;
            retVal += OccupancyCalc.Calculation.Actual_costs_10a.Box250;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box350;
            return Math.Round(retVal);
        }

        /// <summary>
        /// Electricity cost: boxes for systems whose fuel string equals "Electricity" exactly, then
        /// boxes added in every case, electric cooking when the cooking fuel uses electricity, and
        /// finally an annual standing charge built from the bill data or from fallbacks.
        /// </summary>
        public double Get_Fuelbill_Electricity()
        {
            double retVal = 0d;
            var Actual_10a = OccupancyCalc.Calculation.Actual_costs_10a;
            // Fuel names are compared with ordinal, case-sensitive string equality, so a fuel
            // string that differs only in case does not match and its boxes are left out.
            if (OccupancySAPDwelling.MainHeating.Fuel == "Electricity")
            {
                retVal += Actual_10a.Box240;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340a;
            }
            if (OccupancySAPDwelling.MainHeating.CommunityH.HeatSource1.Fuel == "Electricity")
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340b;
            if (OccupancySAPDwelling.MainHeating.CommunityH.HeatSource2.Fuel == "Electricity")
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340c;
            if (OccupancySAPDwelling.MainHeating.CommunityH.HeatSource3.Fuel == "Electricity")
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340d;
            if (OccupancySAPDwelling.MainHeating.CommunityH.HeatSource4.Fuel == "Electricity")
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box340e;
            if (OccupancySAPDwelling.MainHeating2.Fuel == "Electricity")
            {
                retVal += Actual_10a.Box241;
            }
            if (OccupancySAPDwelling.SecHeating.Fuel == "Electricity")
            {
                retVal += Actual_10a.Box242;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box341;
            }
            if (OccupancySAPDwelling.Water.Fuel == "Electricity")
            {
                retVal += Actual_10a.Box247;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342a;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342b;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342c;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342d;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box342e;
                retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box347;
            }
            // The boxes from here on are added whatever fuel the heating and water systems use.
            retVal += Actual_10a.Box245;
            retVal += Actual_10a.Box246;
            retVal += Actual_10a.Box247Imm;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box345;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box346;
            retVal += Actual_10a.Box247a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box347a;
            retVal += Actual_10a.Box248;
            retVal += Actual_10a.Box249;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box349;
            retVal += Actual_10a.Box250;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box350;
            retVal += Actual_10a.Box250a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box350a;
            retVal += OccupancyCalc.Calculation.Actual_costs_10b.Box350b;
            // Cooking cost Box250b is added for the Always_Electric, Electric and Gas_Electric
            // cooking fuels; any other cooking fuel leaves it out.
            if (OccupancyCalc.OccupancyData.CookingFuel == OccupancyClass.CookingFuel.Always_Electric | OccupancyCalc.OccupancyData.CookingFuel == OccupancyClass.CookingFuel.Electric | OccupancyCalc.OccupancyData.CookingFuel == OccupancyClass.CookingFuel.Gas_Electric)
            {
                retVal += Actual_10a.Box250b;
            }
            // Standing charges are taken from a bill only when that bill is neither NotAvailable
            // nor NotPresent, meaning figures were entered for it.
            double standingCharges = 0d;
            double vatMult = 0d;
            if (OccupancyCalc.OccupancyData.Electricity.FuelBillInfo != OccupancyClass.FuelBillInformation.NotAvailable & OccupancyCalc.OccupancyData.Electricity.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
            {
                // vatMult is 1.05 when the bill's VAT flag is false and 1 when it is true; each
                // bill below sets it again before using it.
                if (!OccupancyCalc.OccupancyData.Electricity.VAT) vatMult = 1.05d; else vatMult = 1d;
                // A nonzero standing charge is annualised by its period. A per-day amount is
                // multiplied by 365 and divided by 100: 20 per day with VAT true gives 73. A
                // period that matches no case leaves periodVal 0 and adds nothing.
                if (OccupancyCalc.OccupancyData.Electricity.StandardCharge.Amount != 0f)
                {
                    double periodVal = 0d;
                    double valDenom = 1d;
                    if (OccupancyCalc.OccupancyData.Electricity.StandardCharge.Period == OccupancyClass.PeriodCode.p_Day)
                    {
                        periodVal = 365d;
                        valDenom = 100d;
                    }
                    else if (OccupancyCalc.OccupancyData.Electricity.StandardCharge.Period == OccupancyClass.PeriodCode.Po_Month)
                    {
                        periodVal = 12d;
                    }
                    else if (OccupancyCalc.OccupancyData.Electricity.StandardCharge.Period == OccupancyClass.PeriodCode.Po_Quarter)
                    {
                        periodVal = 4d;
                    }
                    else if (OccupancyCalc.OccupancyData.Electricity.StandardCharge.Period == OccupancyClass.PeriodCode.Po_Year)
                    {
                        periodVal = 1d;
                    }
                    standingCharges += Functions.TrueRound((OccupancyCalc.OccupancyData.Electricity.StandardCharge.Amount * vatMult * periodVal / valDenom), 0);
                }
                else
                {
                    // Without a standing charge, it is derived from a two-rate unit price as 0.01
                    // × Units × (UnitPrice − FollowOnUnitPrice) / period × 12 × vatMult. Example:
                    // 200 units, prices 30 and 15, period 12, VAT true: 0.01 × 200 × 15 / 12 × 12
                    // = 30.
                    if (OccupancyCalc.OccupancyData.Electricity.UnitPrice.FollowOnUnitPrice != 0f)
                    {
                        double periodVal = 0d;
                        if (OccupancyCalc.OccupancyData.Electricity.Period == OccupancyClass.Periods._11)
                        {
                            periodVal = 11d;
                        }
                        else if (OccupancyCalc.OccupancyData.Electricity.Period == OccupancyClass.Periods._11_5)
                        {
                            periodVal = 11.5d;
                        }
                        else if (OccupancyCalc.OccupancyData.Electricity.Period == OccupancyClass.Periods._12)
                        {
                            periodVal = 12d;
                        }
                        else if (OccupancyCalc.OccupancyData.Electricity.Period == OccupancyClass.Periods._12_5)
                        {
                            periodVal = 12.5d;
                        }
                        else if (OccupancyCalc.OccupancyData.Electricity.Period == OccupancyClass.Periods._13)
                        {
                            periodVal = 13d;
                        }
                        standingCharges += Functions.TrueRound(0.01d * OccupancyCalc.OccupancyData.Electricity.UnitPrice.Units * (OccupancyCalc.OccupancyData.Electricity.UnitPrice.UnitPrice - OccupancyCalc.OccupancyData.Electricity.UnitPrice.FollowOnUnitPrice) / periodVal * 12d * vatMult, 0);
                    }
                }
            }
            // The Low and High bills add their standing charge amount times vatMult only, with no
            // period conversion.
            if (OccupancyCalc.OccupancyData.Electricity_Low.FuelBillInfo != OccupancyClass.FuelBillInformation.NotAvailable & OccupancyCalc.OccupancyData.Electricity_Low.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
            {
                if (!OccupancyCalc.OccupancyData.Electricity_Low.VAT) vatMult = 1.05d; else vatMult = 1d;
                standingCharges += Functions.TrueRound(OccupancyCalc.OccupancyData.Electricity_Low.StandardCharge.Amount * vatMult, 0);
            }
            if (OccupancyCalc.OccupancyData.Electricity_High.FuelBillInfo != OccupancyClass.FuelBillInformation.NotAvailable & OccupancyCalc.OccupancyData.Electricity_High.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
            {
                if (!OccupancyCalc.OccupancyData.Electricity_High.VAT) vatMult = 1.05d; else vatMult = 1d;
                standingCharges += Functions.TrueRound(OccupancyCalc.OccupancyData.Electricity_High.StandardCharge.Amount * vatMult, 0);
            }
            // The fixed amounts apply only if no charge was derived above: 134 for the 24-hour
            // tariff, otherwise 52 when the Electricity or High bill is NotAvailable.
            if (OccupancyCalc.ElectricityTariff == "24-hour tariff")
            {
                if (standingCharges == 0d)
                    standingCharges += 134d;
            }
            else if (OccupancyCalc.OccupancyData.Electricity.FuelBillInfo == OccupancyClass.FuelBillInformation.NotAvailable | OccupancyCalc.OccupancyData.Electricity_High.FuelBillInfo == OccupancyClass.FuelBillInformation.NotAvailable)
            {
                if (standingCharges == 0d)
                    standingCharges += 52d;
            }
            // Because the fallbacks above already fill a zero total in their cases, this lookup
            // takes effect only when neither of them applied, for instance a Low bill that is
            // NotAvailable under a tariff other than 24-hour.
            if (OccupancyCalc.OccupancyData.Electricity.FuelBillInfo == OccupancyClass.FuelBillInformation.NotAvailable | OccupancyCalc.OccupancyData.Electricity_High.FuelBillInfo == OccupancyClass.FuelBillInformation.NotAvailable | OccupancyCalc.OccupancyData.Electricity_Low.FuelBillInfo == OccupancyClass.FuelBillInformation.NotAvailable)
            {
                if (standingCharges == 0d)
                    standingCharges += Functions.TrueRound(OccupancyCalc.FuelCost(OccupancyCalc.GetElectricityType(1), 0, "SC"), 0);
            }
            // The standing charge joins the summed cost boxes before the final rounding.
            retVal += standingCharges;
            return Math.Round(retVal);
        }

        
    }
}
