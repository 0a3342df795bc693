/*
 * The app's IResizer, with SkiaSharp: resizes image bytes to a width and height (as JPEG), and
 * reads an image's dimensions. Bytes that are no image throw (resize) or give Size.Zero.
 */
using SkiaSharp;
using Xamarin.Forms;

[assembly: Dependency(typeof(RSAP.Classes.Resizer))]
namespace RSAP.Classes
{
    public class Resizer : IResizer
    {
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (SKBitmap original = SKBitmap.Decode(imageData))
            using (SKBitmap resized = original.Resize(new SKImageInfo((int)width, (int)height), new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear)))
            using (SKImage image = SKImage.FromBitmap(resized))
            using (SKData data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
                return data.ToArray();
        }

        public Size GetDimensionsFrom(byte[] bytes)
        {
            using (SKCodec codec = SKCodec.Create(new SKMemoryStream(bytes)))
                return codec == null ? Size.Zero : new Size(codec.Info.Width, codec.Info.Height);
        }
    }
}
