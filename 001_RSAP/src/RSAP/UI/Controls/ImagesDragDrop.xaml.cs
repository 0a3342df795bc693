/*
 * Takes image bytes from a drop target and saves each one through ImageHelper. It adds the picture
 * to the shared local list only if no picture of that type is there yet, then saves local user
 * details.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImagesDragDrop : ContentPage
    {
        public Survey_Class CurrentSurvey;
        ImageHelper _imageHelper;
        ContentPage PhotoPage;
        LocalPictures myLocalPictures;
        public ImagesDragDrop(Survey_Class currentSurvey, ContentPage photoPage, LocalPictures localPictures)
        {
            InitializeComponent();

            CurrentSurvey = currentSurvey;

            PhotoPage = photoPage;

            myLocalPictures = localPictures;
        }

        //Called from the drop target.
        public void ImageDropped(byte[] bytes, string path, string guid, Picture picture, string imageType)
        {
            picture.IsUploaded = false;
            // Each drop makes a new helper keyed by image type and guid, and the field keeps only
            // the latest one.
            _imageHelper = new ImageHelper(imageType, guid);
            _imageHelper.SaveImage(bytes,picture);
            // Keeps at most one listed picture per type. If a second image of the same type is
            // dropped, it is still saved but not added to the list.
            Picture matchingPicture = myLocalPictures.Pictures
                .Where(b => b.ImageType.Equals(imageType)).FirstOrDefault();

            if (matchingPicture == null)
                myLocalPictures.Pictures.Add(picture);

            // Runs after every drop, whether or not the list changed.
            LocalData.Instance.SaveLocalUserDetails();

        }

        public void CloseMe()
        {
            Navigation.PopModalAsync();
        }

        public void OSA15()
        {
            if(Device.RuntimePlatform=="UWP")
            {
            }

        }

        public void LoadImage(string imageType)
        {
        }

    }
}
