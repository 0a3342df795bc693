/*
 * Latitude hemisphere; Unknown is 0, so it is the default value.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifGpsLatitudeRef
    {
        Unknown = 0,
        North = 1,
        South = 2
    }
}
