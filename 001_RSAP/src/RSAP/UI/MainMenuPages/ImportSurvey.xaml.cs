/*
 * Imports a survey into the app from one of three sources: a survey ID fetched from the Melnemex
 * service, an RRN fetched from the XML download service (which also needs a country and report
 * type), or a local file the user picks (the file option is hidden on iOS). Each remote call is
 * event-based; its completion handler unsubscribes itself and moves its work onto the main thread.
 * XML content, whether downloaded or read from a file, is kept in XMLData and ImportName until the
 * user picks a survey type in a popup. When that popup disappears, SurveyTypeSelected builds,
 * verifies and opens the survey. The busy indicator is shown when a request starts and hidden on
 * failure or once a survey opens.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using System.Text;
using Xamarin.Essentials;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Pickers;
using RSAP.Services;
using RSAP.MyEnums;
using Rg.Plugins.Popup.Services;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using RSAP.Converters;
using RSAP.UI.Controls;
using RSAP.XMLDownloadSvc;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImportSurvey : ContentPage
    {
        PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// XMLData and ImportName are set by the RRN download or the file browse path, and read
        /// later by SurveyTypeSelected once the type popup closes.
        /// </summary>
        private string XMLData;
        private string ImportName;

        /// <summary>
        /// Both services are shared singletons, so their client events outlive this page; that is
        /// why handlers are removed before being added and again when they fire.
        /// </summary>
        MelnemexService melnemexSevice = MelnemexService.Instance;
        XMLDownload downloadService = XMLDownload.Instance;
        public ImportSurvey()
        {
            InitializeComponent();
            Analytics.TrackEvent("ImportSurvey");
            // Only active country codes are offered; UNDEF is passed as the initial value, and
            // BtnImport treats UNDEF as no selection.
            var productsReport = SurveyPickers.CountryCodes.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrCountry, productsReport, (int)SurveyEnums.CountryCode.UNDEF);

            var reportType = SurveyPickers.ReportTypes.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrType, reportType, (int)SurveyEnums.ReportType.UNDEF);

            // The file browse label and button are hidden on iOS; every other platform keeps them.
            switch (Device.RuntimePlatform)
            {
                case "iOS":
                    {
                        LblBrowse.IsVisible = false;
                        BtnBrowse.IsVisible = false;
                    }
                    break;
                default:
                    break;
            }

            BindingContext = MyViewModel;

        }
        void BtnImport_Clicked(System.Object sender, System.EventArgs e)
        {
            // When offline the click is silently ignored and no indicator is shown.
            if (!SharedFunctions.IsOnline()) return;
            // A survey ID takes priority over an RRN, although TextChange normally leaves only one
            // of the two boxes filled.
            if (!string.IsNullOrWhiteSpace(TxtRDSAPID.Text))
            {
                if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Import, this)) return;
                myBusyIndicator.IsVisible = true;


                // The handler is removed before it is added so repeated clicks don't attach it
                // twice, which would process one response more than once.
                melnemexSevice.ServiceClient.Get_Survey_DetailsCompleted -= ServiceClient_Get_Survey_DetailsCompleted;
                melnemexSevice.ServiceClient.Get_Survey_DetailsCompleted += ServiceClient_Get_Survey_DetailsCompleted;
                melnemexSevice.ServiceClient.Get_Survey_DetailsAsync(TxtRDSAPID.Text, melnemexSevice.ServiceSecurity);
            }
            else if (!string.IsNullOrWhiteSpace(TxtRRN.Text))
            {
                // For an RRN import, country and report type are both required, because they
                // decide the download selection.
                SurveyEnums.CountryCode p_countryCode = (SurveyEnums.CountryCode)PickerController.GetSelectedEnumValue(PkrCountry, SurveyPickers.CountryCodes);
                SurveyEnums.ReportType p_reportType = (SurveyEnums.ReportType)PickerController.GetSelectedEnumValue(PkrType, SurveyPickers.ReportTypes);
                if (p_countryCode == SurveyEnums.CountryCode.UNDEF || p_reportType == SurveyEnums.ReportType.UNDEF)
                {
                    DisplayAlert("Missing Data", "Country and Report Type must be selected for RRN Import", "Ok");
                }
                else
                {
                    // The request carries the logged-in user's assessor number, the typed RRN and
                    // a selection derived from the chosen report type and country.
                    XMLRequest srvData = new XMLRequest()
                    {
                        Assessor = LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber,
                        RRN = TxtRRN.Text,
                        Security = downloadService.ServiceSecurity,
                        Selection = downloadService.GetXMLSelection(p_reportType, p_countryCode, DownLoadTypeType.Local),
                        MelnemexCredentials = downloadService.GetCredentials()
                    };

                    myBusyIndicator.IsVisible = true;
                    downloadService.ServiceClient.XMLDownloadCompleted -= ServiceClient_XMLDownloadCompleted;
                    downloadService.ServiceClient.XMLDownloadCompleted += ServiceClient_XMLDownloadCompleted;
                    downloadService.ServiceClient.XMLDownloadAsync(srvData);
                }
            }
        }

        void ServiceClient_XMLDownloadCompleted(object sender, XMLDownloadCompletedEventArgs e)
        {
            downloadService.ServiceClient.XMLDownloadCompleted -= ServiceClient_XMLDownloadCompleted;
            // The popup offers V17 survey choices; the chosen type decides which empty survey the
            // XML is loaded into.
            var xmlTypeSelector = new NewSurveySelection(SurveyObjectEnums.SurveyChoiceType.V17);
            Device.BeginInvokeOnMainThread(async () =>
            {
                // A download counts as successful only with no error, a result and its Success
                // flag set; the busy indicator then stays visible until SurveyTypeSelected hides
                // it.
                if (e.Error == null && e.Result != null && e.Result.Success)
                {
                    XMLData = e.Result.Data;
                    ImportName = TxtRRN.Text;
                    xmlTypeSelector.Disappearing += SurveyTypeSelected;
                    await PopupNavigation.Instance.PushAsync(xmlTypeSelector);
                }
                else myBusyIndicator.IsVisible = false;
                if (e.Error != null) await DisplayAlert("Opening Survey", e.Error.Message, "OK");
                // Only the first reported error's text is shown, even when the result lists
                // several.
                if (e.Error == null && e.Result != null && e.Result.Errors != null && e.Result.Errors.Count() > 0) DisplayAlert("Opening Survey", e.Result.Errors[0].ErrorText, "OK");
            });
        }

        private void SurveyTypeSelected(object sender, EventArgs e)
        {
            // This creates an empty survey of the type picked in the popup, fills it from the held
            // XML, verifies it, opens it and updates the session checklist.
            Survey_Class surv = SurveyFunctions.SurveyConstructor((sender as NewSurveySelection).GetSelectedSurvey);
            // The imported survey is titled "Import - " followed by the RRN or the file name.
            surv = XMLToSurvey.ConvertToSurvey(XMLData, "Import - " + ImportName, surv);
            surv = SurveyFunctions.SurveyVerifier(surv);
            MasterScreen.Instance.OpenSurvey(surv);
            LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(surv, false);
            myBusyIndicator.IsVisible = false;
        }

        void ServiceClient_Get_Survey_DetailsCompleted(object sender, Get_Survey_DetailsCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.Get_Survey_DetailsCompleted -= ServiceClient_Get_Survey_DetailsCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetSurvey(e);
            });
        }

        private void ProcessGetSurvey(Get_Survey_DetailsCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null)
            {
                // A survey fetched by ID is already a survey object, so it is verified and opened
                // directly without the type popup.
                Survey_Class returnedSurvey = SurveyFunctions.SurveyVerifier(e.Result);                
                MasterScreen.Instance.OpenSurvey(returnedSurvey);
                LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(returnedSurvey, false);

                // Notes are requested separately after the survey opens, keyed by its RdSapID;
                // GetNotesCompleted unsubscribes itself once it fires.
                melnemexSevice.ServiceClient.Get_Survey_Details_NotesCompleted += GetNotesCompleted;
                melnemexSevice.ServiceClient.Get_Survey_Details_NotesAsync(returnedSurvey.General.RdSapID.ToString(), melnemexSevice.ServiceSecurity);
            }
            if (e.Error != null) DisplayAlert("Opening Survey", e.Error.Message, "OK");
            // Errors the server found are shown even when the survey was returned and opened.
            if (e.Error == null && e.Result != null && !string.IsNullOrWhiteSpace(e.Result.General.ErrorsFound)) DisplayAlert("Opening Survey", e.Result.General.ErrorsFound, "OK");
            // The indicator is hidden whatever the outcome of the fetch.
            myBusyIndicator.IsVisible = false;
        }

        void GetNotesCompleted(object sender, Get_Survey_Details_NotesCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.Get_Survey_Details_NotesCompleted -= GetNotesCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetNotes(e);
            });
        }

        private void ProcessGetNotes(Get_Survey_Details_NotesCompletedEventArgs e)
        {
            // Notes are stored only when the response carries no error message; otherwise they are
            // dropped without a message.
            if (e.Error == null && e.Result != null && string.IsNullOrEmpty(e.Result.errorMessage))
            {
                Globals.SetNotes(e.Result.survey.General.RdSapID, e.Result.notes);
            }
        }

        /// <summary>
        /// This runs on a focus event: it clears both input boxes and then restores the sender's
        /// text, so only one import key stays filled. Example: the RRN box holds "123", and the
        /// user types "45" as the ID and leaves the box; the ID keeps "45" and the RRN box is
        /// emptied.
        /// </summary>
        void TextChange(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            string value = ((Entry)sender).Text;
            // An empty box leaves the other box untouched.
            if (string.IsNullOrWhiteSpace(value)) return;
            TxtRDSAPID.Text = "";
            TxtRRN.Text = "";
            ((Entry)sender).Text = value;
        }

        async void BtnBrowse_Clicked(System.Object sender, System.EventArgs e)
        {
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Import, this)) return;
            try
            {
                var result = await FilePickerService.PickAsync();
                if (result != null)
                {
                    // The picked file is copied into memory to get its full byte array.
                    MemoryStream ms = new MemoryStream();
                    using (var stream = await result.OpenReadAsync())
                        stream.CopyTo(ms);
                    byte[] myBynary = ms.ToArray();
                    if (myBynary.Length > 0)
                    {
                        string fileString = "";
                        // The bytes are decoded as UTF-8 text, with a base64 string used if
                        // decoding throws.
                        try
                        {
                            fileString = Encoding.UTF8.GetString(myBynary, 0, myBynary.Length);
                        }
                        catch (Exception)
                        {
                            fileString = Convert.ToBase64String(myBynary);
                        }

                        // The format comes from the file name, the path or a namespace found in
                        // the content; the .sts2 check runs first, so a file matching both formats
                        // takes the sts2 path.
                        if (result.FileName.ToLower().Contains(".sts2") || result.FullPath.ToLower().Contains(".sts2") || fileString.Contains("http://schemas.datacontract.org/2004/07/RSAP"))
                        {
                            // The sts2 conversion reports its result through SurveyCompleted
                            // rather than returning it.
                            sts2ToSurvey.SurveyCompleted += Sts2ToSurvey_SurveyCompleted;
                            sts2ToSurvey.ConvertToSurvey(fileString);
                        }
                        else if (result.FileName.ToLower().Contains(".xml") || result.FullPath.ToLower().Contains(".xml") || fileString.Contains("http://www.epcregister.com/xsd/rdsap"))
                        {
                            var xmlTypeSelector = new NewSurveySelection(SurveyObjectEnums.SurveyChoiceType.V17);
                            xmlTypeSelector.Disappearing += SurveyTypeSelected;
                            // The popup is pushed before XMLData and ImportName are assigned;
                            // SurveyTypeSelected reads them only when the popup disappears.
                            await PopupNavigation.Instance.PushAsync(xmlTypeSelector);
                            XMLData = fileString;
                            ImportName = result.FileName;
                        }
                        else
                        {
                            await DisplayAlert("Error", "Survey not in correct format", "Ok");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while picking or reading the file is shown to the user and sent to
                // crash tracking.
                await DisplayAlert("Error", ex.Message, "Ok");
                Crashes.TrackError(ex);
            }
        }

        private void Sts2ToSurvey_SurveyCompleted(object sender, EventArgs e)
        {
            sts2ToSurvey.SurveyCompleted -= Sts2ToSurvey_SurveyCompleted;
            // The converted survey arrives as the event sender and is verified before it is
            // opened.
            MasterScreen.Instance.OpenSurvey(SurveyFunctions.SurveyVerifier(sender as Survey_Class));
        }
    }
}
