/*
 * Runs an occupancy-based energy assessment for one dwelling and gathers the results into
 * calculationResults. CalculateNow prepares the original dwelling and pricing, then configures
 * three calculations from it: the occupant's actual use, a typical occupancy whose fuels go
 * through Clear_Fuels, and a standard occupancy. It then collects improvements, folds a T2
 * improvement into its partner measure, chooses costs and ratings, and totals fuel bills.
 * Per-measure work goes through Savings, whose last step keeps three index-aligned lists of fuels
 * other than mains gas and electricity. OccupancyImprove_Calc and TypicalImprove_Calc configure
 * the improved-dwelling calculations, and GetGreenDealCalc grades a measure's repayment against
 * its saving.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.Other_Classes;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Calculation.SAP2012Classes;
using RSAP.Occupancy_Assessment;
using RSAP.RdSAP;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        /// <summary>
        /// Totals current kWh for each fuel other than mains gas and Electricity, using the
        /// improved typical-occupancy calculation, and books the change into the saved list.
        /// Other_kWh (previous), Other_kWh_Saved (accumulated saving) and Current_Other (current)
        /// are parallel lists read by the same index. Every new fuel is appended to all three
        /// together, with 0 previous and 0 saved kWh and its computed current kWh. With a null
        /// Measure, the totals only become the new baseline.
        /// </summary>
        private void Get_Other_kWh(Measure Measure)
        {
            bool FuelFound = false;
            string CalcFuel = "";
            double CalcKWh = 0.0;
            // Short alias for the 9a section, which supplies Box211, Box213, Box215 and Box219
            // below.
            Energy_Requirements_9a2012 energy = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a;

            // Current totals are zeroed before re-accumulating. The bound is read once from
            // Other_kWh, so Current_Other must be at least as long.
            for (int j = 0, loopTo = Other_kWh.Count - 1; j <= loopTo; j++)
                Current_Other[j].kWh = 0;

            FuelFound = false;
            CalcFuel = "";
            CalcKWh = 0;

            // Main heating block. A null fuel fails the is-object test, so nothing is booked for
            // it.
            if (TypicalSAPImprove.MainHeating.Fuel != "mains gas" & TypicalSAPImprove.MainHeating.Fuel != "Electricity" & TypicalSAPImprove.MainHeating.Fuel is object)
            {
                for (int i = 0, loopTo1 = Other_kWh.Count - 1; i <= loopTo1; i++)
                {
                    // Code 307 books main heating to an existing "heat from CHP" entry with
                    // Box307a only. Otherwise the main fuel's own entry gets Box211 plus Box307a.
                    // Under 307 the main fuel's entry is not matched in this loop.
                    if (TypicalSAPImprove.MainHeating.SAPTableCode == 307)
                    {
                        if (Other_kWh[i].Fuel == "heat from CHP")
                        {
                            FuelFound = true;
                            Current_Other[i].kWh += TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307a;
                        }
                    }

                    else if (Other_kWh[i].Fuel == TypicalSAPImprove.MainHeating.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += energy.Box211 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307a;
                    }
                }

                // No entry matched, so the fuel name and kWh are staged to be appended after the
                // loop.
                if (!FuelFound)
                {
                    if (TypicalSAPImprove.MainHeating.SAPTableCode == 307)
                    {
                        CalcFuel = "heat from CHP";
                        CalcKWh = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307a;
                    }

                    else
                    {
                        CalcFuel = TypicalSAPImprove.MainHeating.Fuel;
                        CalcKWh = energy.Box211 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307a;
                    }
                }
            }

            // The staged fuel is appended to all three lists to keep indices aligned. CalcFuel is
            // then cleared so a later block's append check does not add it again.
            if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
            {
                Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                CalcFuel = "";
            }

            FuelFound = false;
            // Under code 307, the fuel of the first community heat source also receives Box307b,
            // independently of the main fuel block.
            if (TypicalSAPImprove.MainHeating.SAPTableCode == 307)
            {
                for (int i = 0, loopTo2 = Other_kWh.Count - 1; i <= loopTo2; i++)
                {
                    if (Other_kWh[i].Fuel == TypicalSAPImprove.MainHeating.CommunityH.HeatSource1.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307b;
                    }
                }

                if (!FuelFound)
                {
                    CalcFuel = TypicalSAPImprove.MainHeating.CommunityH.HeatSource1.Fuel;
                    CalcKWh = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307b;
                }

                if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
                {
                    Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                    Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                    Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                    CalcFuel = "";
                }

                FuelFound = false;
            }

            // Second main heating adds Box213 to its fuel's entry, or stages a new entry with that
            // amount.
            if (TypicalSAPImprove.MainHeating2.Fuel != "mains gas" & TypicalSAPImprove.MainHeating2.Fuel != "Electricity" & TypicalSAPImprove.MainHeating2.Fuel is object)
            {
                for (int i = 0, loopTo3 = Other_kWh.Count - 1; i <= loopTo3; i++)
                {
                    if (Other_kWh[i].Fuel == TypicalSAPImprove.MainHeating2.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += energy.Box213;
                    }
                }

                if (!FuelFound)
                {
                    CalcFuel = TypicalSAPImprove.MainHeating2.Fuel;
                    CalcKWh = energy.Box213;
                }
            }

            if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
            {
                Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                CalcFuel = "";
            }

            FuelFound = false;
            // Secondary heating follows the same pattern with Box215.
            if (TypicalSAPImprove.SecHeating.Fuel != "mains gas" & TypicalSAPImprove.SecHeating.Fuel != "Electricity" & TypicalSAPImprove.SecHeating.Fuel is object)
            {
                for (int i = 0, loopTo4 = Other_kWh.Count - 1; i <= loopTo4; i++)
                {
                    if (Other_kWh[i].Fuel == TypicalSAPImprove.SecHeating.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += energy.Box215;
                    }
                }

                if (!FuelFound)
                {
                    CalcFuel = TypicalSAPImprove.SecHeating.Fuel;
                    CalcKWh = energy.Box215;
                }
            }

            if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
            {
                Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                CalcFuel = "";
            }

            FuelFound = false;
            // Water heating mirrors the main heating block. With code 307 and water system 901,
            // Box310a goes to "heat from CHP". Otherwise the water fuel gets Box219 plus Box310a.
            if (TypicalSAPImprove.Water.Fuel != "mains gas" & TypicalSAPImprove.Water.Fuel != "Electricity" & TypicalSAPImprove.Water.Fuel is object)
            {
                for (int i = 0, loopTo5 = Other_kWh.Count - 1; i <= loopTo5; i++)
                {
                    if (TypicalSAPImprove.MainHeating.SAPTableCode == 307 & TypicalSAPImprove.Water.SystemRef == 901)
                    {
                        if (Other_kWh[i].Fuel == "heat from CHP")
                        {
                            FuelFound = true;
                            Current_Other[i].kWh += TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box310a;
                        }
                    }

                    else if (Other_kWh[i].Fuel == TypicalSAPImprove.Water.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += energy.Box219 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box310a;
                    }
                }

                if (!FuelFound)
                {
                    if (TypicalSAPImprove.MainHeating.SAPTableCode == 307 & TypicalSAPImprove.Water.SystemRef == 901)
                    {
                        CalcFuel = "heat from CHP";
                        CalcKWh = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box310a;
                    }

                    else
                    {
                        CalcFuel = TypicalSAPImprove.Water.Fuel;
                        CalcKWh = energy.Box219 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box310a;
                    }
                }
            }

            if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
            {
                Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                CalcFuel = "";
            }

            FuelFound = false;
            // Community hot water (307 with system 901) also adds Box310b to an existing entry for
            // the first heat source's fuel.
            if (TypicalSAPImprove.MainHeating.SAPTableCode == 307 & TypicalSAPImprove.Water.SystemRef == 901)
            {
                for (int i = 0, loopTo6 = Other_kWh.Count - 1; i <= loopTo6; i++)
                {
                    if (Other_kWh[i].Fuel == TypicalSAPImprove.MainHeating.CommunityH.HeatSource1.Fuel)
                    {
                        FuelFound = true;
                        Current_Other[i].kWh += TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box310b;
                    }
                }

                if (!FuelFound)
                {
                    CalcFuel = TypicalSAPImprove.MainHeating.CommunityH.HeatSource1.Fuel;
                    CalcKWh = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box307b;
                }

                if (!FuelFound && !string.IsNullOrEmpty(CalcFuel))
                {
                    Other_kWh.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });

                    Other_kWh_Saved.Add(new OtherFuel() { Fuel = CalcFuel, kWh = 0 });
                    Current_Other.Add(new OtherFuel() { Fuel = CalcFuel, kWh = CalcKWh });
                    CalcFuel = "";
                }

                FuelFound = false;
            }

            // Null Measure: current totals become the baseline in Other_kWh, and each fuel's
            // standing charge is looked up by name.
            if (Measure is null)
            {
                for (int i = 0, loopTo7 = Other_kWh.Count - 1; i <= loopTo7; i++)
                {
                    Other_kWh[i].kWh = Current_Other[i].kWh;
                    Other_kWh[i].SC = Fuel_StandingCharge_Cost(Other_kWh[i].Fuel);
                }
            }

            else
            {
                // For a measure, saved kWh grows by the drop from the previous total, weighted by
                // InUseOA. Other_kWh then moves to the current total, so the next measure is
                // measured from this one. Example: previous 1000, current 800 and InUseOA 0.5 add
                // 100 to saved.
                for (int i = 0, loopTo8 = Other_kWh.Count - 1; i <= loopTo8; i++)
                {
                    Other_kWh_Saved[i].kWh += (Other_kWh[i].kWh - Current_Other[i].kWh) * Measure.InUseOA;
                    Other_kWh[i].kWh = Current_Other[i].kWh;
                    // This branch leaves Other_kWh[i].SC as it is, so the test below compares
                    // against whatever standing charge that entry already holds.
                    Current_Other[i].SC = Fuel_StandingCharge_Cost(Other_kWh[i].Fuel);
                    // A changed standing charge, or a charge left on a fuel whose use fell to
                    // zero, is recorded once, since && binds tighter than ||. SCF at 0 means not
                    // yet recorded; it then holds InUseOA rounded to two places, e.g. 0.666 gives
                    // 0.67. An InUseOA below 0.005 rounds to 0 and leaves the slot open for a
                    // later measure.
                    if (Other_kWh[i].SC != Current_Other[i].SC || Current_Other[i].kWh == 0 && Current_Other[i].SC != 0)
                    {
                        if (Other_kWh_Saved[i].SCF == 0)
                        {
                            Other_kWh_Saved[i].SC = Current_Other[i].SC;
                            Other_kWh_Saved[i].SCF = Math.Round(Measure.InUseOA, 2);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Passes the same Measure through each fuel-group update in a fixed order, ending with the
        /// other-fuels kWh pass above.
        /// </summary>
        private void Savings(Measure Measure)
        {
            Get_Electricity(Measure);
            Get_Electricity_kWh(Measure);
            Get_Gas(Measure);
            Get_Other(Measure);
            Get_Community_SFC(Measure);
            Get_Gas_kWh(Measure);
            Get_Other_kWh(Measure);
        }

        /// <summary>
        /// Builds a fresh results object on each call. Any exception is caught, its message and
        /// stack trace are stored in ErrorString, and the partial results are returned. Complete is
        /// set before the fuel-bill steps, so a failure in those steps leaves Complete true
        /// alongside an ErrorString.
        /// </summary>
        public OccupancyResults CalculateNow(OccupancyClass RdSAPOccupancy, bool XML, GDIP.GDIPClass GDIP = null)
        {
            calculationResults = new OccupancyResults();

            try
            {
                // Supplying GDIP makes JoinT2 read and edit the GDIP recommendation list instead
                // of the occupancy's own.
                if (GDIP is object)
                {
                    GDIPCalc = true;
                    gdipData = GDIP;
                }

                originalOccupancy = CopyOccupancy(RdSAPOccupancy);

                Setup_Originals();

                // Order matters here. Typical_Calc and Standard_Calc read occupancyAssessmentClass
                // and OccupancyCalc's Box4 floor area, and both are prepared by Occupancy_Calc.
                Occupancy_Calc();

                Typical_Calc();

                Standard_Calc();

                // The list is emptied before it is rebuilt. JoinT2 must follow GetImprovements
                // because it merges entries from that list.
                calculationResults.Improvements.Clear();
                GetImprovements();

                JoinT2();

                SetRatings();

                calculationResults.Complete = true;

                Get_Fuelbill_Electricity();
                Get_Fuelbill_Gas();
                Get_Fuelbill_Heating();
                Get_Fuelbill_HotWater();
                Get_Fuelbill_Lighting();
                Get_Fuelbill_Generation();

                Get_Total();
            }

            catch (Exception ex)
            {
                calculationResults.ErrorString = "Message = " + ex.Message + Environment.NewLine;
                calculationResults.ErrorString += "Stack Trace = " + ex.StackTrace;
            }

            return calculationResults;
        }

        private void JoinT2()
        {
            var FGHRS = (from recList in calculationResults.Improvements where recList.recCode == "T2" select recList).FirstOrDefault();
            if (FGHRS is object)
            {
                // The non-short-circuit | and & give & higher precedence, so the parentheses are
                // needed for the cancelled test to apply to all three codes.
                var measure = (from recList in calculationResults.Improvements where (recList.recCode == "T" | recList.recCode == "S" | recList.recCode == "I") & !recList.Cancelled select recList).FirstOrDefault();
                OccupancyClass.Recommendation Recommendation = null;
                OccupancyClass.Recommendation FGHRSRec = null;
                // In GDIP mode, cancelled recommendations are skipped when the partner's
                // recommendation is looked up. Otherwise the first code match in the occupancy's
                // list is taken.
                if (GDIPCalc == true)
                {
                    Recommendation = (from recList in gdipData.Recommends where recList.RecommendationCode == measure.recCode & !recList.Cancelled select recList).FirstOrDefault();
                    FGHRSRec = (from recList in gdipData.Recommends where recList.RecommendationCode == "T2" select recList).FirstOrDefault();
                }

                else
                {
                    Recommendation = (from recList in originalOccupancy.Recommends where recList.RecommendationCode == measure.recCode select recList).FirstOrDefault();
                    FGHRSRec = (from recList in originalOccupancy.Recommends where recList.RecommendationCode == "T2" select recList).FirstOrDefault();
                }

                // The partner absorbs every T2 change, and its code becomes, for example, "I+T2".
                measure.CO2Change += FGHRS.CO2Change;
                measure.CostChange += FGHRS.CostChange;
                measure.CostChangeOA += FGHRS.CostChangeOA;
                measure.EnergyChange += FGHRS.EnergyChange;
                measure.SAPChange += FGHRS.SAPChange;
                measure.recCode += "+" + FGHRS.recCode;
                // Annuity repayment per period, R = C·ir / (1 − (1+ir)^−n). Example: C 1000, ir
                // 0.07 and n 10 give R ≈ 142.38.
                measure.GreenDeal.R = measure.GreenDeal.C * measure.GreenDeal.ir / (1.0 - Math.Pow(1.0 + measure.GreenDeal.ir, -measure.GreenDeal.n));
                FGHRS.GreenDeal.R = FGHRS.GreenDeal.C * FGHRS.GreenDeal.ir / (1.0 - Math.Pow(1.0 + FGHRS.GreenDeal.ir, -FGHRS.GreenDeal.n));
                // Green when the rounded absolute cost change covers the two repayments combined,
                // otherwise Orange. Math.Round rounds halves to even, so 142.5 becomes 142.
                if (Math.Abs(Math.Round(measure.CostChange)) >= Math.Round(measure.GreenDeal.R + FGHRS.GreenDeal.R))
                {
                    measure.GreenDeal.TickType = TickType.Green;
                }

                else
                {
                    measure.GreenDeal.TickType = TickType.Orange;
                }

                // None overrides either tick when the rounded CostChangeOA is zero or negative.
                if (Math.Round(measure.CostChangeOA) <= 0.0)
                {
                    measure.GreenDeal.TickType = TickType.None;
                }

                measure.Description += " and FGHRS";
                // The T2 entry leaves the results, and its options are appended to the partner's
                // recommendation so they stay with the combined measure.
                calculationResults.Improvements.Remove(FGHRS);
                foreach (var meas in FGHRSRec.RecommendationOptions)
                    Recommendation.RecommendationOptions.Add(meas);
                foreach (var meas in FGHRSRec.RecommendationXMLOptions)
                    Recommendation.RecommendationXMLOptions.Add(meas);
                // Only the GDIP data loses the T2 recommendation and gains the "+T2" code. The
                // occupancy's own list keeps both.
                if (GDIPCalc == true)
                {
                    gdipData.Recommends.Remove(FGHRSRec);
                    Recommendation.RecommendationCode += "+T2";
                }
            }
        }

        /// <summary>
        /// Chooses the calculation sections that feed the results. When Box255 of the occupancy
        /// calculation's 10a costs is within TOLERANCE of zero, all costs come from 10b Box355 and
        /// ratings from 11b and 12b. Otherwise costs come from 10a, ratings from 11a and 12a, and
        /// heating, water and lighting costings are filled in.
        /// </summary>
        private void SetRatings()
        {
            if (Math.Abs(OccupancyCalc.Calculation.Actual_costs_10a.Box255) < TOLERANCE)
            {
                calculationResults.OACosts = OccupancyCalc.Calculation.Actual_costs_10b.Box355;
                calculationResults.TypicalCosts = TypicalOccupancyCalc.Calculation.Actual_costs_10b.Box355;
                calculationResults.StandardCosts = StandardOccupancyCalc.Calculation.Actual_costs_10b.Box355;
                calculationResults.ImOACosts = OccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;
                calculationResults.ImpTypicalCosts = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;
                calculationResults.SAPRating = OccupancyCalc.Calculation.SAP_rating_11b.SAPRating;
                calculationResults.PSAPRating = OccupancyCalc.Calculation.SAP_rating_11b.SAPRating;
                calculationResults.EnRating = OccupancyCalc.Calculation.CO2_Emissions_12b.EIRating;
                calculationResults.PEnRating = OccupancyCalc.Calculation.CO2_Emissions_12b.EIRating;
            }

            else
            {
                calculationResults.OACosts = OccupancyCalc.Calculation.Actual_costs_10a.Box255;
                calculationResults.TypicalCosts = TypicalOccupancyCalc.Calculation.Actual_costs_10a.Box255;
                calculationResults.StandardCosts = StandardOccupancyCalc.Calculation.Actual_costs_10a.Box255;
                calculationResults.ImOACosts = OccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;
                calculationResults.ImpTypicalCosts = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;
                calculationResults.Costings.Heating = Get_SpaceHeating(false);
                calculationResults.Costings.Water = Get_WaterHeating(false);
                calculationResults.Costings.Lighting = Get_Total();
                calculationResults.SAPRating = OccupancyCalc.Calculation.SAP_rating_11a.SAPRating;
                // Only SAPRating is floored at 1; PSAPRating keeps the raw value, so a raw -3
                // yields 1 and -3.
                if (calculationResults.SAPRating < 1)
                    calculationResults.SAPRating = 1;
                calculationResults.PSAPRating = OccupancyCalc.Calculation.SAP_rating_11a.SAPRating;
                calculationResults.EnRating = OccupancyCalc.Calculation.CO2_Emissions_12a.Box274;
                calculationResults.PEnRating = OccupancyCalc.Calculation.CO2_Emissions_12a.Box274;
            }
        }

        /// <summary>
        /// Sets up pricing and the converted original dwelling shared by every later calculation,
        /// and adjusts which electricity bills count as present.
        /// </summary>
        private void Setup_Originals()
        {
            // Fuel prices are selected for the calculation date before any dwelling is converted.
            DateTime Calcdate = getCalcDate();
            PCDFData.PCDF.Instance.FindCorrectPricing(Calcdate);
            originalSurvey = RSAP.Classes.SharedFunctions.CopyDwelling(originalOccupancy.Survey);
            // The first main heating system is marked as main and the second as not, so
            // MainHeating must hold at least two entries.
            originalSurvey.MainHeating[0].MainHeating = true;
            originalSurvey.MainHeating[1].MainHeating = false;
            // Extensions are given identifiers "0", "1", ... by position.
            for (int j = 0, loopTo = originalSurvey.Extensions.Count - 1; j <= loopTo; j++)
                originalSurvey.Extensions[j].Identifier = j.ToString();
            OriginalSAPDwelling = GetDwelling.Convert_2_SAP(originalSurvey);
            EPCCalc.Dwelling = OriginalSAPDwelling;

            // TFA is accumulated from storey areas only for standard occupancy, and it adds to
            // whatever value TFA already holds.
            if (originalOccupancy.IsStandardOccupancy)
            {
                for (int j = 0, loopTo1 = OriginalSAPDwelling.Storeys - 1; j <= loopTo1; j++)
                    TFA += OriginalSAPDwelling.Dims[j].Area;
            }

            // Meter type 1 marks the single electricity bill as not present, and type 2 marks the
            // high- and low-rate bills. Any other value leaves them unchanged.
            if (originalOccupancy.Survey.OtherDetails.MeterType == 1)
            {
                originalOccupancy.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
            }

            else if (originalOccupancy.Survey.OtherDetails.MeterType == 2)
            {
                originalOccupancy.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
                originalOccupancy.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
            }
        }

        /// <summary>
        /// Builds the actual-occupancy calculation. It converts a copy of the occupancy into a
        /// survey and assessment data, aligns fuels with the converted dwelling, and hands
        /// everything to OccupancyCalc.
        /// </summary>
        private void Occupancy_Calc()
        {
            occupancyAssessmentClass = new OccupancyAssessmentClasses();
            var Survey = CopyOccupancy(originalOccupancy);
            // Occupany_Convert fills occupancyAssessmentClass through ref while returning the
            // survey to convert.
            occupancySurvey = Occupany_Convert(Survey, ref occupancyAssessmentClass);
            // These GetDwelling settings are made before conversion and are not reset here, so
            // they remain set for the later Convert_2_SAP calls in this run.
            GetDwelling.Occupancy_Calc = true;
            GetDwelling.originalSurvey = originalSurvey;
            OccupancySAPDwelling = GetDwelling.Convert_2_SAP(occupancySurvey);

            // For standard occupancy, the inputs are replaced before assessment data is created
            // with the TFA summed in Setup_Originals.
            if (Survey.IsStandardOccupancy)
                Survey = Get_StandardOccupancy(Survey, Survey.Survey);
            Create_OccupancyAssessmentData(Survey, TFA, ref occupancyAssessmentClass);

            // All three fuels are replaced together, so the assessment data stays consistent with
            // one dwelling.
            if (occupancyAssessmentClass.MainHeating_Fuel != OccupancySAPDwelling.MainHeating.Fuel)
            {
                // epc is not representative - MainHeating.Fuel
                occupancyAssessmentClass.MainHeating_Fuel = OccupancySAPDwelling.MainHeating.Fuel;
                occupancyAssessmentClass.MainHeating2_Fuel = OccupancySAPDwelling.MainHeating2.Fuel;
                occupancyAssessmentClass.Secondary_Fuel = OccupancySAPDwelling.SecHeating.Fuel;
            }

            // Flags mark this as the occupancy run, and the heating systems come from the
            // assessment data just built.
            OccupancyCalc.OccupancyCalc = true;
            OccupancyCalc.IsRHICalc = true;
            OccupancyCalc.IsHeatDemand = true;
            OccupancyCalc.OccupancyData = occupancyAssessmentClass;
            OccupancyCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            OccupancyCalc.MainHeating1 = occupancyAssessmentClass.MainHeating1;
            OccupancyCalc.MainHeating2 = occupancyAssessmentClass.MainHeating2;
            OccupancyCalc.SecondaryHeating = occupancyAssessmentClass.SecondaryHeating;
            OccupancyCalc.Dwelling = OccupancySAPDwelling;
        }

        /// <summary>
        /// Builds the typical calculation from the standard-occupancy form of the original, with
        /// fuels passed through Clear_Fuels. It uses floor area from the occupancy calculation's
        /// Box4 and fuels copied from the occupancy dwelling. This is the only step that differs
        /// from Standard_Calc.
        /// </summary>
        private void Typical_Calc()
        {
            typicalAssessmentClass = new OccupancyAssessmentClasses();
            var Survey = Get_StandardOccupancy(originalOccupancy, originalOccupancy.Survey);
            Survey.IsStandardOccupancy = false;
            Clear_Fuels(ref Survey);
            typicalSurvey = Survey.Survey;
            TypicalSAPDwelling = GetDwelling.Convert_2_SAP(typicalSurvey);
            Create_OccupancyAssessmentData(Survey, OccupancyCalc.Calculation.Dimensions.Box4, ref typicalAssessmentClass);

            typicalAssessmentClass.MainHeating_Fuel = OccupancySAPDwelling.MainHeating.Fuel;
            typicalAssessmentClass.MainHeating2_Fuel = OccupancySAPDwelling.MainHeating2.Fuel;
            typicalAssessmentClass.Secondary_Fuel = OccupancySAPDwelling.SecHeating.Fuel;

            // Scaling factors are reset. Heating systems still come from occupancyAssessmentClass,
            // which Occupancy_Calc must already have set.
            Reset_Scaling_Factors(ref typicalAssessmentClass);
            TypicalOccupancyCalc.StandardOccupancyCalc = true;
            TypicalOccupancyCalc.IsRHICalc = true;
            TypicalOccupancyCalc.IsHeatDemand = true;
            TypicalOccupancyCalc.OccupancyData = typicalAssessmentClass;
            TypicalOccupancyCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            TypicalOccupancyCalc.MainHeating1 = occupancyAssessmentClass.MainHeating1;
            TypicalOccupancyCalc.MainHeating2 = occupancyAssessmentClass.MainHeating2;
            TypicalOccupancyCalc.SecondaryHeating = occupancyAssessmentClass.SecondaryHeating;
            TypicalOccupancyCalc.Dwelling = TypicalSAPDwelling;
        }

        /// <summary>
        /// Same setup as Typical_Calc without Clear_Fuels, so the standard survey keeps its own
        /// fuel data.
        /// </summary>
        private void Standard_Calc()
        {
            standardAssessmentClass = new OccupancyAssessmentClasses();
            var Survey = Get_StandardOccupancy(originalOccupancy, originalOccupancy.Survey);
            Survey.IsStandardOccupancy = false;
            standardSurvey = Survey.Survey;
            StandardSAPDwelling = GetDwelling.Convert_2_SAP(standardSurvey);
            Create_OccupancyAssessmentData(Survey, OccupancyCalc.Calculation.Dimensions.Box4, ref standardAssessmentClass);

            standardAssessmentClass.MainHeating_Fuel = OccupancySAPDwelling.MainHeating.Fuel;
            standardAssessmentClass.MainHeating2_Fuel = OccupancySAPDwelling.MainHeating2.Fuel;
            standardAssessmentClass.Secondary_Fuel = OccupancySAPDwelling.SecHeating.Fuel;

            Reset_Scaling_Factors(ref standardAssessmentClass);
            StandardOccupancyCalc.StandardOccupancyCalc = true;
            StandardOccupancyCalc.IsRHICalc = true;
            StandardOccupancyCalc.IsHeatDemand = true;
            StandardOccupancyCalc.OccupancyData = standardAssessmentClass;
            StandardOccupancyCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            StandardOccupancyCalc.MainHeating1 = occupancyAssessmentClass.MainHeating1;
            StandardOccupancyCalc.MainHeating2 = occupancyAssessmentClass.MainHeating2;
            StandardOccupancyCalc.SecondaryHeating = occupancyAssessmentClass.SecondaryHeating;
            StandardOccupancyCalc.Dwelling = StandardSAPDwelling;
        }

        /// <summary>
        /// Configures the improved actual-occupancy calculation. It uses assessment data returned
        /// by CopyOccupancyAssessmentClass with scaling factors set from OccupancyCalc's results,
        /// and a dwelling converted from a copy of occupancySurvey.
        /// </summary>
        private void OccupancyImprove_Calc()
        {
            OccupancyAssessmentClasses occupancyData = CopyOccupancyAssessmentClass(occupancyAssessmentClass);
            Set_Scaling_Factors(ref occupancyData, OccupancyCalc.Calculation);

            OccupancyImproveCalc.OccupancyCalc = true;
            OccupancyImproveCalc.IsRHICalc = true;
            OccupancyImproveCalc.IsHeatDemand = true;
            OccupancyImproveCalc.OccupancyData = occupancyData;
            OccupancyImproveCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            OccupancyImproveCalc.MainHeating1 = occupancyData.MainHeating1;
            OccupancyImproveCalc.MainHeating2 = occupancyData.MainHeating2;
            OccupancyImproveCalc.SecondaryHeating = occupancyData.SecondaryHeating;
            improveSurvey = RSAP.Classes.SharedFunctions.CopyDwelling(occupancySurvey);
            // As in Setup_Originals, the first main heating is marked as main and the second as
            // not.
            improveSurvey.MainHeating[0].MainHeating = true;
            improveSurvey.MainHeating[1].MainHeating = false;
            OccupancySAPImprove = GetDwelling.Convert_2_SAP(improveSurvey);
            OccupancyImproveCalc.Dwelling = OccupancySAPImprove;
        }

        /// <summary>
        /// Configures the improved typical calculation. It reuses typicalAssessmentClass directly,
        /// takes heating systems from occupancyAssessmentClass, and converts a copy of
        /// typicalSurvey.
        /// </summary>
        private void TypicalImprove_Calc()
        {
            TypicalOccupancyImproveCalc.StandardOccupancyCalc = true;
            TypicalOccupancyImproveCalc.IsRHICalc = true;
            TypicalOccupancyImproveCalc.IsHeatDemand = true;
            TypicalOccupancyImproveCalc.OccupancyData = typicalAssessmentClass;
            TypicalOccupancyImproveCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            TypicalOccupancyImproveCalc.MainHeating1 = occupancyAssessmentClass.MainHeating1;
            TypicalOccupancyImproveCalc.MainHeating2 = occupancyAssessmentClass.MainHeating2;
            TypicalOccupancyImproveCalc.SecondaryHeating = occupancyAssessmentClass.SecondaryHeating;
            typicalImproveSurvey = RSAP.Classes.SharedFunctions.CopyDwelling(typicalSurvey);
            typicalImproveSurvey.MainHeating[0].MainHeating = true;
            typicalImproveSurvey.MainHeating[1].MainHeating = false;
            // The second system's fraction is the original survey value divided by 100, so 30
            // becomes 0.3.
            if (typicalImproveSurvey.MainHeating[1].Present)
                typicalImproveSurvey.MainHeating[1].Fraction = originalSurvey.MainHeating[1].Fraction / 100.0;
            TypicalSAPImprove = GetDwelling.Convert_2_SAP(typicalImproveSurvey);
            TypicalOccupancyImproveCalc.Dwelling = TypicalSAPImprove;
        }

        /// <summary>
        /// Only for an included measure, computes the Green Deal repayment and grades the tick from
        /// CostChange. Q and Q1 always end Green.
        /// </summary>
        private void GetGreenDealCalc(ref Measure Measure)
        {
            if (Measure.Include)
            {
                Measure.GreenDeal.R = Measure.GreenDeal.C * Measure.GreenDeal.ir / (1.0 - Math.Pow(1.0 + Measure.GreenDeal.ir, -Measure.GreenDeal.n));
                // For L and L2, the principal C is multiplied by the number of rooms in
                // HeatingByRooms, e.g. C 20 with 6 rooms gives 120.
                if (Measure.recCode == "L" | Measure.recCode == "L2")
                {
                    int NoOfRooms = originalOccupancy.HeatingByRooms.Count;
                    Measure.GreenDeal.R = Measure.GreenDeal.C * NoOfRooms * Measure.GreenDeal.ir / (1.0 - Math.Pow(1.0 + Measure.GreenDeal.ir, -Measure.GreenDeal.n));
                }

                if (Math.Abs(Math.Round(Measure.CostChange)) >= Math.Round(Measure.GreenDeal.R))
                {
                    Measure.GreenDeal.TickType = TickType.Green;
                }

                else
                {
                    Measure.GreenDeal.TickType = TickType.Orange;
                }

                // None when the rounded CostChange itself, not its absolute value, is zero or
                // negative.
                if (Math.Round(Measure.CostChange) <= 0.0)
                {
                    Measure.GreenDeal.TickType = TickType.None;
                }

                // Q and Q1 are set to Green last, overriding Orange and None.
                if (Measure.recCode == "Q" | Measure.recCode == "Q1")
                    Measure.GreenDeal.TickType = TickType.Green;
            }
        }
    }
}
