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
    public class FloorPlanData : INotifyPropertyChanged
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

        /// <summary>
        /// Last job passed to GetDetails, SaveOnline or GetPreferences; the upload and create
        /// handlers pass it to GetDetails to reload the job.
        /// </summary>
        private FloorPlanBaseData currentJobDetails;
        public void GetDetails(FloorPlanBaseData jobDetails)
        {
            // When offline the call returns at once, without attaching a handler or setting
            // IsBusy.
            if (!SharedFunctions.IsOnline())
                return;

            currentJobDetails = jobDetails;

            // One handler is attached per call and ProcessReturn removes one, so each started call
            // must complete to keep the handler count balanced.
            FloorPlansService.Instance.ServiceClient.GetDetailsCompleted += ServiceClient_GetDetailsCompleted;
            FloorPlansService.Instance.ServiceClient.GetDetailsAsync(jobDetails, FloorPlansService.MySecurity);
            this.IsBusy = true;
        }

        private void ServiceClient_GetDetailsCompleted(object sender, GetDetailsCompletedEventArgs e)
        {
            // The completion event may fire off the UI thread, while the properties and
            // ObservableCollections below are bound to views and must change on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessReturn(e);
            });
        }

        private void ProcessReturn(GetDetailsCompletedEventArgs e)
        {
            // With no event arguments only NotOnline is re-raised and the handler stays attached.
            if (e == null)
            {
                CheckOnline();
                return;
            }

            Analytics.TrackEvent("FloorPlanService GetDetailsCompleted", new Dictionary<string, string> { { "Result", e.Result.Success.ToString() }, { "Details", e.Result.Details } });

            IsBusy = false;
            FloorPlansService.Instance.ServiceClient.GetDetailsCompleted -= ServiceClient_GetDetailsCompleted;

            try
            {
                FloorPlanDataResult result = e.Result;

                // On failure the service's Details text is shown through Status and every other
                // field keeps its value.
                if (!result.Success)
                {
                    Status = result.Details;
                    CheckOnline();
                    return;
                }

                JobID = result.JobID;
                Status = result.Status;
                LinkID = result.FloorPlanBase.LinkID;
                Notes = result.FloorPlanBase.Notes;
                Reference = result.FloorPlanBase.Reference;
                FileTypes = result.FloorPlanBase.FileTypes;
                SelectedPreferenceID = result.FloorPlanBase.PreferenceNameId;

                if (Images == null)
                    Images = new ObservableCollection<FloorPlanImage>();

                // Merges by ImageID: a matching entry is updated in place, a new one is added, and
                // local entries missing from the result are kept, so sketches not yet uploaded
                // stay in the list.
                foreach (var myImage in result.ImageList)
                {
                    var existingImage = Images.Where(b => b.ImageID == myImage.ImageID).FirstOrDefault();

                    if (existingImage == null)
                    {
                        var image = new FloorPlanImage
                        {
                            Filename = myImage.Filename,
                            ImageID = myImage.ImageID,
                            ImageType = FloorPlansService.ConvertType(myImage.ImageType),
                            IsUploaded = true
                        };

                        Images.Add(image);
                    }
                    else
                    {
                        existingImage.Filename = myImage.Filename;
                        existingImage.ImageID = myImage.ImageID;
                        existingImage.ImageType = FloorPlansService.ConvertType(myImage.ImageType);
                        existingImage.IsUploaded = true;
                    }
                }

                // Persists the local user details once the merge has succeeded.
                LocalData.Instance.SaveLocalUserDetails();
            }
            catch (Exception ex)
            {
                ((Page)UI.MasterScreen.Instance).DisplayAlert("Error Getting Details", ex.Message, "OK");
                Crashes.TrackError(ex);
            }

            // Runs after success or after a caught exception; the failure branch above makes its
            // own call before returning.
            CheckOnline();
        }


        public void SaveOnline(FloorPlanBaseData jobDetails)
        {
            if (!SharedFunctions.IsOnline())
                return;

            currentJobDetails = jobDetails;

            var imageList = new List<FloorPlanImageData>();
            // Only images with IsUploaded false are read from disk and sent; ToList takes a
            // snapshot of the filtered images.
            foreach (var myImage in Images.Where(b=>!b.IsUploaded).ToList())
            {
                char ds = PCLStorage.PortablePath.DirectorySeparatorChar;
                // Same folder layout as FloorPlanImage.ImageData, so a sketch that displays is
                // also the file that gets uploaded.
                string folder = $"LocalData{ds}{LocalData.Instance.LocalUserDetails.UserID}{ds}Sketches{ds}{myImage.LocalFilePath}";

                var myImageData = new FloorPlanImageData
                {
                    ImageData = RSAP.FileFunctions.LoadFileBytes(folder, myImage.Filename, true),
                    ImageName = myImage.Filename
                };

                imageList.Add(myImageData);
            }

            // JobID 0 creates the job together with its images; any other JobID adds the images to
            // the existing job.
            if (NotOnline)
            {
                FloorPlansService.Instance.ServiceClient.CreateJobCompleted += ServiceClient_CreateJobCompleted;
                FloorPlansService.Instance.ServiceClient.CreateJobAsync(jobDetails, imageList, FloorPlansService.MySecurity);
            }
            else
            {
                FloorPlansService.Instance.ServiceClient.AddImageCompleted += ServiceClient_AddImageCompleted;
                FloorPlansService.Instance.ServiceClient.AddImageAsync(jobDetails, imageList, FloorPlansService.MySecurity);
            }

            // Stays true until the reload started by the completion handler finishes, or until
            // AddImage reports failure.
            this.IsBusy = true;
        }

        private void ServiceClient_AddImageCompleted(object sender, AddImageCompletedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddImageComplete(e);
            });
        }

        private void ProcessAddImageComplete(AddImageCompletedEventArgs e)
        {
            Analytics.TrackEvent("Floorplan AddImageCompleted", new Dictionary<string, string> { { "Result", e.Result.Success.ToString() }, { "Details", e.Result.Details } });

            // Detached before the result is read, so a later SaveOnline attaches a fresh handler.
            FloorPlansService.Instance.ServiceClient.AddImageCompleted -= ServiceClient_AddImageCompleted;
            try
            {
                ResultBase result = e.Result;

                if (result.Success)
                {
                    // Removes every image not yet uploaded; the GetDetails reload brings the
                    // uploaded copies back from the service with IsUploaded true.
                    var imagesToStay = Images.Where(b => !b.IsUploaded).ToList();
                    foreach(var image in imagesToStay)
                        Images.Remove(image);

                    GetDetails(currentJobDetails);
                }
                else
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ((Page)UI.MasterScreen.Instance).DisplayAlert("Submit", $"Submission unsuccessful {Environment.NewLine} {e.Result.Details}", "Cancel");
                        // Only the failure path clears IsBusy here; on success ProcessReturn
                        // clears it after the reload.
                        IsBusy = false;
                    });
            }
            catch (Exception ex)
            {
                ((Page)UI.MasterScreen.Instance).DisplayAlert("Error Adding Image", ex.Message, "OK");
                Crashes.TrackError(ex);
            }
        }

        private void ServiceClient_CreateJobCompleted(object sender, CreateJobCompletedEventArgs e)
        {
            // Detached before moving to the main thread, unlike AddImage, whose process method
            // detaches it.
            FloorPlansService.Instance.ServiceClient.CreateJobCompleted -= ServiceClient_CreateJobCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessJobCreated(e);
            });
        }

        private void ProcessJobCreated(CreateJobCompletedEventArgs e)
        {
            try
            {
                ResultBase result = e.Result;

                if (result.Success)
                {
                    var imagesToStay = Images.Where(b => !b.IsUploaded).ToList();
                    foreach (var image in imagesToStay)
                        Images.Remove(image);
                }
                // Reloads whether or not creation succeeded, so JobID, Status and the image list
                // are refreshed either way.
                GetDetails(currentJobDetails);
            }
            catch (Exception ex)
            {
                ((Page)UI.MasterScreen.Instance).DisplayAlert("Error Creating Job", ex.Message, "OK");
                Crashes.TrackError(ex);
            }

            CheckOnline();
        }

        /// <summary>
        /// Unlike GetDetails and SaveOnline, this call leaves IsBusy unchanged.
        /// </summary>
        public void GetPreferences(FloorPlanBaseData jobDetails)
        {
            if (!SharedFunctions.IsOnline())
                return;

            currentJobDetails = jobDetails;

            FloorPlansService.Instance.ServiceClient.GetPreferencesCompleted += ServiceClient_GetPreferencesCompleted;
            FloorPlansService.Instance.ServiceClient.GetPreferencesAsync(jobDetails, FloorPlansService.MySecurity);
        }

        private void ServiceClient_GetPreferencesCompleted(object sender, GetPreferencesCompletedEventArgs e)
        {
            FloorPlansService.Instance.ServiceClient.GetPreferencesCompleted -= ServiceClient_GetPreferencesCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessPreferenceReturn(e);
            });
        }

        private void ProcessPreferenceReturn(GetPreferencesCompletedEventArgs e)
        {
            try
            {
                PreferenceResult result = e.Result;

                if (result.Success)
                {
                    // A new collection replaces the old one so PreferenceList raises its change;
                    // on failure or exception the previous list is kept.
                    PreferenceList = new ObservableCollection<FloorPlanPreference>();
                    foreach (var myPreference in result.Preferences)
                    {
                        var newPreference = new FloorPlanPreference()
                        {
                            PreferenceID = myPreference.PreferenceID,
                            PreferenceName = myPreference.PreferenceName
                        };

                        PreferenceList.Add(newPreference);
                    }
                }
            }
            catch (Exception ex)
            {
                ((Page)UI.MasterScreen.Instance).DisplayAlert("Error Getting Preferences", ex.Message, "OK");
                Crashes.TrackError(ex);
            }

            CheckOnline();
        }
    }
}
