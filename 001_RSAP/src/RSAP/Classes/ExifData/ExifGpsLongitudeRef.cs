/*
 * Longitude side; Unknown is 0, so it is the default value.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifGpsLongitudeRef
    {
        Unknown = 0,
        East = 1,
        West = 2
    }
}
