/*
 * Builds the review tab for a survey and drives its draft and XML downloads from the buttons on
 * it. ShowErrors turns the validation controller's errors into one titled table section per area
 * that has errors. The draft buttons add a named entry to Actions. For unlodged surveys they then
 * start a chain of service calls: upload the survey, then cancel or reset recommendations, then
 * run the XML calculation. ProcessGotXML uses the Actions entries to decide what to do with the
 * XML. Lodged surveys instead download their lodged XML and save it. Each step subscribes its
 * completion handler before the async call, unsubscribes inside it, and moves the UI work to the
 * main thread. currentXML, currentCancellations, Actions, LoadingMessage and ScreenBusy carry
 * state between the steps.
 */
using RSAP.CalculationService;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.UI.MenuControls;
using RSAP.XMLDownloadSvc;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace RSAP.UI.RdSapPages {
    public partial class RdReview : TabbedPage {
        #region ViewMethods
        /// <summary>
        /// Checks a fixed sequence of validation items and parents and adds a section only for
        /// those that return errors, so this order is the order shown in TblErrors. Most titles
        /// come from the enum's ToString; a few get readable titles such as "Dimensions", "Roof
        /// Room" and "Heating".
        /// </summary>
        private void ShowErrors(DwellingMenu currentDwellingMenu) {
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Report).Any()) AdderrorSection(ValidationEnums.ValidationItems.Report.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Report));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Property).Any()) AdderrorSection(ValidationEnums.ValidationItems.Property.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Property));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Address).Any()) AdderrorSection(ValidationEnums.ValidationItems.Address.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Address));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Age).Any()) AdderrorSection(ValidationEnums.ValidationItems.Age.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Age));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Conservatory).Any()) AdderrorSection(ValidationEnums.ValidationItems.Conservatory.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Conservatory));
            // The ValidationParents overload of GetErrors is used for groups such as dimensions,
            // floors, walls and roofs rather than single items.
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.DimParts).Any()) AdderrorSection("Dimensions", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.DimParts));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Floor).Any()) AdderrorSection(ValidationEnums.ValidationParents.Floor.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Floor));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Walls).Any()) AdderrorSection(ValidationEnums.ValidationParents.Walls.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Walls));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Roof).Any()) AdderrorSection(ValidationEnums.ValidationParents.Roof.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.Roof));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.RoofRoomDetail).Any()) AdderrorSection("Roof Room", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.RoofRoomDetail));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Doors).Any()) AdderrorSection(ValidationEnums.ValidationItems.Doors.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Doors));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Windows).Any()) AdderrorSection(ValidationEnums.ValidationItems.Windows.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Windows));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Lighting).Any()) AdderrorSection(ValidationEnums.ValidationItems.Lighting.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Lighting));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Wind).Any()) AdderrorSection(ValidationEnums.ValidationItems.Wind.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Wind));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.PV).Any()) AdderrorSection(ValidationEnums.ValidationItems.PV.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.PV));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.MainHeating).Any()) AdderrorSection("Heating", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationParents.MainHeating));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SecondaryHeating).Any()) AdderrorSection("Secondary Heating", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SecondaryHeating));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Ventilation).Any()) AdderrorSection(ValidationEnums.ValidationItems.Ventilation.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Ventilation));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Water).Any()) AdderrorSection("Water Heating", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Water));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SolarWater).Any()) AdderrorSection("Solar Water Heating", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SolarWater));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.FGHRS).Any()) AdderrorSection(ValidationEnums.ValidationItems.FGHRS.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.FGHRS));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.WWHRS).Any()) AdderrorSection(ValidationEnums.ValidationItems.WWHRS.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.WWHRS));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Addenda).Any()) AdderrorSection(ValidationEnums.ValidationItems.Addenda.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Addenda));
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Photos).Any()) AdderrorSection(ValidationEnums.ValidationItems.Photos.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.Photos));
            // SurveyType is stored as an int, so it is compared against the enum cast to int; the
            // previous EPC check only appears for EPC surveys.
            if (currentDwellingMenu.CurrentDwelling.Info.SurveyType == (int)SurveyObjectEnums.SurveyType.EPC) {
                if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.PreviousEpc).Any()) AdderrorSection("Previous Epc Checking", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.PreviousEpc));
            }
            if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SpecialFeatures).Any()) AdderrorSection(ValidationEnums.ValidationItems.SpecialFeatures.ToString(), null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.SpecialFeatures));
            // The two RCVSR sections are listed only when the survey type is RAR.
            if (currentDwellingMenu.CurrentDwelling.Info.SurveyType == (int)SurveyObjectEnums.SurveyType.RAR) {
                if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.RCRHeaderDetails).Any()) AdderrorSection("RCVSR Header", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.RCRHeaderDetails));
                if (currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.RCR).Any()) AdderrorSection("RCVSR Data", null, currentDwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.RCR));
            }
        }

        /// <summary>
        /// Works in two modes. With a null dictionary it builds one section titled name from list.
        /// Otherwise it builds one section per dictionary key, titled name, a colon and the key:
        /// for example "Walls" with key "Main" gives "Walls: Main". Every call in ShowErrors passes
        /// a null dictionary.
        /// </summary>
        private void AdderrorSection(string name, Dictionary<string, List<ValidationItemClass>> dictionary, List<ValidationItemClass> list) {
            // Every error cell uses the application's "bodyLabelText" resource colour, read once
            // for the whole call.
            Color c = (Color)Application.Current.Resources["bodyLabelText"];
            if (dictionary == null) {
                // An empty list adds nothing, so no section heading appears without errors under
                // it.
                if (list.Count <= 0) return;
                TableSection section1 = new TableSection(name);
                foreach (ValidationItemClass item in list) {
                    section1.Add(new TextCell {
                        Text = item.ValidationText,
                        TextColor = c
                    });
                }
                this.TblErrors.Add(section1);
            }
            else {
                foreach (KeyValuePair<string, List<ValidationItemClass>> entry in dictionary) {
                    // Dictionary entries with no errors are skipped, for the same reason as the
                    // empty-list check above.
                    if (entry.Value.Count <= 0) continue;
                    TableSection section = new TableSection(name + ": " + entry.Key);
                    foreach (ValidationItemClass item in entry.Value) {
                        section.Add(new TextCell {
                            Text = item.ValidationText,
                            TextColor = c
                        });
                    }
                    this.TblErrors.Add(section);
                }
            }
        }

        /// <summary>
        /// View the draft EPC
        /// </summary>
        private async void BtnViewDraft_OnClicked(object sender, EventArgs e) {
            // Are any addendums chosen that might be irrelevant?
            if (await CheckAddendums()) return;

            // Make the actions set for if we need to get the epc
            Actions.AddAction("Get EPC Draft");
            // Both paths start with "Get EPC Draft" recorded. Unlodged surveys go through the
            // upload, recommendation and calculation chain, where ProcessGotXML reads that entry.
            // Lodged surveys skip the chain and download the XML already lodged for them.
            if (!SurveyFunctions.IsLodged(CurrentSurvey.Info.Success))
                this.SaveOnline();
            else
                this.SaveLodgedXMLLocally();
        }

        /// <summary>
        /// Returns true when the caller should stop. The prompt is skipped only when the Addendum
        /// flag is set and AddendumList holds at least one entry. A dismissed sheet gives a null or
        /// empty result and counts as Continue. Only "Cancel" aborts; any other result also returns
        /// false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> CheckAddendums() {
            bool ask = true;

            // Check for adendums in list
            if(CurrentSurvey.Addendums.Addendum){
                if (CurrentSurvey.Addendums.AddendumList.Count > 0) ask = false;
            }

            // Show message if the addendum not setup
            if (ask) {
                List <string> questions = new List<string> { "Continue" };
                string result = await DisplayActionSheet("There are no 'Addendums' specified within the 'Addendums' section, continue?", "Cancel", null, questions.ToArray());
                if (string.IsNullOrEmpty(result) || result == "Continue") { 
                    // Continue
                    return false;
                }
                else if (result == "Cancel") { 
                    // Cancel
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// View the draft EPR
        /// </summary>
        private void BtnViewEpr_OnClicked(object sender, EventArgs e) {
            // The stored int is cast to the survey type enum. Every value other than EPR or EPC,
            // including values with no named member, asks for the RAR draft.
            switch ((SurveyObjectEnums.SurveyType)this.CurrentSurvey.Info.SurveyType) {
                case SurveyObjectEnums.SurveyType.EPR:
                    Actions.AddAction("Get EPR Draft");
                    break;
                case SurveyObjectEnums.SurveyType.EPC:
                    Actions.AddAction("Get EPC Draft");
                    break;
                default:
                    Actions.AddAction("Get RAR Draft");
                    break;
            }
            // Unlike the EPC button, this always uploads and recalculates, whether or not the
            // survey is lodged.
            this.SaveOnline();
        }

        private void BtnXMLDownload_Clicked(object sender, EventArgs e) {
            // "Draft XML" is checked by ProcessGotXML on desktop platforms, where it strips
            // landmark IPs from the XML after the other actions have run.
            Actions.AddAction("Draft XML");
            checkToSaveXML();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Starts the lodged-XML download. SaveLodgedXML_Completed stores the result in currentXML
        /// and saves it.
        /// </summary>
        private void SaveLodgedXMLLocally() {
            Actions.AddAction("Saving Lodged XML");
            LoadingMessage = "Please wait...";

            // Get Lodged XML if lodged
            if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success)) {
                // Maps General.Country to a country code: 1 England, 2 Wales, 3 Scotland, 4
                // Northern Ireland. Any other value leaves code as the enum's zero value.
                MyEnums.SurveyEnums.CountryCode code = 0;
                switch (this.CurrentSurvey.General.Country) {
                    case 1:
                        code = SurveyEnums.CountryCode.England;
                        break;
                    case 4:
                        code = SurveyEnums.CountryCode.Northern_Ireland;
                        break;
                    case 3:
                        code = SurveyEnums.CountryCode.Scotland;
                        break;
                    case 2:
                        code = SurveyEnums.CountryCode.Wales;
                        break;
                }
                // The selection combines the survey type, the country code and the Local download
                // type. The request also carries the local user's assessor number and the survey's
                // RRN and RdSapID.
                XMLRequest request = new XMLRequest {
                    Assessor = LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber,
                    RRN = this.CurrentSurvey.General.RRN,
                    RDSAPID = this.CurrentSurvey.General.RdSapID,
                    Security = this.xmlDownloadService.ServiceSecurity,
                    Selection = xmlDownloadService.GetXMLSelection((MyEnums.SurveyObjectEnums.SurveyType)this.CurrentSurvey.Info.SurveyType, code, DownLoadTypeType.Local),
                    MelnemexCredentials = this.xmlDownloadService.GetCredentials()
                };

                request.MelnemexCredentials.MelnemexPWD = "YOUR_PASSWORD_HASH";

                // The handler is attached before the async call so the completion cannot be
                // missed. It detaches itself, so a later download does not run it twice.
                this.xmlDownloadService.ServiceClient.XMLDownloadCompleted += SaveLodgedXML_Completed;
                this.xmlDownloadService.ServiceClient.XMLDownloadAsync(request);
            }
        }

        /// <summary>
        /// The service completion may arrive off the UI thread, so every alert and the save are
        /// posted through Device.BeginInvokeOnMainThread. On success the returned data becomes
        /// currentXML before SaveXML runs. On failure the first server error text is shown, or a
        /// generic message if there is none.
        /// </summary>
        void SaveLodgedXML_Completed(object sender, XMLDownloadCompletedEventArgs e) {
            this.xmlDownloadService.ServiceClient.XMLDownloadCompleted -= SaveLodgedXML_Completed;
            Actions.RemoveAction("Saving Lodged XML");
            try {
                if (e.Result.Success) {
                    this.currentXML = e.Result.Data;
                    Device.BeginInvokeOnMainThread(() => {
                        try {
                            SaveXML();
                        } catch (Exception) {
                            DisplayAlert("Error", "There was an error while saving XML file", "OK");
                        }
                    });
                }
                else {
                    Device.BeginInvokeOnMainThread(() => {
                        if (e.Result.Errors != null && e.Result.Errors.Count > 0)
                            DisplayAlert("Error", e.Result.Errors[0].ErrorText, "OK");
                        else
                            DisplayAlert("Error", "There was an error while saving XML file", "OK");
                    });
                }
            }catch {
                Device.BeginInvokeOnMainThread(() => {
                    DisplayAlert("Error", e.Error != null ? e.Error.Message : "There was an error while saving XML file", "OK");
                });
            }

            // ScreenBusy is cleared after every outcome, success, failure or exception, so the
            // busy overlay never stays up after this download.
            Device.BeginInvokeOnMainThread(() => {
                this.ScreenBusy = false;
            });

        }
        #endregion

        #region Service Mehowds

        /// <summary>
        /// First step of the draft chain. When offline, only ProcessError runs and no later step
        /// starts. When online, the whole CurrentSurvey is uploaded with the service's security
        /// data.
        /// </summary>
        private void SaveOnline() {
            if (!SharedFunctions.IsOnline()) {
                ProcessError("Unable to Connect to the Internet");
            }
            else {
                Actions.AddAction("Saving Survey");
                LoadingMessage = "Saving Survey...";
                this.rdsapService.ServiceClient.Upload_SurveyCompleted += SurveyUploaded;
                this.rdsapService.ServiceClient.Upload_SurveyAsync(this.CurrentSurvey, this.rdsapService.ServiceSecurity);
            }
        }

        /// <summary>
        /// Removes the "Saving Survey" action and detaches the handler before moving the processing
        /// to the UI thread.
        /// </summary>
        private void SurveyUploaded(object sender, Upload_SurveyCompletedEventArgs e) {
            Actions.RemoveAction("Saving Survey");
            rdsapService.ServiceClient.Upload_SurveyCompleted -= SurveyUploaded;
            Device.BeginInvokeOnMainThread(() => {
                ProcessUploadComplete(e);
            });
        }

        private void ProcessUploadComplete(Upload_SurveyCompletedEventArgs e) {
            // Errors are checked in order: transport error, missing result, server error message,
            // then an unsuccessful flag. The first match wins, so a result with Success false and
            // ErrorMessage "x" reports "x".
            string errormessage = "";
            if (e.Error != null)
                errormessage = e.Error.Message;
            else if (e.Result == null)
                errormessage = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                errormessage = e.Result.ErrorMessage;
            else if (!e.Result.Success)
                errormessage = "Unknown Error Returned";

            if (!string.IsNullOrWhiteSpace(errormessage)) {
                ProcessError(errormessage);
            }
            else {
                // A positive NewSurvey is taken as the survey's server ID. It is stored in RdSapID
                // before the recommendation calls, which send that ID.
                if (e.Result.NewSurvey > 0) {
                    this.CurrentSurvey.General.RdSapID = e.Result.NewSurvey;
                }

                // Exactly one of the two recommendation calls runs. Pending cancellations are sent
                // as a list; otherwise the recommendations are reset. Both success paths continue
                // to CreateXML.
                if (currentCancellations.Count > 0) {
                    this.rdsapService.ServiceClient.Cancel_RecommendationListCompleted += Cancel_RecommendationListCompleted;
                    this.rdsapService.ServiceClient.Cancel_RecommendationListAsync(this.CurrentSurvey.General.RdSapID, new System.Collections.ObjectModel.ObservableCollection<string>(this.currentCancellations), this.rdsapService.ServiceSecurity);
                }
                else {
                    this.rdsapService.ServiceClient.Reset_RecommendationsCompleted += Reset_RecommendationsCompleted;
                    this.rdsapService.ServiceClient.Reset_RecommendationsAsync(this.CurrentSurvey.General.RdSapID, this.rdsapService.ServiceSecurity);
                }
            }
        }

        /// <summary>
        /// Same detach-then-marshal pattern as SurveyUploaded, for the reset call.
        /// </summary>
        void Reset_RecommendationsCompleted(object sender, Reset_RecommendationsCompletedEventArgs e) {
            rdsapService.ServiceClient.Reset_RecommendationsCompleted -= Reset_RecommendationsCompleted;
            Device.BeginInvokeOnMainThread(() => {
                Process_Reset_RecommendationsCompleted(e);
            });
        }

        /// <summary>
        /// Uses the same error precedence as the upload result. Only a clean result moves on to the
        /// XML calculation.
        /// </summary>
        private void Process_Reset_RecommendationsCompleted(Reset_RecommendationsCompletedEventArgs e) {
            string errormessage = "";
            if (e.Error != null)
                errormessage = e.Error.Message;
            else if (e.Result == null)
                errormessage = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                errormessage = e.Result.ErrorMessage;
            else if (!e.Result.Success)
                errormessage = "Unknown Error Returned";

            if (!string.IsNullOrWhiteSpace(errormessage)) {
                ProcessError(errormessage);
            }
            else {
                this.CreateXML();
            }
        }

        /// <summary>
        /// Same detach-then-marshal pattern, for the cancellation call.
        /// </summary>
        void Cancel_RecommendationListCompleted(object sender, Cancel_RecommendationListCompletedEventArgs e) {
            rdsapService.ServiceClient.Cancel_RecommendationListCompleted -= Cancel_RecommendationListCompleted;
            Device.BeginInvokeOnMainThread(() => {
                Process_Cancel_RecommendationListCompleted(e);
            });
        }

        /// <summary>
        /// Same checks as the reset result. A success continues to CreateXML, so both
        /// recommendation branches join again here.
        /// </summary>
        private void Process_Cancel_RecommendationListCompleted(Cancel_RecommendationListCompletedEventArgs e) {
            string errormessage = "";
            if (e.Error != null)
                errormessage = e.Error.Message;
            else if (e.Result == null)
                errormessage = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                errormessage = e.Result.ErrorMessage;
            else if (!e.Result.Success)
                errormessage = "Unknown Error Returned";

            if (!string.IsNullOrWhiteSpace(errormessage)) {
                ProcessError(errormessage);
            }
            else {
                this.CreateXML();
            }
        }

        private void CreateXML() {
            // Connectivity is checked again because this step runs after two earlier round trips.
            if (!SharedFunctions.IsOnline()) {
                ProcessError("Unable to Connect to the Internet");
            }
            else {
                Actions.AddAction("Getting XML");
                LoadingMessage = "Getting XML...";
                // A blank or whitespace RRN is filled with a fixed zero-filled reference before
                // conversion, so the converted survey never carries an empty RRN.
                if (string.IsNullOrWhiteSpace(this.CurrentSurvey.General.RRN))
                    this.CurrentSurvey.General.RRN = "0000-0000-0000-0000-0000";

                // The app's survey object is converted to the calculation service's Survey_Class.
                // The assessor and user fields below are set on this converted copy.
                CalculationService.Survey_Class survey = SurveyFunctions.ConvertSurvey(CurrentSurvey);
                newCalcService.ServiceClient.RdSapCalculationForXmlUsingSurveyCompleted += GotXML;

                // Set the assessorno if not already set
                if (survey.Assessor_Details == null) survey.Assessor_Details = new CalculationService.Survey_Class.AssessorDetails();
                // The assessor number is always overwritten with the logged-in user's number, even
                // when the converted survey already had assessor details.
                survey.Assessor_Details.AssessorNO = LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber;

                // The user ID is filled from local data only when the converted survey has none,
                // meaning zero or negative.
                if (survey.Info.UserID <= 0)
                    survey.Info.UserID = LocalData.Instance.LocalUserDetails.UserID;

                // currentCancellations is sent with the calculation as well as with the earlier
                // cancellation call. The service's transaction and Encript values go with it.
                newCalcService.ServiceClient.RdSapCalculationForXmlUsingSurveyAsync(survey, new System.Collections.ObjectModel.ObservableCollection<string>(currentCancellations), newCalcService.Transaction, newCalcService.Encript);
            }
        }

        /// <summary>
        /// Last completion in the chain. It removes "Getting XML" and detaches itself before
        /// handing off to the UI thread.
        /// </summary>
        private void GotXML(object sender, RdSapCalculationForXmlUsingSurveyCompletedEventArgs e) {
            Actions.RemoveAction("Getting XML");
            this.newCalcService.ServiceClient.RdSapCalculationForXmlUsingSurveyCompleted -= GotXML;
            Device.BeginInvokeOnMainThread(() => {
                ProcessGotXML(e);
            });
        }

        private void ProcessGotXML(RdSapCalculationForXmlUsingSurveyCompletedEventArgs e) {
            // Clear the screen if there are no more actions, incase we did something set multiple actions when downloading
            if (Actions.ActionsList.Count == 0) this.ScreenBusy = false;

            string errormessage = "";
            if (e.Error != null) errormessage = e.Error.Message;
            else if (e.Result == null) errormessage = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage)) errormessage = e.Result.ErrorMessage;
            else if (!e.Result.Success) errormessage = "Unknown Error Returned";

            if (!string.IsNullOrWhiteSpace(errormessage)) {
                ProcessError(errormessage);
            }
            else {
                // Every "utf-16" in the returned XML text is rewritten to "utf-8", including the
                // encoding named in the XML declaration.
                this.currentXML = e.Result.Xml.Replace("utf-16", "utf-8");
                // Only the first matching action runs, in priority order EPR, RAR, EPC, then Save
                // XML. For example, if both "Get EPC Draft" and "Save XML" are present, only
                // GetEPC runs.
                if (Actions.ActionsList.Contains("Get EPR Draft"))
                    this.GetEPR();
                else if (Actions.ActionsList.Contains("Get RAR Draft"))
                    this.GetRAR();
                else if (Actions.ActionsList.Contains("Get EPC Draft"))
                    this.GetEPC();
                else if (Actions.ActionsList.Contains("Save XML"))
                    this.SaveXML();

                // On macOS, UWP and WPF a "Draft XML" action also strips landmark IPs. This runs
                // after the dispatch above, not instead of it.
                if (Device.RuntimePlatform == Device.macOS || Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.WPF)
                    if (Actions.ActionsList.Contains("Draft XML")) RemoveLandmarkIPsFromXML();
            }
        }
        #endregion
    }
}
