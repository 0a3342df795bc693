/*
 * Code-behind for a notes page tied to one survey. The constructor prepares the survey through a
 * view model, binds the notes entry to this page's Notes property, and inserts a photo control at
 * the top of the image stack. Notes are read and written through Globals, keyed by the survey's
 * RdSapID, and text changes disable the entry while that ID is 0.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    public partial class RdHeating
    {
    }


    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdNotes
    {
        private RSAP.RdSAP.Survey_Class _currentSurvey;
        public string Notes
        {
            // With an RdSapID of 0 the getter returns an empty string without a lookup, while the
            // setter passes any ID through.
            get => _currentSurvey.General.RdSapID.Equals(0) ? "" : RSAP.Classes.Globals.GetNotes(_currentSurvey.General.RdSapID);
            set => RSAP.Classes.Globals.SetNotes(_currentSurvey.General.RdSapID, value);
        }
        private PageViewModel MyViewModel = new PageViewModel();

        public RdNotes(Survey_Class currentSurvey)
        {
            InitializeComponent();
            // The survey kept for Notes is the one SetupModel returns.
            _currentSurvey = MyViewModel.SetupModel(currentSurvey);
            BindingContext = MyViewModel;
            // The entry binds to the page rather than the view model, so it reaches Notes.
            txtNotes.BindingContext = this;
            planUpControl.SetCurrentSurvey(_currentSurvey);

            UI.RdSapPages.SubControls.PhotoControl PhotoControl0 = new RdSapPages.SubControls.PhotoControl(currentSurvey,
                    "Site Notes 1", "Site Notes 1");
                    ImageStack.Children.Insert(0, PhotoControl0);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();

        }

        protected override void OnAppearing() {
            base.OnAppearing();

        }

        private void Entry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The check runs on each text change, so the enabled state and placeholder update only
            // when a change event fires.
            if (_currentSurvey.General.RdSapID == 0)
            {
                txtNotes.IsEnabled = false;
                txtNotes.Placeholder = "An RdSAP ID is required to enter notes.";
            }
            else
            {
                txtNotes.IsEnabled = true;
                txtNotes.Placeholder = "Please enter site notes here...";
            }
        }
    }

}
