/*
 * Rewrites survey water-heating and heating records to fixed codes, works out RHI and FIT
 * incentive figures, and stores each figure as a named option on the current recommendation
 * through AddXMLOption. Every RHI and FIT setup method first calls getCalcDate, so the tariff
 * lookup date comes from the lodged assessment when it is recent enough. The heat pump and biomass
 * paths run RHICalc2012 on typicalSurvey, so that survey must be filled in first. Every path that
 * writes options needs currentRec to be set. The rest of the part declares the per-scenario
 * calculators, dwellings, result holders and small default data classes that other methods of the
 * class share.
 */
using RSAP.Calculation;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.GDIP;
using RSAP.Calculation.Other_Classes;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Calculation.RHI_Calculation;
using RSAP.MyEnums;
using static RSAP.PCDFData.PCDF;
using RSAP.RdSAP;
using RSAP.Occupancy_Assessment;
using System;
using System.Collections.Generic;
using System.Linq;
using static RSAP.Occupancy_Assessment.OccupancyClass;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        /// <summary>
        /// Forces fixed code and fuel values and raises cylinder size codes 1 and 2 to 3.
        /// Insulation is normalised to type 2 with thickness 4. For example, type 2 at thickness 2
        /// becomes thickness 4, type 2 at thickness 5 keeps 5, and type 1 or 3 at any thickness
        /// becomes type 2 at thickness 4.
        /// </summary>
        void UpdateWater4(Survey_Class.WaterHeating_Class waterSystem)
        {
            waterSystem.Code = 901;
            waterSystem.Fuel = 99;

            if (waterSystem.CylinderSize == 1 | waterSystem.CylinderSize == 2)
            {
                waterSystem.CylinderSize = 3;
            }

            if (waterSystem.CylinderInsulationThickness < 4 & waterSystem.CylinderInsulationType == 2)
            {
                waterSystem.CylinderInsulationThickness = 4;
                waterSystem.CylinderInsulationType = 2;
            }
            else if (waterSystem.CylinderInsulationType == 3 | waterSystem.CylinderInsulationType == 1)
            {
                waterSystem.CylinderInsulationThickness = 4;
                waterSystem.CylinderInsulationType = 2;
            }

            // These three settings are applied whichever insulation branch ran.
            waterSystem.TimedSeparately = true;
            waterSystem.CylinderThermostat = true;
            waterSystem.SolarWater.Combined = false;
        }

        /// <summary>
        /// When setPumpAge is true, a boiler whose pump age is not 1 is set to 2. Every other case,
        /// including a non-boiler or a boiler already at 1, ends at 1.
        /// </summary>
        void UpdateHeating(Heating_Class heatingSystem, bool setEmitter, bool setPumpAge)
        {
            if (setPumpAge)
            {
                if (SurveyFunctions.IsBoiler(heatingSystem) & heatingSystem.PumpAge != 1)
                {
                    heatingSystem.PumpAge = 2;
                }
                else
                {
                    heatingSystem.PumpAge = 1;
                }
            }

            // These four fields are reset on every call, whatever the flags.
            heatingSystem.SAPCode = 0;
            heatingSystem.DataSource = 1;
            heatingSystem.SecondaryType = 0;
            heatingSystem.FlowTemp = 0;

            // The emitter is set before the controls check below, so that check sees the new
            // value.
            if (setEmitter)
            {
                heatingSystem.EmitterType = 1;
            }

            // Emitter 1 keeps controls 2110 and turns any other code into 2106. Emitter 2 always
            // gets 2110. Any other emitter type leaves the controls code unchanged.
            if (heatingSystem.EmitterType == 1)
            {
                if (!(heatingSystem.ControlsCode == 2110))
                    heatingSystem.ControlsCode = 2106;
            }
            else if (heatingSystem.EmitterType == 2)
            {
                heatingSystem.ControlsCode = 2110;
            }
        }

        /// <summary>
        /// Builds the biomass RHI figures from the typical survey. Eligible heat is the rounded
        /// existing space heating plus the negated cavity and loft values. Revenue is that heat
        /// times the tariff divided by 100; for example, 10000 at tariff "7.5" gives 750.
        /// </summary>
        void SetupRHI_Biomass()
        {
            RHICalc2012 rhiCalc = new RHICalc2012();
            RHI CalculatedRHI = null;

            DateTime myDate = getCalcDate();

            RHITarrif.RHIDetail RHI35 = GetRHITariff(3, myDate);

            CalculatedRHI = rhiCalc.Calc(typicalSurvey, false, false, true);

            // Each term is rounded on its own before summing. Math.Round rounds halves to even by
            // default, so 2.5 becomes 2.
            double totalRHIHeat = Math.Round(CalculatedRHI.SpaceHeatingExisting) + Math.Round(CalculatedRHI.CavityInsulation * -1) + Math.Round(CalculatedRHI.LoftInsulation * -1);

            // double.Parse throws if the tariff string is not a number, and it reads the string
            // with the current culture.
            double yearlyrevenue = Math.Round(totalRHIHeat * double.Parse(RHI35.Tariff) * 0.01);

            // Writes with overwrite set to true, so a repeat call replaces the values under
            // "Eligible Heat", "Tariff" and "Revenue" instead of adding duplicates. The tariff is
            // stored as its raw string.
            OccupancyClass.MeasureOption incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Eligible Heat", Math.Round(totalRHIHeat));
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Tariff", RHI35.Tariff);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Revenue", yearlyrevenue);
            AddXMLOption(incentiveOption, true);
        }

        /// <summary>
        /// groundSource chooses which tariff entry is looked up. The eligible figure is heat × (1 −
        /// 1/SPF); for example, 12000 with SPF "3" gives 8000, and at tariff "10" that is 800 in
        /// revenue.
        /// </summary>
        void SetupRHI_HeatPump(bool groundSource)
        {
            RHICalc2012 rhiCalc = new RHICalc2012();
            RHI CalculatedRHI = null;
            RHITarrif.RHIDetail tariff = null;

            DateTime myDate = getCalcDate();

            if (groundSource)
            {
                tariff = GetRHITariff(1, myDate);
            }
            else
            {
                tariff = GetRHITariff(2, myDate);
            }

            CalculatedRHI = rhiCalc.Calc(typicalSurvey, false, false, true);

            double totalRHIHeat = Math.Round(CalculatedRHI.SpaceHeatingExisting) + Math.Round(CalculatedRHI.CavityInsulation * -1) + Math.Round(CalculatedRHI.LoftInsulation * -1);
            // An SPF of "1" makes the figure 0. An SPF of "0" divides by zero in double
            // arithmetic, which gives infinity rather than throwing.
            double totalRHIElectric = Math.Round(totalRHIHeat * (1 - (1 / double.Parse(tariff.SPF))));

            double yearlyrevenue = Math.Round(totalRHIElectric * double.Parse(tariff.Tariff) * 0.01);

            // "Eligible Heat" here holds the SPF-adjusted figure, not totalRHIHeat. It shares
            // option names with the biomass path, so whichever method runs later overwrites the
            // values.
            OccupancyClass.MeasureOption incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Eligible Heat", Math.Round(totalRHIElectric));
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Heat Pump SPF", tariff.SPF);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Tariff", tariff.Tariff);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Revenue", yearlyrevenue);
            AddXMLOption(incentiveOption, true);
        }

        /// <summary>
        /// Does no RHI calculation of its own, so the eligible heat comes entirely from the caller.
        /// The input is rounded to a whole number before it is stored and used; for example, 2000
        /// at tariff "20" gives 400.
        /// </summary>
        void SetupRHI_SolarWater(double solarInput)
        {
            solarInput = Functions.TrueRound(solarInput, 0);

            DateTime myDate = getCalcDate();

            RHITarrif.RHIDetail RHI7 = GetRHITariff(4, myDate);

            OccupancyClass.MeasureOption incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Eligible Heat", solarInput);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Tariff", RHI7.Tariff);
            AddXMLOption(incentiveOption, true);

            double dYearlyRevenue = Functions.TrueRound(solarInput * double.Parse(RHI7.Tariff) * 0.01, 0);

            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Revenue", dYearlyRevenue);
            AddXMLOption(incentiveOption, true);
        }

        /// <summary>
        /// Uses the lodged date from the GDIP data when GDIPCalc is set, otherwise from
        /// originalOccupancy, but only when IsLodged accepts its Success value. If there is no
        /// lodgement, the current time is used.
        /// </summary>
        DateTime getCalcDate()
        {
            DateTime myDate = DateTime.Now;

            if (GDIPCalc)
            {
                if (Functions.IsLodged(gdipData.Information.Success))
                    myDate = gdipData.Information.LodgedDate;
            }
            else
            {
                if (Functions.IsLodged(originalOccupancy.Information.Success))
                    myDate = originalOccupancy.Information.LodgedDate;
            }

            // Dates more than three years before now fall back to now: a lodgement four years ago
            // is replaced, while one two years ago is kept. Future dates pass through unchanged.
            if (myDate < DateTime.Now.AddYears(-3))
                myDate = DateTime.Now;

            return myDate;
        }

        /// <summary>
        /// The generation tariff depends on the system number and the size in kWh. The export
        /// tariff always comes from Tarrif1 of entry 10, looked up for the same date.
        /// </summary>
        void SetupFIT(int system, string SAPBand, double kWh, int generated)
        {
            DateTime myDate = getCalcDate();

            FITTarrif.FITDetail myTariff = GetFITTariff(system, myDate);
            double pInc = double.Parse(GetFITTariff(10, myDate).Tarrif1);

            double generateTarrif = 0;
            if (system == 1)
            {
                // Band matching is exact and case-sensitive, so "a", null or any other band uses
                // the even-numbered tariff fields.
                if (SAPBand == "A" | SAPBand == "B" | SAPBand == "C" | SAPBand == "D")
                {
                    // Boundaries are inclusive at the top: 4 uses Tarrif1, 4.01 and 10 use
                    // Tarrif3, and 10.5 uses Tarrif5. The other band follows the same boundaries
                    // with Tarrif2, Tarrif4 and Tarrif6.
                    if (kWh <= 4)
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif1);
                    }
                    else if (kWh > 4 & kWh <= 10)
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif3);
                    }
                    else
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif5);
                    }
                }
                else
                {
                    if (kWh <= 4)
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif2);
                    }
                    else if (kWh > 4 & kWh <= 10)
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif4);
                    }
                    else
                    {
                        generateTarrif = double.Parse(myTariff.Tarrif6);
                    }
                }
            }
            else if (system == 2)
            {
                // System 2 uses its own boundaries: up to 1.5 uses Tarrif1, up to 15 uses Tarrif2,
                // and above that uses Tarrif3.
                if (kWh <= 1.5)
                {
                    generateTarrif = double.Parse(myTariff.Tarrif1);
                }
                else if (kWh > 1.5 & kWh <= 15)
                {
                    generateTarrif = double.Parse(myTariff.Tarrif2);
                }
                else
                {
                    generateTarrif = double.Parse(myTariff.Tarrif3);
                }
            }
            else
            {
                // Any system other than 1 or 2 ignores size and band.
                generateTarrif = double.Parse(myTariff.Tarrif1);
            }

            double pGenerate = Functions.TrueRound(generated, 0);

            OccupancyClass.MeasureOption incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "kWh Generated", pGenerate);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Generation Tariff", generateTarrif);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Export Tariff", pInc);
            AddXMLOption(incentiveOption, true);
            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Export Percentage", myTariff.ExportPercent);
            AddXMLOption(incentiveOption, true);

            // Generation income is kWh × tariff / 100. Export income is kWh × export percent / 100
            // × export tariff / 100. Each part is truncated toward zero before the two are added.
            // For example, 3000 kWh at 15, 50% export and 4.5 gives 450 and 67.5, which becomes
            // 67, for a total of 517.
            double tmpGenerateTotal = pGenerate * generateTarrif * 0.01;
            double tmpExportTotal = pGenerate * (double.Parse(myTariff.ExportPercent) * 0.01) * pInc * 0.01;
            int yearlyrevenue = (int)tmpGenerateTotal + (int)tmpExportTotal;

            incentiveOption = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._integer, "Revenue", yearlyrevenue);
            AddXMLOption(incentiveOption, true);
        }

        /// <summary>
        /// Casts the stored value straight to the enum, and only 0 is remapped, to over45. Any
        /// other integer passes through, even one the enum does not define, because an enum cast
        /// does not check the value.
        /// </summary>
        HeatingEnums.FlowTemperature GetFlowTemp(int xmlValue)
        {
            HeatingEnums.FlowTemperature result = (HeatingEnums.FlowTemperature)xmlValue;

            switch (xmlValue)
            {
                case 0:
                    result = HeatingEnums.FlowTemperature.over45;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Reads the "Both Systems" option from the recommendation's options. If the option is
        /// missing or false, the additional main system is left untouched.
        /// </summary>
        void SetupGDIP_BothSystems(Heating_Class additionalMain)
        {
            bool bothSystems = false;

            OccupancyClass.MeasureOption optionLoop = currentRec.RecommendationOptions
                .Where(optionsList => optionsList.OptionName == "Both Systems").FirstOrDefault();

            if (optionLoop != null)
            {
                bothSystems = (bool)optionLoop.OptionValue;
            }

            if (bothSystems)
            {
                // Switches the second main system off and zeroes its fuel, fraction, boiler and
                // control codes. The index-number fields are strings, so they get "0".
                additionalMain.Present = false;

                // Reset boiler and control information
                additionalMain.SAPCode = 0;
                additionalMain.BoilerCode = 0;
                additionalMain.Fraction = 0;
                additionalMain.WeatherCompensatorIndexNumber = 0.ToString();
                additionalMain.ControlsCode = 0;
                additionalMain.ControlsIndexNumber = 0.ToString();
                additionalMain.Fuel = 0;
            }
        }

        /// <summary>
        /// Looks up an existing option by exact, case-sensitive name. With overWrite false it
        /// always appends, even when the name is already present. With overWrite true it replaces
        /// only the value on the first match, keeping that object, and appends only when there is
        /// no match.
        /// </summary>
        void AddXMLOption(OccupancyClass.MeasureOption myOption, bool overWrite = false)
        {
            OccupancyClass.MeasureOption optionLoop = currentRec.RecommendationXMLOptions
                .Where(optionsList => optionsList.OptionName == myOption.OptionName).FirstOrDefault();

            if (optionLoop == null | !overWrite)
            {
                currentRec.RecommendationXMLOptions.Add(myOption);
            }
            else
            {
                optionLoop.OptionValue = myOption.OptionValue;
            }
        }

        /// <summary>
        /// Overwrites only the cylinder size, insulation type and insulation thickness codes, each
        /// converted from the matching SAP cylinder field. Other water-heating fields keep their
        /// values.
        /// </summary>
        void ConvertNoAccess(Survey_Class.WaterHeating_Class waterHeating, Cylinder sapWaterHeating)
        {
            waterHeating.CylinderSize = (int)GetVolume(Convert.ToInt32(sapWaterHeating.Volume));
            waterHeating.CylinderInsulationType = (int)GetInsulationType(sapWaterHeating.Insulation);
            waterHeating.CylinderInsulationThickness = (int)GetInsulationThickness(Convert.ToInt32(sapWaterHeating.InsThick));
        }

        /// <summary>
        /// Every new instance carries the same fixed collector defaults: area 4, efficiency 0.8,
        /// heat loss 4, second-order loss 0.01, facing south at 30 degrees with modest overshading.
        /// </summary>
        private class SolarData
        {
            public double apatureArea;
            public SolarEnums.SolarCollectorType collectorType;
            public double efficiency;
            public double heatLoss;
            public double secondOrderHeatLoss;
            public PVEnums.Orientation orientation;
            public PVEnums.PitchType pitch;
            public PVEnums.OvershadingType overshading;
            public SolarData()
            {
                this.apatureArea = 4.0D;
                this.collectorType = SolarEnums.SolarCollectorType.Flat_Panel;
                this.efficiency = 0.8D;
                this.heatLoss = 4.0D;
                this.secondOrderHeatLoss = 0.01D;
                this.orientation = PVEnums.Orientation.South;
                this.pitch = PVEnums.PitchType._30_Degrees;
                this.overshading = PVEnums.OvershadingType.Modest;
            }
        }

        /// <summary>
        /// Only the U and g values come from the caller; the percentage always starts at 100.
        /// </summary>
        private class WindowsData
        {
            public double uValue;
            public double gValue;
            public double percentage;
            public WindowsData(double _uValue, double _gValue)
            {
                this.uValue = _uValue;
                this.gValue = _gValue;
                this.percentage = 100d;
            }
        }

        /// <summary>
        /// Only the peak power varies. Overshading, orientation and pitch match the SolarData
        /// defaults.
        /// </summary>
        private class PVData
        {
            public double peakPower;
            public PVEnums.OvershadingType overshading;
            public PVEnums.Orientation orientation;
            public PVEnums.PitchType pitch;
            public PVData(double _peakPower)
            {
                this.peakPower = _peakPower;
                this.overshading = PVEnums.OvershadingType.Modest;
                this.orientation = PVEnums.Orientation.South;
                this.pitch = PVEnums.PitchType._30_Degrees;
            }
        }

        /// <summary>
        /// The rotor (4) and height (10) are fixed, and only the output comes from the caller.
        /// </summary>
        private class WindTurbineData
        {
            public double rotor;
            public double height;
            public double output;
            public WindTurbineData(double _output)
            {
                this.rotor = 4d;
                this.height = 10d;
                this.output = _output;
            }
        }

        List<OccupancyFunction2012.OtherFuel> Current_Other = new List<OccupancyFunction2012.OtherFuel>();

        List<OccupancyFunction2012.OtherFuel> Other_kWh = new List<OccupancyFunction2012.OtherFuel>();
        public List<OccupancyFunction2012.OtherFuel> Other_kWh_Saved = new List<OccupancyFunction2012.OtherFuel>();


        /// <summary>
        /// One record per fuel, holding a name, a kWh figure and two further numbers, SC and SCF.
        /// All start empty or zero.
        /// </summary>
        public class OtherFuel
        {
            public string Fuel = "";
            public double kWh = 0d;
            public double SC = 0d;
            public double SCF = 0d;
        }

        public bool Z3Added = false;
        public RSAP.Calculation.Other_Classes.Improvement_Class Improve = new RSAP.Calculation.Other_Classes.Improvement_Class();

        RdSAP_TO_SAP GetDwelling = new RdSAP_TO_SAP();
        private List<String> ImpList = new List<String>();

        /// <summary>
        /// Each scenario has its own Calc2012 and Dwelling instance, each created with the object,
        /// so running one scenario does not reuse another's calculator or dwelling.
        /// </summary>
        public Calc2012 EPCCalc = new Calc2012();

        public Calc2012 OccupancyCalc = new Calc2012();
        public Calc2012 TypicalOccupancyCalc = new Calc2012();
        public Calc2012 StandardOccupancyCalc = new Calc2012();

        public Calc2012 OccupancyImproveCalc = new Calc2012();
        public Calc2012 TypicalOccupancyImproveCalc = new Calc2012();

        public Dwelling OccupancySAPDwelling = new Dwelling();
        public Dwelling TypicalSAPDwelling = new Dwelling();
        public Dwelling StandardSAPDwelling = new Dwelling();

        public Dwelling OccupancySAPImprove = new Dwelling();
        public Dwelling TypicalSAPImprove = new Dwelling();

        private OccupancyAssessmentClasses occupancyAssessmentClass = new OccupancyAssessmentClasses();
        private OccupancyAssessmentClasses typicalAssessmentClass = new OccupancyAssessmentClasses();
        private OccupancyAssessmentClasses standardAssessmentClass = new OccupancyAssessmentClasses();       

        double TFA = 0;

        private GDIPClass gdipData = new GDIPClass();

        public ImprovementIssuesClass improvementIssues = new ImprovementIssuesClass();


        /// <summary>
        /// Holds one flag per known obstacle to an improvement; all fourteen start false.
        /// </summary>
        public class ImprovementIssuesClass
        {
            public bool stoneWalls = false;
            public bool systemBuild = false;
            public bool accessIssues = false;
            public bool highExposure = false;
            public bool narrowCavities = false;
            public bool cavityFillUnknown = false;
            public bool solidWallInsulationUnknown = false;
            public bool noLoftAccess= false;
            public bool flatRoofInsulationUnknown = false;
            public bool roofRoomInsulationUnknown = false;
            public bool floorInsulationUnknown = false;
            public bool noCylinderAccess = false;
            public bool mainGasNeeded = false;
            public bool partyWallInsulation = false;
            /// <summary>
            /// True as soon as any one of the fourteen flags is set, and false only when none are
            /// set.
            /// </summary>
            public bool include
            {
                get
                {
                    bool result = false;

                    if (stoneWalls) result = true;
                    if (systemBuild) result = true;
                    if (accessIssues) result = true;
                    if (highExposure) result = true;
                    if (narrowCavities) result = true;
                    if (cavityFillUnknown) result = true;
                    if (solidWallInsulationUnknown) result = true;
                    if (noLoftAccess) result = true;
                    if (flatRoofInsulationUnknown) result = true;
                    if (roofRoomInsulationUnknown) result = true;
                    if (floorInsulationUnknown) result = true;
                    if (noCylinderAccess) result = true;
                    if (mainGasNeeded) result = true;
                    if (partyWallInsulation) result = true;

                    return result;
                }
            }
        }

        /// <summary>
        /// The constructor makes ErrorString empty and creates the improvements list and the
        /// costings, so callers can add to them without null checks. The numeric totals start at 0
        /// and Complete starts false.
        /// </summary>
        public class OccupancyResults
        {
            public double OACosts { get; set; }
            public double TypicalCosts { get; set; }
            public double StandardCosts { get; set; }
            public double ImOACosts { get; set; }
            public double ImpTypicalCosts { get; set; }
            public List<Measure> Improvements { get; set; }
            public string ErrorString { get; set; }
            public bool Complete { get; set; }
            public Proportions Costings { get; set; }
            public double SAPRating { get; set; }
            public double PSAPRating { get; set; }
            public double EnRating { get; set; }
            public double PEnRating { get; set; }

            public OccupancyResults()
            {
                ErrorString = "";
                Improvements = new List<Measure>();
                Costings = new Proportions();
            }

            public class Proportions
            {
                public double Heating { get; set; }
                public double Water { get; set; }
                public double Lighting { get; set; }
            }
        }

        private OccupancyResults calculationResults = new OccupancyResults();

        /// <summary>
        /// A value type, so assigning it copies all three change fields, which start at 0.
        /// </summary>
        struct Increments
        {
            public double CO2Change;
            public double CostChange;
            public double CostChangeStandard;
        }

        /// <summary>
        /// Chooses which lodged record getCalcDate reads its date from.
        /// </summary>
        public bool GDIPCalc = false;

        private readonly double TOLERANCE = 0.00001;

    }

}
