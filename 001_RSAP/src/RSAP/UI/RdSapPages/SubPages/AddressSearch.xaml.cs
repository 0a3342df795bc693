/*
 * Lets the user look up addresses for a postcode and write the chosen one into the survey's
 * General section. Search builds a request from the survey's country, the EPC assessment type and
 * the EPC language, calls one of two long-address lookups depending on survey type, and fills the
 * picker with a placeholder followed by one formatted line per address. Confirm maps the picker
 * choice back into AddressList. RdSAP surveys copy its fields directly, while other types first
 * fetch the full record by temporary ID. Both paths then close the page if the survey already has
 * an RdSapID, or upload it as a new survey, store the returned ID, upload notes, refresh the
 * checklist and images, and close.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static System.String;
using static RSAP.MyEnums.SurveyObjectEnums;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressSearch
    {
        // provides access to the web service
        private readonly AddressService myAddressService = AddressService.Instance;
        /// <summary>
        /// Addresses from the last lookup, in the same order as the picker entries that follow its
        /// leading placeholder, so a picker index can be turned back into an address.
        /// </summary>
        private List<AddressSearchService.AddressDetails> AddressList;
        /// <summary>
        /// Backing field for ScreenBusy.
        /// </summary>
        private bool busy;
        private readonly PageViewModel MyViewModel = new PageViewModel();

        public AddressSearch(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("AddressSearch");

            CurrentSurvey = currentSurvey;

            BindingContext = MyViewModel;

            // Read once here, so the manual-entry button does not react if Globals.IsOffline
            // changes while the page is open.
            BtnAddAddress.IsVisible = IsManualAddressVisible;
        }

        private Survey_Class CurrentSurvey { get; }

        /// <summary>
        /// True while a postcode lookup is outstanding; the setter also shows or hides the busy
        /// indicator, and BtnSearch returns early while it is set, so a second tap cannot start a
        /// parallel search.
        /// </summary>
        public bool ScreenBusy
        {
            get => busy;
            set
            {
                busy = value;
                myBusyIndicator.IsVisible = value;
            }
        }

        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private async void BtnSearch_OnClicked(object sender, EventArgs e)
        {
            // An empty postcode, being offline or an outstanding search each make the tap return
            // silently, with no message to the user.
            if (IsNullOrEmpty(TxtPostcode.Text)) return;

            // first check if application is online
            if (!SharedFunctions.IsOnline()) return;

            if (ScreenBusy) return;

            var myAddressRequest = new AddressSearchService.AddressRequest();

            // The selection depends on country, assessment type and language; the same request is
            // built again for the temporary-ID lookup in BtnConfirm.
            var selection = myAddressService.GetAddressSelection(CurrentSurvey.General.Country,
                AddressSearchService.AssessmentAssessmentType.EPC, CurrentSurvey.General.EPCLanguage);

            myAddressRequest.Selection = selection;
            myAddressRequest.Security = myAddressService.ServiceSecurity;
            // Set before the await; it is cleared either by SetAddressByLongAddress or by the
            // exception path in SearchByLongAddress.
            ScreenBusy = true;
            await SearchByLongAddress(new AddressSearchService.SearchByLongAddressRequest
            {
                Postcode = TxtPostcode.Text.Trim(), Request = myAddressRequest
            });
        }

        private async void BtnConfirm_OnClicked(object sender, EventArgs e)
        {
            if (AddressList == null) return;
            if (PkrAddresses.Items.Count == 0) return;
            // Picker item 0 is the "Please Select..." placeholder, so indexes shift down by one:
            // picker index 3 gives AddressList[2], and the placeholder gives -1 and returns.
            var selectedItem = PkrAddresses.SelectedIndex - 1;
            if (selectedItem == -1) return;

            var address = AddressList[selectedItem];

            // For RdSAP surveys the long-address result already holds the full fields; other
            // survey types need the temporary-ID lookup in the else branch.
            if (IsRdSapSurvey)
            {
                CurrentSurvey.General.AddressLine1 = address.AddressLine1;
                CurrentSurvey.General.AddressLine2 = address.AddressLine2;
                CurrentSurvey.General.AddressLine3 = address.AddressLine3;
                CurrentSurvey.General.City = address.City;
                CurrentSurvey.General.PostCode = address.PostCode;
                CurrentSurvey.General.UPRN = address.UPRN;
                // The RRN is blanked whenever an address is taken from the search.
                CurrentSurvey.General.RRN = "";
                if (CurrentSurvey.General.CustomerReference1 == "New Survey")
                {
                    if (address.AddressLine1 != null)
                        CurrentSurvey.General.CustomerReference1 =
                            CurrentSurvey.General.AddressLine1 + " " + CurrentSurvey.General.PostCode;
                }

                // check if there is an EPC on this address already
                if (address.HAS_EPC)
                {
                    var alert = DisplayAlert("EPC Already Lodged on this Address",
                        "There is an EPC on this address lodged under this address. Are you sure you want to produce another EPC?",
                        "OK");
                }

                try
                {
                    // An RdSapID of 0 marks a survey the server has not yet assigned an ID to;
                    // otherwise the page simply closes with the survey updated in memory.
                    if (!CurrentSurvey.General.RdSapID.Equals(0))
                    {
                        //we are reloading an existing survey
                        Navigation.PopAsync();
                    }
                    else //it's a brand new one
                    {
                        // The handler is attached before the call so the completion event cannot
                        // be missed; SurveyUploaded2 detaches it again, so repeated confirms do
                        // not stack handlers.
                        MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted += SurveyUploaded2;
                        MelnemexService.Instance.ServiceClient.Upload_SurveyAsync(CurrentSurvey,
                            MelnemexService.Instance.ServiceSecurity);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }
            else
            {
                var myAddressRequest = new AddressSearchService.AddressRequest();

                var selection = myAddressService.GetAddressSelection(CurrentSurvey.General.Country,
                    AddressSearchService.AssessmentAssessmentType.EPC, CurrentSurvey.General.EPCLanguage);

                myAddressRequest.Selection = selection;
                myAddressRequest.Security = myAddressService.ServiceSecurity;

                // The chosen entry's temporary ID is used to fetch its full record; the result
                // goes to SearchByTempIdCompleted, which moves the work to the main thread.
                var result = await myAddressService.GetTempIdL(new AddressSearchService.SearchByTempIDRequest
                {
                    Request = myAddressRequest, temporaryID = address.temporary
                });
                SearchByTempIdCompleted(result);
            }
        }

        private void SurveyUploaded2(object sender, Upload_SurveyCompletedEventArgs e)
        {
            MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted -= SurveyUploaded2;
            // The completion event may be raised off the UI thread, and ProcessSurveyUploaded2
            // shows alerts and navigates, which must run on the main thread.
            Device.BeginInvokeOnMainThread(() => { ProcessSurveyUploaded2(e); });
        }

        private void ProcessSurveyUploaded2(Upload_SurveyCompletedEventArgs e)
        {
            try
            {
                // For a new survey the server returns an ID greater than 0; storing it means the
                // notes upload and image update below use the same record.
                if (e.Result != null)
                    if (e.Result.NewSurvey > 0)
                        // This will only be the case for a new survey - returns the new rdsapid
                        CurrentSurvey.General.RdSapID = e.Result.NewSurvey;
            }
            catch
            {
                // Reached if reading the result throws; it shows the error message, or a generic
                // one if there is none, and returns before notes, checklist, images and
                // navigation, so the page stays open.
                if (e.Error != null)
                    DisplayAlert("Saving Survey Online", e.Error.Message, "OK");
                else
                    DisplayAlert("Saving Survey Online", "Saving online failed, please check connection", "OK");

                return;
            }

            // The notes are uploaded only after the ID has been set, because Globals.GetNotes
            // looks them up by RdSapID; GetNotesCompleted does nothing with the outcome.
            MelnemexService.Instance.ServiceClient.Upload_Survey_NotesCompleted += GetNotesCompleted;
            MelnemexService.Instance.ServiceClient.Upload_Survey_NotesAsync(CurrentSurvey,
                Globals.GetNotes(CurrentSurvey.General.RdSapID),
                MelnemexService.Instance.ServiceSecurity);

            //throw message to user if returned from web service
            if (e.Error != null) DisplayAlert("Saving Survey Online", e.Error.Message, "OK");

            //check for error message, alert, if valid
            if (!IsNullOrWhiteSpace(e.Result?.ErrorMessage))
                DisplayAlert("Saving Survey Online", e.Result.ErrorMessage, "OK");

            // Image records are moved from the survey's GUID to its RdSapID only when a GUID
            // exists.
            LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(CurrentSurvey, false);
            if (!IsNullOrWhiteSpace(CurrentSurvey.Info.GUID))
                LocalData.Instance.UpdateDeviceImages(CurrentSurvey.Info.GUID, CurrentSurvey.General.RdSapID);

            // The page closes even when an error or an ErrorMessage was shown just above.
            Navigation.PopAsync();
        }

        private void
            GetNotesCompleted(object sender, Upload_Survey_NotesCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Non-RdSAP surveys use GetLongAddressL and RdSAP surveys use GetLongAddress. If the
        /// lookup throws, ScreenBusy is cleared and the message is shown on the main thread, and
        /// the result handler is skipped.
        /// </summary>
        private async Task SearchByLongAddress(AddressSearchService.SearchByLongAddressRequest request)
        {
            AddressSearchService.AddressResult result;
            try
            {
                if (!IsRdSapSurvey)
                    result = await myAddressService.GetLongAddressL(request);
                else
                    result = await myAddressService.GetLongAddress(request);
            }
            catch (Exception ex)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ScreenBusy = false;
                    DisplayAlert("Address Search", ex.Message, "OK");
                });
                return;
            }
            AddressSearchServiceOnSearchByLongAddressCompleted(result);
        }

        private async Task SearchByTempID(AddressSearchService.SearchByTempIDRequest request)
        {
            // Awaits GetTempId and hands the result to the same main-thread handler used by the
            // confirm path.
            var result = await myAddressService.GetTempId(request);
            SearchByTempIdCompleted(result);
        }

        /// <summary>
        /// The picker and survey are changed in the handler, so it is dispatched to the main
        /// thread.
        /// </summary>
        private void AddressSearchServiceOnSearchByLongAddressCompleted(AddressSearchService.AddressResult response)
        {
            Device.BeginInvokeOnMainThread(() => { SetAddressByLongAddress(response); });
        }

        private void SearchByTempIdCompleted(AddressSearchService.AddressResult response)
        {
            Device.BeginInvokeOnMainThread(() => { SetAddressByTempID(response); });
        }

        private void SetAddressByTempID(AddressSearchService.AddressResult e)
        {
            // Cleared first, so the indicator hides even when the response carries no addresses.
            ScreenBusy = false;
            if (e == null ||
                e.Address == null) return;


            // Only the first address of the temporary-ID response is used, and its EPC warning is
            // checked before Msg and Success.
            var address = e.Address[0];

            // check if there is an EPC on this address already
            if (address.HAS_EPC)
            {
                var alert = DisplayAlert("EPC Already Lodged on this Address",
                    "There is an EPC on this address lodged under this address. Are you sure you want to produce another EPC?",
                    "OK");
            }

            // The survey changes only when there is no Msg and Success is true; AddressList is
            // replaced by this response, so it no longer matches the picker entries.
            if (e.Msg == null)
            {
                AddressList = e.Address.ToList();
                if (AddressList != null)
                    if (e.Success)
                    {
                        // Copies the same fields and follows the same reference, upload and close
                        // rules as the RdSAP branch of BtnConfirm.
                        var address1 = AddressList[0];

                        CurrentSurvey.General.AddressLine1 = address1.AddressLine1;
                        CurrentSurvey.General.AddressLine2 = address1.AddressLine2;
                        CurrentSurvey.General.AddressLine3 = address1.AddressLine3;
                        CurrentSurvey.General.City = address1.City;
                        CurrentSurvey.General.PostCode = address1.PostCode;
                        CurrentSurvey.General.UPRN = address1.UPRN;
                        CurrentSurvey.General.RRN = "";
                        if (CurrentSurvey.General.CustomerReference1 == "New Survey")
                        {
                            if (address1.AddressLine1 != null)
                                CurrentSurvey.General.CustomerReference1 =
                                    CurrentSurvey.General.AddressLine1 + " " + CurrentSurvey.General.PostCode;
                        }

                        try
                        {
                            if (!CurrentSurvey.General.RdSapID.Equals(0))
                            {
                                //we are reloading an existing survey
                                Navigation.PopAsync();
                            }
                            else //it's a brand new one
                            {
                                MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted += SurveyUploaded2;
                                MelnemexService.Instance.ServiceClient.Upload_SurveyAsync(CurrentSurvey,
                                    MelnemexService.Instance.ServiceSecurity);
                            }
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }
            }
        }

        /// <summary>
        /// A null result or a false Success both show the "Postcode doesn't exist" alert instead of
        /// filling the picker.
        /// </summary>
        private void SetAddressByLongAddress(AddressSearchService.AddressResult e)
        {
            if (e != null)
                if (e.Success)
                {
                    // Clearing first keeps entries from an earlier search out of the new list.
                    PkrAddresses.Items.Clear();
                    AddressList = e.Address.ToList();
                    if (AddressList != null)
                    {
                        PkrAddresses.Items.Add("Please Select...");
                        foreach (var address in AddressList)
                        {
                            var addressItem = "";

                            if (IsNullOrEmpty(address.AddressLine1) && !IsNullOrEmpty(address.AddressSummary))
                            {
                                addressItem = address.AddressSummary;
                            }
                            else
                            {
                                addressItem = address.AddressLine1;

                                if (!IsNullOrEmpty(address.AddressLine2))
                                    addressItem = addressItem + ", " + address.AddressLine2;
                                if (!IsNullOrEmpty(address.AddressLine3))
                                    addressItem = addressItem + ", " + address.AddressLine3;
                                if (!IsNullOrEmpty(address.AddressLine4))
                                    addressItem = addressItem + ", " + address.AddressLine4;

                                if (!IsNullOrEmpty(address.City)) addressItem = addressItem + ", " + address.City;

                                if (!IsNullOrEmpty(address.PostCode))
                                    addressItem = addressItem + ", " + address.PostCode;
                            }

                            // On Android, labels longer than 40 characters are cut to 40 and "..."
                            // is added, so a 55-character label shows as 43 characters;
                            // AddressList keeps the full data either way.
                            addressItem = Device.RuntimePlatform == Device.Android && addressItem.Length > 40
                                ? $"{addressItem.Substring(0, 40)}..."
                                : addressItem;

                            PkrAddresses.Items.Add(addressItem);
                        }

                        PkrAddresses.IsEnabled = true;
                    }
                    else
                    {
                        PkrAddresses.Items.Add(e.Msg);
                    }
                }
                else
                {
                    DisplayAlert("Postcode doesn't exist", "No address information is available against this postcode",
                        "OK");
                }
            else
                DisplayAlert("Postcode doesn't exist", "No address information is available against this postcode",
                    "OK");

            // Runs on every path, resetting the picker to the placeholder (or the first entry), so
            // Confirm does nothing until the user picks an address.
            PkrAddresses.SelectedIndex = 0;
            ScreenBusy = false;
        }

        private void BtnAddAddress_OnClicked(object sender, EventArgs e)
        {
            // The page passes itself to AddAddress, which can then close it through PopMe.
            var myAddAddressPage = new AddAddress(CurrentSurvey.General.Country, CurrentSurvey, this);
            Navigation.PushAsync(myAddAddressPage);
        }

        /// <summary>
        /// Public so that code holding a reference to this page, such as the AddAddress page
        /// created above, can close it.
        /// </summary>
        public void PopMe()
        {
            Navigation.PopAsync();
        }

        #region "Properties"

        /// <summary>
        /// The manual-add button is offered only while the application is not marked offline.
        /// </summary>
        public bool IsManualAddressVisible => !Globals.IsOffline;

        // the RdSAP surveys (EPC, EPR, RAR), as against the Retrofit and Legionella ones
        private bool IsRdSapSurvey => CurrentSurvey.Info.SurveyType != (int)SurveyType.RCVSR &&
                                      CurrentSurvey.Info.SurveyType != (int)SurveyType.LRA;

        #endregion
    }
}
