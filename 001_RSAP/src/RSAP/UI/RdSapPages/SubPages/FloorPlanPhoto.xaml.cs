/*
 * Captures one floor-plan sketch image from the camera or the photo library, writes its bytes into
 * a per-user folder and adds the image record to a FloorPlanData list on save. The FloorPlanData
 * constructor creates a new record and binds the page to it. The FloorPlanImage constructor only
 * displays an existing record and hides the add, select and save buttons. Both photo handlers hand
 * the chosen file to SaveImage, which uses the record's LocalFilePath as the folder name.
 * BtnSave_Clicked then appends the record and closes the page.
 */
using RSAP.Classes;
using RSAP.Classes.MediaPicker;
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorPlanPhoto : ContentPage
    {
        FloorPlanData.FloorPlanImage myImage;
        FloorPlanData myImageList;
        public FloorPlanPhoto(FloorPlanData value)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("FloorPlanPhoto");

            myImageList = value;

            // The filename is numbered by the current image count, so with two images already in
            // the list it becomes "Sketch - Image 2.jpg". LocalFilePath gets a fresh GUID string,
            // which later serves as the folder name for the stored file.
            myImage = new FloorPlanData.FloorPlanImage
            {
                Filename = "Sketch - Image " + myImageList.Images.Count.ToString() + ".jpg",
                LocalFilePath = Guid.NewGuid().ToString(),
                ImageType = FloorPlanData.FloorPlanImage.FloorPlanImageType.Sketch

            };
            BindingContext = myImage;
        }

        public FloorPlanPhoto(FloorPlanData.FloorPlanImage value)
        {
            InitializeComponent();

            BindingContext = value;

            BtnAddPhoto.IsVisible = false;
            BtnSave.IsVisible = false;
            BtnSelectPhoto.IsVisible = false;
        }

        private async void BtnAddPhoto_Clicked(object sender, EventArgs e)
        {
            if (!await PermissionCheck.CheckStoragePermission())
                return;
            if (!await PermissionCheck.CheckCameraPermission())
                return;
            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                await DisplayAlert("No Camera", ":( No camera available.", "OK");
                return;
            }

            // The camera's own copy goes into a directory named by the same GUID, with the
            // record's filename.
            var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                SaveToAlbum  = true,
                Location = null,
                Directory = myImage.LocalFilePath,
                Name = myImage.Filename
            });

            // The file is null if the user cancels. SaveImage then returns an empty string, so no
            // alert is shown.
            string picTest = SaveImage(file, myImage.LocalFilePath);

            if (!string.IsNullOrWhiteSpace(picTest))
                await DisplayAlert("Saving Picture", picTest, "ok");
        }

        private async void BtnSelectPhoto_Clicked(object sender, EventArgs e)
        {
            if (!await PermissionCheck.CheckStoragePermission())
                return;

            if (!await PermissionCheck.CheckPhotosPermission())
                return;
            if (!CrossMedia.Current.IsPickPhotoSupported)
                return;

            MediaFile file = await CrossMedia.Current.PickPhotoAsync(null);

            string picTest = SaveImage(file, myImage.LocalFilePath);

            if (!string.IsNullOrWhiteSpace(picTest))
                await DisplayAlert("Saving Picture", picTest, "ok");
        }

        public string SaveImage(MediaFile myMediaFile, string guid)
        {
            string error = "";

            // Returning here skips RefreshImage and SaveLocalUserDetails.
            if (myMediaFile == null)
                return "";


            byte[] mybytes;

            using (MemoryStream ms = new MemoryStream())
            {
                using (Stream mediaStream = myMediaFile.GetStream())
                    mediaStream.CopyTo(ms);
                mybytes = ms.ToArray();
            }

            char PCLSep = PCLStorage.PortablePath.DirectorySeparatorChar;

            // This builds a path such as LocalData, then the UserID, then Sketches, then the GUID,
            // joined with the PCLStorage separator.
            string mySavePath = "LocalData" + PCLSep + LocalData.Instance.LocalUserDetails.UserID.ToString() + PCLSep + "Sketches" + PCLSep + guid;

            // Save new image
            try
            {
                FileFunctions.SaveFile(mySavePath, myImage.Filename, mybytes, true);
            }
            catch (Exception FileSaveEx)
            {
                // A write failure becomes an alert message instead of an exception. The refresh
                // and the save of user details below still run.
                error = error + "Picture Error - " + FileSaveEx.Message + Environment.NewLine;
            }

            myImage.RefreshImage();

            LocalData.Instance.SaveLocalUserDetails();

            return error;
        }

        private void BtnSave_Clicked(object sender, EventArgs e)
        {
            // The record joins the list only here. Leaving the page another way keeps the list
            // unchanged, even if a file was already written.
            myImageList.Images.Add(myImage);
            Navigation.PopAsync();
        }
    }
}
