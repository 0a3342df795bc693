/*
 * Shows and manages one survey section's photos: a thumbnail grid, a large view of the focused
 * photo with notes, and buttons to take, pick, edit, export or download photos. The constructor
 * ties the survey to a stored LocalPictures record and loads local images through ImageHelper into
 * SectionPictures, pairing each with a Picture record. It then builds the thumbnails and focuses
 * the first photo. SectionPictures and the grid's children are kept in the same order, so
 * FocusedPictureIndex selects a photo, its notes and its thumbnail. Thumbnails still waiting on a
 * status sit in unsyncedImageNames, which a 500 ms timer polls while online. Most UI work is
 * queued onto the main thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using RSAP.Classes;
using RSAP.Classes.MediaPicker;
using RSAP.UI.Other_Pages.ImageEditor;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdMultiPhoto : ContentPage
    {
        #region old vars from RDImage
        /// <summary>
        /// Position of the shown photo in SectionPictures; it is also used as the child index of
        /// that photo's thumbnail in GrdPhotoCollection.
        /// </summary>
        int FocusedPictureIndex;
        /// <summary>
        /// Each entry pairs an ImageDetails with its Picture record in myLocalPictures; thumbnails
        /// are added in this list's order.
        /// </summary>
        List<ImageHelper.ImageDetailsAndPicture> SectionPictures;
        string ImageDescriptor;
        string Name;
        readonly ActionHistory Actions = new ActionHistory();
        ImageHelper imageHelper;
        RdSAP.Survey_Class CurrentSurvey;
        /// <summary>
        /// Thumbnails waiting on a status, keyed by image name; the timer in SetupTimers drains
        /// this and redisplays what remains.
        /// </summary>
        Dictionary<string, FrameStatusObject> unsyncedImageNames = new Dictionary<string, FrameStatusObject>();
        /// <summary>
        /// Gets currently selected image.
        /// </summary>
        public ImageDetails CurrentImage => SectionPictures.Any() ? SectionPictures[FocusedPictureIndex]?.imageDetails : null;


        #endregion

        /// <summary>
        /// Stored photo record set for this survey, found or created in LoadDevicePictures; new
        /// Picture records are appended to its Pictures list.
        /// </summary>
        private LocalPictures myLocalPictures;

        /// <summary>
        /// The order of calls matters: LoadDevicePictures settles the survey GUID and
        /// myLocalPictures before ImageHelper is built with that GUID and before CheckLocalImages
        /// looks up Picture records, and Update and the grid need SectionPictures filled first.
        /// With no pictures, no photo is focused and BindingContext is not set here.
        /// </summary>
        public RdMultiPhoto(RdSAP.Survey_Class currentSurvey, string name, string filename)
        {
            InitializeComponent();
            Actions.AddAction(".ctor");
            Analytics.TrackEvent("RdMultiPhoto");
            CurrentSurvey = currentSurvey;
            Name = name;
            ImageDescriptor = filename;
            Title = name;
            SectionPictures = new List<ImageHelper.ImageDetailsAndPicture>();
            PermissionCheck.CheckStoragePermission();
            PermissionCheck.CheckPhotosPermission();
            LoadDevicePictures();
            //Setup new ImageHelper
            imageHelper = new ImageHelper(ImageDescriptor,CurrentSurvey.Info.GUID);            
            imageHelper.LoadLocalImages();
            CheckLocalImages();
            Update();
            AddPhotosToSelectionGrid();
            SetupTimers();           
            if (SectionPictures.Any())
            {
                SetCurrentFocusedPhoto(0);//This sets the first picture(if it exists)
                BindingContext = CurrentImage;
                BtnSave.IsVisible = SharedFunctions.OnPlatform(CurrentImage?.ShowSaveButton ?? false, CurrentImage?.ShowSaveButton ?? false, false);
                Actions.RemoveAction(".ctor");
            }
        }

        private bool ForceTimerStop = false;
        private bool TimerActive = false;
        private int TimerCount = 0;
        /// <summary>
        /// Starts a 500 ms main-thread timer unless offline. When TimerCount is 0, that is on every
        /// fourth tick or about every 2 seconds, it moves all pending entries to a local dictionary
        /// and calls GetStatusImage again for each; entries that GetStatusImage puts back stay
        /// pending, and if none come back the timer ends. On the other ticks each pending button is
        /// refreshed with SetStatusbutton. Setting ForceTimerStop ends the timer at its next tick.
        /// </summary>
        void SetupTimers()
        {
            if (!SharedFunctions.IsOnline())
                return;
            ForceTimerStop = false;

            Device.BeginInvokeOnMainThread(() =>
            {
                if (!TimerActive)
                {
                    TimerCount = 0;
                    Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                    {
                        if (ForceTimerStop)
                        {
                            TimerActive = false;
                            return false;
                        }
                        else
                        {
                            if(TimerCount == 0)
                            {
                                // The swap lets GetStatusImage add entries to the new dictionary
                                // while the old one is enumerated; adding to a Dictionary inside
                                // its own foreach would throw.
                                Dictionary<string, FrameStatusObject> Temp = unsyncedImageNames;
                                unsyncedImageNames = new Dictionary<string, FrameStatusObject>();
                                foreach(KeyValuePair<string, FrameStatusObject> pair in Temp)
                                {
                                    GetStatusImage(pair.Value.button, pair.Key);
                                }

                                if(!unsyncedImageNames.Any())
                                {
                                    TimerActive = false;//We may have added new ones during the loop
                                    return false;
                                }
                            }
                            
                            foreach (KeyValuePair<string, FrameStatusObject> pair in unsyncedImageNames)
                            {
                                SetStatusbutton(pair.Value);
                            }
                            // Counts 0, 1, 2, 3 and then back to 0, so the status recheck above
                            // runs on one tick in four.
                            TimerCount = TimerCount >= 3 ? 0 : TimerCount + 1;
                            return true;
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Flags each section picture for download when UploadData's DownloadListClean holds an
        /// entry with this survey's GUID and the picture's image name; with a null or empty list
        /// the flags are left as they are.
        /// </summary>
        void Update()
        {
            if (UploadData.Instance.DownloadListClean != null && UploadData.Instance.DownloadListClean.Any())
            {
                foreach (var pic in SectionPictures)
                    pic.imageDetails.ToDownload = UploadData.Instance.DownloadListClean.Where(b => b.GUID == CurrentSurvey.Info.GUID && b.Name == pic.imageDetails.myImageName).FirstOrDefault() != null;
            }

        }

        #region INotifyPropertyChange

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (propertyName == nameof(CurrentImage) || propertyName == nameof(ImageDetails.ToDownload))
            {
                // True when an image is focused.
                var currentImageNull = CurrentImage != null;
                var convertToDownload = currentImageNull && CurrentImage.ToDownload;

                bvDLImage.IsVisible = convertToDownload;
                IDLImage.IsVisible = convertToDownload;
                BtnUpdate.IsVisible = convertToDownload;
            }
           
            
            base.OnPropertyChanged(propertyName);
        }

        #endregion

        #region LocalPictures File

        /// <summary>
        /// Loads current LocalPictures device stored file, if not present, creates new empty dataset.
        /// It also sets the same GUID for the currently openned survey(key field).
        /// </summary>
        private void LoadDevicePictures()
        {
            Actions.AddAction(nameof(LoadDevicePictures));

            // A GUID is generated first so that the lookup below and any new record have a
            // non-empty key.
            if (string.IsNullOrEmpty(CurrentSurvey.Info.GUID))
            {
                CurrentSurvey.Info.GUID = Guid.NewGuid().ToString();
            }

            // A stored record matches on survey GUID, or on a positive RDSAPID equal to the
            // survey's RdSapID; the first match wins.
            myLocalPictures = LocalData.Instance.LocalUserDetails.DeviceImages.Where(p => p.SurveyGUID == CurrentSurvey.Info.GUID || (p.RDSAPID > 0 && p.RDSAPID.Equals(CurrentSurvey.General.RdSapID))).FirstOrDefault();

            if (myLocalPictures == null)
            {
                myLocalPictures = new LocalPictures { SurveyGUID = CurrentSurvey.Info.GUID, RDSAPID = CurrentSurvey.General.RdSapID };
                LocalData.Instance.LocalUserDetails.DeviceImages.Add(myLocalPictures);
            }
            else if (String.IsNullOrWhiteSpace(myLocalPictures.SurveyGUID))
            {
                myLocalPictures.SurveyGUID = CurrentSurvey.Info.GUID;
            }

            // When the record was matched by RdSapID under another GUID, the survey adopts the
            // record's GUID. Example: a survey with GUID "A" and a record with GUID "B" and the
            // same RdSapID leave the survey with "B", which ImageHelper then uses.
            if(!myLocalPictures.SurveyGUID.Equals(CurrentSurvey.Info.GUID))
            {
                CurrentSurvey.Info.GUID = myLocalPictures.SurveyGUID;
            }

            // The record's surveyRef is refreshed from the survey's CustomerReference1 on every
            // load.
            myLocalPictures.surveyRef = CurrentSurvey.General.CustomerReference1;
            Actions.RemoveAction(nameof(LoadDevicePictures));
        }
        #endregion

        #region SetCurrentFocusedPhoto / AddPhotosToSelectionGrid / AddNewPhotoToSectionCollection
        /// <summary>
        /// Sets the Current focused photo to the one specified by index param.
        /// It requires for the index to exist.
        /// </summary>
        /// <param name="index"></param>
        private void SetCurrentFocusedPhoto(int index)
        {
            Actions.AddAction(nameof(SetCurrentFocusedPhoto));
            // Everything below runs later on the main thread, so callers return before the photo
            // is focused. An index with no picture makes CurrentImage throw inside the try; the
            // catch drops the exception, and FocusedPictureIndex keeps the new value.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    FocusedPictureIndex = index;
                    // The capture time shown is taken from the Picture record's DateTaken.
                    CurrentImage.myCaptureTime = SectionPictures[FocusedPictureIndex].picture.DateTaken;
                    BindingContext = CurrentImage;
                    MyImage.Source = CurrentImage.LoadImageStream();
                    grdMainImage.IsVisible = CurrentImage != null;
                    txtNotes.Text = SectionPictures[FocusedPictureIndex].picture.Notes;
                    txtNotes.IsEnabled = true;
                    BtnSaveNotes.IsEnabled = true;
                    BtnDeleteImage.IsEnabled = true;
                    BtnEditImage.IsVisible = SharedFunctions.OnPlatform(true, true, false);
                }
                catch (Exception) { }
                OnPropertyChanged(nameof(txtNotes));
                OnPropertyChanged(nameof(BtnSaveNotes));
                OnPropertyChanged(nameof(BtnDeleteImage));
                OnPropertyChanged(nameof(BtnEditImage));
                // Raising CurrentImage runs the OnPropertyChanged override, which updates the
                // download views for the newly focused photo.
                OnPropertyChanged(nameof(CurrentImage));
                OnPropertyChanged(nameof(MyImage));
                
            });
            Actions.RemoveAction(nameof(SetCurrentFocusedPhoto));
        }

        void AddPhotosToSelectionGrid()
        {
            Actions.AddAction(nameof(AddPhotosToSelectionGrid));
            // Rows, children and pending statuses are cleared at once, but the thumbnails are
            // rebuilt later on the main thread, one per SectionPictures entry in list order.
            GrdPhotoCollection.Children.Clear();
            GrdPhotoCollection.RowDefinitions.Clear();
            unsyncedImageNames.Clear();
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var photo in SectionPictures)
                {
                    AddNewPhotoToSectionCollection(photo);
                }
                OnPropertyChanged(nameof(GrdPhotoCollection));
            });
            Actions.RemoveAction(nameof(AddPhotosToSelectionGrid));
        }

        private void AddNewPhotoToSectionCollection(ImageHelper.ImageDetailsAndPicture photo)
        {
            Actions.AddAction(nameof(AddNewPhotoToSectionCollection));
            Device.BeginInvokeOnMainThread(() =>
            {
                // The new row index is the current row count, so the third thumbnail added lands
                // in row 2 and rows line up with SectionPictures positions.
                var index = GrdPhotoCollection.RowDefinitions.Count;
                GrdPhotoCollection.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var thumbnailPreview = new ImageButton
                {
                    Source = photo.imageDetails.myImage,
                    Aspect = Aspect.AspectFit,
                    Margin = new Thickness(0, 0, 0, 5),
                    BorderWidth = 4,
                    Rotation = 0
                };
                // ImagePreviewOnClicked finds the photo by comparing this button's Source with
                // myImage by reference, so Source must be that same object.
                thumbnailPreview.Clicked += ImagePreviewOnClicked;
                Grid.SetRow(thumbnailPreview, index);
                GrdPhotoCollection.Children.Add(thumbnailPreview);

                GetStatusImage(thumbnailPreview, photo.imageDetails.myImageName);

                OnPropertyChanged(nameof(GrdPhotoCollection));
            });
            Actions.RemoveAction(nameof(AddNewPhotoToSectionCollection));
        }

        private void ImagePreviewOnClicked(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(ImagePreviewOnClicked));
            if (!(sender is ImageButton control)) return;
            // The image source is matched by reference to locate the photo; if none matches,
            // FirstOrDefault gives null and IndexOf returns -1.
            var index = SectionPictures.IndexOf(SectionPictures.FirstOrDefault(k => ReferenceEquals(k.imageDetails.myImage, control.Source)));
            SetCurrentFocusedPhoto(index);
            Actions.RemoveAction(nameof(ImagePreviewOnClicked));
        }

        #endregion

        #region CheckLocalImages

        private void CheckLocalImages()
        {
            Actions.AddAction(nameof(CheckLocalImages));
            // Each local image is loaded from ImageHelper's path with the survey GUID and RdSapID
            // before it is paired.
            foreach (var image in imageHelper.GetLocalImageDetails())
            {
                image.LoadImage(imageHelper.Path, CurrentSurvey.Info.GUID, CurrentSurvey.General.RdSapID);
                // GetPictureFromImage runs for every image, so a Picture record is found or
                // created even when the pair is not added below.
                var temp = new ImageHelper.ImageDetailsAndPicture
                {
                    imageDetails = image,
                    picture = GetPictureFromImage(image) //get or create picture...
                };// add to existing only if it does not exist
                // The pair is added only when no existing entry holds this ImageDetails, compared
                // with !=.
                if (SectionPictures.All(k => k.imageDetails != image))
                    SectionPictures.Add(temp);
            }
            Actions.RemoveAction(nameof(CheckLocalImages));
        }

        /// <summary>
        /// Returns the first Picture in myLocalPictures whose ImageName equals the image's name,
        /// compared ordinally. Otherwise it creates a record from the image's name, its label as
        /// ImageType, and its notes, and appends it, so a new record is always last in Pictures.
        /// </summary>
        private Picture GetPictureFromImage(ImageDetails image)
        {
            var current = myLocalPictures.Pictures.Where(b => b.ImageName.Equals(image.myImageName)).FirstOrDefault();
            if (current == null)
            {
                current = new Picture
                {
                    ImageName = image.myImageName,
                    ImageType = image.myLabel,
                    Notes = image.myNotes
                };
                myLocalPictures.Pictures.Add(current);
            }
            return current;
        }
        #endregion

        #region Button Handlers

        /// <summary>
        /// Event Handler that opens Image Editor in modal page.
        /// </summary>
        private void BtnEditImage_OnClicked(object sender, EventArgs e)
        {
            // The editor receives the focused image and its Picture; when the editor page
            // disappears, ImageMayBeEdited refreshes this page.
            Actions.AddAction(nameof(BtnEditImage_OnClicked));
            var imageEditor = new ImageEditor(CurrentImage, SectionPictures[FocusedPictureIndex].picture);
            imageEditor.Disappearing += ImageMayBeEdited;
            Navigation.PushModalAsync(imageEditor);
            Actions.RemoveAction(nameof(BtnEditImage_OnClicked));
        }
        private void ImageMayBeEdited(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(ImageMayBeEdited));
            // The two queued calls run in order on the main thread, so the image is reloaded
            // before UpdateEditedImage rebuilds the views from it.
            Device.BeginInvokeOnMainThread(CurrentImage.LoadImage);
            Device.BeginInvokeOnMainThread(() => UpdateEditedImage());
        }
        /// <summary>
        /// Re-reads the Picture record, refocuses the same photo and replaces its thumbnail with a
        /// new button built from the reloaded image, keeping the old button's grid row. Replacing
        /// Children at FocusedPictureIndex depends on the grid children being in SectionPictures
        /// order. It then restarts status polling and calls UploadData's ProcessAll.
        /// </summary>
        private void UpdateEditedImage()
        {
            SectionPictures[FocusedPictureIndex].picture = GetPictureFromImage(CurrentImage);// possible edited picture Details 
            SetCurrentFocusedPhoto(FocusedPictureIndex);//refresh Image and others.
            var thumbnailPreview = new ImageButton
            {
                Source = SectionPictures[FocusedPictureIndex].imageDetails.myImage,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0, 0, 0, 5),
                BorderWidth = 4
            };
            GetStatusImage(thumbnailPreview, SectionPictures[FocusedPictureIndex].imageDetails.myImageName);

            thumbnailPreview.Clicked += ImagePreviewOnClicked;
            Grid.SetRow(thumbnailPreview, Grid.GetRow(GrdPhotoCollection.Children[FocusedPictureIndex]));
            GrdPhotoCollection.Children[FocusedPictureIndex] = thumbnailPreview;

            OnPropertyChanged(nameof(GrdPhotoCollection));
            SetupTimers();
            Actions.RemoveAction(nameof(UpdateEditedImage));
            UploadData.Instance.ProcessAll();
        }

        private async void BtnAddPhoto_OnClicked(object sender, EventArgs e)/*GetFromCamera*/
        {
            Actions.AddAction(nameof(BtnAddPhoto_OnClicked));

            try
            {

                // If either permission is refused, the handler ends without a message.
                if (!await PermissionCheck.CheckStoragePermission() || !await PermissionCheck.CheckCameraPermission())
                {
                    Actions.RemoveAction(nameof(BtnAddPhoto_OnClicked));
                    return;
                }

                // ConfigureAwait(false) may leave the rest of the method off the UI thread, so the
                // later UI work is wrapped in main-thread calls.
                await CrossMedia.Current.Initialize().ConfigureAwait(false);

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await DisplayAlert("No Camera", ":( No camera available.", "OK").ConfigureAwait(false);
                    Actions.RemoveAction(nameof(BtnAddPhoto_OnClicked));
                    return;
                }

                if (Device.RuntimePlatform == Device.Android)
                {
                    var versionInfo = DeviceInfo.Version;
                    Debug.WriteLine(versionInfo);
                }

                string result = "";
                var newImageDetailsAndPicture = new ImageHelper.ImageDetailsAndPicture();//empty details object for the new photo
                var name = imageHelper.GetNewPhotoNameWithIndex;
                newImageDetailsAndPicture.imageDetails = new ImageDetails { myImageName = name, myLabel = Name };
                newImageDetailsAndPicture.picture = GetPictureFromImage(newImageDetailsAndPicture.imageDetails);
                // The new photo's Picture record comes from GetPictureFromImage, which appends a
                // record when no record has that name, so Count - 1 is its slot. Example: if there
                // were 4 records before, the new one is at index 3.
                int index = myLocalPictures.Pictures.Count - 1;

                MediaFile file = null;

                // TakePhotoAsync is started on the main thread, and the photo is stored under a
                // directory named after the survey GUID.
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        SaveToAlbum = true,
                        Location = null,
                        Directory = CurrentSurvey.Info.GUID,
                        Name = imageHelper.GetNewPhotoNameWithIndex,
                        RotateImage = true
                    });
                }).ConfigureAwait(true);


                if (file != null)
                {
                    // Saving and adding to the collections happen in a queued main-thread action;
                    // on "OK" the pair's picture is written back into the reserved slot.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        result = imageHelper.SaveImage(file, newImageDetailsAndPicture, DateTime.Now.ToString());
                        if (result == "OK")
                            myLocalPictures.Pictures[index] = newImageDetailsAndPicture.picture;
                        BtnSave.IsVisible = SharedFunctions.OnPlatform(true, true, false);
                        AddNewImageToCollections(newImageDetailsAndPicture);
                    });
                }

                // An alert appears only when result holds text other than "OK"; an empty result
                // shows nothing.
                if (result != "OK" && result != "")
                {
                    await DisplayAlert("Saving Picture", result, "OK").ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the try block is reported to App Center Crashes and shown to the
                // user.
                Crashes.TrackError(ex);
                await DisplayAlert("Error", ex.Message, "Ok").ConfigureAwait(false);
            }

            Actions.RemoveAction(nameof(BtnAddPhoto_OnClicked));
        }

        /// <summary>
        /// Write-only; each value is posted to the busy indicator on the main thread, so it may be
        /// applied after the setter returns.
        /// </summary>
        private string LoadingMessage
        {
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    myBusyIndicator.MessageText = value;
                });
            }
        }
        /// <summary>
        /// Appends the pair, adds its thumbnail, focuses it and restarts status polling. Example:
        /// with three photos the new one goes to index 3 and is focused there. A pair with neither
        /// details nor picture is ignored.
        /// </summary>
        private void AddNewImageToCollections(ImageHelper.ImageDetailsAndPicture newImageDetailsAndPicture)
        {
            Actions.AddAction(nameof(AddNewImageToCollections));
            if (newImageDetailsAndPicture.imageDetails == null && newImageDetailsAndPicture.picture == null)
                return;
            // Any running timer is flagged to stop at its next tick before the list and grid
            // change; SetupTimers below clears the flag again.
            ForceTimerStop = true;

            SectionPictures.Add(newImageDetailsAndPicture);
            AddNewPhotoToSectionCollection(newImageDetailsAndPicture);

            SetCurrentFocusedPhoto(SectionPictures.Count - 1);
            SetupTimers();
            Actions.RemoveAction(nameof(AddNewImageToCollections));
        }


        private async void BtnSelectPhoto_OnClicked(object sender, EventArgs e)/*GetFromGallery*/
        {

            // The handler does nothing when a permission is refused or picking is not supported.
            if (!await PermissionCheck.CheckStoragePermission()) return;
            if (!await PermissionCheck.CheckPhotosPermission()) return;
            if (!CrossMedia.Current.IsPickPhotoSupported) return;

            Actions.AddAction(nameof(BtnSelectPhoto_OnClicked));

            // Any exception in this block, including one from the save, is dropped without a
            // report.
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingMessage = "Retrieving Photo";
                });
                // After this await the code may run off the UI thread; the image is saved here,
                // and only the collection updates are queued to the main thread.
                var file = await CrossMedia.Current.PickPhotoAsync().ConfigureAwait(false);
                if (file == null)
                    return;

                var newImageDetailsAndPicture = new ImageHelper.ImageDetailsAndPicture();//empty details object for the new photo
                var name = imageHelper.GetNewPhotoNameWithIndex;
                newImageDetailsAndPicture.imageDetails = new ImageDetails { myImageName = name, myLabel = Name };
                newImageDetailsAndPicture.picture = GetPictureFromImage(newImageDetailsAndPicture.imageDetails);
                // The same slot rule as in BtnAddPhoto_OnClicked applies: a newly created record
                // is last in Pictures.
                int index = myLocalPictures.Pictures.Count - 1;
                var result = imageHelper.SaveImage(file, newImageDetailsAndPicture, DateTime.Now.ToString());
                if (result == "OK")
                    myLocalPictures.Pictures[index] = newImageDetailsAndPicture.picture;
                Device.BeginInvokeOnMainThread(() =>
                {
                    AddNewImageToCollections(newImageDetailsAndPicture);
                    BtnSave.IsEnabled = SharedFunctions.OnPlatform(true, true, false);
                });
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingMessage = "";
                });
            }
            catch
            {
                // ignored
            }
            Actions.RemoveAction(nameof(BtnSelectPhoto_OnClicked));
        }

        /// <summary>
        /// Saves the note text into the focused Picture, marks it as downloaded and not uploaded,
        /// and resets DateUploaded to the default DateTime. It then persists all local user
        /// details. Errors only go to the console.
        /// </summary>
        private void BtnSaveNotes_Clicked(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(BtnSaveNotes_Clicked));
            try
            {
                SectionPictures[FocusedPictureIndex].picture.Notes = txtNotes.Text;
                SectionPictures[FocusedPictureIndex].picture.IsDownloaded = true;
                SectionPictures[FocusedPictureIndex].picture.IsUploaded = false;
                SectionPictures[FocusedPictureIndex].picture.DateUploaded = new DateTime();
                LocalData.Instance.SaveLocalUserDetails();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            Actions.RemoveAction(nameof(BtnSaveNotes_Clicked));
        }
        
        /// <summary>
        /// Looks up the focused image in DownloadListClean by survey GUID and image name. With a
        /// match it subscribes GotMyPhoto, starts the download and shows the busy indicator until
        /// GotMyPhoto runs; with no match it returns at once.
        /// </summary>
        private void BtnUpdate_Clicked(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(BtnUpdate_Clicked));
            var searchToDownload = UploadData.Instance.DownloadListClean.Where(b => b.GUID.Equals(CurrentSurvey.Info.GUID) && b.Name.Equals(CurrentImage.myImageName)).FirstOrDefault();
            if (searchToDownload == null)
                return;

            UploadData.Instance.MyPhotoReturned += GotMyPhoto;
            UploadData.Instance.DownloadImages(searchToDownload);
            myBusyIndicator.IsVisible = true;
            Actions.RemoveAction(nameof(BtnUpdate_Clicked));
        }

        private void BtnSave_OnClicked(object sender, EventArgs e)
        {
            // Action is started without awaiting, so the handler returns while the prompt is still
            // open.
            Action();
        }
        /// <summary>
        /// Asks whether to export the image. On "Yes" the focused image's .jpg file is read from
        /// its folder into memory and handed to the platform IPicture service under the image name.
        /// </summary>
        private async Task Action()
        {
            var action = await DisplayActionSheet("Would you like to save the image to the device library?", "Cancel", null, "Yes").ConfigureAwait(false);

            if (action.Equals("Yes"))
            {
                byte[] bytes;
                using (Stream stream = FileFunctions.LoadFileStream(CurrentImage.Folder, CurrentImage.myImageName + ".jpg", true))
                {
                    using (var ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        bytes = ms.ToArray();
                    }
                }
                DependencyService.Get<Classes.IPicture>().SavePictureToDisk(CurrentImage.myImageName, bytes);
            }
        }
        /// <summary>
        /// Unsubscribes first so that later downloads do not call back into this page, then reloads
        /// the image from the returned path and hides the download controls.
        /// </summary>
        private void GotMyPhoto(string path)
        {
            UploadData.Instance.MyPhotoReturned -= GotMyPhoto;
            CurrentImage.LoadImage(path, CurrentSurvey.Info.GUID);
            BtnUpdate.IsVisible = false;
            myBusyIndicator.IsVisible = false;
            CurrentImage.ToDownload = false;
        }
       
        #endregion


        /// <summary>
        /// Number of section photos, as text.
        /// </summary>
        public string totalSectionImages
        {
            get
            {
                return SectionPictures.Count.ToString();
            }
        }
        /// <summary>
        /// Counts only the pictures whose Picture record has IsUploaded set.
        /// </summary>
        public string totalUploadedImages => SectionPictures.Count(k => k.picture.IsUploaded).ToString();

        /// <summary>
        /// The header shows the section name when no image is focused, and the focused image's name
        /// otherwise.
        /// </summary>
        public string PageHeaderString => CurrentImage == null ? Name : CurrentImage.myImageName;
    }
}
