/*
 * Drives a tabbed page for editing a survey's property details. The constructor passes the survey
 * through the view model, fills the pickers with active items preselected from the survey,
 * restores the saved EPC answers, drops the EPC tab for non-EPC surveys and places photo controls
 * in two grids. Each handler writes its picker value back into the survey and then calls
 * ValidateScreen. The country value chooses which list of EPC reasons loads and which address
 * buttons are enabled. Actions holds a handler's name while that handler runs, and the name is
 * removed before the closing ValidateScreen call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.SurveyObjectEnums;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPropertyDetails : TabbedPage
    {
        //this is the current SAP that is being worked on
        private readonly Survey_Class CurrentSurvey;
        /// <summary>
        /// Looked up from MasterScreen in the constructor for the survey that SetupModel returned.
        /// </summary>
        private readonly DwellingMenu CurrentDwellingMenu;
        /// <summary>
        /// Becomes the page's BindingContext once the pickers have been filled.
        /// </summary>
        readonly PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// Each handler adds its own name on entry and removes it before the final ValidateScreen
        /// call, so only the handler that is running is listed.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        /// <summary>
        /// Starts true, is set false in OnDisappearing and set true again in OnAppearing.
        /// </summary>
        private bool Visible = true;
        private LocalData myLocalData = LocalData.Instance;

        public RdPropertyDetails(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("RdPropertyDetails");
            Actions.AddAction(".ctor");
            // CurrentSurvey is whatever SetupModel returns, while the four plan controls below
            // receive the constructor argument itself.
            CurrentSurvey = MyViewModel.SetupModel(currentSurvey);

            planUpControl.SetCurrentSurvey(currentSurvey);
            planUpControl1.SetCurrentSurvey(currentSurvey);
            planUpControl2.SetCurrentSurvey(currentSurvey);
            planUpControl3.SetCurrentSurvey(currentSurvey);
            // Needs CurrentSurvey to be set first, because each picker is preselected from values
            // held in the survey.
            PopulatePickers();
            // The stored extension count is used directly as the picker index, so a survey with 2
            // extensions selects item 2.
            PkrExtensions.SelectedIndex = CurrentSurvey.Age.NumberOfExtension;

            // The fireplace count is likewise used as the index, so 0 fireplaces selects the first
            // item.
            PkrFirePlaces.SelectedIndex = CurrentSurvey.General.FirePlacesCount;

            BindingContext = MyViewModel;

            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);


            LoadEpcQuestionsByCountry();
            // Passing false fills the reason list without forcing index 0. The list has to exist
            // before the saved reason index is applied below.
            LoadEpcQuestions(false);

            // Creates an empty answer set when none exists, so the reads just below cannot hit a
            // null.
            if (CurrentSurvey.EpcQuestions == null) CurrentSurvey.EpcQuestions = new Survey_Class.EpcQuestionsClass();
            ChkEpcQuestion1.IsToggled = CurrentSurvey.EpcQuestions.PreviousEpcCheck;
            CboEpcQuestions.SelectedIndex = CurrentSurvey.EpcQuestions.PreviousEpcReason;
            // The existence picker's index encodes two flags. It is 0 when no previous EPC check
            // was made, 1 when a previous EPC exists and 2 when it does not. For example, check
            // true with exists false gives 2.
            LoadEpcExistOptions();
            CboEpcExist.SelectedIndex = 0;
            if (CurrentSurvey.EpcQuestions.PreviousEpcCheck)
            {
                if (CurrentSurvey.EpcQuestions.PreviousEpcExists)
                {
                    CboEpcExist.SelectedIndex = 1;
                }
                else
                {
                    CboEpcExist.SelectedIndex = 2;
                }
            }

            // The constructor's entry is removed before validation runs, so ValidateScreen sees no
            // pending action.
            Actions.RemoveAction(".ctor");
            ValidateScreen(null, null);

            // Blocks inspection dates later than the moment the page was built.
            myInspectionDate.MaximumDate = DateTime.Now;

            // Only EPC surveys keep the EPC questions tab. The Any check means Remove runs only
            // when the tab is still a child of the page.
            if (CurrentSurvey.Info.SurveyType != (int)SurveyType.EPC)
                if (tpgMainPage.Children.Any(k => (object)k == PgeEpcQuestions)) tpgMainPage.Children.Remove(PgeEpcQuestions);
            // Each photo control goes to a fixed grid row and column. An empty tag means the
            // display name is also used for the saved file.
            CreatePhotoControl("Front Elevation", "", grdProperty, 1, 1);
            CreatePhotoControl("Rear Elevation", "", grdProperty, 2, 1);
            CreatePhotoControl("Side Elevation (for detached or semi only)", "Side Elevation", grdProperty, 3, 3);
            CreatePhotoControl("Electric Meter", "", grdProperty, 6, 3);
            CreatePhotoControl("Gas Meter", "", grdProperty, 7, 3);
            CreatePhotoControl("Additional 0", "", grdFlats, 2, 2);
        }

        /// <summary>
        /// creates and adds a photo control
        /// </summary>
        /// <param name="name">the name of the control definition</param>
        /// <param name="tag">the name that will be used for the file saved</param>
        /// <param name="parent">the page that it will be on</param>
        /// <param name="row">the page row</param>
        /// <param name="column">the page ocolumn</param>
        private void CreatePhotoControl(string name, string tag, Grid parent, int row, int column)
        {
            // Falls back to the name when no tag is given. For example, "Front Elevation" saves
            // under "Front Elevation", while the side photo saves under "Side Elevation".
            PhotoControl photo = new PhotoControl(CurrentSurvey, name,string.IsNullOrEmpty(tag) ? name : tag);
            Grid.SetRow(photo, row);
            Grid.SetColumn(photo, column);
            parent.Children.Add(photo);
        }

        private void LoadEpcQuestionsByCountry()
        {
        }

        /// <summary>
        /// loads the options for the EPC questions
        /// </summary>
        private void LoadEpcQuestions(bool reset)
        {
            //sound screen at intro
            if (CurrentSurvey.General.Country.Equals(0))
                return;

            // Country 0 returns above before this point, so the previous ItemsSource stays in
            // place. Countries 1 and 2 get 15 entries, 3 gets 14 and 4 gets 7. Any other value
            // leaves the list empty.
            List<string> Options = new List<string>();

            //EPC for England and Northern Ireland
            if (CurrentSurvey.General.Country.Equals(1) || CurrentSurvey.General.Country.Equals(2))
            {
                // Every branch starts with this prompt at index 0, so resetting to index 0 means
                // nothing is chosen. The saved reason is stored as an index, and the same index
                // reads differently between lists. For example, index 5 here is "has been marked
                // 'not for issue'", but in the Scotland list it is "has not been marked".
                Options.Add("Please Select...");
                Options.Add("EPC has expired");
                Options.Add("Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building");
                Options.Add("Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists");
                Options.Add("Duplicate EPC produced by systematic or human error");
                Options.Add("Replacement of an erroneous EPC where the original EPC has been marked 'not for issue'");
                Options.Add("Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'");
                Options.Add("Green Deal Advice Report: existing EPC pre-dates 1 April 2012");
                Options.Add("Green Deal Advice Report: previous EPC is inaccurate");
                Options.Add("Renewable Heat Incentive (RHI): existing EPC is more than 24 months old on the date of RHI application");
                Options.Add("Feed-In-Tariff: householder has chosen to undertake energy efficiency measures to improve the previous EPC rating before installing solar panels and applying for FITs");
                Options.Add("Rental purposes: existing EPC is more than 10 years old or is below an E rating");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the householder is eligible for Energy Company Obligation scheme measures");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of D to determine if the householder is eligible for Energy Company Obligation scheme innovation measures");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the social housing tenant is eligible for the Energy Company Obligation scheme First Time Central Heating measures");

            }

            //EPC for Scotland
            if (CurrentSurvey.General.Country.Equals(3))
            {
                Options.Add("Please Select...");
                Options.Add("EPC has expired");
                Options.Add("Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building");
                Options.Add("Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists");
                Options.Add("Duplicate EPC produced by systematic or human error");
                Options.Add("Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'");
                Options.Add("Green Deal Advice Report: existing EPC pre-dates 1 April 2012");
                Options.Add("Green Deal Advice Report: previous EPC is inaccurate");
                Options.Add("Renewable Heat Incentive (RHI): existing EPC is more than 24 months old on the date of RHI application");
                Options.Add("Feed-In-Tariff: householder has chosen to undertake energy efficiency measures to improve the previous EPC rating before installing solar panels and applying for FITs");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the householder is eligible for Energy Company Obligation scheme measures");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of D to determine if the householder is eligible for Energy Company Obligation scheme innovation measures");
                Options.Add("A valid EPC is required to demonstrate that the building has an EPC rating of E, F or G to determine if the social housing tenant is eligible for the Energy Company Obligation scheme First Time Central Heating measures");
                Options.Add("A valid EPC less than 12 weeks old is needed to support production of a Home Report for the marketed sale of the dwelling");

            }

            //EPC for Ireland
            if (CurrentSurvey.General.Country.Equals(4))
            {
                Options.Add("Please Select...");
                Options.Add("EPC has expired");
                Options.Add("Building fabric and/or services has changed since the last EPC assessment and a new EPC has been commissioned for that building");
                Options.Add("Assessor instructed to produce a new EPC upon request from building owner/tenant/landlord after confirming to the requestor that a valid EPC already exists");
                Options.Add("Duplicate EPC produced by systematic or human error");
                Options.Add("Replacement of an erroneous EPC where the original EPC has been marked 'not for issue'");
                Options.Add("Replacement of an erroneous EPC where the original EPC has not been marked 'not for issue'");
            }

            // Replaces the whole list. When reset is false, the current index is left as it was.
            CboEpcQuestions.ItemsSource = Options;
            if (reset) CboEpcQuestions.SelectedIndex = 0;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Cleared when another page covers this one, such as the pages pushed by the address
            // button.
            Visible = false;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Visible = true;
            // Validates again on return, so changes made on pushed pages show up here.
            ValidateScreen(null, null);
        }
        

        /// <summary>
        /// sets up the drop downs
        /// </summary>
        private void PopulatePickers()
        {
            // Each picker is filled with only the Active items of its source list and preselected
            // with the matching value stored in the survey.
            List<PickerObjectItem> Trans = SurveyPickers.TransactionTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrTransaction, Trans, CurrentSurvey.General.Transaction);

            List<PickerObjectItem> Tenure = SurveyPickers.TenureTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrTenure, Tenure, CurrentSurvey.General.Tenure);

            List<PickerObjectItem> Disc = SurveyPickers.RelatedPartyDisclosureCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrDisclosure, Disc, CurrentSurvey.General.RPD);

            List<PickerObjectItem> Clone = SurveyPickers.CloneTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrCloneType, Clone, CurrentSurvey.Info.CloningType);

            List<PickerObjectItem> BuildType = SurveyPickers.BuildingTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrPropertyType, BuildType, CurrentSurvey.General.PropertyType1);

            List<PickerObjectItem> PropType = SurveyPickers.PropertyTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrSubPropertyType, PropType, CurrentSurvey.General.PropertyType2);

            List<PickerObjectItem> Meter = HeatingPickers.Meters.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrElectricMeter, Meter, CurrentSurvey.OtherDetails.MeterType);

            List<PickerObjectItem> CountryType = SurveyPickers.CountryCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrCountry, CountryType, CurrentSurvey.General.Country);

            List<PickerObjectItem> LanguageType = SurveyPickers.EPCLanguageTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrLanguage, LanguageType, CurrentSurvey.General.EPCLanguage);

            List<PickerObjectItem> FloorPosition = FlatsPickers.FlatLevelTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrFloorPosition, FloorPosition, CurrentSurvey.Flat_Maisonette.Level);

            List<PickerObjectItem> FLoorNumber = FlatsPickers.FlatLocationTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrFloorNumber, FLoorNumber, CurrentSurvey.Flat_Maisonette.FlatLocation);

            List<PickerObjectItem> Corridor = FlatsPickers.HeatLossCorridorTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrFlatCorridor, Corridor, CurrentSurvey.Flat_Maisonette.HeatLossCorridor);
        }

        //lauches the address lookup page
        private void BtnUprn_OnClicked(object sender, EventArgs e)
        {
            // A failed permission check leaves the handler before it records an action or
            // navigates.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.UpdateAddress, this)) return;
            Actions.AddAction("BtnUprn_OnClicked");
            // PushAsync is not awaited, so the ValidateScreen call below runs at once. The result
            // of the address page is picked up by OnAppearing when the user comes back.
            Navigation.PushAsync(new AddressSearchByUprn(CurrentSurvey));
            Actions.RemoveAction("BtnUprn_OnClicked");
            ValidateScreen(null, null);
        }

        //changes the extenstions drop down
        private void PkrExtensions_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrExtensions_OnSelectedIndexChanged");
            // An index of -1 means no selection, and then the survey's extensions are left
            // unchanged.
            if (PkrExtensions.SelectedIndex != -1)
                SurveyFunctions.UpdateExtensions(CurrentSurvey, PkrExtensions.SelectedIndex);
            Actions.RemoveAction("PkrExtensions_OnSelectedIndexChanged");
            ValidateScreen(null, null);
        }

        /// <summary>
        /// sets the country
        /// </summary>
        private void PkrCountry_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrCountry_OnSelectedIndexChanged");
            //check for change from existing value
            int NewValue = PickerController.GetSelectedEnumValue(PkrCountry, SurveyPickers.CountryCodes);
            // Compared before the survey is updated, so Changed reflects the old value against the
            // new one.
            bool Changed = !CurrentSurvey.General.Country.Equals(NewValue);
            
            //update the value
            CurrentSurvey.General.Country = PickerController.GetSelectedEnumValue(PkrCountry, SurveyPickers.CountryCodes);
            // Validates once with the new country, then again at the end after the buttons and EPC
            // list are updated.
            ValidateScreen(null, null);

            //sound screen at intro
            if (PkrCountry.SelectedIndex > 0)
            {
                // Index 0 is treated as no country chosen, which disables both address buttons and
                // the language picker. The language picker is enabled only for country value 2.
                // For any other country it is reset to its first item.
                BtnUprn.IsEnabled = true;
                BtnAddressSearch.IsEnabled = true;
                PkrLanguage.IsEnabled = (CurrentSurvey.General.Country == 2);
                if (!PkrLanguage.IsEnabled) PkrLanguage.SelectedIndex = 0;
            }
            else
            {
                BtnUprn.IsEnabled = false;
                BtnAddressSearch.IsEnabled = false;
                PkrLanguage.IsEnabled = false;
            }

            Actions.RemoveAction("PkrCountry_OnSelectedIndexChanged");
            // The reason selection is reset to the prompt only when the country really changed, so
            // picking the same country again keeps the saved reason.
            LoadEpcQuestions(Changed);
            ValidateScreen(null, null);
        }

        /// <summary>
        /// updates the property type
        /// </summary>
        private void PkrPropertyType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPropertyType_OnSelectedIndexChanged");
            // Reads the enum value of the selected item rather than its index, because the list
            // holds only active items.
            CurrentSurvey.General.PropertyType1 = PickerController.GetSelectedEnumValue(PkrPropertyType, SurveyPickers.BuildingTypes);
            Actions.RemoveAction("PkrPropertyType_OnSelectedIndexChanged");
            
            // Building type values 3 and 4 show the flat details grid. Every other value hides it.
            if (CurrentSurvey.General.PropertyType1 == 3 || CurrentSurvey.General.PropertyType1 == 4)
            {
                GrdFlat.IsVisible = true;
            }
            else
            {
                GrdFlat.IsVisible = false;
            }

            // Runs after the grid visibility is set, so validation sees the current layout.
            ValidateScreen(null, null);
        }
    }
}
