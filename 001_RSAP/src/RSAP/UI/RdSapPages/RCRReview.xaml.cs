/*
 * Drives the review tab for an RCR survey: it uploads the survey if it is not yet lodged,
 * validates it, asks the PDF service for a draft or lodged report and shows it, and then lets the
 * assessor lodge once both confirmation switches are on. A successful lodgement marks the survey
 * as lodged (Info.Success = 1), fetches the lodged PDF and forwards it to the Trustmark lodgement
 * service as an OSA report. Each service call goes through a shared singleton client: a completion
 * handler is attached just before the async call and detached when it fires, and results are
 * handled on the main thread. The Actions list tracks the upload and report requests in flight,
 * and revalidation is skipped while it is non-empty.
 */
using RSAP.Classes;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.PDFService;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.TrustmarkLodgementSvc;
using RSAP.UI.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRReview : TabbedPage
    {
        private readonly LodgementService lodgementService = LodgementService.Instance;
        /// <summary>
        /// Stays null until a draft or lodged report has been produced successfully in
        /// ProcessDraftRCR, and BtnAccept_OnClicked does nothing while it is null, so a report must
        /// be produced before lodging is possible.
        /// </summary>
        private LodgementSvc.MelnemexRequestClass lodgementRequest;
        public Survey_Class CurrentSurvey;
        /// <summary>
        /// Holds the downloaded PDF bytes for SaveRCR to export; it is only filled on the UWP
        /// branch and the default viewer branch, so on iOS it stays null.
        /// </summary>
        private MemoryStream documentStream = null;
        private readonly MelnemexService rdsapService = MelnemexService.Instance;
        private readonly GetPdfService pdfService = GetPdfService.Instance;
        private readonly ActionHistory Actions = new ActionHistory();

        private readonly MenuControls.DwellingMenu dwellingMenu;

        /// <summary>
        /// Maps a report key to its PDF URL; an empty value means the URL has not arrived yet, and
        /// SaveReportsToOSA refuses to send anything while any value is empty.
        /// </summary>
        private Dictionary<string, string> OSAReports = new Dictionary<string, string>();

        public RCRReview(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RCRReview");
            CurrentSurvey = currentSurvey;
            Title = "Review";
            dwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            LodgementService.Instance.GetRequest(LodgementSvc.AssessmentAssessmentType.RCR, CurrentSurvey.General.RdSapID);
            // Runs the RCR validation straight away, so errors show on the review tab before any
            // report is requested.
            ValidateScreen();
        }
        /// <summary>
        /// Accept is enabled only while both the lodge confirmation and the site visit switches are
        /// on; turning either one off disables it again.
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
            // Each of these guards returns without any message, so a missing permission, a report
            // not yet produced or being offline leaves the button looking inert.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Lodge, this)) return;
            if (lodgementRequest == null) return;
            if (!SharedFunctions.IsOnline()) return;
            if (SharedFunctions.HasOfflineUPRN(CurrentSurvey))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert("UPRN not valid", "Please add or search for the address, whilst online, before lodging", "OK");
                });
            }
            else
            {
                // The button is disabled before the call so that a second tap cannot lodge twice;
                // ProcessLodgement enables it again only when lodging fails.
                BtnAccept.IsEnabled = false;
                myBusyIndicator.IsVisible = true;
                // The lodgement client is a shared singleton, so the handler is attached per call
                // and removed in the completion handler; otherwise later lodgements would run this
                // page's handler again.
                lodgementService.ServiceClient.MelnemexLodgeCompleted += ServiceClient_MelnemexLodgeCompleted;
                lodgementService.ServiceClient.MelnemexLodgeAsync(lodgementRequest);
            }
        }
        private void ServiceClient_MelnemexLodgeCompleted(object sender, LodgementSvc.MelnemexLodgeCompletedEventArgs e)
        {
            lodgementService.ServiceClient.MelnemexLodgeCompleted -= ServiceClient_MelnemexLodgeCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessLodgement(e);
            });
        }
        /// <summary>
        /// Failure checks run in order: a transport error first, then server-side errors, of which
        /// only the first code and text are shown. Only when both are clear is the survey treated
        /// as lodged.
        /// </summary>
        private async void ProcessLodgement(LodgementSvc.MelnemexLodgeCompletedEventArgs e)
        {
            myBusyIndicator.IsVisible = false;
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
                // Setting Success to 1 changes later behaviour: BtnGetDraft skips the upload and
                // requests the lodged PDF, and CheckLodgedStatus switches the buttons to the
                // lodged layout.
                CurrentSurvey.Info.Success = 1;
                DisplayAlert("Result", "Lodged Successfully", "OK");
                AttemptOSASave();
                Device.BeginInvokeOnMainThread(() => CheckLodgedStatus());
            }
        }

        /// <summary>
        /// Starts the OSA save by seeding the RCR entry with an empty URL and asking the PDF
        /// service for the lodged (Success) report; GotLodgedRCR fills in the URL and then calls
        /// SaveReportsToOSA.
        /// </summary>
        private void AttemptOSASave()
        {
            OSAReports.Clear();
            OSAReports.Add("RCR", "");
            RSAP.PDFService.PDFRequest pdfRequest = new RSAP.PDFService.PDFRequest
            {
                Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, RSAP.PDFService.AssessmentAssessmentType.RCR, (RSAP.PDFService.AssessmentDataType)(CurrentSurvey.Info.Success == 1 ? MyEnums.AssessmentDataType.Success : MyEnums.AssessmentDataType.Success), 1, null, CurrentSurvey.General.RRN, CurrentSurvey.General.RdSapID.ToString(), ""),
                Security = pdfService.ServiceSecurity,
            };
            pdfService.ServiceClient.PDFDownload1Completed += GotLodgedRCR;
            pdfService.ServiceClient.PDFDownload1Async(pdfRequest);
        }
        private void GotLodgedRCR(object sender, PDFDownload1CompletedEventArgs e)
        {
            pdfService.ServiceClient.PDFDownload1Completed -= GotLodgedRCR;
            // SaveReportsToOSA is still called when this request failed, but the RCR entry then
            // stays empty and the save quietly stops there.
            if (e != null && e.Error == null && !e.Cancelled)
            {
                var url = e.Result.PDFLink;

                if (!string.IsNullOrEmpty(url))
                {
                    // The secured URL is what is stored and later downloaded again for OSA, so
                    // TruncateFileName has to cope with both http and https forms of the document
                    // base URL.
                    url = Globals.SecureUrl(url);
                    OSAReports["RCR"] = url;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LnkUrl.Url = url;
                        // iOS only shows the report in the web view, UWP shows it in the web view
                        // and also downloads it for saving, and every other platform downloads it
                        // and renders the stream in the PDF viewer.
                        switch (Device.RuntimePlatform)
                        {
                            case Device.iOS:
                                WebViewerControl.Source = new UrlWebViewSource
                                {
                                    Url = url
                                };
                                break;
                            case Device.UWP:
                                WebViewerControl.Source = new UrlWebViewSource
                                {
                                    Url = url
                                };
                                documentStream = Downloader.DownloadPdfStream(url, "RCVSR");
                                break;
                            default:
                                documentStream = Downloader.DownloadPdfStream(url, "RCVSR");
                                PdfViewerControl.LoadDocument(documentStream);
                                break;
                        }
                    });
                }
            }
            SaveReportsToOSA();
        }

        private void SaveReportsToOSA()
        {
            // Sends nothing until every report has a URL; with only the RCR entry this means the
            // lodged PDF link must have arrived.
            if (OSAReports.Any(B => B.Value == "")) return;
            try
            {
                List<Reports> reports = new List<Reports>();
                // Each report's PDF is downloaded again from its URL and sent as raw bytes, named
                // by the stripped file name. A download failure throws into the catch below and is
                // shown as a failed OSA save.
                foreach (var report in OSAReports)
                {
                    string trimmedName = TruncateFileName(report);
                    reports.Add(new Reports()
                    {
                        reportType = ReportType.RCR,
                        filename = trimmedName,
                        fileData = Downloader.DownloadPdfStream(report.Value, trimmedName).ToArray()
                    }
                    );
                }
                LodgementRequest lodgementRequest = new LodgementRequest()
                {
                    securityobject = new TrustmarkLodgementSvc.SecurityData()
                    {
                        AssessorNo = MelnemexService.Instance.myUserDetails.MelnemexNumber,
                        TransactionID = "<TRANSACTION_ID>",
                        Encrypt = "<ENCRYPT_KEY>",
                        UserID = Classes.LocalData.Instance.CurrentLocalUser.UserID,
                    },
                    RDSAPID = CurrentSurvey.General.RdSapID,
                    reports = reports.ToArray()
                };

                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted += ServiceClient_CreateLodgementCompleted;

                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementAsync(lodgementRequest);
            }
            catch (Exception e)
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + e.Message, "OK"));
            }
        }

        /// <summary>
        /// Strips the document base URL and a folder prefix chosen by the report key, leaving the
        /// file name. For example, with base D, the RCR key takes the default branch, so D +
        /// "Lodgements/Retrofit/abc.pdf" becomes "abc.pdf". A value without that prefix comes back
        /// unchanged.
        /// </summary>
        private string TruncateFileName(KeyValuePair<string, string> report)
        {
            // If the stored URL is https, the base URL's http scheme is swapped to https first so
            // that the prefix still matches.
            string url = report.Value.StartsWith("https:") ? Globals.DocumentUrl.Replace("http:", "https:") : Globals.DocumentUrl;
            string trimmedName;
            switch (report.Key)
            {
                case "EPR":
                    trimmedName = report.Value.Replace(url + "EPR_Reports\\", "");
                    break;
                case "Notes":
                    trimmedName = report.Value.Replace(url + "rsap/", "");
                    break;
                default:
                    trimmedName = report.Value.Replace(url + "Lodgements/Retrofit/", "");
                    break;
            }

            return trimmedName;
        }

        /// <summary>
        /// A successful OSA save is silent; only a transport error or a result with Success false
        /// raises an alert. Any exception inside this handler is swallowed.
        /// </summary>
        private void ServiceClient_CreateLodgementCompleted(object sender, RSAP.TrustmarkLodgementSvc.CreateLodgementCompletedEventArgs e)
        {
            try
            {
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted -= ServiceClient_CreateLodgementCompleted;
                if (e.Error != null)
                {
                    Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + e.Error.Message, "OK"));
                }
                else if (!e.Result.Success)
                {
                    Device.BeginInvokeOnMainThread(() => DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + e.Result.Message, "OK"));
                }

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
        /// Exporting only happens on UWP, WPF and macOS; on other platforms the save button is
        /// hidden by ProcessDraftRCR, and this method does nothing there.
        /// </summary>
        private async void SaveRCR()
        {
            if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.WPF || Device.RuntimePlatform == Device.macOS)
            {
                if (documentStream != null)
                {
                    // The whole buffered PDF is handed to the platform's file export service with
                    // a .pdf extension; an alert appears only when the export fails and supplies a
                    // message.
                    var result = await DependencyService.Get<RSAP.Classes.IFileExport>().ExportFile(documentStream.ToArray(), ".pdf");

                    if (!result.Success && result.ErrorMessage != null)
                    {
                        await DisplayAlert(result.ErrorMessage.Title, result.ErrorMessage.Message, "OK");
                    }
                }
                else
                {
                    await DisplayAlert("Error", "File cannot be saved", "OK");
                }
            }
        }

        private async void BtnGetDraft_OnClicked(object sender, EventArgs e)
        {
            if (!SharedFunctions.IsOnline())
            {
                ProcessError("Unable to Connect to the Internet");
                return;
            }
            // A survey that is not lodged is uploaded first, so the report reflects the latest
            // edits; a lodged survey goes straight to producing its report.
            if (CurrentSurvey.Info.Success != 1)
            {
                Actions.AddAction("Saving Survey");
                LoadingMessage = "Saving Survey...";
                // Upload completion is handled in SurveyUploaded, which removes the "Saving
                // Survey" action and detaches itself before continuing on the main thread.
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
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessUploadComplete(e);
            });
        }
        /// <summary>
        /// The first matching failure wins: a transport error, then a null result, then a server
        /// error message, then a plain unsuccessful result. Only when none applies does report
        /// production go ahead.
        /// </summary>
        private async void ProcessUploadComplete(Upload_SurveyCompletedEventArgs e)
        {
            string errorMessage = "";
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
                ValidateAndGetReport();
            }
        }
        private void ValidateAndGetReport()
        {
            ValidateScreen();
            // Any red RCR validation flag blocks the report request; amber or other flags do not.
            if (dwellingMenu.ValidationController.GetErrors(ValidationItems.RCR).Any(k => k.ValidationSeverity == RSAP.UI.Controls.MenuItem.ValidationFlag.Red))
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert("", "Validation failed please complete and save the survey before producing a report", "OK"));
            }
            else
            {
                // BtnGetDraft is hidden while the request runs, and ProcessDraftRCR shows it again
                // only on failure.
                BtnGetDraft.IsVisible = false;
                Actions.AddAction("Producing RCR");
                LoadingMessage = "Producing RCR...";
                RSAP.PDFService.PDFRequest pdfRequest = new RSAP.PDFService.PDFRequest
                {
                    Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, RSAP.PDFService.AssessmentAssessmentType.RCR, (RSAP.PDFService.AssessmentDataType)(CurrentSurvey.Info.Success == 1 ? MyEnums.AssessmentDataType.Success : MyEnums.AssessmentDataType.Draft), 1, null, CurrentSurvey.General.RRN, CurrentSurvey.General.RdSapID.ToString(), ""),
                    Security = pdfService.ServiceSecurity,
                };
                pdfService.ServiceClient.PDFDownload1Completed += GotDraftRCR;
                pdfService.ServiceClient.PDFDownload1Async(pdfRequest);
            }
        }
        private void ProcessError(string errorMessage)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert("An Error Occured", errorMessage, "OK");
                // Clearing every pending action lets ValidateScreen and OnAppearing revalidate
                // again after an error.
                Actions.ActionsList.Clear();
                ScreenBusy = false;
            });
        }

        /// <summary>
        /// Both setters post to the main thread, so they can be set from service callbacks;
        /// LoadingMessage sets the text and also shows the busy indicator.
        /// </summary>
        private bool ScreenBusy { set { Device.BeginInvokeOnMainThread(() => { myBusyIndicator.IsVisible = value; }); } }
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
        private void GotDraftRCR(object sender, PDFDownload1CompletedEventArgs e)
        {
            Actions.RemoveAction("Get RCR Draft");
            pdfService.ServiceClient.PDFDownload1Completed -= GotDraftRCR;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessDraftRCR(e);
            });
        }
        private void ProcessDraftRCR(PDFDownload1CompletedEventArgs e)
        {
            Actions.RemoveAction("Producing RCR");
            // The busy indicator is hidden only when no other tracked action is still running.
            if (Actions.ActionsList.Count == 0) ScreenBusy = false;

            string errorMessage = "";

            if (e.Error != null)
                errorMessage = e.Error.Message;
            else if (e.Result == null)
                errorMessage = "Nothing Returned";
            else if (e.Result.Errors.Count > 0)
            {
                // Every server error is joined, one per line, into a single message.
                foreach (var sErr in e.Result.Errors) errorMessage += sErr.ErrorText + Environment.NewLine;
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
                // The lodgement request is fetched only after a report has been produced
                // successfully, which is what lets Accept lodge.
                lodgementRequest = LodgementService.Instance.GetRequest(LodgementSvc.AssessmentAssessmentType.RCR, CurrentSurvey.General.RdSapID);
            }
            try
            {
                if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.WPF || Device.RuntimePlatform == Device.macOS)
                {
                    if (lodgementRequest != null && lodgementRequest.Selection.Assessment == LodgementSvc.AssessmentAssessmentType.RCR)
                    {
                        BtnSaveDraftRCR.Text = "Save Draft RCVSR";
                        if (CurrentSurvey.Info.Success == 1) BtnSaveDraftRCR.Text = "Save Lodged RCVSR";
                    }
                }
                else
                {
                    // On platforms without file export, the save button is hidden and Accept is
                    // moved to span all three columns of the button grid.
                    BtnSaveDraftRCR.IsVisible = false;
                    Grid.SetColumn(BtnAccept, 0);
                    Grid.SetColumnSpan(BtnAccept, 3);
                }
                // These texts are set only when the lodgement request is of the RCR type.
                if (lodgementRequest != null && lodgementRequest.Selection.Assessment == LodgementSvc.AssessmentAssessmentType.RCR)
                {
                    BtnAccept.Text = "Accept (Lodge RCR)";
                    LblBeenToSite.Text = "I confirm I have been to site to gather data for this RCVSR";
                }
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            if (e.Result != null && e.Result.PDFLink != null)
            {
                var url = e.Result.PDFLink;
                if (string.IsNullOrEmpty(url)) return;
                {
                    url = Globals.SecureUrl(url);
                    LnkUrl.Url = url;
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            WebViewerControl.IsVisible = true;
                            PdfViewerControl.IsVisible = false;
                            WebViewerControl.Source = new UrlWebViewSource
                            {
                                Url = url
                            };
                            break;
                        case Device.UWP:
                            WebViewerControl.IsVisible = true;
                            PdfViewerControl.IsVisible = false;
                            WebViewerControl.Source = new UrlWebViewSource
                            {
                                Url = url
                            };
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
                    // The lodgement confirmation switches stay hidden once the survey is lodged.
                    GrdLodgementObjects.IsVisible = CurrentSurvey.Info.Success != 1;
                    GrdButtons.IsVisible = true;

                }
            }
        }
        /// <summary>
        /// Skipped while uploads or report requests are pending, or before the dwelling menu has a
        /// validation controller. Otherwise it revalidates, refreshes the menu and shows the RCR
        /// errors on this page.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0) return;
            if (dwellingMenu?.ValidationController == null) return;
            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();
            Title = RetrofitStrings.MainPageTitle;
            dwellingMenu?.ValidationController.ShowValidation(ValidationItems.RCR, ValidationReview, PgeRCRReview);
        }
        /// <summary>
        /// Revalidates each time the page appears, under the same pending-action guards as
        /// ValidateScreen, and reapplies the lodged layout when lodging has already happened.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Actions.ActionsList.Count > 0) return;
            if (dwellingMenu?.ValidationController == null) return;
            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();
            CheckLodgedStatus();
        }
        /// <summary>
        /// For a lodged survey, the master screen status is updated, Get Draft is relabelled to
        /// fetch the lodged report, the save button widens across three columns, and Accept and the
        /// confirmation switches are hidden. Nothing changes for an unlodged survey.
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
