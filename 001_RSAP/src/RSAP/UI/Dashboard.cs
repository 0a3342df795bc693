/*
 * Shows a tabbed dashboard for one survey: the survey passes through the page view model to the
 * plan and map controls, and the notes entry binds to Notes, which stores notes keyed by the
 * survey's RdSAP ID.
 */
using Rg.Plugins.Popup.Services;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls.Shared;
using SkiaSharp;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RSAP.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class Dashboard : TabbedPage
    {
        private Survey_Class _currentSurvey;

        public string Notes
        {
            // An ID of zero gives empty text without calling Globals.
            get => _currentSurvey.General.RdSapID.Equals(0) ? "" : Globals.GetNotes(_currentSurvey.General.RdSapID);
            set
            {
                Globals.SetNotes(_currentSurvey.General.RdSapID, value);
            }
        }

        PageViewModel _viewModel = new PageViewModel();

        public Dashboard(Survey_Class currentSurvey)
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Dashboard");
            // The survey returned by SetupModel, not the argument, is kept and shared with the
            // plan control.
            _currentSurvey = _viewModel.SetupModel(currentSurvey);
            planUpControl.SetCurrentSurvey(_currentSurvey);
            BindingContext = _viewModel;
            // Must come after the assignment above, because binding reads Notes, which
            // dereferences _currentSurvey.
            notes.BindingContext = this;
            logementStatus.Text = SurveyFunctions.GetLodgedText(currentSurvey.Info.Success);
            MapPageControl.Initialise(currentSurvey);
        }

        private void Entry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // With no RdSAP ID, each text change turns the entry off and shows why.
            if (_currentSurvey.General.RdSapID == 0)
            {
                notes.IsEnabled = false;
                notes.Placeholder = "An RdSAP ID is required to enter notes.";
            }
            else
            {
                notes.IsEnabled = true;
                notes.Placeholder = "";
            }
        }
    }
}
