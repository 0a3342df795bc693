/*
 * Shows the survey's locally stored photo thumbnails for one tag as tappable image buttons, each
 * coloured by its sync state. SetupImages builds the buttons and asks GetStatusImage for each full
 * image's status. Images not yet synced go into unsyncedImageNames, which a 500 ms timer re-checks
 * and blinks. OnAppearing and OnDisappearing start and stop that timer, and a tap raises
 * Grid_Tapped with the cell's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;

namespace RSAP.UI.RdSapPages.SubControls.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoControlViewCell : ViewCell
    {
        private Survey_Class CurrentSurvey;

        public string Name;
        public string Tag;

        public EventHandler<TappedEventArgs> Grid_Tapped;

        private ImageHelper imageHelper;
        /// <summary>
        /// Pairs a thumbnail's button with the last status read for its image, so the timer can
        /// blink that button without asking for the status again.
        /// </summary>
        private struct FrameStatusObject
        {
            public ImageButton button;
            public PhotoEnums.ImageSyncStatus status;
        }
        /// <summary>
        /// Keyed by full image name, and holds only images whose last check was downloading,
        /// uploading or no status. Dictionary.Add throws if the key is already present.
        /// </summary>
        private Dictionary<string, FrameStatusObject> unsyncedImageNames = new Dictionary<string, FrameStatusObject>();
        private bool ForceTimerStop = false;
        private bool TimerActive = false;
        private int TimerCount = 0;

        public PhotoControlViewCell(Survey_Class currentSurvey, string name, string tag)
        {
            InitializeComponent();
            BindingContext = this;
            LblName.Text = name;
            Name = name;
            Tag = tag;
            CurrentSurvey = currentSurvey;
            imageHelper = new ImageHelper(Tag, currentSurvey.Info.GUID);
            imageHelper.LoadLocalImages();
            SetupImages();
            SetupTimers();
        }

        /// <summary>
        /// The whole build is posted to the main thread. The timer can therefore tick before any
        /// button has been added.
        /// </summary>
        private async void SetupImages()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                slThumbs.IsVisible = false;
                var photos = imageHelper.CheckLocalThumbImages();
                foreach (var photo in photos)
                {
                    {
                        // The stream is opened lazily each time the image source is read, not when
                        // the button is built.
                        var image = ImageSource.FromStream(() => FileFunctions.LoadFileStream(imageHelper.Path, photo, true));
                        var button = new ImageButton { BorderWidth = 4, VerticalOptions = LayoutOptions.Center, Aspect = Aspect.AspectFit, Source = image };
                        button.Clicked += GridTapped;
                        // Status is looked up for the full image, not the thumbnail. For example,
                        // "a-thumb.jpg" becomes "a.jpg".
                        GetStatusImage(button, photo.Replace("-thumb", ""));
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            slThumbs.Children.Add(button);
                        });
                    }
                    // The strip and its placeholder change only when at least one photo exists.
                    // With no photos the strip stays hidden and the plus label stays visible.
                    slThumbs.IsVisible = true;
                    lblPlus.IsVisible = false;
                }
            });
        }

        private void SetupTimers()
        {
            // Clearing the stop flag before the TimerActive check means a timer that has not yet
            // ticked since OnDisappearing keeps running instead of being doubled.
            ForceTimerStop = false;
            if(!TimerActive)
            {
                TimerActive = true;
                TimerCount = 0;
                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    if (ForceTimerStop)
                    {
                        TimerActive = false;
                        return false;
                    }
                    // TimerCount cycles 0, 1, 2, 3, 0, so a full status re-check runs every fourth
                    // tick, about every 2 seconds. The blink runs on every tick.
                    if (TimerCount == 0)
                    {
                        // The old map is swapped out before re-checking, because GetStatusImage
                        // re-adds still-unsynced names to the new map. This avoids changing the
                        // map being enumerated and avoids duplicate keys.
                        var temp = unsyncedImageNames;
                        unsyncedImageNames = new Dictionary<string, FrameStatusObject>();
                        foreach (var kvp in temp)
                        {
                            GetStatusImage(kvp.Value.button, kvp.Key);
                        }
                        // Once every queued image reads as synced, the timer returns false to end
                        // itself. OnAppearing or the constructor must call SetupTimers to start it
                        // again.
                        if (!unsyncedImageNames.Any())
                        {
                            TimerActive = false;
                            return false;
                        }
                    }
                    foreach (var kvp in unsyncedImageNames)
                    {
                        SetStatusbutton(kvp.Value);
                    }
                    TimerCount = TimerCount >= 3 ? 0 : TimerCount + 1;
                    return true;
                });
            }
        }

        private void GetStatusImage(ImageButton button, string name)
        {
            // Images that are downloading or uploading also call ProcessAll each time they are
            // checked. NoStatus images are queued for re-checking but are not blinked by
            // SetStatusbutton.
            switch (UploadData.Instance.CheckImageStatus(CurrentSurvey.General.RdSapID, name, CurrentSurvey.Info.GUID))
            {
                case PhotoEnums.ImageSyncStatus.IsDownloading:
                    UploadData.Instance.ProcessAll();
                    unsyncedImageNames.Add(name, new FrameStatusObject{button=button, status = PhotoEnums.ImageSyncStatus.IsDownloading});
                    break;
                case PhotoEnums.ImageSyncStatus.IsUploading:
                    UploadData.Instance.ProcessAll();
                    unsyncedImageNames.Add(name, new FrameStatusObject{button=button, status = PhotoEnums.ImageSyncStatus.IsUploading});
                    break;
                case PhotoEnums.ImageSyncStatus.IsSynced:
                    Device.BeginInvokeOnMainThread(() => button.BorderColor = Color.Green);
                    Device.BeginInvokeOnMainThread(() => button.BackgroundColor = Color.Green);
                    break;
                case PhotoEnums.ImageSyncStatus.NoStatus:
                    unsyncedImageNames.Add(name, new FrameStatusObject{button=button, status = PhotoEnums.ImageSyncStatus.NoStatus});
                    Device.BeginInvokeOnMainThread(() => button.BorderColor = Color.Transparent);
                    break;
            }
        }

        /// <summary>
        /// Each call flips the border and background between the colour and transparent, so a 500
        /// ms tick gives a blink. Red means downloading and green means uploading.
        /// </summary>
        private void SetStatusbutton(FrameStatusObject frameStatusObject)
        {
            switch (frameStatusObject.status)
            {
                case PhotoEnums.ImageSyncStatus.IsDownloading:
                    Device.BeginInvokeOnMainThread(() => frameStatusObject.button.BorderColor = frameStatusObject.button.BorderColor == Color.Red ? Color.Transparent : Color.Red);
                    Device.BeginInvokeOnMainThread(() => frameStatusObject.button.BackgroundColor = frameStatusObject.button.BackgroundColor == Color.Red ? Color.Transparent : Color.Red);
                    break;
                case PhotoEnums.ImageSyncStatus.IsUploading:
                    Device.BeginInvokeOnMainThread(() => frameStatusObject.button.BorderColor = frameStatusObject.button.BorderColor == Color.Green ? Color.Transparent : Color.Green);
                    Device.BeginInvokeOnMainThread(() => frameStatusObject.button.BackgroundColor = frameStatusObject.button.BackgroundColor == Color.Green ? Color.Transparent : Color.Green);
                    break;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetupTimers();
        }

        protected override void OnDisappearing()
        {
            // The flag takes effect at the timer's next tick, which sets TimerActive false and
            // ends the timer.
            ForceTimerStop = true;
            base.OnDisappearing();
        }

        void GridTapped(object sender, EventArgs e)
        {
            // The sender is this cell, not the tapped button, so a handler learns only which cell
            // was tapped.
            Grid_Tapped?.Invoke(this, new TappedEventArgs(Name));
        }
    }
}
