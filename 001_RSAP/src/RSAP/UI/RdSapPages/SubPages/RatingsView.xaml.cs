/*
 * Modal page that shows an image supplied as base64 text and can save it through a platform
 * picture service. Call SetImage before saving, because saving decodes the stored string again.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RatingsView : ContentPage
    {
        private string _imageData;
        private Survey_Class _survey;

        public RatingsView(Survey_Class survey)
        {
            InitializeComponent();
            _survey = survey;
        }

        public void SetImage(string imageData)
        {
            _imageData = imageData;

            var imageBytes = Convert.FromBase64String(imageData);
            // The factory opens a new stream over the same bytes on each call, so the image source
            // can read it more than once.
            MyImage.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(imageBytes));
        }

        private void BtnClose_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        private void BtnSave_OnClicked(object sender, EventArgs e)
        {
            // The file name is the survey's RdSap ID when positive; otherwise, for example with ID
            // 0, a new random GUID is used.
            var name = _survey.General.RdSapID > 0 ? _survey.General.RdSapID.ToString() : Guid.NewGuid().ToString();
            var imageBytes = Convert.FromBase64String(_imageData);
            DependencyService.Get<IPicture>().SavePictureToDisk(name, imageBytes);
        }
    }
}
