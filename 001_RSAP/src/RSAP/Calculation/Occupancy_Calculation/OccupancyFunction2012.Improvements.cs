/*
 * Runs the improvement-measure stage of an occupancy assessment. GetImprovements runs the improved
 * and typical calculations and takes the headline cost and CO2 figures from one of two worksheet
 * sections. It then reshapes joined "+" recommendation codes and, for each code in the improvement
 * list, finds the matching recommendation and hands it to CalcImp, which dispatches it to the
 * method named after the code. ApplyImprovement turns the surveys into SAP dwellings, aligns
 * electricity bill settings with the improved tariff, and records the measure's cost, CO2 and
 * savings figures. The remaining helpers deep-copy occupancy objects and write room-heater
 * overrides and room-based heating fractions into a survey.
 */
using Newtonsoft.Json;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.Occupancy_Calculation;
using RSAP.Calculation.Other_Classes;
using RSAP.Occupancy_Assessment;
using RSAP.RdSAP;
using System;
using System.Linq;
using RSAP.PCDFData;
using RSAP.Calculation.GDIP;
using System.Collections.Generic;
using RSAP.Calculation.RdSAPtoSAP;
using System.Xml.Serialization;
using System.IO;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {

        /// <summary>
        /// Records one measure: converts the surveys to SAP dwellings, wires them into both improve
        /// calculations, then fills the measure's cost and CO2 changes before adding it to the
        /// results and running the Green Deal step on it.
        /// </summary>
        private void ApplyImprovement(Measure Improvement)
        {
            Improvement.Include = true;

            // Adds an integer "Lifetime" option whose value comes from the measure's Green Deal n
            // value.
            OccupancyClass.MeasureOption includeMeasure = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Lifetime", Improvement.GreenDeal.n);
            AddXMLOption(includeMeasure, true);

            // GetDwelling.originalSurvey is read during conversion, so it is set to originalSurvey
            // before the occupancy and original conversions and switched to typicalImproveSurvey
            // only for the typical conversion; changing this order changes which survey each
            // dwelling is converted against.
            GetDwelling.originalSurvey = originalSurvey;
            OccupancySAPImprove = GetDwelling.Convert_2_SAP(improveSurvey);
            OriginalSAPDwelling = GetDwelling.Convert_2_SAP(originalSurvey);

            GetDwelling.originalSurvey = typicalImproveSurvey;
            TypicalSAPImprove = GetDwelling.Convert_2_SAP(typicalImproveSurvey);

            // Both calculations follow the improved occupancy dwelling's electricity tariff, not
            // the typical dwelling's own, so both share the same single-rate or dual-rate bill
            // layout.
            CorrectTariff(ref this.OccupancyImproveCalc.OccupancyData, OccupancySAPImprove.MainHeating.ElectricityTariff);
            CorrectTariff(ref this.TypicalOccupancyImproveCalc.OccupancyData, TypicalSAPImprove.MainHeating.ElectricityTariff);

            OccupancyImproveCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            OccupancyImproveCalc.Dwelling = OccupancySAPImprove;
            // Costs(true) is called only after this calculation has both dwellings assigned; the
            // sign is flipped, so with InUseOA 0.8 and a cost of 100 the change is -80.
            Improvement.CostChangeOA = 0 - Improvement.InUseOA * Costs(true);

            TypicalOccupancyImproveCalc.OriginalSAPDwelling = OriginalSAPDwelling;
            TypicalOccupancyImproveCalc.Dwelling = TypicalSAPImprove;
            // Same pattern for the typical calculation, using Costs2 once its dwellings are set.
            Improvement.CostChange = 0 - Improvement.InUseOA * Costs2(true);
            Improvement.CO2Change = CO2Points();

            // Savings runs before the measure is added to the results, and GetGreenDealCalc runs
            // last on that same instance.
            Savings(Improvement);
            calculationResults.Improvements.Add(Improvement);
            GetGreenDealCalc(ref Improvement);
        }

        /// <summary>
        /// Sets the bill-information state of the single-rate and low/high-rate electricity entries
        /// to match the tariff. The comparison is exact and case-sensitive, so any other string,
        /// including a null tariff, takes the dual-rate branch.
        /// </summary>
        private void CorrectTariff(ref OccupancyAssessmentClasses occupancyData, string tariff)
        {
            // Single-rate: acts only while the single-rate entry is NotPresent; it becomes
            // NotAvailable and both split-rate entries become NotPresent. If it already holds
            // another state, all three are left unchanged.
            if (tariff == "standard tariff")
            {
                if (occupancyData.Electricity.FuelBillInfo == OccupancyClass.FuelBillInformation.NotPresent)
                {
                    occupancyData.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    occupancyData.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
                    occupancyData.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
                }
            }
            else
            {
                // Dual-rate: any state other than NotPresent on the single-rate entry, including
                // entered bill data, is replaced by NotPresent, and the low and high entries
                // become NotAvailable.
                if (occupancyData.Electricity.FuelBillInfo != OccupancyClass.FuelBillInformation.NotPresent)
                {
                    occupancyData.Electricity.FuelBillInfo = OccupancyClass.FuelBillInformation.NotPresent;
                    occupancyData.Electricity_Low.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                    occupancyData.Electricity_High.FuelBillInfo = OccupancyClass.FuelBillInformation.NotAvailable;
                }
            }
        }

        /// <summary>
        /// Drives the improvement stage: loads improvement details, runs both improve calculations,
        /// records the increment figures, runs the fuel getters, normalises joined codes, then
        /// calculates each listed recommendation in list order.
        /// </summary>
        private void GetImprovements()
        {
            Functions.GetImprovementDetails(PCDFData.PCDF.Instance.Table181s, Improve, true);

            OccupancyImprove_Calc();
            TypicalImprove_Calc();

            // The test reads the base OccupancyCalc, but the figures come from the improve
            // calculations. A zero Box255 in section 10a selects section 10b (Box355) and the 12b
            // CO2 box instead.
            if (OccupancyCalc.Calculation.Actual_costs_10a.Box255 == 0)
            {
                Increment.CostChange = this.OccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;
                Increment.CostChangeStandard = this.TypicalOccupancyImproveCalc.Calculation.Actual_costs_10b.Box355;
                Increment.CO2Change = TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12b.Box383;
            }
            else
            {
                // Otherwise section 10a supplies both costs and 12a supplies CO2. CO2 always comes
                // from the typical calculation.
                Increment.CostChange = this.OccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;
                Increment.CostChangeStandard = this.TypicalOccupancyImproveCalc.Calculation.Actual_costs_10a.Box255;
                Increment.CO2Change = this.TypicalOccupancyImproveCalc.Calculation.CO2_Emissions_12a.Box272;

            }

            Get_Electricity(null);
            Get_Gas(null);
            Get_Other(null);
            Get_Electricity_kWh(null);
            Get_Gas_kWh(null);
            Get_Community_SFC(null);
            Get_Other_kWh(null);

            // Both steps must run before the loop. Outside GDIP mode the first joined entry is
            // dropped. The first T2 entry in the GDIP data is split, so each part can be found by
            // an exact code match.
            RemoveJoinedT2Occupancy();

            SplitT2();

            ImpList = Functions.SetupImpList(false);

            // A code with no matching recommendation is skipped. If several entries share a code,
            // FirstOrDefault means only the first is calculated. GDIP mode also ignores cancelled
            // entries.
            foreach (string recCode in ImpList)
            {
                OccupancyClass.Recommendation recommend = null;
                if (!GDIPCalc) recommend = originalOccupancy.Recommends.Where(recList => recList.RecommendationCode == recCode).FirstOrDefault();
                else recommend = gdipData.Recommends.Where(recList => recList.RecommendationCode == recCode && recList.Cancelled == false).FirstOrDefault();

                if (recommend != null)
                {
                    // The option lists are created here when null so the per-code methods can add
                    // to them. This also covers the T2 entry created by SplitT2, which has no
                    // lists of its own.
                    if (recommend.RecommendationOptions == null) recommend.RecommendationOptions = new List<OccupancyClass.MeasureOption>();
                    if (recommend.RecommendationXMLOptions == null) recommend.RecommendationXMLOptions = new List<OccupancyClass.MeasureOption>();
                    CalcImp(recommend);
                }
            }
        }



        /// <summary>
        /// Outside GDIP mode, removes the first recommendation whose code contains "+". If there is
        /// none, Remove is passed null.
        /// </summary>
        private void RemoveJoinedT2Occupancy()
        {
            if (!GDIPCalc)
            {
                OccupancyClass.Recommendation recommend = originalOccupancy.Recommends.Where(recList => recList.RecommendationCode.Contains("+")).FirstOrDefault();
                originalOccupancy.Recommends.Remove(recommend);
            }
        }

        /// <summary>
        /// Works on gdipData whether or not GDIPCalc is set. Only the first uncancelled
        /// recommendation containing "T2" is looked at.
        /// </summary>
        private void SplitT2()
        {

            OccupancyClass.Recommendation recommend = gdipData.Recommends.Where(recList => recList.RecommendationCode.Contains("T2") && recList.Cancelled == false).FirstOrDefault();
            if (recommend != null)
            {
                if (recommend.RecommendationCode.Contains("+"))
                {
                    // Keeps the text before the first "+" in place; for example "W1+T2" becomes
                    // "W1" and a separate "T2" entry is appended.
                    string rec1 = recommend.RecommendationCode.Substring(0, recommend.RecommendationCode.IndexOf("+"));
                    recommend.RecommendationCode = rec1;

                    OccupancyClass.Recommendation newRecommend = new OccupancyClass.Recommendation();
                    newRecommend.RecommendationCode = "T2";
                    gdipData.Recommends.Add(newRecommend);
                }
            }
        }


        

        /// <summary>
        /// Dispatches on exact, case-sensitive code equality. A code matches at most one literal,
        /// so at most one method runs, and a code with no branch does nothing.
        /// </summary>
        private void CalcImp(OccupancyClass.Recommendation Rec)
        {
            if (Rec.RecommendationCode.Equals("A"))
            {
                A(Rec);
            }

            if (Rec.RecommendationCode.Equals("A2"))
            {
                A2(Rec);
            }

            if (Rec.RecommendationCode.Equals("A3"))
            {
                A3(Rec);
            }

            if (Rec.RecommendationCode.Equals("B"))
            {
                B(Rec);
            }

            if (Rec.RecommendationCode.Equals("Q2"))
            {
                Q2(Rec);
            }

            if (Rec.RecommendationCode.Equals("B4"))
            {
                B4(Rec);
            }

            if (Rec.RecommendationCode.Equals("Q"))
            {
                Q(Rec);
            }

            if (Rec.RecommendationCode.Equals("Q1"))
            {
                Q1(Rec);
            }

            if (Rec.RecommendationCode.Equals("W1"))
            {
                W1(Rec);
            }

            if (Rec.RecommendationCode.Equals("W2"))
            {
                W2(Rec);
            }

            if (Rec.RecommendationCode.Equals("D"))
            {
                D(Rec);
            }
            if (Rec.RecommendationCode.Equals("E2"))
            {
                E2(Rec);
            }

            if (Rec.RecommendationCode.Equals("C"))
            {
                C(Rec);
            }

            if (Rec.RecommendationCode.Equals("F"))
            {
                F(Rec);
            }
            if (Rec.RecommendationCode.Equals("G"))
            {
                G(Rec);
            }

            if (Rec.RecommendationCode.Equals("H"))
            {
                H(Rec);
            }

            if (Rec.RecommendationCode.Equals("I"))
            {
                I(Rec);
            }

            if (Rec.RecommendationCode.Equals("S"))
            {
                S(Rec);
            }

            if (Rec.RecommendationCode.Equals("T"))
            {
                T(Rec);
            }

            if (Rec.RecommendationCode.Equals("T2"))
            {
                T2(Rec);
            }

            if (Rec.RecommendationCode.Equals("R"))
            {
                R(Rec);
            }

            if (Rec.RecommendationCode.Equals("J"))
            {
                J(Rec);
            }

            if (Rec.RecommendationCode.Equals("K"))
            {
                K(Rec);
            }

            if (Rec.RecommendationCode.Equals("L"))
            {
                L(Rec);
            }
            if (Rec.RecommendationCode.Equals("L2"))
            {
                L2(Rec);
            }
            if (Rec.RecommendationCode.Equals("M"))
            {
                M(Rec);
            }

            if (Rec.RecommendationCode.Equals("Z1"))
            {
                Z1(Rec);
            }

            if (Rec.RecommendationCode.Equals("Z4"))
            {
                Z4(Rec);
            }

            if (Rec.RecommendationCode.Equals("Z3"))
            {
                Z3(Rec);
            }

            if (Rec.RecommendationCode.Equals("EP"))
            {
                EP(Rec);
            }
            if (Rec.RecommendationCode.Equals("N"))
            {
                N(Rec);
            }

            if (Rec.RecommendationCode.Equals("Y"))
            {
                Y(Rec);
            }

            if (Rec.RecommendationCode.Equals("Y2"))
            {
                Y2(Rec);
            }

            if (Rec.RecommendationCode.Equals("O"))
            {
                O(Rec);
            }

            if (Rec.RecommendationCode.Equals("O2"))
            {
                O2(Rec);
            }

            if (Rec.RecommendationCode.Equals("O3"))
            {
                O3(Rec);
            }

            if (Rec.RecommendationCode.Equals("P"))
            {
                P(Rec);
            }

            if (Rec.RecommendationCode.Equals("X"))
            {
                X(Rec);
            }

            if (Rec.RecommendationCode.Equals("U"))
            {
                U(Rec);
            }

            if (Rec.RecommendationCode.Equals("V2"))
            {
                V2(Rec);
            }

        }

        /// <summary>
        /// Returns a deep copy made by a DataContractSerializer round trip through memory, so
        /// changes to the copy do not reach the source's serialized members.
        /// </summary>
        private OccupancyClass CopyOccupancy(OccupancyClass Occ)
        {
            OccupancyClass newOcc = null;
            System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(OccupancyClass));
            MemoryStream memoryStream = new MemoryStream();
            ser.WriteObject(memoryStream, Occ);
            // Rewinds the stream after writing; without it ReadObject would start at the end of
            // the data.
            memoryStream.Position = 0;
            newOcc = (OccupancyClass)ser.ReadObject(memoryStream);

            return newOcc;
        }
        /// <summary>
        /// Same serializer round trip for the assessment data type.
        /// </summary>
        private OccupancyAssessmentClasses CopyOccupancyAssessmentClass(OccupancyAssessmentClasses Occ)
        {
            OccupancyAssessmentClasses newOcc = null;
            System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(OccupancyAssessmentClasses));
            MemoryStream memoryStream = new MemoryStream();
            ser.WriteObject(memoryStream, Occ);
            memoryStream.Position = 0;
            newOcc = (OccupancyAssessmentClasses)ser.ReadObject(memoryStream);

            return newOcc;
        }
  



        /// <summary>
        /// Writes the room-heater overrides from the occupancy data into its survey and derives the
        /// secondary-heating fraction and second-main-system fraction from the per-room heating
        /// flags. The override, secondary fraction and habitable room count are stored in
        /// _OccupancyClass. The survey returned is the one held by RdSAPOccupancy, changed in
        /// place.
        /// </summary>
        private Survey_Class Occupany_Convert(OccupancyClass RdSAPOccupancy, ref OccupancyAssessmentClasses _OccupancyClass)
        {

            Survey_Class Survey = RdSAPOccupancy.Survey;

            if (RdSAPOccupancy.MainHeating1 == OccupancyClass.HeatingOveride.RoomHeat)
            {
                Survey.MainHeating[0].Present = true;
                Survey.MainHeating[0].Fuel = (int)RdSAPOccupancy.MainFuel;
                Survey.MainHeating[0].SAPCode = RdSAPOccupancy.MainRoomHeater;
                // The room-heater SAP code decides the controls code: 691, 693 and 694 get 2602
                // and every other code gets 2601.
                switch (Survey.MainHeating[0].SAPCode)
                {
                    case 691:
                    case 693:
                    case 694:
                        {
                            Survey.MainHeating[0].ControlsCode = 2602;
                            break;
                        }

                    default:
                        {
                            Survey.MainHeating[0].ControlsCode = 2601;
                            break;
                        }
                }
            }

            // Same override for the second main system, using the second fuel and heater at index
            // 1.
            if (RdSAPOccupancy.MainHeating2 == OccupancyClass.HeatingOveride.RoomHeat)
            {
                Survey.MainHeating[1].Present = true;
                Survey.MainHeating[1].Fuel = (int)RdSAPOccupancy.MainFuel2;
                Survey.MainHeating[1].SAPCode = RdSAPOccupancy.Main2RoomHeater;
                switch (Survey.MainHeating[1].SAPCode)
                {
                    case 691:
                    case 693:
                    case 694:
                        {
                            Survey.MainHeating[1].ControlsCode = 2602;
                            break;
                        }

                    default:
                        {
                            Survey.MainHeating[1].ControlsCode = 2601;
                            break;
                        }
                }
            }


            if (RdSAPOccupancy.SecondaryHeating == OccupancyClass.HeatingOveride.RoomHeat)
            {
                Survey.SecondaryHeating.Fuel = (int)RdSAPOccupancy.SecFuel;
                Survey.SecondaryHeating.Code = RdSAPOccupancy.SecondaryHeater;
                Survey.SecondaryHeating.Present = true;
            }

            // The override is copied whatever its value; only RoomHeat and None change the
            // survey's secondary heating, and any other value leaves it as surveyed.
            _OccupancyClass.SecondaryHeating = RdSAPOccupancy.SecondaryHeating;

            if (RdSAPOccupancy.SecondaryHeating == OccupancyClass.HeatingOveride.None)
            {
                Survey.SecondaryHeating.Fuel = 0;
                Survey.SecondaryHeating.Code = 0;
                Survey.SecondaryHeating.Present = false;
            }


            // The first listed room is treated as the living room: it only supplies
            // SecondaryHeatingLivingRoom and adds nothing to the fraction.
            double rooms1 = 0;
            bool livingRoom = true;

            foreach (OccupancyClass.RoomHeating room in RdSAPOccupancy.HeatingByRooms)
            {
                double a = 0;

                if (livingRoom)
                {
                    _OccupancyClass.SecondaryHeatingLivingRoom = room.HeatingBySecondary;
                    livingRoom = false;

                }
                else
                {
                    // Each other room heated by secondary alone adds 0.25 / (MHabRooms - 1); with
                    // 6 habitable rooms and three such rooms the total is 3 × 0.05 = 0.15.
                    if (room.HeatingBySecondary && !room.HeatingByMain && !room.HeatingByMain2)
                    {
                        a = 0.25 / (RdSAPOccupancy.Survey.Age.MHabRooms - 1);
                    }
                    else
                    {
                        a = 0;
                    }
                }
                rooms1 += a;

            }
            _OccupancyClass.SecondaryHeatingFraction = Math.Round(rooms1, 2);

            // Weighted share of heated rooms served by the second main system; an empty room list
            // gives 0 / 0.5 = 0.
            double rooms2 = 0;
            int count = 0;

            livingRoom = true;

            for (int i = 0; i <= RdSAPOccupancy.HeatingByRooms.Count - 1; i++)
            {
                double b = 0;
                // The living room weighs 1.5 and every other room 1.
                if (livingRoom)
                {
                    b = 1.5;
                    livingRoom = false;
                }
                else
                {
                    b = 1;
                }
                // Unheated rooms weigh 0 and are not counted. A heated room is counted only if
                // main or second main heats it, and its weight is halved when both do and halved
                // again when it is partially heated.
                if (!RdSAPOccupancy.HeatingByRooms[i].NotHeated)
                {

                    if (RdSAPOccupancy.HeatingByRooms[i].HeatingByMain || RdSAPOccupancy.HeatingByRooms[i].HeatingByMain2)
                    {
                        count += 1;
                    }

                    if (RdSAPOccupancy.HeatingByRooms[i].HeatingByMain && RdSAPOccupancy.HeatingByRooms[i].HeatingByMain2)
                    {
                        b *= 0.5;
                    }

                    if (RdSAPOccupancy.HeatingByRooms[i].PartiallyHeated == true)
                    {
                        b *= 0.5;
                    }
                }
                else
                {
                    b = 0;
                }
                // At 25 or more habitable rooms, the extra rooms beyond 25 are added to both the
                // last room's weight and the count. They reach rooms2 only when that last room has
                // the second system.
                if (i == (RdSAPOccupancy.HeatingByRooms.Count - 1) && RdSAPOccupancy.Survey.Age.MHabRooms >= 25)
                {
                    b += RdSAPOccupancy.Survey.Age.MHabRooms - 25;
                    count += RdSAPOccupancy.Survey.Age.MHabRooms - 25;
                }

                if (RdSAPOccupancy.HeatingByRooms[i].HeatingByMain2)
                {
                    rooms2 += b;
                }


            }

            _OccupancyClass.TotalHabitableRooms = RdSAPOccupancy.Survey.Age.MHabRooms;
            // The 0.5 added to count matches the living room's extra half weight. Example: a
            // living room on main only, a room on second main only, a room on both and a partially
            // heated room on second main give count 4 and rooms2 1 + 0.5 + 0.5 = 2, so 2 / 4.5
            // rounds to 0.44.
            Survey.MainHeating[1].Fraction = Math.Round(rooms2 / (count + 0.5), 2);

            return Survey;
        }
    }
}
