/*
 * Reads the EXIF data of a JPEG: the APP1 "Exif" segment's TIFF directory (IFD0), its Exif
 * sub-directory and its GPS sub-directory, in either byte order. MetaData keeps the dates (EXIF
 * text "yyyy:MM:dd HH:mm:ss", null when absent) and the GPS position as degrees, minutes and
 * seconds with its hemisphere (all zero and Unknown when absent).
 */
using System;
using System.IO;
using System.Text;

namespace RSAP.Classes.ExifData
{
    public class MetaData
    {
        public string DateTime { get; set; }
        public string DateTimeOriginal { get; set; }
        public double[] GpsLatitude { get; set; } = new double[3];
        public ExifGpsLatitudeRef GpsLatitudeRef { get; set; }
        public double[] GpsLongitude { get; set; } = new double[3];
        public ExifGpsLongitudeRef GpsLongitudeRef { get; set; }
    }

    public class ExifReader
    {
        // Bytes per component of each ExifTagFormat (index = format code).
        private static readonly int[] FormatSize = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };
        private const int GpsLatitudeRefTag = 1, GpsLatitudeTag = 2, GpsLongitudeRefTag = 3, GpsLongitudeTag = 4;

        private byte[] data;
        private int tiffStart, tiffLength;
        private bool littleEndian;

        public MetaData ReadJpeg(Stream stream)
        {
            var metaData = new MetaData();
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            if (data.Length < 4 || data[0] != JpegId.START || data[1] != JpegId.SOI)
                return metaData;
            int pos = 2;
            while (pos + 4 <= data.Length && data[pos] == JpegId.START)
            {
                int marker = data[pos + 1];
                if (marker == JpegId.SOS || marker == JpegId.EOI)
                    break;
                int length = (data[pos + 2] << 8) | data[pos + 3];
                if (marker == JpegId.EXIF && length > 14 && pos + 2 + length <= data.Length && Encoding.ASCII.GetString(data, pos + 4, 6) == "Exif\0\0")
                {
                    tiffStart = pos + 10;
                    tiffLength = length - 8;
                    littleEndian = data[tiffStart] == (byte)'I';
                    ReadDirectory(metaData, (int)UInt32At(4), 0);
                    break;
                }
                pos += 2 + length;
            }
            return metaData;
        }

        /// <summary>Reads one directory; kind is 0 for IFD0, else the ExifIFD tag that pointed to it.</summary>
        private void ReadDirectory(MetaData metaData, int offset, int kind)
        {
            if (offset < 8 || offset + 2 > tiffLength)
                return;
            int count = UInt16At(offset);
            for (int i = 0; i < count; i++)
            {
                int entry = offset + 2 + 12 * i;
                if (entry + 12 > tiffLength)
                    return;
                int tag = UInt16At(entry), format = UInt16At(entry + 2);
                int components = (int)UInt32At(entry + 4);
                if (format < 1 || format > (int)ExifTagFormat.NUM_FORMATS)
                    continue;
                int size = FormatSize[format] * components;
                int valueAt = size <= 4 ? entry + 8 : (int)UInt32At(entry + 8);
                if (size < 0 || valueAt + size > tiffLength)
                    continue;
                if (kind == 0 && (tag == (int)ExifIFD.Exif || tag == (int)ExifIFD.Gps))
                    ReadDirectory(metaData, (int)UInt32At(entry + 8), tag);
                else if (kind == 0 && tag == (int)ExifId.DateTime)
                    metaData.DateTime = TextAt(valueAt, size);
                else if (kind == (int)ExifIFD.Exif && tag == (int)ExifId.DateTimeOriginal)
                    metaData.DateTimeOriginal = TextAt(valueAt, size);
                else if (kind == (int)ExifIFD.Gps && tag == GpsLatitudeRefTag)
                    metaData.GpsLatitudeRef = TextAt(valueAt, size) == "S" ? ExifGpsLatitudeRef.South : TextAt(valueAt, size) == "N" ? ExifGpsLatitudeRef.North : ExifGpsLatitudeRef.Unknown;
                else if (kind == (int)ExifIFD.Gps && tag == GpsLongitudeRefTag)
                    metaData.GpsLongitudeRef = TextAt(valueAt, size) == "W" ? ExifGpsLongitudeRef.West : TextAt(valueAt, size) == "E" ? ExifGpsLongitudeRef.East : ExifGpsLongitudeRef.Unknown;
                else if (kind == (int)ExifIFD.Gps && (tag == GpsLatitudeTag || tag == GpsLongitudeTag) && format == (int)ExifTagFormat.URATIONAL && components == 3)
                {
                    var value = new double[3];
                    for (int k = 0; k < 3; k++)
                    {
                        uint denominator = UInt32At(valueAt + 8 * k + 4);
                        value[k] = denominator == 0 ? 0 : (double)UInt32At(valueAt + 8 * k) / denominator;
                    }
                    if (tag == GpsLatitudeTag)
                        metaData.GpsLatitude = value;
                    else
                        metaData.GpsLongitude = value;
                }
            }
        }

        private string TextAt(int offset, int size) => Encoding.ASCII.GetString(data, tiffStart + offset, size).TrimEnd('\0', ' ');

        private int UInt16At(int offset)
        {
            int at = tiffStart + offset;
            return littleEndian ? data[at] | (data[at + 1] << 8) : (data[at] << 8) | data[at + 1];
        }

        private uint UInt32At(int offset)
        {
            int at = tiffStart + offset;
            return littleEndian
                ? (uint)(data[at] | (data[at + 1] << 8) | (data[at + 2] << 16) | (data[at + 3] << 24))
                : (uint)((data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3]);
        }
    }
}
