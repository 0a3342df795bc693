/*
 * Holds one floor plan job's state for data binding and keeps it in step with the floor plans web
 * service. GetDetails, SaveOnline and GetPreferences each attach a completion handler to the
 * shared service client and start an async call. Each handler moves the result to the main thread,
 * where a Process method detaches the handler, copies the result into the bound properties and
 * collections, and reports exceptions with an alert and crash tracking. JobID decides whether the
 * job exists online: when it is zero SaveOnline creates the job, otherwise it adds images to it.
 * After a successful upload the local-only images are dropped and GetDetails reloads the image
 * list from the service, which brings the uploaded images back marked IsUploaded.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using RSAP.FloorPlansSvc;
using RSAP.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public partial class FloorPlanData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling setter's name; the setters pass explicit names
        /// only for derived properties such as NotOnline, SelectedPreference and ImageData.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        string _reference;
        public string Reference
        {
            get => _reference;
            set { _reference = value; OnPropertyChanged(); }
        }

        string _linkID;
        public string LinkID
        {
            get => _linkID;
            set { _linkID = value; OnPropertyChanged(); }
        }

        string _notes;
        public string Notes
        {
            get => _notes;
            set { _notes = value; OnPropertyChanged(); }
        }

        string _status;
        public string Status
        {
            get => _status;
            set { _status = value; OnPropertyChanged(); }
        }

        int _jobID;
        public int JobID
        {
            get => _jobID;
            // NotOnline is computed from JobID, so it is raised here too; bindings on it would
            // otherwise keep the old value.
            set { _jobID = value; OnPropertyChanged(); OnPropertyChanged("NotOnline"); }
        }

        /// <summary>
        /// True while JobID is 0, for example a job built on the device that the service has not
        /// yet created; SaveOnline uses this to choose between CreateJobAsync and AddImageAsync.
        /// </summary>
        public bool NotOnline => JobID == 0;

        /// <summary>
        /// Raises NotOnline without changing any value; each Process method ends with it so bound
        /// views re-read the flag after a service reply.
        /// </summary>
        public void CheckOnline()
        {
            OnPropertyChanged("NotOnline");
        }

        string _fileTypes;
        public string FileTypes
        {
            get => _fileTypes;
            set
            {
                _fileTypes = value;
                // A null or blank list leaves FileType1 to FileType3 as they were and only raises
                // FileTypes.
                if (!string.IsNullOrWhiteSpace(_fileTypes))
                {
                    var types = _fileTypes.Split(';');

                    // Splits on ';' and fills the first three slots in order; "PDF;DWG" sets
                    // FileType1 to "PDF" and FileType2 to "DWG", leaves FileType3 unchanged, and
                    // any fourth entry is ignored.
                    for (int i = 0; i <= types.Length - 1; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                FileType1 = types[i];
                                break;
                            case 1:
                                FileType2 = types[i];
                                break;
                            case 2:
                                FileType3 = types[i];
                                break;
                        }
                    }
                }
                OnPropertyChanged();
            }
        }

        string _fileType1;
        public string FileType1
        {
            get => _fileType1;
            // Null becomes the "Please Select..." placeholder; Split never yields null, so the
            // placeholder only appears when null is assigned directly.
            set { _fileType1 = value ?? "Please Select..."; OnPropertyChanged(); }
        }

        string _fileType2;
        public string FileType2
        {
            get => _fileType2;
            set { _fileType2 = value ?? "Please Select..."; OnPropertyChanged(); }
        }

        string _fileType3;
        public string FileType3
        {
            get => _fileType3;
            set { _fileType3 = value ?? "Please Select..."; OnPropertyChanged(); }
        }

        int _selectedPreferenceID;
        public int SelectedPreferenceID
        {
            get => _selectedPreferenceID;
            // SelectedPreference is looked up from this ID, so its change is raised as well.
            set { _selectedPreferenceID = value; OnPropertyChanged(); OnPropertyChanged("SelectedPreference"); }
        }

        /// <summary>
        /// Returns the first preference in PreferenceList whose PreferenceID equals
        /// SelectedPreferenceID, or null when the list is empty or no entry matches.
        /// </summary>
        public FloorPlanPreference SelectedPreference
        {
            get
            {
                if (PreferenceList != null && PreferenceList.Count > 0)
                {
                    var returnValue = PreferenceList.Where(b => b.PreferenceID == SelectedPreferenceID).FirstOrDefault();
                    return returnValue;
                }
                else
                    return null;
            }
        }

        ObservableCollection<FloorPlanPreference> _preferenceList;
        public ObservableCollection<FloorPlanPreference> PreferenceList
        {
            get
            {
                // Created on first read, so the getter never returns null even after null is
                // assigned.
                if (_preferenceList == null)
                    _preferenceList = new ObservableCollection<FloorPlanPreference>();
                return _preferenceList;
            }
            set { _preferenceList = value; OnPropertyChanged(); }
        }

        ObservableCollection<FloorPlanImage> _images;
        /// <summary>
        /// Stays null until ProcessReturn creates it or a caller assigns a collection.
        /// </summary>
        public ObservableCollection<FloorPlanImage> Images
        {
            get => _images;
            set { _images = value; OnPropertyChanged(); }
        }

        #region FloorPlanPreference
        public class FloorPlanPreference : INotifyPropertyChanged
        {
            int _preferenceID;
            string _preferenceName;

            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public int PreferenceID
            {
                get => _preferenceID;
                set { _preferenceID = value; OnPropertyChanged(); }
            }
            public string PreferenceName
            {
                get => _preferenceName;
                set { _preferenceName = value; OnPropertyChanged(); }
            }
        }
        #endregion

        #region FloorPlanImage
        public class FloorPlanImage : INotifyPropertyChanged
        {
            /// <summary>
            /// ProcessReturn sets these values through FloorPlansService.ConvertType from the
            /// service's image type.
            /// </summary>
            public enum FloorPlanImageType
            {
                Unknown = 0,
                Sketch = 1,
                Draft = 2,
                Final = 3,
                Amendment = 4
            }

            FloorPlanImageType _imageType;
            int _imageID;
            string _filename;
            bool _isUploaded;
            string _localFilePath;

            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public FloorPlanImageType ImageType
            {
                get => _imageType;
                set { _imageType = value; OnPropertyChanged(); OnPropertyChanged("StrImageType"); }
            }

            public string StrImageType
            {
                get
                {
                    // Joins the type name and the file extension; Sketch with Filename "plan.png"
                    // gives "Sketch - png".
                    return ImageType.ToString() + $" - {GetFiletype}";
                }
            }

            public int ImageID
            {
                get => _imageID;
                set { _imageID = value; OnPropertyChanged(); }
            }

            public string Filename
            {
                get => _filename;
                set { _filename = value; OnPropertyChanged(); }
            }

            string GetFiletype
            {
                get
                {
                    // Takes the text after the last dot: "a.b.jpg" gives "jpg"; with no dot
                    // LastIndexOf returns -1, so the whole file name is returned.
                    return Filename.Substring(Filename.LastIndexOf('.')+1);
                }
            }

            public bool IsUploaded
            {
                get => _isUploaded;
                set { _isUploaded = value; OnPropertyChanged(); }
            }

            public string LocalFilePath
            {
                get => _localFilePath;
                // ImageData is built from LocalFilePath, so it is raised too and bound images
                // reload.
                set { _localFilePath = value; OnPropertyChanged(); OnPropertyChanged("ImageData"); }
            }

            /// <summary>
            /// Builds the path LocalData/{UserID}/Sketches/{LocalFilePath}, the same layout
            /// SaveOnline reads for uploads, and returns a source whose stream is opened only when
            /// a view loads it; any exception while building the source returns null.
            /// </summary>
            public ImageSource ImageData
            {
                get
                {
                    try
                    {
                        var ds = PCLStorage.PortablePath.DirectorySeparatorChar;
                        string folder = $"LocalData{ds}{LocalData.Instance.LocalUserDetails.UserID}{ds}Sketches{ds}{LocalFilePath}";
                        return ImageSource.FromStream(() => FileFunctions.LoadFileStream(folder, Filename, true));
                    }
                    catch
                    {
                        return null;
                    }
                }
                // Assigned values are discarded; the image always comes from the file.
                set { }
            }

            /// <summary>
            /// Raises ImageData so bound views rebuild the source and re-read the file, for example
            /// after it is rewritten on disk.
            /// </summary>
            public void RefreshImage()
            {
                OnPropertyChanged("ImageData");
            }
        }
        #endregion

        bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set { _isBusy = value; OnPropertyChanged(); }
        }
    }
}
