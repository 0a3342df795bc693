/*
 * Turns a chosen recommendation into changes to the dwelling surveys for the measures coded M to
 * Q1: warm-air heating, solar water heating, several window upgrades and solid wall insulation.
 * Each measure entry point stores the recommendation in the shared currentRec field and fills in
 * the code and description of its Improve entry. It then runs an Upgrade_ helper on improveSurvey
 * and typicalImproveSurvey, and for M and N on originalSurvey as well, before calling
 * ApplyImprovement. The SetupGDIP_ helpers read values from currentRec's options, or add options
 * with defaults, so currentRec must be set before any Upgrade_ helper runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using RSAP.MyEnums;
using RSAP.Calculation.Calculation_2012;
using RSAP.Occupancy_Assessment;
using RSAP.RdSAP;
using RSAP.Data;
using RSAP.Calculation.Other_Classes;
using static RSAP.RdSAP.Survey_Class;
using Xamarin.Forms;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        private void M(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            // Later helpers (SetupGDIP_M, AddXMLOption, the "Both Systems" check) read and extend
            // this shared field, so it must be assigned first.
            currentRec = Rec;

            Improve.M.recCode = "M";
            Improve.M.Description = "New or replacement warm-air unit";

            // All three surveys are upgraded the same way, and all of them before ApplyImprovement
            // is called.
            Upgrade_M(ref improveSurvey);
            Upgrade_M(ref typicalImproveSurvey);
            Upgrade_M(ref originalSurvey);

            // A gas bill marked NotPresent is turned into NotAvailable on both improvement
            // calculations; any other fuel bill state is left as it is.
            if (OccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo == RSAP.Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent)
            {
                OccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo = RSAP.Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
                TypicalOccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo = RSAP.Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
            }

            // Upgrade_M never changes WaterHeating.Code, so this flag matches the survey's code
            // before the upgrade; 901 marks water heated from the main system.
            bool mechanical = improveSurvey.WaterHeating.Code == 901;

            ResetFactors(OccupancyImproveCalc.OccupancyData, mechanical);
            ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, mechanical);

            ApplyImprovement(Improve.M);
        }

        /// <summary>
        /// Replaces the first main heating system with a warm-air unit unless it is community
        /// heating, then offers or sets up the "Both Systems" option for a second system.
        /// </summary>
        private void Upgrade_M(ref Survey_Class survey)
        {
            // Makes sure the "Flow Temperature" option exists before the survey is changed.
            SetupGDIP_M();

            Heating_Class main1 = survey.MainHeating[0];

            if (!SurveyFunctions.IsCommunity(main1))
            {
                // A system whose DataSource is 2 and whose SAPCode is 510 or 511 is left
                // untouched; every other non-community system is rewritten below.
                if (!(main1.DataSource == 2 & (main1.SAPCode == 510 | main1.SAPCode == 511)))
                {
                    main1.SAPCode = 0;
                    main1.DataSource = 1;
                    main1.SecondaryType = 9;
                    main1.Fuel = 1;

                    // Controls codes 2505 and 2506 are kept; any other code becomes 2504.
                    if (!(main1.ControlsCode == 2505 | main1.ControlsCode == 2506)) // need to preserve programmers
                    {
                        main1.ControlsCode = 2504;
                    }

                    // When water comes from the main system, a different BoilerCode is used, the
                    // water fuel follows the heating fuel, and a cylinder of size 1 is upgraded.
                    if (survey.WaterHeating.Code == 901)
                    {
                        main1.BoilerCode = 697002;

                        survey.WaterHeating.Fuel = 1;
                        // Only cylinder size 1 is replaced: it becomes size 3 with foam insulation
                        // (type 2) of thickness code 4 and a thermostat; other sizes keep their
                        // settings.
                        if (survey.WaterHeating.CylinderSize == 1)
                        {
                            survey.WaterHeating.CylinderSize = 3;
                            survey.WaterHeating.CylinderInsulationThickness = 4;
                            survey.WaterHeating.CylinderInsulationType = 2;
                            survey.WaterHeating.CylinderThermostat = true;
                        }
                    }
                    else
                    { main1.BoilerCode = 697001; }

                    // Counts every habitable room as heated by the main system.
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                }
            }

            // The option is added only when the original survey has a second main system, the run
            // is not a GDIP calculation, and no "Both Systems" option exists yet, so repeated
            // calls do not add duplicates.
            if (originalSurvey.MainHeating[1].Present & !GDIPCalc & !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                // Its starting value is GDIPCalc, which is false whenever this line runs.
                RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(newOption);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        private void SetupGDIP_M()
        {
            // Where returns matching options and FirstOrDefault gives the first one, or null when
            // there are none.
            RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption option = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (option == null)
            {
                // The option is created with -1 as its value only when it is absent, so a value
                // already set on the recommendation is kept.
                option = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Flow Temperature", -1);
                AddXMLOption(option, false);
            }
        }

        private void N(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.N.recCode = "N";
            Improve.N.Description = "Solar water heating";

            // The original survey is upgraded with the measured occupancy data (OccupancyCalc),
            // not the typical data.
            Upgrade_N(ref improveSurvey, OccupancyCalc.OccupancyData);
            Upgrade_N(ref typicalImproveSurvey, TypicalOccupancyCalc.OccupancyData);
            Upgrade_N(ref originalSurvey, OccupancyCalc.OccupancyData);
            ApplyImprovement(Improve.N);

            // This runs after ApplyImprovement and reads H17 from OccupancyImproveCalc's
            // calculation results.
            SetupRHI_SolarWater(OccupancyImproveCalc.Calculation.Water_heating.Solar.H17); // Use value from GDIP to work out rebate value
        }

        /// <summary>
        /// Adds a solar water heating system to the survey, and sets the cylinder or a separate
        /// solar store depending on the heat source. Nothing happens when RoofConstruction of the
        /// first extension is 6 or when solar water is already present, so a second call on the
        /// same survey changes nothing.
        /// </summary>
        private void Upgrade_N(ref Survey_Class survey, OccupancyAssessmentClasses oaData)
        {
            if (survey.Extensions[0].RoofConstruction != 6)
            {
                if (!survey.WaterHeating.SolarWater.Present)
                {
                    // Stays true unless the heater that feeds the hot water is one of the listed
                    // types. Water codes other than 901 and 914 keep it true.
                    bool removeImmersion = true;

                    if (survey.WaterHeating.Code == 901) // main space and water heating from same source
                    {
                        if (SurveyFunctions.IsCombi(survey.MainHeating[0]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsCommunity(survey.MainHeating[0]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsHeatPump(survey.MainHeating[0]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsCPSU(survey.MainHeating[0]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[0]))
                            removeImmersion = false;
                    }
                    else if (survey.WaterHeating.Code == 914)
                    {
                        if (SurveyFunctions.IsCombi(survey.MainHeating[1]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsCommunity(survey.MainHeating[1]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsHeatPump(survey.MainHeating[1]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsCPSU(survey.MainHeating[1]))
                            removeImmersion = false;

                        if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[1]))
                            removeImmersion = false;
                    }

                    // When true, the existing cylinder is used as a combined solar store. When
                    // false, a separate solar store with StoreVolume 75.0 is set up and the
                    // cylinder is left alone.
                    if (removeImmersion)
                    {
                        // Cylinder sizes 5 and 6 are kept; any other size becomes 4.
                        if (!(survey.WaterHeating.CylinderSize == 5 | survey.WaterHeating.CylinderSize == 6))
                        {
                            survey.WaterHeating.CylinderSize = 4; // _140
                        }
                        survey.WaterHeating.CylinderThermostat = true;
                        survey.WaterHeating.SolarWater.Combined = true;
                        // Hot water is marked as timed separately unless the first main system is
                        // warm air.
                        if (!(SurveyFunctions.IsWarmAir(survey.MainHeating[0]))) survey.WaterHeating.TimedSeparately = true;
                    }
                    else
                    {
                        survey.WaterHeating.SolarWater.StoreDetailsKnown = true;
                        survey.WaterHeating.SolarWater.StoreVolume = 75.0;
                        survey.WaterHeating.SolarWater.Combined = false;
                    }

                    // Insulation value lower than 35mm and cylinder type is Foam
                    if ((survey.WaterHeating.CylinderInsulationThickness < 4) & (survey.WaterHeating.CylinderInsulationType == 2))
                    {
                        survey.WaterHeating.CylinderInsulationThickness = 4;
                        survey.WaterHeating.CylinderInsulationType = 2;
                    }
                    else if ((survey.WaterHeating.CylinderInsulationType == 3) | (survey.WaterHeating.CylinderInsulationType == 1))
                    {
                        survey.WaterHeating.CylinderInsulationThickness = 4;
                        survey.WaterHeating.CylinderInsulationType = 2;
                    }

                    survey.WaterHeating.SolarWater.Present = true;
                    survey.WaterHeating.SolarWater.Details = true;
                    survey.WaterHeating.SolarWater.CollectorDetailsKnown = true;

                    // The collector values come from the recommendation's options through
                    // SetupGDIP_N, so the GDIP and standard runs can use different collectors.
                    SolarData data = SetupGDIP_N();

                    survey.WaterHeating.SolarWater.ApertureArea = data.apatureArea;
                    survey.WaterHeating.SolarWater.Efficiency = data.efficiency;
                    survey.WaterHeating.SolarWater.HeatLoss = data.heatLoss;
                    survey.WaterHeating.SolarWater.SecondOrderHeatLoss = data.secondOrderHeatLoss;

                    // The enum values are cast straight to the survey's integer codes.
                    survey.WaterHeating.SolarWater.Orientation = (int)data.orientation;
                    survey.WaterHeating.SolarWater.Pitch = (int)data.pitch;
                    survey.WaterHeating.SolarWater.Overshading = (int)data.overshading;

                    survey.WaterHeating.SolarWater.WaterPump = 2;
                    survey.WaterHeating.SolarWater.CollectorType = 2;
                    // Mixer and Pumped map to 1, Electric to 2, every combined type and Unknown to
                    // 3, and None to 4. A value not listed leaves ShowerType unchanged.
                    switch (oaData.ShowerType)
                    {
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Electric: survey.WaterHeating.SolarWater.ShowerType = 2; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Mixer: survey.WaterHeating.SolarWater.ShowerType = 1; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Mixer_and_Electric: survey.WaterHeating.SolarWater.ShowerType = 3; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.None: survey.WaterHeating.SolarWater.ShowerType = 4; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Pumped: survey.WaterHeating.SolarWater.ShowerType = 1; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Pumped_and_Electric: survey.WaterHeating.SolarWater.ShowerType = 3; break;
                        case RSAP.Occupancy_Assessment.OccupancyClass.ShowerTypeCode.Unknown: survey.WaterHeating.SolarWater.ShowerType = 3; break;
                    }
                }
            }
        }

        /// <summary>
        /// Each field starts at SolarData's default and is passed through CheckOption under its
        /// option name before it is returned.
        /// </summary>
        private SolarData SetupGDIP_N()
        {
            SolarData data = new SolarData();

            data.apatureArea = CheckOption(data.apatureArea, "Aperture Area");
            // The enum is widened to double for CheckOption, and the result is cast back.
            data.collectorType = (SolarEnums.SolarCollectorType)CheckOption((double)data.collectorType, "Collector Type");
            data.efficiency = CheckOption(data.efficiency, "Collector Efficiency");
            data.heatLoss = CheckOption(data.heatLoss, "Heat Loss Coefficient");
            data.secondOrderHeatLoss = CheckOption(data.secondOrderHeatLoss, "Second Order Heat Loss");

            data.orientation = (PVEnums.Orientation)CheckOption((double)data.orientation, "Orientation");
            data.pitch = (PVEnums.PitchType)CheckOption((double)data.pitch, "Pitch");

            // Overshading is always sent as an option with value 2, and the returned overshading
            // is always Modest, whatever any existing option holds.
            RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Overshading", 2);
            AddXMLOption(newOption, true);
            data.overshading = PVEnums.OvershadingType.Modest;

            return data;
        }

        private void O(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.O.recCode = "O";
            Improve.O.Description = "Double glazed windows";

            // Double glazing uses a U value of 1.6 and a g value of 0.63 as defaults. Only the
            // improve and typical surveys are changed, not originalSurvey.
            Upgrade_Windows(1.6, 0.63, improveSurvey, WindowsEnums.GlazedType.Double_known_data);
            Upgrade_Windows(1.6, 0.63, typicalImproveSurvey, WindowsEnums.GlazedType.Double_known_data);

            ApplyImprovement(Improve.O);
        }

        /// <summary>
        /// Sets the given glazing on the survey's single-glazed windows and records their share as
        /// a "Single Glazed Percentage" option. A survey without the SAP 2012 or 2005 window layout
        /// is first rebuilt from the dwelling's calculated window list.
        /// </summary>
        private void Upgrade_Windows(double uValueWindow, double solarTransmittance, Survey_Class survey, WindowsEnums.GlazedType glazing)
        {
            WindowsData data = SetupGDIP_Windows(uValueWindow, solarTransmittance);

            // A partial upgrade blends the new values with 4.8 and 0.85 for the share left
            // unimproved. For example, at 50% with U 1.6 and g 0.63: U = 0.5·1.6 + 0.5·4.8 = 3.2
            // and g = 0.5·0.63 + 0.5·0.85 = 0.74.
            if (data.percentage != 100)
            {
                data.uValue = Functions.TrueRound(data.percentage * 0.01 * data.uValue + (100 - data.percentage) * 0.01 * 4.8, 2);
                data.gValue = Functions.TrueRound(data.percentage * 0.01 * data.gValue + (100 - data.percentage) * 0.01 * 0.85, 4);
            }

            // Surveys that already hold per-window data (GlazedArea 4 or 5) take the else branch
            // and are edited in place.
            if (!((survey.Openings.GlazedArea == 5) | (survey.Openings.GlazedArea == 4)))
            { // Sap 2012 window not sap 2005!

                survey.Openings.GlazedArea = 4; // 4 is sap 2012, 5 is sap 2005. So this changes the model from 2005 to 2012 window layout

                List<Survey_Class.ExtendedWindows> extWindows = new List<Survey_Class.ExtendedWindows>();

                // Each window of OccupancySAPDwelling becomes one extended window in the same
                // order, keeping its area.
                foreach (RSAP.Calculation.Window window in OccupancySAPDwelling.Windows)
                {
                    //If the window is on the conservatory on the building, do not count it!
                    if (window.Name.Equals("Conservatory"))
                    {
                       break;
                    }

                    Survey_Class.ExtendedWindows ew = new Survey_Class.ExtendedWindows();
                    ew.WindowType = 0;
                    ew.WindowArea = window.Area;

                    // Only windows named single-glazed get the new U and g values. Other windows
                    // keep their own U and g, with source 2 for BFRC data and 1 for anything else.
                    if (window.GlazingType.ToLower() == "single-glazed")
                    {
                        ew.WindowsUValue = data.uValue;
                        ew.WindowSolarTransmittance = data.gValue;
                        ew.WindowDataSource = 1; // Taken from original survey
                    }
                    else
                    {
                        ew.WindowsUValue = window.U;
                        ew.WindowSolarTransmittance = window.g;
                        if (window.UValueSource.Equals("BFRC"))
                        {
                            ew.WindowDataSource = 2;
                        }
                        else
                        {
                            ew.WindowDataSource = 1;
                        }

                        // An empty or blank air gap becomes 0. Any other text is parsed by
                        // Convert.ToInt32, which throws when it is not a whole number.
                        if (string.IsNullOrWhiteSpace(window.AirGap))
                        {
                            ew.GlazingGap = 0; 
                        }
                        else
                        {
                            ew.GlazingGap = Convert.ToInt32(window.AirGap);
                        }
                    }

                    switch (window.Orientation)
                    {
                        case "East": ew.WindowsOrientation = 3; break;
                        case "Unspecified": ew.WindowsOrientation = 9; break;
                        case "North": ew.WindowsOrientation = 1; break;
                        case "North East": ew.WindowsOrientation = 2; break;
                        case "North West": ew.WindowsOrientation = 8; break;
                        case "South": ew.WindowsOrientation = 5; break;
                        case "South East": ew.WindowsOrientation = 4; break;
                        case "South West": ew.WindowsOrientation = 6; break;
                        case "West": ew.WindowsOrientation = 7; break;
                        default: ew.WindowsOrientation = 3; break; //Probably a mistake here, should be 5, but, to make it compatible with RdSAP I left it like that.
                    }

                    // A location not listed leaves WindowsLoc at its default.
                    switch (window.Location)
                    {
                        case "Main Wall": ew.WindowsLoc = 0; break;
                        case "Extension 1 Wall": ew.WindowsLoc = 1; break;
                        case "Extension 2 Wall": ew.WindowsLoc = 2; break;
                        case "Extension 3 Wall": ew.WindowsLoc = 3; break;
                        case "Extension 4 Wall": ew.WindowsLoc = 4; break;
                    }

                    // As 5 (pvc windows) is changed to 2012 value, needs to be changed here
                    switch (window.GlazingType.ToLower())
                    {
                        // Single-glazed windows take the glazing type of the measure. Other known
                        // types map to fixed codes, and an unlisted type keeps the default.
                        case "single-glazed": ew.WindowMultipleGlazedType = (int)glazing; break;
                        case "double-glazed, air filled": ew.WindowMultipleGlazedType = 1; break;
                        case "double-glazed, argon filled": ew.WindowMultipleGlazedType = 7; break;
                        case "secondary glazing": ew.WindowMultipleGlazedType = 4; break;
                        case "triple-glazed, air filled": ew.WindowMultipleGlazedType = 8; break;
                    }
                    extWindows.Add(ew);
                }

                // The rebuilt list replaces the survey's ExtendedWindows completely.
                survey.Openings.ExtendedWindows = new ObservableCollection<Survey_Class.ExtendedWindows>(extWindows);
                // The single-glazed share is the rest of the multiple-glazed proportion, cut to a
                // whole number: 72.5% multiple glazed gives 27.
                int singleGlazedPercentage = (int)(100 - survey.Openings.MultipleGlazedProportion);
                RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption singlePercentage = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Single Glazed Percentage", singleGlazedPercentage);
                AddXMLOption(singlePercentage, true);
            }
            else
            {
                // Do calculations for PVC windows
                double singleArea = 0.0;
                double totalArea = 0.0;

                // In this layout, windows of type 5 are the ones upgraded. Their area against the
                // total area of all windows gives the percentage.
                foreach (Survey_Class.ExtendedWindows ew in survey.Openings.ExtendedWindows)
                {
                    totalArea += ew.WindowArea;
                    if (ew.WindowMultipleGlazedType == 5)
                    {
                        singleArea += ew.WindowArea;

                        ew.WindowMultipleGlazedType = (int)glazing;
                        ew.WindowsUValue = data.uValue;
                        ew.WindowSolarTransmittance = data.gValue;
                        ew.WindowDataSource = 1; // Taken from original survey
                    }
                }

                // The cast cuts off the fraction: 2 m² of 3 m² gives 66.
                int singleGlazedPercentage = (int)((singleArea / totalArea) * 100);
                RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption singlePercentage = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Single Glazed Percentage", singleGlazedPercentage);
                AddXMLOption(singlePercentage, true);
            }
        }

        /// <summary>
        /// The defaults given are sent through CheckOption under "U Value" and "g Value", and the
        /// percentage starts from the WindowsData default and goes through "Improved %".
        /// </summary>
        private WindowsData SetupGDIP_Windows(double _uValue, double _gValue)
        {
            WindowsData data = new WindowsData(_uValue, _gValue);

            data.uValue = CheckOption(data.uValue, "U Value");
            data.gValue = CheckOption(data.gValue, "g Value");
            data.percentage = CheckOption(data.percentage, "Improved %");

            return data;
        }

        private void O2(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.O2.recCode = "O2";
            Improve.O2.Description = "Triple glazed windows";

            // Triple glazing uses 1.3 and 0.6 as defaults and passes the triple glazing type to
            // Upgrade_Windows.
            Upgrade_Windows(1.3, 0.6, improveSurvey, WindowsEnums.GlazedType.Triple_known_data);
            Upgrade_Windows(1.3, 0.6, typicalImproveSurvey, WindowsEnums.GlazedType.Triple_known_data);

            ApplyImprovement(Improve.O2);
        }

        private void O3(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.O3.recCode = "O3";
            Improve.O3.Description = "Glazing replacement";

            Upgrade_O3(ref improveSurvey);
            Upgrade_O3(ref typicalImproveSurvey);

            ApplyImprovement(Improve.O3);
        }

        /// <summary>
        /// Turns air-filled double glazing with PVC frames and glazing gap code 2 into type 7
        /// glazing with the new U and g values. This happens only when such windows make up more
        /// than 80% of the glazing, and only then is O3 marked for inclusion.
        /// </summary>
        private void Upgrade_O3(ref Survey_Class survey)
        {
            WindowsData window = SetupGDIP_Windows(1.6, 0.74);

            RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption newOption;
            newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "U Value", 1.6);
            AddXMLOption(newOption, true);
            newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "g Value", 0.74);
            AddXMLOption(newOption, true);

            // Clear empties every option on the recommendation, including the two added just
            // above, so only the single-glazed percentage added below remains.
            currentRec.RecommendationOptions.Clear();

            if (!((survey.Openings.GlazedArea == 5) | (survey.Openings.GlazedArea == 4)))
            { // Sap 2012 window not sap 2005!
                int singleGlazedPercentage = (int)(100 - survey.Openings.MultipleGlazedProportion);
                newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Single Glazed Percentage", singleGlazedPercentage);
                AddXMLOption(newOption, true);

                // In the whole-house layout, all four conditions must hold, and a proportion of
                // exactly 80 passes.
                if (survey.Openings.MultipleGlazedProportion >= 80 & survey.Openings.WindowMultipleGlazedType == 1 & survey.Openings.PVCWindowFrames & survey.Openings.GlazingGap == 2)
                {
                    survey.Openings.PVCWindowFrames = false;
                    survey.Openings.WindowMultipleGlazedType = 7;
                    survey.Openings.WindowsUValue = window.uValue;
                    survey.Openings.WindowSolarTransmittance = window.gValue;
                    Improve.O3.Include = true;
                }
            }
            else
            {
                // Each window's area goes to totalTrue if it matches the air-filled, PVC, gap-2
                // pattern and to totalFalse otherwise. totalSingle counts type 5 windows toward
                // the percentage option.
                double totalTrue = 0.0, totalFalse = 0.0, totalSingle = 0.0, totalArea = 0.0;

                foreach (Survey_Class.ExtendedWindows ew in survey.Openings.ExtendedWindows)
                {
                    totalArea += ew.WindowArea;
                    if (ew.WindowMultipleGlazedType == 5) totalSingle += ew.WindowArea;
                    if (ew.WindowMultipleGlazedType == 1 & ew.PVCWindowFrames & ew.GlazingGap == 2)
                    {
                        totalTrue += ew.WindowArea;
                    }
                    else
                    {
                        totalFalse += ew.WindowArea;
                    }
                }

                int singleGlazedPercentage = (int)((totalSingle / totalArea) * 100);
                newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Single Glazed Percentage", singleGlazedPercentage);
                AddXMLOption(newOption, true);

                // The test is strictly above 80% of the area. For example, 9 m² matching against 1
                // m² not matching gives 0.9 − 0.8 = 0.1 and passes, while exactly 80% does not.
                if (((totalTrue / (totalTrue + totalFalse)) - (80.0 / 100.0)) > 0)
                {
                    Improve.O3.Include = true;

                    // If windows are double glazed and have idenfication and 2 gap, change the window to gas filled
                    foreach (Survey_Class.ExtendedWindows ew in survey.Openings.ExtendedWindows)
                    {
                        if (ew.WindowMultipleGlazedType == 1 & ew.PVCWindowFrames & ew.GlazingGap == 2)
                        {
                            ew.PVCWindowFrames = false;
                            ew.WindowMultipleGlazedType = 7;
                            ew.WindowsUValue = window.uValue;
                            ew.WindowSolarTransmittance = window.gValue;
                        }
                    }
                }
            }
        }

        private void P(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.P.recCode = "P";
            Improve.P.Description = "Secondary glazing";

            // Secondary glazing uses 2.4 and 0.76 as defaults.
            Upgrade_Windows(2.4, 0.76, improveSurvey, WindowsEnums.GlazedType.Secondary_glazing);
            Upgrade_Windows(2.4, 0.76, typicalImproveSurvey, WindowsEnums.GlazedType.Secondary_glazing);

            ApplyImprovement(Improve.P);
        }

        private void Q(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.Q.recCode = "Q";
            Improve.Q.Description = "Internal or external wall insulation";

            Upgrade_Q(ref improveSurvey);
            Upgrade_Q(ref typicalImproveSurvey);

            ApplyImprovement(Improve.Q);
        }

        /// <summary>
        /// Sets solid-wall insulation on the main and alternative walls of each extension with
        /// PropAge up to 4. Only walls of construction 3 (solid) with insulation type 4 or 5 and a
        /// U value above 0.6 are changed.
        /// </summary>
        private void Upgrade_Q(ref Survey_Class survey)
        {
            // The default target U value is 0.3, or 0.22 when Country is 3. A "U Value" option on
            // the recommendation overrides both.
            double uValue = 0.3;
            double percentage = 100.0;

            if (survey.General.Country == 3)
                uValue = 0.22;

            uValue = SetupGDIP_Q(uValue);
            percentage = SetupGDIP_Percentage(percentage);

            foreach (Extension_Class extension in survey.Extensions)
            {
                if (extension.PropAge <= 4)
                {
                    switch (extension.WallConstruction)
                    {
                        case 3: //Solid
                            if (extension.WallInsulation == 4 | extension.WallInsulation == 5)
                            {
                                // An unknown U value is first worked out by AppendixS for the
                                // extension and country, so the 0.6 test has a number to compare.
                                if (!(extension.WallUValueKnown)) { extension.WallUValue = AppendixS.Instance.WallUValue(extension, (SurveyEnums.CountryCode)survey.General.Country, false); }

                                // The wall is upgraded only when its U value is more than
                                // TOLERANCE above 0.6.
                                if (extension.WallUValue - 0.6 > TOLERANCE)
                                {
                                    if (GDIPCalc)
                                    {
                                        // A GDIP run blends the target with the wall's current
                                        // value by the percentage. For example, 60% of 0.3 with a
                                        // current value of 2.1 gives 0.18 + 0.84 = 1.02. Other
                                        // runs set the target directly.
                                        extension.WallUValue = Functions.TrueRound(percentage * 0.01 * uValue + (100.0 - percentage) * 0.01 * extension.WallUValue, 4);
                                    }
                                    else
                                    {
                                        extension.WallUValue = uValue;
                                    }
                                    // This runs before WallInsulation is overwritten, because it
                                    // reads the old type to flag unknown insulation.
                                    SetupImprovementIssues_Solid(extension, false, true);

                                    // Insulation type 1 and a known U value keep this wall from
                                    // meeting the type 4 or 5 test again.
                                    extension.WallInsulation = 1;
                                    extension.WallUValueKnown = true;

                                    RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption newOption;
                                    newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "Wall Construction", extension.WallConstruction);
                                    AddXMLOption(newOption, false);
                                }
                            }
                            break;
                    }

                    switch (extension.AltWallConstruction)
                    {
                        case 3: //Solid
                            if (extension.AltWallInsulationType == 4 | extension.AltWallInsulationType == 5)
                            {
                                if (!extension.AltWallUValueKnown) { extension.AltWallUValue = AppendixS.Instance.WallUValue(extension, (SurveyEnums.CountryCode)survey.General.Country, true); }

                                if (extension.AltWallUValue - 0.6 > TOLERANCE)
                                {
                                    if (GDIPCalc)
                                    {
                                        extension.AltWallUValue = Functions.TrueRound(percentage * 0.01 * uValue + (100.0 - percentage) * 0.01 * extension.AltWallUValue, 4);
                                    }
                                    else
                                    {
                                        extension.AltWallUValue = uValue;
                                    }

                                    // A sheltered alternative wall (AltShelteredWall 1) gets an
                                    // extra 0.4 of thermal resistance. For example, 0.3 becomes 1
                                    // / (1/0.3 + 0.4) ≈ 0.268.
                                    if (extension.AltShelteredWall == 1) extension.AltWallUValue = 1.0 / (1.0 / extension.AltWallUValue + 0.4);
                                    SetupImprovementIssues_Solid(extension, true, true);

                                    extension.AltWallInsulationType = 1;
                                    extension.AltWallUValueKnown = true;

                                    RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption newOption;
                                    newOption = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "Wall Construction", extension.WallConstruction);
                                    AddXMLOption(newOption, false);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Records issues for the wall being upgraded in the shared improvementIssues. It uses the
        /// alternative wall's construction and insulation type when altWall is true.
        /// </summary>
        private void SetupImprovementIssues_Solid(Extension_Class ext, bool altWall, bool checkUnknown)
        {
            int wallConstruction = ext.WallConstruction;
            int wallInsulationType = ext.WallInsulation;

            if (altWall) wallConstruction = ext.AltWallConstruction;
            if (altWall) wallInsulationType = ext.AltWallInsulationType;

            if (wallConstruction == 6)
            {
                // System built
                improvementIssues.systemBuild = true;
            }

            // The unknown-insulation flag needs both insulation type 5 and checkUnknown. Flags are
            // only ever set here, never cleared.
            if (wallInsulationType == 5 & checkUnknown)
            {
                // Solid wall insulation unknown
                improvementIssues.solidWallInsulationUnknown = true;
            }
        }

        /// <summary>
        /// Returns the U value from an existing "U Value" option. If there is none, it adds that
        /// option with the given default, plus an "Insulation Location" option set to 1, and
        /// returns the default.
        /// </summary>
        private double SetupGDIP_Q(double uValue)
        {
            double uValue_temp = uValue;

            RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption option = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();
            if (option == null)
            {
                option = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "U Value", uValue_temp);
                currentRec.RecommendationOptions.Add(option);

                option = new RSAP.Occupancy_Assessment.OccupancyClass.MeasureOption(RSAP.Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Insulation Location", 1);
                currentRec.RecommendationOptions.Add(option);
            }
            else
            {
                uValue_temp = Convert.ToDouble(option.OptionValue);
            }

            return uValue_temp;
        }

        /// <summary>
        /// Q1 has the same description as Q but changes the improve and typical surveys through
        /// Upgrade_Q1 before ApplyImprovement.
        /// </summary>
        private void Q1(RSAP.Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;

            Improve.Q1.recCode = "Q1";
            Improve.Q1.Description = "Internal or external wall insulation";

            Upgrade_Q1(ref improveSurvey);
            Upgrade_Q1(ref typicalImproveSurvey);

            ApplyImprovement(Improve.Q1);
        }
    }
}
