/*
 * Resolution unit codes: 1 for no unit, 2 for inches, 3 for centimetres.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifUnit
    {
        Undefined = 1,
        Inch = 2,
        Centimeter = 3
    }
}
