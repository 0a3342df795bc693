/*
 * Exports a survey and its 2012 calculation data as appendix CSV, returning a ResultClass.
 */
using System.Threading.Tasks;
using RSAP.RdSAP;

namespace RSAP.Classes.RdSAPClasses.Interfaces
{
    public interface ICsvAppendixExport
    {
        Task<ResultClass> ExportCsv(Calculation.Calculation_2012.Calc2012 calculationData, Survey_Class survey);
    }
}
