/*
 * Turns the results of an improved typical-occupancy calculation into per-fuel energy and cost
 * totals, and tracks how much each applied measure saves. Each method reads the 9a/9b energy boxes
 * or the 10a/10b cost boxes from TypicalOccupancyImproveCalc.Calculation, keeps the boxes whose
 * system fuel in TypicalSAPImprove matches its fuel, and sums them. A call with a null Measure
 * stores the sum as the baseline. A later call with a Measure adds (stored value minus new value)
 * times Measure.InUseOA to the matching _Saved field, then overwrites the stored value. Each
 * method therefore needs one null call first, then one call per measure after the calculation has
 * been redone, because every saving is measured against the state left by the previous call.
 */
using System; using System.Data; using System.Linq; using Newtonsoft.Json;  using System.Collections.Generic; using RSAP.Calculation.Calculation_2012; using RSAP.Calculation.SAP2012Classes; using System.Windows; using System.Xml; using RSAP.Occupancy_Assessment; namespace RSAP.Calculation.Occupancy_Calculation {
public partial class OccupancyFunction2012
{

    #region Calculation

    /// <summary>
    /// Splits electricity use into two rate parts for each end use, then stores either one total
    /// (when FuelBillInfo is nonzero) or a low/high pair with renewable shares added, booking
    /// weighted savings against the previous call. Most splits multiply a source box by a share and
    /// keep the remainder as the other part. Besides the savings fields, it writes
    /// SecHeating.SAPTableCode and Calc9a.Box231_corrected.
    /// </summary>
    private void Get_Electricity_kWh(RSAP.Calculation.Other_Classes.Measure Measure)
    {
        double kWh_24 = 0d;
        double low_kWh = 0d;
        double high_kWh = 0d;
        double sh_H_rate = 0d;
        double sh_H_kWh = 0d;
        double sh_L_kWh = 0d;
        double sh2_H_rate = 0d;
        double sh2_H_kWh = 0d;
        double sh2_L_kWh = 0d;
        double wh_H_kWh = 0;
        double wh_L_kWh = 0;
        double wh_H_rate = 0;
        double sp_L_rate = 0;
        double imm_H_kWh = 0;
        double imm_L_kWh = 0;
        double imm_L_rate = 0;
        double sp_H_kWh = 0;
        double sp_L_kWh = 0;
        double lina_kWh = 0;
        double lina_H_kWh = 0;
        double lina_L_rate = 0;
        double lga_kWh = 0;
        double lga_H_kWh = 0;
        double lga_L_rate = 0;
        double ced_kWh = 0;
        double ced_H_kWh = 0;
        double ced_L_rate = 0;
        double induction_kWh = 0;
        double induction_H_kWh = 0;
        double induction_L_rate = 0;
        double pump_kWh = 0;
        double pump_H_kWh = 0;
        double pump_L_rate = 0;
        double MEV_kWh = 0;
        double MEV_H_kWh = 0;
        double MEV_L_rate = 0;
        double microchp_H_kWh = 0;
        double microchp_L_kWh = 0;
        double microchp_L_rate = 0;
        double hp_L_kWh = 0;
        double hp_H_kWh = 0;
        Energy_Requirements_9a2012 Calc9a = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a;
        // The fuel test lowercases the name and checks for a substring, so any fuel name that
        // contains "electricity" in any letter case counts as electric here.
        if (TypicalSAPImprove.MainHeating.Fuel.ToLower().Contains("electricity"))
        {
            sh_H_rate = Get_High_Tariff(TypicalSAPImprove.MainHeating.SAPTableCode);


            // A nonzero table code takes its share from Get_High_Tariff. With code zero, a
            // heat-pump group gets a fixed 0.8, and any other group keeps the Get_High_Tariff
            // result for code zero from the line above.
            if (TypicalSAPImprove.MainHeating.SAPTableCode != 0)
            {
                sh_H_rate = Get_High_Tariff(TypicalSAPImprove.MainHeating.SAPTableCode);
            }
            else if (TypicalSAPImprove.MainHeating.SGroup.Contains("Heat pumps"))
            {
                sh_H_rate = 0.8d;
            }

            // Both accumulators start at zero, so this is a plain split. For example, Box211 =
            // 10000 kWh at a share of 0.8 gives sh_H_kWh 8000 and sh_L_kWh 2000.
            sh_H_kWh = sh_H_kWh + Calc9a.Box211 * sh_H_rate;
            sh_L_kWh = sh_L_kWh + (Calc9a.Box211 - sh_H_kWh);
        }

        // The second main system counts only when it is included and its fuel is non-null and
        // electric. Box213 is then split the same way as Box211.
        if ( TypicalSAPImprove.IncludeMainHeating2)
        {
            if (TypicalSAPImprove.MainHeating2.Fuel is object)
            {
                if (TypicalSAPImprove.MainHeating2.Fuel.ToLower().Contains("electricity"))
                {
                    sh2_H_rate = Get_High_Tariff(TypicalSAPImprove.MainHeating2.SAPTableCode);
                    sh2_H_kWh = sh2_H_kWh + Calc9a.Box213 * sh2_H_rate;
                    sh2_L_kWh = sh2_L_kWh + (Calc9a.Box213 - sh2_H_kWh);
                }
            }
        }

        // A blank secondary fuel with a nonzero Box215 is treated as electric, so that demand
        // still gets a tariff split.
        string wh_fuel = TypicalSAPImprove.SecHeating.Fuel;

        if (string.IsNullOrWhiteSpace(wh_fuel) & Calc9a.Box215 != 0d)
        {
            wh_fuel = "electricity";
        }
        if (!string.IsNullOrWhiteSpace(wh_fuel) && wh_fuel.ToLower().Contains("electricity"))
        {

            // The default 691 is written into the input object, so it stays on TypicalSAPImprove
            // for later calls and for other methods that read this table code.
            if (TypicalSAPImprove.SecHeating.SAPTableCode == 0)
                TypicalSAPImprove.SecHeating.SAPTableCode = 691;

            wh_H_rate = Get_High_Tariff(TypicalSAPImprove.SecHeating.SAPTableCode);

            // The share applies to Box215 and 9b Box309 together. For example, 1000 + 200 kWh at a
            // share of 0.5 gives wh_H_kWh 600 and wh_L_kWh 600.
            wh_H_kWh += (Calc9a.Box215 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box309) * wh_H_rate;
            wh_L_kWh += (Calc9a.Box215 + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box309 - wh_H_kWh);
        }




        // Water splits need a non-null water fuel. For electric water, the Get_Summer_Low share is
        // clamped at zero, and the weighted part of Box219 goes to sp_H_kWh while the rest goes to
        // sp_L_kWh.
        if (TypicalSAPImprove.Water.Fuel is object)
        {
            if (TypicalSAPImprove.Water.Fuel.ToLower().Contains("electricity"))
            {
                double daySummerL = Get_Summer_Low();

                if (daySummerL < 0)
                    daySummerL = 0;

                sp_L_rate = daySummerL;

                sp_H_kWh += Calc9a.Box219 * sp_L_rate;
                sp_L_kWh += Calc9a.Box219 - sp_H_kWh;
            }

            // The immersion split runs whenever Box219Imm is nonzero and the water fuel is
            // non-null, whether or not that fuel is electric. It uses the same clamped
            // Get_Summer_Low share.
            if (Calc9a.Box219Imm != 0d)
            {
                double daySummerLo = Get_Summer_Low();

                if (daySummerLo < 0)
                    daySummerLo = 0;

                 imm_L_rate = daySummerLo;

                
                imm_H_kWh = imm_H_kWh + Calc9a.Box219Imm * imm_L_rate;
                imm_L_kWh = imm_L_kWh + (Calc9a.Box219Imm - imm_H_kWh);
            }
        }





        // Tariff tests here and below use exact, case-sensitive equality. Only "10-hour tariff"
        // gets 0.8; any other string, including null, gets 0.9. For example, Box219a = 500 on
        // another tariff gives lina_kWh 450 and lina_H_kWh 50. At the totals, lina_kWh is summed
        // into high_kWh and lina_H_kWh into low_kWh, and ced, induction, pump and lga follow the
        // same routing.
        if (Calc9a.Box219a != 0d)
        {

            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                lina_L_rate = 0.8d;
            }
            else
            {
                lina_L_rate = 0.9d;
            }
            lina_kWh = Calc9a.Box219a * lina_L_rate; ;
            lina_H_kWh = Calc9a.Box219a - lina_kWh;
        }



        // Box231 only gates this block. The amounts come from Box230a, which uses shares of 0.58
        // or 0.71, and from Box230b to Box230h, which use 0.8 or 0.9. For example, Box230a = 100
        // on a 10-hour tariff gives 58 and 42.
        if (Calc9a.Box231 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                lga_L_rate = 0.58d;
            }
            else
            {
                lga_L_rate = 0.71d;
            }

            double lgaLED_kWh = 0;
            double lgaLED_H_kWh = 0;

            lgaLED_kWh = Calc9a.Box230a * lga_L_rate;
            lgaLED_H_kWh = Calc9a.Box230a - lgaLED_kWh;

            // Box231_corrected is written back onto Calc9a. After this call it holds the sum of
            // Box230b to Box230h for any later reader of that object.
            Calc9a.Box231_corrected = Calc9a.Box230b + Calc9a.Box230c + Calc9a.Box230d + Calc9a.Box230e + Calc9a.Box230f + Calc9a.Box230g + Calc9a.Box230h;


            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                lga_L_rate = 0.8d;
            }
            else
            {
                lga_L_rate = 0.9d;
            }
            lga_kWh = Calc9a.Box231_corrected * lga_L_rate;
            lga_H_kWh = Calc9a.Box231_corrected - lga_kWh;

            // The Box230a parts are folded into the lga totals, so lga_kWh and lga_H_kWh carry all
            // of this block.
            lga_kWh = lga_kWh + lgaLED_kWh;
            lga_H_kWh = lga_H_kWh + lgaLED_H_kWh;

        }

        // The 9b value Box331 is added to the same lga totals with the same tariff share. It runs
        // whether or not the 9a block above ran.
        if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box331 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                lga_L_rate = 0.8d;
            }
            else
            {
                lga_L_rate = 0.9d;
            }
            lga_kWh = lga_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box331 * lga_L_rate;
            lga_H_kWh = lga_H_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box331 - lga_kWh;
        }

        // Box232 and then 9b Box332 accumulate into the ced pair, each with the 0.8/0.9 tariff
        // share.
        if (Calc9a.Box232 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                ced_L_rate = 0.8d;
            }
            else
            {
                ced_L_rate = 0.9d;
            }
            ced_kWh = Calc9a.Box232 * ced_L_rate;
            ced_H_kWh = Calc9a.Box232 - ced_kWh;
        }
        if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                ced_L_rate = 0.8d;
            }
            else
            {
                ced_L_rate = 0.9d;
            }
            ced_kWh = ced_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332 * ced_L_rate;
            ced_H_kWh = ced_H_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332 - ced_kWh;
        }

        // Box232a and then 9b Box332a accumulate into the induction pair in the same way.
        if (Calc9a.Box232a != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                induction_L_rate = 0.8d;
            }
            else
            {
                induction_L_rate = 0.9d;
            }
            induction_kWh = Calc9a.Box232a * induction_L_rate;
            induction_H_kWh = Calc9a.Box232a - induction_kWh;
        }
       
        if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332a != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                induction_L_rate = 0.8d;
            }
            else
            {
                induction_L_rate = 0.9d;
            }
            induction_kWh = induction_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332a * induction_L_rate;
            induction_H_kWh = induction_H_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332a - induction_kWh;
        }

        // Both boxes are compared by absolute value against TOLERANCE, so the block is skipped
        // only when both are within TOLERANCE of zero.
        if (Math.Abs(Calc9a.Box232b) > TOLERANCE || Math.Abs(TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332b) > TOLERANCE)
        {


            // For range cookers the share depends on the tariff: standard or 24-hour gives 0,
            // 7-hour gives 0.71 and 10-hour gives 0.76. A null tariff maps to "". Any unlisted
            // string matches no case and leaves pump_L_rate at 0, so all of this use goes to
            // pump_H_kWh.
            if (typicalAssessmentClass.CookerType == OccupancyClass.CookerType.Range_All_Year | typicalAssessmentClass.CookerType == OccupancyClass.CookerType.Range_Winter)
            {
                switch (TypicalSAPImprove.MainHeating.ElectricityTariff ?? "")
                {
                    case "standard tariff":
                        {
                            pump_L_rate = 0.0d;
                            break;
                        }

                    case "7-hour tariff":
                        {
                            pump_L_rate = 0.71d;
                            break;
                        }

                    case "10-hour tariff":
                        {
                            pump_L_rate = 0.76d;
                            break;
                        }

                    case "24-hour tariff":
                        {
                            pump_L_rate = 0.0d;
                            break;
                        }
                }
            }
            else
            {
                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
                {
                    pump_L_rate = 0.8d;
                }
                else
                {
                    pump_L_rate = 0.9d;
                }
            }
            // Only the three electric cooking-fuel values record the split. Any other cooking fuel
            // leaves pump_kWh and pump_H_kWh at zero even after the share was chosen.
            if (typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Electric | typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Always_Electric | typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Gas_Electric)
            {
                pump_kWh = (Calc9a.Box232b + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332b) * pump_L_rate;
                pump_H_kWh = Calc9a.Box232b + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box332b - pump_kWh;
            }
        }

        // The MEV, microchp and hp pairs are left out of the low/high sums below. They are used
        // only in the bill-info branch to form the single total.
        if (Calc9a.Box233 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                MEV_L_rate = 0.8d;
            }
            else
            {
                MEV_L_rate = 0.9d;
            }
            MEV_kWh = Calc9a.Box233 * MEV_L_rate;
            MEV_H_kWh = Calc9a.Box233 - MEV_kWh;
        }
        if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                MEV_L_rate = 0.8d;
            }
            else
            {
                MEV_L_rate = 0.9d;
            }
            MEV_kWh = MEV_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333 * MEV_L_rate;
            MEV_H_kWh = MEV_H_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333 - MEV_kWh;
        }

        if (Calc9a.Box234 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                microchp_L_rate = 0.8d;
            }
            else
            {
                microchp_L_rate = 0.9d;
            }
            microchp_L_kWh = microchp_L_kWh + Calc9a.Box234 * microchp_L_rate;
            microchp_H_kWh = microchp_H_kWh + Calc9a.Box234 - microchp_L_kWh;
        }
        if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334 != 0d)
        {
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                microchp_L_rate = 0.8d;
            }
            else
            {
                microchp_L_rate = 0.9d;
            }
            microchp_L_kWh = microchp_L_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334 * microchp_L_rate;
            microchp_H_kWh = microchp_H_kWh + TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334 - microchp_L_kWh;
        }


        // This reuses pump_L_rate. The pump split is already computed, so overwriting the rate
        // here does not change it.
        if (Calc9a.Box235 != 0d)
        {

            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
            {
                pump_L_rate = 0.8d;
            }
            else
            {
                pump_L_rate = 0.9d;
            }

            hp_L_kWh = hp_L_kWh + Calc9a.Box235 * pump_L_rate;
            hp_H_kWh = hp_H_kWh + Calc9a.Box235 - hp_L_kWh;

        }



        // These sums cover every split except MEV, microchp and hp, with the rate-weighted part of
        // each lighting-to-pump pair going to high_kWh.
        high_kWh = sh_H_kWh + sh2_H_kWh + wh_H_kWh + sp_H_kWh + imm_H_kWh + lina_kWh + ced_kWh + induction_kWh + pump_kWh + lga_kWh;
        low_kWh = sh_L_kWh + sh2_L_kWh + wh_L_kWh + sp_L_kWh + imm_L_kWh + lina_H_kWh + ced_H_kWh + induction_H_kWh + pump_H_kWh + lga_H_kWh;

        // With bill info present, only one electricity total is kept. Any low/high pair stored by
        // an earlier call in the other branch is booked as a saving in full and cleared, so no
        // stale split stays behind.
        if (TypicalOccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo != 0)
        {
            // 61(60)



            if (Electric_Low_kWh != 0d)
            {
                Electric_Low_kWh_Saved = Electric_Low_kWh_Saved + Electric_Low_kWh * Measure.InUseOA;
                Electric_Low_kWh = 0d;
            }
            if (Electric_High_kWh != 0d)
            {
                Electric_High_kWh_Saved = Electric_High_kWh_Saved + Electric_High_kWh * Measure.InUseOA;
                Electric_High_kWh = 0d;
            }


            // The single total adds both rate parts of every use, including the MEV, microchp and
            // hp pairs left out of the sums above.
            low_kWh = low_kWh + high_kWh;
            low_kWh = low_kWh + MEV_kWh + MEV_H_kWh + microchp_L_kWh + microchp_H_kWh + hp_L_kWh + hp_H_kWh;



            // Subtracting both parts of the ced, induction, pump, lga, MEV, microchp and hp pairs
            // leaves only the sh, sh2, wh, sp, imm and lina pairs in kWh_24.
            if (TypicalSAPImprove.MainHeating.ElectricityTariff == "24-hour tariff")
            {
                kWh_24 = low_kWh - (ced_kWh + induction_kWh + pump_kWh + lga_kWh + MEV_kWh + microchp_L_kWh + hp_L_kWh) - (ced_H_kWh + induction_H_kWh + pump_H_kWh + lga_H_kWh + MEV_H_kWh + microchp_H_kWh + hp_H_kWh);
            }

            // A null Measure stores the baseline. The 24-hour figure is also copied into
            // Total_Electric_kWh_24, which measure calls leave unchanged.
            if (Measure is null)
            {
                Electric_kWh = low_kWh;
                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "24-hour tariff")
                {
                    Electric_kWh_24 = kWh_24;
                    Total_Electric_kWh_24 = kWh_24;
                }
            }
            else
            {
                // The saving is the drop from the stored total. For example, stored 5000, new 4200
                // and InUseOA 0.5 add 400 to Electric_kWh_Saved.
                Electric_kWh_Saved = Electric_kWh_Saved + (Electric_kWh - low_kWh) * Measure.InUseOA;
                Electric_kWh = low_kWh;

                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "24-hour tariff")
                {
                    Electric_kWh_Saved_24 = Electric_kWh_Saved_24 + (Electric_kWh_24 - kWh_24) * Measure.InUseOA;
                    Electric_kWh_24 = kWh_24;
                }
            }
        }
        else
        {
            // Without bill info, a single total stored by an earlier call is booked as a saving
            // and cleared. If PV or wind is present and the measure code is not "U" or "V2", half
            // the PV amount or 0.3 of the wind amount, times InUseOA, is taken back off the
            // saving.
            if (Electric_kWh != 0d)
            {
                Electric_kWh_Saved = Electric_kWh_Saved + Electric_kWh * Measure.InUseOA;
                Electric_kWh = 0d;
                if (TypicalSAPImprove.Renewable.Photovoltaic.Inlcude)
                {
                    if (Measure is object && Measure.recCode != "U")
                    {
                        // Box233 from 9a is used when nonzero, otherwise 9b Box333. The wind block
                        // below falls back from Box234 to Box334 the same way.
                        var elecPV = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box233;
                        if (elecPV == 0d)
                            elecPV = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333;

                        Electric_kWh_Saved = Electric_kWh_Saved + 0d - 0.5d * elecPV * Measure.InUseOA;
                    }
                }
                if (TypicalSAPImprove.Renewable.WindTurbine.Inlcude)
                {
                    if (Measure is object && Measure.recCode != "V2")
                    {
                        var elecwind = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box234;
                        if (elecwind == 0d)
                            elecwind = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334;

                        Electric_kWh_Saved = Electric_kWh_Saved + 0d - 0.3d * elecwind * Measure.InUseOA;
                    }
                }
            }

            // Half of pv_rate is added across the two totals: 0.1 and 0.4 on a 10-hour tariff,
            // otherwise 0.05 and 0.45. For example, pv_rate 2000 on a 7-hour tariff adds 100 to
            // low_kWh and 900 to high_kWh. Measure "U" subtracts 0.5 × pv_rate × InUseOA from the
            // saving.
            if (TypicalSAPImprove.Renewable.Photovoltaic.Inlcude)
            {
                double pv_rate = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box233;

                if (pv_rate == 0d)
                    pv_rate = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333;

                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
                {
                    low_kWh = low_kWh + 0.1d * pv_rate;
                    high_kWh = high_kWh + 0.4d * pv_rate;
                }
                else
                {
                    low_kWh = low_kWh + 0.05d * pv_rate;
                    high_kWh = high_kWh + 0.45d * pv_rate;
                }
                if (Measure is object && Measure.recCode == "U")
                {
                    Electric_kWh_Saved = Electric_kWh_Saved + 0d - 0.5d * pv_rate * Measure.InUseOA;
                }
            }

            // 0.7 of wind_rate is added across the two totals: 0.14 and 0.56 on a 10-hour tariff,
            // otherwise 0.07 and 0.63. Measure "V2" subtracts 0.3 × wind_rate × InUseOA from the
            // saving.
            if (TypicalSAPImprove.Renewable.WindTurbine.Inlcude)
            {
                double wind_rate = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box234;

                if (wind_rate == 0d)
                    wind_rate = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334;


                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
                {
                    low_kWh = low_kWh + 0.14d * wind_rate;
                    high_kWh = high_kWh + 0.56d * wind_rate;
                }
                else
                {
                    low_kWh = low_kWh + 0.07d * wind_rate;
                    high_kWh = high_kWh + 0.63d * wind_rate;
                }
                if (Measure is object && Measure.recCode == "V2")
                {
                    Electric_kWh_Saved = Electric_kWh_Saved + 0d - 0.3d * wind_rate * Measure.InUseOA;
                }
            }
            // MicroCHPUsage keeps the Box235 value from the previous call. A measure books 0.6 of
            // the drop. For example, 1000 falling to 600 gives micro_diff 240, which is then
            // multiplied by InUseOA. Then 0.4 of Box235 is added to the totals: 0.08 and 0.32 on a
            // 10-hour tariff, otherwise 0.04 and 0.36.
            if (TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235 != 0d)
            {
                if (Measure is null)
                {
                    MicroCHPUsage = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                }
                else
                {
                    var micro_diff = 0.6d * (MicroCHPUsage - TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235);
                    MicroCHPUsage = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                    Electric_kWh_Saved = Electric_kWh_Saved + micro_diff * Measure.InUseOA;
                }


                if (TypicalSAPImprove.MainHeating.ElectricityTariff == "10-hour tariff")
                {
                    low_kWh = low_kWh + 0.08d * TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                    high_kWh = high_kWh + 0.32d * TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                }
                else
                {
                    low_kWh = low_kWh + 0.04d * TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                    high_kWh = high_kWh + 0.36d * TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235;
                }
            }
            else if (MicroCHPUsage != 0d)
            {
                Electric_kWh_Saved = Electric_kWh_Saved + 0.6d * MicroCHPUsage * Measure.InUseOA;
                MicroCHPUsage = 0d;
            }

            // 62.
            if (Measure is null)
            {
                Electric_Low_kWh = low_kWh;
                Electric_High_kWh = high_kWh;
            }
            else
            {
                Electric_Low_kWh_Saved = Electric_Low_kWh_Saved + (Electric_Low_kWh - low_kWh) * Measure.InUseOA;
                Electric_High_kWh_Saved = Electric_High_kWh_Saved + (Electric_High_kWh - high_kWh) * Measure.InUseOA;

                Electric_Low_kWh = low_kWh;
                Electric_High_kWh = high_kWh;

            }

        }

        // Runs after either branch. A stored standard charge below the current one sets
        // Electric_kWh_SCF to -InUseOA; one above it sets +InUseOA; an equal charge leaves the
        // flag unchanged. The flag is overwritten, not accumulated, and the stored charge is
        // always resynced.
        if (Measure is null)
        {
            Electric_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;
        }
        else if (Electric_kWh_SC < TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity)
        {
            Electric_kWh_SCF = 0d - Measure.InUseOA;
            Electric_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;
        }
        else if (Electric_kWh_SC > TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity)
        {
            Electric_kWh_SCF = Measure.InUseOA;
            Electric_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;
        }
    }

    /// <summary>
    /// Sums electricity cost boxes from 10a and 10b into one figure, which includes the electricity
    /// standard charge. Fuel tests here use exact, case-sensitive equality with "Electricity",
    /// unlike the substring test in Get_Electricity_kWh.
    /// </summary>
    private void Get_Electricity(RSAP.Calculation.Other_Classes.Measure Measure)
    {
        // This is calculated in cell r65 and contains electricuty values only.

        // From 2012

        double num = 0d;
        Actual_costs_10a2012 costs_10a = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a;

        if (TypicalSAPImprove.MainHeating.Fuel == "Electricity")
        {
            num = num + costs_10a.Box240;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340a;
        }

        // Each of the four community heat sources adds its own 10b box, Box340b to Box340e, when
        // its fuel is "Electricity".
        if (TypicalSAPImprove.MainHeating.CommunityH.HeatSource1.Fuel == "Electricity")
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340b;
        if (TypicalSAPImprove.MainHeating.CommunityH.HeatSource2.Fuel == "Electricity")
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340c;
        if (TypicalSAPImprove.MainHeating.CommunityH.HeatSource3.Fuel == "Electricity")
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340d;
        if (TypicalSAPImprove.MainHeating.CommunityH.HeatSource4.Fuel == "Electricity")
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340e;


        if (TypicalSAPImprove.MainHeating2.Fuel == "Electricity")
        {
            num = num + costs_10a.Box241;
        }

        // & binds tighter than |, so this reads as fuel equals "Electricity", or a blank fuel with
        // a nonzero Box242. This matches the blank-fuel rule in Get_Electricity_kWh.
        if (TypicalSAPImprove.SecHeating.Fuel == "Electricity" | string.IsNullOrWhiteSpace(TypicalSAPImprove.SecHeating.Fuel) & costs_10a.Box242 != 0d)
        {
            num = num + costs_10a.Box242;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box341;
        }
        // Electric water adds Box247 plus 10b Box342a to Box342e and Box347.
        if (TypicalSAPImprove.Water.Fuel == "Electricity")
        {
            num = num + costs_10a.Box247;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342a;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342b;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342c;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342d;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342e;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box347;
        }

        // From here on, the boxes are added without any fuel test, together with the electricity
        // standard charge at the end.
        num = num + costs_10a.Box245;
        num = num + costs_10a.Box246;
        num = num + costs_10a.Box247Imm;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box345;
        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box346;

        num = num + costs_10a.Box247a;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box347a;

        num = num + costs_10a.Box248;
        num = num + costs_10a.Box249;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box349;

        num = num + costs_10a.Box250;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box350;

        num = num + costs_10a.Box250a;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box350a;
        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box350b;

        num = num + costs_10a.Box250b;

        num = num + costs_10a.Box252_OA;
        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box352_OA;
        num = num + costs_10a.Box253_OA;
        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box353_OA;
        num = num + costs_10a.Box254_OA;

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;

        // The baseline call also sets Normal_Electricity. Measure calls never change it, so it
        // keeps the cost from before any measure.
        if (Measure is null)
        {
            Electricity = num;
            Normal_Electricity = num;
        }
        else
        {
            Electricity_Saved = Electricity_Saved + (Electricity - num) * Measure.InUseOA;
            Electricity = num;
        }
    }

    /// <summary>
    /// Tracks changes to the community standard charge. A rise gives a negative fraction scaled by
    /// half of InUseOA. For example, stored 50, current 100 and InUseOA 1 give (50 − 100) / 100 × 1
    /// / 2 = −0.25. A fall sets a flat +InUseOA / 2. An equal charge changes nothing.
    /// </summary>
    private void Get_Community_SFC(RSAP.Calculation.Other_Classes.Measure Measure)
    {
        if (Measure is null)
        {
            Community_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community;
        }
        else if (Community_kWh_SC < TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community)
        {
            Community_kWh_SCF = (Community_kWh_SC - TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community) / TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community * Measure.InUseOA / 2d;
            Community_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community;
        }
        else if (Community_kWh_SC > TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community)
        {
            Community_kWh_SCF =  Measure.InUseOA / 2d;
            Community_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Community;
        }
    }

    /// <summary>
    /// Sums 10a cost boxes for systems whose fuel is exactly "mains gas", plus the gas standard
    /// charge. The second main system also counts when its fuel is "LPG subject to Special
    /// Condition 18".
    /// </summary>
    private void Get_Gas(RSAP.Calculation.Other_Classes.Measure Measure)
    {

        // From 2012

        double num = 0d;
        Actual_costs_10a2012 costs_10a = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a;

        if (TypicalSAPImprove.MainHeating.Fuel == "mains gas")
        {
            num = num + costs_10a.Box240;
        }

        if (TypicalSAPImprove.MainHeating2.Fuel == "mains gas" | TypicalSAPImprove.MainHeating2.Fuel == "LPG subject to Special Condition 18")
        {
            num = num + costs_10a.Box241;
        }

        if (TypicalSAPImprove.SecHeating.Fuel == "mains gas")
        {
            num = num + costs_10a.Box242;
        }

        if (TypicalSAPImprove.Water.Fuel == "mains gas")
        {
            num = num + costs_10a.Box247;
        }

        // The cooking test here reads occupancyAssessmentClass, and only Gas_Electric cooking adds
        // Box250c.
        if (occupancyAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Gas_Electric)
        {
            num = num + costs_10a.Box250c;
        }

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;


        if (Measure is null)
        {
            Gas = num;
        }
        else
        {
            Gas_Saved = Gas_Saved + (Gas - num) * Measure.InUseOA;
            Gas = num;
        }
    }
    /// <summary>
    /// Sums 9a energy boxes for systems whose fuel is exactly "mains gas". Gas and Always_Gas
    /// cooking add Box232b, and Gas_Electric cooking adds Box232c. The baseline call also stores
    /// the gas standard charge. Measure calls book the kWh drop and set Gas_kWh_SCF to −InUseOA or
    /// +InUseOA when the charge rose or fell, the same way as for electricity.
    /// </summary>
    private void Get_Gas_kWh(RSAP.Calculation.Other_Classes.Measure Measure)
    {
        // This is in column E/22. But before we look at column F.

        double num = 0d;
        Energy_Requirements_9a2012 typSapImprove = TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a;

        if (TypicalSAPImprove.MainHeating.Fuel == "mains gas")
        {
            num = num + typSapImprove.Box211;
        }
        if (TypicalSAPImprove.MainHeating2.Fuel == "mains gas")
        {
            num = num + typSapImprove.Box213;
        }
        if (TypicalSAPImprove.SecHeating.Fuel == "mains gas")
        {
            num = num + typSapImprove.Box215;
        }
        if (TypicalSAPImprove.Water.Fuel == "mains gas")
        {
            num = num + typSapImprove.Box219;
        }

        if (typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Gas | typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Always_Gas)
        {
            num = num + typSapImprove.Box232b;
        }
        if (typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Gas_Electric)
        {
            num = num + typSapImprove.Box232c;
        }

        if (Measure is null)
        {
            Gas_kWh = num;
            Gas_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;
        }
        else
        {
            Gas_kWh_Saved = Gas_kWh_Saved + (Gas_kWh - num) * Measure.InUseOA;
            Gas_kWh = num;

            if (Gas_kWh_SC < TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas)
            {
                Gas_kWh_SCF = 0d - Measure.InUseOA;
                Gas_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;
            }
            else if (Gas_kWh_SC > TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas)
            {
                Gas_kWh_SCF = Measure.InUseOA;
                Gas_kWh_SC = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;
            }
        }
    }
    /// <summary>
    /// Sums the cost boxes for systems whose fuel is non-null and is neither "mains gas" nor
    /// "Electricity", plus the other-fuel standard charge. These exclusions mirror the fuel strings
    /// matched in Get_Gas and Get_Electricity.
    /// </summary>
    private void Get_Other(RSAP.Calculation.Other_Classes.Measure Measure)
    {
        // From 2012

        double num = 0d;
        Actual_costs_10a2012 costs_10a = TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a;

        // & does not short-circuit. A null fuel passes both inequality tests but fails the is
        // object test, so systems with no fuel are left out.
        if ((TypicalSAPImprove.MainHeating.Fuel != "mains gas") & TypicalSAPImprove.MainHeating.Fuel != "Electricity" & TypicalSAPImprove.MainHeating.Fuel is object)
        {
            num = num + costs_10a.Box240;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340a;
        }

        // Box340b is added whenever the community has additional heat sources, whatever their
        // fuels.
        if (TypicalSAPImprove.MainHeating.CommunityH.NoOfAdditionalHeatSources > 0)
        {
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box340b;
        }

        // LPG subject to Special Condition 18 is excluded here because Get_Gas already counts it
        // for the second main system.
        if ((TypicalSAPImprove.MainHeating2.Fuel != "mains gas") & TypicalSAPImprove.MainHeating2.Fuel != "Electricity" & TypicalSAPImprove.MainHeating2.Fuel != "LPG subject to Special Condition 18" & TypicalSAPImprove.MainHeating2.Fuel is object)
        {
            num = num + costs_10a.Box241;
        }
        if ((TypicalSAPImprove.SecHeating.Fuel != "mains gas") & TypicalSAPImprove.SecHeating.Fuel != "Electricity" & TypicalSAPImprove.SecHeating.Fuel is object)
        {
            num = num + costs_10a.Box242;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box341;
        }
        if ((TypicalSAPImprove.Water.Fuel != "mains gas") & TypicalSAPImprove.Water.Fuel != "Electricity" & TypicalSAPImprove.Water.Fuel is object)
        {
            num = num + costs_10a.Box247;
            num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342a;

            // Box342b is included only when the community has additional heat sources.
            if (TypicalSAPImprove.MainHeating.CommunityH.NoOfAdditionalHeatSources > 0)
            {
                num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box342b;
            }
        }

        // Only Always_Solid cooking adds Box250b to this total.
        if (typicalAssessmentClass.CookingFuel == OccupancyClass.CookingFuel.Always_Solid)
        {
            num = num + costs_10a.Box250b;
        }

        num = num + TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Other;


        if (Measure is null)
        {
            Other = num;
        }
        else
        {
            Other_Saved = Other_Saved + (Other - num) * Measure.InUseOA;
            Other = num;
        }

    }
    #endregion

  
}
}
