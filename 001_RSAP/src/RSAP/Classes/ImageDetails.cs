/*
 * Bindable model for one survey photo that holds its display sources, notes, capture time and
 * location, and loads the photo and its thumbnail from a local folder by file name.
 * LoadImage(folder, guid, rdSapId) stores the folder and ids and then loads. LoadImage(folder)
 * loads only after that call has stored a nonzero RdSapId and a guid. LoadImage() loads from the
 * stored Folder. The files are myImageName plus "-thumb.jpg" and plus ".jpg", so myImageName must
 * be set before any load.
 */
using RSAP.MyEnums;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using static RSAP.MyEnums.PhotoEnums;

namespace RSAP.Classes
{
    public class ImageDetails : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string propertyName = "") { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        ImageSource _myImage;
        public ImageSource myImage
        {
            get => _myImage;
            set { _myImage = value; OnPropertyChanged(); }
        }

        ImageSource _myStatusImage;
        public ImageSource myStatusImage
        {
            get => _myStatusImage;
            set { _myStatusImage = value; OnPropertyChanged(); }
        }

        ImageSource _myImageThumb;
        public ImageSource myImageThumb
        {
            get => _myImageThumb;
            set { _myImageThumb = value; OnPropertyChanged(); }
        }

        string _myNotes;
        public string myNotes
        {
            get => _myNotes;
            set { _myNotes = value; OnPropertyChanged(); }
        }

        string _myCaptureTime;
        public string myCaptureTime
        {
            get => _myCaptureTime;
            set { _myCaptureTime = value; OnPropertyChanged(); }
        }

        string _gpslocation;
        public string GPSLocation
        {
            get => _gpslocation;
            set { _gpslocation = value; OnPropertyChanged(); }
        }

        bool _toDownload;
        public bool ToDownload
        {
            get => _toDownload;
            set { _toDownload = value; OnPropertyChanged(); OnPropertyChanged(nameof(IsEnabled)); }
        }

        public bool IsEnabled => !ToDownload;
        public string myLabel { get; set; }
        public string myImageName { get; set; }
        public bool ShowSaveButton { get; set; }
        public string Folder { get; private set; }
        public int RdSapId { get; set; }
        private string _guid { get; set; }
        private ImageSyncStatus ImageStatus { get; set; }

        public void LoadImage(string folder, string guid,int rdSapId=0)
        {
            Folder = folder;
            RdSapId = rdSapId;
            _guid = guid;
            LoadImage();
        }

        public void LoadImage(string folder)
        {
            // Loads nothing unless the three-argument LoadImage has already stored a nonzero
            // RdSapId and a guid; the folder given here then replaces the stored one.
            if (RdSapId == 0 || string.IsNullOrEmpty(_guid))
                return;

            Folder = folder;
            LoadImage();
        }

        public void LoadImage()
        {
            // With no folder stored nothing is loaded, so the one- or three-argument overload must
            // run first.
            if (string.IsNullOrEmpty(Folder))
                return;

            // The thumbnail stream is opened only when a view asks for it, so a missing thumbnail
            // file is not detected here.
            myImageThumb = ImageSource.FromStream(() => FileFunctions.LoadFileStream(Folder, myImageName + "-thumb.jpg", true));

            try
            {
                // Cleared first so a missing or unreadable file leaves no earlier photo on screen
                // and ShowSaveButton is not set.
                myImage = null;
                // The full image stream is opened now; when it is null the method returns and
                // myImage stays null.
                var s = FileFunctions.LoadFileStream(Folder, myImageName + ".jpg", true);
                if (s == null)
                    return;
                myImage = FromOpenedStream(s, Folder);
                ShowSaveButton = true;
            }
            catch { }
        }

        /// <summary>
        /// Reads myImageName + ".jpg" from the given folder without storing it in Folder; returns
        /// null when no stream is loaded.
        /// </summary>
        public ImageSource LoadImageStream(string folder)
        {
            var s = FileFunctions.LoadFileStream(folder, myImageName + ".jpg", true);
            if (s == null)
                return null;

            return FromOpenedStream(s, folder);
        }

        /// <summary>
        /// Same as the overload above but reads from the stored Folder.
        /// </summary>
        public ImageSource LoadImageStream()
        {
            var s = FileFunctions.LoadFileStream(Folder, myImageName + ".jpg", true);
            if (s == null)
                return null;

            return FromOpenedStream(s, Folder);
        }

        /// <summary>
        /// The first read takes the stream already opened; each later read opens the file again.
        /// </summary>
        private ImageSource FromOpenedStream(System.IO.Stream s, string folder)
        {
            return ImageSource.FromStream(() => { var r = s ?? FileFunctions.LoadFileStream(folder, myImageName + ".jpg", true); s = null; return r; });
        }
    }
}
