/*
 * Picks a file for the pages that import one, as Xamarin.Essentials' FilePicker.PickAsync does
 * (the picked file's FileName, FullPath and OpenReadAsync). A platform whose Xamarin.Essentials
 * has no picker registers an IFilePicker through DependencyService (stubs/FormsHost asks the
 * user for a path); without one, FilePickerService asks Xamarin.Essentials' own picker.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public interface IFilePicker
    {
        /// <summary>
        /// The picked file, or null when the user cancels.
        /// </summary>
        Task<PickedFile> PickAsync();
    }

    public class PickedFile
    {
        private readonly Func<Task<Stream>> open;

        public PickedFile(string fullPath, string fileName, Func<Task<Stream>> open)
        {
            FullPath = fullPath;
            FileName = fileName;
            this.open = open;
        }

        public string FileName { get; }
        public string FullPath { get; }

        public Task<Stream> OpenReadAsync() => open();
    }

    public static class FilePickerService
    {
        public static async Task<PickedFile> PickAsync()
        {
            var platformPicker = DependencyService.Get<IFilePicker>();
            if (platformPicker != null)
                return await platformPicker.PickAsync();

            var result = await Xamarin.Essentials.FilePicker.PickAsync();
            return result == null ? null : new PickedFile(result.FullPath, result.FileName, result.OpenReadAsync);
        }
    }
}
