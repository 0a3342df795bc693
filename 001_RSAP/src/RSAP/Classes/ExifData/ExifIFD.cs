/*
 * EXIF tags that point to the Exif and GPS sub-directories.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifIFD
    {
        Exif = 0x8769,
        Gps = 0x8825
    }
}
