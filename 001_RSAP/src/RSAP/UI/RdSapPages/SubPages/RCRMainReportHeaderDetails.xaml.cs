/*
 * Shows and edits a survey's report header details on a tabbed page: assessor name, survey date,
 * country, address search and TrustMark licence number. The constructor fills the controls, finds
 * the survey's dwelling menu and subscribes to the survey's General PropertyChanged, so each
 * general change reinitialises the map control and revalidates. Every edit path ends in
 * ValidateScreen, which does nothing while the Actions history holds an entry. Handlers therefore
 * add an action before changing state and remove it before validating. The focus handlers offer to
 * copy the assessor's stored licence number into the survey, or to store the survey's number.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Pickers;
using RSAP.UI.MenuControls;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.UI.RdSapPages.SubControls;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRMainReportHeaderDetails : TabbedPage
    {
        /// <summary>
        /// Works as a reentrancy guard: while it holds any entry, ValidateScreen returns at once.
        /// </summary>
        readonly ActionHistory Actions;

        private DwellingMenu CurrentDwellingMenu;

        public Survey_Class CurrentSurvey { get; set; }
        public string MelnemexNumber { get; set; }

        public TextAlignment LeftColumnTextAllign => TextAlignment.Start;

        public LayoutOptions LeftColumnControlAlignment => LayoutOptions.Start;

        public RCRMainReportHeaderDetails(Survey_Class survey)
        {
            Actions = new ActionHistory();
            InitializeComponent();
            Analytics.TrackEvent("RCRMainReportHeaderDetails");
            // The page's own name is held while Title is set, so a ValidateScreen call in that
            // window returns early.
            Actions.AddAction(nameof(RCRMainReportHeaderDetails));
            Title = "Details";
            Actions.RemoveAction(nameof(RCRMainReportHeaderDetails));
            CurrentSurvey = survey;
            // IsAddressSearchEnabled reads CurrentSurvey, so it is raised again once the survey is
            // assigned.
            OnPropertyChanged("IsAddressSearchEnabled");
            MelnemexNumber = LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber;
            if (CurrentSurvey.Info.Assessor != null)
                txtAssessorName.Text = CurrentSurvey.Info.Assessor.AssessorFN + " " + CurrentSurvey.Info.Assessor.AssessorLN;
            BindingContext = this;
            DPSurvey.MaximumDate = DateTime.Now;
            PickerController.SetupPicker(PkrCountry, SurveyPickers.CountryCodes, CurrentSurvey.General.Country);
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
            // OnAppearing removes this handler before adding it again, so this subscription is not
            // doubled.
            CurrentSurvey.General.PropertyChanged += General_PropertyChanged;
            MapPageControl.Initialise(CurrentSurvey);
            AskedToLoadLicence = false;
            ValidateScreen();
        }

        private void General_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            MapPageControl.Initialise(CurrentSurvey);
            ValidateScreen();
        }
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            // Skips validation while any handler is mid-update.
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // A lodged dwelling has all child pages locked before validation runs.
            if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
                SharedFunctions.LockObject(Children.ToList());
            CurrentDwellingMenu.ValidationController.ValidateSection(ValidationItems.RCRHeaderDetails);
            CurrentDwellingMenu.UpdateUI();
            PgeRCRHeader.Title = "Details";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.RCRHeaderDetails, ValidationRCRMainReportHeaderDetails,
                PgeRCRHeader, "");
        }
        private void PkrCountry_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so Country is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            // Any validation raised by the Country assignment is suppressed, so ValidateScreen
            // runs once, after the action is removed.
            Actions.AddAction(nameof(PkrCountry_OnSelectedIndexChanged));
            CurrentSurvey.General.Country = PickerController.GetSelectedEnumValue(PkrCountry, SurveyPickers.CountryCodes);
            OnPropertyChanged("IsAddressSearchEnabled");
            Actions.RemoveAction(nameof(PkrCountry_OnSelectedIndexChanged));
            ValidateScreen();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Removing first keeps a single subscription even though the constructor already
            // subscribed.
            CurrentSurvey.General.PropertyChanged -= General_PropertyChanged;
            CurrentSurvey.General.PropertyChanged += General_PropertyChanged;
            // Refreshes the map and validation each time the page is shown.
            General_PropertyChanged(this, null);
        }

        protected override void OnDisappearing()
        {
            CurrentSurvey.General.PropertyChanged -= General_PropertyChanged;
            base.OnDisappearing();
        }

        private void BtnAddressSearch_OnClicked(object sender, EventArgs e)
        {
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.UpdateAddress, this)) return;
            Actions.AddAction(nameof(BtnAddressSearch_OnClicked));
            Navigation.PushAsync(new AddressSearch(CurrentSurvey));
            Actions.RemoveAction(nameof(BtnAddressSearch_OnClicked));
        }

        /// <summary>
        /// Address search needs a Country value above zero.
        /// </summary>
        public bool IsAddressSearchEnabled => CurrentSurvey.General.Country > 0;

        /// <summary>
        /// Each flag stops a prompt from repeating.
        /// </summary>
        bool AskedToSaveLicence;
        bool AskedToLoadLicence;

        private async void TxtTrustmark_OnFocused(object sender, FocusEventArgs e)
        {
            // Resetting here lets the save prompt appear again after each new focus.
            AskedToSaveLicence = false;
            // Returns when a prompt was already shown or the survey has a number, except when that
            // number is "0". For example, a survey number of "0" passes on to the load prompt even
            // if it was asked before.
            if ((AskedToLoadLicence || !string.IsNullOrEmpty(CurrentSurvey.RetrofitData.TrustmarkLicenseNumber)) && CurrentSurvey.RetrofitData.TrustmarkLicenseNumber != "0") return;
            if (!string.IsNullOrEmpty(LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber))
            {
                // Set before the dialog is awaited, so later focuses skip this prompt whatever the
                // answer.
                AskedToLoadLicence = true;
                bool result = false;
                result = await DisplayAlert("", "Do you want to populate with your saved TrustMark Assessor Licence Number?", "Yes", "No");
                if (result)
                    CurrentSurvey.RetrofitData.TrustmarkLicenseNumber = LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber;
            }
        }

        private async void TxtTrustmark_OnUnfocused(object sender, FocusEventArgs e)
        {
            // Asks only when nothing is stored yet and the survey holds a number other than "0",
            // at most once per focus.
            if (!AskedToSaveLicence &&
                LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber != CurrentSurvey.RetrofitData.TrustmarkLicenseNumber &&
                string.IsNullOrEmpty(LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber) && (
                    !string.IsNullOrEmpty(CurrentSurvey.RetrofitData.TrustmarkLicenseNumber) && CurrentSurvey.RetrofitData.TrustmarkLicenseNumber != "0") )
            {
                bool result = false;
                result = await DisplayAlert("", "Do you want to save this as your TrustMark Assessor Licence Number?", "Yes", "No");
                if (result)
                    LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber = CurrentSurvey.RetrofitData.TrustmarkLicenseNumber ;
                // Marked asked whether the answer is yes or no.
                AskedToSaveLicence = true;
            }
            // Each time the field loses focus, validation runs, whether or not a prompt was shown.
            ValidateScreen();
        }
    }
}
