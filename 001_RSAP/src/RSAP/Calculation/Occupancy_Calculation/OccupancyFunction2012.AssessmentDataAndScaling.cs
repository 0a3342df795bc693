/*
 * Builds an occupancy assessment record from the survey's occupancy answers and the floor area,
 * then derives monthly cooking, range, shower and appliance values from it. It also copies or
 * resets the scaling factors on that record, and upgrades water-heating survey entries in place.
 * Create_OccupancyAssessmentData fills one OccupancyAssessmentClasses object and creates it when
 * the caller passes null. Its later steps read fields set earlier in the same call, in the order
 * occupant count, Ec, Ec_m and Er_m, then Gc_m and Gr_m, so that order must be kept.
 * Set_Scaling_Factors and Reset_Scaling_Factors write factor fields on that same record, and each
 * UpdateWater method ends by setting TimedSeparately.
 */
using RSAP.Calculation.SAP2012Classes;
using RSAP.MyEnums;
using static RSAP.MyEnums.HeatingEnums;
using RSAP.RdSAP;
using System;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        /// <summary>
        /// Copies the occupancy answers onto OccupancyData and computes derived values from them.
        /// The occupant count comes first because the cooking, tumble-dryer and shower formulas all
        /// use it. Ec is split into Ec_m, and for range cookers into Er_m. Both feed Gc_m and Gr_m,
        /// so those blocks must run in this order.
        /// </summary>
        private void Create_OccupancyAssessmentData(RSAP.Occupancy_Assessment.OccupancyClass RdSAPOccupancy, double TFA, ref OccupancyAssessmentClasses OccupancyData)
        {
            // The parameter is passed by ref, so a record created here becomes the caller's
            // object. An existing record is updated in place, and any field this method does not
            // assign keeps its previous value.
            if (OccupancyData == null)
            {
                OccupancyData = new OccupancyAssessmentClasses();
            }
            // IsStandard is needed before the occupant count is worked out, because it decides
            // whether that count is rounded.
            OccupancyData.IsStandard = RdSAPOccupancy.IsStandardOccupancy;

            // Reads main heating entries at index 0 and index 1, so the survey must hold both. The
            // fuels are kept as their enum names in string form.
            OccupancyData.MainHeating_Fuel = RdSAPOccupancy.Survey.MainHeating[0].Fuel.ToString();
            OccupancyData.MainHeating2_Fuel = RdSAPOccupancy.Survey.MainHeating[1].Fuel.ToString();
            OccupancyData.Secondary_Fuel = RdSAPOccupancy.Survey.SecondaryHeating.Fuel.ToString();

            OccupancyData.ShowerType = RdSAPOccupancy.ShowerType;
            OccupancyData.ShowersPerDay = RdSAPOccupancy.ShowersPerDay;
            OccupancyData.ShowersPerDayKnown = RdSAPOccupancy.ShowersPerDayKnown;
            OccupancyData.BathsPerDay = RdSAPOccupancy.BathsPerDay;
            OccupancyData.BathsPerDayKnown = RdSAPOccupancy.BathsPerDayKnown;

            // A floor area that is not within TOLERANCE of zero is used to estimate occupants. A
            // zero area falls through to the count given in the occupancy answers.
            if (Math.Abs(TFA) > TOLERANCE)
            {
                // Any area up to 13.9, including a negative one, gives exactly one occupant.
                if (TFA <= 13.9)
                {
                    OccupancyData.NoOfOccupants = 1.0;
                }
                else
                {
                    // Worked example: TFA 100 gives TFA-13.9 = 86.1, squared 7413.2, times
                    // -0.000349 = -2.587, and exp of that is 0.0752. Then 1.76*(1-0.0752) = 1.628,
                    // plus 0.0013*86.1 = 0.112, plus 1, which is about 2.74 occupants.
                    OccupancyData.NoOfOccupants = 1 + 1.76 * (1 - Math.Exp((-0.000349) * Math.Pow(TFA - 13.9, 2))) + 0.0013 * (TFA - 13.9);
                }
                if (OccupancyData.IsStandard)
                {
                    // Standard occupancy uses a whole number of people. Math.Round with no mode
                    // rounds halves to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4. The
                    // 2.74 from the example becomes 3.
                    OccupancyData.NoOfOccupants = (int)Math.Round(OccupancyData.NoOfOccupants, 0);
                }
            }
            else
            {
                // The count here is taken as given, with no rounding, even when IsStandard is
                // true.
                OccupancyData.NoOfOccupants = RdSAPOccupancy.NoOfOccupants;
            }
            OccupancyData.SecondaryHeating = RdSAPOccupancy.SecondaryHeating;
            OccupancyData.MainHeating1 = RdSAPOccupancy.MainHeating1;
            OccupancyData.MainHeating2 = RdSAPOccupancy.MainHeating2;

            OccupancyData.HeatingByRooms = RdSAPOccupancy.HeatingByRooms;

            OccupancyData.LivingTemp = RdSAPOccupancy.LivingTemp;
            OccupancyData.LivingTempKnown = RdSAPOccupancy.LivingTempKnown;

            OccupancyData.NormalPattern1 = RdSAPOccupancy.NormalPattern1;
            OccupancyData.NormalPattern2 = RdSAPOccupancy.NormalPattern2;
            OccupancyData.NormalPattern3 = RdSAPOccupancy.NormalPattern3;
            OccupancyData.NormalPattern4 = RdSAPOccupancy.NormalPattern4;

            OccupancyData.AltPattern1 = RdSAPOccupancy.AltPattern1;
            OccupancyData.AltPattern2 = RdSAPOccupancy.AltPattern2;
            OccupancyData.AltPattern3 = RdSAPOccupancy.AltPattern3;
            OccupancyData.AltPattern4 = RdSAPOccupancy.AltPattern4;

            OccupancyData.NoofAlternativeDays = RdSAPOccupancy.NoofAlternativeDays;

            OccupancyData.CommunityHeating = RdSAPOccupancy.CommunityHeating;

            OccupancyData.Electricity = RdSAPOccupancy.Electricity;
            OccupancyData.Electricity_High = RdSAPOccupancy.Electricity_High;
            OccupancyData.Electricity_Low = RdSAPOccupancy.Electricity_Low;
            OccupancyData.Gas = RdSAPOccupancy.Gas;
            // Mains gas availability is the one value read from the survey's OtherDetails rather
            // than from the occupancy answers.
            OccupancyData.MainsGas_Available = RdSAPOccupancy.Survey.OtherDetails.MainGas;
            OccupancyData.OtherFuels = RdSAPOccupancy.OtherFuels;
            OccupancyData.UnusualEnergy = RdSAPOccupancy.UnusualEnergy;

            OccupancyData.CookerType = RdSAPOccupancy.Cooker;
            OccupancyData.CookingFuel = RdSAPOccupancy.RangeFuel;

            // Uses a fixed non-leap year. The twelve values add up to 365, which matches the
            // divisor used to split Ec, so the monthly Ec_m values add back up to Ec.
            Months days = new Months()
            {
                M01 = 31,
                M02 = 28,
                M03 = 31,
                M04 = 30,
                M05 = 31,
                M06 = 30,
                M07 = 31,
                M08 = 31,
                M09 = 30,
                M10 = 31,
                M11 = 30,
                M12 = 31
            };

            // Stays 0 for Normal and Large cookers. Only the range branch sets it, to 1500 or
            // 2000, and the Er_m block that uses it runs only for range cookers.
            int Cooker_Used_All_Year = 0;
            //
            // Cooking gains
            //
            switch (RdSAPOccupancy.Cooker)
            {
                // Normal and Large cookers each pick a linear formula in the occupant count by
                // cooking fuel. A fuel not listed leaves Ec as it was.
                case Occupancy_Assessment.OccupancyClass.CookerType.Normal:
                    {
                        switch (RdSAPOccupancy.RangeFuel)
                        {
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas:
                                {
                                    // With 2.74 occupants, Ec = 481 + 96.3*2.74, which is about
                                    // 744.8.
                                    OccupancyData.Ec = 481 + 96.3 * OccupancyData.NoOfOccupants;
                                    break;
                                }
                            // A mixed gas and electric cooker sets a second value, Ec2, as well as
                            // Ec. Ec2 is added into Gc_m further down, only when RangeFuel is
                            // Gas_Electric.
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas_Electric:
                                {
                                    OccupancyData.Ec = 138 + 27.5 * OccupancyData.NoOfOccupants;
                                    OccupancyData.Ec2 = 241 + 48.2 * OccupancyData.NoOfOccupants;
                                    break;
                                }
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Electric:
                                {
                                    OccupancyData.Ec = 275 + 55.0 * OccupancyData.NoOfOccupants;
                                    break;
                                }
                        }
                        break;
                    }
                case Occupancy_Assessment.OccupancyClass.CookerType.Large:
                    {
                        switch (RdSAPOccupancy.RangeFuel)
                        {
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas:
                                {
                                    OccupancyData.Ec = 631 + 136 * OccupancyData.NoOfOccupants;
                                    break;
                                }

                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas_Electric:
                                {
                                    OccupancyData.Ec = 181 + 39 * OccupancyData.NoOfOccupants;
                                    OccupancyData.Ec2 = 316 + 68 * OccupancyData.NoOfOccupants;
                                    break;
                                }
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Electric:
                                {
                                    OccupancyData.Ec = 361 + 78 * OccupancyData.NoOfOccupants;
                                    break;
                                }
                        }
                        break;
                    }
                // The two range types and any other cooker value share this branch. Each of them
                // gets the large-cooker formula and a nonzero Cooker_Used_All_Year.
                case Occupancy_Assessment.OccupancyClass.CookerType.Range_All_Year:
                case Occupancy_Assessment.OccupancyClass.CookerType.Range_Winter:
                default:
                    {
                        switch (RdSAPOccupancy.RangeFuel)
                        {
                            // Always_Electric takes 1500 and any other fuel takes 2000. Both use
                            // 631/136 or 361/78 coefficients in the occupant count.
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Always_Electric:
                                {
                                    OccupancyData.Ec = 361 + 78 * OccupancyData.NoOfOccupants;
                                    Cooker_Used_All_Year = 1500;
                                    break;
                                }
                            default:
                                {
                                    OccupancyData.Ec = 631 + 136 * OccupancyData.NoOfOccupants;
                                    Cooker_Used_All_Year = 2000;
                                    break;
                                }
                        }
                        break;
                    }
            }

            // Spreads Ec over the months in proportion to days. January gets 31/365 of it, so Ec
            // 744.8 gives about 63.3.
            OccupancyData.Ec_m.M01 = OccupancyData.Ec * days.M01 / 365;
            OccupancyData.Ec_m.M02 = OccupancyData.Ec * days.M02 / 365;
            OccupancyData.Ec_m.M03 = OccupancyData.Ec * days.M03 / 365;
            OccupancyData.Ec_m.M04 = OccupancyData.Ec * days.M04 / 365;
            OccupancyData.Ec_m.M05 = OccupancyData.Ec * days.M05 / 365;
            OccupancyData.Ec_m.M06 = OccupancyData.Ec * days.M06 / 365;
            OccupancyData.Ec_m.M07 = OccupancyData.Ec * days.M07 / 365;
            OccupancyData.Ec_m.M08 = OccupancyData.Ec * days.M08 / 365;
            OccupancyData.Ec_m.M09 = OccupancyData.Ec * days.M09 / 365;
            OccupancyData.Ec_m.M10 = OccupancyData.Ec * days.M10 / 365;
            OccupancyData.Ec_m.M11 = OccupancyData.Ec * days.M11 / 365;
            OccupancyData.Ec_m.M12 = OccupancyData.Ec * days.M12 / 365;

            // Er_m is only written for range cookers. For other cookers it keeps whatever the
            // record already held.
            if (RdSAPOccupancy.Cooker == RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_All_Year | RdSAPOccupancy.Cooker == RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_Winter)
            {
                // Each month is Cooker_Used_All_Year*0.024*days minus that month's Ec_m. Example:
                // 2000 with Ec about 1003.6 (for 2.74 occupants) gives 1488 - 85.2, which is about
                // 1402.8 for January.
                OccupancyData.Er_m.M01 = (Cooker_Used_All_Year * 0.024 * days.M01) - OccupancyData.Ec_m.M01;
                OccupancyData.Er_m.M02 = (Cooker_Used_All_Year * 0.024 * days.M02) - OccupancyData.Ec_m.M02;
                OccupancyData.Er_m.M03 = (Cooker_Used_All_Year * 0.024 * days.M03) - OccupancyData.Ec_m.M03;
                OccupancyData.Er_m.M04 = (Cooker_Used_All_Year * 0.024 * days.M04) - OccupancyData.Ec_m.M04;
                OccupancyData.Er_m.M05 = (Cooker_Used_All_Year * 0.024 * days.M05) - OccupancyData.Ec_m.M05;
                // For a winter-only range, June to September are forced to zero, so those months
                // carry no range value. An all-year range fills all twelve months.
                if (RdSAPOccupancy.Cooker != RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_Winter)
                {
                    OccupancyData.Er_m.M06 = (Cooker_Used_All_Year * 0.024 * days.M06) - OccupancyData.Ec_m.M06;
                    OccupancyData.Er_m.M07 = (Cooker_Used_All_Year * 0.024 * days.M07) - OccupancyData.Ec_m.M07;
                    OccupancyData.Er_m.M08 = (Cooker_Used_All_Year * 0.024 * days.M08) - OccupancyData.Ec_m.M08;
                    OccupancyData.Er_m.M09 = (Cooker_Used_All_Year * 0.024 * days.M09) - OccupancyData.Ec_m.M09;
                }
                else
                {
                    OccupancyData.Er_m.M06 = 0.0;
                    OccupancyData.Er_m.M07 = 0.0;
                    OccupancyData.Er_m.M08 = 0.0;
                    OccupancyData.Er_m.M09 = 0.0;
                }
                OccupancyData.Er_m.M10 = (Cooker_Used_All_Year * 0.024 * days.M10) - OccupancyData.Ec_m.M10;
                OccupancyData.Er_m.M11 = (Cooker_Used_All_Year * 0.024 * days.M11) - OccupancyData.Ec_m.M11;
                OccupancyData.Er_m.M12 = (Cooker_Used_All_Year * 0.024 * days.M12) - OccupancyData.Ec_m.M12;
            }

            // A TumbleFraction of zero gives no tumble-dryer value. Otherwise the base is scaled
            // by the fraction over 0.5.
            if (RdSAPOccupancy.TumbleFraction != 0)
            {
                // Example with 2.74 occupants: 78.4*2.74 + 166 is about 380.8. A fraction of 0.5
                // keeps 380.8, and 0.25 halves it to about 190.4.
                OccupancyData.Etd = (78.4 * OccupancyData.NoOfOccupants + 166) * RdSAPOccupancy.TumbleFraction / 0.5;
            }
            else
            {
                OccupancyData.Etd = 0.0;
            }

            // Adds a fixed amount per appliance: 500 per fridge-freezer, 200 per refrigerator and
            // 300 per freezer. One fridge-freezer and one freezer give 800.
            OccupancyData.Ecold = 500 * RdSAPOccupancy.NoOfFridgeFreezers;
            OccupancyData.Ecold += 200 * RdSAPOccupancy.NoOfRefrigerators;
            OccupancyData.Ecold += 300 * RdSAPOccupancy.NoOfFreezers;

            //
            // shower gains
            //
            double pf = 0;
            // Shower types not listed here, including Mixer, leave pf at 0, so the shower values
            // computed below are zero for them.
            switch (RdSAPOccupancy.ShowerType)
            {
                case Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Electric:
                    {
                        pf = 0.93;
                        break;
                    }
                case Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Unknown:
                    {
                        pf = 0.45;
                        break;
                    }
                case Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Mixer_and_Electric:
                case Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Pumped_and_Electric:
                    {
                        pf = 0.47;
                        break;
                    }
            }

            double sgn = 0;
            // A Mixer shower leaves sgn at 0. Any other type uses the known shower count or,
            // failing that, an estimate from occupants.
            if (OccupancyData.ShowerType != Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Mixer)
            {
                if (OccupancyData.ShowersPerDayKnown == true)
                {
                    sgn = OccupancyData.ShowersPerDay;
                }
                else
                {
                    // Example: 3 occupants give 0.45*3 + 0.65 = 2.0. This value is not rounded.
                    sgn = 0.45 * OccupancyData.NoOfOccupants + 0.65;
                }
            }

            // Each month is sgn*pf*days. For an electric shower with sgn 2.0 that is 2.0*0.93*31,
            // about 57.7 for January.
            OccupancyData.Eshower_m.M01 = sgn * pf * days.M01;
            OccupancyData.Eshower_m.M02 = sgn * pf * days.M02;
            OccupancyData.Eshower_m.M03 = sgn * pf * days.M03;
            OccupancyData.Eshower_m.M04 = sgn * pf * days.M04;
            OccupancyData.Eshower_m.M05 = sgn * pf * days.M05;
            OccupancyData.Eshower_m.M06 = sgn * pf * days.M06;
            OccupancyData.Eshower_m.M07 = sgn * pf * days.M07;
            OccupancyData.Eshower_m.M08 = sgn * pf * days.M08;
            OccupancyData.Eshower_m.M09 = sgn * pf * days.M09;
            OccupancyData.Eshower_m.M10 = sgn * pf * days.M10;
            OccupancyData.Eshower_m.M11 = sgn * pf * days.M11;
            OccupancyData.Eshower_m.M12 = sgn * pf * days.M12;

            // Cooker types not matched by the switch below leave both at 0. Those cookers still
            // got an Ec from the default branch above, but they contribute nothing to Gc_m or
            // Gr_m.
            double CCF = 0, RCF = 0;
            // Normal and Large cookers set only CCF, so RCF stays 0. Range cookers set both, with
            // 0.9 and 1.0 for Always_Electric and 0.6 and 0.6 otherwise.
            switch (RdSAPOccupancy.Cooker)
            {
                case Occupancy_Assessment.OccupancyClass.CookerType.Normal:
                case Occupancy_Assessment.OccupancyClass.CookerType.Large:
                    {
                        switch (RdSAPOccupancy.RangeFuel)
                        {
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas:
                                {
                                    CCF = 0.75;
                                    break;
                                }
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Gas_Electric:
                                {
                                    CCF = 0.9;
                                    break;
                                }
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Electric:
                                {
                                    CCF = 0.9;
                                    break;
                                }
                        }
                        break;
                    }
                case Occupancy_Assessment.OccupancyClass.CookerType.Range_All_Year:
                case Occupancy_Assessment.OccupancyClass.CookerType.Range_Winter:
                    {
                        switch (RdSAPOccupancy.RangeFuel)
                        {
                            case Occupancy_Assessment.OccupancyClass.CookingFuel.Always_Electric:
                                {
                                    CCF = 0.9;
                                    RCF = 1.0;
                                    break;
                                }
                            default:
                                {
                                    CCF = 0.6;
                                    RCF = 0.6;
                                    break;
                                }
                        }
                        break;
                    }
            }

            // Because Ec_m is Ec*days/365, the days cancel, and each month equals Ec*CCF/8.76, the
            // same in every month. Example: Ec 744.8 with CCF 0.75 gives about 63.8.
            OccupancyData.Gc_m.M01 = (OccupancyData.Ec_m.M01 * CCF) / (0.024 * days.M01);
            OccupancyData.Gc_m.M02 = (OccupancyData.Ec_m.M02 * CCF) / (0.024 * days.M02);
            OccupancyData.Gc_m.M03 = (OccupancyData.Ec_m.M03 * CCF) / (0.024 * days.M03);
            OccupancyData.Gc_m.M04 = (OccupancyData.Ec_m.M04 * CCF) / (0.024 * days.M04);
            OccupancyData.Gc_m.M05 = (OccupancyData.Ec_m.M05 * CCF) / (0.024 * days.M05);
            OccupancyData.Gc_m.M06 = (OccupancyData.Ec_m.M06 * CCF) / (0.024 * days.M06);
            OccupancyData.Gc_m.M07 = (OccupancyData.Ec_m.M07 * CCF) / (0.024 * days.M07);
            OccupancyData.Gc_m.M08 = (OccupancyData.Ec_m.M08 * CCF) / (0.024 * days.M08);
            OccupancyData.Gc_m.M09 = (OccupancyData.Ec_m.M09 * CCF) / (0.024 * days.M09);
            OccupancyData.Gc_m.M10 = (OccupancyData.Ec_m.M10 * CCF) / (0.024 * days.M10);
            OccupancyData.Gc_m.M11 = (OccupancyData.Ec_m.M11 * CCF) / (0.024 * days.M11);
            OccupancyData.Gc_m.M12 = (OccupancyData.Ec_m.M12 * CCF) / (0.024 * days.M12);

            // CCF is reassigned to 0.75 for the Ec2 part. The divisor 8.76 equals 0.024*365, so
            // this adds the same constant Ec2*0.75/8.76 to every month, on top of the Ec share
            // computed above.
            if (RdSAPOccupancy.RangeFuel == RSAP.Occupancy_Assessment.OccupancyClass.CookingFuel.Gas_Electric)
            {
                CCF = 0.75;
                OccupancyData.Gc_m.M01 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M02 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M03 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M04 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M05 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M06 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M07 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M08 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M09 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M10 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M11 += (OccupancyData.Ec2 * CCF) / 8.76;
                OccupancyData.Gc_m.M12 += (OccupancyData.Ec2 * CCF) / 8.76;
            }

            // Scales Er_m by RCF and a further 0.75 over 0.024*days. Example: range Er_m 1402.8 in
            // January with RCF 0.6 gives 1402.8*0.45/0.744, which is about 848.5. Gr_m is written
            // for every cooker type, but it is only added to Gc_m below for range cookers.
            OccupancyData.Gr_m.M01 = (OccupancyData.Er_m.M01 * RCF * 0.75) / (0.024 * days.M01);
            OccupancyData.Gr_m.M02 = (OccupancyData.Er_m.M02 * RCF * 0.75) / (0.024 * days.M02);
            OccupancyData.Gr_m.M03 = (OccupancyData.Er_m.M03 * RCF * 0.75) / (0.024 * days.M03);
            OccupancyData.Gr_m.M04 = (OccupancyData.Er_m.M04 * RCF * 0.75) / (0.024 * days.M04);
            OccupancyData.Gr_m.M05 = (OccupancyData.Er_m.M05 * RCF * 0.75) / (0.024 * days.M05);
            OccupancyData.Gr_m.M06 = (OccupancyData.Er_m.M06 * RCF * 0.75) / (0.024 * days.M06);
            OccupancyData.Gr_m.M07 = (OccupancyData.Er_m.M07 * RCF * 0.75) / (0.024 * days.M07);
            OccupancyData.Gr_m.M08 = (OccupancyData.Er_m.M08 * RCF * 0.75) / (0.024 * days.M08);
            OccupancyData.Gr_m.M09 = (OccupancyData.Er_m.M09 * RCF * 0.75) / (0.024 * days.M09);
            OccupancyData.Gr_m.M10 = (OccupancyData.Er_m.M10 * RCF * 0.75) / (0.024 * days.M10);
            OccupancyData.Gr_m.M11 = (OccupancyData.Er_m.M11 * RCF * 0.75) / (0.024 * days.M11);
            OccupancyData.Gr_m.M12 = (OccupancyData.Er_m.M12 * RCF * 0.75) / (0.024 * days.M12);

            // Range values are folded into Gc_m. A winter-only range skips June to September here,
            // matching the zeros it was given in Er_m.
            if (RdSAPOccupancy.Cooker == RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_All_Year | RdSAPOccupancy.Cooker == RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_Winter)
            {
                OccupancyData.Gc_m.M01 += OccupancyData.Gr_m.M01;
                OccupancyData.Gc_m.M02 += OccupancyData.Gr_m.M02;
                OccupancyData.Gc_m.M03 += OccupancyData.Gr_m.M03;
                OccupancyData.Gc_m.M04 += OccupancyData.Gr_m.M04;
                OccupancyData.Gc_m.M05 += OccupancyData.Gr_m.M05;
                if (RdSAPOccupancy.Cooker == RSAP.Occupancy_Assessment.OccupancyClass.CookerType.Range_All_Year)
                {
                    OccupancyData.Gc_m.M06 += OccupancyData.Gr_m.M06;
                    OccupancyData.Gc_m.M07 += OccupancyData.Gr_m.M07;
                    OccupancyData.Gc_m.M08 += OccupancyData.Gr_m.M08;
                    OccupancyData.Gc_m.M09 += OccupancyData.Gr_m.M09;
                }
                OccupancyData.Gc_m.M10 += OccupancyData.Gr_m.M10;
                OccupancyData.Gc_m.M11 += OccupancyData.Gr_m.M11;
                OccupancyData.Gc_m.M12 += OccupancyData.Gr_m.M12;
            }

            //
            // shower gains
            //
            OccupancyData.Gshower_m.M01 = (0.25 * OccupancyData.Eshower_m.M01) / (0.024 * days.M01);
            // Each month, January included, is 0.25*Eshower_m over 0.024*days. The days cancel, so
            // the value is constant through the year: sgn 2.0 with pf 0.93 gives
            // 0.25*2.0*0.93/0.024, about 19.4.
            OccupancyData.Gshower_m.M02 = (0.25 * OccupancyData.Eshower_m.M02) / (0.024 * days.M02);
            OccupancyData.Gshower_m.M03 = (0.25 * OccupancyData.Eshower_m.M03) / (0.024 * days.M03);
            OccupancyData.Gshower_m.M04 = (0.25 * OccupancyData.Eshower_m.M04) / (0.024 * days.M04);
            OccupancyData.Gshower_m.M05 = (0.25 * OccupancyData.Eshower_m.M05) / (0.024 * days.M05);
            OccupancyData.Gshower_m.M06 = (0.25 * OccupancyData.Eshower_m.M06) / (0.024 * days.M06);
            OccupancyData.Gshower_m.M07 = (0.25 * OccupancyData.Eshower_m.M07) / (0.024 * days.M07);
            OccupancyData.Gshower_m.M08 = (0.25 * OccupancyData.Eshower_m.M08) / (0.024 * days.M08);
            OccupancyData.Gshower_m.M09 = (0.25 * OccupancyData.Eshower_m.M09) / (0.024 * days.M09);
            OccupancyData.Gshower_m.M10 = (0.25 * OccupancyData.Eshower_m.M10) / (0.024 * days.M10);
            OccupancyData.Gshower_m.M11 = (0.25 * OccupancyData.Eshower_m.M11) / (0.024 * days.M11);
            OccupancyData.Gshower_m.M12 = (0.25 * OccupancyData.Eshower_m.M12) / (0.024 * days.M12);

            //
            // flag fuels with unusual energy use
            //
            if (RdSAPOccupancy.UnusualEnergy != null)
            {
                // Acts only when an unusual-energy entry exists and is marked for inclusion. A
                // null UnusualEnergy skips the whole block.
                if (RdSAPOccupancy.UnusualEnergy.Include == true)
                {
                    switch (RdSAPOccupancy.UnusualEnergy.Fuel)
                    {
                        // Only mains gas and electricity set a flag. The Gas and Electricity
                        // objects flagged here are the ones assigned from the occupancy answers
                        // earlier in this method.
                        case HeatingFuelType.Mains_Gas:
                            {
                                OccupancyData.Gas.Unusual_Energy = true;
                                break;
                            }
                        // Each of these fuels, down to Biogas_anaerobic, is matched and left
                        // unchanged, so no flag is set for it. A fuel value not listed at all also
                        // sets nothing.
                        case HeatingFuelType.LNG:
                            {
                                break;
                            }
                        case HeatingFuelType.Bulk_LPG:
                            {
                                break;
                            }
                        case HeatingFuelType.Bottle_LPG:
                            {
                                break;
                            }
                        case HeatingFuelType.LPG_special_condition:
                            {
                                break;
                            }
                        case HeatingFuelType.biodiesel_from_any_biomass_source:
                            {
                                break;
                            }
                        case HeatingFuelType.Biodiesel_from_used_cooking_oil_only:
                            {
                                break;
                            }
                        case HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community:
                            {
                                break;
                            }
                        case HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel:
                            {
                                break;
                            }
                        case HeatingFuelType.B30K__not_community:
                            {
                                break;
                            }
                        case HeatingFuelType.Dual_Fuel_Mineral_Wood:
                            {
                                break;
                            }
                        case HeatingFuelType.House_Coal:
                            {
                                break;
                            }
                        case HeatingFuelType.Smokeless_Coal:
                            {
                                break;
                            }
                        case HeatingFuelType.Anthracite:
                            {
                                break;
                            }
                        case HeatingFuelType.Wood_Logs:
                            {
                                break;
                            }
                        case HeatingFuelType.Wood_Chips:
                            {
                                break;
                            }
                        case HeatingFuelType.wood_pellets_in_bags_for_secondary_heating:
                            {
                                break;
                            }
                        case HeatingFuelType.Bulk_Wood_Pellets:
                            {
                                break;
                            }
                        // Flags the electricity entry, in the same way the Mains_Gas case flags
                        // gas.
                        case HeatingFuelType.electricity:
                            {
                                OccupancyData.Electricity.Unusual_Energy = true;
                                break;
                            }
                        case HeatingFuelType.Heating_Oil:
                            {
                                break;
                            }
                        case HeatingFuelType.Biogas_anaerobic:
                            {
                                break;
                            }
                    }
                }
            }

        }

        /// <summary>
        /// Copies the factor values from the calculation's Energy_Requirements_9a and 9b blocks
        /// onto the occupancy record and marks them as set. Calc and both of its blocks must be
        /// populated before this is called.
        /// </summary>
        private void Set_Scaling_Factors(ref OccupancyAssessmentClasses OccupancyData, RSAP.Calculation.SAP2012Classes.Box2012 Calc)
        {
            OccupancyData.Scaling_Factors_Set = true;
            OccupancyData.Box211_High_factor = Calc.Energy_Requirements_9a.Box211_High_factor;
            OccupancyData.Box213_High_factor = Calc.Energy_Requirements_9a.Box213_High_factor;
            OccupancyData.Box215_High_factor = Calc.Energy_Requirements_9a.Box215_High_factor;
            OccupancyData.Box219_High_factor = Calc.Energy_Requirements_9a.Box219_High_factor;
            OccupancyData.Box219Imm_High_factor = Calc.Energy_Requirements_9a.Box219Imm_High_factor;
            OccupancyData.Box219a_High_factor = Calc.Energy_Requirements_9a.Box219a_High_factor;
            OccupancyData.Box231_High_factor = Calc.Energy_Requirements_9a.Box231_High_factor;
            OccupancyData.Box232_High_factor = Calc.Energy_Requirements_9a.Box232_High_factor;
            OccupancyData.Box232a_High_factor = Calc.Energy_Requirements_9a.Box232a_High_factor;
            OccupancyData.Box232b_High_factor = Calc.Energy_Requirements_9a.Box232b_High_factor;
            OccupancyData.Box232c_High_factor = Calc.Energy_Requirements_9a.Box232c_High_factor;

            OccupancyData.Box211_factor = Calc.Energy_Requirements_9a.Box211_factor;
            OccupancyData.Box213_factor = Calc.Energy_Requirements_9a.Box213_factor;
            OccupancyData.Box215_factor = Calc.Energy_Requirements_9a.Box215_factor;
            OccupancyData.Box219_factor = Calc.Energy_Requirements_9a.Box219_factor;
            OccupancyData.Box219Imm_factor = Calc.Energy_Requirements_9a.Box219Imm_factor;
            OccupancyData.Box219a_factor = Calc.Energy_Requirements_9a.Box219a_factor;
            OccupancyData.Box231_factor = Calc.Energy_Requirements_9a.Box231_factor;
            OccupancyData.Box232_factor = Calc.Energy_Requirements_9a.Box232_factor;
            OccupancyData.Box232a_factor = Calc.Energy_Requirements_9a.Box232a_factor;
            OccupancyData.Box232b_factor = Calc.Energy_Requirements_9a.Box232b_factor;
            OccupancyData.Box232c_factor = Calc.Energy_Requirements_9a.Box232c_factor;

            OccupancyData.Box211_Dual_factor = Calc.Energy_Requirements_9a.Box211_Dual_factor;
            OccupancyData.Box213_Dual_factor = Calc.Energy_Requirements_9a.Box213_Dual_factor;
            OccupancyData.Box215_Dual_factor = Calc.Energy_Requirements_9a.Box215_Dual_factor;
            OccupancyData.Box219_Dual_factor = Calc.Energy_Requirements_9a.Box219_Dual_factor;

            // The record's Box307_factor takes its value from the 9b block's Box307a_factor. Every
            // other field copies the field of the same name.
            OccupancyData.Box307_factor = Calc.Energy_Requirements_9b.Box307a_factor;
            OccupancyData.Box309_factor = Calc.Energy_Requirements_9b.Box309_factor;
            OccupancyData.Box310a_factor = Calc.Energy_Requirements_9b.Box310a_factor;
            OccupancyData.Box312a_factor = Calc.Energy_Requirements_9b.Box312a_factor;
            OccupancyData.Box332c_factor = Calc.Energy_Requirements_9b.Box332c_factor;
            OccupancyData.Box332b_factor = Calc.Energy_Requirements_9b.Box332b_factor;

            OccupancyData.Box309_High_factor = Calc.Energy_Requirements_9b.Box309_High_factor;
            OccupancyData.Box312a_High_factor = Calc.Energy_Requirements_9b.Box312a_High_factor;
            OccupancyData.Box332b_High_factor = Calc.Energy_Requirements_9b.Box332b_High_factor;

            OccupancyData.Box309_Dual_factor = Calc.Energy_Requirements_9b.Box309_Dual_factor;

        }

        /// <summary>
        /// Returns factors to 1.0 and, like Set_Scaling_Factors, sets Scaling_Factors_Set to true.
        /// The 9b High and Dual factors (Box309_High_factor, Box312a_High_factor,
        /// Box332b_High_factor and Box309_Dual_factor) are not assigned here, so they keep their
        /// earlier values.
        /// </summary>
        private void Reset_Scaling_Factors(ref OccupancyAssessmentClasses OccupancyData)
        {
            OccupancyData.Scaling_Factors_Set = true;
            OccupancyData.Box211_High_factor = 1.0;
            OccupancyData.Box213_High_factor = 1.0;
            OccupancyData.Box215_High_factor = 1.0;
            OccupancyData.Box219_High_factor = 1.0;
            OccupancyData.Box219Imm_High_factor = 1.0;
            OccupancyData.Box219a_High_factor = 1.0;
            OccupancyData.Box231_High_factor = 1.0;
            OccupancyData.Box232_High_factor = 1.0;
            OccupancyData.Box232a_High_factor = 1.0;
            OccupancyData.Box232b_High_factor = 1.0;
            OccupancyData.Box232c_High_factor = 1.0;

            OccupancyData.Box211_factor = 1.0;
            OccupancyData.Box213_factor = 1.0;
            OccupancyData.Box215_factor = 1.0;
            OccupancyData.Box219_factor = 1.0;
            OccupancyData.Box219Imm_factor = 1.0;
            OccupancyData.Box219a_factor = 1.0;
            OccupancyData.Box231_factor = 1.0;
            OccupancyData.Box232_factor = 1.0;
            OccupancyData.Box232a_factor = 1.0;
            OccupancyData.Box232b_factor = 1.0;
            OccupancyData.Box232c_factor = 1.0;

            OccupancyData.Box211_Dual_factor = 1.0;
            OccupancyData.Box213_Dual_factor = 1.0;
            OccupancyData.Box215_Dual_factor = 1.0;
            OccupancyData.Box219_Dual_factor = 1.0;

            OccupancyData.Box307_factor = 1.0;
            OccupancyData.Box309_factor = 1.0;
            OccupancyData.Box310a_factor = 1.0;
            OccupancyData.Box312a_factor = 1.0;
            OccupancyData.Box332c_factor = 1.0;
            OccupancyData.Box332b_factor = 1.0;
        }

        /// <summary>
        /// Points the water heating at the given heating system's fuel with code 901. It then
        /// improves the cylinder when that heating system qualifies, and always marks water as
        /// timed separately.
        /// </summary>
        private void UpdateWater1(Heating_Class heatingSystem, Survey_Class.WaterHeating_Class waterSystem)
        {
            waterSystem.Code = 901;
            waterSystem.Fuel = heatingSystem.Fuel;

            bool Impro = false;
            // Because Code was just set to 901, only a main heating system that
            // SurveyFunctions.IsCombi reports as not a combi qualifies for the cylinder changes.
            if ((heatingSystem.MainHeating && waterSystem.Code == 901) || (!heatingSystem.MainHeating && waterSystem.Code == 914))
            {
                if (!SurveyFunctions.IsCombi(heatingSystem))
                    Impro = true;
            }
            if (Impro)
            {
                // A cylinder size of 5 or 6 is kept. Any other size, larger or smaller, becomes 4.
                if ((waterSystem.CylinderSize != 5) && (waterSystem.CylinderSize != 6))
                {
                    waterSystem.CylinderSize = 4;
                }
                // Insulation rule shared by all three methods: type 2 thinner than 4 is raised to
                // 4, and types 1 and 3 become type 2 at thickness 4. Type 2 at 4 or more, and any
                // other type, are left as they are.
                if ((waterSystem.CylinderInsulationThickness < 4) && (waterSystem.CylinderInsulationType == 2))
                {
                    waterSystem.CylinderInsulationThickness = 4;
                    waterSystem.CylinderInsulationType = 2;
                }
                else if ((waterSystem.CylinderInsulationType == 3) || (waterSystem.CylinderInsulationType == 1))
                {
                    waterSystem.CylinderInsulationThickness = 4;
                    waterSystem.CylinderInsulationType = 2;
                }
                // The thermostat is set only on the improved path. TimedSeparately below is set
                // whether or not the cylinder was changed.
                waterSystem.CylinderThermostat = true;
            }
            waterSystem.TimedSeparately = true;
        }

        /// <summary>
        /// Like UpdateWater1, but the caller chooses whether the water code and fuel are replaced
        /// and whether the cylinder size may change. The cylinder sizing here differs from
        /// UpdateWater1.
        /// </summary>
        private void UpdateWater2(Heating_Class heatingSystem, Survey_Class.WaterHeating_Class waterSystem, bool changeCylinder, bool leaveWaterCode)
        {
            // When leaveWaterCode is true, the existing code and fuel stay. A non-main heating
            // system whose water code is already 914 can then qualify for the improvements below.
            if (!leaveWaterCode)
            {
                waterSystem.Code = 901;
                waterSystem.Fuel = heatingSystem.Fuel;
            }

            bool Impro = false;
            if ((heatingSystem.MainHeating && waterSystem.Code == 901) || (!heatingSystem.MainHeating && waterSystem.Code == 914))
            {
                if (!SurveyFunctions.IsCombi(heatingSystem))
                    Impro = true;
            }
            if (Impro)
            {
                if (changeCylinder)
                {
                    // Size 2 is first passed to ConvertNoAccess with the cylinder option. The size
                    // checks that follow read whatever value it leaves.
                    if (waterSystem.CylinderSize == 2)
                    {
                        ConvertNoAccess(waterSystem, TypicalSAPImprove.Water.Cylinder);
                    }
                    // Sizes 5 and 6 are kept. With solar water present, any other size becomes 4.
                    // Without solar, sizes below 4 become 3 and larger ones stay. For example,
                    // size 1 without solar becomes 3, and size 3 with solar becomes 4.
                    if ((waterSystem.CylinderSize != 5) && (waterSystem.CylinderSize != 6))
                    {
                        if (waterSystem.SolarWater.Present)
                        {
                            waterSystem.CylinderSize = 4;
                        }
                        else if (waterSystem.CylinderSize < 4)
                        {
                            waterSystem.CylinderSize = 3;
                        }
                    }
                }
                // Applies the same insulation rule as UpdateWater1, even when changeCylinder is
                // false.
                if ((waterSystem.CylinderInsulationThickness < 4) && (waterSystem.CylinderInsulationType == 2))
                {
                    waterSystem.CylinderInsulationThickness = 4;
                    waterSystem.CylinderInsulationType = 2;
                }
                else if ((waterSystem.CylinderInsulationType == 3) || (waterSystem.CylinderInsulationType == 1))
                {
                    waterSystem.CylinderInsulationThickness = 4;
                    waterSystem.CylinderInsulationType = 2;
                }
                waterSystem.CylinderThermostat = true;
            }
            waterSystem.TimedSeparately = true;
        }

        /// <summary>
        /// Upgrades the cylinder with no check on a heating system or water code. It sets the
        /// immersion heating type and the insulation, and marks water as timed separately, but does
        /// not touch the cylinder thermostat, code or fuel.
        /// </summary>
        private void UpdateWater3(Survey_Class.WaterHeating_Class waterSystem)
        {
            // Sizes 5 and 6 are kept. Solar water, or a current size of 4, moves the size up to 5.
            // Otherwise sizes below 4 become 4, and sizes above 6 stay as they are.
            if ((waterSystem.CylinderSize != 5) && (waterSystem.CylinderSize != 6))
            {
                if (waterSystem.SolarWater.Present || waterSystem.CylinderSize == 4)
                {
                    waterSystem.CylinderSize = 5;
                }
                else if (waterSystem.CylinderSize < 4)
                {
                    waterSystem.CylinderSize = 4;
                }
            }
            // ImmersionHeatingType is set to 1 whatever the cylinder size.
            waterSystem.ImmersionHeatingType = 1;

            // Applies the same insulation rule as the other two methods.
            if ((waterSystem.CylinderInsulationThickness < 4) && (waterSystem.CylinderInsulationType == 2))
            {
                waterSystem.CylinderInsulationThickness = 4;
                waterSystem.CylinderInsulationType = 2;
            }
            else if ((waterSystem.CylinderInsulationType == 3) || (waterSystem.CylinderInsulationType == 1))
            {
                waterSystem.CylinderInsulationThickness = 4;
                waterSystem.CylinderInsulationType = 2;
            }
            // Set unconditionally, as in UpdateWater1 and UpdateWater2.
            waterSystem.TimedSeparately = true;
        }
    }
}
