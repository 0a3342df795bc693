/*
 * Drives a page for picking an FGHRS product from the PCDF catalogue through linked fuel, brand,
 * model and qualifier pickers, storing the chosen ID and PV settings on the heating system.
 * SetupScreen must run first: it binds the view model, fills the pickers, may lock the presence
 * switch, restores a saved selection and adds a photo control. Each handler brackets its work with
 * ActionHistory entries. ValidateScreen, called after every change, does nothing while any entry
 * is open or while the page is hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation;
using RSAP.Classes;
using RSAP.MyEnums;
using static RSAP.MyEnums.Sap;
using static RSAP.PCDFData.PCDF;
using PCDF = RSAP.PCDFData.PCDF;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdFghr : Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Model returned by SetupModel; every handler writes to it, so none may run before
        /// SetupScreen.
        /// </summary>
        private Heating_Class HeatingSystem;
        private readonly PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// Names of handlers currently running; ValidateScreen skips while this holds any entry.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        private DwellingMenu CurrentDwellingMenu;
        /// <summary>
        /// Cleared in OnDisappearing and set in OnAppearing, so validation only runs while the page
        /// is shown.
        /// </summary>
        private bool Visible = true;
        /// <summary>
        /// Combined fuel code as a string, set by the fuel handler and used to filter brand, model
        /// and qualifier lookups; null until the fuel picker changes.
        /// </summary>
        private string SelectedFuel;
        private Survey_Class CurrentSurvey;

        #region Setup

        public RdFghr()
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdFghr");
        }

        public void SetupScreen(Heating_Class myHeatingSystem, DwellingMenu myDwellingMenu, Survey_Class currentSurvey)
        {
            // The open entry suppresses validation from selection events raised while pickers are
            // filled and restored, so a single ValidateScreen runs after RemoveAction.
            Actions.AddAction("SetupScreen");
            HeatingSystem = MyViewModel.SetupModel(myHeatingSystem);
            BindingContext = MyViewModel;

            CurrentDwellingMenu = myDwellingMenu;
            PopulatePickers();
            HasFghrs();
            // A stored index of zero or less means no saved product, so the pickers are left
            // empty.
            if (HeatingSystem.FGHRSIndexNum > 0)
                PopulateFghrs();
            // Must be set before CreatePhotoControl, which passes it to the PhotoControl.
            CurrentSurvey = currentSurvey;
            planUpControl.SetCurrentSurvey(currentSurvey);
            Actions.RemoveAction("SetupScreen");
            ValidateScreen();
            CreatePhotoControl("Additional 13", StkPhotoStack);
        }

        private void CreatePhotoControl(string name, Xamarin.Forms.StackLayout parent)
        {
            var photoControl = new PhotoControl(CurrentSurvey, name, name);
            parent.Children.Add(photoControl);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Visible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Visible = true;
            ValidateScreen();
        }

        private void PopulatePickers()
        {
            // Only gas and oil fuels are offered, by display text.
            List<string> fuelType = Sap.Instance.FuelList.Where(b => b.FuelType == HeatingEnums.FuelType.Gas || b.FuelType == HeatingEnums.FuelType.Oil).Select(b => b.Text).ToList();
            PickerController.SetPickerList(fuelType, PkrFuel);

            List<PickerObjectItem> pitchTypes = PVPickers.PitchTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrPvPitch, pitchTypes, HeatingSystem.FGHRPVPitch);

            List<PickerObjectItem> orientations = PVPickers.Orientations.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrPvOrientation, orientations, HeatingSystem.FGHRPVOrientation);

            List<PickerObjectItem> overshadingTypes = PVPickers.OvershadingTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrPvOvershading, overshadingTypes, HeatingSystem.FGHRPVOvershading);
        }

        private void PopulateFghrs()
        {
            // SEDBUKFull turns the stored number into the catalogue ID form; with no match the
            // pickers stay as they are.
            FGHRS selectedFghrs = PCDF.Instance.FGHRSs.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.FGHRSIndexNum.ToString()))).FirstOrDefault();
            if(selectedFghrs==null) return;

            // The record's ApplicableFuel is matched to FuelCode numerically; Convert.ToInt32
            // throws if it is not a number.
            string fuelType = Sap.Instance.FuelList.Where(b => (int)b.FuelCode == Convert.ToInt32(selectedFghrs.ApplicableFuel)).Select(b => b.Text).FirstOrDefault();
            // Order matters if SearchPicker changes the selection: the fuel handler refills
            // brands, the brand handler refills models, and so on, so each level is searched only
            // after its parent.
            PickerController.SearchPicker(PkrFuel, fuelType);

            PickerController.SearchPicker(PkrBrand, selectedFghrs.Brand);
            PickerController.SearchPicker(PkrModel, selectedFghrs.Model);
            PickerController.SearchPicker(PkrQualifier, selectedFghrs.Model_Qualifier);
        }

        private void HasFghrs()
        {
            // The check only applies when DataSource is 1 and SecondaryType is 0; in every other
            // case the switch is left untouched.
            if(HeatingSystem.DataSource!=1 || HeatingSystem.SecondaryType!=0)
                return;

            SEDBUK boiler = PCDF.Instance.Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
            if(boiler==null)
                return;

            // A boiler SubType of 1 forces the switch off and disables it, so no FGHRS can be
            // recorded.
            if(Convert.ToInt32(boiler.SubType) == 1)
            {
                SwtfghrsPresent.IsToggled = false;
                SwtfghrsPresent.IsEnabled = false;
            }
        }

        #endregion

        #region Switches 

        private void PkrFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrFuel_OnSelectedIndexChanged");
            // An unselected picker gives "-"; unless a fuel text is "-", FirstOrDefault then
            // returns code 0, which is passed to FuelCombined.
            string selectedFuel = PkrFuel.SelectedIndex == -1 ? "-" : PkrFuel.Items[PkrFuel.SelectedIndex];
            int selectedFuelCode = Sap.Instance.FuelList.Where(b => b.Text.Equals(selectedFuel)).Select(b=> (int)b.FuelCode).FirstOrDefault();
            // Kept as a string because ApplicableFuel is compared by string equality below.
            SelectedFuel = HeatingEnums.FuelCombined(selectedFuelCode).ToString();

            List<string> brand = PCDF.Instance.FGHRSs.Where(b => b.ApplicableFuel.Equals(SelectedFuel)).Select(b => b.Brand).Distinct().ToList();
            PickerController.SetPickerList(brand, PkrBrand);

            Actions.RemoveAction("PkrFuel_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrBrand_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrBrand_OnSelectedIndexChanged");
            string brandSelect = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];
            List<string> model = PCDF.Instance.FGHRSs.Where(b => b.ApplicableFuel.Equals(SelectedFuel) && b.Brand.Equals(brandSelect)).Select(b => b.Model).Distinct().ToList();
            PickerController.SetPickerList(model, PkrModel);

            Actions.RemoveAction("PkrBrand_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrModel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrModel_OnSelectedIndexChanged");
            // Brand is re-read from the picker rather than stored, so these filters always reflect
            // what is currently shown.
            string brandSelect = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];
            string modelSelect = PkrModel.SelectedIndex == -1 ? "-" : PkrModel.Items[PkrModel.SelectedIndex];
            List<string> qualifier = PCDF.Instance.FGHRSs.Where(b => b.ApplicableFuel.Equals(SelectedFuel) && b.Brand.Equals(brandSelect) && b.Model.Equals(modelSelect)).Select(b => b.Model_Qualifier).Distinct().ToList();
            PickerController.SetPickerList(qualifier, PkrQualifier);

            Actions.RemoveAction("PkrModel_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrQualifier_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrQualifier_OnSelectedIndexChanged");
            string brandSelect = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];
            string modelSelect = PkrModel.SelectedIndex == -1 ? "-" : PkrModel.Items[PkrModel.SelectedIndex];
            string qualifierSelect = PkrQualifier.SelectedIndex == -1 ? "-" : PkrQualifier.Items[PkrQualifier.SelectedIndex];

            // A "-" qualifier becomes an empty string so records with an empty Model_Qualifier
            // still match.
            if (qualifierSelect == "-") qualifierSelect = "";

            FGHRS fghr = PCDF.Instance.FGHRSs.Where(b => b.ApplicableFuel.Equals(SelectedFuel) && b.Brand.Equals(brandSelect) && b.Model.Equals(modelSelect) && b.Model_Qualifier.Equals(qualifierSelect)).FirstOrDefault();
            // With no matching record, the previous FGHRSIndexNum and PV flag are kept.
            if (fghr != null)
            {
                HeatingSystem.FGHRSIndexNum = Convert.ToInt32(fghr.ID);
                // The PV grid is shown only when the switch is on and the chosen record's
                // PhotovoltaicModule is "1".
                HeatingSystem.FGHRPVInclude = fghr.PhotovoltaicModule.Equals("1");
                GrdFghrsPv.IsVisible = SwtfghrsPresent.IsToggled && HeatingSystem.FGHRPVInclude;
            }

            Actions.RemoveAction("PkrQualifier_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrPvTiltFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvTiltFuel_OnSelectedIndexChanged");
            // Maps the picked item back to its stored value in PitchTypes.
            HeatingSystem.FGHRPVPitch = PickerController.GetSelectedEnumValue(PkrPvPitch, PVPickers.PitchTypes);
            Actions.RemoveAction("PkrPvTiltFuel_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrPvOrientation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvOrientation_OnSelectedIndexChanged");
            HeatingSystem.FGHRPVOrientation = PickerController.GetSelectedEnumValue(PkrPvOrientation, PVPickers.Orientations);
            Actions.RemoveAction("PkrPvOrientation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrPvOvershading_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvOvershading_OnSelectedIndexChanged");
            HeatingSystem.FGHRPVOvershading = PickerController.GetSelectedEnumValue(PkrPvOvershading, PVPickers.OvershadingTypes);
            Actions.RemoveAction("PkrPvOvershading_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void SwtfghrsPresent_OnToggled(object sender, Xamarin.Forms.ToggledEventArgs e)
        {
            Actions.AddAction("SwtfghrsPresent_OnToggled");
            // Same visibility rule as the qualifier handler, so toggling the switch off hides the
            // PV settings without clearing them.
            GrdFghrsPv.IsVisible = SwtfghrsPresent.IsToggled && HeatingSystem.FGHRPVInclude;
            Actions.RemoveAction("SwtfghrsPresent_OnToggled");
            ValidateScreen();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Optional sender and args let this also serve as an event handler.
        /// </summary>
        private void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible)
                return;

            // Any open entry means a handler is still running; that handler validates once it
            // finishes.
            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;

            // The Water section is validated and the menu refreshed before this page's FGHRS
            // results are shown in ValidationFGHRS.
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Water);
            CurrentDwellingMenu?.UpdateUI();

            // Title is reset on each validation pass.
            Title = "FGHR Systems";
            CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.FGHRS, ValidationFGHRS, this, "");
        }

        #endregion

    }
}
