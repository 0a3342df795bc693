using System;
using System.CodeDom.Compiler;
using System.Linq;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubPages.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoControl : ContentView
    {
        public event EventHandler MultiPhotoClosed;
        public ImageHelper imageHelper;
        public PhotoEnums.ImageSyncStatus CurrentStatus;

        private LocalPictures myLocalPictures { get; set; }
        public Survey_Class CurrentSurvey { get; set; }
        public string Name { get; set; }
        public string Tag { get; set; }
        public string GUID { get; set; }

        public PhotoControl(Survey_Class currentSurvey, string name, string tag)
        {
            InitializeComponent();

            BindingContext = this;

            //Get the current survey
            CurrentSurvey = currentSurvey;

            //Get the name of the picture set
            Name = name;

            //Get the location and report number of the survey etc (0001)
            Tag = tag;

            if (CurrentSurvey.Info.GUID == null)
                return;
            //Load previously stored images from the device if there are any
            LoadDevicePictures();

            GUID = CurrentSurvey.Info.GUID;

            imageHelper = new ImageHelper(Tag, GUID);
            imageHelper.LoadLocalImages();

            CurrentStatus = PhotoEnums.ImageSyncStatus.NoStatus;

            LaunchSyncTimer();
            SetCurrentImage();
        }

        private void LaunchSyncTimer()
        {
            if (SharedFunctions.IsOnline())
                Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                {
                    if (IsVisible)
                        CheckImageStatus();
                    if (CurrentStatus == PhotoEnums.ImageSyncStatus.NoImages || CurrentStatus == PhotoEnums.ImageSyncStatus.IsSynced)
                        return false;
                    return true;
                });
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            //Navigate to the multipage photo viewer and pass the survey object, pictureset name and location tag
            var multiPage = new RdMultiPhoto(CurrentSurvey, Name, Tag);

            //Subscribe to return messaging
            multiPage.Disappearing += Multipage_Disappearing;

            //Launch the form
            Navigation.PushAsync(multiPage);
        }

        private void Multipage_Disappearing(object sender, EventArgs e)
        {
            //Unsubscribe to multipage page
            var page = sender as RdMultiPhoto;
            page.Disappearing -= Multipage_Disappearing;

            //Reset status so label blinks again if there are new pictures to sync
            CurrentStatus = PhotoEnums.ImageSyncStatus.NoStatus;
            LaunchSyncTimer();

            //Fire closed event so containing page is informed that the multi-page camera has been closed
            MultiPhotoClosed?.Invoke(this, null);
        }

        private void CheckImageStatus()
        {
            //Check status i.e. are there new images to be uploaded etc
            var status = UploadData.Instance.CheckMultipleImageStatus(CurrentSurvey.General.RdSapID, Tag, GUID);

            //If the status is the same as the last check simply return
            if (CurrentStatus == status)
                return;

            //A change has been detected so now we need to update the UI
            CurrentStatus = status;

            //Update image
            SetCurrentImage();

            //Start the sync process required
            if (CurrentStatus == PhotoEnums.ImageSyncStatus.IsDownloading || CurrentStatus == PhotoEnums.ImageSyncStatus.IsUploading || CurrentStatus == PhotoEnums.ImageSyncStatus.IsUploadingAndDownloading)
                UploadData.Instance.ProcessAll();
        }

        private void SetCurrentImage()
        {
            switch (CurrentStatus)
            {
                case PhotoEnums.ImageSyncStatus.IsUploading:
                    //Show Upload image
                    ImgCamera.Source = ImageSource.FromFile("Images//cameraimage64Up.png");
                    break;
                case PhotoEnums.ImageSyncStatus.IsDownloading:
                    //Show Download image
                    ImgCamera.Source = ImageSource.FromFile("Images//cameraimage64Down.png");
                    break;
                case PhotoEnums.ImageSyncStatus.IsUploadingAndDownloading:
                    //Show Upload and Download image
                    ImgCamera.Source = ImageSource.FromFile("Images//cameraimage64UpDown.png");
                    break;
                case PhotoEnums.ImageSyncStatus.IsSynced:
                    //Show standard blue camera with a tick
                    ImgCamera.Source = ImageSource.FromFile("Images//cameraimage64Tick.png");
                    break;
                default:
                    //Show standard blue camera
                    ImgCamera.Source = ImageSource.FromFile("Images//cameraimage64.png");
                    break;
            }
        }

        private void LoadDevicePictures()
        {
            if (string.IsNullOrEmpty(CurrentSurvey.Info.GUID))
            {
                CurrentSurvey.Info.GUID = Guid.NewGuid().ToString();
            }

            myLocalPictures = LocalData.Instance.LocalUserDetails.DeviceImages
                .Where(b => b.SurveyGUID == CurrentSurvey.Info.GUID || b.RDSAPID > 0 && b.RDSAPID.Equals(CurrentSurvey.General.RdSapID)).FirstOrDefault();

            if (myLocalPictures == null)
            {
                myLocalPictures = new LocalPictures { SurveyGUID = CurrentSurvey.Info.GUID, RDSAPID = CurrentSurvey.General.RdSapID };
                LocalData.Instance.LocalUserDetails.DeviceImages.Add(myLocalPictures);
            }
            else if (string.IsNullOrWhiteSpace(myLocalPictures.SurveyGUID))
            {
                myLocalPictures.SurveyGUID = CurrentSurvey.Info.GUID;
            }

            // need to just make sure the right Survey GUID has been created since the above suits the summary item file (which may or may not be downloaded when displaying list)
            if (!myLocalPictures.SurveyGUID.Equals(CurrentSurvey.Info.GUID))
            {
                CurrentSurvey.Info.GUID = myLocalPictures.SurveyGUID;
                CurrentSurvey.Info.GUID = myLocalPictures.SurveyGUID;
            }
            myLocalPictures.surveyRef = CurrentSurvey.General.CustomerReference1;
        }
    }
}
