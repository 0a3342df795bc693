/*
 * Builds a grid of photo thumbnails for a survey section and previews a chosen photo with its
 * notes. Load adds one auto-height row and one ImageButton per entry in SectionPictures. A click
 * stores an index read from the button's BindingContext in FocusedPictureIndex, which the preview,
 * notes and removal code share.
 */
using RSAP.MyEnums;
using static RSAP.MyEnums.PhotoEnums;
using RSAP.RdSAP;
using RSAP.Classes;
using static RSAP.Classes.ImageHelper;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages.Shared
{
    public partial class RdMultiPhoto : ContentPage
    {
        private void Load()
        {
            foreach (var LocalPhoto in SectionPictures)
            {
                AddNewPhotoToSectionCollection(LocalPhoto);
            }
            OnPropertyChanged("GrdPhotoCollection");

        }

        private void ImagePreviewOnClicked(object sender, EventArgs e)
        {
            try
            {
                // The clicked element's BindingContext is unboxed to int, so a null or non-int
                // context throws; the catch then disables the notes and delete controls and shows
                // an alert.
                FocusedPictureIndex =(int)((Xamarin.Forms.VisualElement)sender).BindingContext;

                MyImage.Source = CurrentImage.LoadImageStream();

                grdMainImage.IsVisible = CurrentImage != null;

                txtNotes.Text = SectionPictures[FocusedPictureIndex].picture.Notes;
                txtNotes.IsEnabled = true;
                BtnSaveNotes.IsEnabled = true;
                BtnDeleteImage.IsEnabled = true;
                BtnEditImage.IsVisible = SharedFunctions.OnPlatform(true, true, false);



            }
            catch (Exception ex)
            {
                txtNotes.IsEnabled = false;
                BtnSaveNotes.IsEnabled = false;
                BtnDeleteImage.IsEnabled = false;
                DisplayAlert("Photo", "Unable to display the selected photo: " + ex.Message, "OK");
            }
            // These notifications are raised after both the success and the failure path.
            OnPropertyChanged("txtNotes");
            OnPropertyChanged("BtnSaveNotes");
            OnPropertyChanged("BtnDeleteImage");
            OnPropertyChanged("BtnEditImage");
            OnPropertyChanged("CurrentImage");
            OnPropertyChanged("myImage");
        }
        private void AddNewPhotoToSectionCollection(ImageDetailsAndPicture photo)
        {
            // The new row's index equals the row count before adding, so the first photo goes in
            // row 0 and the second in row 1.
            var newRowToAdd = GrdPhotoCollection.RowDefinitions.Count;

            GrdPhotoCollection.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            var PhotoButton = new ImageButton
            {
                Source = photo.imageDetails.myImage,
                Aspect = Aspect.AspectFit,
                BorderWidth = 4,
                Margin = new Thickness(0,0,0,5),
                Rotation = 0
            };

            PhotoButton.Clicked += ImagePreviewOnClicked;
            Grid.SetRow(PhotoButton, newRowToAdd);
            GrdPhotoCollection.Children.Add(PhotoButton);
            GetStatusImage(PhotoButton, photo.imageDetails.myImageName);
            OnPropertyChanged("GrdPhotoCollection");


        }
        /// <summary>
        /// Both the RdSapID and the survey GUID must match for a photo to count as part of the
        /// current survey.
        /// </summary>
        private bool DoesThePhotoBelongToTheCurrentSurvey(LocalPictures k) => k.RDSAPID == CurrentSurvey.General.RdSapID && k.SurveyGUID == CurrentSurvey.Info.GUID;

        private void RemovePhotoAtCurrentIndex()
        {
            // Only the child view is removed, and the row definitions stay, so the remaining
            // children keep their row numbers.
            this.GrdPhotoCollection.Children.RemoveAt(FocusedPictureIndex);
        }

        /// <summary>
        /// Pairs a photo's sync status with the thumbnail button that shows it.
        /// </summary>
        struct FrameStatusObject
        {
            public ImageSyncStatus status;
            public ImageButton button;

        }
    }
}
