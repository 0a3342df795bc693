using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using RSAP.Classes;
using SkiaSharp;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.SfPdfViewer.XForms;

namespace RSAP.UI.Other_Pages.ImageEditor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageEditor : ContentPage
    {
        private readonly ImageDetails CurrentImageDetails;
        private readonly Picture _myPictureDetails;

        public ImageModel ImageModel;

        public ImageEditor(ImageDetails image, Picture picture)
        {
            InitializeComponent();

            CurrentImageDetails = image;
            _myPictureDetails = picture;

            ImageModel = new ImageModel(image);
            BindingContext = ImageModel;

            Editor.ToolbarSettings.ToolbarItems.Remove(Editor.ToolbarSettings.ToolbarItems.Last());
        }

        private void ImageEditor_ImageSaved(object sender, ImageSavedEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Navigation.PopModalAsync();
            });
        }

        private void ImageEditor_ImageSaving(object sender, ImageSavingEventArgs args)
        {
            Stream stream = args.Stream;

            String captureDate = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");

            Save(stream, captureDate);
        }

        private void Save(Stream mediaFile, string captureDate = null)
        {
            String errMsg = string.Empty;

            byte[] newPicture;

            // Convert the image to a byte array and add a time stamp in the corner
            using (var memoryStream = new MemoryStream())
            {
                mediaFile.CopyTo(memoryStream);
                newPicture = TimeStampImage(memoryStream, captureDate);
            }

            // Save the thumbnail
            try
            {
                var imgBytes = DependencyService.Get<IResizer>().ResizeImage(newPicture, 75, 75);

                if (imgBytes != null)
                    FileFunctions.SaveFile(CurrentImageDetails.Folder, CurrentImageDetails.myImageName + "-thumb.jpg", imgBytes, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Thumbnail Error - " + ex.Message + Environment.NewLine);
            }

            // Save the full image
            try
            {
                FileFunctions.SaveFile(CurrentImageDetails.Folder, CurrentImageDetails.myImageName + ".jpg", newPicture, true);

                // Load the updated image so the interface will update
                CurrentImageDetails.LoadImage(CurrentImageDetails.Folder);
            }
            catch (Exception ex)
            {
                errMsg = errMsg + "Picture Error - " + ex.Message + Environment.NewLine;
            }

            if (errMsg != string.Empty)
            {
                DisplayAlert("Image Editor", errMsg, "OK");
                return;
            }

            // Mark new and assume it is not uploaded
            _myPictureDetails.IsDownloaded = true;
            _myPictureDetails.IsUploaded = false;
            _myPictureDetails.DateUploaded = new DateTime();
            _myPictureDetails.DateTaken = captureDate;

            CurrentImageDetails.myCaptureTime = captureDate;

            // Save it so changes are carried over on closing
            LocalData.Instance.SaveLocalUserDetails();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var myPadding = 5;

            switch(Device.RuntimePlatform) 
            {
                case Device.iOS:
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        myPadding = 20;
                    }

                    break;

                default:
                    myPadding = 0;
                    break;
            }

            var padding = new Thickness(5, myPadding, 5, 5);
            mainGrid.Padding = padding;
        }

        private byte[] TimeStampImage(MemoryStream stream, String dateTaken)
        {
            stream.Position = 0;

            using (var inputStream = new SKManagedStream(stream))
            using (var original = SKBitmap.Decode(inputStream))
            using (var surface = SKSurface.Create(original.Info))
            {
                // Draw the bitmap
                surface.Canvas.DrawBitmap(original, 0, 0, null);

                // Define the font settings
                var paintText = new SKPaint
                {
                    Style = SKPaintStyle.Fill,
                    StrokeWidth = 1f,
                    FakeBoldText = true,
                    Color = SKColors.White
                };

                var paintRect = new SKPaint
                {
                    Color = SKColors.Black
                };

                // Measure the text width of the original text size, since it can vary
                float startTextSize = paintText.MeasureText(dateTaken);

                // Calculate the percentage wide to make the text
                float percentageToShow = (original.Width > original.Height) ? (float)0.25 : (float)0.5;

                // Work out new text size
                paintText.TextSize =  percentageToShow * original.Width * paintText.TextSize / startTextSize;

                // Get the new text width using the calculated text size
                SKRect rect = new SKRect();

                // The X,Y get set by calling this - stupid but it what it is
                paintText.MeasureText(dateTaken, ref rect);

                // Work out where to start printing text at the top right
                float xText = original.Width - rect.Width;
                float yText = 0 + rect.Height;

                // Draw a background to make the text show up on a clean background
                var b = new SKRect((float)(xText - 10), 0, (float)original.Width, (float)(rect.Height + 20));
                
                surface.Canvas.DrawRect(b, paintRect);

                // Draw the text on top of the background rectangle
                surface.Canvas.DrawText(dateTaken, xText, yText, paintText);

                paintText.Dispose();
                paintRect.Dispose();

                // Save the image out
                using (var image = surface.Snapshot())
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                using (var mStream = new MemoryStream())
                {
                    data.SaveTo(mStream);
                    return mStream.ToArray();
                }
            }
        }

        private void BtnReturn_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        private void BtnSave_OnClicked(object sender, EventArgs e)
        {
            Editor.Save();
        }
    }
}
