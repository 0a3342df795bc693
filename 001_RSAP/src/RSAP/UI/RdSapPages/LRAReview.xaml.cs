/*
 * Reviews an LRA survey, fetches its report PDF and shows it, lodges the assessment, and then
 * passes the lodged PDF to the Trustmark lodgement service. The Get Draft button first uploads the
 * survey if it is not yet lodged (Info.Success != 1). It then validates the survey and requests
 * the PDF, and a good PDF result builds the lodgement request that Accept needs. A successful
 * lodgement sets Success to 1, fetches the lodged PDF and forwards it. Each service call attaches
 * its completion handler just before the call, and the handler detaches itself and moves the work
 * to the main thread. Actions holds the names of operations in flight, and validation and the busy
 * indicator wait on it being empty.
 */
using RSAP.Classes;
using RSAP.LodgementSvc;
using RSAP.MyEnums;
using RSAP.PDFService;
using RSAP.RdSAP;
using RSAP.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAReview : TabbedPage
    {
        #region "Variables"

        private readonly LodgementService lodgementService = LodgementService.Instance;
        /// <summary>
        /// Stays null until a draft or lodged PDF comes back without errors, and until then Accept
        /// does nothing.
        /// </summary>
        private MelnemexRequestClass lodgementRequest;
        public Survey_Class CurrentSurvey;
        /// <summary>
        /// Holds the last downloaded PDF, which SaveRCR exports, so it reflects whichever of the
        /// draft or lodged fetches finished last.
        /// </summary>
        private MemoryStream documentStream = null;
        private readonly MelnemexService rdsapService = MelnemexService.Instance;
        private readonly GetPdfService pdfService = GetPdfService.Instance;
        private readonly UI.MenuControls.DwellingMenu dwellingMenu;
        /// <summary>
        /// Names of operations still running; the busy indicator is hidden only once this list is
        /// empty, and validation is skipped while it has entries.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        /// <summary>
        /// Maps a report key to its PDF URL, where an empty value means that report has not arrived
        /// yet and blocks SaveReportsToOSA.
        /// </summary>
        private Dictionary<string, string> OSAReports = new Dictionary<string, string>();

        #endregion

        public LRAReview(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("LRAReview");
            CurrentSurvey = currentSurvey;
            Title = "Review";

            // The menu must be assigned before ValidateScreen runs, because ValidateScreen returns
            // early when the menu's ValidationController is null.
            dwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            LodgementService.Instance.GetRequest(LodgementSvc.AssessmentAssessmentType.LRA, CurrentSurvey.General.RdSapID);
            ValidateScreen(null, null);
        }

        /// <summary>
        /// Both confirmations are needed; for example, Lodge on with Site off leaves Accept
        /// disabled.
        /// </summary>
        private void Swt_OnToggled(object sender, ToggledEventArgs e)
        {
            if (SwtLodge.IsToggled && SwtSite.IsToggled)
            {
                BtnAccept.IsEnabled = true;
            }
            else
            {
                BtnAccept.IsEnabled = false;
            }
        }

        private void BtnAccept_OnClicked(object sender, EventArgs e)
        {
            // The guards run in order and each one returns silently, except the offline UPRN
            // check, which explains itself with an alert.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Lodge,this))
                return;

            if (lodgementRequest == null)
                return;

            if (!SharedFunctions.IsOnline())
                return;

            if (SharedFunctions.HasOfflineUPRN(CurrentSurvey))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert("UPRN not valid", "Please add or search for the address, whilst online, before lodging", "OK");

                });
                return;
            }

            // Accept stays disabled until the result arrives, and ProcessLodgement re-enables it
            // only when lodging fails.
            BtnAccept.IsEnabled = false;
            myBusyIndicator.IsVisible = true;
            // The handler removes itself when it runs, so each press adds exactly one subscription
            // instead of piling them up.
            lodgementService.ServiceClient.MelnemexLodgeCompleted += ServiceClient_MelnemexLodgeCompleted;
            lodgementService.ServiceClient.MelnemexLodgeAsync(lodgementRequest);
        }

        private void ServiceClient_MelnemexLodgeCompleted(object sender, MelnemexLodgeCompletedEventArgs e)
        {
            lodgementService.ServiceClient.MelnemexLodgeCompleted -= ServiceClient_MelnemexLodgeCompleted;
            // The completion event is not assumed to be on the UI thread, so control updates are
            // posted to the main thread.
            Device.BeginInvokeOnMainThread(() => { ProcessLodgement(e); });
        }

        private async void ProcessLodgement(MelnemexLodgeCompletedEventArgs e)
        {
            myBusyIndicator.IsVisible = false;
            // There are three outcomes: a transport error, service-reported errors (only the first
            // is shown), or success.
            if (e.Error != null)
            {
                DisplayAlert("Result", e.Error.Message, "OK");
                BtnAccept.IsEnabled = true;
            }
            else if (e.Result.Errors.Count > 0)
            {
                DisplayAlert("Result", "Error Code : " + e.Result.Errors[0].ErrorCode.ToString() + Environment.NewLine + e.Result.Errors[0].ErrorText, "OK");
                BtnAccept.IsEnabled = true;
            }
            else
            {
                // Setting Success to 1 makes CheckLodgedStatus switch to the lodged layout, and
                // makes Get Draft skip the upload and request FULL data.
                CurrentSurvey.Info.Success = 1;
                DisplayAlert("Result", "Lodged Successfully", "OK");
                AttemptOSASave();

                Device.BeginInvokeOnMainThread(() => CheckLodgedStatus());
            }
        }

        private void AttemptOSASave()
        {
            // Resets the map to a single LRA entry with an empty URL, so nothing is sent until
            // GotLodgedRCR fills it in.
            OSAReports.Clear();

            OSAReports.Add("LRA", "");

            var pdfRequest = new PDFRequest
            {
                Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, PDFService.AssessmentAssessmentType.LRA, CurrentSurvey.Info.Success == 1 ? PDFService.AssessmentDataType.FULL : PDFService.AssessmentDataType.FULL, 1, null, CurrentSurvey.General.RRN, CurrentSurvey.General.RdSapID.ToString()),
                Security = pdfService.ServiceSecurity
            };
            // The handler is attached before the request and detached inside GotLodgedRCR, in the
            // same way as the lodgement call.
            pdfService.ServiceClient.PDFDownload1Completed += GotLodgedRCR;
            pdfService.ServiceClient.PDFDownload1Async(pdfRequest);
        }

        private void GotLodgedRCR(object sender, PDFDownload1CompletedEventArgs e)
        {
            pdfService.ServiceClient.PDFDownload1Completed -= GotLodgedRCR;
            // On error, cancellation or an empty link, the LRA entry stays empty and the
            // SaveReportsToOSA call below returns without sending anything.
            if (e != null && e.Error == null && !e.Cancelled)
            {
                var url = e.Result.PDFLink;
                if (!String.IsNullOrEmpty(url))
                {
                    url = Globals.SecureUrl(url);
                    OSAReports["LRA"] = url;

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // iOS and UWP show the URL in the web view and keep a downloaded copy for
                        // export, while other platforms render the downloaded stream in the PDF
                        // viewer.
                        switch (Device.RuntimePlatform)
                        {
                            case "iOS":
                                WebViewerControl.Source = new UrlWebViewSource { Url = url };
                                documentStream = Downloader.DownloadPdfStream(url, "LRA");
                                break;
                            case "UWP":
                                WebViewerControl.Source = new UrlWebViewSource { Url = url };
                                documentStream = Downloader.DownloadPdfStream(url, "LRA");
                                break;
                            default:
                                documentStream = Downloader.DownloadPdfStream(url, "LRA");
                                PdfViewerControl.LoadDocument(documentStream);
                                break;
                        }
                    });
                }
            }
            // Runs on the callback thread, outside the main-thread block above, so it reads the
            // URL already stored in OSAReports.
            SaveReportsToOSA();
        }

        /// <summary>
        /// Each stored URL is downloaded again as bytes and named by TruncateFileName, and every
        /// entry is sent as one RCR-typed request for the survey's RdSapID.
        /// </summary>
        private void SaveReportsToOSA()
        {
            // Any report still missing its URL stops the whole save, so partial sets are never
            // sent.
            if (OSAReports.Any(B => B.Value == ""))
                return;

            try
            {
                List<TrustmarkLodgementSvc.Reports> newSaveReports = new List<TrustmarkLodgementSvc.Reports>();
                foreach (var report in OSAReports)
                {
                    var reportName = TruncateFileName(report);
                    newSaveReports.Add(new TrustmarkLodgementSvc.Reports()
                    {
                        reportType = TrustmarkLodgementSvc.ReportType.RCR,
                        filename = reportName,
                        fileData = Downloader.DownloadPdfStream(report.Value, reportName).ToArray()
                    });
                }

                var request = new TrustmarkLodgementSvc.LodgementRequest()
                {
                    securityobject = new TrustmarkLodgementSvc.SecurityData()
                    {
                        AssessorNo = MelnemexService.Instance.myUserDetails.MelnemexNumber,
                        TransactionID = "YOUR_TRANSACTION_ID",
                        Encrypt = "YOUR_ENCRYPT_KEY",
                        UserID = LocalData.Instance.CurrentLocalUser.UserID

                    },
                    RDSAPID = CurrentSurvey.General.RdSapID,
                    reports = newSaveReports.ToArray()
                };

                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted += ServiceClient_CreateLodgementCompleted;
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementAsync(request);
            }
            catch (Exception ex)
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + ex.Message, "OK"));
            }
        }

        /// <summary>
        /// Strips the document root plus a key-specific folder from the URL to form a file name; if
        /// the prefix is not present, the URL comes back unchanged.
        /// </summary>
        private string TruncateFileName(KeyValuePair<string, string> report)
        {
            var docRoot = report.Value.StartsWith("https:") ? Globals.DocumentUrl.Replace("http:", "https:") : Globals.DocumentUrl;
            var reportName = report.Key switch
            {
                "EPR" => report.Value.Replace(docRoot + @"EPR_Reports\", ""),
                "Notes" => report.Value.Replace(docRoot + @"rsap/", ""),
                "LRA" => report.Value.Replace(docRoot + @"Lodgements/Legionella", ""),
                _ => report.Value.Replace(docRoot + @"Lodgements/Retrofit/", "")
            };

            return reportName;
        }

        /// <summary>
        /// Only failures produce an alert, a successful save is silent, and exceptions while
        /// reading the result are swallowed.
        /// </summary>
        private void ServiceClient_CreateLodgementCompleted(object sender, TrustmarkLodgementSvc.CreateLodgementCompletedEventArgs e)
        {
            TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted -= ServiceClient_CreateLodgementCompleted;
            try
            {
                if (e.Error != null)
                    Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + e.Error.Message, "OK"));
                else if (!e.Result.Success)
                    Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + e.Result.Message, "OK"));
            }
            catch (Exception)
            {
            }
        }

        private void BtnSaveDraftRCR_Clicked(object sender, EventArgs e)
        {
            SaveRCR();
        }

        /// <summary>
        /// Export runs only on UWP, WPF and macOS; other platforms return without a message.
        /// </summary>
        private async void SaveRCR()
        {
            if (Device.RuntimePlatform != Device.UWP && Device.RuntimePlatform != Device.WPF && Device.RuntimePlatform != Device.macOS)
                return;

            // Requires a PDF that has already been downloaded by ProcessDraftRCR or GotLodgedRCR.
            if (documentStream != null)
            {
                var result = await DependencyService.Get<IFileExport>().ExportFile(documentStream.ToArray(),".pdf");

                if (!result.Success && result.ErrorMessage!=null)
                {
                    await DisplayAlert(result.ErrorMessage.Title, result.ErrorMessage.Message, "OK");
                }
            }
            else
            {
                await DisplayAlert("Error", "File cannot be saved", "OK");
            }
        }

        private async void BtnGetDraft_OnClicked(object sender, EventArgs e)
        {
            if (!SharedFunctions.IsOnline())
            {
                ProcessError("Unable to Connect to the Internet");
                return;
            }

            // An unlodged survey is uploaded first, and the report is requested only after a
            // successful upload; a lodged survey goes straight to the report.
            if (CurrentSurvey.Info.Success != 1)
            {
                Actions.AddAction("Saving Survey");
                // Setting LoadingMessage also shows the busy indicator.
                LoadingMessage = "Saving Survey...";

                rdsapService.ServiceClient.Upload_SurveyCompleted += SurveyUploaded;
                rdsapService.ServiceClient.Upload_SurveyAsync(CurrentSurvey, rdsapService.ServiceSecurity);
            }
            else
            {
                ValidateAndGetReport();
            }
        }

        private void SurveyUploaded(object sender, Upload_SurveyCompletedEventArgs e)
        {
            Actions.RemoveAction("Saving Survey");
            rdsapService.ServiceClient.Upload_SurveyCompleted -= SurveyUploaded;

            Device.BeginInvokeOnMainThread(() => { ProcessUploadComplete(e); });
        }

        private async void ProcessUploadComplete(Upload_SurveyCompletedEventArgs e)
        {
            var errorMessage = "";

            // The first matching condition wins, so a transport error hides any result message,
            // and a result that is neither failed nor messaged passes.
            if (e.Error != null)
                errorMessage = e.Error.Message;
            else if (e.Result == null)
                errorMessage = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                errorMessage = e.Result.ErrorMessage;
            else if (!e.Result.Success)
                errorMessage = "Unknown Error Returned";

            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                ProcessError(errorMessage);
            }
            else
            {
                // A positive NewSurvey replaces RdSapID, so the report request and the later
                // lodgement request both use the returned ID.
                if (e.Result.NewSurvey > 0)
                    CurrentSurvey.General.RdSapID = e.Result.NewSurvey;
                ValidateAndGetReport();
            }
        }

        private void ValidateAndGetReport()
        {
            ValidateScreen();
            // Only red-severity LRA errors block the report; warnings of other severities let it
            // proceed.
            var errors = dwellingMenu.ValidationController.GetErrors(ValidationEnums.ValidationItems.LRA);
            if (errors.Any(k => k.ValidationSeverity == UI.Controls.MenuItem.ValidationFlag.Red))
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert("", "Validation failed please complete and save the survey before producing a report", "OK"));
                return;
            }

            // Hidden while the request runs, and shown again by ProcessDraftRCR if the report
            // fails.
            BtnGetDraft.IsVisible = false;
            Actions.AddAction("Producing RCR");
            LoadingMessage = "Producing RCR...";

            // A lodged survey asks for FULL data and an unlodged one asks for DRAFT.
            var pdfRequest = new PDFRequest
            {
                Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, PDFService.AssessmentAssessmentType.LRA, CurrentSurvey.Info.Success == 1 ? PDFService.AssessmentDataType.FULL : PDFService.AssessmentDataType.DRAFT, 1, null, CurrentSurvey.General.RRN, CurrentSurvey.General.RdSapID.ToString()),
                Security = pdfService.ServiceSecurity
            };
            pdfService.ServiceClient.PDFDownload1Completed += GotDraftRCR;
            pdfService.ServiceClient.PDFDownload1Async(pdfRequest);
        }

        /// <summary>
        /// Clearing every action lets ValidateScreen and OnAppearing work again and makes sure the
        /// busy indicator is hidden after any failure.
        /// </summary>
        private void ProcessError(string errorMessage)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert("An Error Occured", errorMessage, "OK");
                Actions.ActionsList.Clear();
                ScreenBusy = false;
            });
        }

        /// <summary>
        /// A write-only setter posted to the main thread, so callers on any thread can toggle the
        /// indicator.
        /// </summary>
        private bool ScreenBusy
        {
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    myBusyIndicator.IsVisible = value;
                });
            }

        }

        /// <summary>
        /// Setting a message also turns the busy indicator on; both happen inside one main-thread
        /// post.
        /// </summary>
        private string LoadingMessage
        {
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    myBusyIndicator.MessageText = value;
                    ScreenBusy = true;
                });
            }
        }

        private void GotDraftRCR(object sender, PDFService.PDFDownload1CompletedEventArgs e)
        {
            Actions.RemoveAction("Get RCR Draft");
            pdfService.ServiceClient.PDFDownload1Completed -= GotDraftRCR;
            Device.BeginInvokeOnMainThread(() => { ProcessDraftRCR(e); });
        }

        private void ProcessDraftRCR(PDFDownload1CompletedEventArgs e)
        {
            // The indicator is hidden only if no other operation is still listed.
            Actions.RemoveAction("Producing RCR");
            if (Actions.ActionsList.Count == 0)
                ScreenBusy = false;

            var errorMessage = "";

            if (e.Error != null)
                errorMessage = e.Error.Message;
            else if (e.Result == null)
                errorMessage = "Nothing Returned";
            else if (e.Result.Errors.Count > 0)
            {
                // All service errors are joined with one per line, so several errors are shown
                // together in a single alert.
                foreach (var error in e.Result.Errors)
                    errorMessage = errorMessage + error.ErrorText + Environment.NewLine;
            }

            else if (!e.Result.PDFCreated)
                errorMessage = "Unknown Error Occured";


            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                BtnGetDraft.IsVisible = true;
                ProcessError(errorMessage);
            }
            else
            {
                // Building the lodgement request only after a clean report is what allows Accept
                // to act.
                lodgementRequest = LodgementService.Instance.GetRequest(LodgementSvc.AssessmentAssessmentType.LRA, CurrentSurvey.General.RdSapID);
            }

            try
            {
                // Desktop platforms keep the save button and relabel it for RCR requests; other
                // platforms hide it and stretch Accept across all three columns.
                if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.WPF || Device.RuntimePlatform == Device.macOS)
                {
                    if (lodgementRequest != null && lodgementRequest.Selection.Assessment == LodgementSvc.AssessmentAssessmentType.RCR)
                    {
                        BtnSaveDraftRCR.Text = "Save Draft RCVSR";
                        if (CurrentSurvey.Info.Success == 1)
                            BtnSaveDraftRCR.Text = "Save Lodged RCVSR";
                    }
                }
                else
                {
                    BtnSaveDraftRCR.IsVisible = false;
                    Grid.SetColumn(BtnAccept, 0);
                    Grid.SetColumnSpan(BtnAccept, 3);
                }

                if (lodgementRequest != null && lodgementRequest.Selection.Assessment == LodgementSvc.AssessmentAssessmentType.RCR)
                {
                    BtnAccept.Text = "Accept (Lodge RCR)";
                    LblBeenToSite.Text = "I confirm I have been to site to gather data for this RCVSR";
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // Without a link the method stops here, leaving the viewers and the lodgement controls
            // as they were.
            if (e.Error != null || e.Result == null || e.Result.PDFLink == null)
                return;

            var url = e.Result.PDFLink;
            if (!String.IsNullOrEmpty(url))
            {
                url = Globals.SecureUrl(url);
                LnkUrl.Url = url;

                switch (Device.RuntimePlatform)
                {
                    case "iOS":
                        WebViewerControl.IsVisible = true;
                        PdfViewerControl.IsVisible = false;
                        WebViewerControl.Source = new UrlWebViewSource { Url = url };
                        break;
                    case "UWP":
                        WebViewerControl.IsVisible = true;
                        PdfViewerControl.IsVisible = false;
                        WebViewerControl.Source = new UrlWebViewSource { Url = url };
                        documentStream = Downloader.DownloadPdfStream(url, "Sample");
                        break;
                    default:
                        PdfViewerControl.IsVisible = true;
                        WebViewerControl.IsVisible = false;
                        documentStream = Downloader.DownloadPdfStream(url, "Sample");
                        PdfViewerControl.LoadDocument(documentStream);
                        break;
                }

                LnkUrl.IsVisible = true;
                // The lodgement confirmation switches appear only while the survey is still
                // unlodged.
                GrdLodgementObjects.IsVisible = CurrentSurvey.Info.Success != 1;
                GrdButtons.IsVisible = true;
            }
        }

        /// <summary>
        /// The default parameters let this act as an event handler and also be called directly; it
        /// does nothing while operations are in flight or the menu has no validation controller.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0)
                return;
            if (dwellingMenu?.ValidationController == null)
                return;

            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();
            Title = RetrofitStrings.MainPageTitle;
            dwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.LRA, ValidationReview,this);
        }

        /// <summary>
        /// Revalidates and refreshes the lodged layout each time the page is shown, but not while
        /// an operation is running.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Actions.ActionsList.Count > 0)
                return;
            if (dwellingMenu?.ValidationController == null)
                return;

            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();
            CheckLodgedStatus();
        }

        /// <summary>
        /// Does nothing for unlodged surveys; a lodged one hides Accept and the switches, relabels
        /// Get Draft to fetch the lodged report, and widens Save across three columns.
        /// </summary>
        private void CheckLodgedStatus()
        {
            if (CurrentSurvey.Info.Success == 1)
            {
                MasterScreen.Instance.UpdateStatus(CurrentSurvey);
                BtnGetDraft.Text = "Get Lodged Report";
                BtnGetDraft.IsVisible = true;
                BtnGetDraft.IsEnabled = true;
                Grid.SetColumnSpan(BtnSaveDraftRCR, 3);
                BtnAccept.IsVisible = false;
                GrdLodgementObjects.IsVisible = false;
            }
        }
    }
}
