/*
 * Shows a report to the user and, when asked, lodges the survey and uploads the resulting PDFs to
 * OSA. The report is either supplied HTML or a PDF fetched from a URL, shown in a web view on iOS
 * and UWP and in the PDF control on other platforms. Accept sends the stored lodgement request,
 * and ProcessLodgement handles the reply. On success it marks the survey lodged and calls
 * AttemptOSASave, which seeds OSAReports and starts asynchronous report-generation calls. Each
 * completion handler fills its entry and calls SaveReportsToOSA, which uploads only once every
 * entry has a value. Each event handler is attached just before its async call and detached first
 * thing in its completed handler, so one subscription serves one reply.
 */
namespace RSAP.UI.RdSapPages.SubPages
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.AppCenter.Analytics;
    using Microsoft.AppCenter.Crashes;
    using RSAP.Calculation.Other_Classes;
    using RSAP.Calculation.RdSAP_Calculation;
    using RSAP.Classes;
    using RSAP.Converters;
    using RSAP.LodgementSvc;
    using static RSAP.MyEnums.SurveyObjectEnums;
    using RSAP.PDFService;
    using RSAP.RdSAP;
    using RSAP.ReportsService;
    using RSAP.Services;
    using RSAP.TrustmarkLodgementSvc;
    using RSAP.UI.Controls;
    using Essentials = Xamarin.Essentials;
    using Forms = Xamarin.Forms;
    using Melnemex = RSAP.LodgementSvc;
    using Syncfusion.SfPdfViewer.XForms;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    /// <summary>
    ///  a page to allow a user to view a pdf, which is passed to this page either as a url, or a document stream
    /// </summary>
    [Forms.Xaml.XamlCompilation(Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class RdPdfViewer : Forms.ContentPage
    {
        /// <summary>
        /// Shared singleton whose client raises MelnemexLodgeCompleted; this page subscribes only
        /// for the length of one lodgement call.
        /// </summary>
        private readonly LodgementService lodgementService = LodgementService.Instance;

        /// <summary>
        /// Used only in GotLodgedEPR, to request the RAR PDF and to supply its security object.
        /// </summary>
        private readonly GetPdfService pdfService = GetPdfService.Instance;

        /// <summary>
        /// Assigned at the end of the constructor. When it is null, BtnAccept_OnClicked returns at
        /// once, so ProcessLodgement can read its Selection.Assessment without a null check.
        /// </summary>
        private Melnemex.MelnemexRequestClass mylodgementRequest;

        /// <summary>
        /// Set from the constructor argument after the layout try block. It must be assigned before
        /// the notes upload below, because SaveReportToOSA reads its RdSapID.
        /// </summary>
        private Survey_Class CurrentSurvey;

        /// <summary>
        /// When true, the save button composes an email instead of exporting the PDF. It is set by
        /// the constructor and again after a successful EPC lodgement.
        /// </summary>
        private bool _isNewEpc = false;

        /// <summary>
        /// Empty until an EPC lodges; ProcessLodgement then builds it from the returned RRN, and
        /// SaveEPC writes it into the email body.
        /// </summary>
        private string _epcLink = "";

        /// <summary>
        ///  holds the pdf document stream
        /// </summary>
        private MemoryStream documentStream = null;

        /// <summary>
        /// Maps "EPR", "RAR" or "Notes" to a document URL. An entry whose value is still empty has
        /// not yet been filled by its completion handler, and SaveReportsToOSA waits for all of
        /// them. AttemptOSASave clears it on each call.
        /// </summary>
        private Dictionary<string, string> OSAReports = new Dictionary<string, string>();

        /// <summary>
        ///  initializes a new instance of the <see cref="RdPdfViewer"/> class.
        /// </summary>
        /// <param name="url">the url to display</param>
        public RdPdfViewer(string url, bool forLodgement, Survey_Class mySurvey, Melnemex.MelnemexRequestClass lodgementRequest = null, bool isNewEpc = false, string draftHtml="", bool IsWorksheet= false, bool IsNotes = false)
        {
            // Must run first, because every line below sets properties on controls created from
            // the XAML.
            this.InitializeComponent();

            Analytics.TrackEvent("RdPdfViewer");

            _isNewEpc = isNewEpc;

            // Any exception in the layout setup is sent to Crashes and swallowed. The survey,
            // visibility and request assignments after the catch still run, but the button labels
            // may be left partly set.
            try
            {
                // A new EPC is rendered from the supplied HTML, so nothing is downloaded and
                // documentStream stays null.
                if(isNewEpc == true)
                {
                    BtnSaveDraftEPC.IsVisible = false;
                    WebViewerControl.IsVisible = true;
                    PdfViewerControl.IsVisible = false;

                    HtmlWebViewSource source = new HtmlWebViewSource() { Html = draftHtml };
                    WebViewerControl.Source = source;
                }

                else
                {

                //  displays the pdf for a non-lodged epc
                //  replaces http: with https: in the url

                url = Globals.SecureUrl(url);
                LnkUrl.Url = url;

                // On iOS no stream is downloaded, so OnAppearing has nothing to load. On UWP the
                // web view displays the URL, but the PDF is also downloaded so the desktop save
                // can write its bytes. Every other platform shows the PDF control, which
                // OnAppearing loads from the stream.
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:

                        this.WebViewerControl.IsVisible = true;
                        this.PdfViewerControl.IsVisible = false;

                        this.WebViewerControl.Source = new UrlWebViewSource { Url = url };

                        break;

                    case Device.UWP:

                        this.WebViewerControl.IsVisible = true;
                        this.PdfViewerControl.IsVisible = false;

                        this.WebViewerControl.Source = new UrlWebViewSource { Url = url };
                        this.documentStream = Downloader.DownloadPdfStream(url, "Sample");

                        break;

                    default:

                        this.PdfViewerControl.IsVisible = true;
                        this.WebViewerControl.IsVisible = false;

                        this.documentStream = Downloader.DownloadPdfStream(url, "Sample");

                        break;
                }
                }

                //  only allow saving for new draft or modifying lodged 
                if(Device.RuntimePlatform == Device.UWP | Device.RuntimePlatform == Device.WPF | Device.RuntimePlatform == "macOS" )
                {
                    if(lodgementRequest != null && lodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.EPR)
                    { 
                        BtnSaveDraftEPC.Text = "Save Draft EPR";
                        if (mySurvey.Info.Success == 1) BtnSaveDraftEPC.Text = "Save Lodged EPR";
                    }
                    else if (lodgementRequest != null && lodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.RAR)
                    {
                        BtnSaveDraftEPC.Text = "Save Draft RAR";
                        if (mySurvey.Info.Success == 1) BtnSaveDraftEPC.Text = "Save Lodged RAR";
                    }
                    else if (lodgementRequest != null)
                    {
                        // For other assessment types the label is changed only once the survey is
                        // lodged; otherwise the button keeps the text it already has.
                        if (mySurvey.Info.Success == 1) BtnSaveDraftEPC.Text = "Save Lodged EPC";
                    }
                    else if (lodgementRequest == null)
                    {
                        // With no request, the label is derived from the URL. For example, a URL
                        // containing "Lodged" and "EPR" gives "Save Lodged EPR". EPC is tested
                        // first, so a URL containing both EPC and EPR gets " EPC".
                        BtnSaveDraftEPC.Text = url.Contains("Lodged") ? "Save Lodged" : "Save Draft";
                        if (url.Contains("EPC")) BtnSaveDraftEPC.Text += " EPC";
                        else if (url.Contains("EPR")) BtnSaveDraftEPC.Text += " EPR";
                        else if (url.Contains("RAR")) BtnSaveDraftEPC.Text += " Retrofit-Assessment";
                        else BtnSaveDraftEPC.Text += " Report";
                    }    
                }
                else
                {
                    BtnSaveDraftEPC.IsVisible = false;
                }

                //  epr specific controls
                if (lodgementRequest != null && lodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.EPR)
                {
                    BtnAccept.Text = "Accept (Lodge EPR)";
                    LblBeenToSite.Text = "I confirm I have been to site to gather data for this EPR";
                }

                if (lodgementRequest != null && lodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.RAR)
                {
                    BtnAccept.Text = "Accept (Lodge RAR)";
                    LblBeenToSite.Text = "I confirm I have been to site to gather data for this RAR";
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            this.CurrentSurvey = mySurvey;

            // Overrides any label chosen above for worksheet and notes views.
            if(IsWorksheet || IsNotes) BtnSaveDraftEPC.Text = "Save";
            if (!IsWorksheet)
            {
                // A notes view uploads the shown PDF to OSA as soon as the page is built,
                // independent of any lodgement. When the report cannot be created, nothing is
                // sent.
                if (IsNotes)
                {
                    var notesReport = CreateNotesReportForOSA(url, TrustmarkLodgementSvc.ReportType.SurveyNotes);
                    if (notesReport != null) SaveReportToOSA(notesReport);
                }
            }


           

            // The confirmation switches and Accept appear only when the caller opens the page for
            // lodgement.
            this.GrdLodgementObjects.IsVisible = forLodgement;
            this.BtnAccept.IsVisible = forLodgement;

            // Stored last, after the notes upload, because nothing in the constructor above needs
            // it.
            this.mylodgementRequest = lodgementRequest;
        }

        /// <summary>
        /// Builds a single OSA report by downloading the PDF at the URL again. On failure it shows
        /// an alert and returns null, which the caller treats as "do not upload".
        /// </summary>
        private TrustmarkLodgementSvc.Reports CreateNotesReportForOSA(string url, TrustmarkLodgementSvc.ReportType reportType)
        {
            string DocumentUrl = url.StartsWith("https:") ? Globals.DocumentUrl.Replace("http:", "https:") : Globals.DocumentUrl;
            var reportFileName = url.Replace(DocumentUrl + "Rsap/", "");

            try
            {
                //  gets the actual document filestream to pass to OSA
                TrustmarkLodgementSvc.Reports newReport = new TrustmarkLodgementSvc.Reports()
                {
                    reportType = reportType,
                    filename = reportFileName,
                    fileData = Downloader.DownloadPdfStream(url, reportFileName).ToArray()
                };

                return newReport;
            }
            catch (Exception ex)
            {
                DisplayAlert("Saving To OSA", "Creating Notes Report Failed: " + ex.Message, "OK");
                return null;
            }

        }

        /// <summary>
        /// Wraps one report in an OSA lodgement request carrying the assessor number, the user ID
        /// and the survey's RdSapID. The reply is handled by
        /// ServiceClient_CreateLodgementCompleted.
        /// </summary>
        private void SaveReportToOSA(TrustmarkLodgementSvc.Reports reports)
        {
            try
            {
                TrustmarkLodgementSvc.LodgementRequest request = new TrustmarkLodgementSvc.LodgementRequest()
                {
                    securityobject = new TrustmarkLodgementSvc.SecurityData()
                    {
                        AssessorNo = MelnemexService.Instance.myUserDetails.MelnemexNumber,
                        TransactionID = "<TRANSACTION_ID>",
                        Encrypt = "<ENCRYPT_KEY>",
                        UserID = LocalData.Instance.CurrentLocalUser.UserID,
                    },
                    RDSAPID = CurrentSurvey.General.RdSapID,
                    reports = new TrustmarkLodgementSvc.Reports[] { reports }
                };

                //  calls the lodge function
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted += ServiceClient_CreateLodgementCompleted;
                // The handler is attached just before this call and detached in the completed
                // handler, so each upload gets exactly one callback.
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementAsync(request);
      
            }
            catch (Exception ex)
            {
                DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + ex.Message, "OK");
            }
        }

        private void ServiceClient_CreateLodgementCompleted(object sender, TrustmarkLodgementSvc.CreateLodgementCompletedEventArgs e)
        {
            // Detached first so that a later upload from this page does not add a second
            // subscription.
            TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted -= this.ServiceClient_CreateLodgementCompleted;

            try
            {
                //  only report when saving has failed
                if (e.Result != null && e.Cancelled == false && e.Error == null && e.Result.Success)
                    return;

                // The transport error message is preferred. If both the error and the result are
                // null, reading the result's message throws, and the catch below shows that
                // exception's message instead.
                DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + (e.Error?.Message ?? e.Result.Message), "OK");
            }
            catch (Exception ex)
            {
                DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + ex.Message, "OK");
            }
        }

        /// <summary>
        ///  Called when [appearing].
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // iOS shows documents only in the web view, so there is no stream to load.
            if (Device.RuntimePlatform == Device.iOS)
                return;

            try
            {
                if (this.documentStream == null)
                    return;

                // Rewound each time the page appears, because an earlier load may have left the
                // stream at its end.
                this.documentStream.Position = 0;
                this.PdfViewerControl.LoadDocument(this.documentStream);
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", "Unable to display document: " + ex.Message, "OK");
            }
        }

        /// <summary>
        /// Enables accept button when both switches are toggled (and user owns the survey)
        /// </summary>
        /// <param name="sender">The Object that called the method</param>
        /// <param name="e">The EventArgs associated with the call</param>
        private void Swt_OnToggled(object sender, ToggledEventArgs e)
        {
            //  enable BtnAccept is both switches are on
            if (this.SwtLodge.IsToggled && this.SwtSite.IsToggled && this.UserOwnsSurvey)
            {
                // All three conditions are checked on every toggle, so turning either switch off
                // disables Accept again.
                this.BtnAccept.IsEnabled = true;
            }
            else
            {
                this.BtnAccept.IsEnabled = false;
            }
        }

        /// <summary>
        ///  handles when the cancel button is clicked
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            //  leave the page
            this.Navigation.PopAsync();
        }

        /// <summary>
        ///  handles when the btn accept is clicked
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void BtnAccept_OnClicked(object sender, EventArgs e)
        {
            // The checks run in order: permission, stored request, connectivity, then address
            // validity. The first one that fails stops the lodgement before anything is sent.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Lodge, this)) return;

            if (this.mylodgementRequest == null)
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
            // Disabled so that a second tap cannot send the request again while the call is
            // pending. ProcessLodgement re-enables it only for errors other than the
            // already-lodged codes.
            this.BtnAccept.IsEnabled = false;
            this.myBusyIndicator.IsVisible = true;
            

            //  calls the lodge function
            this.lodgementService.ServiceClient.MelnemexLodgeCompleted += this.ServiceClient_MelnemexLodgeCompleted;
            // The reply arrives through ServiceClient_MelnemexLodgeCompleted, which is subscribed
            // on the line above.
            this.lodgementService.ServiceClient.MelnemexLodgeAsync(this.mylodgementRequest);
        }

        /// <summary>
        ///  handles when the lodgement is complete
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="Melnemex.MelnemexLodgeCompletedEventArgs" /> instance containing the event data.</param>
        private void ServiceClient_MelnemexLodgeCompleted(object sender, Melnemex.MelnemexLodgeCompletedEventArgs e)
        {
            // Detached first, then the result is handled on the main thread because
            // ProcessLodgement changes controls and shows alerts.
            this.lodgementService.ServiceClient.MelnemexLodgeCompleted -= this.ServiceClient_MelnemexLodgeCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessLodgement(e);
            });
        }

        /// <summary>
        /// Handles the three outcomes of a lodgement: a transport error, service errors, and
        /// success. On a transport error Accept stays disabled until a switch is toggled again.
        /// </summary>
        private async void ProcessLodgement(Melnemex.MelnemexLodgeCompletedEventArgs e)
        {
            this.myBusyIndicator.IsVisible = false;
            if (e.Error != null)
            {
                await this.DisplayAlert("Result", e.Error.Message, "OK");
            }
            else if (e.Result.Errors.Count > 0)
            {
                // Only the first service error is shown, even when several are returned.
                await this.DisplayAlert("Result", "Error Code : " + e.Result.Errors[0].ErrorCode.ToString() + Environment.NewLine +
                    e.Result.Errors[0].ErrorText, "OK");

                //  mark as lodged, if rdSAP uprn is already lodged
                if (e.Result.Errors[0].ErrorCode == 28 || e.Result.Errors[0].ErrorCode == 200)
                {
                    this.CurrentSurvey.Info.Success = 1;
                    this.CheckLodgedStatus();
                }

                else
                    this.BtnAccept.IsEnabled = true;
            }
            else
            {
                // Success and RRN are stored before the branches, so CheckLodgedStatus sees
                // Success as 1 and hides the lodgement controls.
                this.CurrentSurvey.Info.Success = 1;
                this.CurrentSurvey.General.RRN = e.Result.RRN;

                //  Northern Ireland    
                if (this.CurrentSurvey.General.Country == 3)
                {
                    // This branch shows the RRN and updates the status but starts no OSA upload.
                    await this.DisplayAlert("Result", e.Result.RRN, "OK");

                    Device.BeginInvokeOnMainThread(() => this.CheckLodgedStatus());
                }

                //  EPR or RAR
                else if (this.mylodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.EPR 
                    || this.mylodgementRequest.Selection.Assessment == Melnemex.AssessmentAssessmentType.RAR)
                {
                    await this.DisplayAlert("Result", e.Result.RRN, "OK");
                    // Uploads the generated report together with the notes.
                    this.AttemptOSASave();

                    Device.BeginInvokeOnMainThread((() => this.CheckLodgedStatus()));
                }

                //  EPC
                else
                {

                    //  if this is here, then the EPC has object seccessfully lodged, and URL to check it should be displayed
                    this.AttemptOSASave(true);
                    var answer = await DisplayAlert("Result", "Lodged successfully, open EPC page?" + Environment.NewLine + "RRN = " + e.Result.RRN, "Yes", "No");
                    string url = "";

                    // The public certificate address is built by appending the returned RRN.
                    url = "https://find-energy-certificate.service.gov.uk/energy-certificate/" + e.Result.RRN;

                    // save link for emailing when user clicks button
                    _epcLink = url;

                    //  if yes was clicked, launches the lodged epc page
                    if (answer == true)
                        Essentials.Launcher.OpenAsync(new Uri(url));
                    
                    // Turns the save button into an email action on every platform, because
                    // _isNewEpc now sends SaveEPC down the email branch.
                    BtnSaveDraftEPC.Text = "Email EPC Details";
                    _isNewEpc = true;
                    BtnSaveDraftEPC.IsVisible = true;
                    
                    // CheckLodgedStatus keeps the "Email EPC Details" label set above.
                    Device.BeginInvokeOnMainThread(() => this.CheckLodgedStatus());
                }
            }

        }

        //  saves the report,whether its the notes epr or the epc, to OSA
        private void AttemptOSASave(bool notesOnly = false)
        {
            // Cleared so that entries from an earlier attempt cannot count as ready.
            this.OSAReports.Clear();

            //  if only notes are required, skip the epr and epc saving
            if (!notesOnly)
            {
                // For example, with notesOnly false and an RAR survey the keys are "RAR" and
                // "Notes". With notesOnly true only "Notes" is added, so SaveReportsToOSA waits
                // for the notes reply alone.
                if ((SurveyType)CurrentSurvey.Info.SurveyType == SurveyType.RAR) this.OSAReports.Add("RAR", "");
                else this.OSAReports.Add("EPR", "");
            }

                this.OSAReports.Add("Notes", "");

            //  if only notes are required, skip the epr and epc saving
            if (!notesOnly)
            {
                // Recalculates the survey, leaving out the IDs of the recommendations the dwelling
                // menu lists as cancelled, then converts the result into the online EPR data. That
                // data is sent as final, not draft.
                Function2012 SAP_2012 = new Function2012();
                CancelledRecommendation[] cancelledRecommendations = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey).Cancellations.ToArray();
                RSAP.Calculation.Other_Classes.MelnemexRdSAP.EPCValues values = SAP_2012.CalculateNow(CurrentSurvey, cancelledRecommendations.Select(cancel => cancel.Id).ToList(), true);

                EprConverter converter = new EprConverter();
                EPR_Data ephValuesOnline = converter.Convert_ToOnline(CurrentSurvey, SAP_2012, values); ;
                ephValuesOnline.Draft = false;

                //  generates EPR document
                ReportService.Instance.ServiceClient.Create_EPRCompleted += this.GotLodgedEPR;
                // The EPR call is made for RAR surveys too; GotLodgedEPR then requests the RAR PDF
                // using the returned value.
                ReportService.Instance.ServiceClient.Create_EPRAsync(ephValuesOnline, ReportService.Instance.Transaction, ReportService.Instance.Encript);
            }


            //  creates the survey notes pdf
            MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyCompleted += this.SurveyNotesCompleted;

            // Runs alongside the EPR request. Whichever completion handler fills the last empty
            // entry is the one whose SaveReportsToOSA call proceeds.
            MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyAsync(
                this.CurrentSurvey,
                Convert.ToInt32(MelnemexService.Instance.myUserDetails.ID),
                true,
                MelnemexService.Instance.ServiceSecurity);
        }

        /// <summary>
        /// Receives the generated EPR path. If the call fails or returns an empty path, the "EPR"
        /// entry stays empty, so the SaveReportsToOSA call at the end uploads nothing.
        /// </summary>
        private void GotLodgedEPR(object sender, Create_EPRCompletedEventArgs e)
        {
            ReportService.Instance.ServiceClient.Create_EPRCompleted -= this.GotLodgedEPR;

            if (e != null && e.Error == null && !e.Cancelled)
            {
                string DocumentUrl = Globals.DocumentUrl;
                var document = DocumentUrl + e.Result;

                // The secured URL is used both for display and as the value stored in OSAReports.
                if (!string.IsNullOrEmpty(e.Result))
                {
                    //  replaces http: with https: in the url

                    document = Globals.SecureUrl(document);

                    //  if an RAR, requests the lodged RAR document, which is saved once it is created
                    if(CurrentSurvey.Info.SurveyType == 3)
                    {
                        RSAP.PDFService.PDFRequest request = new RSAP.PDFService.PDFRequest()
                        {
                            Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, RSAP.PDFService.AssessmentAssessmentType.RAR,
                                CurrentSurvey.Info.Success == 1 ? RSAP.PDFService.AssessmentDataType.Lodged : RSAP.PDFService.AssessmentDataType.Draft,
                                1, null, CurrentSurvey.General.RRN, CurrentSurvey.General.RdSapID.ToString(), e.Result),
                            Security = pdfService.ServiceSecurity
                        };

                        pdfService.ServiceClient.PDFDownload1Completed += this.GotDraftRAR;
                        pdfService.ServiceClient.PDFDownload1Async(request);

                        return;
                    }


                    // The full URL is stored; TruncateFileName later strips the base and folder to
                    // get the file name.
                    this.OSAReports["EPR"] = document;

                    // Runs on the main thread because it changes controls. On iOS the stream is
                    // downloaded here as well, unlike in the constructor.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.LnkUrl.Url = document;

                        switch (Device.RuntimePlatform)
                        {
                            case Device.iOS:

                                this.WebViewerControl.Source = new UrlWebViewSource { Url = document };
                                this.documentStream = Downloader.DownloadPdfStream(document, "EPR");

                                break;

                            case Device.UWP:

                                this.WebViewerControl.Source = new UrlWebViewSource { Url = document };
                                this.documentStream = Downloader.DownloadPdfStream(document, "EPR");

                                break;

                            default:
                                // Loaded straight away, because OnAppearing will not run again
                                // while the page is already shown.
                                this.documentStream = Downloader.DownloadPdfStream(document, "EPR");
                                this.PdfViewerControl.LoadDocument(this.documentStream);
                                break;
                        }
                    });
                }
            }

            // Called on every path that reaches here; it uploads only when no entry is still
            // empty.
            this.SaveReportsToOSA();
        }


        //  gets draft RAR, and saves to OSA
        private void GotDraftRAR(object sender, PDFDownload1CompletedEventArgs e)
        {
            // Detached, and the result is handled on the main thread because it updates the
            // viewer.
            pdfService.ServiceClient.PDFDownload1Completed -= this.GotDraftRAR;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessDraftRAR(e);
            });
        }

        private void ProcessDraftRAR(PDFDownload1CompletedEventArgs e)
        {

            // Errors are checked in this order: transport error, empty result, service errors,
            // then a missing PDF. For example, two service errors produce both texts, one per
            // line.
            string errorMessage = "";

            if (e.Error != null)
                errorMessage = e.Error.Message;
            else if (e.Result == null)
                errorMessage = "Nothing Returned";
            else if (e.Result.Errors.Count > 0)
            {
                foreach (RSAP.PDFService.Errors error in e.Result.Errors)
                    errorMessage = errorMessage + error.ErrorText + Environment.NewLine;
            }
            else if (!e.Result.PDFCreated || e.Result.PDFLink == "")
                errorMessage = "Unknown Error Occured";

            // On any error the "RAR" entry stays empty, so no OSA upload happens for this attempt.
            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                //  in main thread
                Device.BeginInvokeOnMainThread(() =>
                DisplayAlert("Generating RAR", errorMessage, "OK"));

                return;
            }

            //  clears the existing source, to stop device cacheing causing us to not be able to view new files
            WebViewerControl.Source = null;

            // The raw link is stored without the https rewrite. TruncateFileName picks the base
            // URL that matches its scheme.
            OSAReports["RAR"] = e.Result.PDFLink;


            //  displays the rar
            Device.BeginInvokeOnMainThread(() =>
           {
               string url = e.Result.PDFLink;

               //  replaces http: with https: in the url

               url = Globals.SecureUrl(url);


               //  displays the pdf for rar
               this.LnkUrl.Url = url;
               switch (Device.RuntimePlatform)
               {

                   case Device.iOS:

                       this.WebViewerControl.Source = new UrlWebViewSource { Url = url };
                       this.documentStream = Downloader.DownloadPdfStream(url, "RAR");

                       break;

                   case Device.UWP:

                       this.WebViewerControl.Source = new UrlWebViewSource { Url = url };
                       this.documentStream = Downloader.DownloadPdfStream(url, "RAR");

                       break;

                   default:
                       // Loaded at once for the same reason as for the EPR: OnAppearing will not
                       // rerun.
                       this.documentStream = Downloader.DownloadPdfStream(url, "RAR");
                       this.PdfViewerControl.LoadDocument(this.documentStream);
                       break;
               }

           });


            //  saves it to lodge
            this.SaveReportsToOSA();
        }

        /// <summary>
        /// Detached first; it then fills the "Notes" entry with the secured URL and tries the
        /// upload. On failure or an empty result the entry stays empty and nothing is uploaded.
        /// </summary>
        private void SurveyNotesCompleted(object sender, RSAP.RdSAP.Create_Survey_ReportBySurveyCompletedEventArgs e)
        {
            MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyCompleted -= this.SurveyNotesCompleted;

            if (e != null && e.Error == null && !e.Cancelled)
            {
                var Url = e.Result;

                if (!string.IsNullOrEmpty(Url))
                {
                    //  replaces http: with https: in the url

                    Url = Globals.SecureUrl(Url);
                    this.OSAReports["Notes"] = Url;
                }
            }

            this.SaveReportsToOSA();
        }

        //  tries to save all epr,rar and notes to osa
        private void SaveReportsToOSA()
        {
            //  only save to OSA, when asll reports are created
            if (this.OSAReports.Any(B => B.Value == "") == true)
                return;

            //  creates the lodgement reports
            try
            {
                List<TrustmarkLodgementSvc.Reports> reports = new List<TrustmarkLodgementSvc.Reports>();

                // Each report is downloaded synchronously into bytes. If any download throws, the
                // whole upload is abandoned with one alert.
                foreach (var report in this.OSAReports)
                {
                    //  truncates the filename to just the filename itself
                    string truncatedReportFileName = this.TruncateFileName(report);

                    reports.Add(new TrustmarkLodgementSvc.Reports()
                    {
                        reportType = report.Key == "Notes" ? TrustmarkLodgementSvc.ReportType.SurveyNotes :
                            report.Key == "RAR" ? TrustmarkLodgementSvc.ReportType.RAR : TrustmarkLodgementSvc.ReportType.EPR,

                        filename = truncatedReportFileName,

                        //  gets the file pdf
                        fileData = Downloader.DownloadPdfStream(report.Value, report.Value.Replace(Globals.DocumentUrl + "Rsap/", "")).ToArray()
                    });
                }


                TrustmarkLodgementSvc.LodgementRequest request = new TrustmarkLodgementSvc.LodgementRequest()
                {
                    securityobject = new TrustmarkLodgementSvc.SecurityData()
                    {
                        AssessorNo = MelnemexService.Instance.myUserDetails.MelnemexNumber,
                        TransactionID = "<TRANSACTION_ID>",
                        Encrypt = "<ENCRYPT_KEY>",
                        UserID = LocalData.Instance.CurrentLocalUser.UserID,
                    },
                    RDSAPID = this.CurrentSurvey.General.RdSapID,
                    reports = reports.ToArray()
                };

                //  calls the lodge function
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementCompleted += this.ServiceClient_CreateLodgementCompleted;
                // Shares ServiceClient_CreateLodgementCompleted with the single-report path, so
                // only failures produce an alert.
                TrustmarkLodgementService.Instance.ServiceClient.CreateLodgementAsync(request);
            }
            catch (Exception ex)
            {
                this.DisplayAlert("Saving To OSA", "Saving To OSA Failed: " + ex.Message, "OK");

                return;
            }
        }

        private string TruncateFileName(KeyValuePair<string, string> report)
        {
            //  may already be truncated, so try that first
            string DocumentUrl = report.Value.StartsWith("https:") ? Globals.DocumentUrl.Replace("http:", "https:") : Globals.DocumentUrl;
           switch(report.Key)
            {
                // The EPR folder is matched with a backslash separator. Notes are matched in both
                // letter cases of the folder name.
                case "EPR": return report.Value.Replace(DocumentUrl + "EPR_Reports\\", "");
                case "Notes": return report.Value.Replace(DocumentUrl + "Rsap/", "").Replace(DocumentUrl + "rsap/", "");
            }

            return report.Value.Replace(DocumentUrl + "Lodgements/Retrofit/", "");
        }

        private void BtnSaveDraftEPC_Clicked(object sender, EventArgs e)
        {
            SaveEPC();
        }

        /// <summary>
        /// After an EPC lodgement this composes a confirmation email. Otherwise, on desktop
        /// platforms only, it exports the current PDF bytes through a save dialog.
        /// </summary>
        private async void SaveEPC()
        {
            if(_isNewEpc == true)
            {
                try
                {
                    string body = "";
                    // iOS gets an HTML body with line breaks and clickable links, and BodyFormat
                    // is set to Html to match. Other platforms get plain text, which includes City
                    // and PostCode even when they are empty and leaves out AddressLine3.
                    if (Device.RuntimePlatform == Device.iOS)
                    { 
                        body = "This is to confirm that I have lodged a Certificate under the address of </br></br>";
                        body = body + CurrentSurvey.General.AddressLine1 + "</br>";
                        body = body + CurrentSurvey.General.AddressLine2 + "</br>";

                        if (!string.IsNullOrEmpty(CurrentSurvey.General.AddressLine3)) body = body + CurrentSurvey.General.AddressLine3 + "</br>";
                        if (!string.IsNullOrEmpty(CurrentSurvey.General.City)) body = body + CurrentSurvey.General.City + "</br>";
                        if (!string.IsNullOrEmpty(CurrentSurvey.General.PostCode)) body = body + CurrentSurvey.General.PostCode + "</br>";
                        body += "</br>";
                        body = body + "To view the certificate, please select <a href=\"" + _epcLink + "\">here</a>";
                        body += "</br></br>";
                        body += "Alternatively, please copy and past the url below into your web browser to view the EPC.";
                        body += "</br>";
                        body = body + "<a href=\"" + _epcLink + "\">" + _epcLink + "</a>";
                   
                    }
                    else
                    {
                        body = "This is to confirm that I have lodged a Certificate under the address of " + Environment.NewLine;
                        body = body + CurrentSurvey.General.AddressLine1 + ", " + CurrentSurvey.General.AddressLine2 + ", " + CurrentSurvey.General.City + ", " + CurrentSurvey.General.PostCode + Environment.NewLine;
                        body += Environment.NewLine;
                        body = body + "To view the certificate, please select " + _epcLink;
                        body = body + Environment.NewLine + Environment.NewLine;
                    }

                    var message = new EmailMessage
                    {
                        Subject = "Lodged EPC - " + CurrentSurvey.General.AddressLine1,
                        Body = body
                    };

                    if (Device.RuntimePlatform == Device.iOS) message.BodyFormat = Xamarin.Essentials.EmailBodyFormat.Html;

                    await Email.ComposeAsync(message);
                }
                catch (Exception ex)
                {
                    // Any failure to open the mail composer is reported to the user instead of
                    // being thrown.
                    await DisplayAlert("Email", "Unable to compose email: " + ex.Message, "OK");
                }
            }
            else
            {
                if (Device.RuntimePlatform != Device.UWP && Device.RuntimePlatform != Device.WPF && Device.RuntimePlatform != "macOS")
                    return;

                //  saves on all formats with a save dialog
                if (documentStream != null)
                {
                    // Exports the whole stream regardless of its position. An error is shown only
                    // when the export fails and supplies a message.
                    RSAP.Classes.ResultClass ResultExport = await DependencyService.Get<RSAP.Classes.IFileExport>().ExportFile(documentStream.ToArray(), ".pdf");

                    if (!ResultExport.Success && ResultExport.ErrorMessage != null)
                    {
                        await DisplayAlert(ResultExport.ErrorMessage.Title, ResultExport.ErrorMessage.Message, "OK");
                        return;
                    }
                }
                else
                {
                    // Reached, for example, when the page showed draft HTML and no PDF was
                    // downloaded.
                    await DisplayAlert("Error", "File cannot be saved", "OK");
                }
            }
        }

        /// <summary>
        ///  gets whether the survey object is owned by the current logged in user
        /// </summary>
        private bool UserOwnsSurvey
        {
            get
            {
                // Compares the survey's owner with the signed-in local user; Swt_OnToggled uses it
                // to decide whether Accept can be enabled.
                return this.CurrentSurvey.Info.UserID == LocalData.Instance.CurrentLocalUser.UserID;
            }
        }

        /// <summary>
        /// Does nothing unless the survey is lodged. When it is, it refreshes the status on the
        /// master screen, hides the lodgement controls and relabels the save button. Draft EPR and
        /// RAR labels become their lodged versions, and every other label except "Email EPC
        /// Details" becomes "Save Lodged EPC".
        /// </summary>
        private void CheckLodgedStatus()
        {
            //  on lodgement, hides the accept button
            if (this.CurrentSurvey.Info.Success == 1)
            {
                MasterScreen.Instance.UpdateStatus(this.CurrentSurvey);

                this.BtnAccept.IsVisible = false;
                this.GrdLodgementObjects.IsVisible = false;

                if(BtnSaveDraftEPC.Text == "Save Draft EPR")
                {
                    BtnSaveDraftEPC.Text = "Save Lodged EPR";
                }
                else if (BtnSaveDraftEPC.Text == "Save Draft RAR")
                {
                    BtnSaveDraftEPC.Text = "Save Lodged RAR";
                }
                else if (BtnSaveDraftEPC.Text != "Email EPC Details")
                {
                    BtnSaveDraftEPC.Text = "Save Lodged EPC";
                }
            }
        }

    }
}
