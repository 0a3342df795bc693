/*
 * Estimates how much yearly space heating demand each of three fabric measures saves for a
 * surveyed dwelling. Calc copies the survey, switches off solar water heating, WWHRS and FGHRS on
 * the copy, converts it to a SAP dwelling and records the baseline Box98 space heating
 * requirement. It then applies loft, cavity wall and solid wall measures to the same copy in that
 * fixed order. After any measure that changed something, it converts again and reads Box98 again,
 * so each saving is measured on top of the earlier ones. Water heating demand comes from the last
 * calculation, and the results are rounded before the shared RHI object is returned.
 */
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Classes;
using RSAP.Data;
using static RSAP.MyEnums.SurveyEnums;
using RSAP.RdSAP;
using System;
using System.Collections.Generic;
using RSAP.Calculation.Calculation_2012;

namespace RSAP.Calculation.RHI_Calculation
{
    /// <summary>
    /// Holds one survey copy, one calculator and one result object shared by A, B and Q, which must
    /// run in Calc's order because each subtracts the savings stored by the steps before it.
    /// </summary>
    public class RHICalc2012
    {
        // Class Level Variables
        private Dwelling Dwelling;
        /// <summary>
        /// Set when A, B or Q changes at least one roof or wall; only then does that step convert
        /// again and store its saving.
        /// </summary>
        private bool RHI_A;
        private bool RHI_B;
        private bool RHI_Q;
        /// <summary>
        /// Result returned by Calc; its saving fields are filled step by step, and later steps read
        /// the earlier ones.
        /// </summary>
        RHI RHI = new RHI();
        /// <summary>
        /// B adds each cavity wall it fills, keyed by the extension identifier, with
        /// AlternativeWall marking the extension's second wall.
        /// </summary>
        List<CavityIncludes> IncludedCavities { get; set; } = new List<CavityIncludes>();
        /// <summary>
        /// Copy of the caller's survey that A, B and Q edit in place, so each step's changes carry
        /// into the later ones.
        /// </summary>
        private Survey_Class _improveSurvey;

        /// <summary>
        /// One calculator reused for the baseline and every improved dwelling; its results are read
        /// after each new Dwelling is assigned.
        /// </summary>
        Calc2012 CalculationImprove2009Regional = new Calc2012();

        public class CavityIncludes
        {
            public int Extension { get; set; }
            public bool AlternativeWall { get; set; }
        }
        // Loft Insulation (LevelType)
        private enum LevelType
        {
            Ground = 1,
            Midfloor = 2,
            RoofRoom = 3,
        }
        public RHICalc2012()
        {
            
        }
        /// <summary>
        /// Performs the improvements one by one and performs a RdSAP calc after each improvement.
        /// </summary>
        public RHI Calc(Survey_Class RdSAPDwelling, bool No_A, bool No_B, bool No_Q)
        {
            RdSAP_TO_SAP RdSAPtoSAP = new RdSAP_TO_SAP();
            _improveSurvey = SharedFunctions.CopyDwelling(RdSAPDwelling);

            // These are switched off before the baseline, so both the baseline and the improved
            // results exclude them; MainHeating must hold at least one entry for the index below.
            _improveSurvey.WaterHeating.SolarWater.Present = false;
            _improveSurvey.WaterHeating.WWHRS.Present = 0;
            _improveSurvey.MainHeating[0].HasFGHRS = false;

            Dwelling = RdSAPtoSAP.Convert_2_SAP(_improveSurvey);

            // Both flags are set before the first result is read, so the baseline and every later
            // Box98 read use the same settings.
            CalculationImprove2009Regional.IsRHICalc = true;
            CalculationImprove2009Regional.IsHeatDemand = true;
            CalculationImprove2009Regional.Dwelling = Dwelling;

            // Baseline space heating requirement; every saving below is a difference from this
            // value.
            RHI.SpaceHeatingExisting = CalculationImprove2009Regional.Calculation.Space_heating_requirement.Box98;
            // A skipped measure leaves its saving at whatever the RHI object holds and keeps its
            // changes out of later steps, so with No_A set, B subtracts an untouched
            // LoftInsulation.
            if (!No_A)
                A(); //Loft
            if (!No_B)
                B(); //PCD
            if (!No_Q)
                Q(); //Solid

            // Water heating is the sum of Box64 and Box64Imm from the last calculation run, after
            // whichever measures applied, rounded.
            RHI.WaterHeating = (double)Functions.TrueRound(CalculationImprove2009Regional.Calculation.Water_heating.Box64 + CalculationImprove2009Regional.Calculation.Water_heating.Box64Imm);
            RHI.LoftInsulation = (double)Functions.TrueRound(RHI.LoftInsulation);
            RHI.SolidInsulation = (double)Functions.TrueRound(RHI.SolidInsulation);
            RHI.CavityInsulation = (double)Functions.TrueRound(RHI.CavityInsulation);

            return RHI;
        }
        /// <summary>
        /// Improvement 1: Apply loft insulation.
        /// Roofs with a U-value greater than 0.16 W/m²K that lack insulation or have thin joist insulation are given added loft insulation.
        /// Known roof U-values of 0.35 W/m²K or more are set to 0.16 W/m²K.
        /// </summary>
        private void A()
        {
            // PropertyType2 of 5 is passed to the roof U-value table lookup as the flat case.
            bool isFlat = _improveSurvey.General.PropertyType2 == 5;
            foreach (Extension_Class Extension in _improveSurvey.Extensions)
            {
                // A missing roof U-value is filled from the AppendixS table, but RoofUValueKnown
                // stays false, so the 0.35 check below only applies to entered values.
                if (!Extension.RoofUValueKnown)
                    Extension.RoofUValue = AppendixS.Instance.RoofUValue(Extension, (CountryCode)_improveSurvey.General.Country, isFlat);
                // Roofs at or below 0.16 are left unchanged.
                if (Extension.RoofUValue > 0.16)
                {
                    // Only roof construction codes 4 and 5 get insulation changes, and the else
                    // binds to the inner if, so thickness is upgraded only for those codes;
                    // insulation codes 1 or 2 become code 4 at thickness code 13.
                    if (Extension.RoofConstruction == 4 | Extension.RoofConstruction == 5)
                        if (Extension.RoofInsulation == 1 | Extension.RoofInsulation == 2)
                        {
                            Extension.RoofInsulation = 4;
                            Extension.RoofInsulationThickness = 13;
                            RHI_A = true;
                        }
                        else if (Extension.RoofInsulation == 4)
                        {
                            // Existing code 4 insulation at one of the listed thickness codes is
                            // raised to code 13; any other code, 13 included, is left as it is.
                            switch (Extension.RoofInsulationThickness)
                            {
                                case 1:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    RHI_A = true;
                                    Extension.RoofInsulationThickness = 13;
                                    break;
                            }
                        }
                    if (Extension.RoofUValueKnown)
                    {
                        // Entered U-values of 0.35 or more are replaced with 0.16; an entered 0.20
                        // lies between the two limits and is kept.
                        if (Extension.RoofUValue >= 0.35)
                        {
                            Extension.RoofUValue = 0.16;
                            RHI_A = true;
                        }
                    }
                }
            }
            if (RHI_A)
            {
                RdSAP_TO_SAP RdSAPtoSAP = new RdSAP_TO_SAP();
                Dwelling = RdSAPtoSAP.Convert_2_SAP(_improveSurvey);
                CalculationImprove2009Regional.Dwelling = Dwelling;

                // The loft saving is the baseline minus the requirement after the loft work, e.g.
                // 10000 − 9000 = 1000.
                RHI.LoftInsulation = RHI.SpaceHeatingExisting - CalculationImprove2009Regional.Calculation.Space_heating_requirement.Box98;
            }
        }

        /// <summary>
        /// Improvement 2: Apply wall insulation to cavity walls.
        /// For every cavity wall, including the alternative wall, whose U-value is greater than 0.6 W/m²K,
        /// the cavity is modelled as filled and its U-value is recalculated.
        /// </summary>
        private void B()
        {
            foreach (Extension_Class Extension in _improveSurvey.Extensions)
            {
                // Only walls with construction code 4 and insulation code 4 or 5 are candidates
                // here.
                if (Extension.WallConstruction == 4 & (Extension.WallInsulation == 4 | Extension.WallInsulation == 5))
                {
                    if (!Extension.WallUValueKnown)
                    {
                        Extension.WallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode)_improveSurvey.General.Country);
                    }
                    // Because of the 0.00001 margin, a U-value must exceed 0.60001 to qualify, so
                    // 0.6 itself and values within rounding of it are skipped.
                    if (Extension.WallUValue - 0.6 > 0.00001)
                    {
                        RHI_B = true;
                        // The known flag is cleared because the entered U-value is about to be
                        // replaced by a table value.
                        if (Extension.WallUValueKnown) Extension.WallUValueKnown = false;
                        // Convert.ToInt32 requires the extension identifier to convert to an
                        // integer.
                        IncludedCavities.Add(new CavityIncludes()
                        {
                            Extension = Convert.ToInt32(Extension.Identifier)
                        });
                        // Insulation code 2 with zero thickness is set before the lookup below, so
                        // the new table U-value reflects the filled cavity.
                        Extension.WallInsulation = 2;
                        Extension.WallInsulationThickness = 0;
                        Extension.WallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode)_improveSurvey.General.Country);
                    }
                }
                if (Extension.AltPresent)
                {
                    if (Extension.AltWallConstruction == 4 & (Extension.AltWallInsulationType == 4 | Extension.AltWallInsulationType == 5))
                    {
                        // The alternative wall has no known-flag test here: a U-value within
                        // 0.00001 of zero is what triggers the table lookup.
                        if (Math.Abs(Extension.AltWallUValue) < 0.00001)
                        {
                            Extension.AltWallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode) _improveSurvey.General.Country, true);
                        }
                        if (Extension.AltWallUValue - 0.6 > 0.00001)
                        {
                            RHI_B = true;
                            if (Extension.AltWallUValueKnown) Extension.AltWallUValueKnown = false;
                            IncludedCavities.Add(new CavityIncludes()
                            {
                                Extension = Convert.ToInt32(Extension.Identifier),
                                AlternativeWall = true
                            });
                            // As for the main wall, the insulation code changes before the lookup
                            // so the new U-value reflects the filled cavity.
                            Extension.AltWallInsulationType = 2;
                            Extension.AltWallInsulationThickness = 0;
                            Extension.AltWallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode) _improveSurvey.General.Country, true);
                        }
                    }
                }
            }
            if (RHI_B)
            {
                RdSAP_TO_SAP RdSAPtoSAP = new RdSAP_TO_SAP();
                Dwelling = RdSAPtoSAP.Convert_2_SAP(_improveSurvey);
                CalculationImprove2009Regional.Dwelling = Dwelling;

                // The cavity saving subtracts the loft saving so it counts only B's change, e.g.
                // 10000 − 1000 − 8200 = 800.
                RHI.CavityInsulation = RHI.SpaceHeatingExisting - RHI.LoftInsulation - CalculationImprove2009Regional.Calculation.Space_heating_requirement.Box98;
            }
        }

        /// <summary>
        /// Improvement 3: Apply wall insulation to solid and system built walls.
        /// For every such wall, including the alternative wall, whose U-value is greater than 0.6 W/m²K,
        /// system built walls get an added thermal resistance of 2 m²K/W and other walls are set to 0.22 W/m²K in Scotland and 0.30 W/m²K elsewhere.
        /// </summary>
        private void Q()
        {
            foreach (Extension_Class Extension in _improveSurvey.Extensions)
            {
                // Construction codes 1, 2, 3 and 8 are treated; any other code leaves the main
                // wall unchanged.
                switch (Extension.WallConstruction)
                {
                    case 1:
                    case 2:
                    case 3: //Solid
                    case 8: //System Built
                        //Solids
                        if (Extension.WallInsulation == 4 | Extension.WallInsulation == 5)
                        {
                            if (!Extension.WallUValueKnown)
                            {
                                Extension.WallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode)_improveSurvey.General.Country);
                            }
                            if (Extension.WallUValue - 0.6 > 0.00001)
                            {
                                if (Extension.WallConstruction == 8)
                                {
                                    // System-built walls gain 2 m²K/W of resistance, so a U-value
                                    // of 1.0 becomes 1/(1/1.0 + 2) ≈ 0.33.
                                    Extension.WallUValue = 1 / (1 / Extension.WallUValue + 2); //CSA A.4.1b
                                }
                                else
                                {
                                    // Country code 3 gets 0.22, and every other code gets 0.30.
                                    if (_improveSurvey.General.Country == 3)
                                    {
                                        Extension.WallUValue = 0.22;//Scotland 1 of the 3 U-Value values for S = 0.22 
                                    }
                                    else
                                    {
                                        Extension.WallUValue = 0.3; //ALL OTHER = 0.30
                                    }
                                }
                                // Insulation code 1 is recorded and the new U-value is flagged as
                                // known.
                                Extension.WallInsulation = 1;
                                Extension.WallUValueKnown = true;
                                RHI_Q = true;
                            }
                        }

                        break;
                }

                // The alternative wall is tested on its own construction and insulation fields
                // under the same rules.
                switch (Extension.AltWallConstruction)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 8:
                        if (Extension.AltWallInsulationType == 4 | Extension.AltWallInsulationType == 5)
                        {
                            if (!Extension.AltWallUValueKnown)
                            {
                                Extension.AltWallUValue = AppendixS.Instance.WallUValue(Extension, (CountryCode)_improveSurvey.General.Country, true);
                            }
                            if (Extension.AltWallUValue - 0.6 > 0.00001)
                            {
                                if (Extension.AltWallConstruction == 8)
                                {
                                    Extension.AltWallUValue = 1 / (1 / Extension.AltWallUValue + 2); //CSA A.4.1b
                                }
                                else
                                {
                                    if (_improveSurvey.General.Country == 3)
                                    {
                                        Extension.AltWallUValue = 0.22;//Scotland 1 of the 3 U-Value values for S = 0.22 
                                    }
                                    else
                                    {
                                        Extension.AltWallUValue = 0.3; //ALL OTHER = 0.30
                                        // Outside country code 3, an alternative wall with
                                        // AltShelteredWall equal to 1 gets 0.27 instead of 0.30;
                                        // the main wall has no such case.
                                        if (Extension.AltShelteredWall == 1) Extension.AltWallUValue = 0.27; //Sheltered
                                    }
                                }
                                Extension.AltWallInsulationType = 1;
                                Extension.AltWallUValueKnown = true;
                                RHI_Q = true;
                            }
                        }

                        break;
                }
            }
            if (RHI_Q)
            {
                RdSAP_TO_SAP RdSAPtoSAP = new RdSAP_TO_SAP();
                Dwelling = RdSAPtoSAP.Convert_2_SAP(_improveSurvey);
                CalculationImprove2009Regional.Dwelling = Dwelling;

                // The solid wall saving removes both earlier savings, e.g. 10000 − 1000 − 800 −
                // 7900 = 300.
                RHI.SolidInsulation =
                    RHI.SpaceHeatingExisting - RHI.LoftInsulation - RHI.CavityInsulation -
                    CalculationImprove2009Regional.Calculation.Space_heating_requirement.Box98;
            }
        }
    }
}
