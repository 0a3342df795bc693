/*
 * Lets a user attach supporting documents to a survey and shows the ones already recorded. Each
 * document is tracked in memory in LocalData.Instance.LocalUserDetails.DeviceFiles, under a record
 * keyed by the survey's identifiers. On construction, the page scans the survey's documents folder
 * only if no record with files exists yet for its RdSapID, then lists that record's files. Picking
 * a new file adds its metadata to the record, copies its bytes into the same folder, saves the
 * user details, runs the upload queue and redraws the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using PCLStorage;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportingDocuments
    {
        /// <summary>
        /// Supplies the GUID for the folder path and the RdSapID, customer reference and GUID that
        /// identify this survey's DeviceFiles record.
        /// </summary>
        private Survey_Class CurrentSurvey;

        public SupportingDocuments(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent(Strings.SupportingDocumentsTitle);
            Title = Strings.SupportingDocumentsTitle;
            BindingContext = this;
            // Must be set before LoadLocalFiles and GetExistingDocuments, because both read the
            // survey's identifiers.
            CurrentSurvey = currentSurvey;
            SetupAddNewButton();
            LoadLocalFiles();
            GetExistingDocuments();
        }

        void SetupAddNewButton()
        {
            AddNewDoc.FontSize = 32;
            AddNewDoc.FontAttributes = FontAttributes.Bold;
            AddNewDoc.TextColor = Color.Green;
            AddNewDoc.VerticalOptions = LayoutOptions.Center;
            AddNewDoc.Padding = new Thickness(-1, -10, -1, -1);
            AddNewDoc.HeightRequest = 32;
            AddNewDoc.WidthRequest = 32;
            AddNewDoc.Text = "+";
        }
        /// <summary>
        /// Builds a DeviceFiles record from the files found in the survey's documents folder, so
        /// documents already on the device appear without being picked again.
        /// </summary>
        void LoadLocalFiles()
        {
            var Separator = PortablePath.DirectorySeparatorChar;
            string localPath = "LocalData" + Separator +
                               LocalData.Instance.LocalUserDetails.UserID + Separator +
                               "Surveys" + Separator +
                               CurrentSurvey.Info.GUID + Separator +
                               Strings.SupportingDocumentsFolder;
            var FileList = LocalData.Instance.LocalUserDetails.DeviceFiles
                .FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID)?.Files;
            // If a record for this RdSapID already has a file list, the folder is not rescanned
            // and the existing list is used as it is.
            if (FileList != null) return;
            var localDocs = new LocalSupportingDocs()
            {
                surveyRef = CurrentSurvey.General.CustomerReference1,
                SurveyGUID = CurrentSurvey.Info.GUID,
                RDSAPID = CurrentSurvey.General.RdSapID,
                Files = new List<SupportingDoc>()
            };
            var directoryInfo = FileFunctions.GetDirectoryInfo(localPath, true);
            if (directoryInfo == null) return;
            foreach (var item in directoryInfo.FileInfo)
            {
                // The name is split at its first dot, so "photo.front.jpg" gives FileName "photo"
                // and FileExtension ".front.jpg". A name with no dot keeps the whole name and gets
                // an empty extension.
                int ExtStart = item.Name.IndexOf(".");
                if (ExtStart < 0) ExtStart = item.Name.Length;
                var existingSupportingDoc = new SupportingDoc()
                {
                    IsDownloaded = false,
                    IsUploaded = false,
                    FileName = item.Name.Substring(0, ExtStart),
                    FileType = item.Name.Substring(0, ExtStart),
                    FileExtension = item.Name.Substring(ExtStart, item.Name.Length - ExtStart)
                };
                localDocs.Files.Add(existingSupportingDoc);

            }
            // The record is only added in memory here. Nothing is persisted until
            // SaveLocalUserDetails runs after a later file pick.
            LocalData.Instance.LocalUserDetails.DeviceFiles.Add(localDocs);
        }
        /// <summary>
        /// Rebuilds the visible list from scratch, adding one SupportingDocumentLine for each file
        /// in the first record whose RdSapID matches. Clearing the list first stops lines from
        /// being duplicated when this runs again after an add.
        /// </summary>
        void GetExistingDocuments()
        {
            StkDocuments.Children.Clear();
            var FileList = LocalData.Instance.LocalUserDetails.DeviceFiles
                .FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID)?.Files;
            if (FileList == null) return;

            foreach (var item in FileList)
            {
                var newLine = new SupportingDocumentLine(item);
                StkDocuments.Children.Add(newLine);
            }

            OnPropertyChanged(nameof(StkDocuments));
        }
        private void DeleteDocument()
        {

        }
        private async void AddNewDoc_OnClicked(object sender, EventArgs e)
        {
            // A null result means no file was picked, and then nothing is changed.
            var fileData = await FilePicker.PickAsync();
            if (fileData == null) return;

            // Unlike the folder scan, this splits at the last dot, so "photo.front.jpg" gives
            // FileName "photo.front" and FileExtension ".jpg".
            int ExtStart = fileData.FileName.LastIndexOf(".");
            if (ExtStart < 0) ExtStart = fileData.FileName.Length;
            string filePath = fileData.FullPath.Substring(0, fileData.FullPath.Length - fileData.FileName.Length);

            SupportingDoc supportingDoc = new SupportingDoc()
            {
                IsDownloaded = false,
                IsUploaded = false,
                FileName = fileData.FileName.Substring(0, ExtStart),
                FileType = fileData.FileName.Substring(0, ExtStart),
                FileExtension = fileData.FileName.Substring(ExtStart, fileData.FileName.Length - ExtStart)
            };

            //check if local records exist
            LocalSupportingDocs localSupportingDoc = LocalData.Instance.LocalUserDetails.DeviceFiles
                .FirstOrDefault(k => k.surveyRef == CurrentSurvey.General.CustomerReference1 &&
                                     k.SurveyGUID == CurrentSurvey.Info.GUID &&
                                     k.RDSAPID == CurrentSurvey.General.RdSapID);

            // This lookup matches on customer reference, GUID and RdSapID together, while the scan
            // and the list match on RdSapID only.
            if (localSupportingDoc == null)
            {
                localSupportingDoc = new LocalSupportingDocs()
                {
                    surveyRef = CurrentSurvey.General.CustomerReference1,
                    SurveyGUID = CurrentSurvey.Info.GUID,
                    RDSAPID = CurrentSurvey.General.RdSapID,
                    Files = new List<SupportingDoc>()
                };
                localSupportingDoc.Files.Add(supportingDoc);
                LocalData.Instance.LocalUserDetails.DeviceFiles.Add(localSupportingDoc);
            }
            else
            {
                //check if file already exists
                SupportingDoc existingSupportingDoc = localSupportingDoc.Files
                    .FirstOrDefault(k => k.FileName == supportingDoc.FileName &&
                                         k.FileType == supportingDoc.FileType &&
                                         k.FileExtension == supportingDoc.FileExtension);
                // A file whose name, type and extension are already listed is not added a second
                // time, but its bytes are still written below.
                if (existingSupportingDoc == null)
                    localSupportingDoc.Files.Add(supportingDoc);
            }



            // The picked file is fully buffered into memory before it is written, and the source
            // stream is disposed once the copy ends.
            var stream = await fileData.OpenReadAsync();


            var memoryStream = new MemoryStream();
            using (stream)
                stream.CopyTo(memoryStream);
            var myBytes = memoryStream.ToArray();

            //save the file
            var delimiter = PortablePath.DirectorySeparatorChar;
            string path = "LocalData" + delimiter +
                          LocalData.Instance.LocalUserDetails.UserID + delimiter +
                          "Surveys" + delimiter +
                          CurrentSurvey.Info.GUID + delimiter +
                          Strings.SupportingDocumentsFolder;

            // The file is stored under its full original name, extension included, in the same
            // folder the scan reads.
            await FileFunctions.SaveFileAsync(path, fileData.FileName, myBytes, true);
            LocalData.Instance.SaveLocalUserDetails();
            // The user details are saved before the upload queue runs, so the new record is
            // persisted first. The list is redrawn only after the upload step finishes.
            await UploadData.Instance.ProcessAll();

            GetExistingDocuments();
        }
    }
}
