/*
 * Camera and gallery access. Initialize returns a success flag, and the Is... properties report
 * what the device supports. The take and pick methods return a MediaFile, and PickPhotoAsync's
 * options may be omitted.
 */
using System.Threading.Tasks;

namespace RSAP.Classes.MediaPicker
{
    /// <summary>
    /// Selects the rear or front camera.
    /// </summary>
    public enum CameraDevice
    {
        Rear, Front
    }

    public interface IMedia
    {
        Task<bool> Initialize();

        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        bool IsTakeVideoSupported { get; }

        bool IsPickVideoSupported { get; }

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickVideoAsync();

        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
    }
}
