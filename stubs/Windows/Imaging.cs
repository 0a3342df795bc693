// Stand-in for Windows.Graphics.Imaging (BitmapDecoder, BitmapEncoder: PNG) and
// Windows.UI.Xaml.Media.Imaging.WriteableBitmap: images decoded and encoded with SkiaSharp, pixels
// kept as BGRA8 bytes as on Windows.
using System;
using System.Threading.Tasks;
using SkiaSharp;
using Windows.Storage.Streams;

namespace Windows.Graphics.Imaging
{
    public enum BitmapPixelFormat { Bgra8 = 87 }

    public enum BitmapAlphaMode { Premultiplied, Straight }

    public sealed class BitmapDecoder
    {
        public uint PixelWidth { get; private set; }
        public uint PixelHeight { get; private set; }

        public static Task<BitmapDecoder> CreateAsync(IRandomAccessStream stream)
        {
            using var codec = SKCodec.Create(new SKMemoryStream(((InMemoryRandomAccessStream)stream).Stream.ToArray()))
                ?? throw new ArgumentException("The component cannot be found. (not an image)");
            return Task.FromResult(new BitmapDecoder { PixelWidth = (uint)codec.Info.Width, PixelHeight = (uint)codec.Info.Height });
        }
    }

    public sealed class BitmapEncoder
    {
        public static Guid PngEncoderId { get; } = new Guid("27949969-876a-41d7-9447-568f6a35a4dc");

        private InMemoryRandomAccessStream _stream;
        private SKImageInfo _info;
        private byte[] _pixels;

        public static Task<BitmapEncoder> CreateAsync(Guid encoderId, IRandomAccessStream stream) =>
            Task.FromResult(new BitmapEncoder { _stream = (InMemoryRandomAccessStream)stream });

        public void SetPixelData(BitmapPixelFormat pixelFormat, BitmapAlphaMode alphaMode, uint width, uint height, double dpiX, double dpiY, byte[] pixels)
        {
            _info = new SKImageInfo((int)width, (int)height, SKColorType.Bgra8888, alphaMode == BitmapAlphaMode.Straight ? SKAlphaType.Unpremul : SKAlphaType.Premul);
            _pixels = pixels;
        }

        public Task FlushAsync()
        {
            using var bitmap = new SKBitmap(_info);
            global::System.Runtime.InteropServices.Marshal.Copy(_pixels, 0, bitmap.GetPixels(), Math.Min(_pixels.Length, bitmap.ByteCount));
            using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
            data.SaveTo(_stream.Stream);
            return Task.CompletedTask;
        }
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    using global::System.Runtime.InteropServices.WindowsRuntime;

    public sealed class WriteableBitmap
    {
        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            PixelBuffer = new byte[pixelWidth * pixelHeight * 4].AsBuffer();
        }

        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }
        public IBuffer PixelBuffer { get; private set; }

        /// <summary>Decodes the image in the stream into BGRA8 (premultiplied) pixels, as Windows does.</summary>
        public Task SetSourceAsync(IRandomAccessStream streamSource)
        {
            using var decoded = SKBitmap.Decode(((InMemoryRandomAccessStream)streamSource).Stream.ToArray());
            using var bitmap = decoded.Copy(SKColorType.Bgra8888);
            PixelWidth = bitmap.Width;
            PixelHeight = bitmap.Height;
            PixelBuffer = bitmap.Bytes.AsBuffer();
            return Task.CompletedTask;
        }
    }
}
