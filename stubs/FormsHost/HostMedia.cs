// Stand-in for the device's camera and gallery (the app's IMedia): taking or picking a photo or a
// video asks the host for the path of a file (AskFilePath; by default a line typed on standard
// input), and gives null when the answer is empty or names no file.
using System;
using System.IO;
using System.Threading.Tasks;
using RSAP.Classes.MediaPicker;
using Xamarin.Forms;

[assembly: Dependency(typeof(FormsHost.HostMedia))]
namespace FormsHost
{
    public class HostMedia : IMedia
    {
        /// <summary>Asks the host for a file path, given what is wanted ("Photo to take"...).</summary>
        public static Func<string, string> AskFilePath { get; set; } = prompt =>
        {
            Console.Write(prompt + " (file path, empty for none): ");
            return Console.ReadLine();
        };

        public Task<bool> Initialize() => Task.FromResult(true);

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public bool IsTakeVideoSupported => true;

        public bool IsPickVideoSupported => true;

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Ask("Photo to pick");

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Ask("Photo to take");

        public Task<MediaFile> PickVideoAsync() => Ask("Video to pick");

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => Ask("Video to take");

        private static Task<MediaFile> Ask(string prompt)
        {
            string path = AskFilePath(prompt)?.Trim().Trim('"');
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return Task.FromResult<MediaFile>(null);
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}
