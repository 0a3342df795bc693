/*
 * Applies a set of dwelling improvement measures to working copies of a survey. Each entry method
 * (U, V2, W1, W2, X, Y, Y2, Z1) stores its recommendation in currentRec, labels its Improve entry,
 * runs the matching Upgrade_* method on improveSurvey and typicalImproveSurvey (and, for Y, Y2 and
 * Z1, on originalSurvey too), then calls ApplyImprovement. The SetupGDIP_* and CheckOptionU
 * helpers look up a named option on currentRec: a value already stored there wins, otherwise the
 * default is added as a new option, so the second survey pass reads back what the first pass
 * added. currentRec must therefore be set before any Upgrade_* method that reads options runs. The
 * photovoltaic and wind measures then pass the improved calculation's results to SetupFIT, and the
 * heat pump measure sets a tariff override and finishes with SetupRHI_HeatPump.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Occupancy_Assessment;
using RSAP.RdSAP;
using RSAP.Calculation.Other_Classes;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Data;
using RSAP.Calculation.Calculation_2012;
using RSAP.MyEnums;
using static RSAP.RdSAP.Survey_Class.HeaderFunctions_Class;
using static RSAP.Calculation.Other_Classes.HeaderFunctions_Class;
using static RSAP.Calculation.RdSAPtoSAP.RdSAP_TO_SAP;
using static RSAP.Calculation.GDIP.GDIPClass;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        private void Upgrade_T2(ref Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            bool hasRecomm = false;
            OccupancyClass.Recommendation thisRe = null;

            if (GDIPCalc)
            {
                // FirstOrDefault yields null when no recommendation has one of the three codes,
                // and in that case the survey is left untouched.
                thisRe = gdipData.Recommends.Where(recList => (recList.RecommendationCode == "T"
                    | recList.RecommendationCode == "S" | recList.RecommendationCode == "I")).FirstOrDefault();
            }
            else
            {
                thisRe = originalOccupancy.Recommends.Where(recList => (recList.RecommendationCode == "T"
                    | recList.RecommendationCode == "S" | recList.RecommendationCode == "I")).FirstOrDefault();
            }

            if (thisRe != null)
                hasRecomm = true;

            if (hasRecomm == true)
            {
                // The measure is still applied without mains gas; the missing supply is only
                // recorded in improvementIssues.
                if (!survey.OtherDetails.MainGas)
                    improvementIssues.mainGasNeeded = true;

                heating.HasFGHRS = true;

                // Fuel code 1 selects index 694001 and every other fuel code selects 694002.
                if (heating.Fuel == 1)
                    heating.FGHRSIndexNum = 694001;
                else
                    heating.FGHRSIndexNum = 694002;
            }
        }

        /// <summary>
        /// Photovoltaics measure. After both surveys are upgraded and the improvement is applied,
        /// it gathers the inputs for SetupFIT from the improved calculation: the original SAP band,
        /// the total peak power and the generated energy.
        /// </summary>
        private void U(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.U.recCode = "U";
            Improve.U.Description = "Photovoltaics";
            Upgrade_U(ref improveSurvey);
            Upgrade_U(ref typicalImproveSurvey);

            OccupancyImproveCalc.OccupancyData.U_Included = true;
            TypicalOccupancyImproveCalc.OccupancyData.U_Included = true;

            ApplyImprovement(Improve.U);

            // The band comes from SAP_rating_11a, falling back to 11b when 11a is blank or
            // whitespace.
            string origBand = EPCCalc.Calculation.SAP_rating_11a.SAPBand;
            if (String.IsNullOrWhiteSpace(origBand))
                origBand = EPCCalc.Calculation.SAP_rating_11b.SAPBand;

            // Only the first two arrays are summed. A third array, if present, adds nothing to
            // peakPower.
            double peakPower = improveSurvey.Renewable.PVArray[0].PeakPower;
            if (improveSurvey.Renewable.PVArray.Count > 1)
                peakPower += improveSurvey.Renewable.PVArray[1].PeakPower;
            // The box value is negated and rounded, so -1234.4 becomes 1234. If the 9a value
            // rounds to zero, the 9b box is used instead.
            double currentEnergy = Math.Round(0 - OccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box233_OA);
            if (currentEnergy == 0)
                currentEnergy = Math.Round(0 - OccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box333_OA);

            SetupFIT((int)Optionality.Allocations.PV, origBand, peakPower, Convert.ToInt32(currentEnergy));
        }

        /// <summary>
        /// Decides whether PV is added and sizes it. Eligibility needs PropertyType1 of 1, 2 or 5,
        /// a first extension whose roof construction is not InsulatedAssumed, and no PV supply
        /// already present. It also needs an estimated usable roof area of at least 10 m², built up
        /// from every extension.
        /// </summary>
        private void Upgrade_U(ref Survey_Class survey)
        {
            bool upgraded = false;
            if (survey.General.PropertyType1 == 1 | survey.General.PropertyType1 == 2 | survey.General.PropertyType1 == 5)
            {
                // Only the first extension's roof construction is tested for eligibility. All
                // extensions contribute to the area total below.
                if (survey.Extensions[0].RoofConstruction != (int)RoofConstruction.InsulatedAssumed)
                {
                    if (!survey.Renewable.PhotovoltaicSupplyPresent)
                        upgraded = true;
                }
            }

            double roofArea = 0;
            foreach (var extns in survey.Extensions)
            {
                string extId = extns.Identifier;
                // Takes the area of the first roof in the original SAP dwelling whose extension
                // number matches and whose type does not contain "Roof Room". FirstOrDefault gives
                // 0 when there is none. Convert.ToInt32 throws on an identifier that is not
                // numeric.
                double loftArea = (from searchRoofs in OriginalSAPDwelling.Roofs
                                   where (searchRoofs.ExtensionNo == Convert.ToInt32(extId)
                                   & !(searchRoofs.Type.Contains("Roof Room")))
                                   select searchRoofs.Area).FirstOrDefault();

                if (extns.RoofRoom)
                    loftArea += extns.RoofRoomFloor_Area;

                // Halving keeps only half of the combined loft and roof room floor area. A zero
                // area stays zero.
                if (loftArea > 0)
                    loftArea /= 2;

                switch (extns.RoofConstruction)
                {
                    case (int)RoofConstruction.Pitched_WithLoft:
                    case (int)RoofConstruction.Pitched_WithLoft_Insulated:
                    case (int)RoofConstruction.Pitched_WithLoft_Insulated_At_Rafters:
                        // Pitched lofts turn plan area into slope area by dividing by cos 35°
                        // (about 0.819). For example, a halved plan area of 30 m² becomes about
                        // 36.6 m².
                        roofArea += loftArea / Math.Cos(35 * Math.PI / 180);
                        break;
                    // Extensions that already have a room in the roof add no area at all.
                    case (int)RoofConstruction.Pitched_ExistingRoomInRoof:
                    case (int)RoofConstruction.Pitched_ExistingRoomInRoof_Insulated:
                    case (int)RoofConstruction.Pitched_ExistingRoomInRoof_InsulatedAtRafters:
                        break;
                    default:
                        roofArea += loftArea;
                        break;
                }
            }
            // Below 10 m² no array is fitted, whatever the eligibility tests found above.
            if (roofArea < 10)
                upgraded = false;

            if (upgraded)
            {
                double peakPower = 0;
                // Size bands: 10–20 m² gives 1.5, over 20 up to 28 gives 2.5, and anything larger
                // gives 3.5. The 36.6 m² example falls in the top band.
                if (roofArea >= 10 & roofArea <= 20)
                {
                    peakPower = 1.5;
                }
                else if (roofArea > 20 & roofArea <= 28)
                {
                    peakPower = 2.5;
                }
                else
                {
                    peakPower = 3.5;
                }
                double PVcount = CheckOption(1, "PVArray Count");
                // An array count of zero (within TOLERANCE) is treated as one array. The cast to
                // int below truncates any fraction.
                if (Math.Abs(PVcount) < TOLERANCE)
                    PVcount = 1;
                survey.Renewable.PhotovoltaicSupplyPresent = true;
                survey.Renewable.PVDetails = true;
                survey.Renewable.NoofPvs = (int)PVcount;

                // Elements are assigned by index, not added, so PVArray must already have PVcount
                // slots. Array i takes its options from names ending in i + 1, such as "kWp 1".
                for (int i = 0; i <= PVcount - 1; i++)
                {
                    PVData pvData = SetupGDIP_U(peakPower, i + 1);
                    survey.Renewable.PVArray[i] = new Survey_Class.Renewable_Class.PVArray_Class();
                    survey.Renewable.PVArray[i].Present = true;
                    survey.Renewable.PVArray[i].ConnectedTo = true;
                    survey.Renewable.PVArray[i].PeakPower = pvData.peakPower;
                    survey.Renewable.PVArray[i].Orientation = (int)pvData.orientation;
                    survey.Renewable.PVArray[i].Overshading = (int)pvData.overshading;
                    survey.Renewable.PVArray[i].Pitch = (int)pvData.pitch;
                }

                // With a single array, any options left over for a second array are dropped from
                // currentRec.
                if (Math.Abs(PVcount - 1) < TOLERANCE)
                {
                    RemoveValue("kWp 2");
                    RemoveValue("Overshading 2");
                    RemoveValue("Orientation 2");
                    RemoveValue("Pitch 2");
                }


            }

        }

        /// <summary>
        /// Builds one array's settings from PVData defaults for the given peak power. Peak power,
        /// orientation and pitch can then be overridden by options numbered with count. Overshading
        /// is only registered through AddXMLOption with value 2 and is never read back, so
        /// PVFunc.overshading keeps its PVData default.
        /// </summary>
        private PVData SetupGDIP_U(double peakPower, int count)
        {
            PVData PVFunc = new PVData(peakPower);

            PVFunc.peakPower = CheckOptionU(PVFunc.peakPower, "kWp " + count);

            OccupancyClass.MeasureOption option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Overshading " + count, 2);
            AddXMLOption(option, true);

            // The enum values go through the numeric option path as doubles and are cast back to
            // their enum types.
            PVFunc.orientation = (PVEnums.Orientation)CheckOptionU(Convert.ToDouble(PVFunc.orientation), "Orientation " + count);
            PVFunc.pitch = (PVEnums.PitchType)CheckOptionU(Convert.ToDouble(PVFunc.pitch), "Pitch " + count);

            return PVFunc;
        }

        /// <summary>
        /// Removes only the first option whose name matches exactly. It does nothing when no option
        /// has that name.
        /// </summary>
        private void RemoveValue(string optionText)
        {
            var option = currentRec.RecommendationOptions.Where(optionsList =>
                                                                optionsList.OptionName == optionText).FirstOrDefault();
            if (option != null)
                currentRec.RecommendationOptions.Remove(option);
        }

        /// <summary>
        /// Returns the stored value of the named option if currentRec already has one, ignoring
        /// value. Otherwise it creates the option, adds it and returns value unchanged. The option
        /// type is picked from the name: "kWp" gives a double, "Orientation" gives an enum using
        /// dirList, and "Pitch" gives an enum using pitchList.
        /// </summary>
        private double CheckOptionU(double value, string optionText)
        {
            double passvalue = value;

            var dirList = new List<OccupancyClass.EnumDescriptor>();
            // These descriptor lists pair each label with the numeric code stored in the option.
            // For example, an "Orientation 1" value of 5 carries the label "South".
            dirList.Add(new OccupancyClass.EnumDescriptor("North", 1));
            dirList.Add(new OccupancyClass.EnumDescriptor("South", 5));
            dirList.Add(new OccupancyClass.EnumDescriptor("East", 3));
            dirList.Add(new OccupancyClass.EnumDescriptor("West", 7));
            dirList.Add(new OccupancyClass.EnumDescriptor("South east", 4));
            dirList.Add(new OccupancyClass.EnumDescriptor("South west", 6));
            dirList.Add(new OccupancyClass.EnumDescriptor("North east", 2));
            dirList.Add(new OccupancyClass.EnumDescriptor("North west", 8));
            dirList.Add(new OccupancyClass.EnumDescriptor("Horizontal", 9));

            var pitchList = new List<OccupancyClass.EnumDescriptor>();
            pitchList.Add(new OccupancyClass.EnumDescriptor("Horizontal", 1));
            pitchList.Add(new OccupancyClass.EnumDescriptor("30", 2));
            pitchList.Add(new OccupancyClass.EnumDescriptor("45", 3));
            pitchList.Add(new OccupancyClass.EnumDescriptor("60", 4));
            pitchList.Add(new OccupancyClass.EnumDescriptor("Vertical", 5));

            var option = currentRec.RecommendationOptions.Where(optionsList =>
                                                                optionsList.OptionName == optionText).FirstOrDefault();

            if (option == null)
            {
                if (optionText.Contains("kWp"))
                {
                    option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, optionText, value);
                }
                else if (!optionText.Contains("Overshading"))
                {
                    if (optionText.Contains("Orientation"))
                    {
                        option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._enum, optionText, (int)value, dirList);
                    }
                    else if (optionText.Contains("Pitch"))
                    {
                        option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._enum, optionText, (int)value, pitchList);
                    }
                }
                currentRec.RecommendationOptions.Add(option);
            }
            else
            {
                passvalue = Convert.ToDouble(option.OptionValue);
            }

            // Every call, whichever option was checked, also passes an unnumbered integer
            // "Overshading" option with value 2 to AddXMLOption.
            option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Overshading", 2);
            AddXMLOption(option, true);
            return passvalue;
        }

        /// <summary>
        /// Wind turbine measure. It follows the same pattern as U, but the output is read from the
        /// "Rated Output" option and the energy comes from Box234_OA, with Box334_OA as the
        /// fallback when that rounds to zero.
        /// </summary>
        private void V2(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.V2.recCode = "V2";
            Improve.V2.Description = "Wind turbine";
            Upgrade_V2(ref improveSurvey);
            Upgrade_V2(ref typicalImproveSurvey);

            OccupancyImproveCalc.OccupancyData.V_Included = true;
            TypicalOccupancyImproveCalc.OccupancyData.V_Included = true;

            ApplyImprovement(Improve.V2);

            string origBand = EPCCalc.Calculation.SAP_rating_11a.SAPBand;
            if (String.IsNullOrWhiteSpace(origBand))
                origBand = EPCCalc.Calculation.SAP_rating_11b.SAPBand;

            // Uses the same option name and default (3) as SetupGDIP_Turbine, so both read one
            // shared value.
            double output = CheckOption(3, "Rated Output");
            double currentEnergy = Math.Round(0 - OccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box234_OA);
            if (currentEnergy == 0)
                currentEnergy = Math.Round(0 - OccupancyImproveCalc.Calculation.Energy_Requirements_9b.Box334_OA);

            SetupFIT((int)Optionality.Allocations.Turbine, origBand, output, (int)currentEnergy);
        }

        /// <summary>
        /// Adds one turbine only for PropertyType1 of 1 or 2, urban terrain and no existing
        /// turbine. Rotor diameter and hub height come from the turbine defaults or their options.
        /// The rated output is not written to the survey here.
        /// </summary>
        private void Upgrade_V2(ref Survey_Class survey)
        {
            if (survey.General.PropertyType1 == 1 | survey.General.PropertyType1 == 2)
            {
                if (survey.Renewable.WindTurbinesTerrainType == (int)WindTurbinesTerrainType.Urban
                    & !survey.Renewable.WindTurbinePresent)
                {
                    survey.Renewable.WindTurbinePresent = true;
                    survey.Renewable.WindTurbineDetails = true;
                    WindTurbineData tubData = SetupGDIP_Turbine(3);
                    survey.Renewable.WindTurbinesCount = 1;
                    survey.Renewable.WindTurbineRotoDiameter = tubData.rotor;
                    survey.Renewable.WindTurbineHubHeight = tubData.height;
                }
            }
        }

        /// <summary>
        /// Starts from WindTurbineData defaults for the given output and lets the "Blade Diameter",
        /// "Hub Height" and "Rated Output" options override each value through CheckOption.
        /// </summary>
        private WindTurbineData SetupGDIP_Turbine(double output)
        {
            WindTurbineData turbineFunc = new WindTurbineData(output);

            turbineFunc.rotor = CheckOption(turbineFunc.rotor, "Blade Diameter");
            turbineFunc.height = CheckOption(turbineFunc.height, "Hub Height");
            turbineFunc.output = CheckOption(turbineFunc.output, "Rated Output");

            return turbineFunc;
        }

        /// <summary>
        /// Suspended floor insulation measure. It runs the same upgrade on both improvement
        /// surveys.
        /// </summary>
        private void W1(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.W1.recCode = "W1";
            Improve.W1.Description = "Floor Insulation (Suspended)";
            Upgrade_W1(ref improveSurvey);
            Upgrade_W1(ref typicalImproveSurvey);
            ApplyImprovement(Improve.W1);
        }

        /// <summary>
        /// Sets a target floor U-value of 0.25, or 0.18 in Wales, which the "U Value" option can
        /// override. Only suspended timber floors (known or assumed) qualify, in extensions whose
        /// lowest floor is NotApplicable, Basement or RoomOverUnheatedSpace.
        /// </summary>
        private void Upgrade_W1(ref Survey_Class survey)
        {
            double uValue = 0.25;
            if (survey.General.Country == (int)CountryCode.Wales)
                uValue = 0.18;

            uValue = SetupGDIP_W1(uValue);

            bool newDwelling = survey.General.PropertyType1 == 5;

            foreach (var extns in survey.Extensions)
            {
                if (extns.LowestFloor == (int)LowestFloor.NotApplicable |
                    extns.LowestFloor == (int)LowestFloor.Basement |
                    extns.LowestFloor == (int)LowestFloor.RoomOverUnheatedSpace)
                {
                    if (extns.FloorConstruction == (int)FloorConstruction.SuspendedTimberAssumed |
                        extns.FloorConstruction == (int)FloorConstruction.SuspendedTimberFloor)
                    {
                        bool upgrade = false;

                        if (extns.FloorInsulation == (int)FloorInsulation.None |
                            extns.FloorInsulation == (int)FloorInsulation.Unknown)
                        {
                            // Uninsulated or unknown floors are upgraded only when PropAge is 10
                            // or less.
                            if (!(extns.PropAge > 10))
                                upgrade = true;
                        }
                        // When no U-value is known, one is calculated with AppendixS and stored on
                        // the extension. This happens even if no upgrade follows, but
                        // FloorUValueKnown stays false in that case.
                        if (!extns.FloorUValueKnown)
                        {
                            extns.FloorUValue = AppendixS.Instance.FloorUValue(extns,
                                                                               (SurveyEnums.CountryCode)survey.General.Country,
                                                                                newDwelling);
                        }
                        if (extns.FloorInsulation == (int)FloorInsulation.Known)
                        {
                            // Known insulation is still upgraded when the U-value exceeds 0.5 by
                            // more than TOLERANCE, or when the thickness code is 2 or less. For
                            // example, a U-value of 0.62 is upgraded to the target value.
                            if (extns.FloorUValue - 0.5 > TOLERANCE | extns.FloorInsulationThickness <= 2)
                                upgrade = true;
                        }

                        if (upgrade)
                        {
                            // The Unknown state is recorded before FloorInsulation is overwritten
                            // with Known, because the original state is lost after that
                            // assignment.
                            if (extns.FloorInsulation == (int)FloorInsulation.Unknown)
                                improvementIssues.floorInsulationUnknown = true;
                            extns.FloorInsulation = (int)FloorInsulation.Known;
                            extns.FloorUValue = uValue;
                            extns.FloorUValueKnown = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored "U Value" option if present, otherwise adds it with the given
        /// default. Because Upgrade_W1 runs once per survey, the second pass reads back the value
        /// the first pass added.
        /// </summary>
        private double SetupGDIP_W1(double uValue)
        {
            double passvalue = uValue;

            var option = currentRec.RecommendationOptions.Where(optionsList =>
                                                                optionsList.OptionName == "U Value").FirstOrDefault();

            if (option == null)
            {
                option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", passvalue);
                currentRec.RecommendationOptions.Add(option);
            }
            else
            {
                passvalue = Convert.ToDouble(option.OptionValue);
            }

            return passvalue;
        }

        private void W2(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.W2.recCode = "W2";
            Improve.W2.Description = "Floor Insulation (Solid)";
            Upgrade_W2(ref improveSurvey);
            Upgrade_W2(ref typicalImproveSurvey);
            ApplyImprovement(Improve.W2);
        }

        /// <summary>
        /// Solid floor variant of the W1 upgrade. It applies only where both the lowest floor and
        /// the floor construction are NotApplicable, and it uses the same target values and upgrade
        /// tests. On upgrade it sets the U-value and the known flag but leaves FloorInsulation
        /// unchanged.
        /// </summary>
        private void Upgrade_W2(ref Survey_Class survey)
        {
            double uValue = 0.25;
            if (survey.General.Country == (int)CountryCode.Wales)
                uValue = 0.18;

            uValue = SetupGDIP_W2(uValue);

            bool newDwelling = survey.General.PropertyType1 == 5;

            foreach (var extns in survey.Extensions)
            {
                if (extns.LowestFloor == (int)LowestFloor.NotApplicable)
                {
                    if (extns.FloorConstruction == (int)FloorConstruction.NotApplicable)
                    {
                        bool upgrade = false;

                        if (extns.FloorInsulation == (int)FloorInsulation.None |
                            extns.FloorInsulation == (int)FloorInsulation.Unknown)
                        {
                            if (!(extns.PropAge > 10))
                                upgrade = true;
                        }

                        // As in W1, an unknown U-value is calculated with AppendixS and stored
                        // even when no upgrade follows.
                        if (!extns.FloorUValueKnown)
                        {
                            extns.FloorUValue = AppendixS.Instance.FloorUValue(extns,
                                                                               (SurveyEnums.CountryCode)survey.General.Country,
                                                                                newDwelling);
                        }
                        if (extns.FloorInsulation == (int)FloorInsulation.Known)
                        {
                            if (extns.FloorUValue - 0.5 > TOLERANCE | extns.FloorInsulationThickness <= 2)
                                upgrade = true;
                        }

                        if (upgrade)
                        {
                            if (extns.FloorInsulation == (int)FloorInsulation.Unknown)
                                improvementIssues.floorInsulationUnknown = true;
                            extns.FloorUValue = uValue;
                            extns.FloorUValueKnown = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup-or-add logic on "U Value" as SetupGDIP_W1, kept on the W2 recommendation.
        /// </summary>
        private double SetupGDIP_W2(double uValue)
        {
            double passvalue = uValue;

            var option = currentRec.RecommendationOptions.Where(optionsList =>
                                                                optionsList.OptionName == "U Value").FirstOrDefault();

            if (option == null)
            {
                option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", passvalue);
                currentRec.RecommendationOptions.Add(option);
            }
            else
            {
                passvalue = Convert.ToDouble(option.OptionValue);
            }

            return passvalue;
        }

        /// <summary>
        /// Insulated doors measure. It runs the same upgrade on both improvement surveys.
        /// </summary>
        private void X(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.X.recCode = "X";
            Improve.X.Description = "Insulated doors";
            Upgrade_X(ref improveSurvey);
            Upgrade_X(ref typicalImproveSurvey);
            ApplyImprovement(Improve.X);
        }

        /// <summary>
        /// PropertyType1 of 1, 2 or 5 always qualifies. Types 3 and 4 qualify only with a heat loss
        /// corridor code of 1 or more than one door, and any other type never qualifies.
        /// </summary>
        private void Upgrade_X(ref Survey_Class survey)
        {
            bool upgrade = survey.General.PropertyType1 == 1 | survey.General.PropertyType1 == 2 | survey.General.PropertyType1 == 5;

            if (survey.General.PropertyType1 == 3 | survey.General.PropertyType1 == 4)
            {
                if (survey.Flat_Maisonette.HeatLossCorridor == 1)
                    upgrade = true;

                if (survey.Openings.DoorCount > 1)
                    upgrade = true;
            }

            if (upgrade)
            {
                // Averages door U-values, counting insulated doors at their own U-value and all
                // others at 1.5. For example, 2 doors with 1 insulated at 1.0 gives (1.0 + 1.5) /
                // 2 = 1.25. With no doors the result is 1.5.
                double doors = ((double)survey.Openings.InsulatedDoorCount * (double)survey.Openings.InsulatedUValue) +
                    ((double)(survey.Openings.DoorCount - survey.Openings.InsulatedDoorCount) * 1.5);
                if (survey.Openings.DoorCount > 0)
                    doors /= (double)survey.Openings.DoorCount;
                else
                    doors = 1.5;
                // Only a GDIP calculation lets the "U Value" option replace the average. Otherwise
                // the option is registered with 1.5, its result is discarded and the average is
                // used.
                if (GDIPCalc)
                {
                    doors = SetupGDIP_X(doors);
                }
                else
                {
                    SetupGDIP_X(1.5);
                }
                // Every door is then counted as insulated, with the chosen U-value.
                survey.Openings.InsulatedDoorCount = survey.Openings.DoorCount;
                survey.Openings.InsulatedUValue = doors;
            }
        }

        /// <summary>
        /// Same lookup-or-add logic on "U Value" as the floor measures, kept on the X
        /// recommendation.
        /// </summary>
        private double SetupGDIP_X(double uValue)
        {
            double passvalue = uValue;

            var option = currentRec.RecommendationOptions.Where(optionsList =>
                                                                optionsList.OptionName == "U Value").FirstOrDefault();

            if (option == null)
            {
                option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._double, "U Value", passvalue);
                currentRec.RecommendationOptions.Add(option);
            }
            else
            {
                passvalue = Convert.ToDouble(option.OptionValue);
            }

            return passvalue;
        }

        /// <summary>
        /// Instantaneous waste water heat recovery measure. Each survey is given its own occupancy
        /// data for the shower type, and originalSurvey shares OccupancyCalc's data with
        /// improveSurvey.
        /// </summary>
        private void Y(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.Y.recCode = "Y";
            Improve.Y.Description = "Instantaneous WWHRS";
            Upgrade_Y(ref improveSurvey, OccupancyCalc.OccupancyData);
            Upgrade_Y(ref typicalImproveSurvey, TypicalOccupancyCalc.OccupancyData);
            Upgrade_Y(ref originalSurvey, OccupancyCalc.OccupancyData);
            ApplyImprovement(Improve.Y);
        }

        /// <summary>
        /// Runs only when no WWHRS is recorded (Present is NotApplicable). It works out the number
        /// of mixer-shower-only rooms and bath-and-shower rooms and fits one or two systems when
        /// the total is positive.
        /// </summary>
        private void Upgrade_Y(ref Survey_Class survey, OccupancyAssessmentClasses oaData)
        {
            if (survey.WaterHeating.WWHRS.Present == (int)YesNo.NotApplicable)
            {
                int mShower = survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath;
                int wBath = survey.WaterHeating.WWHRS.RoomsWithBathAndShower;
                if (oaData.ShowerType == OccupancyClass.ShowerTypeCode.Mixer
                    | oaData.ShowerType == OccupancyClass.ShowerTypeCode.Mixer_and_Electric)
                {
                    // With a mixer shower type and no room counts, the bath-and-or-shower count is
                    // used as bath rooms. If that count is also zero, one mixer-shower room is
                    // assumed.
                    if (mShower + wBath == 0)
                    {
                        if (survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower != 0)
                        {
                            wBath = survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;
                        }
                        else
                        {
                            mShower = 1;
                        }
                    }
                }
                // For any shower type, if both counts are still zero, the bath-and-or-shower count
                // is used as bath rooms. With that count also zero, nothing is fitted.
                if (wBath == 0 & mShower == 0)
                {
                    if (survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower != 0)
                    {
                        wBath = survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;
                    }
                }
                if (mShower + wBath > 0)
                {
                    survey.WaterHeating.WWHRS.Present = (int)YesNo.Yes;
                    survey.WaterHeating.WWHRS.WWHRSType = (int)WWHRSType.Instantaneous;
                    // Both system slots are replaced even when only System[0] is filled, which
                    // clears anything held in System[1].
                    survey.WaterHeating.WWHRS.System[0] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                    survey.WaterHeating.WWHRS.System[1] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();

                    // When both room kinds are present, mixer-only rooms go to a
                    // not-shower-over-bath system in slot 0 and bath rooms go to a
                    // shower-over-bath system in slot 1. Otherwise slot 0 holds both counts, one
                    // of which is zero.
                    if (wBath != 0 & mShower != 0)
                    {
                        survey.WaterHeating.WWHRS.System[0].IndexNum = (int)RdSAPArrays.RdSAPArrayAllocations.InstantWWHRS_ShowerbathNotSys;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath = 0;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath = mShower;

                        survey.WaterHeating.WWHRS.System[1].IndexNum = (int)RdSAPArrays.RdSAPArrayAllocations.InstantWWHRS_ShowerbathSys;
                        survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithBath = wBath;
                        survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithoutBath = 0;
                    }
                    else
                    {
                        survey.WaterHeating.WWHRS.System[0].IndexNum = (int)RdSAPArrays.RdSAPArrayAllocations.InstantWWHRS_ShowerbathNotSys;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath = wBath;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath = mShower;
                    }
                }
            }
        }

        /// <summary>
        /// Storage (gravity) waste water heat recovery measure. It is applied to the two
        /// improvement surveys and to originalSurvey.
        /// </summary>
        private void Y2(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.Y2.recCode = "Y2";
            Improve.Y2.Description = "Storage WWHRS";
            Upgrade_Y2(ref improveSurvey);
            Upgrade_Y2(ref typicalImproveSurvey);
            Upgrade_Y2(ref originalSurvey);
            ApplyImprovement(Improve.Y2);
        }

        /// <summary>
        /// Runs only when no WWHRS is recorded. It sets the gravity type and uses the
        /// bath-and-or-shower room count for both the total showers and the showers and baths in
        /// use.
        /// </summary>
        private void Upgrade_Y2(ref Survey_Class survey)
        {
            if (survey.WaterHeating.WWHRS.Present == (int)YesNo.NotApplicable)
            {
                survey.WaterHeating.WWHRS.Present = (int)YesNo.Yes;
                survey.WaterHeating.WWHRS.WWHRSType = (int)WWHRSType.Gravity;

                survey.WaterHeating.WWHRS.System[0] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                survey.WaterHeating.WWHRS.System[1] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                survey.WaterHeating.WWHRS.System[0].StorageTotalShowers =
                    survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;
                survey.WaterHeating.WWHRS.System[0].StorageShowersAndBathsInUse =
                    survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;

                // Whether the hot water has its own store is judged from the heating system named
                // by the water code. Code 901 checks MainHeating[0] and code 914 checks
                // MainHeating[1]. With any other code the store is assumed to exist.
                bool store = true;
                if (survey.WaterHeating.Code == 901)
                {
                    if (SurveyFunctions.IsCombi(survey.MainHeating[0]))
                        store = false;
                    if (SurveyFunctions.IsCPSU(survey.MainHeating[0]))
                        store = false;
                    if (SurveyFunctions.IsHeatPump(survey.MainHeating[0])
                        & !SurveyFunctions.IsHPWithSeperateStore(survey.MainHeating[0]))
                        store = false;
                    if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[0]))
                        store = false;
                    if (SurveyFunctions.IsCommunity(survey.MainHeating[0]))
                        store = false;
                }
                else if (survey.WaterHeating.Code == 914)
                {
                    if (SurveyFunctions.IsCombi(survey.MainHeating[1]))
                        store = false;
                    if (SurveyFunctions.IsCPSU(survey.MainHeating[1]))
                        store = false;
                    if (SurveyFunctions.IsHeatPump(survey.MainHeating[1])
                        & !SurveyFunctions.IsHPWithSeperateStore(survey.MainHeating[1]))
                        store = false;
                    if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[1]))
                        store = false;
                    if (SurveyFunctions.IsCommunity(survey.MainHeating[1]))
                        store = false;

                }
                // Without a store, a separate WWHRS store of volume 33 is set with its matching
                // index. With a store, the combined-store index is used.
                if (!store)
                {
                    survey.WaterHeating.WWHRS.StorageCombined = false;
                    survey.WaterHeating.WWHRS.StorageVolume = 33;
                    survey.WaterHeating.WWHRS.System[0].IndexNum = (int)RdSAPArrays.RdSAPArrayAllocations.GravityWWHRS_SeperateStore;
                }
                else
                {
                    survey.WaterHeating.WWHRS.StorageCombined = true;
                    survey.WaterHeating.WWHRS.System[0].IndexNum = (int)RdSAPArrays.RdSAPArrayAllocations.GravityWWHRS_NotSeperateStore;
                }
            }

        }

        /// <summary>
        /// Air source heat pump measure. The original dwelling's electricity tariff is copied to
        /// overrideTariff before any survey is changed.
        /// </summary>
        private void Z1(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.Z1.recCode = "Z1";
            Improve.Z1.Description = "Air source heat pump";

            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;


            OccupancyImproveCalc.OccupancyData.HeatPumpImproved = true;
            TypicalOccupancyImproveCalc.OccupancyData.HeatPumpImproved = true;

            // This flag is true when the first system's fuel is neither heat pump electricity nor
            // district heat. It must be read before Upgrade_Z1 sets the fuel to heat pump
            // electricity.
            bool community = !(improveSurvey.MainHeating[0].Fuel == (int)RdSAPArrays.FuelType.HeatPumpElec |
                improveSurvey.MainHeating[0].Fuel == (int)RdSAPArrays.FuelType.DistrictHeat);

            Upgrade_Z1(ref improveSurvey);
            Upgrade_Z1(ref typicalImproveSurvey);
            Upgrade_Z1(ref originalSurvey);

            // The flag chooses between ResetFactors and MatchWaterFactor on both improved
            // occupancy data sets.
            if (community)
            {
                ResetFactors(OccupancyImproveCalc.OccupancyData, true);
                ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, true);
            }
            else
            {
                MatchWaterFactor(OccupancyImproveCalc.OccupancyData);
                MatchWaterFactor(TypicalOccupancyImproveCalc.OccupancyData);
            }

            ApplyImprovement(Improve.Z1);

            SetupRHI_HeatPump(false);
        }

        /// <summary>
        /// Converts the first main system only when it is neither a heat pump nor a community
        /// system. The "Both Systems" option handling at the end runs for every survey, converted
        /// or not.
        /// </summary>
        private void Upgrade_Z1(ref Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            bool NA = !(SurveyFunctions.IsHeatPump(heating) | SurveyFunctions.IsCommunity(heating));

            if (NA)
            {
                // A boiler or a heat pump with a separate store gets PumpAge 2 unless its PumpAge
                // is already 1. Every other case uses the Heat_Pumps value.
                if ((SurveyFunctions.IsBoiler(heating) | SurveyFunctions.IsHPWithSeperateStore(heating))
                    & heating.PumpAge != 1)
                {
                    heating.PumpAge = 2;
                }
                else
                {
                    heating.PumpAge = (int)PumpAge.Heat_Pumps;
                }
                heating.MCSInstalled = true;
                // A data source of 2 becomes From10Lookup, and any other value becomes AppendixN.
                heating.DataSource = heating.DataSource == 2 ? (int)HeatingDataSource.From10Lookup : (int)HeatingDataSource.AppendixN;

                if (GDIPCalc)
                {
                    // In a GDIP calculation the flow temperature option decides the SAP code: 214
                    // for High, 224 otherwise. Without GDIP the flow temperature is left as it is
                    // and the code is 224.
                    heating.FlowTemp = (int)SetupGDIP_Z1();

                    if (heating.FlowTemp == (int)HeatingFlowTemp.High)
                    {
                        heating.SAPCode = 214;
                    }
                    else
                    {
                        heating.SAPCode = 224;
                    }
                }
                else
                {
                    heating.SAPCode = 224;
                }

                heating.Fuel = (int)RdSAPArrays.FuelType.HeatPumpElec;
                heating.SecondaryType = 13;
                heating.ControlsCode = 2204;

                // The main system is set to heat every habitable room.
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;

                UpdateWater4(survey.WaterHeating);


            }
            // Adds a "Both Systems" boolean option, whose value is GDIPCalc and so false here,
            // only when the original survey's second system is present. The Any check stops the
            // three calls from adding it more than once. SetupGDIP_BothSystems then runs on each
            // survey's second system.
            if (originalSurvey.MainHeating[1].Present & !GDIPCalc
                && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                var option = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(option);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

    }
}
