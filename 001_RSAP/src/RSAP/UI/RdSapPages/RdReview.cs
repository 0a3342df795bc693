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
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdReview : TabbedPage
    {
        public Survey_Class CurrentSurvey;
        private readonly UI.MenuControls.DwellingMenu dwellingMenu;

        private readonly CalcService newCalcService;
        private readonly GetPdfService pdfService;
        private readonly MelnemexService rdsapService;
        private readonly ReportService reportService;
        private readonly Services.AlveTix alveTix;
        private Button BtnCsvExport = new Button {IsVisible = false};
        private Button BtnCsvExport2 = new Button {IsVisible = false};
        private Button BtnCsvExportAppendixQ = new Button {IsVisible = false};
        private Button btnOsaButton = new Button {IsVisible = false};
        private Button BtnXMLDownload = new Button {IsVisible = false};
        private readonly XMLDownload xmlDownloadService;
        private string currentXML;
        private OSAController OSAController;
        private readonly ActionHistory Actions;

        private Function2012 currentCalculation;
        private EPCValues currentResults;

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

            InitializeComponent();
            Analytics.TrackEvent("RdReview");
            CurrentSurvey = currentSurvey;
            OSAController = new OSAController(currentSurvey);
            planUpControl.SetCurrentSurvey(currentSurvey);
            planUpControl1.SetCurrentSurvey(currentSurvey);
            planUpControl2.SetCurrentSurvey(currentSurvey);
            CheckForAddendums();

            StkAddenda.Children.Insert(0, new RdAddenda(currentSurvey));

            dwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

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

            if (CurrentSurvey != null
                && currentSurvey.Info.SurveyType == (int) SurveyObjectEnums.SurveyType.EPC
                && currentSurvey.Info.Success == 0)
            {
                BtnXMLDownload.IsVisible = false;
            }

            if (Device.RuntimePlatform != "UWP" && Device.RuntimePlatform != "WPF" &&
                Device.RuntimePlatform != "macOS") return;

            if (!SurveyFunctions.IsLodged(CurrentSurvey.Info.Success)) return;
            BtnXMLDownload.Text = "Save Lodged XML";
            BtnXMLDownload.IsVisible = true;
        }

        private async void OSAButton_OnClicked(object sender, EventArgs e)
        {
            //Will check the directory for files
            await OSAController.CheckDirectory(ReportFormat.Directory);
        }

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

            var update = CheckForSedbukMicroChp(CurrentSurvey.MainHeating[0]);
            update |= CheckForSedbukMicroChp(CurrentSurvey.MainHeating[1]);

            if (update) return;
            if (CurrentSurvey.Addendums.AddendumList.Contains(5)) CurrentSurvey.Addendums.AddendumList.Remove(5);
        }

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

        private async Task PerformCalculation()
        {
            try
            {
                Actions.AddAction("Calculation");
                LoadingMessage = "Calculating...";

                currentCalculation = new Function2012();
                currentResults = currentCalculation.CalculateNow(CurrentSurvey, currentCancellations, true);

                Device.BeginInvokeOnMainThread(() => { ProcessResults(currentResults); });
            }
            catch (Exception ex)
            {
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

            dwellingMenu.ValidationController.ValidateSurvey();
            dwellingMenu.UpdateUI();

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
                Task.Run(PerformCalculation);
            }

            if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success)) SharedFunctions.LockObject(Children.ToList());

            BtnRatings.IsEnabled = true;
            BtnViewWorkSheet.IsEnabled = true;
            BtnViewWorkSheetPrices.IsEnabled = true;
            BtnCsvExport.IsEnabled = true;
            BtnCsvExport2.IsEnabled = true;
            BtnCsvExportAppendixQ.IsEnabled = true;
            BtnSurveyNotes.IsEnabled = true;
            btnOsaButton.IsEnabled = true;
            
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

        private void ProcessResults(EPCValues results)
        {
            if (!double.IsNaN(results.SAPRating))
            {
                LblCurrSap.Text = MyRating(results.SAPRating) + results.SAPRating;
                LblPotenSap.Text = MyRating(results.PSAPRating) + results.PSAPRating;
                LblCurrEnv.Text = MyRating(results.EnRating) + results.EnRating;
                LblPotenEnv.Text = MyRating(results.PEnRating) + results.PEnRating;

                LblCurrSap.TextColor = ReturnColour(Convert.ToInt32(results.SAPRating));
                LblPotenSap.TextColor = ReturnColour(Convert.ToInt32(results.PSAPRating));
                LblCurrEnv.TextColor = ReturnCO2Colour(Convert.ToInt32(results.EnRating));
                LblPotenEnv.TextColor = ReturnCO2Colour(Convert.ToInt32(results.PEnRating));

                LstRecommendations.BindingContext = results.Recommendations;
                LstRecommendations.ItemsSource = results.Recommendations;
                BindCancelled();
                CheckAddendum(results.Recommendations);
                BtnXMLDownload.IsEnabled = true;
            }
            else
            {
                DisplayAlert("Calculation Error",
                    "Please note an error occured during the calculation, no results will be shown", "OK");
            }
        }

        private void CheckAddendum(List<Recommendation_Details> recommendations)
        {
            CurrentSurvey.Addendums.AddendumCavityFilled = false;
            CurrentSurvey.Addendums.AddendumSystemBuild = false;
            CurrentSurvey.Addendums.AddendumStoneWall = false;
            SwtAccess.IsEnabled = false;
            SwtExposure.IsEnabled = false;
            SwtNarrowCavity.IsEnabled = false;

            foreach (var rec in recommendations)
                if (rec.ID.Equals("B"))
                {
                    CurrentSurvey.Addendums.AddendumCavityFilled = true;
                    SwtAccess.IsEnabled = true;
                    SwtExposure.IsEnabled = true;
                    SwtNarrowCavity.IsEnabled = true;
                }

            for (var i = 0; i < CurrentSurvey.Age.NumberOfExtension; i++)
            {
                if (CurrentSurvey.Extensions[i].PropAge == 1 || CurrentSurvey.Extensions[i].PropAge == 2 ||
                    CurrentSurvey.Extensions[i].PropAge == 3 || CurrentSurvey.Extensions[i].PropAge == 4 ||
                    CurrentSurvey.Extensions[i].PropAge == 5 || CurrentSurvey.Extensions[i].PropAge == 6)
                {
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

            if (CurrentSurvey.Addendums.AddendumSystemBuild || CurrentSurvey.Addendums.AddendumStoneWall)
            {
                SwtAccess.IsEnabled = true;
                SwtExposure.IsEnabled = true;
            }

            if (!CurrentSurvey.Addendums.AddendumCavityFilled) CurrentSurvey.Addendums.AddendumNarrowCavity = false;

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
    }
}
