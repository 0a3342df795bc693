/*
 * Exports a short CSV that gives three rounded annual figures for a survey. The isEcoSurv flag
 * picks the headings, and whether Box272 is zero picks the boxes the figures come from. The
 * Dependency attribute registers the class as the ICsvExport implementation. ExportCsv builds the
 * text, opens a save picker, writes the file and reports success, and any exception becomes the
 * error title and message. CsvField quotes the text cells so that commas or quotes in survey data
 * cannot shift columns.
 */
using System;
using System.Collections.Generic;
using RSAP.Calculation.Calculation_2012;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UWP.NativeClasses;
using Windows.Storage;
using Windows.Storage.Pickers;

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.CsvExport))]

namespace RSAP.UWP.NativeClasses
{
    internal class CsvExport : ICsvExport
    {
        public async System.Threading.Tasks.Task<ResultClass> ExportCsv(Calc2012 calculationData, Survey_Class survey, bool isEcoSurv)
        {
            ResultClass result = new ResultClass { ErrorMessage = new ErrorMessageClass() };

            try
            {
                // A null first line starts the address as empty. Quoting is applied once, after
                // all parts are joined, so the whole address becomes a single cell.
                string address = survey.General.AddressLine1 ?? string.Empty;
                if (!string.IsNullOrEmpty(survey.General.AddressLine2)) address += ", " + survey.General.AddressLine2;
                if (!string.IsNullOrEmpty(survey.General.AddressLine3)) address += ", " + survey.General.AddressLine3;
                if (!string.IsNullOrEmpty(survey.General.City)) address += ", " + survey.General.City;
                if (!string.IsNullOrEmpty(survey.General.PostCode)) address += ", " + survey.General.PostCode;
                address = CsvField(address);

                string csvTxt = "Property Address:," + address + Environment.NewLine;
                // The customer reference also goes through CsvField, so a comma or quote in it
                // stays within its cell.
                csvTxt = csvTxt + "Customer Ref 1:," + CsvField(survey.General.CustomerReference1) + Environment.NewLine;
                csvTxt += $"RDSAP ID:,{survey.General.RdSapID} {Environment.NewLine}";

                // The three headings must match the order of value1, value2 and value3 below:
                // energy, cost and CO2 for eco surveys, or heating, hot water and electricity
                // otherwise.
                if (isEcoSurv)
                {
                    csvTxt = csvTxt +
                             "Measure - Using Local Weather Data" + "," + "kWh/yr" + "," + "£/yr" + "," + "CO2 kg/yr" + Environment.NewLine;
                }
                else
                {
                    csvTxt = csvTxt +
                             "Measure - Using Local Weather Data" + "," + "Heating kWh/yr" + "," + "Hot Water kWh/yr" + "," + "Electricity kWh/yr " + Environment.NewLine;
                }

                // Every branch below assigns all three values, so these zero starting values never
                // reach the file.
                double value1 = 0.0;
                double value2 = 0.0;
                double value3 = 0.0;

                // Only an exact 0.0 in Box272 selects the 9b, 10b and 12b boxes. Any other value,
                // negative included, selects the 9a, 10a and 12a boxes.
                if (calculationData.Calculation.CO2_Emissions_12a.Box272 == 0.0)
                {
                    if (isEcoSurv)
                    {
                        value1 = calculationData.Calculation.Energy_Requirements_9b.Box338;
                        value2 = calculationData.Calculation.Fuel_costs_10b.Box355;
                        value3 = calculationData.Calculation.CO2_Emissions_12b.Box383;
                    }
                    else
                    {
                        // Each figure is a sum of boxes. For example, Box307a = 1000, Box307b =
                        // 200, Box309 = 50 and the rest zero give a heating total of 1250.
                        value1 = calculationData.Calculation.Energy_Requirements_9b.Box307a + calculationData.Calculation.Energy_Requirements_9b.Box307b + calculationData.Calculation.Energy_Requirements_9b.Box307c +
                                 calculationData.Calculation.Energy_Requirements_9b.Box307d + calculationData.Calculation.Energy_Requirements_9b.Box307e + calculationData.Calculation.Energy_Requirements_9b.Box309;
                        value2 = calculationData.Calculation.Energy_Requirements_9b.Box310a + calculationData.Calculation.Energy_Requirements_9b.Box310b + calculationData.Calculation.Energy_Requirements_9b.Box310c +
                                 calculationData.Calculation.Energy_Requirements_9b.Box310d + calculationData.Calculation.Energy_Requirements_9b.Box310e + calculationData.Calculation.Energy_Requirements_9b.Box312;
                        value3 = calculationData.Calculation.Energy_Requirements_9b.Box315 + calculationData.Calculation.Energy_Requirements_9b.Box331 + calculationData.Calculation.Energy_Requirements_9b.Box332 +
                                 calculationData.Calculation.Energy_Requirements_9b.Box333 + calculationData.Calculation.Energy_Requirements_9b.Box334;
                    }
                }
                else
                {
                    if (isEcoSurv)
                    {
                        value1 = calculationData.Calculation.Energy_Requirements_9a.Box238;
                        value2 = calculationData.Calculation.Fuel_costs_10a.Box255;
                        value3 = calculationData.Calculation.CO2_Emissions_12a.Box272;
                    }
                    else
                    {
                        // The same three figures are taken from the 9a set: three boxes for
                        // heating, Box219 alone for hot water, and seven boxes for electricity.
                        value1 = calculationData.Calculation.Energy_Requirements_9a.Box211 + calculationData.Calculation.Energy_Requirements_9a.Box213 + calculationData.Calculation.Energy_Requirements_9a.Box215;
                        value2 = calculationData.Calculation.Energy_Requirements_9a.Box219;
                        value3 = calculationData.Calculation.Energy_Requirements_9a.Box221 + calculationData.Calculation.Energy_Requirements_9a.Box231 + calculationData.Calculation.Energy_Requirements_9a.Box232 +
                                 calculationData.Calculation.Energy_Requirements_9a.Box233 + calculationData.Calculation.Energy_Requirements_9a.Box234 + calculationData.Calculation.Energy_Requirements_9a.Box235 +
                                 calculationData.Calculation.Energy_Requirements_9a.Box235a;
                    }
                }

                // Values are rounded to two places and formatted invariantly so a decimal comma
                // cannot split a cell. No line break follows this last row.
                csvTxt += FormattableString.Invariant($"Value,{Math.Round(value1, 2)},{Math.Round(value2, 2)},{Math.Round(value3, 2)}");

                var picker = new FileSavePicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary, DefaultFileExtension = ".csv" };
                picker.FileTypeChoices.Add("CSV File", new List<string> { ".csv" });

                // A cancelled picker returns null, which leaves Success unset and no error
                // message.
                var file = await picker.PickSaveFileAsync();

                if (file != null)
                {
                    await FileIO.WriteTextAsync(file, csvTxt);

                    result.Success = true;
                }
            }
            catch (Exception ex)
            {
                result.ErrorMessage.Message = ex.Message;
                result.ErrorMessage.Title = "Error Saving File";
            }

            return result;
        }

        /// <summary>
        /// Wraps a value in double quotes and doubles any quotes inside it, following the usual CSV
        /// convention. A null value becomes an empty quoted cell. For example, Flat "A" becomes
        /// "Flat ""A""".
        /// </summary>
        private static string CsvField(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
