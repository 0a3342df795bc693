/*
 * Options for taking and picking media: where a taken photo or video is stored (Directory and
 * Name), and how a photo is sized.
 */
using Xamarin.Essentials;

namespace RSAP.Classes.MediaPicker
{
    public class StoreMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }
    }

    public class StoreCameraMediaOptions : StoreMediaOptions
    {
        public bool SaveToAlbum { get; set; }

        public Location Location { get; set; }

        public bool RotateImage { get; set; } = true;

        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public VideoQuality Quality { get; set; } = VideoQuality.High;
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public bool RotateImage { get; set; } = true;
    }
}
