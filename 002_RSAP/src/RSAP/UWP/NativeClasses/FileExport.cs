/*
 * Saves bytes supplied by the caller to a file the user picks, either as XML or with an extension
 * the caller gives. The Dependency attribute registers the class as IFileExport. Both methods
 * follow the same flow: open the picker, stop without success if the user cancels, write the
 * bytes, then set Success. Any exception is copied into the error message under a fixed title.
 */
using System;
using System.Collections.Generic;
using RSAP.Classes;
using Windows.Storage;
using Windows.Storage.Pickers;

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.FileExport))]

namespace RSAP.UWP.NativeClasses
{
    internal class FileExport : IFileExport
    {
        public async System.Threading.Tasks.Task<ResultClass> ExportXML(byte[] fileData)
        {
            ResultClass result = new ResultClass { ErrorMessage = new ErrorMessageClass() };

            try
            {
                var picker = new FileSavePicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary, DefaultFileExtension = ".xml" };
                picker.FileTypeChoices.Add("XML File", new List<string> { ".xml" });

                var file = await picker.PickSaveFileAsync();

                if (file != null)
                {
                    // WriteBytesAsync replaces the chosen file's contents with fileData.
                    await FileIO.WriteBytesAsync(file, fileData);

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

        public async System.Threading.Tasks.Task<ResultClass> ExportFile(byte[] fileData, string ext)
        {
            ResultClass result = new ResultClass { ErrorMessage = new ErrorMessageClass() };

            try
            {
                // ext is both the default extension and the only choice offered, so pass it with
                // its leading dot, as ExportXML does with ".xml". Anything the picker throws for
                // it is reported through the catch.
                var picker = new FileSavePicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary, DefaultFileExtension = ext };
                picker.FileTypeChoices.Add("File", new List<string> { ext });

                var file = await picker.PickSaveFileAsync();

                if (file != null)
                {
                    await FileIO.WriteBytesAsync(file, fileData);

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
