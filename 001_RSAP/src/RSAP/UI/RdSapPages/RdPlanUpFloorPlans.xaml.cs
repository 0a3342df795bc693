/*
 * Builds a page that shows the survey's floor-plan images, taking them from saved local pictures
 * or, failing that, from the floor-plan service using the survey's stored upload ID. The
 * constructor runs LocalImagesExist first because it sets myLocalPictures, which loadLocalImages
 * and SavePlansToLocal both read. When there are no images, the upload controls stay visible and
 * Upload_OnClicked sends an upload request through IPlanUp. PlanUpTransferCompleted then stores
 * the returned ID and calls GetFloorPlans. GetFloorPlans shows the remote image and saves a
 * timestamped copy locally, so a later visit finds it through loadLocalImages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using PCLStorage;
using RSAP.Classes;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPlanUpFloorPlans : ContentPage
    {
        Survey_Class CurrentSurvey;
        /// <summary>
        /// Picture record for this survey, matched by GUID or by a positive RdSapID; set by
        /// LocalImagesExist and shared with the load and save methods.
        /// </summary>
        LocalPictures myLocalPictures;
        List<Image> FloorPlanImages;
        /// <summary>
        /// Set only by Upload_OnClicked so that OnAppearing knows to reattach the transfer handler.
        /// </summary>
        bool uploadPending;
        #region Constructor
        public RdPlanUpFloorPlans(Survey_Class currentSurvey)
        {
            InitializeComponent();
            CurrentSurvey = currentSurvey;
            FloorPlanImages = new List<Image>();
            Title = "PlanUp Floor Plans";

            // Not awaited, so image loading goes ahead while the permission check runs.
            CheckStoragePermission();

            if (LocalImagesExist())
                loadLocalImages();
            // The remote fetch is only tried when nothing was found locally and an upload ID was
            // already recorded for the survey.
            if (!FloorPlanImages.Any() && !string.IsNullOrEmpty(CurrentSurvey.Info.UploadedPlanUpID))
                GetFloorPlans();

            // With no images, the method returns early and the upload button and label stay
            // visible.
            if (!FloorPlanImages.Any())
                return;

            BtnUpload.IsVisible = 
                LblUpload.IsVisible = false;

            DisplayFloorPlans();
        }
        #endregion

        /// <summary>
        /// Stamps the current time on the image, then saves a 75x75 thumbnail and the full JPEG
        /// under LocalData/UserID/Surveys/GUID, and records the picture.
        /// </summary>
        private void SavePlansToLocal(byte[] bytes, string fileName)
        {
            //Add picture timestamp
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(Convert.ToBase64String(bytes))))
            {
                bytes = TimeStampImage(ms, DateTime.Now.ToString());
            }

            char separator = PortablePath.DirectorySeparatorChar;
            string directory = "LocalData" + separator + LocalData.Instance.LocalUserDetails.UserID + separator + "Surveys" + separator + CurrentSurvey.Info.GUID;

            try
            {
                byte[] thumb = DependencyService.Get<IResizer>().ResizeImage(bytes, 75f, 75f);

                if (thumb != null)
                {
                    // A failed thumbnail only raises an alert; the full image below is still
                    // saved.
                    FileFunctions.SaveFile(directory, fileName + "-thumb.jpg", thumb, true);
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Image Creation Error", "Thumbnail Error - " + ex.Message + Environment.NewLine, Strings.OK);
            }

            try
            {
                FileFunctions.SaveFile(directory, fileName + ".jpg", bytes, true);

                Picture newImageData = new Picture
                {
                    DateTaken = DateTime.Now.ToString(),
                    ImageName = fileName,
                    ImageType = "jpg"
                };
                // The picture is recorded only if the full-size save did not throw.
                myLocalPictures.Pictures.Add(newImageData);
            }
            catch (Exception ex)
            {
                DisplayAlert("Image Creation Error", "Picture Error - " + ex.Message + Environment.NewLine, Strings.OK);
            }
            // Persists the updated picture list so it can be found the next time the page opens.
            LocalData.Instance.SaveLocalUserDetails();
        }

        private string GetGPSLocation(double[] lat, string latRef, double[] lon, string lonRef)
        {
            string xlocation = "";

            if (lat[0] == 0 && lat[1] == 0 && lat[2] == 0)
                return "Unknown";

            //Change North/East/West/South to N/S/E/W
            if (latRef.ToLower() == "north")
                latRef = "N";
            else if (latRef.ToLower() == "south")
                latRef = "S";

            if (lonRef.ToLower() == "east")
                lonRef = "E";
            else if (lonRef.ToLower() == "west")
                lonRef = "W";

            xlocation = lat[0].ToString() + "°" + lat[1].ToString() + "'" + lat[2].ToString() + "\"" + latRef + " ";
            xlocation += lon[0].ToString() + "°" + lon[1].ToString() + "'" + lon[2].ToString() + "\"" + lonRef;

            return xlocation;

        }

        /// <summary>
        /// Only pictures named "Floor Plans 1" are loaded, which is the name GetFloorPlans saves
        /// under.
        /// </summary>
        public void loadLocalImages()
        {
            try
            {
                //retrieve image from local file path
                foreach (var ImageData in myLocalPictures.Pictures.Where(pic => pic.ImageName == "Floor Plans 1"))
                {
                    char separator = PortablePath.DirectorySeparatorChar;
                    string directory = "LocalData" + separator + LocalData.Instance.LocalUserDetails.UserID + separator + "Surveys" + separator + myLocalPictures.SurveyGUID;

                    var stream = FileFunctions.LoadFileStream(directory, ImageData.ImageName + ".jpg", true);

                    // If a recorded picture has no file on disk, it is skipped rather than treated
                    // as an error.
                    if (stream == null)
                        continue;

                    var imagesource = ImageSource.FromStream(() => stream);

                    AddImageToCollection(imagesource);
                }
            }

            catch (Exception ex)
            {
                DisplayAlert("Image Load Error", ex.Message, Strings.OK);
            }
        }

        /// <summary>
        /// Callers ignore the returned flag, so a failed add just leaves the list shorter.
        /// </summary>
        private bool AddImageToCollection(ImageSource myImage)
        {
            try
            {
                FloorPlanImages.Add
                (
                    new Image
                    {
                        HeightRequest = 1200,
                        WidthRequest = 1000,
                        Aspect = Aspect.AspectFit,
                        Source = myImage
                    }
                );
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Besides answering the question, this gives the survey a GUID if it has none and makes
        /// sure a matching picture record exists in the device image list.
        /// </summary>
        public bool LocalImagesExist()
        {
            if (string.IsNullOrEmpty(CurrentSurvey.Info.GUID))
                CurrentSurvey.Info.GUID = Guid.NewGuid().ToString();

            string guid = CurrentSurvey.Info.GUID;

            //Retrieve local file pictures

            myLocalPictures = LocalData.Instance.LocalUserDetails.DeviceImages.Where(b => b.SurveyGUID == CurrentSurvey.Info.GUID 
                || (b.RDSAPID > 0 && b.RDSAPID.Equals(CurrentSurvey.General.RdSapID))).FirstOrDefault();


            // With no match, a new empty record is registered, so the method then returns false
            // but myLocalPictures is still not null.
            if (myLocalPictures == null)
            {
                myLocalPictures = new LocalPictures { SurveyGUID = CurrentSurvey.Info.GUID, RDSAPID = CurrentSurvey.General.RdSapID };
                LocalData.Instance.LocalUserDetails.DeviceImages.Add(myLocalPictures);
            }
            else if (string.IsNullOrWhiteSpace(myLocalPictures.SurveyGUID))
            {
                myLocalPictures.SurveyGUID = CurrentSurvey.Info.GUID;
            }

            var b1 = LocalData.Instance.LocalUserDetails.DeviceImages;

            myLocalPictures = b1.Where(b => b.SurveyGUID == guid || (b.RDSAPID > 0 && b.RDSAPID.Equals(CurrentSurvey.General.RdSapID))).FirstOrDefault();

            // True only when the matched record already holds at least one picture.
            return (myLocalPictures != null && myLocalPictures.Pictures.Any()) ? true : false;
        }

        private void Upload_OnClicked(object sender, EventArgs e)
        {
            var uploadRequest = new PlanUpService.UploadRequest
            {
                appname = PlanUpService.PlanUp.GetRSAPNameInPlanUp(),
                propertyid = CurrentSurvey.General.RdSapID.ToString()
            };

            // Detaching before attaching keeps repeated clicks from adding the handler more than
            // once.
            PlanUpService.PlanUp.PlanUpTransferCompletedEvent -= PlanUpTransferCompleted;
            PlanUpService.PlanUp.PlanUpTransferCompletedEvent += PlanUpTransferCompleted;
            uploadPending = true;

            DependencyService.Get<IPlanUp>().RequestPlanUpUpload(uploadRequest);
        }

        /// <summary>
        /// OnDisappearing detaches the handler, so while an upload is still pending it is attached
        /// again when the page returns.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (uploadPending)
            {
                PlanUpService.PlanUp.PlanUpTransferCompletedEvent -= PlanUpTransferCompleted;
                PlanUpService.PlanUp.PlanUpTransferCompletedEvent += PlanUpTransferCompleted;
            }
        }

        protected override void OnDisappearing()
        {
            PlanUpService.PlanUp.PlanUpTransferCompletedEvent -= PlanUpTransferCompleted;
            base.OnDisappearing();
        }

        private void PlanUpTransferCompleted(object sender, PlanUpService.PlanUpTransferCompletedEventArgs e)
        {
            // Only OK and Uploaded with a non-empty plan ID lead to a fetch; IDNotFound,
            // CancelledByUser and unknown results are ignored without a message.
            switch (PlanUpService.PlanUp.Instance.GetPlanupResponseResult(e.OpenResultData.Result))
            {
                case MyEnums.PlanUpEnums.PlanUpResponses.OK:
                case MyEnums.PlanUpEnums.PlanUpResponses.Uploaded:
                    if (string.IsNullOrEmpty(e.OpenResultData.planupid))
                        return;

                    BtnUpload.IsVisible =
                        LblUpload.IsVisible = false;

                    // Storing the ID lets a later visit fetch the plans without uploading again.
                    CurrentSurvey.Info.UploadedPlanUpID = e.OpenResultData.planupid;

                    //get floor plans from PlanUp
                    GetFloorPlans();

                    // GetFloorPlans adds its image before its first await, so the list is already
                    // non-empty here even though the download has not finished.
                    if (FloorPlanImages.Any())
                        DisplayFloorPlans();
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.AnotherPlanIsOpen:
                    DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesAnotherPlanIsOpen, Strings.OK);
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.UnableToConnect:
                    DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesUnableToConnect, Strings.OK);
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.FailedAnotherPlanIsOpen:
                    DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesAnotherPlanIsOpen, Strings.OK);
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.Failed:
                    DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesFailed, Strings.OK);
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.IDNotFound:
                    break;
                case MyEnums.PlanUpEnums.PlanUpResponses.CancelledByUser:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The image source is added right away so it can be displayed from the URI, and the bytes
        /// are then downloaded for a local copy.
        /// </summary>
        private async void GetFloorPlans()
        {
            ImageSource imageSource = new UriImageSource { Uri = new Uri($"https://get.planup.co.uk/{CurrentSurvey.Info.UploadedPlanUpID}-8x11-all-epc.jpg") };

            //add to display list
            AddImageToCollection(imageSource);

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    //get data from uri
                    byte[] bytes = await httpClient.GetByteArrayAsync(((UriImageSource)imageSource).Uri) ?? new byte[0];

                    //save to local if data returned
                    if (bytes.Length != 0)
                        SavePlansToLocal(bytes, "Floor Plans 1");
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Floor Plan Error", ex.Message, Strings.OK);
            }
        }

        private void DisplayFloorPlans()
        {
            // Clearing first stops repeated calls from adding the same Image views twice.
            ImagesStack.Children.Clear();
            try
            {
                foreach (var image in FloorPlanImages)
                {
                    image.HorizontalOptions = LayoutOptions.Start;
                    image.Margin = new Thickness(25);
                    ImagesStack.Children.Add(image);
                }
            }
            catch { }

            OnPropertyChanged("ImagesStack");
        }

        /// <summary>
        /// The alert appears only when the permission check reports that access is not granted.
        /// </summary>
        async private void CheckStoragePermission()
        {
            if (await PermissionCheck.CheckStoragePermission())
                return;

            DisplayAlert("Storage Permission", "Storage Permission required", "OK");
        }

        /// <summary>
        /// Limits the image to 1536 pixels on its longer side, writes the timestamp on a black box
        /// in the top-right corner, and returns the result as a JPEG.
        /// </summary>
        private byte[] TimeStampImage(MemoryStream myStream, string dateTaken)
        {
            var imageSize = DependencyService.Get<IResizer>().GetDimensionsFrom(myStream.ToArray());
            byte[] resizedImage = null;

            if (imageSize.Height > imageSize.Width && imageSize.Height > 1536)
            {
                resizedImage = DependencyService.Get<IResizer>().ResizeImage(myStream.ToArray(), (float)(imageSize.Width * (1536 / imageSize.Height)), 1536f);
                myStream = new MemoryStream(resizedImage);
            }
            else if (imageSize.Width > 1536)
            {
                resizedImage = DependencyService.Get<IResizer>().ResizeImage(myStream.ToArray(), 1536f, (float)(imageSize.Height * (1536 / imageSize.Width)));
                myStream = new MemoryStream(resizedImage);
            }

            // Rewinds the stream so that decoding starts at the first byte.
            myStream.Position = 0;

            using (var rawStream = new SkiaSharp.SKManagedStream(myStream))
            using (var original = SkiaSharp.SKBitmap.Decode(rawStream))
            using (var surface = SkiaSharp.SKSurface.Create(original.Info))
            {
                surface.Canvas.DrawBitmap(original, 0, 0, null);

                // set up drawing tools
                SkiaSharp.SKPaint paintText = new SkiaSharp.SKPaint
                {
                    Style = SkiaSharp.SKPaintStyle.Fill,
                    StrokeWidth = 1,
                    FakeBoldText = true,
                    Color = SkiaSharp.SKColors.White
                };

                SkiaSharp.SKPaint paintBox = new SkiaSharp.SKPaint
                {
                    Color = SkiaSharp.SKColors.Black
                };

                // The text is measured at the default size so that TextSize can be scaled to a
                // target share of the image width.
                float width = paintText.MeasureText(dateTaken);
                float scale = original.Width > original.Height ? 0.25f : .5f;
                // Landscape images get text a quarter of the image width, and other images half.
                // For example, at width 1536, with text 100 wide at size 12, the size becomes
                // 0.25*1536*12/100 = 46.08, making the text about 384 pixels wide.
                paintText.TextSize = scale * original.Width * paintText.TextSize / width;

                SkiaSharp.SKRect textBounds = new SkiaSharp.SKRect();
                paintText.MeasureText(dateTaken, ref textBounds);

                // The text is right-aligned, and its baseline is set at its own height so it sits
                // inside the top edge.
                float xText = original.Width - textBounds.Width;
                float yText = 0 + textBounds.Height;

                // The box starts 10 pixels left of the text, runs to the right edge, and has 20
                // pixels of padding below the text height.
                var boxBounds = new SkiaSharp.SKRect(xText - 10, 0, original.Width, textBounds.Height + 20);

                surface.Canvas.DrawRect(boxBounds, paintBox);
                surface.Canvas.DrawText(dateTaken, xText, yText, paintText);

                // encode as JPEG
                using (var img = surface.Snapshot())
                using (var encoded = img.Encode(SkiaSharp.SKEncodedImageFormat.Jpeg, 80))
                using (MemoryStream newStream = new MemoryStream())
                {
                    encoded.SaveTo(newStream);
                    return newStream.ToArray();
                }
            }
        }
    }
}
