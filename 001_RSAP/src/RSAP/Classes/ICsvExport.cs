/*
 * Exports calculation results and survey as CSV; isEcoSurv selects the eco-survey variant.
 */
using System.Threading.Tasks;
using RSAP.Calculation.Calculation_2012;
using RSAP.RdSAP;

namespace RSAP.Classes
{
    public interface ICsvExport
    {
        Task<ResultClass> ExportCsv(Calc2012 calculationData, Survey_Class survey, bool isEcoSurv);
    }
}
