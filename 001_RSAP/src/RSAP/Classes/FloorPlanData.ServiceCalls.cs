/*
 * The floor plans service calls of FloorPlanData (GetDetails, SaveOnline, GetPreferences and their
 * completion handlers), which report errors on the master screen; they join the build with the
 * screens.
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
    public partial class FloorPlanData
    {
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
                    ImageData = FileFunctions.LoadFileBytes(folder, myImage.Filename, true),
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
