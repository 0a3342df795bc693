/*
 * The entry point to the camera and gallery: Current is the platform's IMedia, registered with
 * the DependencyService by the platform (null where none is).
 */
using Xamarin.Forms;

namespace RSAP.Classes.MediaPicker
{
    public static class CrossMedia
    {
        public static IMedia Current => DependencyService.Get<IMedia>();
    }
}
