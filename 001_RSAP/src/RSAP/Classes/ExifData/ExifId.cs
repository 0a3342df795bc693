/*
 * EXIF tag numbers, with Unknown as -1, which is outside the tag range. Members without a value
 * take the previous member's value plus one.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifId
    {
        Unknown = -1,
        ImageWidth = 0x100,
        /// <summary>
        /// Implicitly 0x101, one after ImageWidth.
        /// </summary>
        ImageHeight,
        Orientation = 0x112,
        XResolution = 0x11A,
        /// <summary>
        /// Implicitly 0x11B, one after XResolution.
        /// </summary>
        YResolution,
        ResolutionUnit = 0x128,
        DateTime = 0x132,
        Description = 0x10E,
        Make = 0x10F,
        Model = 0x110,
        Software = 0x131,
        Artist = 0x13B,
        ThumbnailOffset = 0x201,
        /// <summary>
        /// Implicitly 0x202, one after ThumbnailOffset.
        /// </summary>
        ThumbnailLength,
        ExposureTime = 0x829A,
        FNumber = 0x829D,
        Copyright = 0x8298,
        DateTimeOriginal = 0x9003,
        FlashUsed = 0x9209,
        UserComment = 0x9286,
        DigitalZoomRatio = 0xA404,
        CameraSerialNumber = 0xA431,
        LensModel = 0xA434,
        /// <summary>
        /// Implicitly 0xA435, one after LensModel.
        /// </summary>
        LensSerialNumber
    }
}
