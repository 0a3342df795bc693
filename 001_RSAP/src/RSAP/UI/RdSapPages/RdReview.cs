/*
 * Shows the review tabs for one survey. It brings the survey's addenda up to date, validates the
 * survey each time the page appears, and runs the rating calculation off the UI thread using the
 * dwelling menu's cancelled recommendations. It then shows the ratings, band colours,
 * recommendations and cancellations. Tapping a recommendation opens its details or cancels it, and
 * reinstating or resetting cancellations runs the calculation again. The last calculation and its
 * results are kept in fields that the worksheet, ratings graph and CSV exports read. Reports
 * arrive through one-shot completion events on shared service clients, and a list of named actions
 * decides whether an EPR or a RAR draft is produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using static RSAP.Calculation.Other_Classes.MelnemexRdSAP;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Classes;
using RSAP.Classes.RdSAPClasses;
using RSAP.Classes.RdSAPClasses.Interfaces;
using RSAP.Converters;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.ReportsService;
using RSAP.Services;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdReview : TabbedPage
    {
        /// <summary>
        /// The survey under review; the addendum checks below write straight into its Addendums
        /// object.
        /// </summary>
        public Survey_Class CurrentSurvey;
        private readonly UI.MenuControls.DwellingMenu dwellingMenu;

        private readonly CalcService newCalcService;
        private readonly GetPdfService pdfService;
        private readonly MelnemexService rdsapService;
        private readonly ReportService reportService;
        private readonly Services.AlveTix alveTix;
        /// <summary>
        /// These start as hidden placeholders so OnAppearing and ProcessResults can set IsEnabled
        /// on every platform; only UWP replaces them with real buttons in the grid.
        /// </summary>
        private Button BtnCsvExport = new Button {IsVisible = false};
        private Button BtnCsvExport2 = new Button {IsVisible = false};
        private Button BtnCsvExportAppendixQ = new Button {IsVisible = false};
        private Button btnOsaButton = new Button {IsVisible = false};
        private Button BtnXMLDownload = new Button {IsVisible = false};
        private readonly XMLDownload xmlDownloadService;
        /// <summary>
        /// XML used by the save, draft and lodgement steps; RemoveLandmarkIPsFromXML rewrites it in
        /// place before saving.
        /// </summary>
        private string currentXML;
        private OSAController OSAController;
        /// <summary>
        /// Names of work in progress; ProcessDraftEPR looks for "Get RAR Draft" here to choose the
        /// report, and ProcessError empties the whole list.
        /// </summary>
        private readonly ActionHistory Actions;

        /// <summary>
        /// Set by PerformCalculation and null until a calculation has run; the worksheet, CSV
        /// exports and ratings graph read these.
        /// </summary>
        private Function2012 currentCalculation;
        private EPCValues currentResults;

        /// <summary>
        /// Rebuilt from the dwelling menu on every read, so a calculation started after a cancel or
        /// reinstate uses the current list of IDs.
        /// </summary>
        private List<string> currentCancellations =>
            dwellingMenu.Cancellations.Select(cancel => cancel.Id).ToList();

        public RdReview(Survey_Class currentSurvey)
        {
            newCalcService = CalcService.Instance;
            pdfService = GetPdfService.Instance;
            rdsapService = MelnemexService.Instance;
            reportService = ReportService.Instance;
            alveTix = Services.AlveTix.Instance;
            xmlDownloadService = XMLDownload.Instance;
            Actions = new ActionHistory();

            // Must run before any named control (planUpControl, StkAddenda, the buttons) is
            // touched below.
            InitializeComponent();
            Analytics.TrackEvent("RdReview");
            CurrentSurvey = currentSurvey;
            OSAController = new OSAController(currentSurvey);
            planUpControl.SetCurrentSurvey(currentSurvey);
            planUpControl1.SetCurrentSurvey(currentSurvey);
            planUpControl2.SetCurrentSurvey(currentSurvey);
            // Adds or removes addendum entries 8 and 5 to match the survey's renewables and main
            // heating.
            CheckForAddendums();

            // Inserting at index 0 puts the addenda view ahead of anything StkAddenda already
            // holds.
            StkAddenda.Children.Insert(0, new RdAddenda(currentSurvey));

            dwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

            // EPC shows the draft button only while unlodged and hides the EPR and notes buttons,
            // EPR hides the draft button, and RAR relabels the EPR button; any other type keeps
            // the XAML defaults.
            switch (CurrentSurvey.Info.SurveyType)
            {
                //EPC
                case (int) SurveyObjectEnums.SurveyType.EPC:
                    BtnViewDraft.IsVisible = !SurveyFunctions.IsLodged(CurrentSurvey.Info.Success);
                    BtnViewEpr.IsVisible = false;
                    BtnSurveyNotes.IsVisible = false;
                    break;
                case (int) SurveyObjectEnums.SurveyType.EPR:
                    BtnViewDraft.IsVisible = false;
                    break;
                case (int) SurveyObjectEnums.SurveyType.RAR:
                    BtnViewEpr.Text = "View RAR";
                    BtnViewDraft.IsVisible = false;
                    break;
            }

            // Only UWP gets the five extra buttons, each in a new auto-height row from 5 to 9 of
            // buttonGrid; other platforms keep the hidden placeholders.
            if (Device.RuntimePlatform != "UWP") return;
            buttonGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            BtnCsvExport = new Button
            {
                Style = (Style) Application.Current.Resources["defaultButtonStyle"],
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 5, 5, 0),
                Text = "Export Retrofit Results - EcoSurv"
            };
            BtnCsvExport.Clicked += BtnCsvExport_OnClicked;
            Grid.SetRow(BtnCsvExport, 5);
            buttonGrid.Children.Add(BtnCsvExport);

            buttonGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            BtnCsvExport2 = new Button
            {
                Style = (Style) Application.Current.Resources["defaultButtonStyle"],
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 5, 5, 0),
                Text = "Export Retrofit Results - Retrofit Academy"
            };
            BtnCsvExport2.Clicked += BtnCsvExport2_OnClicked;
            Grid.SetRow(BtnCsvExport2, 6);
            buttonGrid.Children.Add(BtnCsvExport2);

            buttonGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            BtnCsvExportAppendixQ = new Button
            {
                Style = (Style) Application.Current.Resources["defaultButtonStyle"],
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 5, 5, 0),
                Text = "Export Appendix Q Data - Smart Hot Water Cylinder"
            };
            BtnCsvExportAppendixQ.Clicked += BtnCsvExportAppendixQData_OnClicked;
            Grid.SetRow(BtnCsvExportAppendixQ, 7);
            buttonGrid.Children.Add(BtnCsvExportAppendixQ);

            //OSA Report Button
            buttonGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            btnOsaButton = new Button
            {
                Style = (Style) Application.Current.Resources["defaultButtonStyle"],
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 5, 5, 0),
                Text = "Generated Reports"
            };
            btnOsaButton.Clicked += OSAButton_OnClicked;

            // The reports button is enabled only for Success == 1; OnAppearing applies the same
            // rule again.
            if (currentSurvey.Info.Success == 1)
            {
                btnOsaButton.IsEnabled = true;
            }
            else
            {
                btnOsaButton.IsEnabled = false;
            }

            Grid.SetRow(btnOsaButton, 8);
            buttonGrid.Children.Add(btnOsaButton);

            buttonGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            BtnXMLDownload = new Button
            {
                Style = (Style) Application.Current.Resources["defaultButtonStyle"],
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 5, 5, 0),
                Text = "Save Unlodged XML"
            };
            BtnXMLDownload.Clicked += BtnXMLDownload_Clicked;
            Grid.SetRow(BtnXMLDownload, 9);

            buttonGrid.Children.Add(BtnXMLDownload);

            // An unlodged EPC (Success 0) keeps the XML button hidden.
            if (CurrentSurvey != null
                && currentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPC
                && currentSurvey.Info.Success == 0)
            {
                BtnXMLDownload.IsVisible = false;
            }

            if (Device.RuntimePlatform != "UWP" && Device.RuntimePlatform != "WPF" &&
                Device.RuntimePlatform != "macOS") return;

            // For a lodged survey the button is shown again and saves the lodged XML instead.
            if (!SurveyFunctions.IsLodged(CurrentSurvey.Info.Success)) return;
            BtnXMLDownload.Text = "Save Lodged XML";
            BtnXMLDownload.IsVisible = true;
        }

        /// <summary>
        /// Async void handler that asks the OSA controller to check the report directory for files.
        /// </summary>
        private async void OSAButton_OnClicked(object sender, EventArgs e)
        {
            //Will check the directory for files
            await OSAController.CheckDirectory(ReportFormat.Directory);
        }

        /// <summary>
        /// Addendum 8 follows the renewables: it is added once when a wind turbine or photovoltaic
        /// supply is present and removed otherwise. Addendum 5 follows the main heating systems.
        /// </summary>
        private void CheckForAddendums()
        {
            if (CurrentSurvey.Renewable.WindTurbinePresent || CurrentSurvey.Renewable.PhotovoltaicSupplyPresent)
            {
                CurrentSurvey.Addendums.Addendum = true;
                if (!CurrentSurvey.Addendums.AddendumList.Contains(8))
                {
                    CurrentSurvey.Addendums.AddendumList.Add(8);
                }
            }
            else
            {
                if (CurrentSurvey.Addendums.AddendumList.Contains(8))
                {
                    CurrentSurvey.Addendums.AddendumList.Remove(8);
                }
            }

            // Uses |= so the second heating system is checked and recorded even when the first
            // matched; MainHeating must hold at least two entries.
            var update = CheckForSedbukMicroChp(CurrentSurvey.MainHeating[0]);
            update |= CheckForSedbukMicroChp(CurrentSurvey.MainHeating[1]);

            // Addendum 5 is removed only when neither system matches; the Addendum flag itself is
            // never cleared here.
            if (update) return;
            if (CurrentSurvey.Addendums.AddendumList.Contains(5)) CurrentSurvey.Addendums.AddendumList.Remove(5);
        }

        /// <summary>
        /// Returns true and records addendum 5, without duplicating it, only for DataSource 1,
        /// PrimaryType 3 and a positive BoilerCode; for example, BoilerCode 0 returns false and
        /// changes nothing.
        /// </summary>
        private bool CheckForSedbukMicroChp(Heating_Class mainHeating)
        {
            if (!mainHeating.DataSource.Equals(1) ||
                !mainHeating.PrimaryType.Equals(3) ||
                mainHeating.BoilerCode <= 0) return false;

            CurrentSurvey.Addendums.Addendum = true;
            if (!CurrentSurvey.Addendums.AddendumList.Contains(5))
            {
                CurrentSurvey.Addendums.AddendumList.Add(5);
            }

            return true;
        }

        /// <summary>
        /// Started with Task.Run, so the calculation runs on the thread pool; every control update
        /// is posted back to the main thread.
        /// </summary>
        private async Task PerformCalculation()
        {
            try
            {
                Actions.AddAction("Calculation");
                // Setting the message also shows both busy indicators.
                LoadingMessage = "Calculating...";

                // A new calculation object is stored before it runs, so currentCalculation may
                // hold an unfinished run if CalculateNow throws.
                currentCalculation = new Function2012();
                currentResults = currentCalculation.CalculateNow(CurrentSurvey, currentCancellations, true);

                // Results touch controls, so they are applied on the main thread.
                Device.BeginInvokeOnMainThread(() => { ProcessResults(currentResults); });
            }
            catch (Exception ex)
            {
                // On failure the review grid is swapped for the error grid, which lists the
                // exception message and stack trace; the error is also reported to App Center
                // Crashes.
                Device.BeginInvokeOnMainThread(() =>
                {
                    GrdErrors.IsVisible = true;
                    GrdReview.IsVisible = false;
                    var errorList = new List<ValidationItemClass>
                    {
                        new ValidationItemClass {ValidationText = ex.Message},
                        new ValidationItemClass {ValidationText = ex.StackTrace}
                    };
                    AdderrorSection("Calculation Error", null, errorList);
                    Crashes.TrackError(ex);
                });
            }
            finally
            {
                // Queued after the result or error callback, so the action is removed and the busy
                // indicators cleared after success or failure has been shown.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Actions.RemoveAction("Calculation");
                    ScreenBusy = false;
                });
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Validation runs on every appearance, so edits made on other pages are caught before
            // any results are shown.
            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();

            // With errors, the review, recommendation and addenda tabs are hidden and no
            // calculation runs.
            if (dwellingMenu.ValidationController.HasErrors())
            {
                GrdReview.IsVisible = false;
                GrdErrors.IsVisible = true;
                PgeRecommendations.IsVisible = false;
                PgeAddenda.IsVisible = false;
                ShowErrors(dwellingMenu);
                ScreenBusy = false;
            }
            else
            {
                GrdErrors.IsVisible = false;
                GrdAddenda.BindingContext = CurrentSurvey.Addendums;
                // Not awaited; the page keeps responding while PerformCalculation posts its
                // results back.
                Task.Run(PerformCalculation);
            }

            // A lodged survey has its child pages locked.
            if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success)) SharedFunctions.LockObject(Children.ToList());

            BtnRatings.IsEnabled = true;
            BtnViewWorkSheet.IsEnabled = true;
            BtnViewWorkSheetPrices.IsEnabled = true;
            BtnCsvExport.IsEnabled = true;
            BtnCsvExport2.IsEnabled = true;
            BtnCsvExportAppendixQ.IsEnabled = true;
            BtnSurveyNotes.IsEnabled = true;
            btnOsaButton.IsEnabled = CurrentSurvey.Info.Success == 1;
            
            // The assignments from here set the final states: EPR view for EPR and RAR, draft for
            // EPC and RAR, and the CSV exports and priced worksheet for EPC, RAR or EPR. They
            // override the blanket true values set above.
            BtnViewEpr.IsEnabled = CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPR ||
                                   CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.RAR;
            BtnViewDraft.IsEnabled = CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPC ||
                                     CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.RAR;
            BtnCsvExport.IsEnabled =
                (CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPC ||
                 CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.RAR) ||
                CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPR;
            BtnCsvExport2.IsEnabled = BtnCsvExport.IsEnabled;
            BtnViewWorkSheetPrices.IsEnabled =
                (CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPC ||
                 CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.RAR) ||
                CurrentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPR;
        }

        /// <summary>
        /// A NaN SAP rating marks a failed calculation; in that case only an alert is shown and no
        /// labels change.
        /// </summary>
        private void ProcessResults(EPCValues results)
        {
            if (!double.IsNaN(results.SAPRating))
            {
                // Each label shows the band letter, a space, then the rating; for a rating of 72
                // it is the letter Band returns for 72, then " 72".
                LblCurrSap.Text = MyRating(results.SAPRating) + results.SAPRating;
                LblPotenSap.Text = MyRating(results.PSAPRating) + results.PSAPRating;
                LblCurrEnv.Text = MyRating(results.EnRating) + results.EnRating;
                LblPotenEnv.Text = MyRating(results.PEnRating) + results.PEnRating;

                // Convert.ToInt32 rounds to the nearest integer and sends halves to the even one,
                // so 68.5 becomes 68 and 69.5 becomes 70 before the band colour is looked up.
                LblCurrSap.TextColor = ReturnColour(Convert.ToInt32(results.SAPRating));
                LblPotenSap.TextColor = ReturnColour(Convert.ToInt32(results.PSAPRating));
                LblCurrEnv.TextColor = ReturnCO2Colour(Convert.ToInt32(results.EnRating));
                LblPotenEnv.TextColor = ReturnCO2Colour(Convert.ToInt32(results.PEnRating));

                LstRecommendations.BindingContext = results.Recommendations;
                LstRecommendations.ItemsSource = results.Recommendations;
                BindCancelled();
                CheckAddendum(results.Recommendations);
                // XML download is enabled only after a calculation has produced a rating.
                BtnXMLDownload.IsEnabled = true;
            }
            else
            {
                DisplayAlert("Calculation Error",
                    "Please note an error occured during the calculation, no results will be shown", "OK");
            }
        }

        /// <summary>
        /// Sets the cavity, system-build and stone-wall addendum flags and the access, exposure and
        /// narrow-cavity switches from the recommendations and the extensions' walls.
        /// </summary>
        private void CheckAddendum(List<Recommendation_Details> recommendations)
        {
            // Reset on every run so the flags reflect only the current recommendations and
            // extensions.
            CurrentSurvey.Addendums.AddendumCavityFilled = false;
            CurrentSurvey.Addendums.AddendumSystemBuild = false;
            CurrentSurvey.Addendums.AddendumStoneWall = false;
            SwtAccess.IsEnabled = false;
            SwtExposure.IsEnabled = false;
            SwtNarrowCavity.IsEnabled = false;

            // Any recommendation with ID "B" marks cavity fill and enables all three switches.
            foreach (var rec in recommendations)
                if (rec.ID.Equals("B"))
                {
                    CurrentSurvey.Addendums.AddendumCavityFilled = true;
                    SwtAccess.IsEnabled = true;
                    SwtExposure.IsEnabled = true;
                    SwtNarrowCavity.IsEnabled = true;
                }

            // Reads the first NumberOfExtension entries of Extensions, so Extensions must hold at
            // least that many.
            for (var i = 0; i < CurrentSurvey.Age.NumberOfExtension; i++)
            {
                // Only PropAge 1 to 6 is checked; an extension with PropAge 7, for example, is
                // skipped entirely.
                if (CurrentSurvey.Extensions[i].PropAge == 1 || CurrentSurvey.Extensions[i].PropAge == 2 ||
                    CurrentSurvey.Extensions[i].PropAge == 3 || CurrentSurvey.Extensions[i].PropAge == 4 ||
                    CurrentSurvey.Extensions[i].PropAge == 5 || CurrentSurvey.Extensions[i].PropAge == 6)
                {
                    // Construction 1 or 2 with insulation 4 or 5 sets stone wall, and construction
                    // 6 with the same insulation sets system build; other values change nothing.
                    switch (CurrentSurvey.Extensions[i].WallConstruction)
                    {
                        case 1:
                        case 2:
                            if (CurrentSurvey.Extensions[i].WallInsulation == 4
                                || CurrentSurvey.Extensions[i].WallInsulation == 5)
                                CurrentSurvey.Addendums.AddendumStoneWall = true;
                            break;
                        case 6:
                            if (CurrentSurvey.Extensions[i].WallInsulation == 4
                                || CurrentSurvey.Extensions[i].WallInsulation == 5)
                                CurrentSurvey.Addendums.AddendumSystemBuild = true;
                            break;
                    }

                    // The alternative wall follows the same rule, but only when AltPresent is set.
                    if (CurrentSurvey.Extensions[i].AltPresent)
                        switch (CurrentSurvey.Extensions[i].AltWallConstruction)
                        {
                            case 1:
                            case 2:
                                if (CurrentSurvey.Extensions[i].AltWallInsulationType == 4
                                    || CurrentSurvey.Extensions[i].AltWallInsulationType == 5) CurrentSurvey.Addendums.AddendumStoneWall = true;
                                break;
                            case 6:
                                if (CurrentSurvey.Extensions[i].AltWallInsulationType == 4
                                    || CurrentSurvey.Extensions[i].AltWallInsulationType == 5)
                                    CurrentSurvey.Addendums.AddendumSystemBuild = true;
                                break;
                        }
                }
            }

            // Stone wall or system build also enables access and exposure; narrow cavity stays
            // tied to recommendation B alone.
            if (CurrentSurvey.Addendums.AddendumSystemBuild || CurrentSurvey.Addendums.AddendumStoneWall)
            {
                SwtAccess.IsEnabled = true;
                SwtExposure.IsEnabled = true;
            }

            // A narrow-cavity answer is cleared whenever there is no cavity-fill recommendation.
            if (!CurrentSurvey.Addendums.AddendumCavityFilled) CurrentSurvey.Addendums.AddendumNarrowCavity = false;

            // When none of the three cases applies, the access and high-exposure answers are
            // cleared; otherwise the survey is flagged as having addenda, and that flag is not
            // cleared here.
            if (!CurrentSurvey.Addendums.AddendumCavityFilled && !CurrentSurvey.Addendums.AddendumSystemBuild &&
                !CurrentSurvey.Addendums.AddendumStoneWall)
            {
                CurrentSurvey.Addendums.AddendumIssueAcess = false;
                CurrentSurvey.Addendums.AddendumHighExp = false;
            }
            else
            {
                CurrentSurvey.Addendums.Addendum = true;
            }
        }

        /// <summary>
        /// Write-only; the setter posts to the main thread, so it can be set from the calculation
        /// thread.
        /// </summary>
        private bool ScreenBusy
        {
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    myBusyIndicator.IsVisible = value;
                    myBusyIndicatorRecs.IsVisible = value;
                });
            }
        }

        /// <summary>
        /// Sets the message and shows the indicators in one main-thread callback, so the text is in
        /// place when the indicator appears.
        /// </summary>
        private string LoadingMessage
        {
            set
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    myBusyIndicator.MessageText = value;
                    myBusyIndicatorRecs.MessageText = value;
                    ScreenBusy = true;
                });
            }
        }

        /// <summary>
        /// Clears the whole action list, so a pending choice such as "Get RAR Draft" is forgotten
        /// after any error.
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
        /// The band letter shown before a rating.
        /// </summary>
        private static string MyRating(double rating)
        {
            // The trailing space separates the letter from the number the caller appends.
            return Calculation.Calculation_2012.Calc2012.Band(rating) + " ";
        }

        /// <summary>
        /// The colour of the energy efficiency band of a SAP rating.
        /// </summary>
        private static Color ReturnColour(int rating)
        {
            switch (Calculation.Calculation_2012.Calc2012.Band(rating))
            {
                case "A": return Color.FromHex("008054");
                case "B": return Color.FromHex("19B459");
                case "C": return Color.FromHex("8DCE46");
                case "D": return Color.FromHex("FFD500");
                case "E": return Color.FromHex("FCAA65");
                case "F": return Color.FromHex("EF8023");
                // Any band other than A to F falls to the default colour.
                default: return Color.FromHex("E9153B");
            }
        }

        /// <summary>
        /// The colour of the environmental impact (CO2) band of a rating.
        /// </summary>
        private static Color ReturnCO2Colour(int rating)
        {
            switch (Calculation.Calculation_2012.Calc2012.Band(rating))
            {
                case "A": return Color.FromHex("CFE2F3");
                case "B": return Color.FromHex("9FC5E8");
                case "C": return Color.FromHex("6FA8DC");
                case "D": return Color.FromHex("3D85C6");
                case "E": return Color.FromHex("0B5394");
                case "F": return Color.FromHex("073763");
                // Any band other than A to F gets grey.
                default: return Color.FromHex("808080");
            }
        }

        /// <summary>
        /// Shows the survey's cancelled recommendations, each with its Reinstate action.
        /// </summary>
        private void BindCancelled()
        {
            // ToList takes a snapshot, so the list shows the cancellations as they were when this
            // ran, until the next calculation rebinds it.
            LstCancelled.ItemTemplate = CreateReviewItemTemplate();
            LstCancelled.ItemsSource = dwellingMenu.Cancellations.ToList();
        }

        private void LstRecommendations_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Taps on anything other than a recommendation are ignored.
            if (!(e.Item is Recommendation_Details recommendation)) return;
            Device.BeginInvokeOnMainThread(async () =>
            {
                // "Back" is the cancel choice, and there is no destructive option.
                var choice = await DisplayActionSheet(recommendation.Desc, "Back", null, "Cancel Recommendation", "Details");
                if (choice == "Details")
                {
                    // Savings are the measure's changes (after less before) turned round; the carbon saving is over its lifetime and in use.
                    var measure = recommendation.Recommendation;
                    // For example, CostChange -45.678 gives CostSaving 45.68; CO2Change -1200 with
                    // n 20 and InUse 0.9 gives CO2Savings 1200, CarbonSaving 21600 and CO2Tonne
                    // 1.2; Lower 500 and Higher 1500 give "£500 - £1500".
                    await Navigation.PushAsync(new RdRecDetails(new RecDetailsViewModel
                    {
                        Item = recommendation.ID,
                        Description = recommendation.Desc,
                        ImplementationCost = "£" + measure.GreenDeal.Lower + " - £" + measure.GreenDeal.Higher,
                        SAPChange = Math.Round(measure.SAPChange, 2),
                        EnergySaving = Convert.ToInt32(-measure.EnergyChange),
                        CostSaving = Math.Round(-measure.CostChange, 2),
                        CO2Savings = Convert.ToInt32(-measure.CO2Change),
                        CarbonSaving = Math.Round(-measure.CO2Change * measure.GreenDeal.n * measure.InUse, 2),
                        CO2Tonne = Math.Round(-measure.CO2Change / 1000, 2),
                        Lifetime = Convert.ToInt32(measure.GreenDeal.n)
                    }));
                    // Returning here keeps a Details choice from going on to the cancel branch.
                    return;
                }
                if (choice != "Cancel Recommendation") return;
                // The cancellation stores the ID and description; the awaited recalculation then
                // rebinds both lists.
                dwellingMenu.Cancellations.Add(new CancelledRecommendation {Id = recommendation.ID, Desc = recommendation.Desc});
                await Task.Run(PerformCalculation);
            });
        }

        private void MnuReinstate_OnClicked(object sender, EventArgs e)
        {
            // The menu item's CommandParameter must carry the cancelled entry; any other sender or
            // parameter is ignored.
            if (!((sender as Xamarin.Forms.MenuItem)?.CommandParameter is CancelledRecommendation cancelled)) return;
            dwellingMenu.Cancellations.Remove(cancelled);
            Task.Run(PerformCalculation);
        }

        public void OnResetDeletedRecommendationsClicked(object sender, EventArgs e)
        {
            // Reinstates every cancelled recommendation at once, then recalculates.
            dwellingMenu.Cancellations.Clear();
            Task.Run(PerformCalculation);
        }

        private void BtnRatings_OnClicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Needs currentResults from a finished calculation; ratings are rounded as in
                // ProcessResults.
                var graph = await alveTix.GetRatingsGraph(CurrentSurvey.General.Country,
                    Convert.ToInt32(currentResults.SAPRating), Convert.ToInt32(currentResults.PSAPRating));
                // A null reply or one without Success shows an error and opens no view.
                if (graph == null || !graph.Success)
                {
                    ProcessError("Unable to get the ratings graph");
                    return;
                }

                var ratingsView = new RatingsView(CurrentSurvey);
                ratingsView.SetImage(graph.Data);
                await Navigation.PushModalAsync(ratingsView);
            });
        }

        private void BtnSurveyNotes_OnClicked(object sender, EventArgs e)
        {
            SurveyFunctions.CreateSurveyNotes();
        }

        private void BtnViewWorkSheet_OnClicked(object sender, EventArgs e)
        {
            CreateWorksheet(false);
        }

        private void BtnViewWorkSheetPrices_OnClicked(object sender, EventArgs e)
        {
            CreateWorksheet(true);
        }

        private void CreateWorksheet(bool pcdfPrices)
        {
            // Without a connection, an error is shown and no worksheet request is sent.
            if (!SharedFunctions.IsOnline())
            {
                ProcessError("Unable to Connect to the Internet");
                return;
            }

            LoadingMessage = "Creating Worksheet...";
            // The worksheet is built from the last calculation PerformCalculation stored.
            var worksheet = new SAPWorksheetConversion().Convert(currentCalculation.Calculation);
            var details = new AdditionalDetails
            {
                Assessor = new AdditionalDetails.AssessorDetails
                {
                    FirstName = MelnemexService.Instance.myUserDetails.Firstname,
                    LastName = MelnemexService.Instance.myUserDetails.Lastname,
                    MelnemexNumber = MelnemexService.Instance.myUserDetails.MelnemexNumber
                },
                CalculationVersion = AdditionalDetails.CalculationType.SapCalculation,
                PcdfPrices = pcdfPrices,
                RdSapid = CurrentSurvey.General.RdSapID.ToString(),
                SoftwareCalculationEngine = "Xamarin RSAP",
                CalculationEngine = ""
            };

            // Subscribes before the call; GotWorksheet removes itself, so each request is handled
            // once on the shared client.
            reportService.ServiceClient.Create_SAP_ReportCompleted += GotWorksheet;
            reportService.ServiceClient.Create_SAP_ReportAsync(worksheet, details);
        }

        private void GotWorksheet(object sender, Create_SAP_ReportCompletedEventArgs e)
        {
            // Unsubscribes first, so this handler does not run again for later reports on the same
            // client.
            reportService.ServiceClient.Create_SAP_ReportCompleted -= GotWorksheet;
            Device.BeginInvokeOnMainThread(() =>
            {
                ScreenBusy = false;
                var errormessage = "";
                // Checks in order: a transport error, an empty result, then result text containing
                // "Error Message:". Otherwise the result is appended to Globals.DocumentUrl and
                // opened.
                if (e.Error != null) errormessage = e.Error.Message;
                else if (string.IsNullOrWhiteSpace(e.Result)) errormessage = "Nothing Returned";
                else if (e.Result.Contains("Error Message:")) errormessage = e.Result;

                if (!string.IsNullOrWhiteSpace(errormessage))
                    ProcessError(errormessage);
                else
                    Navigation.PushAsync(new RdPdfViewer(Globals.DocumentUrl + e.Result, false, CurrentSurvey, null, false, "", true));
            });
        }

        /// <summary>
        /// This button and the next call the same export with true and false; each result handles
        /// its own outcome through Handle(this).
        /// </summary>
        private async void BtnCsvExport_OnClicked(object sender, EventArgs e)
        {
            (await DependencyService.Get<ICsvExport>().ExportCsv(currentCalculation.Calculation, CurrentSurvey, true)).Handle(this);
        }

        private async void BtnCsvExport2_OnClicked(object sender, EventArgs e)
        {
            (await DependencyService.Get<ICsvExport>().ExportCsv(currentCalculation.Calculation, CurrentSurvey, false)).Handle(this);
        }

        /// <summary>
        /// Exports the Appendix Q data from the last calculation through a separate dependency
        /// service.
        /// </summary>
        private async void BtnCsvExportAppendixQData_OnClicked(object sender, EventArgs e)
        {
            (await DependencyService.Get<ICsvAppendixExport>().ExportCsv(currentCalculation.Calculation, CurrentSurvey)).Handle(this);
        }

        /// <summary>
        /// Saves the survey's XML: the lodged XML when it is lodged, else the draft XML the
        /// calculation service makes after the survey is saved online.
        /// </summary>
        private void checkToSaveXML()
        {
            if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success))
            {
                Actions.RemoveAction("Draft XML");
                SaveLodgedXMLLocally();
            }
            else
            {
                SaveOnline();
            }
        }

        /// <summary>
        /// Takes out of the draft XML the elements that name an IP (address) before it is saved.
        /// </summary>
        private void RemoveLandmarkIPsFromXML()
        {
            // The elements are matched on whole dash-separated parts of the local name:
            // "Landmark-IP-Address" or "IP" is removed, but "SHIPPING" is kept.
            Actions.RemoveAction("Draft XML");
            var doc = System.Xml.Linq.XDocument.Parse(currentXML);
            // ToList collects the matches before any is removed, so removing them does not disturb
            // the sequence being read.
            doc.Descendants().Where(el => el.Name.LocalName.Split('-').Contains("IP")).ToList()
                .ForEach(el => el.Remove());
            // XDocument.ToString leaves the declaration out, so it is put back in front; a null
            // declaration adds nothing.
            currentXML = doc.Declaration + doc.ToString();
            SaveXML();
        }

        /// <summary>
        /// The busy indicator is cleared before the platform export runs, and the XML is written as
        /// UTF-8 bytes.
        /// </summary>
        private async void SaveXML()
        {
            Actions.RemoveAction("Save XML");
            ScreenBusy = false;
            (await DependencyService.Get<IFileExport>().ExportXML(System.Text.Encoding.UTF8.GetBytes(currentXML))).Handle(this);
        }

        private void GetEPC()
        {
            Actions.RemoveAction("Get EPC Draft");
            ScreenBusy = false;
            // The lodgement request carries the current XML, so the viewer can lodge what it
            // shows.
            var request = LodgementService.Instance.GetRequest(LodgementSvc.AssessmentAssessmentType.EPC, CurrentSurvey.General.RdSapID);
            request.XML = currentXML;
            string draftHtml;
            try
            {
                // If the draft HTML cannot be built, the exception message is shown and no viewer
                // opens.
                draftHtml = DraftEpc.GetDraftEpc(currentXML);
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
                return;
            }
            Navigation.PushAsync(new RdPdfViewer("", true, CurrentSurvey, request, true, draftHtml));
        }

        private void GetEPR()
        {
            // EPR and RAR both start here; ProcessDraftEPR later picks the report by whether "Get
            // RAR Draft" is in Actions.
            CreateEPR();
        }

        /// <summary>
        /// The RAR goes with the EPR, so the EPR is made first.
        /// </summary>
        private void GetRAR()
        {
            CreateEPR();
        }

        /// <summary>
        /// Runs a fresh calculation on the calling thread with the current cancellations instead of
        /// reusing currentCalculation, converts it for the report service, and marks it as a draft.
        /// </summary>
        private void CreateEPR()
        {
            LoadingMessage = "Creating Report...";
            var calculation = new Function2012();
            var values = calculation.CalculateNow(CurrentSurvey, currentCancellations, true);
            EPR_Data epr = new EprConverter().Convert_ToOnline(CurrentSurvey, calculation, values);
            epr.Draft = true;

            // One-shot subscription; GotDraftEPR removes itself before handling the reply.
            reportService.ServiceClient.Create_EPRCompleted += GotDraftEPR;
            reportService.ServiceClient.Create_EPRAsync(epr, reportService.Transaction, reportService.Encript);
        }

        private void GotDraftEPR(object sender, Create_EPRCompletedEventArgs e)
        {
            reportService.ServiceClient.Create_EPRCompleted -= GotDraftEPR;
            Device.BeginInvokeOnMainThread(() => { ProcessDraftEPR(e); });
        }

        private void ProcessDraftEPR(Create_EPRCompletedEventArgs e)
        {
            string errormessage = "";
            // An error or an empty result stops both paths.
            if (e.Error != null) errormessage = e.Error.Message;
            else if (string.IsNullOrWhiteSpace(e.Result)) errormessage = "Nothing Returned";

            if (!string.IsNullOrWhiteSpace(errormessage))
            {
                ProcessError(errormessage);
                return;
            }

            // For a RAR, the EPR result goes into the PDF selection together with the XML, RRN and
            // RdSapID, and the RAR PDF is requested next.
            if (Actions.ActionsList.Contains("Get RAR Draft"))
            {
                var request = new PDFService.PDFRequest
                {
                    Selection = pdfService.GetPdfSelection(CurrentSurvey.General.Country, PDFService.AssessmentAssessmentType.RAR,
                        PDFService.AssessmentDataType.Draft, 1, currentXML, CurrentSurvey.General.RRN,
                        CurrentSurvey.General.RdSapID.ToString(), e.Result),
                    Security = pdfService.ServiceSecurity
                };
                pdfService.ServiceClient.PDFDownload1Completed += GotDraftRAR;
                pdfService.ServiceClient.PDFDownload1Async(request);
                return;
            }

            // For an EPR, the result is a document path opened under Globals.DocumentUrl.
            Actions.RemoveAction("Get EPR Draft");
            ScreenBusy = false;
            OpenDraft(Globals.DocumentUrl + e.Result, LodgementSvc.AssessmentAssessmentType.EPR);
        }

        private void GotDraftRAR(object sender, PDFService.PDFDownload1CompletedEventArgs e)
        {
            pdfService.ServiceClient.PDFDownload1Completed -= GotDraftRAR;
            Device.BeginInvokeOnMainThread(() => { ProcessDraftRAR(e); });
        }

        private void ProcessDraftRAR(PDFService.PDFDownload1CompletedEventArgs e)
        {
            string errormessage = "";
            // Checks in order: transport error, null result, the listed errors, then no PDF or an
            // empty link; for example, errors "A" and "B" give "A", a newline, "B", a newline.
            if (e.Error != null) errormessage = e.Error.Message;
            else if (e.Result == null) errormessage = "Nothing Returned";
            else if (e.Result.Errors.Count > 0)
                foreach (var error in e.Result.Errors) errormessage += error.ErrorText + Environment.NewLine;
            else if (!e.Result.PDFCreated || string.IsNullOrEmpty(e.Result.PDFLink)) errormessage = "Unknown Error Occured";

            if (!string.IsNullOrWhiteSpace(errormessage))
            {
                ProcessError(errormessage);
                return;
            }

            Actions.RemoveAction("Get RAR Draft");
            ScreenBusy = false;
            // The RAR opens from the returned PDF link as it stands, with no base URL.
            OpenDraft(e.Result.PDFLink, LodgementSvc.AssessmentAssessmentType.RAR);
        }

        /// <summary>
        /// Opens a draft report with the request that lodges it (with the draft XML).
        /// </summary>
        private void OpenDraft(string url, LodgementSvc.AssessmentAssessmentType type)
        {
            // The viewer gets a lodging request only while the survey is unlodged; it also carries
            // the current XML.
            var request = LodgementService.Instance.GetRequest(type, CurrentSurvey.General.RdSapID);
            request.XML = currentXML;
            Navigation.PushAsync(new RdPdfViewer(url, !SurveyFunctions.IsLodged(CurrentSurvey.Info.Success), CurrentSurvey, request));
        }
    }
}
