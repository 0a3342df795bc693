/*
 * One photo or document in the media queue (UploadData's lists and the Uploads page): its survey
 * (RDSAPID, GUID, SurveyRef), name, type, notes, capture date, GPS location and, for a document,
 * its file extension. IsSelected marks it for "process selected".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RSAP.Classes
{
    public class MediaItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int RDSAPID { get; set; }
        public string GUID { get; set; }
        public string SurveyRef { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Notes { get; set; }
        public string CaptureDate { get; set; }
        public string GPSLocation { get; set; }
        public string Extension { get; set; }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
