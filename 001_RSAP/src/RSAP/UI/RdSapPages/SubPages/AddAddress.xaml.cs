/*
 * Collects a new property address from a form, validates it, and either submits it to a remote
 * address service or writes it straight into the current survey. When the country code is 3, the
 * OK handler builds a request from the shared AddressService singleton and sends it without
 * waiting. The result is then moved onto the UI thread, where the busy indicator is hidden and the
 * outcome is shown. For any other country, the fields are copied into the survey's General
 * section, a UPRN is assigned, and both this page and the calling AddressSearch page are closed.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddress
    {
        /// <summary>
        /// The caller holds this same survey object, so changes made in the local branch reach the
        /// caller without being handed back.
        /// </summary>
        private Survey_Class _currentSurvey { get; }
        private AddressSearch _addressSearch { get; set; }
        readonly AddressService _myAddressService = AddressService.Instance;
        /// <summary>
        /// Chosen by the caller; only the value 3 sends the address to the remote service.
        /// </summary>
        private readonly int _country;

        public AddAddress(int country, Survey_Class currentSurvey, AddressSearch addressSearch)
        {
            InitializeComponent();

            _currentSurvey = currentSurvey;
            _addressSearch = addressSearch;

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("AddressService");

            _country = country;

            // Prefills the assessor field from the stored user details; the remote request sends
            // this text as AssessorNo.
            TxtAssessorId.Text = LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber;

        }

        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            try
            {

                // Messages build up so every problem is shown in one dialog; a blank street and a
                // blank town give two lines.
                var validateString = "";

                if (string.IsNullOrEmpty(TxtStreet.Text)) validateString = "Street Required \r\n";

                if (string.IsNullOrEmpty(TxtTown.Text)) validateString += "Town / City Required \r\n";

                // The null-conditional keeps a null postcode null, so the empty check below still
                // catches it.
                TxtPostcode.Text = TxtPostcode.Text?.ToUpper();

                // Presence is checked first; only a non-empty postcode goes on to the format and
                // space check.
                if (string.IsNullOrEmpty(TxtPostcode.Text))
                {
                    validateString += "Postcode Required \r\n";
                } else if (IsPostCode(TxtPostcode.Text) == false)
                {
                    validateString += "Postcode is not a valid postcode, please ensure a space is included \r\n";
                }


                if (!string.IsNullOrEmpty(validateString))
                {
                    ErrorHandling.DisplayError(validateString, this, "Fields Required");
                    return;
                }

                // Only HandleAddedNewAddress or the catch block hides this indicator again.
                MyBusyIndicator.IsVisible = true;

                if (_country == 3)
                {

                    var eaRequest = new AddressSearchService.AddressRequest()
                    {
                        Selection = AddressService.Instance.GetAddressSelection(_country, AddressSearchService.AssessmentAssessmentType.EPC, 1),
                        Security = AddressService.Instance.ServiceSecurity

                    };

                    var eaRequestDetails = new AddressSearchService.Add_New_AddressRequest()
                    {
                        Street = TxtStreet.Text,
                        Locality = TxtLocality.Text,
                        Postcode = TxtPostcode.Text,
                        AssessorNo = TxtAssessorId.Text,
                        Notes = TxtComments.Text,
                        City = TxtTown.Text,
                        HouseNo = TxtName.Text,
                        Request = eaRequest
                    };

                    // Not awaited, so this handler returns at once and the result arrives later
                    // through AddedNewAddress.
                    Add_New_Address(eaRequestDetails);

                }
                else
                {
                  

                    _currentSurvey.General.AddressLine1 = TxtName.Text + " " + TxtStreet.Text;
                    _currentSurvey.General.AddressLine2 = TxtLocality.Text;
                    _currentSurvey.General.AddressLine3 = "";
                    _currentSurvey.General.City = TxtTown.Text;
                    _currentSurvey.General.PostCode = TxtPostcode.Text.ToUpper();
                    // When online, a new UPRN is requested using the survey's RdSapID; otherwise a
                    // locally generated one is used.
                    _currentSurvey.General.UPRN = SharedFunctions.IsOnline() ? SharedFunctions.GetNewUPRN(_currentSurvey.General.RdSapID) : SharedFunctions.GetOfflineUPRN();

                    if (_currentSurvey.General.CustomerReference1 == "New Survey")
                    {
                        if (_currentSurvey.General.AddressLine1 != null)
                        {
                            _currentSurvey.General.CustomerReference1 = _currentSurvey.General.AddressLine1 + " " +  _currentSurvey.General.PostCode;
                        }
                       
                    }


                    // Closes this page and then asks the search page to close too, so the user
                    // goes back past both.
                    Navigation.PopAsync();
                    _addressSearch.PopMe();
                }


            }
            catch (Exception ex)
            {
                // Hides the indicator so the form can be used again after the error is shown.
                MyBusyIndicator.IsVisible = false;
                ErrorHandling.DisplayError(ex.Message, this, "Add Address");
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);

            }
        }

        /// <summary>
        /// Each pattern is anchored at both ends and allows any number of spaces, including none,
        /// between the two halves. The Contains check then rejects "SW1A1AA" but keeps "SW1A 1AA".
        /// Letters may be in either case.
        /// </summary>
        bool IsPostCode(string postcode)
        {
            var isPc = Regex.IsMatch(postcode,
                           @"(^[A-PR-UWYZa-pr-uwyz][0-9][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)") //A9 9AA
                       || Regex.IsMatch(postcode, @"(^[A-PR-UWYZa-pr-uwyz][0-9][0-9][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)")   //A99 9AA
                       || Regex.IsMatch(postcode, @"(^[A-PR-UWYZa-pr-uwyz][A-HK-Ya-hk-y][0-9][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)") //AA9 9AA
                       || Regex.IsMatch(postcode, @"(^[A-PR-UWYZa-pr-uwyz][A-HK-Ya-hk-y][0-9][0-9][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)") //AA99 9AA
                       || Regex.IsMatch(postcode, @"(^[A-PR-UWYZa-pr-uwyz][0-9][A-HJKS-UWa-hjks-uw][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)") //A9A 9AA
                       || Regex.IsMatch(postcode,
                           @"(^[A-PR-UWYZa-pr-uwyz][A-HK-Ya-hk-y][0-9][A-Za-z][ ]*[0-9][ABD-HJLNP-UW-Zabd-hjlnp-uw-z]{2}$)")  //AA9A 9AA
                       || Regex.IsMatch(postcode, @"(^[Gg][Ii][Rr][ ]*0[Aa][Aa]$)");    //GIR 0AA

            if (!postcode.Contains(" "))
                isPc = false;

            return isPc;
        }

        /// <summary>
        /// Waits for the service call and then passes its result on; the code after the await may
        /// not run on the UI thread.
        /// </summary>
        async Task  Add_New_Address(AddressSearchService.Add_New_AddressRequest request)
        {
            var response = await _myAddressService.AddNewAddress(request);
            AddedNewAddress(response);
        }

        private void AddedNewAddress(AddressSearchService.AddAddressResult e)
        {
            // The handler changes controls and shows dialogs, so it is queued onto the main
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                HandleAddedNewAddress(e);

            });
        }
        /// <summary>
        /// A null result, a non-null msg, or a Success flag each lead to a different message. A msg
        /// is checked before Success, so it is shown even when Success is true.
        /// </summary>
        private void HandleAddedNewAddress(AddressSearchService.AddAddressResult e)
        {
            MyBusyIndicator.IsVisible = false;

            try
            {

                if (e != null)
                {

                    if (e.msg == null)
                    {

                        if (e.Success)
                        {
                           
                            // The alert is not awaited, so the page closes while the confirmation
                            // is still showing.
                            DisplayAlert("New Address", "The address has been submitted through to Northgate", "OK");
                            Navigation.PopAsync();

                        }
                        else
                        {
                            ErrorHandling.DisplayError("Nothing Was Returned When Getting Address", this, "Get Address Problem");
                        }

                    } else
                    {
                        ErrorHandling.DisplayError(e.msg.ToString(), this, "New Address");

                    }


                }
                else
                {
                    ErrorHandling.DisplayError("An Error Occured During Getting Address", this, "New Address");

                }

            }
            catch (Exception ex)
            {
                ErrorHandling.DisplayError(ex.Message, this, "Add Address Return");
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }

        }




    }
}
