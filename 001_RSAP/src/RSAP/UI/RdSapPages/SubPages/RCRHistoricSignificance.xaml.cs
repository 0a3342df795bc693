/*
 * Shows a dwelling's historic-significance retrofit questions as a vertical stack of sub-controls
 * and re-validates the screen whenever that data changes. The constructor resolves the dwelling
 * through the master screen's dwelling menu, prepares the view model, builds the form and then
 * runs a first validation. The PropertyChanged subscription on the historical-significance data is
 * attached while the page is showing and detached when it is hidden, so edits trigger
 * ValidateScreen only while the page is visible.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.MyEnums;
using RSAP.RdSAP;
using System;
using RSAP.Classes;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.MenuControls;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRHistoricSignificance : ContentPage
    {
        /// <summary>
        /// While this list holds any entry, ValidateScreen returns at once; the constructor adds
        /// ".ctor" so that building the form cannot start validation part-way through.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        Survey_Class CurrentSurvey;
        DwellingMenu CurrentDwellingMenu;
        PageViewModel MyViewModel = new PageViewModel();
        public RCRHistoricSignificance(Survey_Class survey)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RCRHistoricSignificance");
            Actions.AddAction(".ctor");
            Title = RetrofitStrings.HistoricalSignificance;

            // The survey passed in is only used to find its dwelling menu; the page then works on
            // that menu's CurrentDwelling, replaced again by whatever SetupModel returns.
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(survey);
            CurrentSurvey = CurrentDwellingMenu.CurrentDwelling;
            //setup control view models
            CurrentSurvey = MyViewModel.SetupModel(CurrentSurvey);
            //bind to view model
            BindingContext = MyViewModel;
            //build form
            BuildForm();
            // Must come before ValidateScreen, otherwise the guard would skip this first
            // validation.
            Actions.RemoveAction(".ctor");
            ValidateScreen();
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged += HistoricalSignificance_PropertyChanged;

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Removing before adding keeps exactly one handler attached, since the constructor has
            // already subscribed; without it the first appearance would validate twice per change.
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged -= HistoricalSignificance_PropertyChanged;
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged += HistoricalSignificance_PropertyChanged;
            // Queued on the main thread rather than run inline, so the UI update happens after
            // OnAppearing returns.
            Device.BeginInvokeOnMainThread(() => {
                ValidateScreen();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged -= HistoricalSignificance_PropertyChanged;
        }

        private void HistoricalSignificance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ValidateScreen();
        }


        /// <summary>
        /// The call order sets the order the sections appear on screen; all of them share the same
        /// survey and column width.
        /// </summary>
        private void BuildForm()
        {
            AddSubControl(new HSYearBuilt(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSLocalRecognition(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSBuiltForm(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSSetting(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSRoof(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSWalls(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSWindows(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSInternalFeatures(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSAlterations(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSEnhancements(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new HSNotes(CurrentSurvey, MyViewModel.ColumnWidth));
        }

        private void AddSubControl(RetrofitSubControl control)
        {
            StkControls.Children.Add(control);
        }
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // Validates the RCRMain section, refreshes the dwelling menu, then shows the
            // RCRHistorical messages in this page's validation area.
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.RCRMain);
            CurrentDwellingMenu?.UpdateUI();
            //set the title
            Title = RetrofitStrings.HistoricalSignificance;
            //show the validation messages for this screen
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.RCRHistorical, ValidationRCRHistoricSignificance, PgeRCRHistoricSignificance, "");
        }
    }
}
