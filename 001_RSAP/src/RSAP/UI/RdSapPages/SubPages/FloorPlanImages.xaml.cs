/*
 * Shows a floor plan's images in a list and lets the user delete a local-only image, add a photo
 * on the FloorPlanPhoto page, or download the selected image from the floor plan web service.
 * SetupScreen must run before the page is shown, because it fills the data that downloads and
 * deletes use. A download starts at the button handler, which builds service request objects from
 * the selected list item and the stored floor plan. GetPicture then subscribes to the client's
 * completion event and starts the asynchronous call. The completion handler unsubscribes, clears
 * the busy indicator and moves to the main thread, where the image is exported on UWP or saved
 * locally and opened on other platforms.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP;
using RSAP.Classes;
using RSAP.Services;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorPlanImages : ContentPage
    {
        /// <summary>
        /// Replaced by SetupScreen; its LinkID and JobID go into download requests, and its Images
        /// collection is what delete edits.
        /// </summary>
        FloorPlanData myFloorPlanData = new FloorPlanData();
        PageViewModel MyViewModel = new PageViewModel();

        public FloorPlanImages()
        {
            InitializeComponent();
            Analytics.TrackEvent("FloorPlanImages");
        }
        public void SetupScreen(FloorPlanData value)
        {
            // The page binds to the view model rather than to the floor plan data itself.
            myFloorPlanData = MyViewModel.SetupModel<FloorPlanData>(value);
            BindingContext = MyViewModel;
        }
        public bool ScreenBusy
        {
            set
            {
                // The setter is also called from the service completion callback, which may run
                // off the UI thread, so the change is passed to the main thread.
                Device.BeginInvokeOnMainThread(() => {
                    myBusyIndicator.IsVisible = value;
                });
            }
        }

        void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            FloorPlanData.FloorPlanImage myFloorPic = (FloorPlanData.FloorPlanImage)e.Item;

            // Uploaded images cannot be deleted here; delete is only enabled for images that exist
            // only locally.
            BtnDeleteImage.IsEnabled = !myFloorPic.IsUploaded;
            if (Device.RuntimePlatform == "UWP")
            {
                BtnDownloadImage.IsVisible = true;
            }
            else
            {
                // The extension is taken from the last dot and lower-cased, so "Plan.JPG" gives
                // ".jpg" and shows the button, while "plan.pdf" hides it.
                string ext = myFloorPic.Filename.Substring(myFloorPic.Filename.LastIndexOf(".")).ToLower();//ext/type
                BtnDownloadImage.IsVisible = ext == ".jpg" || ext == ".png";
            }
        }

        private void BtnDownloadImage_Clicked(object sender, EventArgs e)
        {
            // Uses the current list selection; if nothing is selected, nothing happens.
            FloorPlanData.FloorPlanImage myFloorPic = (FloorPlanData.FloorPlanImage)ItemsListView.SelectedItem;

            if (myFloorPic != null)
            {
                FloorPlansSvc.ThirdPartyDetails myThirdParty = new FloorPlansSvc.ThirdPartyDetails
                {
                    UserID = LocalData.Instance.CurrentLocalUser.UserID,
                    SoftwareType = 1
                };

                FloorPlansSvc.FloorPlanBaseData myFloorPlanData = new FloorPlansSvc.FloorPlanBaseData
                {
                    UserDetails = myThirdParty,
                    LinkID = this.myFloorPlanData.LinkID
                };

                FloorPlansSvc.FloorPlanImage myImage = new FloorPlansSvc.FloorPlanImage
                {
                    Filename = myFloorPic.Filename,
                    ImageID = myFloorPic.ImageID,
                    JobID = this.myFloorPlanData.JobID,
                    ImageType = FloorPlansService.ConvertType(myFloorPic.ImageType)
                };
                GetPicture(myFloorPlanData, myImage);
            }
        }
        private async void BtnAddImage_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RdSapPages.SubPages.FloorPlanPhoto(myFloorPlanData));
        }
        public void GetPicture(FloorPlansSvc.FloorPlanBaseData floorPlanData, FloorPlansSvc.FloorPlanImage floorPlanImage)
        {
            // When offline, it returns with no busy indicator and no message.
            if (!SharedFunctions.IsOnline()) return;
            try
            {
                // Removing before adding leaves one subscription, so repeated downloads do not run
                // the handler more than once per completion.
                FloorPlansService.Instance.ServiceClient.DownloadImageCompleted -= new EventHandler<FloorPlansSvc.DownloadImageCompletedEventArgs>(ServiceClient_DownloadImageCompleted);
                FloorPlansService.Instance.ServiceClient.DownloadImageCompleted += new EventHandler<FloorPlansSvc.DownloadImageCompletedEventArgs>(ServiceClient_DownloadImageCompleted);
                FloorPlansService.Instance.ServiceClient.DownloadImageAsync(floorPlanData, floorPlanImage, FloorPlansService.MySecurity);
                ScreenBusy = true;
            }
            catch (Exception ex)
            {
                // A failed start removes the handler so it is not left attached.
                FloorPlansService.Instance.ServiceClient.DownloadImageCompleted -= new EventHandler<FloorPlansSvc.DownloadImageCompletedEventArgs>(ServiceClient_DownloadImageCompleted);
                Crashes.TrackError(ex);
            }
        }
        private void ServiceClient_DownloadImageCompleted(object sender, FloorPlansSvc.DownloadImageCompletedEventArgs e)
        {
            ScreenBusy = false;
            // Unsubscribes on every completion; the next GetPicture subscribes again.
            FloorPlansService.Instance.ServiceClient.DownloadImageCompleted -= new EventHandler<FloorPlansSvc.DownloadImageCompletedEventArgs>(ServiceClient_DownloadImageCompleted);
            Device.BeginInvokeOnMainThread(() =>
            {
                PorcessDownloadImage(e);
            });
        }
        private async void PorcessDownloadImage(FloorPlansSvc.DownloadImageCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                // A cancelled call with no error shows an empty message.
                await DisplayAlert("Error Downloading Picture", e.Error?.Message ?? string.Empty, "Ok");
                return;
            }
            if (e.Result.Success)
            {
                // Only the first returned image is used, and its extension keeps its original
                // case.
                FloorPlansSvc.FloorPlanImageData myImage = e.Result.ImageData[0];
                string ext = myImage.ImageName.Substring(myImage.ImageName.LastIndexOf("."));
                if (Device.RuntimePlatform == "UWP")
                {
                    ResultClass myResult = await DependencyService.Get<IFileExport>().ExportFile(myImage.ImageData, ext);
                }
                else //IOS,Android
                {                    
                    FloorPlanData.FloorPlanImage myLocalImage = (FloorPlanData.FloorPlanImage)ItemsListView.SelectedItem;

                    // A GUID folder name is stored on the item the first time, so later downloads
                    // of the same image go to the same folder, e.g.
                    // LocalData/<UserID>/Sketches/<guid>.
                    if (string.IsNullOrWhiteSpace(myLocalImage.LocalFilePath)) myLocalImage.LocalFilePath = Guid.NewGuid().ToString();
                    char delimiter = PCLStorage.PortablePath.DirectorySeparatorChar;
                    string path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Sketches" + delimiter + myLocalImage.LocalFilePath;
                    FileFunctions.SaveFile(path, myImage.ImageName, myImage.ImageData, true);

                    // Opens the photo page for this single image, whereas the Add button passes
                    // the whole floor plan.
                    await Navigation.PushAsync(new RdSapPages.SubPages.FloorPlanPhoto(myLocalImage));
                }
            }
            else
            {
                await DisplayAlert("Error Downloading Picture", e.Result.Details, "Ok");
            }
        }

        private void BtnDeleteImage_Clicked(object sender, EventArgs e)
        {
            FloorPlanData.FloorPlanImage myFloorPlanPic = (FloorPlanData.FloorPlanImage)ItemsListView.SelectedItem;
            // Removes the image from the bound collection.
            myFloorPlanData.Images.Remove(myFloorPlanPic);
        }
    }
}
