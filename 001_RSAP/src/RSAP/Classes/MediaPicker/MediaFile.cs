/*
 * A photo or video taken or picked through IMedia. GetStream opens a new stream on every call, so
 * the file can be read more than once; MetaData holds the EXIF data when the picker read it (else
 * null, and the reader of the file reads it from the JPEG).
 */
using System;
using System.IO;
using RSAP.Classes.ExifData;

namespace RSAP.Classes.MediaPicker
{
    public class MediaFile : IDisposable
    {
        private Func<Stream> streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter, MetaData metaData = null)
        {
            Path = path;
            this.streamGetter = streamGetter;
            MetaData = metaData;
        }

        public string Path { get; }

        public MetaData MetaData { get; }

        public Stream GetStream()
        {
            if (streamGetter == null)
                throw new ObjectDisposedException(nameof(MediaFile));
            return streamGetter();
        }

        public void Dispose()
        {
            streamGetter = null;
        }
    }
}
