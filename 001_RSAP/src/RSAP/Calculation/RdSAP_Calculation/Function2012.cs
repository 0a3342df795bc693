/*
 * Rates a surveyed dwelling and works out the improvements to recommend for it. CalculateNow sets
 * the pricing, converts the survey into a SAP dwelling, and then calls GetImprovements.
 * GetImprovements starts from a copy of the original survey and runs the measures in a fixed
 * order. Each measure method applies its Upgrade_ step to the working survey, converts it again,
 * tests the SAP gain, and records the SAP, CO2, cost and energy changes against the running
 * Increment baselines; MakeSwap then keeps the change or rolls it back. Measures with a green
 * Green Deal tick are also applied to a parallel survey, whose fuel savings MakeSwapGD adds up. A
 * later boiler measure can mark an earlier one superseded, which starts a fresh pass; the ratings
 * and recommendation lists are then written into the EPCValues result.
 */
using RSAP.Calculation.Other_Classes;
using RSAP.Calculation.RdSAPtoSAP;
using RSAP.Calculation.RHI_Calculation;
using RSAP.Classes;
using RSAP.Data;
using RSAP.MyEnums;
using RSAP.PCDFData;
using RSAP.RdSAP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using static RSAP.Calculation.SAPCalc;
using static RSAP.MyEnums.SurveyEnums;

namespace RSAP.Calculation.RdSAP_Calculation
{
    public class Function2012
    {
        /// <summary>
        /// Filled only when CalculateNow is called with xml set. The RHI calculation runs on a
        /// fresh copy of the original survey and is passed whether A, B and Q were cancelled.
        /// </summary>
        public RHI RHI = new RHI();
        /// <summary>
        /// Base calculation of the unimproved dwelling. Its SAP, CO2, cost and primary energy boxes
        /// set the starting Increment values. Whether its 11a box is effectively zero decides, in
        /// every helper below, whether the 11a or the 11b figures are compared.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 Calculation = new RSAP.Calculation.Calculation_2012.Calc2012();
        /// <summary>
        /// Calculator for each improved dwelling in turn. Include, SAPPoints, Energy and Environ
        /// read its SAP and rating boxes straight after a measure method assigns it the newly
        /// converted dwelling.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 CalculationImprove = new RSAP.Calculation.Calculation_2012.Calc2012();
        /// <summary>
        /// Receives the improved dwelling after the heating measures and again at the end of each
        /// pass. Outside country code 4, SetRatings reads both the potential and the estimated
        /// ratings from it.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 CalculationImproveFinal = new RSAP.Calculation.Calculation_2012.Calc2012();
        public RSAP.Calculation.Calculation_2012.Calc2012 CalculationImproveFinalSC = new RSAP.Calculation.Calculation_2012.Calc2012();
        /// <summary>
        /// Cost and CO2 calculator for the unimproved dwelling, flagged in CalculateNow.
        /// GetImprovements takes its per-fuel cost baselines and its starting CO2, cost and energy
        /// increments from it.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 CalculationRegional = new RSAP.Calculation.Calculation_2012.Calc2012();
        /// <summary>
        /// Cost, CO2 and energy calculator for each improved dwelling. CO2Points, Costs2,
        /// EnergySaved and Savings all read from it, so a measure method must assign it the new
        /// dwelling before calling any of them.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 CalculationImproveRegional = new RSAP.Calculation.Calculation_2012.Calc2012();
        /// <summary>
        /// Used only in the country-4 branch. There it receives the improved dwelling after O3 and
        /// before W2, N, O and the later measures, and SetRatings takes the potential rating from
        /// it.
        /// </summary>
        public RSAP.Calculation.Calculation_2012.Calc2012 NICalcPotential = new RSAP.Calculation.Calculation_2012.Calc2012();
        public RSAP.Calculation.Calculation_2012.Calc2012 NICalcPotentialRegional = new RSAP.Calculation.Calculation_2012.Calc2012();

        /// <summary>
        /// Holds every measure's flags and results: Include, Cancelled, Superseded, the changes,
        /// the descriptions and the Green Deal data. GetImprovements does not reset it, so
        /// Superseded and Cancelled marks carry over from one pass to the next.
        /// </summary>
        public RSAP.Calculation.Other_Classes.Improvement_Class Improve = new RSAP.Calculation.Other_Classes.Improvement_Class();
        /// <summary>
        /// Converter for the survey as given. CalculateNow keeps its output in ActualDwelling and
        /// reads its Ext value in the XML path.
        /// </summary>
        public RSAP.Calculation.RdSAPtoSAP.RdSAP_TO_SAP GetDwelling = new RSAP.Calculation.RdSAPtoSAP.RdSAP_TO_SAP();
        public RSAP.Calculation.RdSAPtoSAP.RdSAP_TO_SAP GetImprovedDwelling = new RSAP.Calculation.RdSAPtoSAP.RdSAP_TO_SAP();
        /// <summary>
        /// SAP form of the unimproved survey. GetFuelDifferences sorts the starting costs by its
        /// fuels, and Savings and Upgrade_Windows read fuel and window details from it.
        /// </summary>
        public Dwelling ActualDwelling = new Dwelling();
        /// <summary>
        /// SAP form of the latest working survey. Each measure method replaces it from
        /// _improveSurvey before reading results, and Savings takes the new fuels from it.
        /// </summary>
        public Dwelling ImproveDwelling = new Dwelling();
        /// <summary>
        /// SAP form of the Green Deal survey after the latest green-ticked measure.
        /// GetFuelDifferences sorts the ending costs by its fuels and its water fuel.
        /// </summary>
        public Dwelling ImproveDwellingGD = new Dwelling();
        /// <summary>
        /// The Green Deal dwelling as it stood before the current measure. MakeSwapGD compares the
        /// new state with it and then moves it forward.
        /// </summary>
        private Dwelling TempDwellingGD = new Dwelling();

        /// <summary>
        /// Working survey that the Upgrade_ methods change for the measure now being tested.
        /// MakeSwap either keeps it or restores it from _tempSurvey.
        /// </summary>
        private Survey_Class _improveSurvey;
        /// <summary>
        /// Parallel survey that receives the Upgrade_ step only for measures whose Green Deal tick
        /// came out green. This lets fuel savings be totalled for those measures alone.
        /// </summary>
        private Survey_Class _improveSurveyGD;
        /// <summary>
        /// Copy of the survey as passed in, taken after CalculateNow sets the heating flags and
        /// extension identifiers. Each pass restarts from it, and Upgrade_T reads the original main
        /// fuel and SAP code from it.
        /// </summary>
        private Survey_Class _originalSurvey;
        /// <summary>
        /// Last kept state of the working survey. MakeSwap copies the working survey into it when a
        /// measure is kept, and copies it back when a measure is dropped.
        /// </summary>
        private Survey_Class _tempSurvey = new Survey_Class();

        /// <summary>
        /// Running SAP, CO2, cost and primary energy values after the last kept measure. The
        /// SAPPoints, CO2Points, Costs2 and EnergySaved helpers return the change from these and,
        /// when asked to record, move them to the new values.
        /// </summary>
        private Increments Increment;
        /// <summary>
        /// Design heat loss. GetImprovements sets it from box 39 times 24.2 before the alternative
        /// heating measures run, and HeatPumpCode picks its code band from it.
        /// </summary>
        private double DHL;
        /// <summary>
        /// Cost of the main heating plus the standing charge for its fuel, as of the last kept
        /// measure. Savings subtracts the improved figure from it to get the main heating part of
        /// each measure's saving.
        /// </summary>
        private double MainLast;
        /// <summary>
        /// The same kind of running baseline for the second main system, secondary heating, water
        /// (boxes 245 to 247), immersion (box 247Imm), cooling (box 248) and fans (boxes 249 and
        /// 250). All are reset at the start of GetImprovements and moved on by Savings when a
        /// measure is kept.
        /// </summary>
        private double AddLast;
        private double SecLast;
        private double WaterLast;
        private double WaterImmLast;
        private double CoolingLast;
        private double FansLast;
        /// <summary>
        /// Replaced by a new FuelDifferences at the start of every pass.
        /// </summary>
        public FuelDifferences TotalRepayments;
        bool[] ChangeUFloor = new bool[5];

        /// <summary>
        /// Running sum of InUse-weighted gas, electricity and other fuel savings for green-ticked
        /// kept measures. MakeSwapGD adds to it, and it restarts at zero on every pass.
        /// </summary>
        public FuelDifferences TotalFuelChangesGreenDeal = new FuelDifferences();
        /// <summary>
        /// Class-level value that Upgrade_L2 uses to choose its storage heater case. Nothing resets
        /// it between calls.
        /// </summary>
        private int recNumber = 0;

        /// <summary>
        /// Result object created anew by each CalculateNow call. SetRatings fills its ratings, and
        /// the two list methods fill its recommendations.
        /// </summary>
        private RSAP.Calculation.Other_Classes.MelnemexRdSAP.EPCValues CalculationResults;

        /// <summary>
        /// Margin for treating a double as zero and for strict comparisons. For example, a box
        /// value of 0.000004 counts as zero and switches the helpers to the 11b figures.
        /// </summary>
        private readonly double Tolerance = 0.00001;

        /// <summary>
        /// Performs the main RdSAP calculation.
        /// </summary>
        /// <param name="rdSapDwelling">The RdSAP survey being used in the calculations.</param>
        /// <param name="vobjCancellations">A list of any improvements to be cancelled.</param>
        /// <param name="xml">The calculation is being performed as part of an XML calculation.</param>
        /// <returns>The results of the calculation.</returns>
        public RSAP.Calculation.Other_Classes.MelnemexRdSAP.EPCValues CalculateNow(Survey_Class rdSapDwelling, List<string> vobjCancellations = null, bool xml = false)
        {
            // A new result object per call, so lists and ratings from an earlier call do not carry
            // into this one.
            CalculationResults = new RSAP.Calculation.Other_Classes.MelnemexRdSAP.EPCValues();
            RHICalc2012 objRHICalc;

            // Pricing is chosen from the inspection date before any conversion or calculation, so
            // every cost figure that follows uses that price set.
            PCDF.Instance.FindCorrectPricing(rdSapDwelling.Info.InspectionDate);
            // Slot 0 is marked as the main system and slot 1 as the second system. UpdateWater2
            // uses this flag to decide which water code belongs to the system, and Upgrade_I's
            // loop stops at a non-main slot on a different fuel.
            rdSapDwelling.MainHeating[0].MainHeating = true;
            rdSapDwelling.MainHeating[1].MainHeating = false;
            //Sets an identifier on each extension from its position
            for (int i = 0; i <= rdSapDwelling.Extensions.Count - 1; i++)
                rdSapDwelling.Extensions[i].Identifier = i.ToString();

            // The snapshot is taken after the flags and identifiers are set, so every pass of
            // GetImprovements starts from the same prepared survey.
            _originalSurvey = SharedFunctions.CopyDwelling(rdSapDwelling);

            //Negates a check for RHI
            CalculationImproveRegional.IsRHICalc = true;
            CalculationImproveRegional.IsHeatDemand = true;
            CalculationRegional.IsRHICalc = true;
            CalculationRegional.IsHeatDemand = true;
            NICalcPotentialRegional.IsRHICalc = true;
            NICalcPotentialRegional.IsHeatDemand = true;
            // The same converted dwelling goes to the base SAP calculator and the base cost
            // calculator, so base SAP and base cost figures describe the same house.
            ActualDwelling = GetDwelling.Convert_2_SAP(rdSapDwelling);
            Calculation.Dwelling = ActualDwelling;
            CalculationRegional.Dwelling = ActualDwelling;

            // Measure data from table 131 is loaded into Improve first; the cancellation flags
            // from the caller are applied on top of it in the next step.
            Functions.GetImprovementDetails(PCDF.Instance.Table131s, Improve, false);
            SetCancelledImprovements(vobjCancellations);
            // First full pass over the measures. Each check below starts another pass when a
            // measure that was kept has since been marked superseded by a later measure.
            GetImprovements();
            if (checkRedo(Improve.J)) GetImprovements();
            if (checkRedo(Improve.K)) GetImprovements();
            if (checkRedo(Improve.I)) GetImprovements();
            if (checkRedo(Improve.R)) GetImprovements();
            if (checkRedo(Improve.S)) GetImprovements();

            // Ratings, descriptions and lists are read after the last pass, so they reflect the
            // final set of kept measures.
            SetRatings();
            SetImprovementDescriptions();
            SetImprovementArray();
            SetAltImprovementList();

            // The RHI figures are worked out only for XML calculations, on a new copy of the
            // original survey rather than the improved one.
            if (xml)
            {
                objRHICalc = new RHICalc2012();
                Survey_Class objSurvey = SharedFunctions.CopyDwelling(_originalSurvey);
                var test = GetDwelling.Ext;
                RHI = (objRHICalc.Calc(objSurvey, Improve.A.Cancelled, Improve.B.Cancelled, Improve.Q.Cancelled));
            }

            return CalculationResults;
        }

        /// <summary>
        /// Running values of SAP rating, CO2, total cost and primary energy, not per-measure
        /// changes, despite the field names. Each one is replaced by the new figure when its helper
        /// is called with RecordNew set to true.
        /// </summary>
        public struct Increments
        {
            public double SAPChange;
            public double CO2Change;
            public double CostChange;
            public double EnergyChange;
        }

        /// <summary>
        /// Puts all recommended improvements into an array to be passed to the MELNEMEX database.
        /// </summary>
        private void SetImprovementArray()
        {
            // The list is created only if it is absent; otherwise entries are appended. Entries
            // follow this fixed order, not the order in which the measures were applied.
            if (CalculationResults.Recommendations == null)
                CalculationResults.Recommendations = new List<Other_Classes.MelnemexRdSAP.Recommendation_Details>();

            // Only measures whose Include flag survived the final pass are listed. The ID and text
            // here are fixed per measure and differ from the screen descriptions set in
            // SetImprovementDescriptions.
            if (Improve.A.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "A", Desc = "Loft Insulation", Recommendation = Improve.A });
            }
            if (Improve.A2.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "A2", Desc = "Flat roof insulation", Recommendation = Improve.A2 });
            }
            if (Improve.A3.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "A3", Desc = "Roof room insulation", Recommendation = Improve.A3 });
            }
            if (Improve.B.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "B", Desc = "Cavity wall insulation", Recommendation = Improve.B });
            }
            if (Improve.B4.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "B4", Desc = "Party wall insulation", Recommendation = Improve.B4 });
            }
            if (Improve.Q.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "Q", Desc = "Solid wall insulation", Recommendation = Improve.Q });
            }
            if (Improve.W1.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "W1", Desc = "Floor insulation (suspended floor)", Recommendation = Improve.W1 });
            }
            if (Improve.W2.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "W2", Desc = "Floor insulation (solid ground floor)", Recommendation = Improve.W2 });
            }
            if (Improve.C.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "C", Desc = "Hot water cylinder", Recommendation = Improve.C });
            }
            if (Improve.D.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "D", Desc = "Draught-proofing", Recommendation = Improve.D });
            }
            if (Improve.E.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "E", Desc = "Low energy lights", Recommendation = Improve.E });
            }
            if (Improve.F.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "F", Desc = "Cylinder thermostat", Recommendation = Improve.F });
            }
            if (Improve.G.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "G", Desc = "Heating controls for wet central heating system", Recommendation = Improve.G });
            }
            if (Improve.H.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "H", Desc = "Heating controls for warm air system", Recommendation = Improve.H });
            }
            if (Improve.J.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "J", Desc = "Biomass boiler", Recommendation = Improve.J });
            }
            if (Improve.K.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "K", Desc = "Biomass room heater with boiler", Recommendation = Improve.K });
            }
            if (Improve.I.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "I", Desc = "Upgrade boiler, same fuel", Recommendation = Improve.I });
            }
            if (Improve.R.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "R", Desc = "Condensing oil boiler", Recommendation = Improve.R });
            }
            if (Improve.S.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "S", Desc = "Change heating to condensing gas condensing boiler (no fuel switch)", Recommendation = Improve.S });
            }
            if (Improve.T.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "T", Desc = "Change heating to condensing gas condensing boiler (fuel switch)", Recommendation = Improve.T });
            }
            if (Improve.T2.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "T2", Desc = "Flue gas heat recovery", Recommendation = Improve.T2 });
            }
            if (Improve.L2.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "L2", Desc = "New or replacement storage heaters", Recommendation = Improve.L2 });
            }
            if (Improve.M.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "M", Desc = "Replace warm-air unit", Recommendation = Improve.M });
            }
            if (Improve.N.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "N", Desc = "Solar water heating", Recommendation = Improve.N });
            }
            if (Improve.Y.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "Y", Desc = "Waste water heat recovery", Recommendation = Improve.Y });
            }
            if (Improve.O.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "O", Desc = "Double glazing", Recommendation = Improve.O });
            }
            if (Improve.O3.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "O3", Desc = "Glazing replacement", Recommendation = Improve.O3 });
            }
            if (Improve.P.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "P", Desc = "Secondary glazing", Recommendation = Improve.P });
            }
            if (Improve.X.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "X", Desc = "Insulated doors", Recommendation = Improve.X });
            }
            if (Improve.U.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "U", Desc = "Photovoltaics", Recommendation = Improve.U });
            }
            if (Improve.V2.Include)
            {
                CalculationResults.Recommendations.Add(new Other_Classes.MelnemexRdSAP.Recommendation_Details { ID = "V2", Desc = "Wind turbine", Recommendation = Improve.V2 });
            }
        }

        /// <summary>
        /// Puts all alternative recommended improvements into an array to be passed to the MELNEMEX database.
        /// </summary>
        private void SetAltImprovementList()
        {
            // A fresh list on every call, unlike the main list. It holds the alternatives Q2, J2,
            // Z1, Z2 and Z3, which are tested against the working survey but always rolled back
            // afterwards.
            CalculationResults.AltRecommendations = new List<Other_Classes.MelnemexRdSAP.Recommendation_Details>();

            // Q2 can be included only when B was kept in the same pass, since Q2 returns at once
            // otherwise.
            if (Improve.Q2.Include)
            {
                Other_Classes.MelnemexRdSAP.Recommendation_Details r1 = new Other_Classes.MelnemexRdSAP.Recommendation_Details();
                r1.ID = "Q2";
                r1.Desc = "External insulation with cavity wall insulation";
                r1.Recommendation = Improve.Q2;
                CalculationResults.AltRecommendations.Add(r1);
            }
            // J2 and the Z measures are cleared at the end of the UK pass when no heating
            // replacement was kept, so they appear here only beside a kept heating change.
            if (Improve.J2.Include)
            {
                Other_Classes.MelnemexRdSAP.Recommendation_Details r2 = new Other_Classes.MelnemexRdSAP.Recommendation_Details();
                r2.ID = "J2";
                r2.Desc = "Biomass boiler";
                r2.Recommendation = Improve.J2;
                CalculationResults.AltRecommendations.Add(r2);
            }
            if (Improve.Z1.Include)
            {
                Other_Classes.MelnemexRdSAP.Recommendation_Details r3 = new Other_Classes.MelnemexRdSAP.Recommendation_Details();
                r3.ID = "Z1";
                r3.Desc = "Air source heat pump with radiators";
                r3.Recommendation = Improve.Z1;
                CalculationResults.AltRecommendations.Add(r3);
            }
            if (Improve.Z2.Include)
            {
                Other_Classes.MelnemexRdSAP.Recommendation_Details r4 = new Other_Classes.MelnemexRdSAP.Recommendation_Details();
                r4.ID = "Z2";
                r4.Desc = "Air source heat pump with underfloor heating";
                r4.Recommendation = Improve.Z2;
                CalculationResults.AltRecommendations.Add(r4);
            }
            if (Improve.Z3.Include)
            {
                Other_Classes.MelnemexRdSAP.Recommendation_Details r5 = new Other_Classes.MelnemexRdSAP.Recommendation_Details();
                r5.ID = "Z3";
                r5.Desc = "Micro-CHP";
                r5.Recommendation = Improve.Z3;
                CalculationResults.AltRecommendations.Add(r5);
            }
        }

        /// <summary>
        /// Performs the Green Deal calculation for a given recommendation.
        /// </summary>
        /// <param name="measure">The recommendation being considered as part of the Green Deal calculations.</param>
        private void GerGreenDealCalc(Measure measure)
        {
            // The repayment is the standard annuity payment on capital C at rate ir over n
            // periods. For C = 1000, ir = 0.07 and n = 10: (1.07)^-10 ≈ 0.508, so R ≈ 1000 × 0.07
            // / 0.492 ≈ 142.4. When the measure is not included, R keeps whatever value it already
            // had.
            if (measure.Include)
            {
                measure.GreenDeal.R = measure.GreenDeal.C * measure.GreenDeal.ir / (1 - Math.Pow(1 + measure.GreenDeal.ir, -measure.GreenDeal.n));
            }
            // The tick is green when the rounded yearly cost saving at least covers the rounded
            // repayment. A CostChange of −150 gives 150 ≥ 142, so green; −120 gives orange.
            // Math.Abs means the sign of CostChange does not matter here.
            measure.GreenDeal.TickType = Math.Abs(Math.Round(measure.CostChange)) >= Math.Round(measure.GreenDeal.R) ? TickType.Green : TickType.Orange;
        }

        /// <summary>
        /// The main function for calculations. Starts with the actual dwelling and works through adding improvements. Some calculations are removed fom the total in this function
        /// </summary>       
        private void GetImprovements()
        {
            // All three surveys restart from the original, so a rerun discards every change made
            // in the previous pass.
            _improveSurvey = SharedFunctions.CopyDwelling(_originalSurvey);
            _tempSurvey = SharedFunctions.CopyDwelling(_originalSurvey);
            _improveSurveyGD = SharedFunctions.CopyDwelling(_originalSurvey);

            // The Green Deal totals restart with each pass, so only the final pass's green
            // measures are counted.
            TotalRepayments = new FuelDifferences();
            TotalFuelChangesGreenDeal = new FuelDifferences();
            // The baselines come from the base cost calculator, and each heating line adds the
            // standing charge for its fuel. Savings later subtracts the improved figure plus its
            // standing charge from these, so both sides include the charge.
            MainLast = CalculationRegional.Calculation.Actual_costs_10a.Box240 + StandingCharge(ActualDwelling.MainHeating.Fuel, ActualDwelling);
            AddLast = CalculationRegional.Calculation.Actual_costs_10a.Box241 + StandingCharge(ActualDwelling.MainHeating2.Fuel, ActualDwelling);
            SecLast = CalculationRegional.Calculation.Actual_costs_10a.Box242 + StandingCharge(ActualDwelling.SecHeating.Fuel, ActualDwelling);
            // The water baseline is boxes 245, 246 and 247 together. The immersion part, box
            // 247Imm, is kept as its own baseline.
            WaterLast = CalculationRegional.Calculation.Actual_costs_10a.Box245 + CalculationRegional.Calculation.Actual_costs_10a.Box246 + CalculationRegional.Calculation.Actual_costs_10a.Box247;
            WaterImmLast = CalculationRegional.Calculation.Actual_costs_10a.Box247Imm;
            CoolingLast = CalculationRegional.Calculation.Actual_costs_10a.Box248;
            FansLast = CalculationRegional.Calculation.Actual_costs_10a.Box249 + CalculationRegional.Calculation.Actual_costs_10a.Box250;

            //sets increments to the base calculations for the actual dwelling
            if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
            {
                Increment.SAPChange = Calculation.Calculation.SAP_rating_11b.Box358;
            }
            else
            {
                Increment.SAPChange = Calculation.Calculation.SAP_rating_11a.Box258;
            }

            // The zero test is made on the base calculator, but the value comes from the regional
            // one. This matches CO2Points, which reads the regional improved calculator; the cost
            // and energy baselines below follow the same pattern.
            if (Math.Abs(Calculation.Calculation.CO2_Emissions_12a.Box272) < Tolerance)
            {
                Increment.CO2Change = CalculationRegional.Calculation.CO2_Emissions_12b.Box383;
            }
            else
            {
                Increment.CO2Change = CalculationRegional.Calculation.CO2_Emissions_12a.Box272;
            }

            if (Math.Abs(Calculation.Calculation.Actual_costs_10a.Box255) < Tolerance)
            {
                Increment.CostChange = CalculationRegional.Calculation.Actual_costs_10b.Box355;
            }
            else
            {
                Increment.CostChange = CalculationRegional.Calculation.Actual_costs_10a.Box255;
            }

            if (Math.Abs(Calculation.Calculation.Primary_Energy_13a.Box272) < Tolerance)
            {
                Increment.EnergyChange = CalculationRegional.Calculation.Primary_Energy_13b.Box383;
            }
            else
            {
                Increment.EnergyChange = CalculationRegional.Calculation.Primary_Energy_13a.Box272;
            }
            // The working and Green Deal dwellings start as copies of the actual dwelling.
            // TempDwellingGD is the Green Deal starting point that MakeSwapGD compares against.
            ImproveDwelling = new Dwelling();
            ImproveDwelling = Calculation.CopyDwelling(ActualDwelling);
            ImproveDwellingGD = new Dwelling();
            ImproveDwellingGD = Calculation.CopyDwelling(ActualDwelling);
            TempDwellingGD = Calculation.CopyDwelling(ActualDwelling);

            // Country code 4 takes the else branch. The code's own comment describes it as NI; it
            // uses a different order and does not call MakeSwapGD.
            if (_improveSurvey.General.Country != 4)
            {
                // Each step runs the measure, adds its Green Deal fuel savings if it was kept with
                // a green tick, and then keeps or rolls back the working survey according to its
                // Include flag. The order matters because each measure is judged against the state
                // the earlier ones left.
                if (!Improve.A.Cancelled) { A(); MakeSwapGD(Improve.A); MakeSwap(Improve.A.Include); }
                if (!Improve.A2.Cancelled) { A2(); MakeSwapGD(Improve.A2); MakeSwap(Improve.A2.Include); }
                if (!Improve.A3.Cancelled) { A3(); MakeSwapGD(Improve.A3); MakeSwap(Improve.A3.Include); }
                if (!Improve.B.Cancelled) { B(); MakeSwapGD(Improve.B); MakeSwap(Improve.B.Include); }
                if (!Improve.B4.Cancelled) { B4(); MakeSwapGD(Improve.B4); MakeSwap(Improve.B4.Include); }
                // Q2 is an alternative. It is measured against the state after B, and then
                // MakeSwap(false) always rolls it back, so Q and the later measures never see it.
                if (!Improve.Q2.Cancelled) { Q2(); MakeSwap(false); }
                if (!Improve.Q.Cancelled) { Q(); MakeSwapGD(Improve.Q); MakeSwap(Improve.Q.Include); }
                if (!Improve.W1.Cancelled) { W1(); MakeSwapGD(Improve.W1); MakeSwap(Improve.W1.Include); }
                if (!Improve.W2.Cancelled) { W2(); MakeSwapGD(Improve.W2); MakeSwap(Improve.W2.Include); }
                if (!Improve.C.Cancelled) { C(); MakeSwapGD(Improve.C); MakeSwap(Improve.C.Include); }
                if (!Improve.D.Cancelled) { D(); MakeSwapGD(Improve.D); MakeSwap(Improve.D.Include); }
                // E has no Green Deal swap; E also sets its tick type to None.
                if (!Improve.E.Cancelled) { E(); MakeSwap(Improve.E.Include); }
                if (!Improve.F.Cancelled) { F(); MakeSwapGD(Improve.F); MakeSwap(Improve.F.Include); }
                if (!Improve.G.Cancelled) { G(); MakeSwapGD(Improve.G); MakeSwap(Improve.G.Include); }
                if (!Improve.H.Cancelled) { H(); MakeSwapGD(Improve.H); MakeSwap(Improve.H.Include); }
                // CalculationImprove receives the dwelling after the fabric and control measures,
                // and its box 39 times 24.2 gives the design heat loss. For example, a box 39 of
                // 150 gives a DHL of 3630, which HeatPumpCode places in the middle band.
                CalculationImprove.Dwelling = ImproveDwelling;
                DHL = CalculationImprove.Calculation.HeatLoss.Box39 * 24.2;
                // J2 and the Z measures are alternatives. Each is tested on the state after the
                // fabric and control measures and rolled back at once.
                if (!Improve.J2.Cancelled) { J2(); MakeSwap(false); }
                // A heat pump or micro-CHP whose calculation fails with a message about plant size
                // ratio or a missing SEDBUK item is dropped, and the survey is restored. Any other
                // error is raised again after the restore.
                try
                {
                    if (!Improve.Z1.Cancelled) { Z1(); MakeSwap(false); }
                }
                catch (Exception ex)
                {
                    Improve.Z1.Include = false;
                    MakeSwap(false);
                    if (!(ex.Message.Contains("Plant size ratio") | ex.Message.Contains("Item not found on SEDBUK")))
                        throw ex;
                }
                try
                {
                    if (!Improve.Z2.Cancelled) { Z2(); MakeSwap(false); }
                }
                catch (Exception ex)
                {
                    Improve.Z2.Include = false;
                    MakeSwap(false);
                    if (!(ex.Message.Contains("Plant size ratio") | ex.Message.Contains("Item not found on SEDBUK")))
                        throw ex;
                }
                try
                {
                    if (!Improve.Z3.Cancelled) { Z3(); MakeSwap(false); }
                }
                catch (Exception ex)
                {
                    Improve.Z3.Include = false;
                    MakeSwap(false);
                    if (!(ex.Message.Contains("Plant size ratio") | ex.Message.Contains("Item not found on SEDBUK")))
                        throw ex;
                }
                // A boiler measure marked superseded in an earlier pass is skipped here. Since
                // Improve keeps those marks, the later measure that superseded it gets the boiler
                // change instead.
                if (!Improve.J.Cancelled & !Improve.J.Superseded) { J(); MakeSwapGD(Improve.J); MakeSwap(Improve.J.Include); }
                if (!Improve.K.Cancelled & !Improve.K.Superseded) { K(); MakeSwapGD(Improve.K); MakeSwap(Improve.K.Include); }
                if (!Improve.I.Cancelled & !Improve.I.Superseded) { I(); MakeSwapGD(Improve.I); MakeSwap(Improve.I.Include); }
                if (!Improve.R.Cancelled & !Improve.R.Superseded) { R(); MakeSwapGD(Improve.R); MakeSwap(Improve.R.Include); }
                if (!Improve.S.Cancelled & !Improve.S.Superseded) { S(); MakeSwapGD(Improve.S); MakeSwap(Improve.S.Include); }
                if (!Improve.T.Cancelled) { T(); MakeSwapGD(Improve.T); MakeSwap(Improve.T.Include); }
                if (!Improve.T2.Cancelled) { T2(); MakeSwapGD(Improve.T2); MakeSwap(Improve.T2.Include); }
                if (!Improve.L2.Cancelled) { L2(); MakeSwapGD(Improve.L2); MakeSwap(Improve.L2.Include); }
                if (!Improve.M.Cancelled) { M(); MakeSwapGD(Improve.M); MakeSwap(Improve.M.Include); }
                // After the heating measures the working survey is converted again and given to
                // CalculationImproveFinal. This happens before the water, glazing and renewable
                // measures run.
                ImproveDwelling = GetImprovedDwelling.Convert_2_SAP(_improveSurvey);
                CalculationImproveFinal.Dwelling = ImproveDwelling;
                if (!Improve.N.Cancelled) { N(); MakeSwapGD(Improve.N); MakeSwap(Improve.N.Include); }
                if (!Improve.Y.Cancelled) { Y(); MakeSwapGD(Improve.Y); MakeSwap(Improve.Y.Include); }
                if (!Improve.O.Cancelled) { O(); MakeSwapGD(Improve.O); MakeSwap(Improve.O.Include); }
                if (!Improve.O3.Cancelled) { O3(); MakeSwapGD(Improve.O3); MakeSwap(Improve.O3.Include); }
                // Secondary glazing is tried only when double glazing was not kept.
                if (!Improve.P.Cancelled & !Improve.O.Include) { P(); MakeSwapGD(Improve.P); MakeSwap(Improve.P.Include); }
                if (!Improve.X.Cancelled) { X(); MakeSwapGD(Improve.X); MakeSwap(Improve.X.Include); }
                if (!Improve.U.Cancelled) { U(); MakeSwapGD(Improve.U); MakeSwap(Improve.U.Include); }
                if (!Improve.V2.Cancelled) { V2(); MakeSwapGD(Improve.V2); MakeSwap(Improve.V2.Include); }
                // If no heating replacement was kept, the alternative heating measures are
                // withdrawn, so they are offered only alongside a kept heating change.
                if (!Improve.I.Include & !Improve.J.Include & !Improve.K.Include & !Improve.L2.Include &
                    !Improve.M.Include & !Improve.R.Include & !Improve.S.Include & !Improve.T.Include)
                {
                    Improve.J2.Include = false;
                    Improve.Z1.Include = false;
                    Improve.Z2.Include = false;
                    Improve.Z3.Include = false;
                }
            }
            else
            {   
                //The order the EPC calcs are performed in differs for NI
           
                if (!Improve.A.Cancelled) { A(); MakeSwap(Improve.A.Include); }
                // In this branch every step uses MakeSwap alone. The Green Deal totals therefore
                // stay at the zero they were reset to at the top of the pass.
                if (!Improve.B.Cancelled) { B(); MakeSwap(Improve.B.Include); }
                if (!Improve.B4.Cancelled) { B4(); MakeSwap(Improve.B4.Include); }
                if (!Improve.C.Cancelled) { C(); MakeSwap(Improve.C.Include); }
                if (!Improve.D.Cancelled) { D(); MakeSwap(Improve.D.Include); }
                if (!Improve.E.Cancelled) { E(); MakeSwap(Improve.E.Include); }
                if (!Improve.F.Cancelled) { F(); MakeSwap(Improve.F.Include); }
                if (!Improve.G.Cancelled) { G(); MakeSwap(Improve.G.Include); }
                if (!Improve.H.Cancelled) { H(); MakeSwap(Improve.H.Include); }
                if (!Improve.A2.Cancelled) { A2(); MakeSwap(Improve.A2.Include); }
                if (!Improve.A3.Cancelled) { A3(); MakeSwap(Improve.A3.Include); }
                if (!Improve.W1.Cancelled) { W1(); MakeSwap(Improve.W1.Include); }
                if (!Improve.X.Cancelled) { X(); MakeSwap(Improve.X.Include); }
                if (!Improve.Y.Cancelled) { Y(); MakeSwap(Improve.Y.Include); }


                // Heating replacements I, T2, J, K, L2 and M come before the potential is
                // captured; R, S and T come after it.
                if (!Improve.I.Cancelled & !Improve.I.Superseded) { I(); MakeSwap(Improve.I.Include); }
                if (!Improve.T2.Cancelled) { T2(); MakeSwap(Improve.T2.Include); }
                if (!Improve.J.Cancelled) { J(); MakeSwap(Improve.J.Include); }
                if (!Improve.K.Cancelled & !Improve.K.Superseded) { K(); MakeSwap(Improve.K.Include); }
                if (!Improve.L2.Cancelled) { L2(); MakeSwap(Improve.L2.Include); }
                if (!Improve.M.Cancelled) { M(); MakeSwap(Improve.M.Include); }
                if (!Improve.O3.Cancelled) { O3(); MakeSwap(Improve.O3.Include); }

                //The NI potential is taken before O, as O alters table 6e when applied.
                //Big deal as other numbers in NI demands are created from it.
                RdSAP_TO_SAP dwelling = new RdSAP_TO_SAP();
                // The potential calculators take the state after O3 and before W2, N, O, P, Q, R,
                // S, T, U and V2.
                ImproveDwelling = dwelling.Convert_2_SAP(_improveSurvey);
                NICalcPotential.Dwelling = ImproveDwelling;
                NICalcPotentialRegional.Dwelling = ImproveDwelling;



                if (!Improve.W2.Cancelled) { W2(); MakeSwap(Improve.W2.Include); }
                if (!Improve.N.Cancelled) { N(); MakeSwap(Improve.N.Include); }
                if (!Improve.O.Cancelled) { O(); MakeSwap(Improve.O.Include); }
                if (!Improve.P.Cancelled) { if (!Improve.O.Include) P(); MakeSwap(Improve.P.Include); }
                if (!Improve.Q.Cancelled) { Q(); MakeSwap(Improve.Q.Include); }
                if (!Improve.R.Cancelled) { R(); MakeSwap(Improve.R.Include); }
                if (!Improve.S.Cancelled) { S(); MakeSwap(Improve.S.Include); }
                if (!Improve.T.Cancelled) { T(); MakeSwap(Improve.T.Include); }
                if (!Improve.U.Cancelled) { U(); MakeSwap(Improve.U.Include); }
                if (!Improve.V2.Cancelled) { V2(); MakeSwap(Improve.V2.Include); }
            }

            //Final recommended dwelling inc. all possible improvements
            RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
            // Both branches end here. The working survey with every kept measure is converted once
            // more and set on the improved, regional and final calculators, which SetRatings reads
            // next.
            ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
            CalculationImprove.Dwelling = ImproveDwelling;
            CalculationImproveRegional.Dwelling = ImproveDwelling;
            CalculationImproveFinal.Dwelling = ImproveDwelling;
        }

        /// <summary>
        /// Sets the base screen recommendation descriptions
        /// </summary>
        private void SetImprovementDescriptions()
        {
            // Each label starts with its measure's ID. Descriptions are set after all the passes,
            // so the measure methods never see them.
            Improve.A.Description = "A: Loft insulation";
            Improve.A2.Description = "A2: Flat roof insulation";
            Improve.A3.Description = "A3: Roof room insulation";
            Improve.B.Description = "B: Cavity wall insulation";
            Improve.B4.Description = "B4: Party wall insulation";
            Improve.E.Description = "E: Low energy lights";
            Improve.Q2.Description = "Q2: External insulation with cavity wall insulation";
            Improve.Q.Description = "Q: Internal or external wall insulation (Solid brick A-D)";
            Improve.Q1.Description = "Q1: Internal or external wall insulation (Solid brick A-D)";
            Improve.W1.Description = "W1: Floor insulation (suspended floor)";
            Improve.W2.Description = "W2: Floor insulation (solid ground floor)";
            Improve.D.Description = "D: Draught proofing";
            
            Improve.C.Description = "C: Hot water cylinder insulation";
            Improve.F.Description = "F: Cylinder thermostat";
            Improve.G.Description = "G: Heating controls for wet central heating system";
            Improve.H.Description = "H: Heating controls for warm air system";
            Improve.I.Description = "I: Upgrade boiler, same fuel";
            Improve.S.Description = "S: Change heating to condensing gas condensing boiler (no fuel switch)";
            Improve.T.Description = "T: Change heating to condensing gas boiler (fuel switch)";
            Improve.T2.Description = "T2: Flue gas heat recovery";
            Improve.R.Description = "R: Condensing oil boiler";
            Improve.J.Description = "J: Wood logs boiler";
            Improve.J2.Description = "J2: Biomass boiler";
            Improve.K.Description = "K: Wood pellets boiler";
            Improve.L2.Description = "L2: New or replacement storage heaters";
            Improve.M.Description = "M: New or replacement warm-air unit";
            Improve.Z1.Description = "Z1: Air source heat pump with radiators";
            Improve.Z4.Description = "Z4: Ground source heat pump with radiators";
            Improve.Z2.Description = "Z2: Air source heat pump with underfloor heating";
            Improve.Z5.Description = "Z5: Ground source heat pump with underfloor heating";
            Improve.Z3.Description = "Z3: Micro-CHP";
            Improve.N.Description = "N: Solar water heating";
            Improve.Y.Description = "Y: Waste water heat recovery";
            Improve.O.Description = "O: Double glazing";
            Improve.O2.Description = "O2: Triple glazing";
            Improve.O3.Description = "O3: Glazing replacement";
            Improve.P.Description = "P: Secondary glazing";
            Improve.X.Description = "X: Insulated doors";
            Improve.U.Description = "U: Photovoltaics";
            Improve.V2.Description = "V2: Wind turbine (rooftop)";
            Improve.V2.Description = "V2: Wind turbine (separate mast)";
        }

        /// <summary>
        /// Sets improvements to be cancelled from the incoming list
        /// </summary>
        /// <param name="vobjCancellations">A list of improvements to be cancelled</param>
        private void SetCancelledImprovements(List<string> vobjCancellations)
        {
            // A null list leaves every Cancelled flag as loaded. Otherwise each flag is set by an
            // exact, case-sensitive match on its ID, so an ID missing from the list is marked not
            // cancelled, even if it was cancelled before.
            if (vobjCancellations != null)
            {
                Improve.A.Cancelled = vobjCancellations.Contains("A");
                Improve.A2.Cancelled = vobjCancellations.Contains("A2");
                Improve.A3.Cancelled = vobjCancellations.Contains("A3");
                Improve.B.Cancelled = vobjCancellations.Contains("B");
                Improve.B4.Cancelled = vobjCancellations.Contains("B4");
                Improve.C.Cancelled = vobjCancellations.Contains("C");
                Improve.D.Cancelled = vobjCancellations.Contains("D");
                Improve.E.Cancelled = vobjCancellations.Contains("E");
                Improve.F.Cancelled = vobjCancellations.Contains("F");
                Improve.G.Cancelled = vobjCancellations.Contains("G");
                Improve.H.Cancelled = vobjCancellations.Contains("H");
                Improve.I.Cancelled = vobjCancellations.Contains("I");
                Improve.J.Cancelled = vobjCancellations.Contains("J");
                Improve.J2.Cancelled = vobjCancellations.Contains("J2");
                Improve.K.Cancelled = vobjCancellations.Contains("K");
                Improve.L2.Cancelled = vobjCancellations.Contains("L2");
                Improve.M.Cancelled = vobjCancellations.Contains("M");
                Improve.N.Cancelled = vobjCancellations.Contains("N");
                Improve.O.Cancelled = vobjCancellations.Contains("O");
                Improve.O3.Cancelled = vobjCancellations.Contains("O3");
                Improve.P.Cancelled = vobjCancellations.Contains("P");
                Improve.Q.Cancelled = vobjCancellations.Contains("Q");
                Improve.Q2.Cancelled = vobjCancellations.Contains("Q2");
                Improve.R.Cancelled = vobjCancellations.Contains("R");
                Improve.S.Cancelled = vobjCancellations.Contains("S");
                Improve.T.Cancelled = vobjCancellations.Contains("T");
                Improve.T2.Cancelled = vobjCancellations.Contains("T2");
                Improve.U.Cancelled = vobjCancellations.Contains("U");
                Improve.V2.Cancelled = vobjCancellations.Contains("V2");
                Improve.W1.Cancelled = vobjCancellations.Contains("W1");
                Improve.W2.Cancelled = vobjCancellations.Contains("W2");
                Improve.X.Cancelled = vobjCancellations.Contains("X");
                Improve.Y.Cancelled = vobjCancellations.Contains("Y");
                Improve.Z1.Cancelled = vobjCancellations.Contains("Z1");
                Improve.Z2.Cancelled = vobjCancellations.Contains("Z2");
                Improve.Z3.Cancelled = vobjCancellations.Contains("Z3");
            }
        }

        /// <summary>
        /// Compares an improved dwelling with the original dwelling to work out the fuel savigs in each fuel type.
        /// </summary>
        /// <param name="StartCalc">calculation for the original dwelling</param>
        /// <param name="EndCalc">calculation for the improved dwelling</param>
        /// <returns>class of the fuel savings</returns>
        private FuelDifferences GetFuelDifferences(RSAP.Calculation.Calculation_2012.Calc2012 StartCalc, RSAP.Calculation.Calculation_2012.Calc2012 EndCalc)
        {
            // Savings per fuel group are old cost minus new cost, so a positive figure is a
            // saving. For example, old gas 600 and new gas 450 give Gas = 150.
            FuelDifferences Repayments = new FuelDifferences();
            double OldGas = 0;
            double OldElec = 0;
            double NewGas = 0;
            double NewElec = 0;
            double OldOther = 0;
            double NewOther = 0;

            // A non-zero 10a total selects the 10a cost boxes. Otherwise the 10b boxes are used,
            // which the comment below links to SAP 2 NI network costs.
            if (StartCalc.Calculation.Actual_costs_10a.Box255 != 0)
            {
                //original dwelling costs in the three main fuel types
                if (ActualDwelling.MainHeating.Fuel == "mains gas" | ActualDwelling.MainHeating.Fuel.Contains("Special Condition 18"))
                {
                    OldGas = OldGas + StartCalc.Calculation.Actual_costs_10a.Box240;
                }
                else if (ActualDwelling.MainHeating.Fuel == "Electricity")
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box240;
                }
                else
                {
                    OldOther = OldOther + StartCalc.Calculation.Actual_costs_10a.Box240;
                }
                // The second main system counts only when the dwelling includes it; its cost is
                // box 241.
                if (ActualDwelling.IncludeMainHeating2)
                {
                    if (ActualDwelling.MainHeating2.Fuel == "mains gas" | ActualDwelling.MainHeating2.Fuel.Contains("Special Condition 18"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10a.Box241;
                    }
                    else if (ActualDwelling.MainHeating2.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box241;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10a.Box241;
                    }
                }
                // A secondary system with a table code is sorted by its fuel. Without a table
                // code, a box 242 cost, or a heat pump secondary fraction above zero, is counted
                // as electricity.
                if (ActualDwelling.SecHeating.SAPTableCode != 0)
                {
                    if (ActualDwelling.SecHeating.Fuel == "mains gas" | ActualDwelling.SecHeating.Fuel.Contains("Special Condition 18"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10a.Box242;
                    }
                    else if (ActualDwelling.SecHeating.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box242;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10a.Box242;
                    }
                }
                else if (StartCalc.Calculation.HeatLoss.HPCalc.SecFraction > 0 | StartCalc.Calculation.Actual_costs_10a.Box242 != 0)
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box242;
                }
                // Boxes 245 and 246 are added only on the electric water branch. On the gas and
                // other branches only box 247 is sorted by the water fuel.
                if (ActualDwelling.Water.Fuel == "mains gas" | ActualDwelling.Water.Fuel.Contains("Special Condition 18"))
                {
                    OldGas = OldGas + StartCalc.Calculation.Actual_costs_10a.Box247;
                }
                else if (ActualDwelling.Water.Fuel == "Electricity")
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box247;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box245;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box246;
                }
                else
                {
                    OldOther = OldOther + StartCalc.Calculation.Actual_costs_10a.Box247;
                }
                // Box 247Imm, box 248, boxes 249 and 250, and box 252 are always counted as
                // electricity. Standing charges are split by the breakdown the calculator
                // provides.
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box247Imm;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box248;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box249;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box250;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.Box252;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;
                OldGas = OldGas + StartCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;
                OldOther = OldOther + StartCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Other;

               //adds up all the fuel costs for the recommended dwelling
                if (ImproveDwellingGD.MainHeating.Fuel == "mains gas" | ImproveDwellingGD.MainHeating.Fuel.Contains("Special Condition 18"))
                {
                    NewGas = NewGas + EndCalc.Calculation.Actual_costs_10a.Box240;
                }
                else if (ImproveDwellingGD.MainHeating.Fuel == "Electricity")
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box240;
                }
                else
                {
                    NewOther = NewOther + EndCalc.Calculation.Actual_costs_10a.Box240;
                }
                if (ImproveDwellingGD.IncludeMainHeating2)
                {
                    if (ImproveDwellingGD.MainHeating2.Fuel == "mains gas" | ImproveDwellingGD.MainHeating2.Fuel.Contains("Special Condition 18"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10a.Box241;
                    }
                    else if (ImproveDwellingGD.MainHeating2.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box241;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10a.Box241;
                    }
                }
                if (ImproveDwellingGD.SecHeating.SAPTableCode != 0)
                {
                    if (ImproveDwellingGD.SecHeating.Fuel == "mains gas" | ImproveDwellingGD.SecHeating.Fuel.Contains("Special Condition 18"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10a.Box242;
                    }
                    else if (ImproveDwellingGD.SecHeating.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box242;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10a.Box242;
                    }
                }
                else if (EndCalc.Calculation.HeatLoss.HPCalc.SecFraction > 0 | EndCalc.Calculation.Actual_costs_10a.Box242 != 0)
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box242;
                }
                if (ImproveDwellingGD.Water.Fuel == "mains gas" | ImproveDwellingGD.Water.Fuel.Contains("Special Condition 18"))
                {
                    NewGas = NewGas + EndCalc.Calculation.Actual_costs_10a.Box247;
                }
                else if (ImproveDwellingGD.Water.Fuel == "Electricity")
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box247;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box245;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box246;
                }
                else
                {
                    NewOther = NewOther + EndCalc.Calculation.Actual_costs_10a.Box247;
                }
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box247Imm;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box248;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box249;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box250;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.Box252;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Electricity;
                NewGas = NewGas + EndCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Gas;
                NewOther = NewOther + EndCalc.Calculation.Actual_costs_10a.StandardChargeBreakDowns.Other;

                Repayments.Gas = OldGas - NewGas;
                Repayments.Electricity = OldElec - NewElec;
                Repayments.Other = OldOther - NewOther;
            }
            else
            {
                //as above but for SAP 2 NI Network costs
                if (ActualDwelling.MainHeating.Fuel.Contains("mains gas"))
                {
                    OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box340a;
                }
                else if (ActualDwelling.MainHeating.Fuel == "Electricity")
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box340a;
                }
                else
                {
                    OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box340a;
                }
                // Each extra community heat source is counted only when NoOfAdditionalHeatSources
                // is greater than its position. With 2 sources, boxes 340b and 340c are added,
                // while 340d and 340e are not.
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 0)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource1.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource1.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 1)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource2.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource2.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 2)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource3.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource3.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 3)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource4.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource4.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                }
                if (ActualDwelling.SecHeating.SAPTableCode != 0)
                {
                    if (ActualDwelling.SecHeating.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box341;
                    }
                    else if (ActualDwelling.SecHeating.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box341;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box341;
                    }
                }
                // Box 347 is counted as electricity for every water fuel. Boxes 345 and 346 are
                // added only when the water fuel is electricity.
                if (ActualDwelling.Water.Fuel.Contains("mains gas") | ActualDwelling.Water.Fuel.Contains("Special Condition 18"))
                {
                    OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box347;
                }
                else if (ActualDwelling.Water.Fuel == "Electricity")
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box345;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box346;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box347;
                }
                else
                {
                    OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box347;
                }

                // When the hot water has community sources, box 342a is sorted again by the first
                // source's fuel, on top of the sort above.
                if (ActualDwelling.Water.HWSComm.NoOfAdditionalHeatSources > 0)
                {
                    if (ActualDwelling.Water.HWSComm.HeatSource1.Fuel.Contains("mains gas"))
                    {
                        OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                    else if (ActualDwelling.Water.HWSComm.HeatSource1.Fuel == "Electricity")
                    {
                        OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                    else
                    {
                        OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                }
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box348;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box349;
                OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.Box350;
                // The 10b standing charge breakdown may be null, in which case it is skipped.
                if (StartCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns != null)
                {
                    OldElec = OldElec + StartCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Electricity;
                    OldGas = OldGas + StartCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Gas;
                    OldOther = OldOther + StartCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Other;
                }
                // New side for 10b. The main and water fuels come from the Green Deal dwelling,
                // while the community sources and the secondary system are read from the actual
                // dwelling.
                if (ImproveDwellingGD.MainHeating.Fuel.Contains("mains gas"))
                {
                    NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box340a;
                }
                else if (ImproveDwellingGD.MainHeating.Fuel == "Electricity")
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box340a;
                }
                else
                {
                    NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box340a;
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 0)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource1.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource1.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box340b;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 1)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource2.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource2.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box340c;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 2)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource3.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource3.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box340d;
                    }
                }
                if (ActualDwelling.MainHeating.CommunityH.NoOfAdditionalHeatSources > 3)
                {
                    if (ActualDwelling.MainHeating.CommunityH.HeatSource4.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                    else if (ActualDwelling.MainHeating.CommunityH.HeatSource4.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box340e;
                    }
                }
                if (ActualDwelling.SecHeating.SAPTableCode != 0)
                {
                    if (ActualDwelling.SecHeating.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box341;
                    }
                    else if (ActualDwelling.SecHeating.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box341;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box341;
                    }
                }
                if (ImproveDwellingGD.Water.Fuel.Contains("mains gas"))
                {
                    NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box347;
                }
                else if (ImproveDwellingGD.Water.Fuel == "Electricity")
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box345;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box346;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box347;
                }
                else
                {
                    NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box347;
                }

                if (ActualDwelling.Water.HWSComm.NoOfAdditionalHeatSources > 0)
                {
                    if (ActualDwelling.Water.HWSComm.HeatSource1.Fuel.Contains("mains gas"))
                    {
                        NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                    else if (ActualDwelling.Water.HWSComm.HeatSource1.Fuel == "Electricity")
                    {
                        NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                    else
                    {
                        NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.Box342a;
                    }
                }

                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box348;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box349;
                NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.Box350;
                if (EndCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns != null)
                {
                    NewElec = NewElec + EndCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Electricity;
                    NewGas = NewGas + EndCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Gas;
                    NewOther = NewOther + EndCalc.Calculation.Actual_costs_10b.StandardChargeBreakDowns.Other;
                }

                Repayments.Gas = OldGas - NewGas;
                Repayments.Electricity = OldElec - NewElec;
                Repayments.Other = OldOther - NewOther;
            }
            return Repayments;
        }

        /// <summary>
        /// Does the Green Deal calculations for a given measure
        /// </summary>
        /// <param name="Measure">Measure being considered.</param>
        /// <param name="Kept">False for an alternative that is tried and dropped: the baselines stay.</param>
        private void Savings(Measure Measure, bool Kept = true)
        {
            try
            {
                // EnergySaved moves the energy baseline only when Kept is true. An alternative's
                // figure is therefore measured against the last kept state and leaves the baseline
                // unchanged for the next measure.
                Measure.EnergyChange = EnergySaved(Kept);
                // A null fuel becomes an empty string so the StandingCharge switch can take it. An
                // empty fuel matches no case and looks up item 0.
                Measure.GreenDeal.MainFuel = ImproveDwelling.MainHeating.Fuel == null ? "" : ImproveDwelling.MainHeating.Fuel;
                Measure.GreenDeal.AddFuel = ImproveDwelling.MainHeating2.Fuel == null ? "" : ImproveDwelling.MainHeating2.Fuel;
                Measure.GreenDeal.SecFuel = ImproveDwelling.SecHeating.Fuel == null ? "" : ImproveDwelling.SecHeating.Fuel;

                // For a fuel switch (T), the old main cost is stored as MainBeforeSwitch and
                // MainLast is set to zero, so Main below becomes the negative of the new cost. For
                // example, MainLast 700 and a new main cost of 500 plus an 80 standing charge give
                // MainBeforeSwitch = 700 × InUse and Main = −580 × InUse.
                if (Measure == Improve.T)
                {
                    Measure.GreenDeal.IsElectricBeforeSwitch = ActualDwelling.MainHeating.Fuel == "Electricity";
                    Measure.GreenDeal.MainBeforeSwitch = Measure.InUse * MainLast;
                    MainLast = 0;
                    // For T, the secondary fuel is taken from the actual dwelling whenever it has
                    // one.
                    if (ActualDwelling.SecHeating.Fuel != null)
                    {
                        Measure.GreenDeal.SecFuel = ActualDwelling.SecHeating.Fuel;
                    }
                }
                // When T also changes the water fuel, the old water cost is added to
                // MainBeforeSwitch and WaterLast is set to zero in the same way.
                if (Measure == Improve.T & ImproveDwelling.Water.Fuel != ActualDwelling.Water.Fuel)
                {
                    Measure.GreenDeal.IsElectricBeforeSwitch = ActualDwelling.MainHeating.Fuel == "Electricity";
                    Measure.GreenDeal.MainBeforeSwitch += Measure.InUse * WaterLast;
                    WaterLast = 0;
                }

                // Each line is InUse × (previous cost − new cost), with standing charges only on
                // the three heating lines. For example, MainLast 800 and a new cost of 700 plus 80
                // with InUse 1 give Main = 20.
                Measure.GreenDeal.Main = Measure.InUse * (MainLast - (CalculationImproveRegional.Calculation.Actual_costs_10a.Box240 + StandingCharge(Measure.GreenDeal.MainFuel, ImproveDwelling)));
                Measure.GreenDeal.Add = Measure.InUse * (AddLast - (CalculationImproveRegional.Calculation.Actual_costs_10a.Box241 + StandingCharge(Measure.GreenDeal.AddFuel, ImproveDwelling)));
                Measure.GreenDeal.Sec = Measure.InUse * (SecLast - (CalculationImproveRegional.Calculation.Actual_costs_10a.Box242 + StandingCharge(Measure.GreenDeal.SecFuel, ImproveDwelling)));
                Measure.GreenDeal.Water = Measure.InUse * (WaterLast - (CalculationImproveRegional.Calculation.Actual_costs_10a.Box245 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box246 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box247));
                Measure.GreenDeal.WaterImm = Measure.InUse * (WaterImmLast - CalculationImproveRegional.Calculation.Actual_costs_10a.Box247Imm);
                Measure.GreenDeal.Cooling = Measure.InUse * (CoolingLast - CalculationImproveRegional.Calculation.Actual_costs_10a.Box248);
                Measure.GreenDeal.Fans = Measure.InUse * (FansLast - (CalculationImproveRegional.Calculation.Actual_costs_10a.Box249 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box250));
                // A heat pump from the boiler database with no secondary fuel and a non-zero
                // secondary baseline is given Electricity as its secondary fuel. The secondary
                // baseline set below then includes the electricity standing charge.
                if (ImproveDwelling.SecHeating.Fuel == null)
                {
                    if (ImproveDwelling.MainHeating.InforSource == "Boiler Database" & ImproveDwelling.MainHeating.SGroup == "Heat pumps" & SecLast != 0)
                        Measure.GreenDeal.SecFuel = "Electricity";
                }
                Measure.GreenDeal.WaterFuel = ImproveDwelling.Water.Fuel == null ? "" : ImproveDwelling.Water.Fuel;
                // Alternatives stop here, so the baselines stay at the last kept measure.
                if (!Kept) return;

                // A kept measure moves every baseline to the new dwelling's figures, ready for the
                // next measure.
                MainLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box240 + StandingCharge(Measure.GreenDeal.MainFuel, ImproveDwelling);
                AddLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box241 + StandingCharge(Measure.GreenDeal.AddFuel, ImproveDwelling);
                SecLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box242 + StandingCharge(Measure.GreenDeal.SecFuel, ImproveDwelling);
                WaterLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box245 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box246 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box247;
                WaterImmLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box247Imm;
                CoolingLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box248;
                FansLast = CalculationImproveRegional.Calculation.Actual_costs_10a.Box249 + CalculationImproveRegional.Calculation.Actual_costs_10a.Box250;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Return details of a fuel from the Table12SEDBUK table for standing charges
        /// </summary>
        /// <param name="Fuel">A fuel in string format</param>
        /// <returns>SEDBUK Table 12 info for the given fuel</returns>
        private PCDF.Table12SEDBUK Table12a(string Fuel)
        {
            // Compares the Fuel column, as text, with the item number string. Returns null when no
            // row matches.
            PCDF.Table12SEDBUK Fuels = (from b in PCDF.Instance.Table12aSEDBUKs
                                      where b.Fuel.ToString() == Fuel
                                      select b).FirstOrDefault();
            return Fuels;
        }

        /// <summary>
        /// Copies an extension to another object
        /// </summary>
        /// <param name="dwelling">the exetnsion to copy</param>
        /// <returns></returns>
        private Extensions CopyExt(Extensions dwelling)
        {
            var serializer = new DataContractSerializer(typeof(Dwelling));
            var ms = new MemoryStream();
            serializer.WriteObject(ms, dwelling);
            ms.Position = 0;
            return (Extensions)serializer.ReadObject(ms);
        }

        /// <summary>
        /// Get the standing charge for a fuel type
        /// </summary>
        /// <param name="Fuel">String representation of a fuel</param>
        /// <param name="_House">Dwelling being considered.</param>
        /// <returns>Value of the standing charge.</returns>
        private double StandingCharge(string Fuel, Dwelling _House)
        {
            // Item stays 0 for any fuel not listed, and for Electricity on a tariff not listed.
            int Item = 0;
            switch (Fuel)
            {
                case "Electricity":
                    // The electricity item depends on the dwelling's main heating tariff, not on
                    // the fuel passed in. The same call therefore gives item 31 for a 7-hour
                    // tariff but item 30 for the standard one.
                    switch (_House.MainHeating.ElectricityTariff)
                    {
                        case "standard tariff":
                            Item = 30;
                            break;
                        case "7-hour tariff":
                            Item = 31;
                            break;
                        case "10-hour tariff":
                            Item = 33;
                            break;
                        case "24-hour tariff":
                            Item = 35;
                            break;
                    }
                    break;
                case "electricity sold to grid":
                    Item = 36;
                    break;
                case "electricity displaced from grid":
                    Item = 37;
                    break;
                case "mains gas":
                    Item = 1;
                    break;
                case "LNG":
                    Item = 8;
                    break;
                case "bulk LPG":
                    Item = 2;
                    break;
                case "bottled LPG":
                    Item = 3;
                    break;
                case "LPG subject to Special Condition 18":
                    Item = 9;
                    break;
                case "heating oil":
                    Item = 4;
                    break;
                case "biodiesel from any biomass source":
                    Item = 71;
                    break;
                case "biodiesel from used cooking oil only":
                    Item = 72;
                    break;
                case "rapeseed oil":
                    Item = 73;
                    break;
                // Several cases list other spellings, including hyphen and en dash forms, so each
                // text variant reaches the same item.
                case "appliances able to use mineral oil or liquid biofuel":
                case "appliances able to used mineral oil or liquid biofuel":
                    Item = 74;
                    break;
                case "B30K":
                    Item = 75;
                    break;
                case "bioethanol from any biomass source":
                    Item = 76;
                    break;
                case "house coal":
                    Item = 11;
                    break;
                case "anthracite":
                    Item = 15;
                    break;
                case "manufactured smokeless fuel":
                    Item = 12;
                    break;
                case "wood logs":
                    Item = 20;
                    break;
                case "wood pellets (in bags, for secondary heating)":
                case "wood pellets (in bags for secondary heating)":
                    Item = 22;
                    break;
                case "wood pellets (bulk supply in bags, for main heating)":
                case "wood pellets (bulk supply for main heating)":
                    Item = 23;
                    break;
                case "wood chips":
                    Item = 21;
                    break;
                case "dual fuel appliance (mineral and wood)":
                    Item = 10;
                    break;
                case "heat from boilers - mains gas":
                case "heat from boilers – mains gas":
                case "heat from boilers - main gas":
                case "heat from boilers – main gas":
                    Item = 51;
                    break;
                case "heat from boilers – LPG":
                case "heat from boilers - LPG":
                    Item = 52;
                    break;
                case "heat from boilers – oil":
                case "heat from boilers - oil":
                    Item = 53;
                    break;
                case "heat from boilers – B30D":
                case "heat from boilers - B30D":
                    Item = 55;
                    break;
                case "heat from boilers – coal":
                case "heat from boilers - coal":
                    Item = 54;
                    break;
                case "heat from electric heat pump":
                case "heat from eletric heat pump":
                    Item = 41;
                    break;
                case "heat from boilers - waste combustion":
                    Item = 42;
                    break;
                case "heat from boilers – biomass":
                case "heat from boilers - biomass":
                    Item = 43;
                    break;
                case "heat from boilers – biogas":
                case "heat from boilers - biogas":
                    Item = 44;
                    break;
                case "waste heat from power stations":
                    Item = 45;
                    break;
                case "geothermal heat source":
                    Item = 46;
                    break;
                case "heat from CHP":
                    Item = 48;
                    break;
            }
            // The item number is looked up as a string. A missing row gives a charge of 0 rather
            // than an error.
            PCDF.Table12SEDBUK fuels= Table12a(Item.ToString());
            return fuels != null ? fuels.SCharge : 0;
        }

        /// <summary>
        /// Returns the heat pump descriptor based on heatloss
        /// </summary>
        /// <param name="radiator">If emitters are radiator based</param>
        /// <returns>HeatPump descriptor string (i.e. Rating)</returns>
        private string HeatPumpCode(bool radiator)
        {
            // Returns one of three codes for each emitter kind, chosen by DHL band: under 3000,
            // 3000 to 8000 inclusive, and above 8000. A DHL of exactly 8000 falls in the middle
            // band, and 8000.1 in the top band.
            string fuel = "";
            // Radiator systems (Z1) and underfloor systems (Z2) use separate code sets.
            if (radiator)
            {
                if (DHL < 3000)
                {
                    fuel = "693010";
                }
                else if (DHL >= 3000 && DHL <= 8000)
                {
                    fuel = "693011";
                }
                else if (DHL > 8000)
                {
                    fuel = "693012";
                }
            }
            else
            {
                if (DHL < 3000)
                {
                    fuel = "693016";
                }
                else if (DHL >= 3000 && DHL <= 8000)
                {
                    fuel = "693017";
                }
                else if (DHL > 8000)
                {
                    fuel = "693018";
                }
            }
            return fuel;
        }

        #region Improvement addition methods and stat retrieval methods

        /// <summary>
        /// Checks whether the SAP score gain of the improved dwelling exceeds the given amount.
        /// </summary>
        /// <param name="Amount">SAP Score</param>
        /// <returns>If the gain is large enough to include the improvement</returns>
        private bool Include(double Amount)
        {
            // Compares the improved SAP with the running baseline, not with the original. For
            // example, a baseline of 53 after an earlier measure and 54.5 now give a gain of 1.5,
            // which passes only if it exceeds Amount; a gain exactly equal to MinSAP is rejected.
            bool Is = false;
            // The 11a or 11b choice is made on the base calculation, matching the box the baseline
            // was taken from.
            if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
            {
                if (CalculationImprove.Calculation.SAP_rating_11b.Box358 - Increment.SAPChange > Amount)
                {
                    Is = true;
                }
            }
            else
            {
                if (CalculationImprove.Calculation.SAP_rating_11a.Box258 - Increment.SAPChange > Amount)
                {
                    Is = true;
                }
            }
            return Is;
        }

        /// <summary>
        /// SAP score of an improved dwelling is compared to the base calculation and the difference retunred as a SAP point saving.
        /// </summary>
        /// <param name="RecordNew">If this SAP score of the modified dwelling should be recorded.</param>
        /// <returns>SAP score</returns>
        private double SAPPoints(bool RecordNew)
        {
            // Returns the gain over the baseline. With RecordNew set, the baseline moves to the
            // new rating so the next measure is judged from here; a baseline of 50 and a new
            // rating of 53 return 3 and set the baseline to 53.
            double Is = 0;
            if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
            {
                Is = CalculationImprove.Calculation.SAP_rating_11b.Box358 - Increment.SAPChange;
                if (RecordNew) Increment.SAPChange = CalculationImprove.Calculation.SAP_rating_11b.Box358;
            }
            else
            {
                Is = CalculationImprove.Calculation.SAP_rating_11a.Box258 - Increment.SAPChange;
                if (RecordNew) Increment.SAPChange = CalculationImprove.Calculation.SAP_rating_11a.Box258;
            }
            return Is;
        }

        /// <summary>
        /// C02 of an improved dwelling is compared to the base calculation and the difference retunred as a CO2 saving.
        /// </summary>
        /// <param name="RecordNew">If this C02 of the modified dwelling should be recorded.</param>
        /// <returns>C02</returns>
        private double CO2Points(bool RecordNew)
        {
            // Returns new minus previous CO2 from the regional improved calculator, so a reduction
            // is negative. For example, 3.2 falling to 2.9 returns −0.3.
            double Is = 0;
            if (Math.Abs(Calculation.Calculation.CO2_Emissions_12a.Box272) < Tolerance)
            {
                Is = CalculationImproveRegional.Calculation.CO2_Emissions_12b.Box383 - Increment.CO2Change;
                if (RecordNew) Increment.CO2Change = CalculationImproveRegional.Calculation.CO2_Emissions_12b.Box383;
            }
            else
            {
                Is = CalculationImproveRegional.Calculation.CO2_Emissions_12a.Box272 - Increment.CO2Change;
                if (RecordNew) Increment.CO2Change = CalculationImproveRegional.Calculation.CO2_Emissions_12a.Box272;
            }
            return Is;
        }

        /// <summary>
        /// Get the SAP value and band for an improved dwelling
        /// </summary>
        /// <returns>SAP rating</returns>
        private string Energy()
        {
            // Returns the band and rating joined by a space, e.g. band C with rating 72 gives "C
            // 72".
            string Is = "";
            if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
            {
                Is = CalculationImprove.Calculation.SAP_rating_11b.SAPBand + " " + CalculationImprove.Calculation.SAP_rating_11b.SAPRating.ToString();
            }
            else
            {
                Is = CalculationImprove.Calculation.SAP_rating_11a.SAPBand + " " + CalculationImprove.Calculation.SAP_rating_11a.SAPRating.ToString();
            }
            return Is;
        }

        /// <summary>
        /// Get the C02 value and band for an improved dwelling
        /// </summary>
        /// <returns>CO2 rating</returns>
        private string Environ()
        {
            // The 12b branch uses EIRating and the 12a branch uses box 274, matching what
            // SetRatings stores as the environmental rating.
            string Is = "";
            if (Math.Abs(Calculation.Calculation.CO2_Emissions_12a.Box272) < Tolerance)
            {
                Is = CalculationImprove.Calculation.CO2_Emissions_12b.EIBand + " " + CalculationImprove.Calculation.CO2_Emissions_12b.EIRating.ToString();
            }
            else
            {
                Is = CalculationImprove.Calculation.CO2_Emissions_12a.EIBand + " " + CalculationImprove.Calculation.CO2_Emissions_12a.Box274.ToString();
            }
            return Is;
        }

        /// <summary>
        /// Total energy costs of an improved dwelling is compared to the base calculation and the difference retunred as a cost saving.
        /// </summary>
        /// <param name="RecordNew">If this the total energy costs of the modified dwelling should be recorded.</param>
        /// <returns>Total energy costs</returns>
        private double Costs2(bool RecordNew)
        {
            // New total cost minus the baseline, so a saving is negative. A baseline of 900 and a
            // new cost of 850 return −50, and the callers multiply the result by InUse.
            double Is = 0;
            if (Math.Abs(Calculation.Calculation.Actual_costs_10a.Box255) < Tolerance)
            {
                Is = CalculationImproveRegional.Calculation.Actual_costs_10b.Box355 - Increment.CostChange;
                if (RecordNew) Increment.CostChange = CalculationImproveRegional.Calculation.Actual_costs_10b.Box355;
            }
            else
            {
                Is = CalculationImproveRegional.Calculation.Actual_costs_10a.Box255 - Increment.CostChange;
                if (RecordNew) Increment.CostChange = CalculationImproveRegional.Calculation.Actual_costs_10a.Box255;
            }
            return Is;
        }

        /// <summary>
        /// Total primary energy of an improved dwelling is compared to the base calculation and the difference retunred as an energy saving.
        /// </summary>
        /// <param name="RecordNew">If this total primary energy of the modified dwelling should be recorded.</param>
        /// <returns>Total primary energy</returns>
        private double EnergySaved(bool RecordNew)
        {
            // The result is rounded to a whole number, while the baseline keeps the unrounded
            // value. For example, a baseline of 12000.4 and a new value of 11500.8 return −500
            // (−499.6 rounded).
            double Is = 0;
            if (Math.Abs(Calculation.Calculation.Primary_Energy_13a.Box272) < Tolerance)
            {
                Is = Math.Round(CalculationImproveRegional.Calculation.Primary_Energy_13b.Box383 - Increment.EnergyChange, 0);
                if (RecordNew) Increment.EnergyChange = CalculationImproveRegional.Calculation.Primary_Energy_13b.Box383;
            }
            else
            {
                Is = Math.Round(CalculationImproveRegional.Calculation.Primary_Energy_13a.Box272 - Increment.EnergyChange, 0);
                if (RecordNew) Increment.EnergyChange = CalculationImproveRegional.Calculation.Primary_Energy_13a.Box272;
            }
            return Is;
        }
        #endregion

        #region Improvements

        /// <summary>
        /// Check if a recommendation has been superseded.
        /// </summary>
        /// <param name="measure">The recommendation being considered.</param>
        /// <returns>If the recommendation is superseded.</returns>
        private bool checkRedo(Measure measure)
        {
            bool blnRet = false;

            // Only a measure that is both kept and superseded needs another pass. Its Include is
            // cleared, and because the next pass skips superseded measures, it stays off the
            // lists.
            if (!(measure.Include && measure.Superseded))
                return blnRet;

            measure.Include = false;
            blnRet = true;
            return blnRet;
        }

        /// <summary>
        /// Sets the hot water to come from the main heating system with an insulated, thermostatically controlled cylinder.
        /// </summary>
        /// <param name="heatingSystem">The heating system providing the hot water.</param>
        /// <param name="waterSystem">The water heating being changed.</param>
        private void UpdateWater1(Heating_Class heatingSystem, Survey_Class.WaterHeating_Class waterSystem)
        {
            // The water becomes heated by the given system, on that system's fuel. A combi has no
            // cylinder, so the cylinder steps are skipped for it.
            waterSystem.Code = (int)SurveyEnums.TypeOfWaterSystem.WithMain;
            waterSystem.Fuel = heatingSystem.Fuel;
            if (!SurveyFunctions.IsCombi(heatingSystem))
            {
                // Any cylinder size other than large or indirect is set to medium.
                if (!(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Large) & !(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Indirect))
                {
                    waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Medium;
                }
                // Measured insulation below the fourth thickness, or a jacket, or no insulation,
                // becomes measured insulation at the fourth thickness. Other insulation types are
                // left as they are.
                if (waterSystem.CylinderInsulationThickness < (int)SurveyEnums.CylinderOrTankThickness.Four & waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Measured)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
                else if (waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Jacket | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NoInsulation)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
                waterSystem.CylinderThermostat = true;
            }
            // Separate timing is set for every system, combi or not.
            waterSystem.TimedSeparately = true;
        }

        /// <summary>
        /// Updates the hot water after a boiler change, upgrading the cylinder where the water is heated by that boiler.
        /// </summary>
        /// <param name="heatingSystem">The heating system that was changed.</param>
        /// <param name="waterSystem">The water heating being changed.</param>
        /// <param name="changeCylinder">If the cylinder size may be changed.</param>
        /// <param name="leaveWaterCode">If the water heating code and fuel are left as they are.</param>
        private void UpdateWater2(Heating_Class heatingSystem, Survey_Class.WaterHeating_Class waterSystem, bool changeCylinder, bool leaveWaterCode)
        {
            // When leaveWaterCode is true, the water code and fuel are kept. Upgrade_I passes true
            // when its WaterIsHeat test holds.
            if (!leaveWaterCode)
            {
                waterSystem.Code = (int)SurveyEnums.TypeOfWaterSystem.WithMain;
                waterSystem.Fuel = heatingSystem.Fuel;
            }
            bool hasCylinder = false;
            // & binds tighter than |, so the test reads (main system and water with main) or
            // (second system and water different from main). A cylinder is assumed only when that
            // holds and the system is not a combi.
            if (heatingSystem.MainHeating & waterSystem.Code == (int)SurveyEnums.TypeOfWaterSystem.WithMain |
                !heatingSystem.MainHeating & waterSystem.Code == (int)SurveyEnums.TypeOfWaterSystem.DifferentFromMain)
            {
                if (!SurveyFunctions.IsCombi(heatingSystem)) hasCylinder = true;
            }
            if (hasCylinder)
            {
                if (changeCylinder)
                {
                    // With changeCylinder set, a size other than large or indirect becomes medium
                    // when solar water is present, or normal when it is below medium. Sizes at
                    // medium or above without solar water stay as they are.
                    if (!(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Large) & !(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Indirect))
                    {
                        if (waterSystem.SolarWater.Present)
                        {
                            waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Medium;
                        }
                        else if (waterSystem.CylinderSize < (int)SurveyEnums.CylinderSize.Medium)
                        {
                            waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Normal;
                        }
                    }
                }
                if (waterSystem.CylinderInsulationThickness < (int)SurveyEnums.CylinderOrTankThickness.Four & waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Measured)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
                else if (waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Jacket | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NoInsulation | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NotApplicable)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
                waterSystem.CylinderThermostat = true;
            }
            waterSystem.TimedSeparately = true;
        }

        /// <summary>
        /// Sets a large insulated cylinder with an immersion heater, for use with storage heaters.
        /// </summary>
        /// <param name="waterSystem">The water heating being changed.</param>
        private void UpdateWater3(Survey_Class.WaterHeating_Class waterSystem)
        {
            // Sizes other than large or indirect become large when solar water is present or the
            // size is medium or smaller. Any other size stays.
            if (!(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Large) & !(waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Indirect))
            {
                if (waterSystem.SolarWater.Present | waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Medium)
                {
                    waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Large;
                }
                else if (waterSystem.CylinderSize < (int)SurveyEnums.CylinderSize.Medium)
                {
                    waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Large;
                }
            }
            // A single immersion heater is set whatever the cylinder size.
            waterSystem.ImmersionHeatingType = (int)SurveyEnums.WaterImmersionHeater.Single;
            if (waterSystem.CylinderInsulationThickness < (int)SurveyEnums.CylinderOrTankThickness.Four & waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Measured)
            {
                waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
            }
            else if (waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Jacket | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NoInsulation)
            {
                waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
            }
            waterSystem.TimedSeparately = true;
        }

        /// <summary>
        /// Sets the hot water to come from the main (heat pump) system without a cylinder.
        /// </summary>
        /// <param name="waterSystem">The water heating being changed.</param>
        private void UpdateWater4(Survey_Class.WaterHeating_Class waterSystem)
        {
            // The water is heated by the heat pump with no cylinder. Fuel becomes electricity,
            // insulation becomes not applicable with no thickness, separate timing is cleared, and
            // combined solar is switched off.
            waterSystem.Code = (int)SurveyEnums.TypeOfWaterSystem.WithMain;
            waterSystem.Fuel = (int)FuelType.Electricity;
            waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.No;
            waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.NotApplicable;
            waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.None;
            waterSystem.TimedSeparately = false;
            waterSystem.SolarWater.Combined = false;
        }

        /// <summary>
        /// Sets the hot water to come from the main heating system, adding or enlarging the cylinder where needed.
        /// </summary>
        /// <param name="heatingSystem">The heating system providing the hot water.</param>
        /// <param name="waterSystem">The water heating being changed.</param>
        private void UpdateWater5(Heating_Class heatingSystem, Survey_Class.WaterHeating_Class waterSystem)
        {
            waterSystem.Code = (int)SurveyEnums.TypeOfWaterSystem.WithMain;
            waterSystem.Fuel = heatingSystem.Fuel;
            bool cylinderChanged = false;
            // A missing or inaccessible cylinder becomes normal, and with solar water a normal
            // cylinder becomes medium. So a dwelling with no cylinder but solar water ends with a
            // medium cylinder.
            if (waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.No || waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Inaccessible)
            {
                waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Normal;
                cylinderChanged = true;
            }
            if (waterSystem.SolarWater.Present && waterSystem.CylinderSize == (int)SurveyEnums.CylinderSize.Normal)
            {
                waterSystem.CylinderSize = (int)SurveyEnums.CylinderSize.Medium;
                cylinderChanged = true;
            }
            // A new or resized cylinder always gets measured insulation at the fourth thickness.
            // An existing one is upgraded by the same rules as in UpdateWater2.
            if (cylinderChanged)
            {
                waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
            }
            else
            {
                if (waterSystem.CylinderInsulationThickness < (int)SurveyEnums.CylinderOrTankThickness.Four & waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Measured)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
                else if (waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.Jacket | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NoInsulation | waterSystem.CylinderInsulationType == (int)SurveyEnums.CylinderOrTankType.NotApplicable)
                {
                    waterSystem.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                    waterSystem.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                }
            }
            waterSystem.CylinderThermostat = true;
            // Separate timing is cleared here; Upgrade_J2 sets it again afterwards.
            waterSystem.TimedSeparately = false;
        }

        /// <summary>
        /// Resets a heating system so that a new manually entered boiler can be set on it.
        /// </summary>
        /// <param name="heatingSystem">The heating system being changed.</param>
        /// <param name="setEmitter">If the emitters are set to radiators.</param>
        /// <param name="setPumpAge">If the pump age is set.</param>
        private void UpdateHeating(Heating_Class heatingSystem, bool setEmitter, bool setPumpAge)
        {
            // Pump age is set to from 2013 when the system counts as a boiler, and to before 2013
            // otherwise.
            if (setPumpAge)
            {
                if (SurveyFunctions.IsBoiler(heatingSystem))
                {
                    heatingSystem.PumpAge = (int)SurveyEnums.PumpData.From2013;
                }
                else
                {
                    heatingSystem.PumpAge = (int)SurveyEnums.PumpData.Before2013;
                }
            }
            // Clearing the SAP code and switching to manual data means the boiler code the caller
            // sets next defines the system. Flow temperature is cleared as well.
            heatingSystem.SAPCode = 0;
            heatingSystem.DataSource = (int)DataSource.Manual;
            heatingSystem.SecondaryType = (int)SecondaryHeatingType.Other;
            heatingSystem.FlowTemp = 0;
            // setEmitter is applied before the controls check, so a system forced to radiators
            // also gets the radiator controls below.
            if (setEmitter)
            {
                heatingSystem.EmitterType = (int)EmitterType.Radiator;
            }
            // A radiator system keeps a no-interlock radiator control, and any other control
            // becomes the interlock one. An underfloor system always gets the no-interlock
            // underfloor control.
            if (heatingSystem.EmitterType == (int)EmitterType.Radiator)
            {
                if (!(heatingSystem.ControlsCode == URNCodeExtension.HeatingControl.RadiatorsNoBoilerInterlock))
                    heatingSystem.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
            }
            else if (heatingSystem.EmitterType == (int)EmitterType.UnderFloorHeating)
            {
                heatingSystem.ControlsCode = URNCodeExtension.HeatingControl.UFHNoBoilerInterlock;
            }
        }

        /// <summary>
        /// Keeps the improved survey when the improvement is included, otherwise restores the last kept survey.
        /// </summary>
        /// <param name="makeIt">If the improvement is kept.</param>
        private void MakeSwap(bool makeIt)
        {
            // When the measure is kept, the working survey becomes the new last kept state. When
            // it is dropped, the working survey is restored from the last kept state, undoing what
            // the Upgrade_ step changed.
            if (makeIt)
            {
                _tempSurvey = SharedFunctions.CopyDwelling(_improveSurvey);
            }
            else
            {
                _improveSurvey = SharedFunctions.CopyDwelling(_tempSurvey);
            }
        }

        /// <summary>
        /// Adds the fuel savings of a Green Deal qualifying measure to the Green Deal totals.
        /// </summary>
        /// <param name="measure">The recommendation being considered.</param>
        private void MakeSwapGD(Measure measure)
        {
            TickType tickType = measure.GreenDeal.TickType;
            double inUse = measure.InUse;
            // Only measures kept with a green tick count. Their Upgrade_ step was already applied
            // to _improveSurveyGD inside the measure method.
            if (tickType == TickType.Green & measure.Include)
            {
                RdSAP_TO_SAP converter = new RdSAP_TO_SAP();
                ImproveDwellingGD = converter.Convert_2_SAP(_improveSurveyGD);
                // Two new calculators are built for each such measure, flagged like the regional
                // ones, so the Green Deal comparison does not reassign the shared calculators.
                RSAP.Calculation.Calculation_2012.Calc2012 startCalc = new RSAP.Calculation.Calculation_2012.Calc2012();
                startCalc.IsRHICalc = true;
                startCalc.IsHeatDemand = true;
                startCalc.Dwelling = TempDwellingGD;
                RSAP.Calculation.Calculation_2012.Calc2012 endCalc = new RSAP.Calculation.Calculation_2012.Calc2012();
                endCalc.IsRHICalc = true;
                endCalc.IsHeatDemand = true;
                endCalc.Dwelling = ImproveDwellingGD;
                // The savings between the previous and new Green Deal states are weighted by InUse
                // and added to the totals. For example, InUse 0.9 and a gas saving of 100 add 90.
                FuelDifferences differences = GetFuelDifferences(startCalc, endCalc);
                TotalFuelChangesGreenDeal.Gas += inUse * differences.Gas;
                TotalFuelChangesGreenDeal.Electricity += inUse * differences.Electricity;
                TotalFuelChangesGreenDeal.Other += inUse * differences.Other;
                // The new state becomes the starting point for the next green measure.
                TempDwellingGD = Calculation.CopyDwelling(ImproveDwellingGD);
            }
        }

        /// <summary>
        /// Sets the current, potential and final ratings of the results.
        /// </summary>
        private void SetRatings()
        {
            // Outside country code 4, the potential and estimated ratings both come from the final
            // improved dwelling. In the other branch the potential rating comes from
            // NICalcPotential.
            if (_originalSurvey.General.Country != 4)
            {
                if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
                {
                    CalculationResults.SAPRating = Calculation.Calculation.SAP_rating_11b.SAPRating;
                    CalculationResults.PSAPRating = CalculationImproveFinal.Calculation.SAP_rating_11b.SAPRating;
                    CalculationResults.ESAPRating = CalculationImproveFinal.Calculation.SAP_rating_11b.SAPRating;
                }
                else
                {
                    CalculationResults.SAPRating = Calculation.Calculation.SAP_rating_11a.SAPRating;
                    // On the 11a path, a current rating below 1 is raised to 1. The 11b path and
                    // the potential and estimated ratings are not raised.
                    if (CalculationResults.SAPRating < 1) CalculationResults.SAPRating = 1;
                    CalculationResults.PSAPRating = CalculationImproveFinal.Calculation.SAP_rating_11a.SAPRating;
                    CalculationResults.ESAPRating = CalculationImproveFinal.Calculation.SAP_rating_11a.SAPRating;
                }
                if (Math.Abs(Calculation.Calculation.CO2_Emissions_12a.Box272) < Tolerance)
                {
                    CalculationResults.EnRating = Calculation.Calculation.CO2_Emissions_12b.EIRating;
                    CalculationResults.PEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12b.EIRating;
                    CalculationResults.EEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12b.EIRating;
                }
                else
                {
                    CalculationResults.EnRating = Calculation.Calculation.CO2_Emissions_12a.Box274;
                    CalculationResults.PEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12a.Box274;
                    CalculationResults.EEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12a.Box274;
                }
            }
            else
            {
                if (Math.Abs(Calculation.Calculation.SAP_rating_11a.Box258) < Tolerance)
                {
                    CalculationResults.SAPRating = Calculation.Calculation.SAP_rating_11b.SAPRating;
                    CalculationResults.PSAPRating = NICalcPotential.Calculation.SAP_rating_11b.SAPRating;
                    CalculationResults.ESAPRating = CalculationImproveFinal.Calculation.SAP_rating_11b.SAPRating;
                }
                else
                {
                    CalculationResults.SAPRating = Calculation.Calculation.SAP_rating_11a.SAPRating;
                    if (CalculationResults.SAPRating < 1) CalculationResults.SAPRating = 1;
                    CalculationResults.PSAPRating = NICalcPotential.Calculation.SAP_rating_11a.SAPRating;
                    CalculationResults.ESAPRating = CalculationImproveFinal.Calculation.SAP_rating_11a.SAPRating;
                }
                // In this branch the zero test uses Equals on 0, not the tolerance used in the
                // other branch.
                if (Calculation.Calculation.CO2_Emissions_12a.Box272.Equals(0d))
                {
                    CalculationResults.EnRating = Calculation.Calculation.CO2_Emissions_12b.EIRating;
                    CalculationResults.PEnRating = NICalcPotential.Calculation.CO2_Emissions_12b.EIRating;
                    CalculationResults.EEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12b.EIRating;
                }
                else
                {
                    CalculationResults.EnRating = Calculation.Calculation.CO2_Emissions_12a.Box274;
                    CalculationResults.PEnRating = NICalcPotential.Calculation.CO2_Emissions_12a.Box274;
                    CalculationResults.EEnRating = CalculationImproveFinal.Calculation.CO2_Emissions_12a.Box274;
                }
            }
        }

        /// <summary>
        /// Class to store if an extension is cavity filled. Keeps track because in wall methods we don't get this info back else.
        /// </summary>
        private List<CavityIncludes> IncludedCavities { get; set; }

        /// <summary>
        /// Class of exclueded wall extensions.
        /// </summary>
        public class CavityIncludes
        {
            /// <summary>
            /// Extension that has cavity filled.
            /// </summary>
            public int Extension { get; set; }

            /// <summary>
            /// If the extension is an alternative one
            /// </summary>
            public bool AlternativeWall { get; set; }
        }

        /// <summary>
        /// For upgrading the loft insulation until it meets 0.16 U-value in the standard part of survey.
        /// </summary>
        private void A()
        {
            // Upgrade_A sets Include when it changes a roof, and the rest of this method runs only
            // then.
            Upgrade_A(_improveSurvey);
            if (Improve.A.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                // The working survey is converted and given to CalculationImprove before the gain
                // is tested, so Include reads this measure's result.
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.A.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.A.RecNumber = 5;
                // Include is replaced by the SAP gain test. A roof change with too little gain
                // therefore drops the measure, and MakeSwap rolls it back.
                Improve.A.Include = Include(Improve.A.MinSAP);
                if (Improve.A.Include)
                {
                    // SAPPoints moves the SAP baseline first; the regional calculator then
                    // receives the dwelling, and CO2 and cost are read from it.
                    Improve.A.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.A.CO2Change = CO2Points(true);
                    Improve.A.Energy = Energy();
                    Improve.A.Environ = Environ();
                    // The cost change is the regional cost change scaled by InUse.
                    // GerGreenDealCalc then sets the tick from it.
                    Improve.A.CostChange = Improve.A.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.A);
                    // Only a green tick repeats the change on the Green Deal survey, which
                    // MakeSwapGD then counts.
                    if (Improve.A.GreenDeal.TickType == TickType.Green) Upgrade_A(_improveSurveyGD);
                    Savings(Improve.A);
                }
                else
                {
                    // Marks a roof change whose gain did not pass the MinSAP test.
                    Improve.A.TooSmallEffect = true;
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class A loft insulation measures.
        /// </summary>
        /// <param name="survey">Survey to use.</param>
        private void Upgrade_A(Survey_Class survey)
        {
            // Only roofs of construction code 4 are touched. Insulation code 1 becomes code 4 with
            // thickness 13.
            foreach (var ext in survey.Extensions)
            {
                if (ext.RoofConstruction == 4)
                {
                    if (ext.RoofInsulation == 1)
                    {
                        ext.RoofInsulation = 4;
                        ext.RoofInsulationThickness = 13;
                        Improve.A.Include = true;
                    }
                    else if (ext.RoofInsulation == 4)
                    {
                        // Thicknesses 1 and 3 to 8 are raised to 13 and include the measure.
                        // Thicknesses 9 to 11 mark it as already done, and any other thickness is
                        // left unchanged.
                        switch (ext.RoofInsulationThickness)
                        {
                            case 1:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                Improve.A.Include = true;
                                ext.RoofInsulationThickness = 13;
                                break;
                            case 9:
                            case 10:
                            case 11:
                                Improve.A.Already = true;
                                break;
                        }
                        // A known U-value of 0.35 or more becomes 0.16, whatever happened in the
                        // thickness step.
                        if (ext.RoofUValueKnown)
                        {
                            if (ext.RoofUValue >= 0.35)
                            {
                                ext.RoofUValue = 0.16;
                                Improve.A.Include = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading the flat roof insulation until it meets 0,18 U value in the standard part of survey.
        /// </summary>
        private void A2()
        {
            // The same pattern as A, with RecNumber 45 set before the gain test.
            Upgrade_A2(_improveSurvey);
            if (Improve.A2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.A2.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.A2.RecNumber = 45;
                Improve.A2.Include = Include(Improve.A2.MinSAP);
                if (Improve.A2.Include)
                {
                    Improve.A2.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.A2.CO2Change = CO2Points(true);
                    Improve.A2.Energy = Energy();
                    Improve.A2.Environ = Environ();
                    Improve.A2.CostChange = Improve.A2.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.A2);
                    if (Improve.A2.GreenDeal.TickType == TickType.Green) Upgrade_A2(_improveSurveyGD);
                    Savings(Improve.A2);
                }
                else
                {
                    Improve.A2.TooSmallEffect = true;
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class A2 flat roof insulation measures.
        /// </summary>
        /// <param name="survey">Survey to use.</param>
        private void Upgrade_A2(Survey_Class survey)
        {
            foreach (var ext in survey.Extensions)
            {
                // Roof constructions 7 and 3 are skipped, and only codes 2 and 8 are examined
                // further.
                if (!(ext.RoofConstruction == 7)
                    & !(ext.RoofConstruction == 3))
                {
                    if (ext.RoofConstruction == 2 | ext.RoofConstruction == 8)
                    {
                        if (ext.RoofUValueKnown)
                        {
                            // Values of 0.4 or more, within tolerance, are upgraded: 0.4 becomes
                            // 0.18, while 0.39 marks the measure as already done.
                            if (ext.RoofUValue - 0.4 > Tolerance | Math.Abs(ext.RoofUValue - 0.4) < Tolerance)
                            {
                                ext.RoofUValue = 0.18;
                                Improve.A2.Include = true;
                            }
                            else
                            {
                                Improve.A2.Already = true;
                            }
                        }
                        else
                        {
                            // Without a known U-value, only thicknesses 5 and 16 get a value from
                            // AppendixS. If that value is 0.4 or more, it is stored as known and
                            // replaced by 0.18; any other thickness marks the measure as already
                            // done.
                            if (ext.RoofInsulationThickness == 5 | ext.RoofInsulationThickness == 16)
                            {
                                ext.RoofUValue = AppendixS.Instance.RoofUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome);
                                if (ext.RoofUValue - 0.4 > Tolerance | Math.Abs(ext.RoofUValue - 0.4) < Tolerance)
                                {
                                    ext.RoofUValueKnown = true;
                                    ext.RoofUValue = 0.18;
                                    Improve.A2.Include = true;
                                }
                            }
                            else
                            {
                                Improve.A2.Already = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading the roof insulation until it meets 0,18 U value in the roof room part of survey.
        /// </summary>
        private void A3()
        {
            Upgrade_A3(_improveSurvey);
            if (Improve.A3.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.A3.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.A3.RecNumber = 46;
                Improve.A3.Include = Include(Improve.A3.MinSAP);
                if (Improve.A3.Include)
                {
                    Improve.A3.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.A3.CO2Change = CO2Points(true);
                    Improve.A3.Energy = Energy();
                    Improve.A3.Environ = Environ();
                    Improve.A3.CostChange = Improve.A3.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.A3);
                    if (Improve.A3.GreenDeal.TickType == TickType.Green) Upgrade_A3(_improveSurveyGD);
                    Savings(Improve.A3);
                }
                else
                {
                    Improve.A3.TooSmallEffect = true;
                }
            }
            else
            {
                // A3 is marked not applicable only when no roof room needed a change. A change
                // that fails the SAP test is marked too small instead.
                Improve.A3.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class A3 roof room insulation.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_A3(Survey_Class survey)
        {
            foreach (var ext in survey.Extensions)
            {
                // A roof room not yet edited gets two fresh areas in each list, so the [0] and [1]
                // entries used below exist. Rooms already edited keep their lists.
                if (!ext.RoofRoom_Edit)
                {
                    ext.RoofRoom_FlatCeiling.Clear();
                    ext.RoofRoom_FlatCeiling.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_FlatCeiling.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_GableWall.Clear();
                    ext.RoofRoom_GableWall.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_GableWall.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_Slope.Clear();
                    ext.RoofRoom_Slope.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_Slope.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_StudWall.Clear();
                    ext.RoofRoom_StudWall.Add(new Extension_Class.Roof_Area());
                    ext.RoofRoom_StudWall.Add(new Extension_Class.Roof_Area());
                }

                // Only roof rooms whose roof is something other than no-roof are upgraded.
                if (ext.RoofRoom & !(ext.RoofConstruction == (int)SurveyEnums.RoofType.NoRoof))
                {
                    if (ext.RoofRoom_Edit)
                    {
                        // In edited rooms, any element above 0.5 is set to 0.18; an element at
                        // exactly 0.5 is left.
                        if (ext.RoofRoom_StudWall[0].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_StudWall[0].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_StudWall[1].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_StudWall[1].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_FlatCeiling[0].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_FlatCeiling[0].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_FlatCeiling[1].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_FlatCeiling[1].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_GableWall[0].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_GableWall[0].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_GableWall[1].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_GableWall[1].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_Slope[0].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_Slope[0].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }

                        if (ext.RoofRoom_Slope[1].U_Value - 0.5 > Tolerance)
                        {
                            ext.RoofRoom_Slope[1].U_Value = 0.18;
                            Improve.A3.Include = true;
                        }
                    }
                    else
                    {
                        // Unedited rooms are converted into edited ones only for roof age bands up
                        // to From2003. Newer bands are left unchanged.
                        if (!(ext.RoofAge > (int)SurveyEnums.RoofAgeBand.From2003))
                        {
                            //If insulation installed with the dwelling
                            if (ext.RoofRoom_Insulation == (int)RoofingMaterialType.Insulated)
                            {
                                Improve.A3.Include = true;
                                ext.RoofRoom_Edit = true;
                                // The flat ceiling area equals the roof room floor area. The stud
                                // wall area is 8.25 × √(area/1.5) when the room is connected, or
                                // 11 × √(area/1.5) otherwise, rounded to 2 places; a floor of 24
                                // gives √16 = 4, so 33 or 44.
                                ext.RoofRoom_FlatCeiling[0].Area = ext.RoofRoomFloor_Area;
                                ext.RoofRoom_FlatCeiling[0].U_Value = 0.18;
                                if (ext.RoomRoofConnected)
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(8.25 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                else
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(11 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                ext.RoofRoom_StudWall[0].U_Value = 0.18;
                            }
                            //If the only insulation is between the ceiling joists.
                            else if (ext.RoofRoom_Insulation == (int)RoofingMaterialType.InsulationBetweenJoists)
                            {
                                Improve.A3.Include = true;
                                ext.RoofRoom_Edit = true;
                                ext.RoofRoom_FlatCeiling[0].Area = ext.RoofRoomFloor_Area;
                                // Each thickness code maps to a ceiling U-value, with 3, 4, 5 and
                                // 12 getting 0.18. A code not listed leaves the fresh area's
                                // U-value as it was created.
                                switch (ext.RoofRoom_Tickness)
                                {
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 12:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.18;
                                        break;
                                    case 6:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.50;
                                        break;
                                    case 7:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.40;
                                        break;
                                    case 8:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.30;
                                        break;
                                    case 9:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.21;
                                        break;
                                    case 10:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.17;
                                        break;
                                    case 13:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.16;
                                        break;
                                    case 11:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.14;
                                        break;
                                    case 14:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.12;
                                        break;
                                    case 15:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.11;
                                        break;
                                }
                                if (ext.RoomRoofConnected)
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(8.25 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                else
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(11 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                ext.RoofRoom_StudWall[0].U_Value = 0.18;
                            }
                            else if (ext.RoofRoom_Insulation == (int)RoofingMaterialType.Rafters)
                            {
                                // Rafter insulation marks the room as edited, but includes the
                                // measure only for thickness 3, 4, 5 or 12, or slope code 2 or 5.
                                // Other codes just set their mapped U-values.
                                ext.RoofRoom_Edit = true;
                                ext.RoofRoom_FlatCeiling[0].Area = ext.RoofRoomFloor_Area;
                                switch (ext.RoofRoom_Tickness)
                                {
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 12:
                                        Improve.A3.Include = true;
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.18;
                                        break;
                                    case 6:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.50;
                                        break;
                                    case 7:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.40;
                                        break;
                                    case 8:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.30;
                                        break;
                                    case 9:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.21;
                                        break;
                                    case 10:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.17;
                                        break;
                                    case 13:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.16;
                                        break;
                                    case 11:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.14;
                                        break;
                                    case 14:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.12;
                                        break;
                                    case 15:
                                        ext.RoofRoom_FlatCeiling[0].U_Value = 0.11;
                                        break;
                                }
                                if (ext.RoomRoofConnected)
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(8.25 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                else
                                {
                                    ext.RoofRoom_StudWall[0].Area = Math.Round(11 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                                }
                                // Slope codes 3 and 4 give 0.40 and code 1 gives 2.30, none of
                                // which includes the measure.
                                switch (ext.RoomRoofInsulationAtSlope)
                                {
                                    case 2:
                                    case 5:
                                        Improve.A3.Include = true;
                                        ext.RoofRoom_StudWall[0].U_Value = 0.18;
                                        break;
                                    case 3:
                                        ext.RoofRoom_StudWall[0].U_Value = 0.40;
                                        break;
                                    case 4:
                                        ext.RoofRoom_StudWall[0].U_Value = 0.40;
                                        break;
                                    case 1:
                                        ext.RoofRoom_StudWall[0].U_Value = 2.30;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading the wall construction to filled cavity until the U-value &lt; 0.6 in the standard part of survey.
        /// </summary>
        private void B()
        {
            Upgrade_B(_improveSurvey);
            // B() marks neither not applicable nor too small. A failed gain test simply leaves
            // Include false, and MakeSwap rolls the change back.
            if (Improve.B.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.B.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.B.RecNumber = 6;
                Improve.B.Include = Include(Improve.B.MinSAP);
                if (Improve.B.Include)
                {
                    Improve.B.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.B.CO2Change = CO2Points(true);
                    Improve.B.Energy = Energy();
                    Improve.B.Environ = Environ();
                    Improve.B.CostChange = Improve.B.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.B);
                    if (Improve.B.GreenDeal.TickType == TickType.Green) Upgrade_B(_improveSurveyGD);
                    Savings(Improve.B);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class B cavity wall insulation.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_B(Survey_Class survey)
        {
            // The list is rebuilt on every call, including the Green Deal call, and Q2 reads
            // whichever list was built last.
            IncludedCavities = new List<CavityIncludes>();
            foreach (var ext in survey.Extensions)
            {   
                // Only unfilled cavity walls are considered, and an unknown U-value is first taken
                // from AppendixS.
                if (ext.WallConstruction == (int)SurveyEnums.ConstructionAges.CavityWall &
                    ext.WallInsulation == (int)SurveyEnums.CavityWallType.Unfilled)
                {
                    if (!ext.WallUValueKnown)
                    {
                        ext.WallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, false);
                    }

                    // Above 0.6 the wall becomes filled (insulation code 2, thickness 0), the
                    // known flag is cleared, and the U-value is worked out again from AppendixS
                    // for the filled wall. A wall at exactly 0.6 is left.
                    if (ext.WallUValue - 0.6 > Tolerance)
                    {
                        Improve.B.Include = true;
                        if (ext.WallUValueKnown) ext.WallUValueKnown = false;
                        // The identifier, set from the list position in CalculateNow, is stored so
                        // that Q2 can index back into Extensions.
                        IncludedCavities.Add(new CavityIncludes { Extension = Convert.ToInt32(ext.Identifier) });
                        ext.WallInsulation = 2;
                        ext.WallInsulationThickness = 0;
                        ext.WallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, false);
                    }
                }
                // The alternative wall follows the same rule, except that a zero U-value is what
                // triggers a fresh AppendixS value.
                if (ext.AltPresent)
                {
                    if (ext.AltWallConstruction == (int)SurveyEnums.ConstructionAges.CavityWall &
                        ext.AltWallInsulationType == (int)SurveyEnums.CavityWallType.Unfilled)
                    {
                        if (Math.Abs(ext.AltWallUValue) < Tolerance)
                        {
                            ext.AltWallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, true);
                        }

                        if (ext.AltWallUValue - 0.6 > Tolerance)
                        {
                            Improve.B.Include = true;
                            if (ext.AltWallUValueKnown) ext.AltWallUValueKnown = false;
                            IncludedCavities.Add(new CavityIncludes { Extension = Convert.ToInt32(ext.Identifier), AlternativeWall = true });
                            ext.AltWallInsulationType = 2;
                            ext.AltWallInsulationThickness = 0;
                            ext.AltWallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading the party wall construction to filled cavity in the standard part of survey.
        /// </summary>
        private void B4()
        {
            // The RecNumber of 63 is set before the gain test, so it remains even if B4 fails the
            // test.
            Upgrade_B4(_improveSurvey);
            if (Improve.B4.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.B4.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.B4.RecNumber = 63;
                Improve.B4.Include = Include(Improve.B4.MinSAP);
                if (Improve.B4.Include)
                {
                    Improve.B4.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.B4.CO2Change = CO2Points(true);
                    Improve.B4.Energy = Energy();
                    Improve.B4.Environ = Environ();
                    Improve.B4.CostChange = Improve.B4.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.B4);
                    if (Improve.B4.GreenDeal.TickType == TickType.Green) Upgrade_B4(_improveSurveyGD);
                    Savings(Improve.B4);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to party wall cavity wall insulation.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_B4(Survey_Class survey)
        {
            foreach (var ext in survey.Extensions)
            {
                // Every unfilled party cavity is marked filled, with no U-value test.
                if (ext.PartyWallConstruction == (int)SurveyEnums.PartyWallType.Cavity)
                {
                    ext.PartyWallConstruction = (int)SurveyEnums.PartyWallType.FilledCavity;
                    Improve.B4.Include = true;
                }
            }
        }

        /// <summary>
        /// For upgrading the hot water cylinder insulation in the standard part of survey
        /// </summary>
        private void C()
        {
            // Upgrade_C sets RecNumber to 1, 2 or 3 according to the case it changed.
            Upgrade_C(_improveSurvey);
            if (Improve.C.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.C.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.C.Include = Include(Improve.C.MinSAP);
                if (Improve.C.Include)
                {
                    Improve.C.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.C.CO2Change = CO2Points(true);
                    Improve.C.Energy = Energy();
                    Improve.C.Environ = Environ();
                    Improve.C.CostChange = Improve.C.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.C);
                    if (Improve.C.GreenDeal.TickType == TickType.Green) Upgrade_C(_improveSurveyGD);
                    Savings(Improve.C);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class C hot water cylinder insulation. 
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_C(Survey_Class survey)
        {
            // A cylinder that is absent or inaccessible gets nothing.
            if (!(survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No) &
                !(survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Inaccessible))
            {
                // No insulation becomes a jacket at the fifth thickness. Measured first and second
                // thicknesses become the third and fourth. A jacket at the first or second
                // thickness becomes the fifth, and at the third or fourth becomes the sixth.
                switch (survey.WaterHeating.CylinderInsulationType)
                {
                    case (int)SurveyEnums.CylinderOrTankType.NoInsulation:
                        survey.WaterHeating.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Jacket;
                        survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Five;
                        Improve.C.Include = true;
                        Improve.C.RecNumber = 1;
                        break;
                    case (int)SurveyEnums.CylinderOrTankType.Measured:
                        if (survey.WaterHeating.CylinderInsulationThickness == (int)SurveyEnums.CylinderOrTankThickness.One)
                        {
                            survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Three;
                            Improve.C.Include = true;
                            Improve.C.RecNumber = 3;
                        }
                        // The two tests run one after the other, so a measured first thickness
                        // ends at the third. The second test then sees the third thickness and
                        // does not match.
                        if (survey.WaterHeating.CylinderInsulationThickness == (int)SurveyEnums.CylinderOrTankThickness.Two)
                        {
                            survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                            Improve.C.Include = true;
                            Improve.C.RecNumber = 3;
                        }
                        break;
                    case (int)SurveyEnums.CylinderOrTankType.Jacket:
                        switch (survey.WaterHeating.CylinderInsulationThickness)
                        {
                            case (int)SurveyEnums.CylinderOrTankThickness.One:
                            case (int)SurveyEnums.CylinderOrTankThickness.Two:
                                survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Five;
                                Improve.C.Include = true;
                                Improve.C.RecNumber = 2;
                                break;
                            case (int)SurveyEnums.CylinderOrTankThickness.Three:
                            case (int)SurveyEnums.CylinderOrTankThickness.Four:
                                survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Six;
                                Improve.C.Include = true;
                                Improve.C.RecNumber = 2;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// For draught-proofing in the standard part of survey.
        /// </summary>
        private void D()
        {
            // D converts and tests every time, with no earlier Include check, because Upgrade_D
            // never sets Include.
            Upgrade_D(_improveSurvey);
            RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
            ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
            Improve.D.Already = false;
            CalculationImprove.Dwelling = ImproveDwelling;
            Improve.D.Include = Include(Improve.D.MinSAP);
            if (Improve.D.Include)
            {
                Improve.D.RecNumber = 10;
                Improve.D.SAPChange = SAPPoints(true);
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                Improve.D.CO2Change = CO2Points(true);
                Improve.D.Energy = Energy();
                Improve.D.Environ = Environ();
                Improve.D.CostChange = Improve.D.InUse * Costs2(true);
                GerGreenDealCalc(Improve.D);
                if (Improve.D.GreenDeal.TickType == TickType.Green) Upgrade_D(_improveSurveyGD);
                Savings(Improve.D);
            }
        }

        /// <summary>
        /// Upgrades a survey to class D draught-proofing.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_D(Survey_Class survey)
        {
            // Any proportion below 100 is raised to 100. At 100 the survey is unchanged, so the
            // gain is zero and D passes only if MinSAP is below zero.
            if (100 - survey.Openings.PercentDraughtProofed > Tolerance)
            {
                survey.Openings.PercentDraughtProofed = 100;
            }
        }

        /// <summary>
        /// For replacing low energy lights in the standard part of the survey.
        /// </summary>
        private void E()
        {
            // Like D, E is always converted and tested, because Upgrade_E never sets Include.
            Upgrade_E(_improveSurvey);
            RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
            ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
            CalculationImprove.Dwelling = ImproveDwelling;
            Improve.E.Include = Include(Improve.E.MinSAP);
            if (Improve.E.Include)
            {
                Improve.E.RecNumber = 35;
                Improve.E.SAPChange = SAPPoints(true);
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                Improve.E.CO2Change = CO2Points(true);
                Improve.E.Energy = Energy();
                Improve.E.Environ = Environ();
                Improve.E.CostChange = Improve.E.InUse * Costs2(true);
                // E sets its tick to None and skips GerGreenDealCalc, so it never reaches the
                // Green Deal survey or the Green Deal totals.
                Improve.E.GreenDeal.TickType = TickType.None;
                Savings(Improve.E);
            }
        }

        /// <summary>
        /// Upgrades a survey to class E low energy lights.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_E(Survey_Class survey)
        {
            // When any outlet is not low energy, the low energy count is brought up to the total
            // outlet count and the percentage set to 100.
            if (survey.Renewable.FixedLightingOutletsCount - survey.Renewable.LowEnergyFixedLightingOutlets > Tolerance)
            {
                survey.Renewable.LowEnergyFixedLightingOutlets = survey.Renewable.FixedLightingOutletsCount;
                survey.Renewable.LowEnergylightsPercent = 100;
            }
        }

        /// <summary>
        /// For adding a cylinder thermostat in the standard part of survey.
        /// </summary>
        private void F()
        {
            Upgrade_F(_improveSurvey);
            // RecNumber 4 is set only after F passes the gain test.
            if (Improve.F.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.F.Include = Include(Improve.F.MinSAP);
                if (Improve.F.Include)
                {
                    Improve.F.RecNumber = 4;
                    Improve.F.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.F.CO2Change = CO2Points(true);
                    Improve.F.Energy = Energy();
                    Improve.F.Environ = Environ();
                    Improve.F.CostChange = Improve.F.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.F);
                    if (Improve.F.GreenDeal.TickType == TickType.Green) Upgrade_F(_improveSurveyGD);
                    Savings(Improve.F);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class F cylinder thermostat.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_F(Survey_Class survey)
        {
            // Only normal, medium or large cylinders without a thermostat qualify.
            if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Normal |
               survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Medium |
               survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Large)
            {
                if (!survey.WaterHeating.CylinderThermostat)
                {
                    survey.WaterHeating.CylinderThermostat = true;
                    Improve.F.Include = true;
                }
            }
        }

        /// <summary>
        /// For replacing wet central heating controls in the standard survey
        /// </summary>
        private void G()
        {
            Upgrade_G(_improveSurvey);
            // Upgrade_G sets RecNumber according to the control it replaced.
            if (Improve.G.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.G.Include = Include(Improve.G.MinSAP);
                if (Improve.G.Include)
                {
                    Improve.G.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.G.CO2Change = CO2Points(true);
                    Improve.G.Energy = Energy();
                    Improve.G.Environ = Environ();
                    Improve.G.CostChange = Improve.G.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.G);
                    if (Improve.G.GreenDeal.TickType == TickType.Green) Upgrade_G(_improveSurveyGD);
                    Savings(Improve.G);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class G heating controls for wet central heating system.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_G(Survey_Class survey)
        {
            // Only the first main system is examined.
            Heating_Class mainHeating = survey.MainHeating[0];
            bool IsRad=false,IsUFH=false,IsWarmAir=false;

            // Boiler-database systems with a SAP code below 196 are sorted by emitter type, and
            // codes 201 to 229 count as warm air.
            if (mainHeating.DataSource == (int)DataSource.Boiler)
            {
                if (mainHeating.SAPCode < 196)
                {
                    if (mainHeating.EmitterType == (int)EmitterType.Radiator)
                    {
                        IsRad = true;
                    }
                    else if (mainHeating.EmitterType == (int)EmitterType.UnderFloorHeating)
                    {
                        IsUFH = true;
                    }
                }
                if (mainHeating.SAPCode > 200 & mainHeating.SAPCode < 230)
                {
                    IsWarmAir = true;
                }
            }
            else if (mainHeating.DataSource == (int)DataSource.Manual)
            {
                if (mainHeating.SecondaryType == (int)SecondaryHeatingType.HeatPump)
                {
                    IsWarmAir = !SurveyFunctions.IsWarmAir(mainHeating);
                }
                else
                {
                    if (mainHeating.EmitterType == (int)EmitterType.Radiator)
                    {
                        IsRad = true;
                    }
                    else if (mainHeating.EmitterType == (int)EmitterType.UnderFloorHeating)
                    {
                        IsUFH = true;
                    }
                }
            }

            if (IsRad)
            {
                // Each listed radiator control becomes the boiler interlock control, with a
                // RecNumber for each starting code. Per-room thermostatic radiators become the
                // no-interlock control instead, and any other code leaves G unset.
                switch (mainHeating.ControlsCode)
                {
                    case (int)Temperature.CentralStoreBoilerThermostatAppSwitch:
                    case (int)Temperature.CentralStoreBoilerThermostatNoAppSwitch:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                        Improve.G.RecNumber = 11;
                        Improve.G.Include = true;
                        break;
                    case (int)Temperature.CentralStoreThermPerRoomController:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                        Improve.G.RecNumber = 12;
                        Improve.G.Include = true;
                        break;
                    case (int)Temperature.CentralStoreBoilerThermostatAutocontrolProgRoomTemp:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                        Improve.G.RecNumber = 15;
                        Improve.G.Include = true;
                        break;
                    case (int)Temperature.CentralStoreBoilerThermStoreThermRoomController:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                        Improve.G.RecNumber = 13;
                        Improve.G.Include = true;
                        break;
                    case (int)Temperature.CentralStoreRoomThermPrg:
                    case (int)Temperature.CentralStoreRoomThermChronoBoilerRoomTemp1:
                    case (int)Temperature.CentralStoreRoomSchedTempNoPrgdOrCounterWeightComp:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                        Improve.G.RecNumber = 14;
                        Improve.G.Include = true;
                        break;
                    case (int)Temperature.ThermostaticPerRoomRadiators:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsNoBoilerInterlock;
                        Improve.G.RecNumber = 16;
                        Improve.G.Include = true;
                        break;
                }
            }
            if (IsUFH)
            {
                // Underfloor systems not already on the no-interlock control or the
                // no-time-control code are moved to the no-interlock control.
                if (!(mainHeating.ControlsCode == (int)URNCodeExtension.HeatingControl.UFHNoBoilerInterlock |
                    mainHeating.ControlsCode == (int)Temperature.UFHNoTimeControls))
                {
                    mainHeating.ControlsCode = URNCodeExtension.HeatingControl.UFHNoBoilerInterlock;
                    Improve.G.RecNumber = 16;
                    Improve.G.Include = true;
                }
            }
            if (IsWarmAir)
            {
                // Warm air systems not already on either of the two main-as-add controls get the
                // first of them.
                if (!(mainHeating.ControlsCode == (int)Temperature.MainAsAddTempCtrls |
                    mainHeating.ControlsCode == (int)Temperature.MainAsAdd2TempCtrls)) 
                {
                    mainHeating.ControlsCode = (int)Temperature.MainAsAddTempCtrls;
                    Improve.G.RecNumber = 16;
                    Improve.G.Include = true;
                }
            }
        }

        /// <summary>
        /// For replacing heating controls for warm air systems.
        /// </summary>
        private void H()
        {
            Upgrade_H(_improveSurvey);
            if (Improve.H.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.H.Already = false;
                Improve.H.Include = Include(Improve.H.MinSAP);
                if (Improve.H.Include)
                {
                    Improve.H.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.H.CO2Change = CO2Points(true);
                    Improve.H.Energy = Energy();
                    Improve.H.Environ = Environ();
                    Improve.H.CostChange = Improve.H.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.H);
                    if (Improve.H.GreenDeal.TickType == TickType.Green) Upgrade_H(_improveSurveyGD);
                    Savings(Improve.H);
                }
            }
            else
            {
                // H is marked not applicable only when it was not already marked as done.
                if (!Improve.H.Already)
                {
                    Improve.H.NotApplicable = true;
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class H heating controls for warm air system.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_H(Survey_Class survey)
        {
            Heating_Class mainHeating = survey.MainHeating[0];
            bool Special = false;

            if (mainHeating.DataSource == (int)DataSource.Boiler)
            {
                // Boiler-database codes 501 to 529, or the manual warm air types, qualify.
                if (mainHeating.SAPCode > 500 & mainHeating.SAPCode < 530)
                {
                    Special = true;
                }
            }
            else if (mainHeating.DataSource == (int)DataSource.Manual)
            {
                if (mainHeating.SecondaryType == (int)SecondaryHeatingType.WarmAir |
                    mainHeating.SecondaryType == (int)SecondaryHeatingType.WarmAirGas)
                {
                    Special = true;
                }
            }

            if (Special)
            {
                // Only no controls or a programmer alone are upgraded, both to the warm air
                // control, with RecNumber 17 or 18.
                switch (mainHeating.ControlsCode)
                {
                    case (int)Temperature.NoCtrls:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.BoilerWarmAir20;
                        Improve.H.RecNumber = 17;
                        Improve.H.Include = true;
                        break;
                    case (int)Temperature.Prg:
                        mainHeating.ControlsCode = URNCodeExtension.HeatingControl.BoilerWarmAir20;
                        Improve.H.RecNumber = 18;
                        Improve.H.Include = true;
                        break;
                }
            }
        }

        /// <summary>
        /// For replacing standard efficiency boiler with any modern alternatives in the standard part of survey.
        /// </summary>
        private void I()
        {
            Upgrade_I(_improveSurvey);
            if (Improve.I.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.I.Include = Include(Improve.I.MinSAP);
                if (Improve.I.Include)
                {
                    Improve.J.Superseded = true;
                    Improve.K.Superseded = true;
                    Improve.I.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.I.CO2Change = CO2Points(true);
                    Improve.I.Energy = Energy();
                    Improve.I.Environ = Environ();
                    Improve.I.CostChange = Improve.I.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.I);
                    if (Improve.I.GreenDeal.TickType == TickType.Green) Upgrade_I(_improveSurveyGD);
                    Savings(Improve.I);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class I, upgrade boiler but same fuel.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_I(Survey_Class survey)
        {
            // RecNumber is reset and then holds the last non-zero upgrade type found among the
            // systems.
            Improve.I.RecNumber = 0;
            int FuelToCheck = survey.MainHeating[0].Fuel;
            // WaterIsHeat is true when both systems use the same fuel and the water code is 914.
            // It is passed on so that UpdateWater2 leaves the water code and fuel alone.
            bool WaterIsHeat = survey.MainHeating[0].Fuel == survey.MainHeating[1].Fuel & survey.WaterHeating.Code == 914;//water medium is in heating

            foreach (Heating_Class heating in survey.MainHeating)
            {
                // The loop stops at the first non-main system on a different fuel. A second system
                // on the main fuel is upgraded as well.
                if (!heating.MainHeating & !(heating.Fuel == FuelToCheck))
                {
                    break;
                }

                int UpgradeType = 0;
                if (heating.DataSource == (int)DataSource.Boiler)
                {
                    // For boiler-database systems, the code sets the upgrade type. The first group
                    // gives 20; codes 120 and 122 give 36; codes 133 to 141 give 38 without a
                    // cylinder and 37 with one.
                    switch (heating.SAPCode)
                    {
                        case 101:
                        case 103:
                        case 105:
                        case 107:
                        case 109:
                        case 110:
                        case 111:
                        case 112:
                        case 115:
                        case 116:
                        case 117:
                        case 118:
                        case 119:
                        case 124:
                        case 125:
                        case 126:
                        case 128:
                        case 129:
                        case 131:
                        case 132:
                            switch (heating.Fuel)
                            {
                                case (int)FuelType.BulkLPG:
                                case (int)FuelType.BottledLPG:
                                case (int)FuelType.HeatingOil:
                                case (int)FuelType.LPGspecialcondition18:
                                    // LPG and oil are upgraded on the same fuel only when mains
                                    // gas is absent; with mains gas they are left unchanged here.
                                    if (!survey.OtherDetails.MainGas) UpgradeType = 20;
                                    break;
                                case (int)FuelType.MainGas:
                                    UpgradeType = 20;
                                    break;
                            }
                            break;
                        case 120:
                        case 122:
                            UpgradeType = 36;
                            break;
                        case 133:
                        case 134:
                        case 135:
                        case 136:
                        case 137:
                        case 138:
                        case 139:
                        case 140:
                        case 141:
                            switch (heating.Fuel)
                            {
                                case (int)FuelType.BulkLPG:
                                case (int)FuelType.BottledLPG:
                                case (int)FuelType.HeatingOil:
                                case (int)FuelType.LPGspecialcondition18:
                                    if (!survey.OtherDetails.MainGas)
                                    {
                                        if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                                        {
                                            UpgradeType = 38;
                                        }
                                        else
                                        {
                                            UpgradeType = 37;
                                        }
                                    }
                                    break;
                                case (int)FuelType.MainGas:
                                    if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                                    {
                                        UpgradeType = 38;
                                    }
                                    else
                                    {
                                        UpgradeType = 37;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                else if (heating.DataSource == (int)DataSource.Manual)
                {
                    // Manual systems are looked up in the boiler table by their full SEDBUK code.
                    // A missing entry leaves the upgrade type at 0.
                    PCDF.SEDBUK ExsitingBoiler;
                    if (heating.SecondaryType == (int)SecondaryHeatingType.Other)
                    {
                        ExsitingBoiler = PCDF.Instance.Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(heating.BoilerCode.ToString()))).FirstOrDefault();
                        if (ExsitingBoiler != null)
                        {
                            // MainType 1 or 2 with Type 1 gives 38 or 37 depending on the
                            // cylinder, and water set as different from main counts as having one.
                            // Other types give 20 only when Condensing is 1. MainType 3 with
                            // Condensing 1 gives 36.
                            if (ExsitingBoiler.MainType.Equals("1") | ExsitingBoiler.MainType.Equals("2"))
                            {
                                switch (heating.Fuel)
                                {
                                    case (int)FuelType.BulkLPG:
                                    case (int)FuelType.BottledLPG:
                                    case (int)FuelType.HeatingOil:
                                    case (int)FuelType.LPGspecialcondition18:
                                        if (!survey.OtherDetails.MainGas)
                                        {
                                            if (ExsitingBoiler.Type.Equals("1"))
                                            {
                                                if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No & !(survey.WaterHeating.Code == URNCodeExtension.HotWater.DifferentFromMain))
                                                {
                                                    UpgradeType = 38;
                                                }
                                                else
                                                {
                                                    UpgradeType = 37;
                                                }
                                            }
                                            else
                                            {
                                                if (ExsitingBoiler.Condensing.Equals("1"))
                                                    UpgradeType = 20;
                                            }
                                        }
                                        break;
                                    case (int)FuelType.MainGas:
                                        if (ExsitingBoiler.Type.Equals("1"))
                                        {
                                            if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No & !(survey.WaterHeating.Code == URNCodeExtension.HotWater.DifferentFromMain))
                                            {
                                                UpgradeType = 38;
                                            }
                                            else
                                            {
                                                UpgradeType = 37;
                                            }
                                        }
                                        else
                                        {
                                            if (ExsitingBoiler.Condensing.Equals("1"))
                                                UpgradeType = 20;
                                        }
                                        break;
                                }
                            }
                            if (ExsitingBoiler.MainType.Equals("3"))
                            {
                                if (ExsitingBoiler.Condensing.Equals("1"))
                                    UpgradeType = 36;
                            }
                        }
                    }
                }

                if (UpgradeType != 0)
                    Improve.I.RecNumber = UpgradeType;

                // Types 20, 37 and 38 fit a regular high-condensing boiler on the same fuel, using
                // the NoP or WithP code depending on whether a cylinder exists. Type 36 fits the
                // storing combi code for gas or the LPG code for LPG; any other type changes
                // nothing.
                switch (UpgradeType)
                {
                    case 20: //not storage combi
                    case 37:
                    case 38:
                        Improve.I.Include = true;
                        UpdateHeating(heating, false, true);
                        // Heated habitable rooms are set to all habitable rooms whenever a main
                        // system is replaced here, as in the other heating measures.
                        survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                        if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                        {
                            switch (heating.Fuel)
                            {
                                case (int)FuelType.HeatingOil:
                                    heating.BoilerCode = URNCodeExtension.Boiler.OilRegHighCondNoP;
                                    break;
                                case (int)FuelType.BulkLPG:
                                case (int)FuelType.BottledLPG:
                                case (int)FuelType.LPGspecialcondition18:
                                    heating.BoilerCode = URNCodeExtension.Boiler.LPGRegHighCondNoP;
                                    break;
                                case (int)FuelType.MainGas:
                                    heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondNoP;
                                    break;
                            }
                        }
                        else
                        {
                            switch (heating.Fuel)
                            {
                                case (int)FuelType.HeatingOil:
                                    heating.BoilerCode = URNCodeExtension.Boiler.OilRegHighCondWithP;
                                    break;
                                case (int)FuelType.BulkLPG:
                                case (int)FuelType.BottledLPG:
                                case (int)FuelType.LPGspecialcondition18:
                                    heating.BoilerCode = URNCodeExtension.Boiler.LPGRegHighCondWithP;
                                    break;
                                case (int)FuelType.MainGas:
                                    heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondWithP;
                                    break;
                            }
                        }
                        // The cylinder size is not changed for I (changeCylinder false).
                        UpdateWater2(heating, survey.WaterHeating, false, WaterIsHeat);
                        break;
                    case 36://storage combi
                        Improve.I.Include = true;
                        UpdateHeating(heating, false, true);

                        survey.Age.MHeatHabRooms = survey.Age.MHabRooms;

                        switch (heating.Fuel)
                        {
                            case (int)FuelType.MainGas:
                                heating.BoilerCode = URNCodeExtension.Boiler.GasStoringCombiHigh;
                                break;
                            case (int)FuelType.BulkLPG:
                            case (int)FuelType.BottledLPG:
                            case (int)FuelType.LPGspecialcondition18:
                                heating.BoilerCode = URNCodeExtension.Boiler.LPGRegHighCondNoP;
                                break;
                        }
                        UpdateWater2(heating, survey.WaterHeating, false, WaterIsHeat);
                        break;
                }
            }
        }

        /// <summary>
        /// For replacing standard efficiency boilers (Wood logs boiler) in the standard part of survey.
        /// </summary>
        private void J()
        {
            Upgrade_J(_improveSurvey);
            if (Improve.J.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                // RecNumber 22 is set before the gain test and again once it passes.
                Improve.J.RecNumber = 22;
                Improve.J.Include = Include(Improve.J.MinSAP);
                if (Improve.J.Include)
                {
                    Improve.J.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.J.CO2Change = CO2Points(true);
                    Improve.J.Energy = Energy();
                    Improve.J.Environ = Environ();
                    Improve.J.CostChange = Improve.J.InUse * Costs2(true);
                    Improve.J.RecNumber = 22;
                    GerGreenDealCalc(Improve.J);
                    if (Improve.J.GreenDeal.TickType == TickType.Green) Upgrade_J(_improveSurveyGD);
                    Savings(Improve.J);
                }
            }
            else
            {
                // J is marked not applicable when Upgrade_J found nothing to change.
                Improve.J.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class J, wood logs boiler
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_J(Survey_Class survey)
        {
            // No wood log boiler is offered where mains gas is present.
            if (survey.OtherDetails.MainGas) return;

            Heating_Class heating = survey.MainHeating[0];
            bool RequiresWoodLogs = false;

            if (heating.DataSource == (int)DataSource.Boiler)
            {
                // Boiler-database codes 151 to 155 qualify, as does a manual solid boiler with
                // MainType 3.
                switch (heating.SAPCode)
                {
                    case 151:
                    case 152:
                    case 153:
                    case 154:
                    case 155:
                        RequiresWoodLogs = true;
                        break;
                }
            }
            else if (heating.DataSource == (int)DataSource.Manual)
            {
                if (heating.SecondaryType == (int)SecondaryHeatingType.Solid)
                {
                    PCDF.SEDBUK_Solid ExsitingBoiler = PCDF.Instance.Solid_Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(heating.BoilerCode.ToString()))).FirstOrDefault();
                    if (ExsitingBoiler != null)
                    {
                        if (ExsitingBoiler.MainType == "3")
                            RequiresWoodLogs = true;
                    }
                }
            }

            if (RequiresWoodLogs)
            {
                // A system already on a wood fuel or dual fuel is not converted.
                switch (heating.Fuel)
                {
                    case (int)FuelType.WoodPellets:
                    case (int)FuelType.WoodchipsBulk:
                    case (int)FuelType.WoodPelletsInBags:
                    case (int)FuelType.WoodPelletsBulk:
                    case (int)FuelType.WoodchipsBagged:
                    case (int)FuelType.WoodLogs:
                    case (int)FuelType.DualFuel:
                        RequiresWoodLogs = false;
                        break;
                }
            }

            if (RequiresWoodLogs)
            {
                // Emitters are forced to radiators and pump age is left unchanged. The system
                // becomes a natural-draught wood log boiler, and the water is moved onto it with
                // UpdateWater1.
                UpdateHeating(heating, true, false);
                heating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                heating.Fuel = (int)FuelType.WoodLogs;
                heating.SecondaryType = (int)SecondaryHeatingType.Solid;
                heating.BoilerFlueType = (int)SurveyEnums.FlueType.NaturalDraught;
                heating.BoilerCode = URNCodeExtension.Boiler.WoodLogRegularNoFan;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;

                UpdateWater1(heating, survey.WaterHeating);
                Improve.J.Include = true;
            }
        }

        /// <summary>
        /// Upgrades survey to class J2, biomass boiler
        /// </summary>
        private void J2()
        {
            Upgrade_J2(_improveSurvey);
            if (Improve.J2.Include)
            {
                Improve.J2.RecNumber = 54;
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                // Costs2(false) measures the change from the last kept state without moving the
                // baseline. An alternative must cut cost by at least 10 after InUse: −15 passes
                // and −9 fails.
                Improve.J2.CostChange = Improve.J2.InUse * Costs2(false);
                Improve.J2.Include = -Improve.J2.CostChange >= 10;
                if (Improve.J2.Include)
                {
                    // SAP and CO2 are also read without recording, and Savings runs with Kept
                    // false, so the next measure is still judged from the state before J2.
                    Improve.J2.SAPChange = SAPPoints(false);
                    Improve.J2.CO2Change = CO2Points(false);
                    Improve.J2.Energy = Energy();
                    Improve.J2.Environ = Environ();
                    Improve.J2.GreenDeal.TickType = TickType.None;
                    Savings(Improve.J2, false);
                }
            }
            else
            {
                Improve.J2.NotApplicable = true;
            }
        }
        
        /// <summary>
        /// Upgrades a survey to class J2, wood logs boiler
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_J2(Survey_Class survey)
        {   
            // Park homes never get J2.
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome) 
                return;

            Heating_Class heating = survey.MainHeating[0];
            bool SetIt = !(survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome);

            // & binds tighter than |, so boiler codes 151–161 and 631–636 are excluded, along with
            // community systems and manual solid systems.
            if (heating.SAPCode >= 151 & heating.SAPCode <= 161 | heating.SAPCode >= 631 & heating.SAPCode <= 636)
            {
                SetIt = false;
            }

            if (SurveyFunctions.IsCommunity(heating))
            {
                SetIt = false;
            }

            if (heating.DataSource == (int)DataSource.Manual && heating.SecondaryType == (int)SecondaryHeatingType.Solid)
            {
                SetIt = false;
            }

            if (SetIt)
            {
                // Emitters are forced to radiators and pump age is set. The system becomes a
                // natural-draught wood log boiler with no fan flue.
                UpdateHeating(heating, true, true);
                heating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                heating.Fuel = (int)FuelType.WoodLogs;
                heating.SecondaryType = (int)SecondaryHeatingType.Solid;
                heating.BoilerFlueType = (int)SurveyEnums.FlueType.NaturalDraught;
                heating.FanFluePresent = false;
                heating.BoilerCode = URNCodeExtension.Boiler.WoodLogRegularNoFan;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // Unless the cylinder is large or indirect, it is first cleared, so UpdateWater5
                // installs a normal one (or a medium one with solar water) with fresh insulation.
                // Separate timing is then set again after UpdateWater5 cleared it.
                if (!(survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Large |
                    survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Indirect))
                {
                    survey.WaterHeating.CylinderSize = (int)SurveyEnums.CylinderSize.No;
                }
                UpdateWater5(heating, survey.WaterHeating);
                survey.WaterHeating.TimedSeparately = true;
                Improve.J2.Include = true;
            }
        }

        /// <summary>
        /// For replacing standard efficiency boiler (wood pellets) in the standard part of survey.
        /// </summary>
        private void K()
        {
            Upgrade_K(_improveSurvey);
            if (Improve.K.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.K.Include = Include(Improve.K.MinSAP);
                if (Improve.K.Include)
                {
                    // A kept K supersedes J, which runs just before it.
                    Improve.J.Superseded = true;
                    Improve.K.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.K.CO2Change = CO2Points(true);
                    Improve.K.Energy = Energy();
                    Improve.K.Environ = Environ();
                    Improve.K.CostChange = Improve.K.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.K);
                    if (Improve.K.GreenDeal.TickType == TickType.Green) Upgrade_K(_improveSurveyGD);
                    Savings(Improve.K);
                }
            }
            else
            {
                Improve.K.NotApplicable = true;
            }
        }
        
        /// <summary>
        /// Upgrades a survey to class K wood pellets boiler
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_K(Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            bool RequiresReplacement = false;

            if (heating.DataSource == (int)DataSource.Boiler)
            {
                // Codes 156–158 give RecNumber 39 and codes 631–634 give 23. Wood and dual fuel
                // systems are excluded afterwards, but RecNumber keeps the value set here.
                switch (heating.SAPCode)
                {
                    case 156:
                    case 157:
                    case 158:
                        RequiresReplacement = true;
                        Improve.K.RecNumber = 39;
                        break;
                    case 631:
                    case 632:
                    case 633:
                    case 634:
                        RequiresReplacement = true;
                        Improve.K.RecNumber = 23;
                        break;
                }
            }

            if (RequiresReplacement)
            {
                switch (heating.Fuel)
                {
                    case (int)FuelType.WoodPellets:
                    case (int)FuelType.WoodchipsBulk:
                    case (int)FuelType.WoodPelletsInBags:
                    case (int)FuelType.WoodPelletsBulk:
                    case (int)FuelType.WoodchipsBagged:
                    case (int)FuelType.WoodLogs:
                    case (int)FuelType.DualFuel:
                        RequiresReplacement = false;
                        break;
                }
            }

            if (RequiresReplacement)
            {
                // Fits a bulk wood pellet boiler with radiators and interlock controls, and moves
                // the water onto it with UpdateWater1.
                UpdateHeating(heating, true, true);
                heating.ControlsCode = URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock;
                heating.Fuel = (int)FuelType.WoodPelletsBulk;
                heating.SecondaryType = (int)SecondaryHeatingType.Solid;
                heating.BoilerCode = URNCodeExtension.Boiler.WoodPelletRegularHighCond;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                UpdateWater1(heating, survey.WaterHeating);
                Improve.K.Include = true;
            }
        }

        /// <summary>
        /// Upgrades survey to have storage heaters installed in replacement of direct acting heating systems.
        /// </summary>        
        private void L2()
        {
            Upgrade_L2(_improveSurvey);
            if (Improve.L2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.L2.Include = Include(Improve.L2.MinSAP);
                if (Improve.L2.Include)
                {
                    Improve.L2.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.L2.CO2Change = CO2Points(true);
                    Improve.L2.Energy = Energy();
                    Improve.L2.Environ = Environ();
                    Improve.L2.CostChange = Improve.L2.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.L2);
                    if (Improve.L2.GreenDeal.TickType == TickType.Green) Upgrade_L2(_improveSurveyGD);
                    Savings(Improve.L2);
                }
            }
            else
            {
                Improve.L2.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to have storage heaters.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_L2(Survey_Class survey)
        {
            // Storage heaters are offered only where mains gas is absent.
            if (survey.OtherDetails.MainGas) return;
            Improve.L2.RecNumber = 0;
            Heating_Class heating = survey.MainHeating[0];
            // Codes 401 and 402 choose 59 or 60, and codes 690–701 choose 61 or 62. The lower
            // number applies when the water is interlocked (or, for 690–701, different from main)
            // with no immersion, or when separate water is used and the actual dwelling's
            // secondary code is 631–634.
            switch (heating.SAPCode)
            {
                case 401:
                case 402:
                    if (survey.WaterHeating.Code == URNCodeExtension.HotWater.Interlocked & survey.WaterHeating.ImmersionHeatingType == (int)SurveyEnums.WaterImmersionHeater.NoImmersion)
                    {
                        recNumber = 59;
                    }
                    else if (survey.WaterHeating.Code == URNCodeExtension.HotWater.Separate)
                    {
                        switch (ActualDwelling.SecHeating.SAPTableCode)
                        {
                            case 631:
                            case 632:
                            case 633:
                            case 634:
                                recNumber = 59;
                                break;
                            default:
                                recNumber = 60;
                                break;
                        }
                    }
                    else
                    {
                        recNumber = 60;
                    }
                    break;
                case 690:
                case 691:
                case 692:
                case 693:
                case 694:
                case 695:
                case 696:
                case 697:
                case 698:
                case 699:
                case 700:
                case 701:
                    if ((survey.WaterHeating.Code == URNCodeExtension.HotWater.Interlocked | survey.WaterHeating.Code == URNCodeExtension.HotWater.DifferentFromMain) & survey.WaterHeating.ImmersionHeatingType == (int)SurveyEnums.WaterImmersionHeater.NoImmersion)
                    {
                        recNumber = 61;
                    }
                    else if (survey.WaterHeating.Code == URNCodeExtension.HotWater.Separate)
                    {
                        switch (ActualDwelling.SecHeating.SAPTableCode)
                        {
                            case 631:
                            case 632:
                            case 633:
                            case 634:
                                recNumber = 61;
                                break;
                            default:
                                recNumber = 62;
                                break;
                        }
                    }
                    else
                    {
                        recNumber = 62;
                    }
                    break;
            }

            Improve.L2.RecNumber = recNumber;
            switch (recNumber)
            {
                case 59:
                case 60:
                    Improve.L2.Include = true;
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                    // Four storage heaters of one index are added to the first system, which
                    // becomes SAP code 409 on electricity with storage heater controls.
                    heating.StorageHeaters.Add(
                        new Heating_Class.StorageHeater 
                        { 
                            Number_Of_Heaters = 4,
                            Index_Number = URNCodeExtension.StorageHeater.ConvectorTenNormalNoNorm.ToString() 
                        });
                    heating.SAPCode = 409;
                    heating.ControlsCode = URNCodeExtension.HeatingControl.StorageHeatersInDwelling;
                    heating.Fuel = (int)FuelType.Electricity; 
                    // Only 59 and 61 change the cylinder and add an immersion heater through
                    // UpdateWater3.
                    if (recNumber == 59)
                    {
                        UpdateWater3(survey.WaterHeating);
                    }

                    // An electric fire is added as secondary heating when none is present.
                    if (!survey.SecondaryHeating.Present)
                    {
                        survey.SecondaryHeating.Present = true;
                        survey.SecondaryHeating.Code = URNCodeExtension.SecondaryHeating.ElectricFire;
                        survey.SecondaryHeating.Fuel = (int)FuelType.Electricity;
                    }
                    break;
                case 61:
                case 62:
                    // Cases 61 and 62 also move water set as different from main to interlocked,
                    // and set the economy meter type.
                    if (survey.WaterHeating.Code == URNCodeExtension.HotWater.DifferentFromMain)
                        survey.WaterHeating.Code = URNCodeExtension.HotWater.Interlocked;
                    Improve.L2.Include = true;
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                    heating.StorageHeaters.Add(
                        new Heating_Class.StorageHeater 
                        { 
                            Number_Of_Heaters = 4,
                            Index_Number = URNCodeExtension.StorageHeater.ConvectorTenNormalNoNorm.ToString()
                        });
                    heating.SAPCode = 409;
                    heating.ControlsCode = URNCodeExtension.HeatingControl.StorageHeatersInDwelling;
                    heating.Fuel = (int)FuelType.Electricity;
                    survey.OtherDetails.MeterType = (int)SurveyEnums.MeterType.Economy7andOrEconomy10;
                    if (recNumber == 61)
                    {
                        UpdateWater3(survey.WaterHeating);
                    }

                    if (!survey.SecondaryHeating.Present)
                    {
                        survey.SecondaryHeating.Present = true;
                        survey.SecondaryHeating.Code = URNCodeExtension.SecondaryHeating.ElectricFire;
                        survey.SecondaryHeating.Fuel = (int)FuelType.Electricity;
                    }
                    break;
            }
        }

        /// <summary>
        /// For replacing the warm air unit in the standard part of survey.
        /// </summary>
        private void M()
        {
            Upgrade_M(_improveSurvey);
            if (Improve.M.Include)
            {
                // RecNumber 26 is set before the gain test, so it remains even if M fails.
                Improve.M.RecNumber = 26;
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.M.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.M.Include = Include(Improve.M.MinSAP);
                if (Improve.M.Include)
                {
                    Improve.M.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.M.CO2Change = CO2Points(true);
                    Improve.M.Energy = Energy();
                    Improve.M.Environ = Environ();
                    Improve.M.CostChange = Improve.M.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.M);
                    if (Improve.M.GreenDeal.TickType == TickType.Green) Upgrade_M(_improveSurveyGD);
                    Savings(Improve.M);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class M warm air unit.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_M(Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            if (heating.Fuel == (int)FuelType.MainGas)
            {
                // Gas codes 502, 506 and 510 become a manual gas warm air unit. The balanced flue
                // code is used when the water comes from the main system, and the flueless code
                // otherwise.
                if (heating.SAPCode == 502 | heating.SAPCode == 506 | heating.SAPCode == 510)
                {
                    Improve.M.Include = true;
                    heating.SAPCode = 0;
                    heating.DataSource = (int)DataSource.Manual;
                    heating.SecondaryType = (int)SecondaryHeatingType.WarmAirGas;
                    if (survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.WithMain)
                    {
                        heating.BoilerCode = URNCodeExtension.WarmAir.BalancedFlue;
                    }
                    else
                    {
                        heating.BoilerCode = URNCodeExtension.WarmAir.GasMainFlueless;
                    }

                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                }
            }
            else if (heating.Fuel == (int)FuelType.BulkLPG | heating.Fuel == (int)FuelType.BottledLPG)
            {
                // LPG at code 506 only changes to code 502 with the warm air control.
                if (heating.SAPCode == 506)
                {
                    Improve.M.Include = true;
                    heating.SAPCode = 502;
                    heating.ControlsCode = URNCodeExtension.HeatingControl.BoilerWarmAir20;
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                }
            }
        }

        /// <summary>
        /// For installing solar water heating in the standard part of survey. 
        /// </summary>
        private void N()
        {
            Upgrade_N(_improveSurvey);
            if (Improve.N.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.N.RecNumber = 19;
                Improve.N.Include = Include(Improve.N.MinSAP);
                if (Improve.N.Include)
                {
                    Improve.N.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.N.CO2Change = CO2Points(true);
                    Improve.N.Energy = Energy();
                    Improve.N.Environ = Environ();
                    Improve.N.CostChange = Improve.N.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.N);
                    if (Improve.N.GreenDeal.TickType == TickType.Green) Upgrade_N(_improveSurveyGD);
                    Savings(Improve.N);
                }
            }
        }
       
        /// <summary>
        /// Upgrades a survey to class N solar water heating.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_N(Survey_Class survey)
        {
            // Solar water is offered only for houses and bungalows whose main roof is not no-roof
            // and that have no solar water yet.
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.House |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Bungalow)
            {
                if (!(survey.Extensions[0].RoofConstruction == (int)SurveyEnums.RoofType.NoRoof))
                {
                    if (!survey.WaterHeating.SolarWater.Present)
                    {
                        Improve.N.Include = true;
                        // NotApplicable stays true when the water source is none of combi,
                        // community, heat pump, CPSU or integral CHP. For other water codes it
                        // stays true for codes below 950. Only in that case is the cylinder set to
                        // medium, unless it is large or indirect.
                        bool NotApplicable = true;
                        if (survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.WithMain)
                        {
                            if (SurveyFunctions.IsCombi(survey.MainHeating[0]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsCommunity(survey.MainHeating[0]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsHeatPump(survey.MainHeating[0]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsCPSU(survey.MainHeating[0]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[0]))
                                NotApplicable = false;
                        }
                        else if (survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.DifferentFromMain)
                        {
                            if (SurveyFunctions.IsCombi(survey.MainHeating[1]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsCommunity(survey.MainHeating[1]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsHeatPump(survey.MainHeating[1]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsCPSU(survey.MainHeating[1]))
                                NotApplicable = false;
                            if (SurveyFunctions.IsIntegralCHP(survey.MainHeating[1]))
                                NotApplicable = false;
                        }
                        else
                        {
                            if (survey.WaterHeating.Code >= 950)
                                NotApplicable = false;
                        }
                        if (NotApplicable)
                        {
                            if (!(survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Large |
                                survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.Indirect))
                            {
                                survey.WaterHeating.CylinderSize = (int)SurveyEnums.CylinderSize.Medium;
                            }
                        }
                        // Any cylinder that remains gets measured insulation at the fourth
                        // thickness. The thermostat and solar flags are set even when there is no
                        // cylinder.
                        if (!(survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No))
                        {
                            survey.WaterHeating.CylinderInsulationThickness = (int)SurveyEnums.CylinderOrTankThickness.Four;
                            survey.WaterHeating.CylinderInsulationType = (int)SurveyEnums.CylinderOrTankType.Measured;
                        }
                        survey.WaterHeating.CylinderThermostat = true;
                        survey.WaterHeating.SolarWater.Present = true;
                        survey.WaterHeating.SolarWater.Details = false;
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading window u-value, solar transmittance and frame factor in the standard part of survey.
        /// </summary>
        private void O()
        {
            // Upgrade_Windows returns whether it changed anything, replacing any earlier Include.
            // The targets are 1.6 for windows, 1.8 for roof lights and 0.63 for transmittance.
            Improve.O.Include = Upgrade_Windows(1.6, 1.8, 0.63, _improveSurvey);
            if (Improve.O.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.O.Include = Include(Improve.O.MinSAP);
                if (Improve.O.Include)
                {
                    Improve.O.RecNumber = 8;
                    Improve.O.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.O.CO2Change = CO2Points(true);
                    Improve.O.Energy = Energy();
                    Improve.O.Environ = Environ();
                    Improve.O.CostChange = Improve.O.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.O);
                    if (Improve.O.GreenDeal.TickType == TickType.Green) Upgrade_Windows(1.6, 1.8, 0.63, _improveSurveyGD);
                    Savings(Improve.O);
                }
            }
        }

        /// <summary>
        /// Upgrades a given survey to either class O or class P windows, by changing the U-Value, Orientation and GlazingType.
        /// </summary>
        /// <param name="uValueWindow">The U-Value to upgrade the windows to.</param>
        /// <param name="uValueRoof">If applicable, the U-Value to upgrade a "rooflight" to.</param>
        /// <param name="solarTransmittance">The solar transmittance to upgrade the windows to.</param>
        /// <param name="survey">The survey being used.</param>
        /// <returns>If the survey was upgraded.</returns>
        private bool Upgrade_Windows(double uValueWindow, double uValueRoof, double solarTransmittance, Survey_Class survey)
        {
            bool blnInclude = false;

            // Surveys that are neither regular nor as-known for glazed area are handled by
            // proportion; the others by their extended window list.
            if (!(survey.Openings.GlazedArea == (int)SurveyEnums.OpeningsAndGlazedArea.Regular | 
                survey.Openings.GlazedArea == (int)SurveyEnums.OpeningsAndGlazedArea.AsKnown))
            {
                // With no multiple glazing at all, the whole dwelling is set to 100% with the
                // given U-value and transmittance.
                if (Math.Abs(survey.Openings.MultipleGlazedProportion) < Tolerance)
                {
                    blnInclude = true;
                    survey.Openings.MultipleGlazedProportion = 100;
                    survey.Openings.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                    survey.Openings.WindowsUValue = uValueWindow;
                    survey.Openings.WindowSolarTransmittance = solarTransmittance;
                }
                else if (80 - survey.Openings.MultipleGlazedProportion > Tolerance)
                {
                    // Below 80%, the survey switches to as-known and a window list is rebuilt from
                    // the actual dwelling. Single-glazed windows get the new values and the others
                    // keep theirs; 60% gives 80 − 60 = 20 and triggers this branch, while 80% does
                    // not.
                    blnInclude = true;
                    survey.Openings.GlazedArea = (int)SurveyEnums.OpeningsAndGlazedArea.AsKnown;
                    List<Survey_Class.ExtendedWindows> Ext = new List<Survey_Class.ExtendedWindows>();

                    foreach (Window win in ActualDwelling.Windows)
                    {
                        // The loop stops at the first window named Conservatory, so windows listed
                        // after it are not copied.
                        if (win.Name.Equals("Conservatory"))
                        {
                            break;
                        }
                        Survey_Class.ExtendedWindows Win = new Survey_Class.ExtendedWindows();
                        Win.WindowType = 0;
                        Win.WindowArea = win.Area;
                        if (win.GlazingType.ToLower() == "single-glazed")
                        {
                            Win.WindowsUValue = uValueWindow;
                            Win.WindowSolarTransmittance = solarTransmittance;
                            Win.WindowDataSource = (int)DataSource.Manual;
                        }
                        else
                        {
                            Win.WindowsUValue = win.U;
                            Win.WindowSolarTransmittance = win.g;
                            if (win.UValueSource.Equals("BFRC"))
                            {
                                Win.WindowDataSource = (int)DataSource.Boiler;
                            }
                            else
                            {
                                Win.WindowDataSource = (int)DataSource.Manual;
                            }
                            if (string.IsNullOrWhiteSpace(win.AirGap))
                            {
                                Win.GlazingGap = (int)SurveyEnums.GlazingGap.Unknown;
                            }
                            else
                            {
                                // A non-blank air gap is converted with Convert.ToInt32 and used
                                // as the gap code.
                                Win.GlazingGap = Convert.ToInt32(win.AirGap);
                            }
                        }
                        // Orientation text not listed defaults to East. A location not listed
                        // leaves WindowsLoc at its default.
                        switch (win.Orientation)
                        {
                            case "East":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.East;
                                break;
                            case "Unspecified":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.NoNorth;
                                break;
                            case "North":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.North;
                                break;
                            case "North East":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.NorthEast;
                                break;
                            case "North West":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.NorthWest;
                                break;
                            case "South":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.South;
                                break;
                            case "South East":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.SouthEast;
                                break;
                            case "South West":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.SouthWest;
                                break;
                            case "West":
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.West;
                                break;
                            default:
                                Win.WindowsOrientation = (int)SurveyEnums.OrientationCode.East;
                                break;
                        }

                        switch (win.Location)
                        {
                            case "Main Wall":
                                Win.WindowsLoc = (int)SurveyEnums.WallKey.Main;
                                break;
                            case "Extension 1 Wall":
                                Win.WindowsLoc = (int)SurveyEnums.WallKey.Extension1;
                                break;
                            case "Extension 2 Wall":
                                Win.WindowsLoc = (int)SurveyEnums.WallKey.Extension2;
                                break;
                            case "Extension 3 Wall":
                                Win.WindowsLoc = (int)SurveyEnums.WallKey.Extension3;
                                break;
                            case "Extension 4 Wall":
                                Win.WindowsLoc = (int)SurveyEnums.WallKey.Extension4;
                                break;
                        }

                        switch (win.GlazingType.ToLower())
                        {
                            case "single-glazed":
                                Win.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                                break;
                            case "double-glazed, air filled":
                                Win.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.DoubleGlazedLooseFilledAir;
                                break;
                            case "double-glazed, argon filled":
                                Win.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                                break;
                            case "secondary glazing":
                                Win.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.SecondaryGlazing;
                                break;
                            case "triple-glazed, air filled":
                                Win.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedProtectedLowEKryptonAr;
                                break;
                        }

                        Ext.Add(Win);
                    }
                    survey.Openings.ExtendedWindows = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.ExtendedWindows>(Ext);
                }
            }
            else
            {
                // In extended lists, secondary-glazed area counts as bad. Below 80% good area,
                // those windows are replaced: bad 5 and good 15 give 0.75, and 0.05 exceeds the
                // tolerance. With zero total area the ratio is NaN and nothing changes.
                double BadArea = 0;
                double GoodArea = 0;
                foreach (Survey_Class.ExtendedWindows ext in survey.Openings.ExtendedWindows)
                {
                    if (ext.WindowMultipleGlazedType == (int)SurveyEnums.WindowGlazingRetro.SecondaryGlazing)
                    {
                        BadArea += ext.WindowArea;
                    }
                    else
                    {
                        GoodArea += ext.WindowArea;
                    }
                }
                if (0.8 - (GoodArea / (BadArea + GoodArea)) > Tolerance)
                {
                    blnInclude = true;
                    foreach (Survey_Class.ExtendedWindows ext in survey.Openings.ExtendedWindows)
                    {
                        if (ext.WindowMultipleGlazedType == (int)SurveyEnums.WindowGlazingRetro.SecondaryGlazing)
                        {
                            ext.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                            // Windows take the window U-value, and every other window type takes
                            // the roof value.
                            ext.WindowsUValue = ext.WindowType == (int)SurveyEnums.WindowType.Window ? uValueWindow : uValueRoof;
                            ext.WindowSolarTransmittance = solarTransmittance;
                            ext.WindowDataSource = (int)DataSource.Manual;
                        }
                    }
                }
            }
            return blnInclude;
        }

        /// <summary>
        /// For upgrading - replacing PVC double-glazed glass frame windows in the survey.
        /// </summary>
        private void O3()
        {
            Upgrade_O3(_improveSurvey);
            if (Improve.O3.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.O3.Include = Include(Improve.O3.MinSAP);
                if (Improve.O3.Include)
                {
                    Improve.O3.RecNumber = 56;
                    Improve.O3.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.O3.CO2Change = CO2Points(true);
                    Improve.O3.Energy = Energy();
                    Improve.O3.Environ = Environ();
                    Improve.O3.CostChange = Improve.O3.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.O3);
                    if (Improve.O3.GreenDeal.TickType == TickType.Green) Upgrade_O3(_improveSurveyGD);
                    Savings(Improve.O3);
                }
            }
        }

        /// <summary>
        /// Upgrades a building to have triple glazing, if its appropriate and rvery efficient to do so, PVCu double glazed air filled 16mm frames.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_O3(Survey_Class survey)
        {   
            if (!(survey.Openings.GlazedArea == (int)SurveyEnums.OpeningsAndGlazedArea.Regular | 
                survey.Openings.GlazedArea == (int)SurveyEnums.OpeningsAndGlazedArea.AsKnown))
            {
                // Requires at least 80% multiple glazing that is air-filled double glazing in PVC
                // frames with the 16–20 gap. It then becomes triple glazing with U 1.6,
                // transmittance 0.74 and the PVC flag cleared.
                if (survey.Openings.MultipleGlazedProportion >= 80 &
                    survey.Openings.WindowMultipleGlazedType == (int)SurveyEnums.WindowsGlazingType.DoubleGlazedLooseFilledAir &
                    survey.Openings.PVCWindowFrames & survey.Openings.GlazingGap == (int)SurveyEnums.GlazingGap.Between16and20)
                {
                    survey.Openings.PVCWindowFrames = false;
                    survey.Openings.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                    survey.Openings.WindowsUValue = 1.6;
                    survey.Openings.WindowSolarTransmittance = 0.74;
                    Improve.O3.Include = true;
                }
            }
            else
            {
                double GoodArea = 0;
                double BadArea = 0;
                foreach (var Ext in survey.Openings.ExtendedWindows)
                {
                    if (Ext.WindowMultipleGlazedType == (int)SurveyEnums.WindowGlazingRetro.DoubleGlazedLooseFilledAir &
                        Ext.PVCWindowFrames & Ext.GlazingGap == (int)SurveyEnums.GlazingGap.Between16and20)
                    {
                        GoodArea += Ext.WindowArea;
                    }
                    else
                    {
                        BadArea += Ext.WindowArea;
                    }
                }
                // In extended lists the matching area must be more than 80%: 8 of 10 m² gives
                // exactly 0.8 and fails, while 9 of 10 passes.
                if ((GoodArea / (GoodArea + BadArea)) - 0.8 > 0)
                {
                    Improve.O3.Include = true;
                    foreach (var Ext in survey.Openings.ExtendedWindows)
                    {
                        if (Ext.WindowMultipleGlazedType == (int)SurveyEnums.WindowGlazingRetro.DoubleGlazedLooseFilledAir &
                            Ext.PVCWindowFrames & Ext.GlazingGap == (int)SurveyEnums.GlazingGap.Between16and20)
                        {
                            Ext.PVCWindowFrames = false;
                            Ext.WindowMultipleGlazedType = (int)SurveyEnums.WindowsGlazingType.TripleGlazedSealedGlass;
                            Ext.WindowsUValue = 1.6;
                            Ext.WindowSolarTransmittance = 0.74;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading secondary glazing to double glazing 2.4 U - value and 0.76 solar transmittance in the standard part of survey.
        /// </summary>
        private void P()
        {
            // The same routine as O, with 2.4 for windows, 2.6 for roof lights and 0.76 for
            // transmittance.
            Improve.P.Include = Upgrade_Windows(2.4, 2.6, 0.76, _improveSurvey);
            if (Improve.P.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.P.Include = Include(Improve.P.MinSAP);
                if (Improve.P.Include)
                {
                    Improve.P.RecNumber = 9;
                    Improve.P.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.P.CO2Change = CO2Points(true);
                    Improve.P.Energy = Energy();
                    Improve.P.Environ = Environ();
                    Improve.P.CostChange = Improve.P.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.P);
                    if (Improve.P.GreenDeal.TickType == TickType.Green) Upgrade_Windows(2.4, 2.6, 0.76, _improveSurveyGD);
                    Savings(Improve.P);
                }
            }
        }

        /// <summary>
        /// For upgrading solid walls with internal or external wall insulation in the standard part of survey.
        /// </summary>
        private void Q()
        {
            Upgrade_Q(_improveSurvey);
            if (Improve.Q.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.Q.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.Q.RecNumber = 7;
                Improve.Q.Include = Include(Improve.Q.MinSAP);
                if (Improve.Q.Include)
                {
                    Improve.Q.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.Q.CO2Change = CO2Points(true);
                    Improve.Q.Energy = Energy();
                    Improve.Q.Environ = Environ();
                    Improve.Q.CostChange = Improve.Q.InUse * Costs2(true);
                    // Q's tick is set to green directly instead of being calculated, so whenever Q
                    // is kept its change reaches the Green Deal survey.
                    Improve.Q.GreenDeal.TickType = TickType.Green;
                    if (Improve.Q.GreenDeal.TickType == TickType.Green) Upgrade_Q(_improveSurveyGD);
                    Savings(Improve.Q);
                }
                else
                {
                    Improve.Q.TooSmallEffect = true;
                }
            }
            else
            {
                Improve.Q.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class Q internal or external wall insulation.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Q(Survey_Class survey)
        {
            foreach (var ext in survey.Extensions)
            {
                // Granite or whinstone, sandstone, solid brick and park home walls with the As
                // insulation code are upgraded when their U-value, taken from AppendixS if
                // unknown, exceeds 0.6.
                switch ((SurveyEnums.ConstructionAges)ext.WallConstruction)
                {
                    case SurveyEnums.ConstructionAges.SolidGraniteWhinstone:
                    case SurveyEnums.ConstructionAges.SolidSandstone:
                    case SurveyEnums.ConstructionAges.SolidBrick:
                    case SurveyEnums.ConstructionAges.ParkHomeWall:
                        if (ext.WallInsulation == (int)SurveyEnums.InternalInsulation.As)
                        {
                            if (!ext.WallUValueKnown)
                            {
                                ext.WallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, false);
                            }

                            if (ext.WallUValue - 0.6 > Tolerance)
                            {
                                if (ext.WallConstruction == (int)SurveyEnums.ConstructionAges.ParkHomeWall)
                                {
                                    // Park home walls add a resistance of 2: U 1.7 gives 1/(0.588
                                    // + 2) ≈ 0.386. Other walls get 0.22 for country code 3 and
                                    // 0.30 elsewhere.
                                    ext.WallUValue = 1 / (1 / ext.WallUValue + 2);
                                }
                                else
                                {
                                    if (survey.General.Country == 3)
                                    {
                                        ext.WallUValue = 0.22;
                                    }
                                    else
                                    {
                                        ext.WallUValue = 0.30;
                                    }
                                }
                                // The wall is marked internally insulated, and its new U-value is
                                // stored as known.
                                ext.WallInsulation = (int)SurveyEnums.InternalInsulation.Internal;
                                ext.WallUValueKnown = true;
                                Improve.Q.Include = true;
                            }
                        }
                        break;
                }
                
                // The alternative wall is judged by the same rules, independently of the main
                // wall.
                switch ((SurveyEnums.ConstructionAges)ext.AltWallConstruction)
                {
                    case SurveyEnums.ConstructionAges.SolidGraniteWhinstone:
                    case SurveyEnums.ConstructionAges.SolidSandstone:
                    case SurveyEnums.ConstructionAges.SolidBrick:
                    case SurveyEnums.ConstructionAges.ParkHomeWall:
                        if (ext.AltWallInsulationType == (int)SurveyEnums.InternalInsulation.As)
                        {
                            if (!ext.AltWallUValueKnown)
                            {
                                ext.AltWallUValue = AppendixS.Instance.WallUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, true);
                            }

                            if (ext.AltWallUValue - 0.6 > Tolerance)
                            {
                                if (ext.AltWallConstruction == (int)SurveyEnums.ConstructionAges.ParkHomeWall)
                                {
                                    ext.AltWallUValue = 1 / (1 / ext.AltWallUValue + 2);
                                }
                                else
                                {
                                    if (survey.General.Country == 3)
                                    {
                                        ext.AltWallUValue = 0.22;
                                    }
                                    else
                                    {
                                        ext.AltWallUValue = 0.30;
                                    }
                                }
                                ext.AltWallInsulationType = (int)SurveyEnums.InternalInsulation.Internal;
                                ext.AltWallUValueKnown = true;
                                Improve.Q.Include = true;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// For adding external wall insulation to walls given cavity wall insulation in the standard part of survey. 
        /// </summary>
        private void Q2()
        {
            // Q2 requires B to have been kept in this pass, since it works on the cavities B
            // filled.
            if (!Improve.B.Include) return;
            Upgrade_Q2(_improveSurvey);
            if (Improve.Q2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.Q2.Already = false;
                Improve.Q2.RecNumber = 55;
                CalculationImprove.Dwelling = ImproveDwelling;
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                Improve.Q2.CostChange = Improve.Q2.InUse * Costs2(false);
                // As an alternative, Q2 needs a cost cut of at least 10 and does not move any
                // baseline.
                Improve.Q2.Include = -Improve.Q2.CostChange >= 10;
                if (Improve.Q2.Include)
                {
                    Improve.Q2.SAPChange = SAPPoints(false);
                    Improve.Q2.CO2Change = CO2Points(false);
                    Improve.Q2.Energy = Energy();
                    Improve.Q2.Environ = Environ();
                    Improve.Q2.GreenDeal.TickType = TickType.None;
                    Savings(Improve.Q2, false);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class Q2 external insulation with cavity wall insulation.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Q2(Survey_Class survey)
        {
            // Park homes never get Q2.
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome) return;

            // Each cavity that B filled gets a known U-value: 0.22 for country code 3, otherwise
            // 0.30, or 0.27 for a sheltered alternative wall outside country 3. The stored
            // Extension value is used as a list index.
            foreach (var item in IncludedCavities)
            {
                Improve.Q2.Include = true;
                if (item.AlternativeWall)
                {
                    survey.Extensions[item.Extension].AltWallUValueKnown = true;
                    if (survey.General.Country == 3)
                    {
                        survey.Extensions[item.Extension].AltWallUValue = 0.22;
                    }
                    else
                    {
                        survey.Extensions[item.Extension].AltWallUValue = 0.30;
                        if (survey.Extensions[item.Extension].AltShelteredWall == (int)SurveyEnums.AlternativeWallsDatum.SheltedWall)
                            survey.Extensions[item.Extension].AltWallUValue = 0.27;
                    }
                }
                else
                {
                    survey.Extensions[item.Extension].WallUValueKnown = true;
                    if (survey.General.Country == 3)
                    {
                        survey.Extensions[item.Extension].WallUValue = 0.22;
                    }
                    else
                    {
                        survey.Extensions[item.Extension].WallUValue = 0.30;
                    }
                }
            }
        }

        /// <summary>
        /// For replacing boilers (oil regular boiler to condensing oil boiler) in the standard part of survey.
        /// </summary>
        private void R()
        {
            Upgrade_R(_improveSurvey);
            if (Improve.R.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.R.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.R.RecNumber = 28;
                Improve.R.Include = Include(Improve.R.MinSAP);
                if (Improve.R.Include)
                {
                    // A kept R supersedes I, J and K.
                    Improve.I.Superseded = true;
                    Improve.J.Superseded = true;
                    Improve.K.Superseded = true;
                    Improve.R.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.R.CO2Change = CO2Points(true);
                    Improve.R.Energy = Energy();
                    Improve.R.Environ = Environ();
                    Improve.R.CostChange = Improve.R.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.R);
                    if (Improve.R.GreenDeal.TickType == TickType.Green) Upgrade_R(_improveSurveyGD);
                    Savings(Improve.R);
                }
            }
            else
            {
                Improve.R.Already = false;
            }
        }

        /// <summary>
        /// Upgrades a survey to class R, condensing oil boiler
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_R(Survey_Class survey)
        {
            // R applies only where mains gas is absent, and only for code 512.
            if (survey.OtherDetails.MainGas) return;

            Heating_Class heating = survey.MainHeating[0];
            if (heating.SAPCode == 512)
            {
                Improve.R.Include = true;
                UpdateHeating(heating, true, true);

                if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                {
                    heating.BoilerCode = URNCodeExtension.Boiler.OilRegHighCondNoP; //index 690007
                }
                else
                {
                    heating.BoilerCode = URNCodeExtension.Boiler.OilRegHighCondWithP; //index 690006
                }

                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // The cylinder size may be changed, and the water code and fuel move onto the new
                // boiler.
                UpdateWater2(heating, survey.WaterHeating, true, false);
            }
        }

        /// <summary>
        /// For replacing boilers (gas regular Boiler to condensing gas boiler (no fuel switch)) in the standard part of survey.     
        /// </summary>
        private void S()
        {
            Upgrade_S(_improveSurvey);
            if (Improve.S.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.S.RecNumber = 40;
                Improve.S.Include = Include(Improve.S.MinSAP);
                if (Improve.S.Include)
                {
                    // A kept S supersedes I, J, K and R.
                    Improve.I.Superseded = true;
                    Improve.J.Superseded = true;
                    Improve.K.Superseded = true;
                    Improve.R.Superseded = true;
                    Improve.S.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.S.CO2Change = CO2Points(true);
                    Improve.S.Energy = Energy();
                    Improve.S.Environ = Environ();
                    Improve.S.CostChange = Improve.S.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.S);
                    if (Improve.S.GreenDeal.TickType == TickType.Green) Upgrade_S(_improveSurveyGD);
                    Savings(Improve.S);
                }
            }
            else
            {
                Improve.S.Already = false;
            }
        }

        /// <summary>
        /// Upgrades a survey to have class S, condensing gas boiler with mains gas.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_S(Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            // Codes 601–613 on mains gas become a regular high-condensing gas boiler, using the
            // NoP or WithP code depending on the cylinder.
            if (heating.SAPCode >= 601 & heating.SAPCode <= 613 & heating.Fuel == (int)FuelType.MainGas)
            {
                Improve.S.Include = true;
                UpdateHeating(heating, true, true);
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                {
                    heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondNoP;
                }
                else
                {
                    heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondWithP;
                }
                UpdateWater2(heating, survey.WaterHeating, true, false);
            }
        }

        /// <summary>
        /// For replacing gas or oil boiler with a gas fuel condensing boiler in the standar part of survey.
        /// </summary>
        private void T()
        {
            Upgrade_T(_improveSurvey);
            if (Improve.T.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.T.Include = Include(Improve.T.MinSAP);
                if (Improve.T.Include)
                {
                    // A kept T supersedes I, J, K, S and R, which all run before it in the UK
                    // pass.
                    Improve.I.Superseded = true;
                    Improve.J.Superseded = true;
                    Improve.K.Superseded = true;
                    Improve.S.Superseded = true;
                    Improve.R.Superseded = true;
                    Improve.T.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.T.CO2Change = CO2Points(true);
                    Improve.T.Energy = Energy();
                    Improve.T.Environ = Environ();
                    Improve.T.CostChange = Improve.T.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.T);
                    if (Improve.T.GreenDeal.TickType == TickType.Green) Upgrade_T(_improveSurveyGD);
                    Savings(Improve.T);
                }
            }
            else
            {
                Improve.T.Already = false;
            }
        }

        /// <summary>
        /// Upgrades a survey to class T, condensing gas boiler, fuel can be switched.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_T(Survey_Class survey)
        {
            // T is offered only where mains gas is available.
            if (!survey.OtherDetails.MainGas) return;
            Improve.T.RecNumber = 0;

            Heating_Class heating = survey.MainHeating[0];
            int recNumber = 0;

            //"we need to know the original boiler"
            int originalFuel = _originalSurvey.MainHeating[0].Fuel;
            // An original code of 699 treats the fuel as 0, so it falls to the default case and is
            // judged by the current system's code.
            if (_originalSurvey.MainHeating[0].SAPCode == 699) originalFuel = 0;
            // The fuel is read from the original survey, so a fuel change made by an earlier
            // measure does not affect this test. Gas, dual fuel, wood logs, bulk wood chips and
            // bulk pellets mark T as not applicable.
            switch (originalFuel)
            {
                case (int)FuelType.MainGas:
                case (int)FuelType.DualFuel:
                case (int)FuelType.WoodLogs:
                case (int)FuelType.WoodchipsBulk:
                case (int)FuelType.WoodPelletsBulk:
                    Improve.T.NotApplicable = true;
                    break;
                default:
                    // The current system's code picks the case: most listed codes give 29, code
                    // 120 gives 42, and codes 401–424 give 27. Any code not listed leaves 0, which
                    // changes nothing.
                    switch (heating.SAPCode)
                    {
                        case 101:
                        case 103:
                        case 105:
                        case 107:
                        case 109:
                        case 111:
                        case 112:
                        case 115:
                        case 116:
                        case 117:
                        case 118:
                        case 119:
                        case 133:
                        case 134:
                        case 135:
                        case 136:
                        case 139:
                        case 140:
                            recNumber = 29;
                            break;
                        case 120:
                            recNumber = 42;
                            break;
                        case 125:
                        case 126:
                        case 128:
                        case 129:
                        case 131:
                        case 132:
                            recNumber = 29;
                            break;
                        case 151:
                        case 152:
                        case 153:
                        case 154:
                        case 155:
                        case 156:
                        case 157:
                        case 158:
                        case 159:
                        case 160:
                            recNumber = 29;
                            break;
                        case 601:
                        case 602:
                        case 603:
                        case 604:
                        case 605:
                        case 606:
                        case 607:
                        case 608:
                        case 609:
                        case 610:
                        case 611:
                        case 612:
                        case 613:
                            recNumber = 29;
                            break;
                        case 512:
                            recNumber = 29;
                            break;
                        case 631:
                        case 632:
                        case 633:
                        case 634:
                        case 635:
                        case 636:
                            recNumber = 29;
                            break;
                        case 691:
                        case 692:
                        case 693:
                        case 694:
                        case 699:
                        case 701:
                            recNumber = 29;
                            break;
                        case 401:
                        case 402:
                        case 403:
                        case 404:
                        case 405:
                        case 406:
                        case 407:
                        case 408:
                        case 409:
                        case 410:
                        case 411:
                        case 412:
                        case 413:
                        case 414:
                        case 415:
                        case 416:
                        case 417:
                        case 418:
                        case 419:
                        case 420:
                        case 421:
                        case 422:
                        case 423:
                        case 424:
                            // Code 424 with a standard meter returns with nothing changed.
                            if (heating.SAPCode == 424 & survey.OtherDetails.MeterType == (int)SurveyEnums.MeterType.Standard) return;
                            recNumber = 27;
                            break;
                        case 0:
                            // For code 0, a manual boiler with MainType 3 gives 42, one with
                            // Condensing 1 gives 29, and Condensing 2 marks T as already done. Any
                            // manual solid system gives 29.
                            if (heating.SecondaryType == (int)SecondaryHeatingType.Other)
                            {
                                PCDF.SEDBUK ExsitingBoiler = PCDF.Instance.Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(heating.BoilerCode.ToString()))).FirstOrDefault();
                                if (ExsitingBoiler != null)
                                {
                                    if (ExsitingBoiler.MainType.Equals("3"))
                                    {
                                        recNumber = 42;
                                    }
                                    else
                                    {
                                        if (ExsitingBoiler.Condensing.Equals("1"))
                                        {
                                            recNumber = 29;
                                        }
                                        else if (ExsitingBoiler.Condensing.Equals("2"))
                                        {
                                            Improve.T.Already = true;
                                        }
                                    }
                                }
                            }

                            if (heating.SecondaryType == (int)SecondaryHeatingType.Solid)
                            {
                                recNumber = 29;
                            }
                            break;
                    }
                    break;
            }

            // Cases 27 and 29 fit a regular high-condensing gas boiler, and 27 also sets a
            // standard meter. Case 42 fits a storing combi.
            Improve.T.RecNumber = recNumber;
            switch (recNumber)
            {
                case 27:
                case 29:
                    Improve.T.Include = true;
                    UpdateHeating(heating, true, true);
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                    heating.Fuel = (int)FuelType.MainGas;
                    if (recNumber == 27)
                        survey.OtherDetails.MeterType = (int)SurveyEnums.MeterType.Standard; 
                    
                    if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                    {
                        heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondNoP;
                    }
                    else
                    {
                        heating.BoilerCode = URNCodeExtension.Boiler.GasRegHighCondWithP;
                    }
                    UpdateWater2(heating, survey.WaterHeating, true, false);
                    break;
                case 42:
                    Improve.T.Include = true;
                    UpdateHeating(heating, true, true);
                    survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                    heating.Fuel = (int)FuelType.MainGas;
                    heating.BoilerCode = URNCodeExtension.Boiler.GasStoringCombiHigh;
                    UpdateWater2(heating, survey.WaterHeating, true, false);
                    break;
            }
        }

        /// <summary>
        /// For installing flue gas heat recovery in the standard part of survey.
        /// </summary>
        private void T2()
        {
            Upgrade_T2(_improveSurvey);
            if (Improve.T2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.T2.Include = Include(Improve.T2.MinSAP);
                if (Improve.T2.Include)
                {
                    Improve.T2.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.T2.CO2Change = CO2Points(true);
                    Improve.T2.Energy = Energy();
                    // RecNumber 50 is set only after T2 passes the gain test.
                    Improve.T2.RecNumber = 50;
                    Improve.T2.Environ = Environ();
                    Improve.T2.CostChange = Improve.T2.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.T2);
                    if (Improve.T2.GreenDeal.TickType == TickType.Green) Upgrade_T2(_improveSurveyGD);
                    Savings(Improve.T2);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class T2, install flue gas heat recovery
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_T2(Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];
            // A system that already has flue gas heat recovery is skipped.
            if (heating.HasFGHRS) return;
            bool IsRightBoiler = false;
            // Requires a boiler measure I, S or T kept in this pass, and water from the main
            // system.
            if (Improve.I.Include | Improve.S.Include | Improve.T.Include)
            {
                IsRightBoiler = true;
            }

            if (!IsRightBoiler) return;
            if (!(survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.WithMain)) return;

            heating.HasFGHRS = true;
            // Gas and LPG each get their own add-on code, and either one includes T2.
            if (heating.Fuel == (int)FuelType.MainGas)
            {
                heating.FGHRSIndexNum = URNCodeExtension.Add_ons.FlueGasGas;
                Improve.T2.Include = true;
            }
            else if (heating.Fuel == (int)FuelType.BulkLPG | heating.Fuel == (int)FuelType.BottledLPG)
            {
                heating.FGHRSIndexNum = URNCodeExtension.Add_ons.FlueGasLPG;
                Improve.T2.Include = true;
            }
        }

        /// <summary>
        /// For instalation of photovoltaic panels in the standard part of survey.
        /// </summary>
        private void U()
        {
            Upgrade_U(_improveSurvey);
            if (Improve.U.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.U.Include = Include(Improve.U.MinSAP);
                if (Improve.U.Include)
                {
                    Improve.U.RecNumber = 34;
                    Improve.U.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.U.CO2Change = CO2Points(true);
                    Improve.U.Energy = Energy();
                    Improve.U.Environ = Environ();
                    Improve.U.CostChange = Improve.U.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.U);
                    if (Improve.U.GreenDeal.TickType == TickType.Green) Upgrade_U(_improveSurveyGD);
                    Savings(Improve.U);
                }
            }
            else
            {
                // When nothing was added, U is marked as already present rather than not
                // applicable.
                Improve.U.NotApplicable = false;
                Improve.U.Already = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class U, photovoltaics.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_U(Survey_Class survey)
        {
            // Houses and bungalows whose main roof is not no-roof and that have no PV qualify.
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.House |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Bungalow)
            {
                if (!(survey.Extensions[0].RoofConstruction == (int)SurveyEnums.RoofType.NoRoof))
                {
                    if (!survey.Renewable.PhotovoltaicSupplyPresent)
                    {
                        Improve.U.Include = true;
                    }
                }
            }
            // This test reads Improve.U.Include. On the Green Deal call, made after U is kept, the
            // array is therefore added without repeating the property checks.
            if (Improve.U.Include)
            {
                survey.Renewable.PhotovoltaicSupplyPresent = true;
                survey.Renewable.PVDetails = true;
                survey.Renewable.NoofPvs = 1;
                // One array of 2.5 peak power, facing south, with the given pitch and overshading,
                // is added and counted as one.
                survey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class
                {
                    Present = true,
                    Orientation = (int)SurveyEnums.OrientationCode.South,
                    PeakPower = 2.5,
                    Overshading = (int)SurveyEnums.PVOvershading.NoMore,
                    Pitch = (int)SurveyEnums.Angle.Between30and45,
                    ConnectedTo = true,
                });
            }
        }

        /// <summary>
        /// For instalation of Wind turbine in the standard part of survey.
        /// </summary>
        private void V2()
        {
            Upgrade_V2(_improveSurvey);
            if (Improve.V2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.V2.Include = Include(Improve.V2.MinSAP);
                if (Improve.V2.Include)
                {
                    Improve.V2.RecNumber = 44;
                    Improve.V2.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.V2.CO2Change = CO2Points(true);
                    Improve.V2.Energy = Energy();
                    Improve.V2.Environ = Environ();
                    Improve.V2.CostChange = Improve.V2.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.V2);
                    if (Improve.V2.GreenDeal.TickType == TickType.Green) Upgrade_V2(_improveSurveyGD);
                    Savings(Improve.V2);
                }
            }
            else
            {
                // When no turbine was added, V2 is marked neither as already done nor as not
                // applicable.
                Improve.V2.Already = false;
                Improve.V2.NotApplicable = false;
            }
        }

        /// <summary>
        /// Upgrades a survey to class V2, wind turbine.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_V2(Survey_Class survey)
        {
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.House |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Bungalow)
            {
                // Only suburban terrain with no turbine yet qualifies. One turbine with rotor
                // diameter 4 and hub height 10 is added.
                if (survey.Renewable.WindTurbinesTerrainType == (int)SurveyEnums.WindTurbine.Suburban & !survey.Renewable.WindTurbinePresent)
                {
                    Improve.V2.Include = true;
                    survey.Renewable.WindTurbinePresent = true;
                    survey.Renewable.WindTurbineDetails = true;
                    survey.Renewable.WindTurbinesCount = 1;
                    survey.Renewable.WindTurbineRotoDiameter = 4;
                    survey.Renewable.WindTurbineHubHeight = 10;
                }
            }
        }

        /// <summary>
        /// Function for floor insulation for suspended floor
        /// </summary>
        private void W1()
        {
            Upgrade_W1(_improveSurvey);//upgrade floor
            if (Improve.W1.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.W1.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                // RecNumber 57 is set before the gain test, so it remains even if W1 fails.
                Improve.W1.RecNumber = 57;
                Improve.W1.Include = Include(Improve.W1.MinSAP);
                if (Improve.W1.Include)
                {
                    Improve.W1.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.W1.CO2Change = CO2Points(true);
                    Improve.W1.Energy = Energy();
                    Improve.W1.Environ = Environ();
                    Improve.W1.CostChange = Improve.W1.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.W1);
                    if (Improve.W1.GreenDeal.TickType == TickType.Green) Upgrade_W1(_improveSurveyGD);
                    Savings(Improve.W1);
                }
            }
        }

        /// <summary>
        /// Function for floor insulation for suspended floor
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_W1(Survey_Class survey)
        {
            var isParkHome = survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome;

            foreach (var ext in survey.Extensions)
            {
                // Ground floors, unheated cellars and unheated semi-basements with suspended
                // floors are considered.
                switch ((SurveyEnums.LowestFloorType)ext.LowestFloor)
                {
                    case SurveyEnums.LowestFloorType.GroundFloor:
                    case SurveyEnums.LowestFloorType.UnheatedCellar:
                    case SurveyEnums.LowestFloorType.UnHeatedSemiBasement:
                        switch ((SurveyEnums.FloorConstructionTypes)ext.FloorConstruction)
                        {
                            case SurveyEnums.FloorConstructionTypes.SuspendedTimber:
                            case SurveyEnums.FloorConstructionTypes.SuspendedNotTimber:
                                var AlterU_Value = false;
                                // An uninsulated floor qualifies only when PropAge is 10 or below.
                                // A floor with a known thickness qualifies when its U-value
                                // exceeds 0.5.
                                if (ext.FloorInsulation == (int)SurveyEnums.FloorInsulationTypes.None)
                                {
                                    if (!(ext.PropAge > 10))
                                    {
                                        AlterU_Value = true;
                                    }
                                }

                                // An unknown U-value is worked out first, even for floors that
                                // will not be changed.
                                if (!ext.FloorUValueKnown)
                                {
                                    ext.FloorUValue = AppendixS.Instance.FloorUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, isParkHome);
                                }

                                if (ext.FloorInsulation == (int)SurveyEnums.FloorInsulationTypes.KnownMM)
                                {
                                    if (ext.FloorUValue - 0.5 > Tolerance)
                                    {
                                        AlterU_Value = true;
                                    }
                                }
                                if (AlterU_Value)
                                {
                                    if (isParkHome)
                                    {
                                        // Park homes add a resistance of 1.5: U 0.8 gives 1/(1.25
                                        // + 1.5) ≈ 0.364. Other floors get 0.18 for country code 3
                                        // and 0.25 elsewhere, stored as known.
                                        ext.FloorUValue = 1 / (1 / ext.FloorUValue + 1.5);
                                    }
                                    else
                                    {
                                        if (survey.General.Country == 3)
                                        {
                                            ext.FloorUValue = 0.18;
                                        }
                                        else
                                        {
                                            ext.FloorUValue = 0.25;
                                        }
                                    }
                                    ext.FloorUValueKnown = true;
                                    Improve.W1.Include = true;
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Function for floor insulation for solid ground floor
        /// </summary>
        private void W2()
        {
            Upgrade_W2(_improveSurvey);
            if (Improve.W2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.W2.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                // RecNumber 58 is set before the gain test, so it remains even if W2 fails.
                Improve.W2.RecNumber = 58;
                Improve.W2.Include = Include(Improve.W2.MinSAP);
                if (Improve.W2.Include)
                {
                    Improve.W2.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.W2.CO2Change = CO2Points(true);
                    Improve.W2.Energy = Energy();
                    Improve.W2.Environ = Environ();
                    Improve.W2.CostChange = Improve.W2.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.W2);
                    if (Improve.W2.GreenDeal.TickType == TickType.Green) Upgrade_W2(_improveSurveyGD);
                    Savings(Improve.W2);
                }
            }
        }

        /// <summary>
        /// Function for floor insulation for solid ground floor
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_W2(Survey_Class survey)
        {
            var isParkHome = survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome;

            foreach (var ext in survey.Extensions)
            {
                // Only solid floors on the ground floor are considered, with the same qualifying
                // rules and new values as W1.
                if (ext.LowestFloor == (int)SurveyEnums.LowestFloorType.GroundFloor)
                {
                    if (ext.FloorConstruction == (int)SurveyEnums.FloorConstructionTypes.SolidFloor)
                    {
                        bool AlterU_Value = false;

                        if (ext.FloorInsulation == (int)SurveyEnums.FloorInsulationTypes.None)
                        {
                            if (!(ext.PropAge > 10))
                            {
                                AlterU_Value = true;
                            }
                        }

                        if (!ext.FloorUValueKnown)
                        {
                            ext.FloorUValue = AppendixS.Instance.FloorUValue(ext, (SurveyEnums.CountryCode)survey.General.Country, isParkHome);
                        }

                        if (ext.FloorInsulation == (int)SurveyEnums.FloorInsulationTypes.KnownMM)
                        {
                            if (ext.FloorUValue - 0.5 > Tolerance)
                            {
                                AlterU_Value = true;
                            }
                        }

                        if (AlterU_Value)
                        {
                            if (isParkHome)
                            {
                                ext.FloorUValue = 1 / (1 / ext.FloorUValue + 1.5);
                            }
                            else
                            {
                                if (survey.General.Country == 3)
                                {
                                    ext.FloorUValue = 0.18;
                                }
                                else
                                {
                                    ext.FloorUValue = 0.25;
                                }
                            }
                            ext.FloorUValueKnown = true;
                            Improve.W2.Include = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For instalation of insulated doors in the standard part of survey.
        /// </summary>
        private void X()
        {
            Upgrade_X(_improveSurvey);
            if (Improve.X.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                Improve.X.Already = false;
                CalculationImprove.Dwelling = ImproveDwelling;
                Improve.X.Include = Include(Improve.X.MinSAP);
                if (Improve.X.Include)
                {
                    // RecNumber 48 is set only after X passes the gain test.
                    Improve.X.RecNumber = 48;
                    Improve.X.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.X.CO2Change = CO2Points(true);
                    Improve.X.Energy = Energy();
                    Improve.X.Environ = Environ();
                    Improve.X.CostChange = Improve.X.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.X);
                    if (Improve.X.GreenDeal.TickType == TickType.Green) Upgrade_X(_improveSurveyGD);
                    Savings(Improve.X);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class X insulated doors.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_X(Survey_Class survey)
        {
            // Houses, bungalows and park homes have every door insulated at U 1.5, with no test of
            // the doors already insulated.
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.House |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Bungalow |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome)
            {   
                survey.Openings.InsulatedDoorCount = survey.Openings.DoorCount;
                survey.Openings.InsulatedUValue = 1.5;
                Improve.X.Include = true;
            }
            
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Flat |
                survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.Maisonette)
            {
                // Flats and maisonettes with the NoCorridorUnheated corridor code get every door
                // insulated. Otherwise, with more than one door, all but one are insulated (3
                // doors give 2); a single door gives no change.
                if (survey.Flat_Maisonette.HeatLossCorridor == (int)SurveyEnums.CorridorToDwelling.NoCorridorUnheated)
                {
                    survey.Openings.InsulatedDoorCount = survey.Openings.DoorCount;
                    survey.Openings.InsulatedUValue = 1.5;
                    Improve.X.Include = true;
                }

                else if (survey.Openings.DoorCount > 1)
                {
                    survey.Openings.InsulatedDoorCount = survey.Openings.DoorCount - 1;
                    survey.Openings.InsulatedUValue = 1.5;
                    Improve.X.Include = true;
                }
            }
        }

        /// <summary>
        /// For upgrading waste water heat recovery from bath/mixer shower only in the survey
        /// </summary>
        private void Y()
        {
            Upgrade_Y(_improveSurvey);
            if (Improve.Y.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                // RecNumber 49 is set before the gain test, so it remains even if Y fails.
                Improve.Y.RecNumber = 49;
                Improve.Y.Include = Include(Improve.Y.MinSAP);
                if (Improve.Y.Include)
                {
                    Improve.Y.SAPChange = SAPPoints(true);
                    CalculationImproveRegional.Dwelling = ImproveDwelling;
                    Improve.Y.CO2Change = CO2Points(true);
                    Improve.Y.Energy = Energy();
                    Improve.Y.Environ = Environ();
                    Improve.Y.CostChange = Improve.Y.InUse * Costs2(true);
                    GerGreenDealCalc(Improve.Y);
                    if (Improve.Y.GreenDeal.TickType == TickType.Green) Upgrade_Y(_improveSurveyGD);
                    Savings(Improve.Y);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class Y, waste water heat recovery.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Y(Survey_Class survey)
        {
            // Requires at least one shower room and no waste water heat recovery present.
            if (survey.WaterHeating.WWHRS.RoomsWithBathAndShower + survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath > 0 &
                survey.WaterHeating.WWHRS.Present == (int)SurveyEnums.NoOrYes.No)
            {
                // Without a cylinder, only boiler codes 103, 104, 107, 112, 113, 118 and 128–130,
                // or a manual boiler with MainType 2, qualify. With a cylinder every dwelling
                // qualifies.
                if (survey.WaterHeating.CylinderSize == (int)SurveyEnums.CylinderSize.No)
                {
                    switch (survey.MainHeating[0].SAPCode)
                    {
                        case 0:
                            if (survey.MainHeating[0].SecondaryType == (int)SecondaryHeatingType.Other)
                            {
                                string fullBoilerCode = Functions.SEDBUKFull(survey.MainHeating[0].BoilerCode.ToString());
                                var ExsitingBoiler = PCDF.Instance.Boilers.Where(b => b.ID.Equals(fullBoilerCode)).FirstOrDefault();

                                if (ExsitingBoiler != null)
                                {
                                    if (ExsitingBoiler.MainType.Equals("2"))
                                    {
                                        Improve.Y.Include = true;
                                    }
                                }
                            }
                            break;
                        case 103:
                        case 104:
                        case 107:
                        case 112:
                        case 113:
                        case 118:
                        case 128:
                        case 129:
                        case 130:
                            Improve.Y.Include = true;
                            break;
                    }
                }
                else
                {
                    Improve.Y.Include = true;
                }

                if (Improve.Y.Include)
                {
                    survey.WaterHeating.WWHRS.Present = (int)SurveyEnums.NoOrYes.Yes;
                    survey.WaterHeating.WWHRS.WWHRSType = (int)SurveyEnums.TypeOfWwhrs.OneShower;
                    // Both system slots are replaced with new objects, and slot 0 gets the
                    // one-shower unit.
                    survey.WaterHeating.WWHRS.System[0] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                    survey.WaterHeating.WWHRS.System[1] = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                    survey.WaterHeating.WWHRS.System[0].IndexNum = URNCodeExtension.Add_ons.CylindricalOneShower;
                    // With one room, slot 0 takes both room counts.
                    if (survey.WaterHeating.WWHRS.RoomsWithBathAndShower + survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath == 1)
                    {
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath = survey.WaterHeating.WWHRS.RoomsWithBathAndShower;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath = survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath;
                    }
                    else if (survey.WaterHeating.WWHRS.RoomsWithBathAndShower + survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath > 1)
                    {
                        // With more than one room, slot 1 gets the N-plus-one unit and slot 0
                        // takes one room, a no-bath room first; slot 1 takes the rest. For
                        // example, 3 bath rooms and 0 no-bath rooms give slot 0 one bath room and
                        // slot 1 two.
                        survey.WaterHeating.WWHRS.System[1].IndexNum = URNCodeExtension.Add_ons.CylindricalNPlusOneShowers;
                        survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath = survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath > 1 ? 1 : survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath;
                        if (survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath == 0)
                        {
                            survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath = survey.WaterHeating.WWHRS.RoomsWithBathAndShower > 1 ? 1 : survey.WaterHeating.WWHRS.RoomsWithBathAndShower;
                        }
                        survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithoutBath = survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath - survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithoutBath;
                        survey.WaterHeating.WWHRS.System[1].MixedShowerWithSystemWithBath = survey.WaterHeating.WWHRS.RoomsWithBathAndShower - survey.WaterHeating.WWHRS.System[0].MixedShowerWithSystemWithBath;
                    }
                }
            }
        }

        /// <summary>
        /// For upgrading existing heating systems with Air Source Heat Pump (with radiators)
        /// </summary>
        private void Z1()
        {
            Upgrade_Z1(_improveSurvey);//check if Z1 needed and changes if so
            if (Improve.Z1.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                // Like the other alternatives, Z1 is kept only for a cost cut of at least 10 and
                // is never recorded in the baselines.
                Improve.Z1.CostChange = Improve.Z1.InUse * Costs2(false);
                Improve.Z1.Include = -Improve.Z1.CostChange >= 10;
                if (Improve.Z1.Include)
                {
                    Improve.Z1.RecNumber = 51;
                    Improve.Z1.SAPChange = SAPPoints(false);
                    Improve.Z1.CO2Change = CO2Points(false);
                    Improve.Z1.Energy = Energy();
                    Improve.Z1.Environ = Environ();
                    Improve.Z1.GreenDeal.TickType = TickType.None;
                    Savings(Improve.Z1, false);
                }
            }
            else
            {
                Improve.Z1.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class Z1, install Air Source Heat Pump with Radiators.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Z1(Survey_Class survey)
        {
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome) return;

            Heating_Class heating = survey.MainHeating[0];
            // Here NotApplicable being true means the heat pump is to be fitted; each matching
            // test below clears it.
            bool NotApplicable = true;
            if (heating.DataSource == (int)DataSource.Boiler)
            {
                // Boiler codes 200–230, 301–304 and 521–527 are left unchanged, as are codes under
                // 200 with underfloor heating.
                if (heating.SAPCode >= 200 && heating.SAPCode <= 230 || heating.SAPCode >= 301 && heating.SAPCode <= 304 || heating.SAPCode >=521 && heating.SAPCode <=527)
                {
                    NotApplicable = false;
                }
                else if (heating.SAPCode < 200)
                {
                    if (heating.EmitterType == (int)EmitterType.UnderFloorHeating)
                    {
                        NotApplicable = false;
                    }
                }
            }
            else if (heating.DataSource == (int)DataSource.Manual)
            {
                // Manual heat pumps and warm air systems are left unchanged, as are manual solid
                // and other systems with underfloor heating.
                if (heating.SecondaryType == (int)SecondaryHeatingType.HeatPump | heating.SecondaryType == (int)SecondaryHeatingType.WarmAir)
                {
                    NotApplicable = false;
                }

                if (heating.SecondaryType == (int)SecondaryHeatingType.Solid | heating.SecondaryType == (int)SecondaryHeatingType.Other)
                {
                    if (heating.EmitterType == (int)EmitterType.UnderFloorHeating)
                    {
                        NotApplicable = false;
                    }
                }
            }

            if (NotApplicable)
            {
                heating.DataSource = (int)DataSource.Manual;
                heating.SAPCode = 0;
                heating.Fuel = (int)FuelType.Electricity;
                heating.EmitterType = (int)EmitterType.Radiator;
                heating.SecondaryType = (int)SecondaryHeatingType.HeatPump;
                // The heat pump code comes from the design heat loss band, so DHL must be set
                // before Z1 runs, as GetImprovements does.
                heating.BoilerCode = Convert.ToInt32(HeatPumpCode(true));
                heating.ControlsCode = (int)Temperature.ElectronicTempControlProgPerRoom;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // UpdateHeating is not called here, so pump age is set directly by the same boiler
                // test.
                heating.PumpAge = SurveyFunctions.IsBoiler(heating) ? (int)SurveyEnums.PumpData.From2013 : (int)SurveyEnums.PumpData.Before2013;

                // A second system that only supplied water, with a heating fraction of zero, is
                // replaced by a blank one.
                if (survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.DifferentFromMain && survey.MainHeating[1].Fraction == 0)
                    survey.MainHeating[1] = new Heating_Class();

                UpdateWater4(survey.WaterHeating);

                Improve.Z1.Include = true;
            }
        }

        /// <summary>
        /// For upgrading existing heating systems with Air Source Heat Pump (with underfloor heating)
        /// </summary>
        private void Z2()
        {
            Upgrade_Z2(_improveSurvey);
            if (Improve.Z2.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                // The same cost-cut rule as Z1, judged against the last kept state and not
                // recorded.
                Improve.Z2.CostChange = Improve.Z2.InUse * Costs2(false);
                Improve.Z2.Include = -Improve.Z2.CostChange >= 10;
                if (Improve.Z2.Include)
                {
                    Improve.Z2.RecNumber = 52;
                    Improve.Z2.SAPChange = SAPPoints(false);
                    Improve.Z2.CO2Change = CO2Points(false);
                    Improve.Z2.Energy = Energy();
                    Improve.Z2.Environ = Environ();
                    Improve.Z2.GreenDeal.TickType = TickType.None;
                    Savings(Improve.Z2, false);
                }
            }
        }

        /// <summary>
        /// Upgrades a survey to class Z2, install Air Source Heat Pump with underfloor heating.
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Z2(Survey_Class survey)
        {
            // Z2 runs only while Z1 is marked not applicable, so Z1 and Z2 are not both offered in
            // one pass.
            if (!Improve.Z1.NotApplicable) return;
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome) return;
            Heating_Class heating = survey.MainHeating[0];

            bool NotApplicable = true;
            if (heating.DataSource == (int)DataSource.Boiler)
            {
                if (heating.SAPCode >= 200 && heating.SAPCode <= 230 || heating.SAPCode >= 301 && heating.SAPCode <= 304 || heating.SAPCode >=521 && heating.SAPCode <=527)
                {
                    NotApplicable = false;
                }
                else if (heating.SAPCode < 200)
                {
                    if (heating.EmitterType == (int)EmitterType.UnderFloorHeating)
                    {
                        NotApplicable = false;
                    }
                }
            }
            else if (heating.DataSource == (int)DataSource.Manual)
            {
                if (heating.SecondaryType == (int)SecondaryHeatingType.HeatPump | heating.SecondaryType == (int)SecondaryHeatingType.WarmAir)
                {
                    NotApplicable = false;
                }

                // Unlike Z1, manual solid and other systems are left unchanged when they already
                // have radiators.
                if (heating.SecondaryType == (int)SecondaryHeatingType.Solid | heating.SecondaryType == (int)SecondaryHeatingType.Other)
                {
                    if (heating.EmitterType == (int)EmitterType.Radiator)
                    {
                        NotApplicable = false;
                    }
                }
            }

            if (NotApplicable)
            {
                heating.DataSource = (int)DataSource.Manual;
                heating.SAPCode = 0;
                heating.Fuel = (int)FuelType.Electricity;
                heating.EmitterType = (int)EmitterType.UnderFloorHeating;
                heating.SecondaryType = (int)SecondaryHeatingType.HeatPump;
                heating.BoilerCode = Convert.ToInt32(HeatPumpCode(false));
                heating.ControlsCode = (int)Temperature.ElectronicTempControlProgPerRoom;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                UpdateWater4(survey.WaterHeating);

                Improve.Z2.Include = true;
            }
        }

        /// <summary>
        /// For upgrading existing heating systems with Micro-CHP
        /// </summary>
        private void Z3()
        {
            Upgrade_Z3(_improveSurvey);
            if (Improve.Z3.Include)
            {
                RdSAP_TO_SAP Finaldwelling = new RdSAP_TO_SAP();
                ImproveDwelling = Finaldwelling.Convert_2_SAP(_improveSurvey);
                CalculationImprove.Dwelling = ImproveDwelling;
                CalculationImproveRegional.Dwelling = ImproveDwelling;
                // The same cost-cut rule as the other alternatives. A failed upgrade also clears
                // Include and marks Z3 not applicable.
                Improve.Z3.CostChange = Improve.Z3.InUse * Costs2(false);
                Improve.Z3.Include = -Improve.Z3.CostChange >= 10;
                if (Improve.Z3.Include)
                {
                    Improve.Z3.RecNumber = 53;
                    Improve.Z3.SAPChange = SAPPoints(false);
                    Improve.Z3.CO2Change = CO2Points(false);
                    Improve.Z3.Energy = Energy();
                    Improve.Z3.Environ = Environ();
                    Improve.Z3.GreenDeal.TickType = TickType.None;
                    Savings(Improve.Z3, false);
                }
            }
            else
            {
                Improve.Z3.Include = false;
                Improve.Z3.NotApplicable = true;
            }
        }

        /// <summary>
        /// Upgrades a survey to class Z3, Micro-CHP
        /// </summary>
        /// <param name="survey">The survey being used.</param>
        private void Upgrade_Z3(Survey_Class survey)
        {
            if (survey.General.PropertyType1 == (int)SurveyEnums.BuildingType.ParkHome) return;
            Heating_Class heating = survey.MainHeating[0];

            bool NotApplicable = true;
            // Boiler codes 301–304 and manual micro-CHP systems are left unchanged.
            if (heating.DataSource == (int)DataSource.Boiler)
            {
                switch (heating.SAPCode)
                {
                    case 301:
                    case 302:
                    case 303:
                    case 304:
                        NotApplicable = false;
                        break;
                }
            }
            else if (heating.DataSource == (int)DataSource.Manual)
            {
                if (heating.SecondaryType == (int)SecondaryHeatingType.MicroChp)
                {
                    NotApplicable = false;
                }
            }

            // Any dwelling without mains gas is also left unchanged.
            if (!survey.OtherDetails.MainGas) NotApplicable = false;

            if (NotApplicable)
            {
                // A manual gas micro-CHP with radiators, zone controls and a natural-draught flue
                // replaces the first system, and flue gas heat recovery is cleared.
                UpdateHeating(heating, true, true);
                heating.DataSource = (int)DataSource.Manual;
                heating.SAPCode = 0;
                heating.Fuel = (int)FuelType.MainGas;
                heating.EmitterType = (int)EmitterType.Radiator;
                heating.SecondaryType = (int)SecondaryHeatingType.MicroChp;
                heating.BoilerCode = URNCodeExtension.MicroChp.MGsGCH;
                heating.ControlsCode = URNCodeExtension.HeatingControl.BoilerRoomStatZone;
                heating.BoilerFlueType = (int)SurveyEnums.FlueType.NaturalDraught;
                heating.FanFluePresent = false;
                heating.HasFGHRS = false;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // A second system that only supplied water, with a heating fraction of zero, is
                // replaced by a blank one before the water moves onto the micro-CHP.
                if (survey.WaterHeating.Code == (int)SurveyEnums.TypeOfWaterSystem.DifferentFromMain && survey.MainHeating[1].Fraction == 0)
                    survey.MainHeating[1] = new Heating_Class();
                // UpdateWater5 moves the water onto the micro-CHP and fits or keeps an insulated
                // cylinder.
                UpdateWater5(heating, survey.WaterHeating);

                Improve.Z3.Include = true;
            }
        }

        #endregion
    }
}
