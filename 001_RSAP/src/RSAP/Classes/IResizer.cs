/*
 * Resizes image bytes to a width and height, and reads an image's dimensions.
 */
using Xamarin.Forms;

namespace RSAP.Classes
{
    public interface IResizer
    {
        byte[] ResizeImage(byte[] imageData, float width, float height);
        Size GetDimensionsFrom(byte[] bytes);
    }
}
