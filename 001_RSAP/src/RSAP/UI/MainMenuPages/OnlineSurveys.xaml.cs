/*
 * Lists the user's online survey records in three list views, all bound to one SurveyList that
 * loads, pages and refreshes them: all, lodged and unlodged, picked by a tab control. Selecting a
 * row fetches the full survey from the web service and opens it. It then requests the survey's
 * notes and starts media work in the background. Lodged rows get context menu items, built per
 * survey type, to copy the RRN, open a report or email its details. Each service call attaches a
 * completion handler first, and that handler detaches itself and hands the result to the main
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.PDFService;
using AssessmentDataType = RSAP.PDFService.AssessmentDataType;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.UI.RdSapPages.SubPages;
using SignaturePad.Forms;
using Syncfusion.XForms.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EmailMessage = Xamarin.Essentials.EmailMessage;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineSurveys : ContentPage
    {

        /// <summary>
        /// Set only by the email action; the open action creates its own local controller instead.
        /// </summary>
        private OSAController OSAController = null;
        /// <summary>
        /// The page's binding context and the single source for all three lists; its IsBusy,
        /// hasFinished, CurrentFilter and showMore members drive paging, the load-more row and tab
        /// switching.
        /// </summary>
        readonly SurveyList mySurveyList = new SurveyList();
        /// <summary>
        /// A handler attached to a completion event of these shared clients stays attached until
        /// the matching completion handler removes it.
        /// </summary>
        readonly MelnemexService melnemexSevice = MelnemexService.Instance;
        readonly GetPdfService pdfService = GetPdfService.Instance;

        public OnlineSurveys()
        {
            InitializeComponent();
            // One template for all three lists, so a row looks the same under every filter tab.
            AllItemsListView.ItemTemplate = LodgedItemsListView.ItemTemplate = StartedItemsListView.ItemTemplate = LoadDataTemplate();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Online Surveys");

            // Starts loading the first page before the page is bound to the list.
            mySurveyList.RefreshDataCommand.Execute(null);

            BindingContext = mySurveyList;

        }

        /// <summary>
        /// Opens the report for the row whose menu item was tapped; the row's Item comes from the
        /// menu item's binding context, not its CommandParameter. An EPC with Country 3 is fetched
        /// from the PDF service and shown by GotDraftEpc. Any other EPC opens the public
        /// certificate page for its RRN. EPR, RAR and RCVSR go through OSAController in viewable
        /// format, and LRA and GDAR do nothing.
        /// </summary>
        async void MnuDownload_Clicked(object sender, EventArgs e)
        {
            MenuItem theViewCell = (MenuItem) sender;
            Item item = (Item) theViewCell.BindingContext;

            PDFRequest request = null;

            switch (item.SurveyType)
            {
                case "EPC":
                    if (item.Country == 3)
                    {

                        // Asks for the lodged report in language 1 with no XML, identified by both
                        // RRN and RDSAPID, with no additional report URL.
                        request = new PDFRequest
                        {
                            Selection = pdfService.GetPdfSelection(country: item.Country,
                                type: AssessmentAssessmentType.EPC,
                                reportType: AssessmentDataType.Lodged,
                                language: 1,
                                xml: null,
                                rrn: item.RRN,
                                rdSapId: item.RDSAPID,
                                additionalReportUrl: ""),
                            Security = pdfService.ServiceSecurity
                        };

                        pdfService.ServiceClient.PDFDownload1Async(request);
                        pdfService.ServiceClient.PDFDownload1Completed += GotDraftEpc;

                        break;
                    }
                    else
                    {
                        string url = "";
                        url = $"https://find-energy-certificate.service.gov.uk/energy-certificate/{item.RRN}";

                        // The launch task is discarded rather than awaited, so the handler returns
                        // at once.
                        _ = Launcher.OpenAsync(new Uri(url));
                        break;
                    }

                case "EPR":
                case "RAR":
                case "RCVSR":

                    OSAController controller = new OSAController(item);
                    await controller.CheckDirectory(ReportFormat.Viewable);

                    break;


                case "LRA":
                case "GDAR":

                    break;
            }
        }

        /// <summary>
        /// Opens the mail composer with the row's address and a link to its public certificate
        /// page. On iOS the body is HTML with anchors and &lt;/br&gt; breaks, and the format is set
        /// to HTML. Other platforms get plain text with line breaks and the bare URL. Any exception
        /// while building or opening the message is shown through ProcessError.
        /// </summary>
        async void MnuEmailEpc_Clicked(object sender, EventArgs e)
        {
            try
            {
                MenuItem theViewCell = (MenuItem)sender;
                Item item = (Item)theViewCell.BindingContext;

                string url = "";
                url = $"https://find-energy-certificate.service.gov.uk/energy-certificate/{item.RRN}";

                

                string body = "";


                if (Device.RuntimePlatform == "iOS")
                {

                    body = "This is to confirm that I have lodged a Certificate under the address of </br>";
                    body += item.Address + "</br>";
                    body += "</br>";
                    body += $"To view the certificate, please select <a href=\"{url}\">here</a>"; 
                    body += "</br></br>";
                    body += "Alternatively, please copy and past the url below into your web browser to view the EPC.";
                    body += "</br>";
                    body += $"<a href=\"{url}\">{url}</a>";
                }
                else
                {

                    body = "This is to confirm that I have lodged a Certificate under the address of " + System.Environment.NewLine;
                    body += item.Address + System.Environment.NewLine;
                    body += System.Environment.NewLine;
                    body += "To view the certificate, please select " + url;
                    body += System.Environment.NewLine + System.Environment.NewLine;
                }

                EmailMessage message = new EmailMessage
                {
                    Subject = "Lodged EPC - " + item.Address,
                    Body = body,                    
                };

                if (Device.RuntimePlatform == "iOS")
                    message.BodyFormat = EmailBodyFormat.Html;
                await Email.ComposeAsync(message);
                }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }

        }

        /// <summary>
        /// Detaches itself first, so each download reaches this handler once, then moves to the
        /// main thread because ProcessDraftEPC shows alerts and pushes a page.
        /// </summary>
        void GotDraftEpc(object sender, PDFDownload1CompletedEventArgs e)
        {
            pdfService.ServiceClient.PDFDownload1Completed -= GotDraftEpc;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessDraftEPC(e);
            });
        }

        /// <summary>
        /// Checks, in order, a transport error, a null result, the service's error list and the
        /// PDFCreated flag, and the first match sets the message. Service errors are joined one per
        /// line, so errors "A" and "B" give "A", newline, "B", newline. The PDF link is opened in
        /// RdPdfViewer only when no message was set.
        /// </summary>
        void ProcessDraftEPC(PDFDownload1CompletedEventArgs e)
        {
            string errors = "";

            if (e.Error != null) errors = e.Error.Message;
            else if (e.Result == null) errors = "Nothing Returned";
            else if (e.Result.Errors.Count > 0)
            {
                foreach (Errors eOut in e.Result.Errors)
                    errors += eOut.ErrorText + Environment.NewLine;
            }
            else if (!e.Result.PDFCreated) errors = "Unknown Error Occured";

            if (!string.IsNullOrWhiteSpace(errors))
            {
                ProcessError(errors);
            }
            else
            {

                RdPdfViewer pdfViewer = new RdPdfViewer(e.Result.PDFLink, false, null);
                Navigation.PushAsync(pdfViewer);
            }
        }

        void MnuCopy_Clicked(object sender, EventArgs e)
        {
            MenuItem theViewCell = (MenuItem)sender;
            Item item = (Item)theViewCell.BindingContext;

            Plugin.Clipboard.CrossClipboard.Current.SetText(item.RRN);

            DisplayAlert("Copied RRN", item.RRN + " Copied to Clipboard", "Ok");
        }

        /// <summary>
        /// Tapping the showMore row loads the next page with the current search text instead of
        /// opening anything. Any other row is matched against the session's open surveys by
        /// comparing RdSapID as a string with RDSAPID. The details request goes out only when no
        /// match is found. After that request, ProcessGetSurvey or ProcessError hides the busy
        /// indicator.
        /// </summary>
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null) return;
            if (!SharedFunctions.IsOnline()) return;
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.OpenOnline, this)) return;

            Item mySelectedItem = (Item) e.SelectedItem;

            if (mySelectedItem.Equals(mySurveyList.showMore))
            {
                // Skipped while a load is running or every page has arrived, so repeated taps
                // don't stack requests.
                if (!mySurveyList.IsBusy && !mySurveyList.hasFinished) mySurveyList.LoadMoreDataCommand.Execute(TxtSearch.Text);
                return;
            }

            myBusyIndicator.IsVisible = true;
            myBusyIndicator.MessageText = "Opening Survey...";

            List<Survey_Class> surveys = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys;

            Survey_Class survey = surveys.Where(b => b.General.RdSapID.ToString() == mySelectedItem.RDSAPID).FirstOrDefault();
            if (survey == null)
            {
                melnemexSevice.ServiceClient.Get_Survey_DetailsCompleted += ServiceClient_Get_Survey_DetailsCompleted;
                melnemexSevice.ServiceClient.Get_Survey_DetailsAsync(mySelectedItem.RDSAPID, melnemexSevice.ServiceSecurity);
            }
            else
            {
                DisplayAlert("Survey Open", "Survey is already open", "Ok");
                myBusyIndicator.IsVisible = false;
            }
        }

        /// <summary>
        /// Same detach-then-marshal pattern as GotDraftEpc, since ProcessGetSurvey changes the UI
        /// and opens the survey.
        /// </summary>
        void ServiceClient_Get_Survey_DetailsCompleted(object sender, Get_Survey_DetailsCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.Get_Survey_DetailsCompleted -= ServiceClient_Get_Survey_DetailsCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetSurvey(e);
            });
        }

        /// <summary>
        /// Treats a transport error, a null result or a non-blank ErrorsFound as failure. On
        /// success it verifies the survey, opens it, updates the session checklist and requests its
        /// notes, which GetNotesCompleted handles. Media work then runs on a background thread:
        /// everything pending if AutoProcessMedia is set, otherwise only this survey's local
        /// images.
        /// </summary>
        void ProcessGetSurvey(Get_Survey_DetailsCompletedEventArgs e)
        {
            string errors = "";
            if (e.Error != null) errors = e.Error.Message;
            else if (e.Result == null) errors = "Nothing Returned";
            else if (!string.IsNullOrWhiteSpace(e.Result.General.ErrorsFound)) errors = e.Result.General.ErrorsFound;

            if (!string.IsNullOrWhiteSpace(errors))
            {
                ProcessError(errors);
            }
            else
            {
                Survey_Class survey = SurveyFunctions.SurveyVerifier(e.Result);

                MasterScreen.Instance.OpenSurvey(survey);

                LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(survey, false);

                melnemexSevice.ServiceClient.Get_Survey_Details_NotesCompleted += GetNotesCompleted;
                melnemexSevice.ServiceClient.Get_Survey_Details_NotesAsync(survey.General.RdSapID.ToString(), melnemexSevice.ServiceSecurity);

                if (LocalData.Instance.CurrentLocalUser.AutoProcessMedia) Task.Run(UploadData.Instance.ProcessAll);
                else
                    Task.Run(() => UploadData.Instance.UpdateLocalImages(survey.General.RdSapID));
            }

            // Runs on both paths, so the indicator is hidden and the row is deselected, letting
            // the same row be tapped again.
            myBusyIndicator.IsVisible = false;
            CurrentListView().SelectedItem = null;
        }

        /// <summary>
        /// Maps the selected tab index to its list view; any index other than unlodged or lodged
        /// falls back to the all-items list.
        /// </summary>
        ListView CurrentListView()
        {
            switch (FilterTabs.SelectedIndex)
            {
                case (int)SurveyObjectEnums.OnlineListFilters.UnlodgedOnly:
                    return StartedItemsListView;
                case (int)SurveyObjectEnums.OnlineListFilters.LodgedOnly:
                    return LodgedItemsListView;
            }

            return AllItemsListView;
        }

        void GetNotesCompleted(object sender, Get_Survey_Details_NotesCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.Get_Survey_Details_NotesCompleted -= GetNotesCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetNotes(e);
            });
        }

        /// <summary>
        /// Stores the notes under the survey's RdSapID only when there is no transport error, a
        /// result exists and its error message is empty; any failure is silently dropped.
        /// </summary>
        void ProcessGetNotes(Get_Survey_Details_NotesCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null && string.IsNullOrEmpty(e.Result.errorMessage))
            {
                Globals.SetNotes(e.Result.survey.General.RdSapID, e.Result.notes);
            }
        }

        /// <summary>
        /// Marshals to the main thread so it can be called from catch blocks and service callbacks
        /// alike, and it always hides the busy indicator as well.
        /// </summary>
        void ProcessError(string errorMessage)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert("An Error Occured", errorMessage, "OK");
                myBusyIndicator.IsVisible = false;
            });
        }

        /// <summary>
        /// Loads the next page with the current search text only when the row appearing is the last
        /// loaded item, the device is online and the list is neither busy nor finished. This keeps
        /// repeated appear events from stacking loads.
        /// </summary>
        void ListItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (e.Item == null) return;
            if (mySurveyList.Items.Last() != e.Item) return;
            if (!SharedFunctions.IsOnline()) return;
            if (mySurveyList.IsBusy || mySurveyList.hasFinished) return;

            mySurveyList.LoadMoreDataCommand.Execute(TxtSearch.Text);
        }

        void BtnSearch_OnClicked(object sender, EventArgs e)
        {
            mySurveyList.RefreshDataCommand.Execute(null);
        }

        /// <summary>
        /// Keeps searchText in step with the box on every keystroke; a refresh starts only from the
        /// search button.
        /// </summary>
        void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            mySurveyList.searchText = TxtSearch.Text;
        }

        /// <summary>
        /// Rebuilds a cell's context menu whenever its binding context changes. Clearing first
        /// keeps a rebound cell from collecting duplicate items. Only lodged rows get entries. Each
        /// new item is found again by its text to attach its handler, so the item texts within one
        /// case must stay distinct.
        /// </summary>
        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            base.OnBindingContextChanged();

            if (BindingContext == null) return;

            ViewCell viewCell = (ViewCell) sender;

            if (viewCell.ContextActions == null) return;

            var surveySummary = viewCell.BindingContext as Item;

            
            try
            {
                viewCell.ContextActions.Clear();

                if (surveySummary != null && surveySummary.Lodged)
                {
                    switch (surveySummary.SurveyType)
                    {
                        // EPC emails a link via MnuEmailEpc_Clicked. EPR, RAR and RCVSR email
                        // through MnuDownloadAndEmail_Clicked instead, and RAR and RCVSR offer no
                        // Copy RRN item.
                        case "EPC":

                            viewCell.ContextActions.Add(new MenuItem { Text = "Copy RRN", CommandParameter = surveySummary.RRN });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Copy RRN").Clicked += MnuCopy_Clicked;


                            viewCell.ContextActions.Add(new MenuItem { Text = "Open EPC", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Open EPC").Clicked += MnuDownload_Clicked;

                            viewCell.ContextActions.Add(new MenuItem { Text = "Email EPC Details", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Email EPC Details").Clicked += MnuEmailEpc_Clicked;

                            break;
                        case "EPR":

                            viewCell.ContextActions.Add(new MenuItem { Text = "Copy RRN", CommandParameter = surveySummary.RRN });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Copy RRN").Clicked += MnuCopy_Clicked;

                            viewCell.ContextActions.Add(new MenuItem { Text = "Open EPR", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Open EPR").Clicked += MnuDownload_Clicked;

                            viewCell.ContextActions.Add(new MenuItem { Text = "Email EPR Details", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Email EPR Details").Clicked += MnuDownloadAndEmail_Clicked;

                            break;

                        case "RAR":
                            viewCell.ContextActions.Add(new MenuItem { Text = "Open RAR", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Open RAR").Clicked += MnuDownload_Clicked;

                            viewCell.ContextActions.Add(new MenuItem { Text = "Email RAR Details", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Email RAR Details").Clicked += MnuDownloadAndEmail_Clicked;
                            break;


                        case "RCVSR":
                            viewCell.ContextActions.Add(new MenuItem { Text = "Open RCVSR", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Open RCVSR").Clicked += MnuDownload_Clicked;

                            viewCell.ContextActions.Add(new MenuItem { Text = "Email RCVSR Details", CommandParameter = surveySummary.RDSAPID });
                            viewCell.ContextActions.FirstOrDefault(B => B.Text == "Email RCVSR Details").Clicked += MnuDownloadAndEmail_Clicked;
                            break;
                        case "LRA":
                        case "GDAR":
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                // Menu build failures are only written to the console; the row is left with
                // whatever items were added before the failure.
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Runs the same controller as the open action but in email format, keeping it in the
        /// OSAController field.
        /// </summary>
        async void MnuDownloadAndEmail_Clicked(object sender, EventArgs e)
        {
            MenuItem theViewCell = (MenuItem)sender;
            OSAController = new OSAController((Item)theViewCell.BindingContext);

            await OSAController.CheckDirectory(ReportFormat.Email);
            
        }

        /// <summary>
        /// While a load is running, the tab is forced back to the current filter so the tab and the
        /// list contents agree. Re-selecting the current filter returns early to avoid a redundant
        /// refresh. Otherwise the new filter is taken from SelectedIndex and the list is refreshed.
        /// </summary>
        private void FilterTabs_OnSelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            if (!CanSwitchTabs)
            {
                FilterTabs.SelectedIndex = (int) mySurveyList.CurrentFilter;
                return;
            }

            if ((int) mySurveyList.CurrentFilter == e.Index) return;

            mySurveyList.CurrentFilter = (SurveyObjectEnums.OnlineListFilters) FilterTabs.SelectedIndex;
            mySurveyList.RefreshDataCommand.Execute(null);
            OnPropertyChanged(nameof(FilterTabs));
        }

        /// <summary>
        /// Tabs may change only when no load is in progress.
        /// </summary>
        private bool CanSwitchTabs => !mySurveyList.IsBusy;
    }
}
