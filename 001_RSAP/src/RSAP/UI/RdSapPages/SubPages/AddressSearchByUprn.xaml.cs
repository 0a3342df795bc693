/*
 * Looks up an address by the UPRN the user types, using the shared address service with a
 * selection built from the current survey's country and EPC language. The click handler builds the
 * request and sends it. The result handler first warns if the first address found already has an
 * EPC, then clears the busy indicator. On success it copies that first address into the survey's
 * general section and returns to the previous page. Errors and service messages are shown as
 * alerts.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressSearchByUprn : ContentPage
    {
        /// <summary>
        /// Held by reference, so the address fields written on success land directly in the
        /// caller's survey object.
        /// </summary>
        private RdSAP.Survey_Class CurrentSurvey;
        private readonly AddressService myAddressService = AddressService.Instance;

        public AddressSearchByUprn(RdSAP.Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("AddressSearchByUprn");

            CurrentSurvey = currentSurvey;
        }

        private async void BtnAddressSearch_OnClicked(object sender, EventArgs e)
        {
            // Both guards return silently, with no alert and before the busy indicator is started.
            if (!SharedFunctions.IsOnline())
                return;

            if (string.IsNullOrEmpty(TxtUprn.Text))
            {
                return;
            }

            // The busy state set here is cleared in three places: the catch block, a declined EPC
            // prompt, and after the prompt step in the result handler.
            IsBusy = true;
            ActivityIndicator.IsRunning = true;
            ActivityIndicator.IsVisible = true;

            var addressSearchClient = myAddressService.ServiceClient;

            // The selection combines the survey's country, the EPC assessment type and the
            // survey's EPC language; the security block comes from the shared service.
            var addressRequest = new AddressSearchService.AddressRequest
            { 
                Selection = myAddressService.GetAddressSelection(CurrentSurvey.General.Country, AddressSearchService.AssessmentAssessmentType.EPC, CurrentSurvey.General.EPCLanguage),
                Security = myAddressService.ServiceSecurity
            };

            // Exceptions thrown by the service call or by the result handler both land here, which
            // resets the indicator and shows the exception message.
            try
            {
                // Surrounding spaces are trimmed, so " 12345 " is sent as "12345".
                await SearchAddressByUPRN(new AddressSearchService.SearchByUPRNRequest
                {
                    Request = addressRequest,
                    UPRN = TxtUprn.Text.Trim()
                });
            }
            catch (Exception ex)
            {
                IsBusy = false;
                ActivityIndicator.IsRunning = false;
                ActivityIndicator.IsVisible = false;
                await DisplayAlert("Address Search", ex.Message, "OK");
            }
        }

        private async Task SearchAddressByUPRN(AddressSearchService.SearchByUPRNRequest request)
        {
            var response = await myAddressService.GetAddressByUPRN(request);
            await SearchByUPRNCompletedAsync(response);
        }

        private void BtnUprn_OnClicked(object sender, EventArgs e)
        {
            // Leaves the page without changing the survey.
            Navigation.PopAsync();
        }

        private async Task SearchByUPRNCompletedAsync(AddressSearchService.AddressResult response)
        {
            // Only the first returned address is checked for an existing EPC, and this prompt
            // comes before the success check on the response.
            if (response.Address != null && response.Address.Count > 0 && response.Address[0].HAS_EPC)
            {
                var result = await DisplayAlert("EPC Already Lodged on this Address", "There is an EPC on this address lodged under this UPRN. Are you sure you want to produce another EPC?", "Yes", "No");
                if (result == false)
                {
                    IsBusy = false;
                    ActivityIndicator.IsRunning = false;
                    ActivityIndicator.IsVisible = false;
                    return;
                }
            }

            IsBusy = false;
            ActivityIndicator.IsRunning = false;
            ActivityIndicator.IsVisible = false;

            // A response with no message but Success true and an empty address list still pops the
            // page, leaving the survey unchanged; otherwise the service message, or a default
            // text, is shown.
            if (response.Msg == null && response.Success)
            {
                // The survey update and the navigation both run on the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ObservableCollection<AddressSearchService.AddressDetails> addresses = response.Address;
                    if (addresses != null && addresses.Count > 0)
                    {
                        var firstAddress = addresses[0];

                        CurrentSurvey.General.AddressLine1 = firstAddress.AddressLine1;
                        CurrentSurvey.General.AddressLine2 = firstAddress.AddressLine2;
                        CurrentSurvey.General.AddressLine3 = firstAddress.AddressLine3;
                        CurrentSurvey.General.City = firstAddress.City;
                        CurrentSurvey.General.PostCode = firstAddress.PostCode;
                        CurrentSurvey.General.UPRN = firstAddress.UPRN;
                        // Clears any reference number left over from before, because the address
                        // has just been replaced.
                        CurrentSurvey.General.RRN = "";
                    }

                    Navigation.PopAsync();
                });
            }
            else
                await DisplayAlert("Address Search", response.Msg ?? "No address information is available against this UPRN", "OK");
        }
    }
}
