/*
 * Works out occupancy-assessment figures from the results of several SAP 2012 calculations and the
 * survey data. It builds the annual mains gas bill, adding a standing charge taken from the
 * survey's bill details. It sums the generation boxes, and measures how cost and CO2 change from
 * one improvement calculation to the next by keeping the last value in Increment. It also has
 * lookups: RHI and FIT tariff rows by date, option values stored on the current recommendation,
 * and mappings from survey cylinder values to water enums.
 */
using System;  
using System.Collections.Generic;  
using System.Linq;  
using RSAP;  
using RSAP.Calculation.SAP2012Classes;  
using RSAP.Occupancy_Assessment;  
using RSAP.MyEnums;  


using RSAP.Calculation.Calculation_2012;  
using Newtonsoft.Json;  
using static RSAP.Occupancy_Assessment.OccupancyClass;  

namespace RSAP.Calculation.Occupancy_Calculation  
{  
    public partial class OccupancyFunction2012  
    {  
        /// <summary>
        /// Adds the cost of each end use whose fuel is exactly "mains gas" (a case-sensitive string
        /// match). A standing charge is added only when at least one such cost was found, so a
        /// dwelling with no gas use gets no standing charge.
        /// </summary>
        public double Get_Fuelbill_Gas()  
        {  
            double ret = 0;  
            Actual_costs_10a2012 actual_costs_10a = OccupancyCalc.Calculation.Actual_costs_10a;  

            if (OccupancySAPDwelling.MainHeating.Fuel == "mains gas") ret += actual_costs_10a.Box240;  
            if (OccupancySAPDwelling.MainHeating2.Fuel == "mains gas") ret += actual_costs_10a.Box241;  
            if (OccupancySAPDwelling.SecHeating.Fuel == "mains gas") ret += actual_costs_10a.Box242;  
            if (OccupancySAPDwelling.Water.Fuel == "mains gas") ret += actual_costs_10a.Box247;  
            // Cooking gas is counted only when the cooking fuel is Gas_Electric and the survey
            // records mains gas. The non-short-circuit & evaluates both boolean operands.
            if (occupancyAssessmentClass.CookingFuel == CookingFuel.Gas_Electric & occupancySurvey.OtherDetails.MainGas) ret += actual_costs_10a.Box250c;  

            double a = 0;  
            //If theres a standing charge..  
            if (ret != 0f)  
            {  
                // With KnownStandingCharge_AmountUnpecified nothing is added here, and a stays 0.
                if (OccupancyCalc.OccupancyData.Gas.FuelBillInfo != FuelBillInformation.KnownStandingCharge_AmountUnpecified)  
                {  

                    if (OccupancyCalc.OccupancyData.Gas.FuelBillInfo == FuelBillInformation.NotAvailable)  
                    {  
                        // With no bill information, the default standing charge comes from the
                        // Table 12a row for fuel code 1. That row must exist, or FirstOrDefault
                        // yields null.
                        if (ret != 0f) a += PCDFData.PCDF.Instance.Table12aSEDBUKs.Where(b => b.Fuel == 1).FirstOrDefault().SCharge;  
                    }  
                    else  
                    {  
                        double Vat = 0;  

                        // When the VAT flag is false the entered amounts are scaled by 1.05. When
                        // it is true they are used unchanged.
                        if (OccupancyCalc.OccupancyData.Gas.VAT == false)  
                        {  
                            Vat = 1.05;  
                        }  
                        else  
                        {  
                            Vat = 1;  
                        }  

                        double Period = 0;  
                        double pence = 1.00;  

                        // Period turns the charge into a yearly one. Daily charges are in pence,
                        // so they are multiplied by 365 and divided by 100. Monthly, quarterly and
                        // yearly charges are multiplied by 12, 4 and 1 with no pence division. Any
                        // other period code leaves Period at 0, which makes the charge 0.
                        if (OccupancyCalc.OccupancyData.Gas.StandardCharge.Period == PeriodCode.p_Day)  
                        {  
                            Period = 365.00;  
                            pence = 100.00;  
                        }  
                        else if (OccupancyCalc.OccupancyData.Gas.StandardCharge.Period == PeriodCode.Po_Month)  
                        {  
                            Period = 12.00;  
                        }  
                        else if (OccupancyCalc.OccupancyData.Gas.StandardCharge.Period == PeriodCode.Po_Quarter)  
                        {  
                            Period = 4.00;  
                        }  
                        else if (OccupancyCalc.OccupancyData.Gas.StandardCharge.Period == PeriodCode.Po_Year)  
                        {  
                            Period = 1.00;  
                        }  

                        if (OccupancyCalc.OccupancyData.Gas.StandardCharge.Amount != 0)//It is known  
                        {  
                            // Example: 20p a day with the VAT flag false gives 20 × 1.05 × 365 /
                            // 100 = 76.65 before TrueRound.
                            a += Functions.TrueRound(OccupancyCalc.OccupancyData.Gas.StandardCharge.Amount * Vat * Period / pence,  
                                Functions.Divisions.DecimalPlaces.NoneZero);  
                        }  
                        else//Not known  
                        {  
                            if (OccupancyCalc.OccupancyData.Gas.UnitPrice.FollowOnUnitPrice != 0)//It is known  
                            {  

                                // With no standing charge given, one is derived from two-tier
                                // pricing: the extra price of the first-tier units over the
                                // follow-on price. Example: 100 units at 10p, follow-on 5p,
                                // monthly, VAT flag true gives 0.01 × 100 × 5 × 1 × 12 = 60. A
                                // follow-on price of 0 adds nothing.
                                a += Functions.TrueRound(  
                                    0.01 * OccupancyCalc.OccupancyData.Gas.UnitPrice.Units *  
                                              (OccupancyCalc.OccupancyData.Gas.UnitPrice.UnitPrice - OccupancyCalc.OccupancyData.Gas.UnitPrice.FollowOnUnitPrice) * Vat * Period / pence,  
                                    Functions.Divisions.DecimalPlaces.NoneZero);  
                            }  
                        }  
                    }  
                }  
            }  
            ret += a;  
            // Math.Round rounds midpoints to even by default, so 76.5 becomes 76 and 77.5 becomes
            // 78.
            return Math.Round(ret);  
        }  

        /// <summary>
        /// Adds generation boxes 252 to 254 (_OA) from section 10a and boxes 352 to 353 from 10b,
        /// then rounds to a whole number.
        /// </summary>
        public double Get_Fuelbill_Generation()  
        {  
            double ret = 0;  

            ret += OccupancyCalc.Calculation.Actual_costs_10a.Box252_OA +  
                   OccupancyCalc.Calculation.Actual_costs_10a.Box253_OA +  
                   OccupancyCalc.Calculation.Actual_costs_10a.Box254_OA;  

            ret += OccupancyCalc.Calculation.Actual_costs_10b.Box352_OA +  
                   OccupancyCalc.Calculation.Actual_costs_10b.Box353_OA;  

            return Math.Round(ret);  
        }  

        /// <summary>
        /// Returns the change in the improved calculation's total cost since the value last stored
        /// in Increment.CostChange. The base calculation's Box255 decides which section to read:
        /// 10b Box355 when it is zero, otherwise 10a Box255. With RecordNew false the call only
        /// reads the change. With RecordNew true the new total becomes the baseline for the next
        /// call. Example: stored 900, new Box255 850, so the result is -50.
        /// </summary>
        public double Costs(bool RecordNew)  
        {  
            double actualPoints = 0;  

            if (OccupancyCalc.Calculation.Actual_costs_10a.Box255 == 0)  
            {  
                actualPoints = OccupancyImproveCalc.Calculation.Actual_costs_10b.Box355 - Increment.CostChange;  
                if (RecordNew) Increment.CostChange = OccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;  
            }  
            else  
            {  
                actualPoints = OccupancyImproveCalc.Calculation.Actual_costs_10a.Box255 - Increment.CostChange;  
                if (RecordNew) Increment.CostChange = OccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;  
            }  

            return actualPoints;  
        }  

        /// <summary>
        /// Works the same way as Costs, but reads the typical-occupancy improvement calculation and
        /// keeps its own baseline in Increment.CostChangeStandard.
        /// </summary>
        public double Costs2(bool RecordNew)  
        {  
            double actualPoints = 0;  

            if (OccupancyCalc.Calculation.Actual_costs_10a.Box255 == 0)  
            {  
                actualPoints = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box355 - Increment.CostChangeStandard;  
                if (RecordNew) Increment.CostChangeStandard = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;  
            }  
            else  
            {  
                actualPoints = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.Box255 - Increment.CostChangeStandard;  
                if (RecordNew) Increment.CostChangeStandard = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;  
            }  

            return actualPoints;  
        }  

        /// <summary>
        /// Always stores the new value, so each call moves the baseline. Calling twice with no
        /// change in between gives 0 the second time. It reads 12b Box383 when the base
        /// calculation's 12a Box272 is zero, otherwise 12a Box272.
        /// </summary>
        public double CO2Points()  
        {  
            double actualPoints = 0;  

            if (OccupancyCalc.Calculation.CO2_Emissions_12a.Box272 == 0)  
            {  
                actualPoints = TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12b.Box383 - Increment.CO2Change;  
                Increment.CO2Change = TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12b.Box383;  
            }  
            else  
            {  
                actualPoints = TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12a.Box272 - Increment.CO2Change;  
                Increment.CO2Change = TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12a.Box272;  
            }  

            return actualPoints;  
        }  

        private PCDFData.PCDF.RHITarrif.RHIDetail GetRHITariff(int system, DateTime assessmentDate)  
        {  
            List<PCDFData.PCDF.RHITarrif.RHIDetail> list = null;  
            // The loop does not stop at a match. When date ranges overlap, the last tariff whose
            // inclusive range contains the date wins.
            foreach (PCDFData.PCDF.RHITarrif tarrif in PCDFData.PCDF.Instance.RHITarrifs)  
            {  
                if ((Convert.ToDateTime(tarrif.StartDate) <= assessmentDate) & (Convert.ToDateTime(tarrif.EndDate) >= assessmentDate))  
                {  
                    list = tarrif.RHIDetails;  
                }  
            }  
            //No Tarrif found; Use default  

            if (list == null)  
                list = PCDFData.PCDF.Instance.RHITarrifs[0].RHIDetails;  

            // Details are matched on the technology code as a string. Null is returned when no
            // detail has that code.
            PCDFData.PCDF.RHITarrif.RHIDetail detail =  
                list.Where(currList => currList.Technology == system.ToString()).FirstOrDefault();  
            return detail;  
        }  

        private PCDFData.PCDF.FITTarrif.FITDetail GetFITTariff(int system, DateTime assessmentDate)  
        {  
            List<PCDFData.PCDF.FITTarrif.FITDetail> list = null;  

            // Uses the same date-range scan as the RHI lookup. The last matching tariff wins, and
            // the first tariff is the fallback.
            foreach (PCDFData.PCDF.FITTarrif tarrif in PCDFData.PCDF.Instance.FITTarrifs)  
            {  
                if ((Convert.ToDateTime(tarrif.StartDate) <= assessmentDate) & (Convert.ToDateTime(tarrif.EndDate) >= assessmentDate))  
                {  
                    list = tarrif.FITDetails;  
                }  
            }  

            //No Tarrif found; Use default  
            if (list == null)  
                list = PCDFData.PCDF.Instance.FITTarrifs[0].FITDetails;  

            PCDFData.PCDF.FITTarrif.FITDetail detail =  
                list.Where(currList => currList.Technology == system.ToString()).FirstOrDefault();  

            return detail;  
        }  

        /// <summary>
        /// The first call for an option name stores the computed value as a new double option on
        /// currentRec and returns it. Later calls return the stored value instead, so a value
        /// changed on the recommendation overrides the computed default. When names repeat, the
        /// first match is used.
        /// </summary>
        private double CheckOption(double value, string optionText)  
        {  
            double val = value;  

            MeasureOption existingOption = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == optionText).FirstOrDefault();  

            if (existingOption == null)  
            {  
                existingOption = new MeasureOption(MeasureOptionType._double, optionText, value);  
                currentRec.RecommendationOptions.Add(existingOption);  
            }  
            else  
            {  
                val = Convert.ToDouble(existingOption.OptionValue);  
            }  

            return val;  
        }  

        /// <summary>
        /// Maps a cylinder volume in litres: 110 to Normal, 160 to Medium, 210 to Large. Any other
        /// value also gives Normal.
        /// </summary>
        private MyEnums.WaterEnums.WaterCylinderSize GetVolume(int value)  
        {  
            MyEnums.WaterEnums.WaterCylinderSize volumeEnum = new MyEnums.WaterEnums.WaterCylinderSize();  
            switch (value)  
            {  
                case 110:  
                    volumeEnum = MyEnums.WaterEnums.WaterCylinderSize.Normal;  
                    break;  
                case 160:  
                    volumeEnum = MyEnums.WaterEnums.WaterCylinderSize.Medium;  
                    break;  
                case 210:  
                    volumeEnum = MyEnums.WaterEnums.WaterCylinderSize.Large;  
                    break;  
                default:  
                    volumeEnum = MyEnums.WaterEnums.WaterCylinderSize.Normal;  
                    break;  

            }  

            return volumeEnum;  
        }  

        /// <summary>
        /// Null or blank text gives None, exactly "Factory" gives Foam, and any other text gives
        /// Jacket.
        /// </summary>
        private MyEnums.WaterEnums.WaterInsulationType GetInsulationType(string value)  
        {  
            MyEnums.WaterEnums.WaterInsulationType returnValue = new MyEnums.WaterEnums.WaterInsulationType();  
            if (string.IsNullOrWhiteSpace(value))  
            {  
                returnValue = MyEnums.WaterEnums.WaterInsulationType.None;  
            }  
            else  
            {  
                if (value == "Factory")  
                {  
                    returnValue = MyEnums.WaterEnums.WaterInsulationType.Foam;  
                }  
                else  
                {  
                    returnValue = MyEnums.WaterEnums.WaterInsulationType.Jacket;  
                }  
            }  
            return returnValue;  
        }  

        /// <summary>
        /// Maps an insulation thickness in millimetres to its enum value. Unlisted thicknesses fall
        /// back to _12mm, so the initial Empty value is never returned.
        /// </summary>
        private MyEnums.WaterEnums.WaterThickness GetInsulationThickness(int value)  
        {  
            MyEnums.WaterEnums.WaterThickness thicknessEnum = MyEnums.WaterEnums.WaterThickness.Empty;  
            switch (value)  
            {  
                case 12:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._12mm;  
                    break;  
                case 25:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._25mm;  
                    break;  
                case 38:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._38mm;  
                    break;  
                case 50:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._50mm;  
                    break;  
                case 80:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._80mm;  
                    break;  
                case 120:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._120mm;  
                    break;  
                case 160:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._160mm;  
                    break;  
                default:  
                    thicknessEnum = MyEnums.WaterEnums.WaterThickness._12mm;  
                    break;  
            }  

            return thicknessEnum;  
        }  
    }  
}  
