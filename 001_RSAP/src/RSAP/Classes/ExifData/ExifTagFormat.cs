/*
 * EXIF value format codes 1 to 12, from BYTE to DOUBLE.
 */
namespace RSAP.Classes.ExifData
{
    public enum ExifTagFormat
    {
        BYTE = 1,
        STRING = 2,
        USHORT = 3,
        ULONG = 4,
        URATIONAL = 5,
        SBYTE = 6,
        UNDEFINED = 7,
        SSHORT = 8,
        SLONG = 9,
        SRATIONAL = 10,
        SINGLE = 11,
        DOUBLE = 12,
        /// <summary>
        /// NUM_FORMATS has DOUBLE's value of 12, which is the number of formats.
        /// </summary>
        NUM_FORMATS = 12
    }
}
