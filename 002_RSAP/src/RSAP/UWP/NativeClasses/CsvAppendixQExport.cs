/*
 * Builds a CSV with a three-line header that identifies the property, followed by a row of ten
 * headings and a row of calculation box values rounded to two places, and saves it to a file the
 * user picks. The Xamarin.Forms Dependency attribute registers the class so that shared code can
 * resolve it as ICsvAppendixExport. ExportCsv builds the whole text in memory first, then opens
 * the save picker and writes it in one call. The returned ResultClass is marked successful only
 * after a write, and it carries an error title and message if any step throws.
 */
using System;
using System.Collections.Generic;
using RSAP.Calculation.Calculation_2012;
using RSAP.Classes;
using RSAP.Classes.RdSAPClasses.Interfaces;
using RSAP.RdSAP;
using RSAP.UWP.NativeClasses;
using Windows.Storage;
using Windows.Storage.Pickers;

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.CsvAppendixQExport))]

namespace RSAP.UWP.NativeClasses
{
    internal class CsvAppendixQExport : ICsvAppendixExport
    {
        public async System.Threading.Tasks.Task<ResultClass> ExportCsv(Calc2012 calculationData, Survey_Class survey)
        {
            // ErrorMessage is created up front so the catch block can fill it without a null
            // check.
            ResultClass result = new ResultClass { ErrorMessage = new ErrorMessageClass() };

            var calculation = calculationData.Calculation;

            try
            {
                // The joined address is wrapped in double quotes so the commas between its parts
                // stay inside one CSV cell, and empty optional parts are skipped. For example,
                // AddressLine1 "1 High St" with only City "Leeds" set gives "1 High St, Leeds"
                // inside quotes.
                string address = "\"" + survey.General.AddressLine1;
                if (!string.IsNullOrEmpty(survey.General.AddressLine2)) address += ", " + survey.General.AddressLine2;
                if (!string.IsNullOrEmpty(survey.General.AddressLine3)) address += ", " + survey.General.AddressLine3;
                if (!string.IsNullOrEmpty(survey.General.City)) address += ", " + survey.General.City;
                if (!string.IsNullOrEmpty(survey.General.PostCode)) address += ", " + survey.General.PostCode;
                address += "\"";

                string csvTxt = "Property Address:," + address + Environment.NewLine;
                csvTxt = csvTxt + "Customer Ref 1:," + survey.General.CustomerReference1 + " " + Environment.NewLine;
                csvTxt += $"RDSAP ID:,{survey.General.RdSapID} {Environment.NewLine}";

                // The headings and the value row below must list the boxes in the same order, or
                // values end up under the wrong heading.
                csvTxt = csvTxt +
                         "Measure - Using Local Weather Data" + "," + "Box 4" + "," + "Box 62" + "," + "Box 64" + "," +
                         "Box 211" + "," + "Box 213" + "," + "Box 215" + "," + "Box 216" + "," + "Box 231" + "," + "Box 232" + "," + "Box 233" + Environment.NewLine;
                // Invariant formatting keeps a dot as the decimal separator in every culture, so a
                // value such as 123.456 is written as 123.46 and is never split into two cells.
                csvTxt = csvTxt +
                         "Value" + "," + FormattableString.Invariant($"{Math.Round(calculation.Dimensions.Box4, 2)},{Math.Round(calculation.Water_heating.Box62, 2)},{Math.Round(calculation.Water_heating.Box64, 2)},") +
                         FormattableString.Invariant($"{Math.Round(calculation.Energy_Requirements_9a.Box211, 2)},{Math.Round(calculation.Energy_Requirements_9a.Box213, 2)},{Math.Round(calculation.Energy_Requirements_9a.Box215, 2)},{Math.Round(calculation.Energy_Requirements_9a.Box216, 2)},") +
                         FormattableString.Invariant($"{Math.Round(calculation.Energy_Requirements_9a.Box231, 2)},{Math.Round(calculation.Energy_Requirements_9a.Box232, 2)},{Math.Round(calculation.Energy_Requirements_9a.Box233, 2)}");

                var picker = new FileSavePicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary, DefaultFileExtension = ".csv" };
                picker.FileTypeChoices.Add("CSV File", new List<string> { ".csv" });

                // The picker returns null when the user cancels, so nothing is written and Success
                // is not set.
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
    }
}
