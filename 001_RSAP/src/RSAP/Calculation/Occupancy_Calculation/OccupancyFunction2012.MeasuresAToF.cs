/*
 * Applies individual improvement measures to two working copies of the survey, improveSurvey and
 * typicalImproveSurvey, and then passes each measure's improvement record to ApplyImprovement.
 * Each measure entry method stores its recommendation in currentRec, sets the record's code and
 * description, and runs a matching Upgrade_ routine on both surveys. The Upgrade_ routine then
 * changes extensions, water heating, openings or heating entries and raises flags on
 * improvementIssues. Option values such as "U Value" are read from currentRec, or added to it when
 * absent, so currentRec must be set before any Upgrade_ call. In the loft case, the first survey's
 * run seeds the option and the second survey's run reads it back.
 */
using RSAP;
using RSAP.Data;
using static RSAP.MyEnums.SurveyEnums;
using RSAP.RdSAP;
using static RSAP.MyEnums.HeatingEnums;
using RSAP.Occupancy_Assessment;
using System;
using System.Linq;
using RSAP.Calculation.Calculation_2012;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        private double Electric_kWh;
        private double Total_Electric_kWh_24;
        private double Electric_kWh_24;
        private double Electric_High_kWh;
        private double Electric_Low_kWh;
        private double Gas_kWh;
        private double Normal_Electricity;
        private double Electricity;
        private double Other;
        private double Gas;
        public double Electric_kWh_Saved;
        public double Electric_kWh_Saved_24;
        public double Electric_Low_kWh_Saved;
        public double Electric_High_kWh_Saved;
        public double Electric_kWh_SC;
        public double Electric_kWh_SCF;
        public double Community_kWh_SC;
        public double Community_kWh_SCF;
        public double Gas_kWh_Saved;
        public double Gas_kWh_SC;
        public double Gas_kWh_SCF;
        public double Other_Saved;
        public double Gas_Saved;
        public double Electricity_Saved;
        public double MicroCHPUsage;
        private Increments Increment;

        public OccupancyClass originalOccupancy;
        /// <summary>
        /// originalSurvey is only read in this code, for its addendum flags. improveSurvey and
        /// typicalImproveSurvey are the two surveys that every Upgrade_ routine here changes.
        /// </summary>
        private Survey_Class originalSurvey;
        private Survey_Class occupancySurvey;
        private Survey_Class typicalSurvey;
        private Survey_Class standardSurvey;
        private Survey_Class improveSurvey;
        private Survey_Class typicalImproveSurvey;
        public Dwelling OriginalSAPDwelling;
        /// <summary>
        /// Holds the recommendation being applied. It is overwritten at the start of each measure
        /// entry method and read by the SetupGDIP_ helpers, GetA3UValue, AddGDPIDValue and
        /// Upgrade_E2.
        /// </summary>
        private OccupancyClass.Recommendation currentRec;

        /// <summary>
        /// Loft insulation entry point. currentRec is set first because Upgrade_A reads its options
        /// through SetupGDIP_A. Both surveys are upgraded before Improve.A, now carrying code "A"
        /// and its description, goes to ApplyImprovement.
        /// </summary>
        private void A(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.A.recCode = "A";
            Improve.A.Description = "Loft insulation";
            Upgrade_A(improveSurvey);
            Upgrade_A(typicalImproveSurvey);
            ApplyImprovement(Improve.A);

        }
        /// <summary>
        /// Sets a target roof U-value on each extension that qualifies. Extensions with roof
        /// construction 7 or 3 are never touched. Construction 4 qualifies through a high existing
        /// U-value or one of a listed set of thickness codes. Construction 5 qualifies by age band
        /// alone.
        /// </summary>
        private void Upgrade_A(Survey_Class survey)
        {
            double uValue = 0.16;
            // The country default of 0.15 for country 3 and 0.16 otherwise only matters when the
            // recommendation has no "U Value" option yet. SetupGDIP_A replaces either default with
            // a stored option.
            if (survey.General.Country == 3) uValue = 0.15;

            uValue = SetupGDIP_A(uValue);

            foreach (var e in survey.Extensions)
            {
                if ((e.RoofConstruction == 7) | (e.RoofConstruction == 3))
                {
                    continue;
                }
                var bolImprove = false;
                if (e.RoofConstruction == 4)
                {
                    // A construction 4 roof whose RoofInsulation is code 3 is skipped before any
                    // U-value test.
                    if (e.RoofInsulation == 3) continue;
                    // An existing U-value above 0.3 is enough on its own. Otherwise the thickness
                    // code decides. For example, RoofUValue 0.25 with thickness code 12 qualifies,
                    // while 0.25 with a code outside the list is left alone.
                    if (e.RoofUValue > 0.3)
                    {
                        bolImprove = true;
                    }
                    else
                    {
                        switch (e.RoofInsulationThickness)
                        {
                            case 16: bolImprove = true; break;
                            case 1: bolImprove = true; break;
                            case 2: bolImprove = true; break;
                            case 12: bolImprove = true; break;
                            case 8: bolImprove = true; break;
                        }
                    }
                }
                else if (e.RoofConstruction == 5)
                {
                    // Construction 5 qualifies only for PropAge 8 or lower, whatever its current
                    // U-value.
                    if (e.PropAge <= 8) bolImprove = true;
                }

                if (bolImprove)
                {
                    // The noLoftAccess flag is raised for construction 5 or for insulation None,
                    // but the upgrade is still applied.
                    if (e.RoofConstruction == 5 | e.RoofInsulation == (int)RoofInsulationSQ.None)
                    {
                        improvementIssues.noLoftAccess = true;
                    }

                    // The known flag is set together with the value. Upgrade_A2 computes a roof
                    // U-value from AppendixS only when this flag is false, so a roof upgraded here
                    // keeps uValue if both measures run.
                    e.RoofUValueKnown = true;
                    e.RoofUValue = uValue;
                }
            }

        }
        /// <summary>
        /// Returns the default U-value and records it when the recommendation has no "U Value"
        /// option. In that case it adds "U Value" plus an "Insulation Location" of loft. If the
        /// option exists, its stored value is returned and the default is ignored. Only "U Value"
        /// is checked, so "Insulation Location" is added only together with it.
        /// </summary>
        private double SetupGDIP_A(double uValue)
        {
            double UValue = uValue;

            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();

            if (Optionresult == null)
            {
                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", UValue);
                currentRec.RecommendationOptions.Add(Optionresult);

                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._enum, "Insulation Location", (int)OccupancyClass.MeasureInsulationLocations.loft);
                currentRec.RecommendationOptions.Add(Optionresult);
            }
            else
            {
                UValue = Convert.ToDouble(Optionresult.OptionValue);
            }

            return UValue;
        }
        /// <summary>
        /// Flat roof insulation entry point. It follows the same order as the loft measure: set
        /// currentRec, upgrade both surveys, then apply Improve.A2.
        /// </summary>
        private void A2(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.A2.recCode = "A2";
            Improve.A2.Description = "Flat roof insulation";
            Upgrade_A2(improveSurvey);
            Upgrade_A2(typicalImproveSurvey);

            ApplyImprovement(Improve.A2);

        }
        /// <summary>
        /// Upgrades flat roofs whose U-value is above 0.35 to 0.18, or to the recommendation's "U
        /// Value" option. Roof construction 2 is recorded as Roof Type 1 and construction 8 as Roof
        /// Type 8.
        /// </summary>
        private void Upgrade_A2(Survey_Class survey)
        {
            double uValue = 0.18;
            int roofType = 0;

            uValue = SetupGDIP_A2(uValue);

            foreach (var e in survey.Extensions)
            {
                if ((e.RoofConstruction == 7) | (e.RoofConstruction == 3))
                {
                    continue;
                }
                var bolImprove = false;

                if (!e.RoofUValueKnown)
                {
                    // A roof with no known U-value gets one from AppendixS so the 0.35 test below
                    // has a figure to compare. RoofUValueKnown stays false here, even when no
                    // upgrade follows.
                    e.RoofUValue = AppendixS.Instance.RoofUValue(e, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, survey.General.PropertyType1 == 5);
                }

                // Example: construction 2 with an AppendixS value of 0.5 qualifies and ends at
                // 0.18 in the default case. Construction 2 at 0.30 keeps its derived value.
                if (e.RoofConstruction == 2 & e.RoofUValue > 0.35)
                {
                    bolImprove = true;
                    roofType = 1;
                }
                if (e.RoofConstruction == 8 & e.RoofUValue > 0.35)
                {
                    bolImprove = true;
                    roofType = 8;
                }

                if (bolImprove)
                {
                    // RoofUValueKnown is still false only for a roof whose value was derived at
                    // the step above. The unknown-insulation flag is therefore raised only when
                    // the surveyor gave no U-value and either insulation field is unknown.
                    if ((e.RoofInsulation == (int)RoofInsulationSQ.unknown | e.RoofInsulationThickness == (int)RoofInsulationSQ.unknown) & !e.RoofUValueKnown)
                    {
                        improvementIssues.flatRoofInsulationUnknown = true;
                    }

                    // One "Roof Type" option goes to AddXMLOption for each improved extension in
                    // each of the two surveys.
                    OccupancyClass.MeasureOption Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Roof Type", roofType);
                    AddXMLOption(Optionresult, false);

                    e.RoofUValueKnown = true;
                    e.RoofUValue = uValue;
                }
            }

        }
        /// <summary>
        /// Same seeding and read-back as SetupGDIP_A, except that the added "Insulation Location"
        /// is internal rather than loft.
        /// </summary>
        private double SetupGDIP_A2(double uValue)
        {
            double UValue = uValue;

            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();

            if (Optionresult == null)
            {
                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", UValue);
                currentRec.RecommendationOptions.Add(Optionresult);

                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._enum, "Insulation Location", (int)OccupancyClass.MeasureInsulationLocations.@internal);
                currentRec.RecommendationOptions.Add(Optionresult);
            }
            else
            {
                UValue = Convert.ToDouble(Optionresult.OptionValue);
            }

            return UValue;
        }
        /// <summary>
        /// Roof room insulation entry point. It sets currentRec, upgrades both surveys by
        /// reference, then applies Improve.A3.
        /// </summary>
        private void A3(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.A3.recCode = "A3";
            Improve.A3.Description = "Roof room insulation";
            Upgrade_A3(ref improveSurvey);
            Upgrade_A3(ref typicalImproveSurvey);

            ApplyImprovement(Improve.A3);

        }
        /// <summary>
        /// Improves roof rooms on extensions whose numeric Identifier does not exceed the survey's
        /// NumberOfExtension and whose RoofRoom flag is set. Flat roofs are skipped. An edited room
        /// has each of its eight surfaces upgraded separately. An unedited room has its surfaces
        /// built from AppendixS values and its floor area.
        /// </summary>
        private void Upgrade_A3(ref Survey_Class survey)
        {
            double uValue = 0.18;
            double ImpUValue = 0.18;
            foreach (var e in survey.Extensions)
            {
                // Resets the working value to 0.18 for each extension, because the derivation
                // branch below can leave an AppendixS value in ImpUValue.
                ImpUValue = uValue;
                var bolImprove = false;
                if (survey.Age.NumberOfExtension >=  Convert.ToInt32(e.Identifier) && e.RoofRoom)
                {
                    // Adds two blank Roof_Area entries to each of the four surface lists of an
                    // unedited room, so indexes 0 and 1 used below exist.
                    if (!e.RoofRoom_Edit)
                    {
                        e.RoofRoom_FlatCeiling.Add(new Extension_Class.Roof_Area());
                        e.RoofRoom_FlatCeiling.Add(new Extension_Class.Roof_Area());

                        e.RoofRoom_GableWall.Add(new Extension_Class.Roof_Area());
                        e.RoofRoom_GableWall.Add(new Extension_Class.Roof_Area());

                        e.RoofRoom_Slope.Add(new Extension_Class.Roof_Area());
                        e.RoofRoom_Slope.Add(new Extension_Class.Roof_Area());

                        e.RoofRoom_StudWall.Add(new Extension_Class.Roof_Area());
                        e.RoofRoom_StudWall.Add(new Extension_Class.Roof_Area());
                    }

                    if (!(e.RoofConstruction == (int)RoofConstructionSQ.Flat))
                    {
                        if (e.RoofRoom_Edit)
                        {
                            // Each surface is upgraded only when it exceeds 0.35 by more than
                            // TOLERANCE. For example, 0.50 becomes 0.18 (or the named option),
                            // while exactly 0.35 is kept. In GDIP mode the value is re-read per
                            // surface, and GetA3UValue falls back to 0.18 when the named option is
                            // absent.
                            if (e.RoofRoom_StudWall[0].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Stud Wall U Value");
                                e.RoofRoom_StudWall[0].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_StudWall[1].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Stud Wall U Value");
                                e.RoofRoom_StudWall[1].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_FlatCeiling[0].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Flat Ceiling U Value");
                                e.RoofRoom_FlatCeiling[0].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_FlatCeiling[1].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Flat Ceiling U Value");
                                e.RoofRoom_FlatCeiling[1].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_GableWall[0].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Gable Walls U Value");
                                e.RoofRoom_GableWall[0].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_GableWall[1].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Gable Walls U Value");
                                e.RoofRoom_GableWall[1].U_Value = ImpUValue;
                                bolImprove = true;
                            }

                            if (e.RoofRoom_Slope[0].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Slope U Value");
                                e.RoofRoom_Slope[0].U_Value = ImpUValue;
                                bolImprove = true;
                            }
                            if (e.RoofRoom_Slope[1].U_Value - 0.35 > TOLERANCE)
                            {
                                if (GDIPCalc) ImpUValue = GetA3UValue("Slope U Value");
                                e.RoofRoom_Slope[1].U_Value = ImpUValue;
                                bolImprove = true;
                            }

                            // Outside GDIP mode, once any surface is improved, the four named
                            // options are recorded with 0.18. AddGDPIDValue does not check for an
                            // existing name, so each qualifying extension in each survey adds
                            // another set. GetA3UValue reads the first match.
                            if (bolImprove && !GDIPCalc)
                            {
                                AddGDPIDValue("Flat Ceiling U Value", uValue.ToString());
                                AddGDPIDValue("Gable Walls U Value", uValue.ToString());
                                AddGDPIDValue("Stud Wall U Value", uValue.ToString());
                                AddGDPIDValue("Slope U Value", uValue.ToString());
                            }
                        }
                        else
                        {

                            // This branch handles a room with no surveyed surface details.
                            // Separate AppendixS roof and wall U-values decide whether each part
                            // needs insulating, and the room is marked edited so later runs take
                            // the branch above.
                            var roofRoomUValue = AppendixS.Instance.RoofRoomUValue(e, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, "Roof");
                            var roofRoomWallUValue = AppendixS.Instance.RoofRoomUValue(e, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, "Wall");

                            e.RoofRoom_Edit = true;
                            e.RoofRoom_FlatCeiling[0].Area = e.RoofRoomFloor_Area;
                            if (GDIPCalc) ImpUValue = GetA3UValue("Flat Ceiling U Value");
                            // A roof U-value already at or below 0.35 is kept in place of the
                            // target. Above it, the target applies, and roofRoomInsulationUnknown
                            // is raised when RoofRoom_Insulation is CeilingInsulation.None.
                            if (roofRoomUValue <= 0.35)
                            {
                                ImpUValue = roofRoomUValue;
                            }
                            else
                            {
                                if (e.RoofRoom_Insulation == (int)CeilingInsulation.None)
                                {
                                    improvementIssues.roofRoomInsulationUnknown = true;
                                }
                            }

                            e.RoofRoom_FlatCeiling[0].U_Value = ImpUValue;
                            var area = 0.0;
                            if (e.RoomRoofConnected)
                            {
                                // Wall area is a multiple of the square root of floor area divided
                                // by 1.5. The multiple is 8.25 when the room is connected and 11.0
                                // otherwise. Example: a 24 m² floor gives sqrt(16) = 4, so 33.0
                                // connected or 44.0 not connected.
                                area = Math.Round(8.25 * Math.Sqrt(e.RoofRoomFloor_Area / 1.5), 2);
                            }
                            else
                            {
                                area = Math.Round(11.0 * Math.Sqrt(e.RoofRoomFloor_Area / 1.5), 2);
                            }

                            // A wall U-value at or below 0.35 puts the whole area on stud wall 0
                            // at that value. Otherwise the area is split 35% stud wall, 35% slope
                            // and 30% gable, each at the target. For example, 44.0 becomes 15.4,
                            // 15.4 and 13.2.
                            if (roofRoomWallUValue <= 0.35)
                            {
                                ImpUValue = roofRoomWallUValue;
                                e.RoofRoom_StudWall[0].Area = area;
                                e.RoofRoom_StudWall[0].U_Value = ImpUValue;
                            }
                            else
                            {
                                ImpUValue = 0.18;
                                if (GDIPCalc) ImpUValue = GetA3UValue("Stud Wall U Value");
                                e.RoofRoom_StudWall[0].Area = area * 0.35;
                                e.RoofRoom_StudWall[0].U_Value = ImpUValue;
                                if (GDIPCalc) ImpUValue = GetA3UValue("Slope U Value");
                                e.RoofRoom_Slope[0].Area = area * 0.35;
                                e.RoofRoom_Slope[0].U_Value = ImpUValue;
                                if (GDIPCalc) ImpUValue = GetA3UValue("Gable Walls U Value");
                                e.RoofRoom_GableWall[0].Area = area * 0.30;
                                e.RoofRoom_GableWall[0].U_Value = ImpUValue;
                            }
                            // Unlike the edited branch, this records the four default options for
                            // every derived room outside GDIP mode, whether or not any part was
                            // below target.
                            if (!GDIPCalc)
                            {
                                AddGDPIDValue("Flat Ceiling U Value", uValue.ToString());
                                AddGDPIDValue("Gable Walls U Value", uValue.ToString());
                                AddGDPIDValue("Stud Wall U Value", uValue.ToString());
                                AddGDPIDValue("Slope U Value", uValue.ToString());
                            }
                        }
                    }
                }
            }
        }
        private void AddGDPIDValue(string name, string value)
        {
            OccupancyClass.MeasureOption Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, name, value);
            currentRec.RecommendationOptions.Add(Optionresult);
        }
        /// <summary>
        /// Returns the value of the first option with the given name, or 0.18 when none exists.
        /// </summary>
        private double GetA3UValue(string name)
        {
            double UValue = 0.18;
            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == name).FirstOrDefault();
            if (Optionresult != null)
            {
                UValue = Convert.ToDouble(Optionresult.OptionValue);
            }
            return UValue;
        }
        /// <summary>
        /// Cavity wall insulation entry point. It follows the same pattern: set currentRec, upgrade
        /// both surveys, apply Improve.B.
        /// </summary>
        private void B(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.B.recCode = "B";
            Improve.B.Description = "Cavity wall insulation";
            Upgrade_B(ref improveSurvey);
            Upgrade_B(ref typicalImproveSurvey);

            ApplyImprovement(Improve.B);

        }
        /// <summary>
        /// Fills walls in two passes over all extensions. Pass 0 handles cavity walls, main and
        /// alternative, that are unfilled or unknown and have PropAge 8 or lower. Pass 1 runs only
        /// when pass 0 filled nothing. It handles wall codes 6, 1 and 2 with PropAge 6 or lower and
        /// gives them uValue as a known U-value.
        /// </summary>
        private void Upgrade_B(ref Survey_Class survey)
        {
            double uValue = 0.80;
            uValue = SetupGDIP_B(uValue);

            var extensionToProcess = 0;

            for (var extProcess = 0; extProcess <= 1; extProcess++)
            {
                // extensionToProcess becomes non-zero as soon as pass 0 fills any wall, and this
                // return then skips pass 1.
                if (extensionToProcess != 0) return;
                foreach (var e in survey.Extensions)
                {
                    if (extProcess == 0)
                    {

                        if (e.WallConstruction == (int)WallConstructionSQ.Cavity)
                        {
                            if (e.WallInsulation == (int)WallInsulationSQ.UFilled | e.WallInsulation == (int)WallInsulationSQ.InsulationUnknown)
                            {
                                if (e.PropAge <= 8)
                                {
                                    // The issues are set up before insulation is changed to
                                    // Filled, because SetupImprovementIssues_Cavity tests the
                                    // current insulation code.
                                    SetupImprovementIssues_Cavity(e, false);

                                    e.WallInsulation = (int)WallInsulationSQ.Filled;
                                    if (e.WallUValueKnown) e.WallUValueKnown = false;
                                    // In GDIP mode the wall takes the option's U-value as known.
                                    // Otherwise the known flag stays cleared, and the AppendixS
                                    // value is computed after insulation is set to Filled. That
                                    // value is written only into the "U Value" option, not into
                                    // WallUValue.
                                    if (GDIPCalc)
                                    {
                                        e.WallUValueKnown = true;
                                        e.WallUValue = uValue;
                                    }
                                    else
                                    {
                                        // Outside GDIP mode uValue is overwritten per filled wall,
                                        // so the option ends holding the value of the last wall
                                        // processed.
                                        uValue = AppendixS.Instance.WallUValue(e, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, false);
                                        ReSetGDIP_B(uValue);
                                    }
                                    extensionToProcess = 1;
                                }
                            }
                        }


                        if (e.AltPresent)
                        {
                            if (e.AltWallConstruction == (int)AltWallConstructionSQ.Cavity)
                            {
                                if (e.AltWallInsulationType == (int)AltWallInsulationSQ.UFilled | e.AltWallInsulationType == (int)AltWallInsulationSQ.InsulationUnknown)
                                {
                                    if (e.PropAge <= 8)
                                    {
                                        SetupImprovementIssues_Cavity(e, true);

                                        e.AltWallInsulationType = (int)AltWallInsulationSQ.Filled;
                                        if (e.AltWallUValueKnown) e.AltWallUValueKnown = false;
                                        if (GDIPCalc)
                                        {
                                            e.AltWallUValueKnown = true;
                                            e.AltWallUValue = uValue;
                                        }
                                        else
                                        {
                                            uValue = AppendixS.Instance.WallUValue(e, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, true);
                                            ReSetGDIP_B(uValue);
                                        }
                                        extensionToProcess = 1;
                                    }
                                }
                            }
                        }
                    }
                    else if (extProcess == 1)
                    {
                        // Codes 1 and 2 raise stoneWalls and code 6 raises systemBuild in
                        // SetupImprovementIssues_Cavity.
                        if (e.WallConstruction == 6 | e.WallConstruction == 1 | e.WallConstruction == 2)
                        {
                            if (e.WallInsulation == (int)WallInsulationSQ.UFilled | e.WallInsulation == (int)WallInsulationSQ.InsulationUnknown)
                            {
                                if (e.PropAge <= 6)
                                {
                                    SetupImprovementIssues_Cavity(e, false);

                                    e.WallInsulation = (int)WallInsulationSQ.Filled;
                                    e.WallUValueKnown = true;
                                    e.WallUValue = uValue;
                                    extensionToProcess = 2;
                                }
                            }
                        }

                        if (e.AltPresent)
                        {
                            if (e.AltWallConstruction == 6 | e.AltWallConstruction == 1 | e.AltWallConstruction == 2)
                            {
                                if (e.AltWallInsulationType == (int)AltWallInsulationSQ.UFilled | e.AltWallInsulationType == (int)AltWallInsulationSQ.InsulationUnknown)
                                {
                                    if (e.PropAge <= 6)
                                    {
                                        SetupImprovementIssues_Cavity(e, true);

                                        e.AltWallInsulationType = (int)AltWallInsulationSQ.Filled;
                                        e.AltWallUValueKnown = true;
                                        e.AltWallUValue = uValue;
                                        extensionToProcess = 2;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Raises improvement issue flags for one wall of an extension, using the alternative
        /// wall's construction and insulation when altWall is true. PropAge always comes from the
        /// extension itself. The access, exposure and narrow cavity flags come from originalSurvey
        /// addendums, not from the survey being changed.
        /// </summary>
        private void SetupImprovementIssues_Cavity(Extension_Class ext, Boolean altWall)
        {
            var wallConstruction = ext.WallConstruction;
            var wallInsulation = ext.WallInsulation;
            if (altWall) wallConstruction = ext.AltWallConstruction;
            if (altWall) wallInsulation = ext.AltWallInsulationType;

            if (wallConstruction == 2 | wallConstruction == 1)
            {
                improvementIssues.stoneWalls = true;
            }

            if (wallConstruction == 6)
            {
                improvementIssues.systemBuild = true;
            }

            // Insulation code 5 raises cavityFillUnknown up to age band 8. Code 4 raises it only
            // for bands 7 and 8.
            if (wallInsulation == 5 & ext.PropAge <= 8)
            {
                improvementIssues.cavityFillUnknown = true;
            }

            if (wallInsulation == 4 & ext.PropAge >= 7 & ext.PropAge <= 8)
            {
                improvementIssues.cavityFillUnknown = true;
            }

            if (originalSurvey.Addendums.AddendumIssueAcess)
            {
                improvementIssues.accessIssues = true;
            }

            if (originalSurvey.Addendums.AddendumHighExp)
            {
                improvementIssues.highExposure = true;
            }

            if (originalSurvey.Addendums.AddendumNarrowCavity)
            {
                improvementIssues.narrowCavities = true;
            }
        }
        /// <summary>
        /// Same seeding and read-back as SetupGDIP_A, but only a "U Value" option is added.
        /// </summary>
        private double SetupGDIP_B(double uValue)
        {
            double UValue = uValue;


            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();

            if (Optionresult == null)
            {
                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", UValue);
                currentRec.RecommendationOptions.Add(Optionresult);
            }
            else
            {
                UValue = Convert.ToDouble(Optionresult.OptionValue);
            }
            return UValue;
        }
        /// <summary>
        /// Overwrites the first "U Value" option with a computed value and does nothing when none
        /// exists. Within Upgrade_B, SetupGDIP_B has already ensured the option exists.
        /// </summary>
        private void ReSetGDIP_B(double uValue)
        {
            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();
            if (Optionresult != null) Optionresult.OptionValue = uValue;
        }
        /// <summary>
        /// Party wall insulation entry point. It sets currentRec, upgrades both surveys, then
        /// applies Improve.B4.
        /// </summary>
        private void B4(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.B4.recCode = "B4";
            Improve.B4.Description = "Party wall insulation";
            Upgrade_B4(ref improveSurvey);
            Upgrade_B4(ref typicalImproveSurvey);

            ApplyImprovement(Improve.B4);

        }
        /// <summary>
        /// Changes every extension's cavity party wall to a filled cavity party wall and flags
        /// partyWallInsulation. SetupGDIP_B4 still seeds or reads the "U Value" option on the
        /// recommendation.
        /// </summary>
        private void Upgrade_B4(ref Survey_Class survey)
        {
            double uValue = 0.20;
            uValue = SetupGDIP_B4(uValue);

            foreach (var e in survey.Extensions)
            {
                if (e.PartyWallConstruction == (int)PartyWallConstructionSQ.CavityPartyWall)
                {
                    e.PartyWallConstruction = (int)PartyWallConstructionSQ.FilledCavityPartyWall;
                    improvementIssues.partyWallInsulation = true;
                }
            }
        }
        /// <summary>
        /// Same seeding and read-back as SetupGDIP_B.
        /// </summary>
        private double SetupGDIP_B4(double uValue)
        {
            double UValue = uValue;


            OccupancyClass.MeasureOption Optionresult = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();

            if (Optionresult == null)
            {
                Optionresult = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", UValue);
                currentRec.RecommendationOptions.Add(Optionresult);
            }
            else
            {
                UValue = Convert.ToDouble(Optionresult.OptionValue);
            }
            return UValue;
        }
        /// <summary>
        /// Hot water cylinder insulation entry point. It sets currentRec, upgrades both surveys,
        /// then applies Improve.C.
        /// </summary>
        private void C(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.C.recCode = "C";
            Improve.C.Description = "Hot water cylinder insulation";
            Upgrade_C(ref improveSurvey);
            Upgrade_C(ref typicalImproveSurvey);

            ApplyImprovement(Improve.C);

        }
        private void Upgrade_C(ref Survey_Class survey)
        {
            // Requires at least one extension, because the age band is taken from Extensions[0].
            // For cylinder size 2 with PropAge 8 or lower, ConvertNoAccess is given the water
            // heating and the occupancy dwelling's cylinder, and noCylinderAccess is raised. The
            // size test that follows reads CylinderSize after ConvertNoAccess has run.
            if (survey.WaterHeating.CylinderSize == 2 & survey.Extensions[0].PropAge <= 8)
            {
                ConvertNoAccess(survey.WaterHeating, this.OccupancySAPDwelling.Water.Cylinder);
                improvementIssues.noCylinderAccess = true;
            }

            if (!(survey.WaterHeating.CylinderSize == 1 | survey.WaterHeating.CylinderSize == 2))
            {

                // Raises insulation one step according to type and thickness code. Type 1 becomes
                // type 3 with thickness 5. Type 2 goes from thickness 1 to 3 or from 2 to 4. Type
                // 3 goes from thickness 1 or 2 to 5, or from 3 or 4 to 6. Any other type or
                // thickness is left as it is.
                switch (survey.WaterHeating.CylinderInsulationType)
                {
                    case 1:
                        survey.WaterHeating.CylinderInsulationType = 3;
                        survey.WaterHeating.CylinderInsulationThickness = 5;
                        break;
                    case 2:
                        // The two tests run in sequence, but thickness 1 becomes 3, so it cannot
                        // also match the test for 2.
                        if (survey.WaterHeating.CylinderInsulationThickness == 1)
                        {
                            survey.WaterHeating.CylinderInsulationThickness = 3;
                        }
                        if (survey.WaterHeating.CylinderInsulationThickness == 2)
                        {
                            survey.WaterHeating.CylinderInsulationThickness = 4;
                        }
                        break;
                    case 3:
                        switch (survey.WaterHeating.CylinderInsulationThickness)
                        {
                            case 1:
                            case 2:
                                survey.WaterHeating.CylinderInsulationThickness = 5;
                                break;
                            case 3:
                            case 4:
                                survey.WaterHeating.CylinderInsulationThickness = 6;
                                break;
                        }

                        break;
                }
            }

        }
        /// <summary>
        /// Draught proofing entry point. It sets currentRec, upgrades both surveys, then applies
        /// Improve.D.
        /// </summary>
        private void D(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.D.recCode = "D";
            Improve.D.Description = "Draught proofing";
            Upgrade_D(ref improveSurvey);
            Upgrade_D(ref typicalImproveSurvey);

            ApplyImprovement(Improve.D);

        }
        private void Upgrade_D(ref Survey_Class survey)
        {
            // Sets draught proofing to 100% only when it falls short of 100 by more than
            // TOLERANCE. For example, 95 becomes 100, and 100 is left unchanged.
            if (100 - survey.Openings.PercentDraughtProofed > TOLERANCE)
            {
                survey.Openings.PercentDraughtProofed = 100;
            }
        }
        /// <summary>
        /// Energy efficient lighting entry point. Only the improveSurvey call passes true, so the
        /// lighting energy override is computed once, while both surveys get the outlet count
        /// changes.
        /// </summary>
        private void E2(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.E2.recCode = "E2";
            Improve.E2.Description = "Energy Efficient Luminaires";
            Upgrade_E2(ref improveSurvey, true);
            Upgrade_E2(ref typicalImproveSurvey, false);
            ApplyImprovement(Improve.E2);
        }
        private void Upgrade_E2(ref Survey_Class survey, bool actualOccupancy)
        {
            int removedValue = 0;
            int addedValue = 0;
            int removedAverageWattage = 0;
            int addedAverageWattage = 0;
            double usagePerDay = 0;
            int daysUsed = 0;
            // Options that are absent leave their value at zero, which makes the saving zero. Both
            // spellings of the usage option name are accepted.
            foreach (var option in currentRec.RecommendationOptions)
            {
                switch (option.OptionName)
                {
                    case "Fittings Removed":
                        removedValue = Convert.ToInt32(option.OptionValue);
                        break;
                    case "Fittings Added":
                        addedValue = Convert.ToInt32(option.OptionValue);
                        break;
                    case "Current Average Wattage":
                        removedAverageWattage = Convert.ToInt32(option.OptionValue);
                        break;
                    case "New Average Wattage":
                        addedAverageWattage = Convert.ToInt32(option.OptionValue);
                        break;
                    case "Usage Per Day":
                    case "Useage Per Day":
                        var time = option.OptionValue.ToString();
                        // Usage given as hours:minutes is turned into decimal hours. For example,
                        // "2:30" gives 2 + 30/60 = 2.5.
                        if (time.Contains(":"))
                        {
                            var times = time.Split(":".ToCharArray());
                            usagePerDay = double.Parse(times[0]);
                            usagePerDay += double.Parse(times[1]) / 60;
                        }
                        else
                        {
                            usagePerDay = Convert.ToDouble(option.OptionValue);
                        }
                        break;
                    case "Days Used Per Year":
                        daysUsed = Convert.ToInt32(option.OptionValue);
                        break;
                }
            }

            // The fixed outlet count changes by the net difference, while the low energy count
            // rises by the full number added. For example, removing 10 and adding 8 lowers the
            // total by 2 and raises the low energy count by 8.
            survey.Renewable.FixedLightingOutletsCount += addedValue - removedValue;
            survey.Renewable.LowEnergyFixedLightingOutlets += addedValue;

            if (actualOccupancy)
            {
                var currentkwh = removedValue * removedAverageWattage;
                var newkwh = addedValue * addedAverageWattage;
                // Example: 10 fittings at 60 W removed and 10 at 8 W added give 600 − 80 = 520.
                // Then 0.0008 × 520 × 2.5 hours × 365 days = 379.6, which is subtracted from the
                // EL value currently held by OccupancyImproveCalc's AppendixL.
                var savingkwh = 0.0008 * (currentkwh - newkwh) * usagePerDay * daysUsed;
                OccupancyImproveCalc.OccupancyData.LowEnergyLightsOverride = (this.OccupancyImproveCalc.Calculation.Internal_gains.AppendixL.EL - savingkwh);
            }
        }
        /// <summary>
        /// Circulation pump entry point. It sets currentRec, upgrades both surveys, then applies
        /// Improve.EP.
        /// </summary>
        private void EP(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.EP.recCode = "EP";
            Improve.EP.Description = "Circulation pump";
            Upgrade_EP(ref improveSurvey);
            Upgrade_EP(ref typicalImproveSurvey);

            ApplyImprovement(Improve.EP);

        }

        /// <summary>
        /// Sets every main heating entry's PumpAge to Only_3_3_later_pump.
        /// </summary>
        private void Upgrade_EP(ref Survey_Class survey)
        {
            foreach (var m in survey.MainHeating)
            {
                if (m.PumpAge != (int)PumpAgeSQ.Only_3_3_later_pump)
                {
                    m.PumpAge = (int)PumpAgeSQ.Only_3_3_later_pump;
                }
            }
        }
        /// <summary>
        /// Cylinder thermostat entry point. It sets currentRec, upgrades both surveys, then applies
        /// Improve.F.
        /// </summary>
        private void F(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.F.recCode = "F";
            Improve.F.Description = "Cylinder Thermostat";
            Upgrade_F(ref improveSurvey);
            Upgrade_F(ref typicalImproveSurvey);

            ApplyImprovement(Improve.F);

        }

        /// <summary>
        /// Adds a cylinder thermostat whatever the cylinder size, and flags noCylinderAccess when
        /// CylinderSize is 2.
        /// </summary>
        private void Upgrade_F(ref Survey_Class survey)
        {
            survey.WaterHeating.CylinderThermostat = true;
            if (survey.WaterHeating.CylinderSize == 2)
            {
                improvementIssues.noCylinderAccess = true;
            }
        }
        /// <summary>
        /// Wet central heating controls entry point. It sets currentRec, runs Upgrade_G on both
        /// surveys, then applies Improve.G.
        /// </summary>
        private void G(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.G.recCode = "G";
            Improve.G.Description = "Heating controls for wet central heating system";
            Upgrade_G(ref improveSurvey);
            Upgrade_G(ref typicalImproveSurvey);

            ApplyImprovement(Improve.G);

        }
    }
}
