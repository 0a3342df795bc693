/*
 * JPEG marker byte values. Each marker is START (0xFF) followed by one of the code bytes below,
 * such as SOI, SOS, EOI or an APP segment.
 */
namespace RSAP.Classes.ExifData
{
    public static class JpegId
    {
        public const int START = 0xFF;
        public const int SOI = 0xD8;
        public const int SOS = 0xDA;
        public const int EOI = 0xD9;
        public const int COM = 0xFE;
        public const int JFIF = 0xE0;
        public const int EXIF = 0xE1;
        public const int IPTC = 0xED;
    }
}
