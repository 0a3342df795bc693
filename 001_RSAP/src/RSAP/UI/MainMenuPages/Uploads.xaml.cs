/*
 * Page that lets the user process media uploads and downloads, bound to the shared UploadData
 * singleton. On opening it enables the upload and download buttons from their list counts, then
 * starts background work: full processing when the user has auto-processing on and the device is
 * online, otherwise a local image refresh. Tapping a list item toggles its selection flag and
 * enables the selected-items button. Each process handler first refuses to run on mobile-only
 * connectivity unless the user allows it. It then registers identifiers of the form "RDSAPID-Name"
 * in the shared uploading or downloading lists and starts a download for one item only.
 */
using RSAP.Classes;
using RSAP.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
 
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Uploads : ContentPage
    {
        MelnemexService melnemexSevice = MelnemexService.Instance;
        private List<int> SurveysToProcess = new List<int>();

        #region Constructor
        public Uploads()
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Uploads");

            BindingContext = UploadData.Instance;
            // These states are set once, from the list counts at construction, and are not updated
            // by this page when the lists change.
            BtnProcessUploads.IsEnabled = UploadData.Instance.UploadList.Count > 0;
            BtnProcessDownloads.IsEnabled = UploadData.Instance.DownloadList.Count > 0;
            BtnProcessSelected.IsEnabled = false;

            // Task.Run keeps processing off the UI thread while the page appears.
            if ((LocalData.Instance.CurrentLocalUser.AutoProcessMedia) && (SharedFunctions.IsOnline()))
                System.Threading.Tasks.Task.Run(UploadData.Instance.ProcessAll);
            else
                System.Threading.Tasks.Task.Run(UploadData.Instance.UpdateLocalImages);
        }
        #endregion

        private void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            // Selection lives on each MediaItem's IsSelected flag rather than the ListView's own
            // selection.
            MediaItem Media = (MediaItem)e.Item;
            Media.IsSelected = !Media.IsSelected;

            ObservableCollection<MediaItem> myCollection = (ObservableCollection<MediaItem>)ItemsListView.ItemsSource;
            // Recounts the whole collection, so deselecting the last selected item disables the
            // button again.
            List<MediaItem> SelectedMedia = myCollection.Where(b => b.IsSelected).ToList();
            BtnProcessSelected.IsEnabled = SelectedMedia.Count > 0;

        }

        private void BtnProcessAll_Clicked(object sender, EventArgs e)
        {
            // The same connectivity guard opens every process handler.
            if ((SharedFunctions.IsMobileOnly()) && (!LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile))
            {
                DisplayAlert("Connectivity Alert", "Cannot Process Media On Mobile Data without Process On Mobile Enabled", "Ok");
                return;
            }
            else
                System.Threading.Tasks.Task.Run(UploadData.Instance.ProcessAll);
        }

        private void BtnProcessSelected_Clicked(object sender, EventArgs e)
        {
            if ((SharedFunctions.IsMobileOnly()) && (!LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile))
            {
                DisplayAlert("Connectivity Alert", "Cannot Process Media On Mobile Data without Process On Mobile Enabled", "Ok");
                return;
            }
            ObservableCollection<MediaItem> myCollection = (ObservableCollection<MediaItem>)ItemsListView.ItemsSource;
            List<MediaItem> SelectedMedia = myCollection.Where(b => b.IsSelected).ToList();
            foreach (MediaItem Media in SelectedMedia)
            {
                // Strips the "Name: " display prefix before building the identifier, e.g. RDSAPID
                // 12 and "Name: a.jpg" give "12-a.jpg".
                string MediaName = Media.Name.Replace("Name: ", "");
                // A SurveyRef containing "To Upload - " marks an upload, which starts at once for
                // that item; other items are only queued for download.
                if (Media.SurveyRef.Contains("To Upload - "))
                {
                    UploadData.Instance.ImagesUploading.Add(new UploadData.MediaProcessing { Identifier = Media.RDSAPID.ToString() + "-" + MediaName });
                    UploadData.Instance.UploadImages(Media);
                }
                else
                {
                    UploadData.Instance.ImagesDownloading.Add(new UploadData.MediaProcessing { Identifier = Media.RDSAPID.ToString() + "-" + MediaName });
                }
            }
            //force first
            var NextMedia = UploadData.Instance.ImagesDownloading.Where(b => b.IsFinished == false).FirstOrDefault();
            // Starts only the first unfinished entry in ImagesDownloading, which may predate this
            // click, and finds its MediaItem in DownloadListClean by rebuilding the same
            // identifier.
            if (NextMedia != null)
            {
                var Media1 = UploadData.Instance.DownloadListClean.Where(b => NextMedia.Identifier.Equals(b.RDSAPID.ToString() + "-" + b.Name ) ).FirstOrDefault();
                System.Threading.Tasks.Task.Run(() => UploadData.Instance.DownloadImages(Media1));
            }
        }

        private void BtnProcessUploads_Clicked(object sender, EventArgs e)
        {
            if ((SharedFunctions.IsMobileOnly()) && (!LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile))
            {
                DisplayAlert("Connectivity Alert", "Cannot Process Media On Mobile Data without Process On Mobile Enabled", "Ok");
                return;
            }
            // Each item is registered in ImagesUploading just before UploadImages is called on it
            // directly, without Task.Run.
            var myList = UploadData.Instance.UploadImageListClean;
            foreach (MediaItem Media in myList)
            {
                UploadData.Instance.ImagesUploading.Add(new UploadData.MediaProcessing { Identifier = Media.RDSAPID.ToString() + "-" + Media.Name });
                UploadData.Instance.UploadImages(Media);
            }
        }

        private void BtnProcessDownloads_Clicked(object sender, EventArgs e)
        {
            if ((SharedFunctions.IsMobileOnly()) && (!LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile))
            {
                DisplayAlert("Connectivity Alert", "Cannot Process Media On Mobile Data without Process On Mobile Enabled", "Ok");
                return;
            }
            // Queues every clean download item but starts only the first; First() requires
            // DownloadListClean to be non-empty.
            var myList = UploadData.Instance.DownloadListClean;
            foreach (MediaItem Media in myList)
            {
                UploadData.Instance.ImagesDownloading.Add(new UploadData.MediaProcessing { Identifier = Media.RDSAPID.ToString() + "-" + Media.Name });
            }
            //force first
            System.Threading.Tasks.Task.Run(() => UploadData.Instance.DownloadImages(UploadData.Instance.DownloadListClean.First()));
        }
    }
}
