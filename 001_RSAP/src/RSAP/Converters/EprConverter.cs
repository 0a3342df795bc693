/*
 * Converts a completed survey, its calculation results and EPC values into an EPR_Data record with
 * property, assessor, heating, rating and energy figures. Convert_ToOnline stores the EPC values
 * in _result, fills the record, then calls Get_Measures to build one entry per recommendation.
 * Get_Measures also adds up the recommendations' CO2 changes in _totalCo2, which the caller reads
 * straight after to set the total carbon amount.
 */
using System.Collections.ObjectModel;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.RdSAP;
using RSAP.ReportsService;
using static RSAP.Calculation.Other_Classes.MelnemexRdSAP;
using System;

namespace RSAP.Converters
{
    public class EprConverter
    {
        private EPCValues _result;
        private int _totalCo2;
        public EPR_Data Convert_ToOnline(Survey_Class survey, Function2012 calc, EPCValues result)
        {
            // Get_Measures reads _result, so it has to be set before the measure list is built.
            _result = result;
            var epr = new EPR_Data
            {
                PropertyAddressV = survey.General.AddressLine1,
                PostCodeV = survey.General.PostCode,
                UQRNv = "",
                TotalFloorAreaV = calc.Calculation.Calculation.Dimensions.Box4,
                DateofAssessmentV = survey.Info.InspectionDate,
                AssessorsAccreditationNoV = Services.MelnemexService.Instance.myUserDetails.MelnemexNumber,
                AssessorNameV = Services.MelnemexService.Instance.myUserDetails.Firstname + " " + Services.MelnemexService.Instance.myUserDetails.Lastname,
                PhoneNoV = "",
                EmailAddV = "",
                RDSAPIDv = survey.General.RdSapID.ToString(),
                SHExistingDwellingV = Convert.ToInt32(calc.RHI.SpaceHeatingExisting),
                SHImpactofLoftV = Convert.ToInt32(calc.RHI.LoftInsulation),
                SHImpactofcavityV = Convert.ToInt32(calc.RHI.CavityInsulation),
                SHImpactofsolidV = Convert.ToInt32(calc.RHI.SolidInsulation),
                WHExistingDwellingV = Convert.ToInt32(calc.RHI.WaterHeating),
                SAPRating = Convert.ToInt32(_result.SAPRating),
                SAPPotential = Convert.ToInt32(_result.PSAPRating),
                Co2Rating = Convert.ToInt32(_result.EnRating),
                Co2Potential = Convert.ToInt32(_result.PEnRating)
            };
            // Uses the 12a emissions box unless it is effectively zero (below 0.00001), in which
            // case it falls back to the 12b box; the cost box below follows the same rule.
            var ampco = Math.Abs(calc.CalculationRegional.Calculation.CO2_Emissions_12a.Box272) < 0.00001
                ? calc.CalculationRegional.Calculation.CO2_Emissions_12b.Box383
                : calc.CalculationRegional.Calculation.CO2_Emissions_12a.Box272;

            var ampA = Math.Abs(calc.CalculationRegional.Calculation.Actual_costs_10a.Box255) < 0.00001
                ? calc.CalculationRegional.Calculation.Actual_costs_10b.Box355
                : calc.CalculationRegional.Calculation.Actual_costs_10a.Box255;
            epr.AnnualCO = ampco;
            epr.AnnualEne = ampA;
            // When 13a is effectively zero, the 13b box is divided by total floor area (Box4) and
            // rounded, so 12000 over 80 m² gives 150; otherwise the 13a value is only rounded.
            epr.PenergyUseV =
                Math.Abs(calc.CalculationRegional.Calculation.Primary_Energy_13a.Box273) < 0.00001
                    ? Math.Round(
                        calc.CalculationRegional.Calculation.Primary_Energy_13b.Box383 /
                        calc.Calculation.Calculation.Dimensions.Box4, 0)
                    : Math.Round(calc.CalculationRegional.Calculation.Primary_Energy_13a.Box273,0);
            epr.VersionV = "4.1.1";
            epr.RSAPScoringToolV = "Melnemex RSAP - 4.1.1";
            epr.MeasureList = Get_Measures();
            // The CO2 changes are mostly negative for savings, so negating and dividing by 1000
            // gives a positive figure; a running total of -1500 yields 1.5.
            epr.CO2AmountV = (0 - _totalCo2) / 1000.0;
            // The record is marked as a draft when the survey's Success value is 0.
            epr.Draft = survey.Info.Success == 0;
            return epr;
        }

        private ObservableCollection<EPR_Data.Measures> Get_Measures()
        {
            var collection = new ObservableCollection<EPR_Data.Measures>();
            foreach (var measure in _result.Recommendations)
            {
                // A zero in-use factor is replaced by 0.95 on the recommendation itself, so the
                // change stays in _result and feeds IUFv and TCO2 below.
                if (measure.Recommendation.InUse.Equals(0))
                    measure.Recommendation.InUse = 0.95;
                // TCO2 is saving times life times in-use factor, so a CO2Change of -200 over 30
                // years at 0.95 gives 200 × 30 × 0.95 = 5700.
                var epm = new EPR_Data.Measures
                {
                    MeasureType = measure.Desc,
                    CarbonS = 0 - measure.Recommendation.CO2Change,
                    CostS = 0 - measure.Recommendation.CostChange,
                    Life = (int)measure.Recommendation.GreenDeal.n,
                    IUFv = measure.Recommendation.InUse,
                    TCO2 = (0 - measure.Recommendation.CO2Change) * measure.Recommendation.GreenDeal.n * measure.Recommendation.InUse,
                    CostScore = (0 - measure.Recommendation.CostChange) * measure.Recommendation.GreenDeal.n,
                    IndicativeC = measure.Recommendation.GreenDeal.IndicativeCost,
                    LifetimeCS = measure.Recommendation.GreenDeal.C
                };
                // The cast drops the fractional part toward zero, so -200.7 adds -200 to the
                // running total.
                _totalCo2 += (Int32) measure.Recommendation.CO2Change;
                collection.Add(epm);
            }
            return collection;
        }
    }
}
