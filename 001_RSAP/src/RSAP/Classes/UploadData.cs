/*
 * Keeps the device's record of survey photos and supporting documents in step with the web
 * service, and drives the transfers through the WCF client's event-based async calls. Public
 * methods such as ProcessAll, UploadImages, DownloadImages and UpdateLocalImages only start a
 * request. The matching Completed handlers, wired once in the private constructor, update the
 * Picture and SupportingDoc records in LocalData and save them. They also write files under
 * LocalData/<UserID>/Surveys/<GUID> and start the next queued download. The
 * UploadingData/DownloadingData flags and the MediaProcessing lists are the shared state that lets
 * each completion tell whether its batch is done. Image completions are also run one at a time
 * using paired In/Out counters.
 */
using Microsoft.AppCenter.Crashes;
using PCLStorage;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.UI;
using RSAP.UI.MenuControls;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;
using ImageSyncStatus = RSAP.MyEnums.PhotoEnums.ImageSyncStatus;

namespace RSAP.Classes
{
    /// <summary>
    /// Used through the single Instance, so the service and connectivity subscriptions are made
    /// only once. Raises PropertyChanged for "MediaList" after a transfer changes local sync flags,
    /// so bound views can re-read the lists.
    /// </summary>
    public class UploadData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared service wrapper. Every request passes its ServiceSecurity alongside the payload,
        /// and results reach this class only through the ServiceClient completed events.
        /// </summary>
        MelnemexService melnemexSevice = MelnemexService.Instance;
        static UploadData _instance;
        /// <summary>
        /// Set by ProcessAll so that the next image or file list result queues and starts downloads
        /// even when the user's AutoProcessMedia is off. Cleared when a download batch reports
        /// every entry finished.
        /// </summary>
        public bool OverrideAutoDownload = false;

        /// <summary>
        /// Paired counters used as a turnstile for the three image completion handlers. A handler
        /// waits while In exceeds Out, meaning another handler of that kind is still inside. It
        /// then increments In on entry and must increment Out on every exit path. An exit that
        /// skips its Out increment leaves later handlers of that kind waiting indefinitely.
        /// </summary>
        long WaitingForGetImageOtherThreadIn = 0, WaitingForGetImageOtherThreadOut = 0, WaitingForUploadImageOtherThreadIn = 0, WaitingForUploadImageOtherThreadOut = 0, WaitingForDownloadImageOtherThreadIn = 0, WaitingForDownloadImageOtherThreadOut = 0;
        private readonly object _uploadImageTurnstileLock = new object();

        /// <summary>
        /// Set when a request is sent and cleared at the start of its completion handler.
        /// ProcessAll returns early while either flag is set. DownloadImages and DownloadFiles
        /// refuse to start while DownloadingData is set, so downloads go out one at a time.
        /// </summary>
        public bool UploadingData = false;
        public bool DownloadingData = false;
        /// <summary>
        /// Flipped on every connectivity change; Current_ConnectivityChanged lets only every second
        /// change go on.
        /// </summary>
        public bool FirstRun = false;

        /// <summary>
        /// Batch trackers keyed by "RDSAPID-Name"; for example, 1234 and "Kitchen_1" give
        /// "1234-Kitchen_1". An entry is added when queued and marked IsFinished by its completion.
        /// The whole list is cleared once every entry is finished.
        /// </summary>
        public List<MediaProcessing> ImagesUploading = new List<MediaProcessing>();
        public List<MediaProcessing> ImagesDownloading = new List<MediaProcessing>();
        public List<MediaProcessing> FilesUploading = new List<MediaProcessing>();
        public List<MediaProcessing> FilesDownloading = new List<MediaProcessing>();

        /// <summary>
        /// Prevents a second "Process Media Now?" prompt from opening while one is already on
        /// screen.
        /// </summary>
        private bool _isShown = false;

        /// <summary>
        /// One queued transfer. Completions rebuild the same RDSAPID-Name text from the service
        /// result to find their entry.
        /// </summary>
        public class MediaProcessing
        {
            public string Identifier;
            public bool IsFinished;
        }

        /// <summary>
        /// Private, so the only instance comes from Instance. Subscribing here ties every completed
        /// event to this object for its lifetime.
        /// </summary>
        private UploadData()
        {
            SubscribeServices();
        }

        /// <summary>
        /// Raised on the UI thread with the survey folder path (not the file name) after a
        /// downloaded image or document has been written.
        /// </summary>
        public event PhotoReturned MyPhotoReturned;
        public delegate void PhotoReturned(string path);

        /// <summary>
        /// Hooks the six WCF completion events plus connectivity changes. Calling this a second
        /// time would attach each handler twice, and every result would then be processed twice.
        /// </summary>
        private void SubscribeServices()
        {
            melnemexSevice.ServiceClient.UploadImageCompleted += ServiceClient_UploadImageCompleted;
            melnemexSevice.ServiceClient.DownloadImageCompleted += ServiceClient_DownloadImageCompleted;
            melnemexSevice.ServiceClient.GetImageListCompleted += ServiceClient_GetImageListCompleted;

            melnemexSevice.ServiceClient.UploadFileCompleted += ServiceClient_UploadFileCompleted;
            melnemexSevice.ServiceClient.DownloadFileCompleted += ServiceClient_DownloadFileCompleted;
            melnemexSevice.ServiceClient.GetFileListCompleted += ServiceClient_GetFileListCompleted;

            CrossConnectivity.Current.ConnectivityTypeChanged += Current_ConnectivityChanged;
        }

        /// <summary>
        /// Lazily creates the instance on first access and returns the same one afterwards.
        /// </summary>
        public static UploadData Instance => _instance ?? (_instance = new UploadData());

        /// <summary>
        /// Builds a new collection on every read from the device image groups, taking pictures not
        /// yet uploaded. Groups whose RDSAPID is still 0 are skipped, since every request and
        /// identifier here is keyed by that id. Entries carry the display labels added by
        /// PictureToMediaItem.
        /// </summary>
        public ObservableCollection<MediaItem> UploadList
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                var myList = LocalData.Instance.LocalUserDetails.DeviceImages;
                foreach (var pictureGroup in myList)
                {
                    if (pictureGroup.RDSAPID == 0)
                        continue;
                    foreach (var myPicture in pictureGroup.Pictures.Where(b => !b.IsUploaded).ToList())
                    {
                        resultList.Add(PictureToMediaItem(myPicture, pictureGroup.RDSAPID, pictureGroup.surveyRef, pictureGroup.SurveyGUID));
                    }
                }

                return resultList;
            }
        }

        /// <summary>
        /// Same walk as UploadList, but selects pictures whose IsDownloaded is false, so one
        /// picture can appear in both lists.
        /// </summary>
        public ObservableCollection<MediaItem> DownloadList
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                var myList = LocalData.Instance.LocalUserDetails.DeviceImages;
                foreach (var pictureGroup in myList)
                {
                    if (pictureGroup.RDSAPID == 0)
                        continue;
                    foreach (var myPicture in pictureGroup.Pictures.Where(b => !b.IsDownloaded).ToList())
                    {
                        resultList.Add(PictureToMediaItem(myPicture, pictureGroup.RDSAPID, pictureGroup.surveyRef, pictureGroup.SurveyGUID));
                    }
                }

                return resultList;
            }
        }

        /// <summary>
        /// Unlabelled form of UploadList. ProcessAll queues uploads from it, and
        /// GetImageListCompleted uses it to avoid overwriting a picture still waiting to go up.
        /// </summary>
        public ObservableCollection<MediaItem> UploadImageListClean
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                var myList = LocalData.Instance.LocalUserDetails.DeviceImages;
                foreach (var pictureGroup in myList)
                {
                    if (pictureGroup.RDSAPID == 0)
                        continue;
                    foreach (var myPicture in pictureGroup.Pictures.Where(b => !b.IsUploaded).ToList())
                    {
                        resultList.Add(PictureToMediaItemClean(myPicture, pictureGroup.RDSAPID, pictureGroup.surveyRef, pictureGroup.SurveyGUID));
                    }
                }

                return resultList;
            }
        }

        /// <summary>
        /// Same selection over DeviceFiles and their Files. GetFileListCompleted consults it so
        /// that a document still pending upload is not replaced by server metadata.
        /// </summary>
        public ObservableCollection<MediaItem> UploadFileListClean
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                var myList = LocalData.Instance.LocalUserDetails.DeviceFiles;
                foreach (var fileGroup in myList)
                {
                    if (fileGroup.RDSAPID == 0)
                        continue;
                    foreach (var myFile in fileGroup.Files.Where(b => !b.IsUploaded).ToList())
                    {
                        resultList.Add(FileToMediaItemClean(myFile, fileGroup.RDSAPID, fileGroup.surveyRef, fileGroup.SurveyGUID));
                    }
                }

                return resultList;
            }
        }

        /// <summary>
        /// Pictures still to download, without labels. The list and download completion handlers
        /// pick the next item to request from here, matching by RDSAPID-Name.
        /// </summary>
        public ObservableCollection<MediaItem> DownloadListClean
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                var myList = LocalData.Instance.LocalUserDetails.DeviceImages;
                foreach (var pictureGroup in myList)
                {
                    if (pictureGroup.RDSAPID == 0)
                        continue;
                    foreach (var myPicture in pictureGroup.Pictures.Where(b => !b.IsDownloaded).ToList())
                    {
                        resultList.Add(PictureToMediaItemClean(myPicture, pictureGroup.RDSAPID, pictureGroup.surveyRef, pictureGroup.SurveyGUID));
                    }
                }

                return resultList;
            }
        }

        private ObservableCollection<MediaItem> DownloadFileListClean
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();
                foreach (var fileGroup in LocalData.Instance.LocalUserDetails.DeviceFiles)
                {
                    if (fileGroup.RDSAPID == 0)
                        continue;
                    foreach (var myFile in fileGroup.Files.Where(b => !b.IsDownloaded).ToList())
                        resultList.Add(FileToMediaItemClean(myFile, fileGroup.RDSAPID, fileGroup.surveyRef, fileGroup.SurveyGUID));
                }

                return resultList;
            }
        }

        /// <summary>
        /// Upload items followed by download items. A picture that is neither uploaded nor
        /// downloaded therefore appears twice.
        /// </summary>
        public ObservableCollection<MediaItem> MediaList
        {
            get
            {
                var resultList = new ObservableCollection<MediaItem>();

                foreach (var mediaItem in UploadList)
                    resultList.Add(mediaItem);
                foreach (var mediaItem in DownloadList)
                    resultList.Add(mediaItem);

                return resultList;
            }
        }

        /// <summary>
        /// Summarises every picture whose name starts with image, in the survey group matched by
        /// GUID or by a positive RDSAPID. For example, "Loft" matches "Loft", "Loft_1" and
        /// "LoftHatch", but not "Loft_1-Deleted-". Results are checked in this order:
        /// IsUploadingAndDownloading, then IsDownloading, then IsUploading, then IsSynced. No group
        /// or an empty group gives NoStatus, and no matching name gives NoImages.
        /// </summary>
        public ImageSyncStatus CheckMultipleImageStatus(int rdSapId, string image, string guid)
        {
            //Check Images Device List
            var imageObject =
                (from b in LocalData.Instance.LocalUserDetails.DeviceImages.ToList()
                 where b.SurveyGUID == guid || (b.RDSAPID > 0 && b.RDSAPID.Equals(rdSapId))
                 select b).FirstOrDefault();

            if (imageObject == null || imageObject.Pictures.Count <= 0)
                return ImageSyncStatus.NoStatus;
            var imageEnum =
                (from b in imageObject.Pictures.ToList()
                 where (b.ImageName.StartsWith(image) || b.ImageName.StartsWith(image + "_")) && !b.ImageName.EndsWith("-Deleted-")
                 select b);
            if (!imageEnum.Any())
                return ImageSyncStatus.NoImages;
            var IsDownloading = imageEnum.Any(k => !k.IsDownloaded);
            var IsUploading = imageEnum.Any(k => !k.IsUploaded);
            // A picture counts as synced when it has a capture date string or an upload date later
            // than DateTime.MinValue, the default for an unset DateTime.
            var IsUploaded = imageEnum.Any(k => !string.IsNullOrEmpty(k.DateTaken) || k.DateUploaded > DateTime.MinValue);
            if (IsDownloading && IsUploading)
                return ImageSyncStatus.IsUploadingAndDownloading;
            if (IsDownloading)
                return ImageSyncStatus.IsDownloading;
            if (IsUploading)
                return ImageSyncStatus.IsUploading;
            if (IsUploaded)
                return ImageSyncStatus.IsSynced;
            return ImageSyncStatus.NoStatus;
        }
        /// <summary>
        /// Single-image check. The stored name must equal image with ".jpg" removed, so
        /// "Loft_1.jpg" and "Loft_1" both find "Loft_1". Here a picture pending in both directions
        /// reports only IsDownloading, and no match gives NoStatus rather than NoImages.
        /// </summary>
        public ImageSyncStatus CheckImageStatus(int rdSapId, string image, string guid)
        {
            //Check Images Device List
            var imageObject =
                (from b in LocalData.Instance.LocalUserDetails.DeviceImages.ToList()
                 where b.SurveyGUID == guid || (b.RDSAPID > 0 && b.RDSAPID.Equals(rdSapId))
                 select b).FirstOrDefault();

            if (imageObject == null || imageObject.Pictures.Count <= 0)
                return ImageSyncStatus.NoStatus;
            var imageEnum =
                (from b in imageObject.Pictures.ToList()
                 where b.ImageName == image.Replace(".jpg", "")
                 select b);
            if (!imageEnum.Any())
                return ImageSyncStatus.NoStatus;
            var IsDownloading = imageEnum.Any(k => !k.IsDownloaded);
            var IsUploading = imageEnum.Any(k => !k.IsUploaded);
            var IsUploaded = imageEnum.Any(k => !string.IsNullOrEmpty(k.DateTaken) || k.DateUploaded > DateTime.MinValue);
            if (IsDownloading)
                return ImageSyncStatus.IsDownloading;
            if (IsUploading)
                return ImageSyncStatus.IsUploading;
            if (IsUploaded)
                return ImageSyncStatus.IsSynced;
            return ImageSyncStatus.NoStatus;
        }
        /// <summary>
        /// Display form. Labels such as "Name: " are prepended to the fields. SurveyRef is led by "
        /// To Upload - " or " To Download - ", chosen by IsUploaded. CleanMediaItem later strips
        /// the field labels but not this SurveyRef lead.
        /// </summary>
        private MediaItem PictureToMediaItem(Picture myPicture, int rdsapid, string surveyRef, string surveyGUID)
        {
            var myUploadStatus = !myPicture.IsUploaded ? " To Upload - " : " To Download - ";

            var item = new MediaItem
            {
                CaptureDate = "Capture Date: " + myPicture.DateTaken,
                Name = "Name: " + myPicture.ImageName,
                Notes = !string.IsNullOrWhiteSpace(myPicture.Notes) ? "Notes: " + myPicture.Notes : "",
                RDSAPID = rdsapid,
                SurveyRef = myUploadStatus + surveyRef,
                Type = "Type: " + myPicture.ImageType,
                GPSLocation = myPicture.GPSLocation,
                GUID = surveyGUID
            };

            return item;
        }

        /// <summary>
        /// Copies the fields as they are, with no labels. ProcessAll and the download chain use
        /// this form.
        /// </summary>
        private MediaItem PictureToMediaItemClean(Picture myPicture, int rdsapid, string surveyRef, string surveyGUID)
        {
            var item = new MediaItem
            {
                CaptureDate = myPicture.DateTaken,
                Name = myPicture.ImageName,
                Notes = myPicture.Notes,
                RDSAPID = rdsapid,
                SurveyRef = surveyRef,
                Type = myPicture.ImageType,
                GPSLocation = myPicture.GPSLocation,
                GUID = surveyGUID
            };

            return item;
        }

        /// <summary>
        /// Document equivalent. Extension is kept separately because the local file name is
        /// FileName plus FileExtension. CaptureDate and GPSLocation are left unset.
        /// </summary>
        private MediaItem FileToMediaItemClean(SupportingDoc myFile, int rdsapid, string surveyRef, string surveyGUID)
        {
            var item = new MediaItem
            {
                Extension = myFile.FileExtension,
                Name = myFile.FileName,
                Notes = myFile.Notes,
                RDSAPID = rdsapid,
                SurveyRef = surveyRef,
                Type = myFile.FileType,
                GUID = surveyGUID
            };

            return item;
        }

        /// <summary>
        /// Removes the display labels so that a labelled item and a clean item produce the same
        /// request; for example, "Name: Loft_1" becomes "Loft_1". Replace removes every occurrence
        /// of the label text, not only a leading one. Values that are already clean pass through
        /// unchanged.
        /// </summary>
        private void CleanMediaItem(ref MediaItem myPicture)
        {
            if (myPicture.CaptureDate != null) myPicture.CaptureDate = myPicture.CaptureDate.Replace("Capture Date: ", "");

            if (myPicture.Name != null) myPicture.Name = myPicture.Name.Replace("Name: ", "");

            if (myPicture.Notes != null) myPicture.Notes = myPicture.Notes.Replace("Notes: ", "");

            if (myPicture.Type != null) myPicture.Type = myPicture.Type.Replace("Type: ", "");
        }

        /// <summary>
        /// Offers to process media when the device comes online. FirstRun toggles on each event and
        /// the handler returns whenever it becomes true, so only every second connectivity change
        /// reaches the checks. The user's mobile-data and AutoProcessMedia settings must both allow
        /// processing.
        /// </summary>
        private void Current_ConnectivityChanged(object sender, Plugin.Connectivity.Abstractions.ConnectivityTypeChangedEventArgs e)
        {
            FirstRun = !FirstRun;
            if (FirstRun)
                return;
            if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                return;
            if (!LocalData.Instance.CurrentLocalUser.AutoProcessMedia)
                return;
            if (SharedFunctions.IsOnline())
            {
                // The alert is shown on the UI thread. ProcessAll then runs on the thread pool so
                // the prompt's continuation does not tie up the UI.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (_isShown == true)
                        return;
                    // Set before awaiting the answer and cleared after it, so connectivity events
                    // that arrive while the prompt is open are dropped.
                    _isShown = true;
                    var dialoge = await MasterScreen.Instance.DisplayAlert("Connection Established", "Process Media Now?", "Yes", "No");
                    _isShown = false;
                    if (dialoge)
                        await Task.Run(ProcessAll);
                });
            }
        }

        /// <summary>
        /// Requests fresh server image lists for the open surveys, then queues and sends every
        /// image not yet uploaded. The list requests only start here; their results arrive later in
        /// GetImageListCompleted, possibly after the uploads have gone out. Supporting documents not
        /// yet uploaded are queued and sent the same way. Does nothing while either transfer flag
        /// is set.
        /// </summary>
        public async Task ProcessAll()
        {
            if (UploadingData)
                return;
            if (DownloadingData)
                return;

            try
            {
                // Lets the list results that come back start downloads even with AutoProcessMedia
                // off.
                OverrideAutoDownload = true;

                UpdateLocalImages();

                foreach (var myItem in UploadImageListClean.ToList())
                {
                    // An entry is added only when its identifier is absent, so repeating
                    // ProcessAll before completions arrive does not count an image twice.
                    // UploadImages is still called for every item.
                    var newItem = new MediaProcessing { Identifier = myItem.RDSAPID + "-" + myItem.Name };
                    lock (ImagesUploading)
                    {
                        var foundItem = (from b in ImagesUploading
                                         where b.Identifier == newItem.Identifier
                                         select b).FirstOrDefault();
                        if (foundItem == null)
                        {
                            ImagesUploading.Add(newItem);
                        }
                    }

                    // UploadImages does not check UploadingData, so every image in the batch is
                    // sent without waiting for the previous one to finish.
                    UploadImages(myItem);
                }

                foreach (var myItem in UploadFileListClean.ToList())
                {
                    if (!FilesUploading.Any(b => b.Identifier == myItem.RDSAPID + "-" + myItem.Name))
                        FilesUploading.Add(new MediaProcessing { Identifier = myItem.RDSAPID + "-" + myItem.Name });
                    UploadFiles(myItem);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Sends one image with its metadata. When the device is offline, or on mobile data without
        /// permission, the item's tracking entries are removed instead, so the batch's all-finished
        /// count can still be reached.
        /// </summary>
        public void UploadImages(MediaItem myItem)
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                {
                    var identifier = myItem.RDSAPID + "-" + myItem.Name;
                    var found = ImagesUploading.ToList().Where(b => b.Identifier.Equals(identifier)).ToList();
                    if (found != null)
                        ImagesUploading.RemoveAll(B => found.Any(D => B == D));
                    return;
                }
                if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                {
                    var identifier = myItem.RDSAPID + "-" + myItem.Name;
                    var found = ImagesUploading.ToList().Where(b => b.Identifier.Equals(identifier)).ToList();
                    if (found != null)
                        ImagesUploading.RemoveAll(B => found.Any(D => B == D));
                    return;
                }

                // Set before the file is read and cleared by ServiceClient_UploadImageCompleted.
                UploadingData = true;

                var imageItem = new ImageItem();

                // Strips display labels so that an item from either list yields the same name for
                // the path, the request and the identifier.
                CleanMediaItem(ref myItem);

                imageItem.RDSAPID = myItem.RDSAPID;
                imageItem.PictureName = myItem.Name;
                imageItem.PictureType = myItem.Type;
                imageItem.CaptureDate = myItem.CaptureDate;
                imageItem.Notes = myItem.Notes;
                imageItem.GPSLocation = myItem.GPSLocation;

                var delimiter = PortablePath.DirectorySeparatorChar;

                // Images are stored as <Name>.jpg in LocalData/<UserID>/Surveys/<GUID>, using the
                // platform separator. The survey GUID, not the RDSAPID, picks the folder.
                var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + myItem.GUID;

                var contentStream = FileFunctions.LoadFileStream(path, myItem.Name + ".jpg", true);
                // When the file cannot be opened, the picture in the first group with this RDSAPID
                // is marked uploaded, so it leaves the upload lists. No request is sent, so no
                // completion arrives for its tracking entry.
                if (contentStream == null)
                {
                    UploadingData = false;
                    var myImages = LocalData.Instance.LocalUserDetails.DeviceImages;
                    var myListNew = myImages.Where(b => b.RDSAPID == myItem.RDSAPID).ToList();
                    var foundGroupNew = myListNew.FirstOrDefault();
                    var foundImageNew = foundGroupNew.Pictures.Where(b => b.ImageName.Equals(myItem.Name)).ToList();
                    var foundItemNew = foundImageNew.FirstOrDefault();

                    foundItemNew.IsUploaded = true;

                    return;
                }

                // The stream only confirms that the file opens; the bytes sent are loaded
                // separately in one read.
                imageItem.PictureBytes = FileFunctions.LoadFileBytes(path, myItem.Name + ".jpg", true);

                // A missing capture date becomes the current local time in invariant-culture
                // "yyyy:MM:dd HH:mm:ss" form, and a missing location becomes "Unknown".
                if (string.IsNullOrEmpty(imageItem.CaptureDate))
                    imageItem.CaptureDate = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(imageItem.GPSLocation))
                    imageItem.GPSLocation = "Unknown";

                // Returns at once; the outcome comes back in ServiceClient_UploadImageCompleted.
                melnemexSevice.ServiceClient.UploadImageAsync(imageItem, melnemexSevice.ServiceSecurity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Document counterpart of UploadImages. It reads from the supporting-documents subfolder,
        /// uses Name plus Extension as the file name, and removes only the first matching tracking
        /// entry when skipping.
        /// </summary>
        public void UploadFiles(MediaItem myItem)
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                {
                    var identifier = myItem.RDSAPID + "-" + myItem.Name;
                    var found = FilesUploading.ToList().FirstOrDefault(b => b.Identifier.Equals(identifier));
                    if (found != null)
                        FilesUploading.Remove(found);
                    return;
                }
                if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                {
                    var identifier = myItem.RDSAPID + "-" + myItem.Name;
                    var found = FilesUploading.ToList().FirstOrDefault(b => b.Identifier.Equals(identifier));
                    if (found != null)
                        FilesUploading.Remove(found);
                    return;
                }

                UploadingData = true;

                var supportingDoc = new FileItem();

                CleanMediaItem(ref myItem);

                supportingDoc.RDSAPID = myItem.RDSAPID;
                supportingDoc.FileName = myItem.Name;
                supportingDoc.FileType = myItem.Type;
                supportingDoc.FileExtension = myItem.Extension;
                supportingDoc.Notes = myItem.Notes;

                var delimiter = PortablePath.DirectorySeparatorChar;

                var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + myItem.GUID;
                // Documents sit one level below the survey folder, in
                // Strings.SupportingDocumentsFolder.
                path += delimiter + Strings.SupportingDocumentsFolder;

                var contentStream = FileFunctions.LoadFileStream(path, myItem.Name + myItem.Extension, true);
                if (contentStream == null)
                {
                    UploadingData = false;
                    var myFiles = LocalData.Instance.LocalUserDetails.DeviceFiles;
                    var myListNew = myFiles.Where(b => b.RDSAPID == myItem.RDSAPID).ToList();
                    var foundGroupNew = myListNew.FirstOrDefault();
                    var foundImageNew = foundGroupNew.Files.Where(b => b.FileName.Equals(myItem.Name)).ToList();
                    var foundItemNew = foundImageNew.FirstOrDefault();

                    foundItemNew.IsUploaded = true;

                    return;
                }

                // Copies the stream into memory in 16 × 1024 = 16384-byte chunks. For example, a
                // 40,000-byte file takes reads of 16384, 16384 and 7232 bytes before Read returns
                // 0.
                var buffer = new byte[16 * 1024];

                using (var ms = new MemoryStream())
                {
                    int read;
                    while ((read = contentStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    
                    supportingDoc.FileBytes = ms.ToArray();
                }

                // The outcome comes back in ServiceClient_UploadFileCompleted.
                melnemexSevice.ServiceClient.UploadFileAsync(supportingDoc, melnemexSevice.ServiceSecurity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Marks the batch entry finished and shows a notification when the whole batch is done. On
        /// success it also flags the local picture as uploaded and downloaded and stores the
        /// server's upload date. A service error, a null result or an error message leaves
        /// everything untouched apart from clearing UploadingData.
        /// </summary>
        private void ServiceClient_UploadImageCompleted(object sender, UploadImageCompletedEventArgs e)
        {
            // Blocks this handler's thread in 10-second steps while another upload completion sits
            // between its In and Out increments.
            lock (_uploadImageTurnstileLock)
            {
                while (WaitingForUploadImageOtherThreadIn > WaitingForUploadImageOtherThreadOut)
                {
                    Task.Delay(10000).Wait();
                }
                WaitingForUploadImageOtherThreadIn++;
            }
            UploadingData = false;

            if (e.Error != null)
            {
                WaitingForUploadImageOtherThreadOut++;
                return;
            }

            if (e.Result == null)
            {
                WaitingForUploadImageOtherThreadOut++;
                return;
            }

            if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
            {
                WaitingForUploadImageOtherThreadOut++;
                return;
            }

            try
            {
                // Takes the first unfinished entry with the same RDSAPID-Name, so duplicate
                // entries are finished one per completion.
                lock (ImagesUploading)
                {
                    var mediaFound = (from b in ImagesUploading.ToList()
                                      where b.Identifier == e.Result.RDSAPID + "-" + e.Result.PictureName && !b.IsFinished
                                      select b).FirstOrDefault();

                    if (mediaFound != null)
                        mediaFound.IsFinished = true;

                    // Counts over all entries. With three queued images, the third completion makes 3
                    // equal 3, shows the notification and empties the list. An empty list also
                    // satisfies the equality.
                    var finishedCount = ImagesUploading.ToList().Where(b => b.IsFinished).Count();
                    if (finishedCount == ImagesUploading.ToList().Count)
                    {
                        DisplayNotification("Image Upload", "All Images Uploaded Successfully", 2);
                        ImagesUploading.Clear();
                    }
                }

                // The batch bookkeeping above runs even when Success is false; only the local
                // record update depends on Success.
                if (e.Result?.Success ?? false)
                {
                    var picturesList =
                        (from b in LocalData.Instance.LocalUserDetails.DeviceImages.ToList()
                         where b.RDSAPID == e.Result.RDSAPID
                         select b).FirstOrDefault();

                    var found =
                        (from b in picturesList.Pictures.ToList()
                         where b.ImageName.Equals(e.Result.PictureName) && !b.IsUploaded
                         select b).FirstOrDefault();

                    if (found != null)
                    {
                        // Setting IsDownloaded too takes the picture out of both download lists,
                        // since the device already holds the file it sent.
                        found.IsUploaded = true;
                        found.IsDownloaded = true;
                        found.DateUploaded = e.Result.UploadDate;
                    }

                    // Listeners re-read MediaList, and the records are then persisted through
                    // SaveLocalUserDetails so the flags survive a restart.
                    OnPropertyChanged("MediaList");
                    LocalData.Instance.SaveLocalUserDetails();
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            WaitingForUploadImageOtherThreadOut++;
        }

        /// <summary>
        /// Document counterpart of the image upload completion, without the In/Out turnstile. On
        /// success the document is found by FileName alone within its survey's group.
        /// </summary>
        private void ServiceClient_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            UploadingData = false;

            if (e.Error != null)
            {
                return;
            }

            if (e.Result == null)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(e.Result?.ErrorMessage))
            {
                return;
            }

            try
            {
                var mediaFound = (from b in FilesUploading.ToList()
                                  where b.Identifier == e.Result.RDSAPID + "-" + e.Result.FileName && !b.IsFinished
                                  select b).FirstOrDefault();

                if (mediaFound != null)
                    mediaFound.IsFinished = true;

                var finishedCount = FilesUploading.ToList().Where(b => b.IsFinished).Count();
                if (finishedCount == FilesUploading.ToList().Count)
                {
                    DisplayNotification("File Upload", "All Files Uploaded Successfully", 2);
                    FilesUploading.Clear();
                }

                if (e.Result?.Success ?? false)
                {
                    var filesList =
                        (from b in LocalData.Instance.LocalUserDetails.DeviceFiles.ToList()
                         where b.RDSAPID == e.Result.RDSAPID
                         select b).FirstOrDefault();

                    var found =
                        (from b in filesList.Files.ToList()
                         where b.FileName.Equals(e.Result.FileName)
                         select b).FirstOrDefault();

                    found.IsUploaded = true;
                    found.IsDownloaded = true;
                    found.DateUploaded = e.Result.UploadDate;

                    OnPropertyChanged("MediaList");
                    LocalData.Instance.SaveLocalUserDetails();
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Requests one image from the service. It returns without sending when offline, when
        /// another download is running, or on mobile data without permission. In those cases the
        /// caller's tracking entry stays unfinished in ImagesDownloading.
        /// </summary>
        public void DownloadImages(MediaItem myItem)
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                    return;
                if (DownloadingData)
                    return;
                if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                    return;
                // Cleared first thing in the download completion, which then calls this method
                // again for the next item. Downloads therefore form a chain of one request at a
                // time.
                DownloadingData = true;

                var imageItem = new ImageItem();

                CleanMediaItem(ref myItem);

                imageItem.RDSAPID = myItem.RDSAPID;
                imageItem.PictureName = myItem.Name;
                imageItem.PictureType = myItem.Type;
                imageItem.CaptureDate = myItem.CaptureDate;
                imageItem.Notes = myItem.Notes;
                imageItem.GPSLocation = myItem.GPSLocation;

                if (imageItem.PictureType.Equals("Openings"))
                    Debug.WriteLine("We got it");

                // The image bytes come back in ServiceClient_DownloadImageCompleted.
                melnemexSevice.ServiceClient.DownloadImageAsync(imageItem, melnemexSevice.ServiceSecurity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Document counterpart of DownloadImages. It sends RDSAPID, FileName, FileType and
        /// FileExtension, and the result arrives in ServiceClient_DownloadFileCompleted.
        /// </summary>
        public void DownloadFiles(MediaItem myItem)
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                    return;
                if (DownloadingData)
                    return;
                if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                    return;
                DownloadingData = true;

                var fileItem = new FileItem();

                CleanMediaItem(ref myItem);

                fileItem.RDSAPID = myItem.RDSAPID;
                fileItem.FileName = myItem.Name;
                fileItem.FileType = myItem.Type;
                fileItem.FileExtension = myItem.Extension;
                fileItem.Notes = myItem.Notes;

                melnemexSevice.ServiceClient.DownloadFileAsync(fileItem, melnemexSevice.ServiceSecurity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Finishes one image download. It updates the batch, starts the next unfinished entry, and
        /// on success marks the picture downloaded and writes the image and its thumbnail.
        /// </summary>
        private async void ServiceClient_DownloadImageCompleted(object sender, DownloadImageCompletedEventArgs e)
        {
            while (WaitingForDownloadImageOtherThreadIn > WaitingForDownloadImageOtherThreadOut)
            {
                Task.Delay(10000).Wait();
            }
            WaitingForDownloadImageOtherThreadIn++;
            // Cleared before the next request is started below, because DownloadImages refuses to
            // start while the flag is set.
            DownloadingData = false;

            if (e.Error != null)
            {
                Crashes.TrackError(e.Error);
                WaitingForDownloadImageOtherThreadOut++;
                return;
            }

            if (e.Result == null)
            {
                WaitingForDownloadImageOtherThreadOut++;
                return;
            }

            // An error message is only logged to Analytics. Processing continues so the batch can
            // still advance.
            if (!string.IsNullOrWhiteSpace(e.Result?.ErrorMessage))
            {
                Analytics.TrackEvent("DownloadImageCompleted", new Dictionary<string, string> { { "Line", "530" }, { "ErrorMessage", e.Result?.ToString() } });
            }

            try
            {
                var mediaFound = (from b in ImagesDownloading.ToList()
                                  where b.Identifier == e.Result.RDSAPID + "-" + e.Result.PictureName && !b.IsFinished
                                  select b).FirstOrDefault();

                if (mediaFound != null)
                    mediaFound.IsFinished = true;

                // When every entry is finished, the override is cleared and the list emptied.
                // Otherwise the first unfinished entry is looked up in DownloadListClean by
                // RDSAPID-Name and requested, which continues the chain.
                var finishedCount = ImagesDownloading.ToList().Where(b => b.IsFinished).Count();
                if (finishedCount == ImagesDownloading.ToList().Count)
                {
                    OverrideAutoDownload = false;
                    DisplayNotification("Image Download", "All Images Downloaded Successfully",
                        3);
                    ImagesDownloading.Clear();
                }
                else
                {
                    //Download next image if exist
                    var nextMedia = (from b in ImagesDownloading.ToList()
                                     where !b.IsFinished
                                     select b).FirstOrDefault();

                    var foundMedia = (from b in DownloadListClean.ToList()
                                      where nextMedia.Identifier.Equals(b.RDSAPID + "-" + b.Name)
                                      select b).FirstOrDefault();

                    if (foundMedia != null)
                        DownloadImages(foundMedia);
                }

                // The next request may already be in flight here. The record is located by the
                // result's RDSAPID and PictureName, not through the batch entry.
                if (e.Result?.Success ?? false)
                {
                    var picturesList =
                        (from b in LocalData.Instance.LocalUserDetails.DeviceImages.ToList()
                         where b.RDSAPID == e.Result.RDSAPID
                         select b).FirstOrDefault();

                    var found =
                        (from b in picturesList.Pictures.ToList()
                         where b.ImageName.Equals(e.Result.PictureName)
                         select b).FirstOrDefault();

                    // Set before the bytes are checked, so a success without bytes still removes
                    // the picture from the download lists.
                    found.IsDownloaded = true;

                    OnPropertyChanged("MediaList");
                    LocalData.Instance.SaveLocalUserDetails();

                    if (e.Result.PictureBytes == null)
                    {
                        WaitingForDownloadImageOtherThreadOut++;
                        return;
                    }

                    var delimiter = PortablePath.DirectorySeparatorChar;

                    var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + picturesList.SurveyGUID;

                    await FileFunctions.SaveFileAsync(path, found.ImageName + ".jpg", e.Result.PictureBytes, true);

                    // The platform IResizer produces a 75 × 75 thumbnail, which is saved beside
                    // the image as <Name>-thumb.jpg. If resizing returns null, only the full image
                    // is kept.
                    var thumbNailBytes = DependencyService.Get<IResizer>().ResizeImage(e.Result.PictureBytes, 75, 75);
                    if (thumbNailBytes != null)
                        await FileFunctions.SaveFileAsync(path, found.ImageName + "-thumb.jpg", thumbNailBytes, true);

                    try
                    {
                        // Subscribers are called on the UI thread with the folder path.
                        if (MyPhotoReturned != null)
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                MyPhotoReturned(path);
                            });
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // Out is also incremented on the no-bytes return above, so every exit releases the
            // next waiting completion.
            WaitingForDownloadImageOtherThreadOut++;
        }

        /// <summary>
        /// Document counterpart of the image download completion, with no turnstile and no
        /// thumbnail. Files are saved as FileName plus FileExtension in the supporting-documents
        /// subfolder.
        /// </summary>
        private async void ServiceClient_DownloadFileCompleted(object sender, DownloadFileCompletedEventArgs e)
        {
            DownloadingData = false;

            if (e.Error != null)
            {
                Crashes.TrackError(e.Error);
                return;
            }

            if (e?.Result == null)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(e.Result?.ErrorMessage))
            {
                Analytics.TrackEvent("DownloadFileCompleted", new Dictionary<string, string> { { "Line", "530" }, { "ErrorMessage", e.Result?.ToString() } });
            }

            try
            {
                var mediaFound = (from b in FilesDownloading.ToList()
                                  where b.Identifier == e.Result.RDSAPID + "-" + e.Result.FileName && !b.IsFinished
                                  select b).FirstOrDefault();

                if (mediaFound != null)
                    mediaFound.IsFinished = true;

                var finishedCount = FilesDownloading.ToList().Where(b => b.IsFinished).Count();
                if (finishedCount == FilesDownloading.ToList().Count)
                {
                    OverrideAutoDownload = false;
                    DisplayNotification("File Download", "All Files Downloaded Successfully",
                        3);
                    FilesDownloading.Clear();
                }
                else
                {
                    //Download next file if exist
                    var nextMedia = (from b in FilesDownloading.ToList()
                                     where !b.IsFinished
                                     select b).FirstOrDefault();

                    var foundMedia = (from b in DownloadFileListClean.ToList()
                                      where nextMedia.Identifier.Equals(b.RDSAPID + "-" + b.Name)
                                      select b).FirstOrDefault();

                    if (foundMedia != null)
                        DownloadFiles(foundMedia);
                }

                if (e?.Result?.Success ?? false)
                {
                    var filesList =
                        (from b in LocalData.Instance.LocalUserDetails.DeviceFiles.ToList()
                         where b.RDSAPID == e.Result.RDSAPID
                         select b).FirstOrDefault();

                    var found =
                        (from b in filesList.Files.ToList()
                         where b.FileName.Equals(e.Result.FileName)
                         select b).FirstOrDefault();

                    found.IsDownloaded = true;

                    OnPropertyChanged("MediaList");
                    LocalData.Instance.SaveLocalUserDetails();

                    // A success without bytes still marks the document downloaded, but writes
                    // nothing and raises no event.
                    if (e.Result.FileBytes == null)
                        return;

                    var delimiter = PortablePath.DirectorySeparatorChar;

                    var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + filesList.SurveyGUID;
                    path += delimiter + Strings.SupportingDocumentsFolder;

                    await FileFunctions.SaveFileAsync(path, found.FileName + found.FileExtension, e.Result.FileBytes, true);

                    try
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Uses the same MyPhotoReturned event as images, so subscribers
                            // receive a supporting-documents folder path here.
                            MyPhotoReturned?.Invoke(path);
                        });
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Requests the server image list for each open survey with a non-zero RdSapID. One result
        /// per survey arrives in ServiceClient_GetImageListCompleted. The loop runs over a copy of
        /// the survey list.
        /// </summary>
        public void UpdateLocalImages()
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                    return;

                var mySurveys = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys;

                foreach (var survey in mySurveys.ToList())
                {
                    if (!survey.General.RdSapID.Equals(0))
                        melnemexSevice.ServiceClient.GetImageListAsync(survey.General.RdSapID, melnemexSevice.ServiceSecurity);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Requests the document list for each open survey with a non-zero RdSapID. Results arrive
        /// in ServiceClient_GetFileListCompleted.
        /// </summary>
        public void UpdateLocalFiles()
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                    return;

                var mySurveys = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys;

                foreach (var survey in mySurveys.ToList())
                {
                    if (!survey.General.RdSapID.Equals(0))
                        melnemexSevice.ServiceClient.GetFileListAsync(survey.General.RdSapID, melnemexSevice.ServiceSecurity);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Single-survey variant. It has no exception handling, so an exception thrown by the
        /// client call reaches the caller.
        /// </summary>
        public void UpdateLocalImages(int rdsapid)
        {
            if (SharedFunctions.IsOnline() == false)
                return;
            melnemexSevice.ServiceClient.GetImageListAsync(rdsapid, melnemexSevice.ServiceSecurity);
        }

        /// <summary>
        /// Single-survey document variant, with the same online check and no exception handling.
        /// </summary>
        public void UpdateLocalFiles(int rdsapid)
        {
            if (SharedFunctions.IsOnline() == false)
                return;
            melnemexSevice.ServiceClient.GetFileListAsync(rdsapid, melnemexSevice.ServiceSecurity);
        }

        /// <summary>
        /// Merges the server's image list into the local picture group of the matching open survey.
        /// It then may queue downloads and revalidates the open surveys. The first result's RDSAPID
        /// and ErrorMessage stand for the whole list.
        /// </summary>
        private async void ServiceClient_GetImageListCompleted(object sender, GetImageListCompletedEventArgs e)
        {
            // Out is pulled back to In when it has overtaken it, so that later In > Out tests
            // again mean another handler is inside.
            if (WaitingForGetImageOtherThreadOut > WaitingForGetImageOtherThreadIn)
            {
                WaitingForGetImageOtherThreadOut = WaitingForGetImageOtherThreadIn;
            }
            while (WaitingForGetImageOtherThreadIn > WaitingForGetImageOtherThreadOut)
            {
                Task.Delay(10000).Wait();
            }
            WaitingForGetImageOtherThreadIn++;

            if (e.Error != null)
            {
                WaitingForGetImageOtherThreadOut++;
                return;
            }
            if (e.Result == null || e.Result.Count == 0)
            {
                WaitingForGetImageOtherThreadOut++;
                return;
            }

            var baseResults = e.Result[0];
            if (!string.IsNullOrWhiteSpace(baseResults.ErrorMessage))
            {
                WaitingForGetImageOtherThreadOut++;
                return;
            }

            try
            {
                // A result for a survey that is no longer open is ignored.
                var mySurvey =
                    (from b in LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.ToList()
                     where b.General.RdSapID == baseResults.RDSAPID
                     select b).FirstOrDefault();

                if (mySurvey == null)
                {
                    WaitingForGetImageOtherThreadOut++;
                    return;
                }

                var myImages = LocalData.Instance.LocalUserDetails.DeviceImages.ToList();

                // The group is found by the survey GUID or by a positive RDSAPID. If none is
                // found, a new group is created and added; a found group with a blank GUID takes
                // the survey's.
                var myLocalPictures =
                    (from b in myImages
                     where b.SurveyGUID == mySurvey.Info.GUID || (b.RDSAPID > 0 && b.RDSAPID.Equals(mySurvey.General.RdSapID))
                     select b).FirstOrDefault();

                if (myLocalPictures == null)
                {
                    myLocalPictures = new LocalPictures
                    {
                        SurveyGUID = mySurvey.Info.GUID,
                        RDSAPID = mySurvey.General.RdSapID
                    };
                    LocalData.Instance.LocalUserDetails.DeviceImages.Add(myLocalPictures);
                }
                else if (string.IsNullOrWhiteSpace(myLocalPictures.SurveyGUID))
                    myLocalPictures.SurveyGUID = mySurvey.Info.GUID;

                // The dwelling for this survey is validated and refreshed here, before the merge,
                // and every open survey is validated again after it.
                var dwelling = MasterScreen.Instance.GetDwellingMenu(mySurvey);
                if (dwelling != null)
                {
                    dwelling.ValidationController.ValidateSurvey();
                    dwelling.UpdateUI();
                }

                // When the group was matched by RDSAPID under a different GUID, the survey adopts
                // the group's GUID so folder paths and later lookups agree.
                if (myLocalPictures.SurveyGUID != mySurvey.Info.GUID)
                    mySurvey.Info.GUID = myLocalPictures.SurveyGUID;

                foreach (var imageItem in e.Result)
                {
                    var imageFound =
                        (from b in myLocalPictures.Pictures.ToList()
                         where b.ImageName.Equals(imageItem.PictureName)
                         select b).FirstOrDefault();

                    // A server picture with no local record is added as uploaded. IsDownloaded
                    // reflects whether <Name>.jpg already exists in the survey folder, so only
                    // absent files join the download list.
                    if (imageFound == null)
                    {
                        var delimiter = PortablePath.DirectorySeparatorChar;

                        var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + mySurvey.Info.GUID;
                        var exists = await FileFunctions.GetFileExistsAsync(path, imageItem.PictureName + ".jpg", true);

                        var newImage = new Picture
                        {
                            DateTaken = imageItem.CaptureDate,
                            DateUploaded = imageItem.UploadDate,
                            GPSLocation = imageItem.GPSLocation,
                            ImageName = imageItem.PictureName,
                            ImageType = imageItem.PictureType,
                            Notes = imageItem.Notes,
                            IsUploaded = true,
                            IsDownloaded = exists
                        };
                        myLocalPictures.Pictures.Add(newImage);
                    }
                    else if (!SharedFunctions.CompareDate(imageFound.DateUploaded, imageItem.UploadDate))
                    {
                        // Reached when SharedFunctions.CompareDate returns false for the local and
                        // server upload dates. A picture still pending local upload keeps its
                        // local data. Otherwise its metadata is replaced and IsDownloaded cleared
                        // so the server copy is fetched.
                        var uploadingImage = (from b in UploadImageListClean.ToList()
                                              where b.RDSAPID == imageItem.RDSAPID && b.Name.Equals(imageItem.PictureName)
                                              select b).FirstOrDefault();
                        if (uploadingImage != null)
                        {
                            continue;
                        }

                        imageFound.DateTaken = imageItem.CaptureDate;
                        imageFound.DateUploaded = imageItem.UploadDate;
                        imageFound.GPSLocation = imageItem.GPSLocation;
                        imageFound.ImageName = imageItem.PictureName;
                        imageFound.ImageType = imageItem.PictureType;
                        imageFound.Notes = imageItem.Notes;
                        imageFound.IsUploaded = true;
                        imageFound.IsDownloaded = false;
                    }
                }

                // Downloads are queued when AutoProcessMedia is on, or when ProcessAll set the
                // override and no download is running.
                if (LocalData.Instance.CurrentLocalUser.AutoProcessMedia ||
                    (OverrideAutoDownload && !DownloadingData))
                {
                    // Every picture not yet downloaded, across all surveys, is added once to
                    // ImagesDownloading. Only the first is requested here; its completion requests
                    // the rest in turn.
                    var downloadListClean = DownloadListClean.ToList();
                    foreach (var myItem in downloadListClean)
                    {
                        var newItem = new MediaProcessing { Identifier = myItem.RDSAPID + "-" + myItem.Name };
                        var foundItem = (from b in ImagesDownloading
                                         where b.Identifier == newItem.Identifier
                                         select b).FirstOrDefault();
                        if (foundItem == null)
                            ImagesDownloading.Add(newItem);
                    }

                    if (DownloadListClean.Count > 0)
                        DownloadImages(DownloadListClean.First());
                }

                foreach (var survey in LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.ToList())
                {
                    if (MasterScreen.Instance.GetDwellingMenu(survey) != null)
                    {
                        MasterScreen.Instance.GetDwellingMenu(survey).ValidationController.ValidateSurvey();
                        MasterScreen.Instance.GetDwellingMenu(survey).UpdateUI();
                    }
                }

                // Saved once after the merge, so new and updated records persist.
                LocalData.Instance.SaveLocalUserDetails();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // Matches the In increment on entry; the earlier returns increment Out themselves.
            WaitingForGetImageOtherThreadOut++;

        }

        /// <summary>
        /// Document-list counterpart of GetImageListCompleted. It uses the same lookup, GUID
        /// adoption and merge rules, but has no turnstile and no survey revalidation.
        /// </summary>
        private async void ServiceClient_GetFileListCompleted(object sender, GetFileListCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                return;
            }
            if (e.Result == null || e.Result.Count == 0)
            {
                return;
            }

            var baseResults = e.Result[0];
            if (!string.IsNullOrWhiteSpace(baseResults.ErrorMessage))
                return;

            try
            {
                var mySurvey =
                    (from b in LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys.ToList()
                     where b.General.RdSapID == baseResults.RDSAPID
                     select b).FirstOrDefault();

                if (mySurvey == null)
                    return;

                var myFiles = LocalData.Instance.LocalUserDetails.DeviceFiles.ToList();

                var myLocalDocs =
                    (from b in myFiles
                     where b.SurveyGUID == mySurvey.Info.GUID || (b.RDSAPID > 0 && b.RDSAPID.Equals(mySurvey.General.RdSapID))
                     select b).FirstOrDefault();

                if (myLocalDocs == null)
                {
                    myLocalDocs = new LocalSupportingDocs
                    {
                        SurveyGUID = mySurvey.Info.GUID,
                        RDSAPID = mySurvey.General.RdSapID
                    };
                    LocalData.Instance.LocalUserDetails.DeviceFiles.Add(myLocalDocs);
                }
                else if (string.IsNullOrWhiteSpace(myLocalDocs.SurveyGUID))
                    myLocalDocs.SurveyGUID = mySurvey.Info.GUID;

                if (myLocalDocs.SurveyGUID != mySurvey.Info.GUID)
                    mySurvey.Info.GUID = myLocalDocs.SurveyGUID;

                foreach (var FileItem in e.Result)
                {
                    var FileFound =
                        (from b in myLocalDocs.Files.ToList()
                         where b.FileName.Equals(FileItem.FileName)
                         select b).FirstOrDefault();

                    if (FileFound == null)
                    {
                        var delimiter = PortablePath.DirectorySeparatorChar;

                        // Existence is checked as FileName plus FileExtension in the
                        // supporting-documents subfolder.
                        var path = "LocalData" + delimiter + LocalData.Instance.LocalUserDetails.UserID + delimiter + "Surveys" + delimiter + mySurvey.Info.GUID;
                        path += delimiter + Strings.SupportingDocumentsFolder;
                        var exists = await FileFunctions.GetFileExistsAsync(path, FileItem.FileName + FileItem.FileExtension, true);

                        var newFile = new SupportingDoc
                        {
                            DateUploaded = FileItem.UploadDate,
                            FileName = FileItem.FileName,
                            FileType = FileItem.FileType,
                            FileExtension = FileItem.FileExtension,
                            Notes = FileItem.Notes,
                            IsUploaded = true,
                            IsDownloaded = exists
                        };
                        myLocalDocs.Files.Add(newFile);
                    }
                    else if (!SharedFunctions.CompareDate(FileFound.DateUploaded, FileItem.UploadDate))
                    {
                        var uploadingFile = (from b in UploadFileListClean.ToList()
                                             where b.RDSAPID == FileItem.RDSAPID && b.Name.Equals(FileItem.FileName)
                                             select b).FirstOrDefault();
                        if (uploadingFile != null)
                        {
                            continue;
                        }

                        FileFound.DateUploaded = FileItem.UploadDate;
                        FileFound.FileName = FileItem.FileName;
                        FileFound.FileType = FileItem.FileType;
                        FileFound.FileExtension = FileItem.FileExtension;
                        FileFound.Notes = FileItem.Notes;
                        FileFound.IsUploaded = true;
                        FileFound.IsDownloaded = false;
                    }
                }

                // Same trigger as for images. Queued entries go into FilesDownloading and the
                // first item is requested through DownloadFiles.
                if (LocalData.Instance.CurrentLocalUser.AutoProcessMedia ||
                        (OverrideAutoDownload && !DownloadingData))
                {
                    var downloadListClean = DownloadFileListClean.ToList();
                    foreach (var myItem in downloadListClean)
                    {
                        var newItem = new MediaProcessing { Identifier = myItem.RDSAPID + "-" + myItem.Name };
                        var foundItem = (from b in FilesDownloading
                                         where b.Identifier == newItem.Identifier
                                         select b).FirstOrDefault();
                        if (foundItem == null)
                            FilesDownloading.Add(newItem);
                    }

                    if (DownloadFileListClean.Count > 0)
                        DownloadFiles(DownloadFileListClean.First());
                }

                LocalData.Instance.SaveLocalUserDetails();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Shows a platform notification through the Xamarin.Forms DependencyService. The id is
        /// passed straight to INotification.Show; callers here use 2 for uploads and 3 for
        /// downloads.
        /// </summary>
        private void DisplayNotification(string myTitle, string myText, int myID)
        {
            var myNotification = DependencyService.Get<INotification>();
            myNotification.Show(myTitle, myText, myID);
        }

        /// <summary>
        /// Asks the service to delete an image by RDSAPID and Name, under the same online and
        /// mobile-data checks. Local picture records are not changed here.
        /// </summary>
        public async void DeleteImages(MediaItem myItem)
        {
            try
            {
                if (SharedFunctions.IsOnline() == false)
                    return;
                if (SharedFunctions.IsMobileOnly() && !LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile)
                    return;
                var imageItem = new ImageItem { PictureName = myItem.Name, RDSAPID = myItem.RDSAPID};
                melnemexSevice.ServiceClient.DeleteImageAsync(imageItem, melnemexSevice.ServiceSecurity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        public enum ImageStatus
        {
            NotTaken,
            Uploading,
            Uploaded,
            Errored,
        }

        /// <summary>
        /// CallerMemberName supplies the caller's name when none is given. The handlers in this
        /// class pass "MediaList" explicitly.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
