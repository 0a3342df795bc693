/*
 * Named EXIF orientation values 1, 3, 6 and 8, with 9 as Undefined.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifOrientation
    {
        TopLeft = 1,
        BottomRight = 3,
        TopRight = 6,
        BottomLeft = 8,
        Undefined = 9
    }
}
