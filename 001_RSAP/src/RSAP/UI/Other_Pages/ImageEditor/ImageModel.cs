/*
 * Loads the given ImageDetails' image stream once, at construction, into a settable ImageSource.
 */
using RSAP.Classes;
using Xamarin.Forms;

namespace RSAP.UI.Other_Pages.ImageEditor
{
    public class ImageModel
    {
        public ImageModel(ImageDetails currentImageDetails)
        {
            LoadImage(ref currentImageDetails);
        }

        public ImageSource Image { get; set; }
        private void LoadImage(ref ImageDetails currentImageDetails)
        {
            Image = currentImageDetails.LoadImageStream();
        }
    }
}
