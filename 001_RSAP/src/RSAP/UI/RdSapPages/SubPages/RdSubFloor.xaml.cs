/*
 * Shows and edits the floor details of one building part (main building or extension) of a
 * surveyed dwelling. The constructor prepares the view model, fills the pickers and adds a photo
 * control. After that, each picker or switch event writes the chosen code back to the extension
 * and calls ValidateScreen. ValidateScreen recalculates the floor U-value through AppendixS and
 * then refreshes the floor section's validation in the dwelling menu. The shared ActionHistory
 * list, the Visible flag and the menu's ValidationController together decide whether validation
 * actually runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;
using RSAP.Classes;
using RSAP.Pickers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using RSAP.UI.MenuControls;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.MyEnums;
using RSAP.UI.RdSapPages.SubControls;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubFloor : ContentPage
	{
		/// <summary>
		/// Becomes the page's BindingContext in the constructor, so XAML bindings read from it.
		/// </summary>
		private readonly PageViewModel MyViewModel = new PageViewModel();
        private RdSAP.Extension_Class CurrentExtension;
        /// <summary>
        /// Works as a busy marker: AddAction comes before a change and RemoveAction after it.
        /// ValidateScreen returns early while ActionsList still has entries, so validation is
        /// skipped during a change that is still in progress.
        /// </summary>
        private readonly Classes.ActionHistory Actions = new Classes.ActionHistory();
        /// <summary>
        /// Set by OnAppearing and OnDisappearing so that ValidateScreen does nothing while the page
        /// is off screen.
        /// </summary>
        private bool Visible = true;
        private MenuControls.DwellingMenu CurrentDwellingMenu;
        private RdSAP.Survey_Class CurrentSurvey;

        public RdSubFloor(RdSAP.Extension_Class myExt, MenuControls.DwellingMenu myDwellingMenu, RdSAP.Survey_Class currentSurvey) 
		{ 
			InitializeComponent();

            Analytics.TrackEvent("RdSubFloor");
            // Stays open until after the pickers are filled and the fields are set, so any
            // validation attempted during setup is skipped.
            Actions.AddAction();

            CurrentExtension = MyViewModel.SetupModel(myExt);
            // A blank identifier is treated as the main building, which also affects the title and
            // the photo-control choice below.
            if (string.IsNullOrWhiteSpace(CurrentExtension.Identifier))
                CurrentExtension.Identifier = "Main Building";

            LblExtension.Text = "Floor Details - " + CurrentExtension.Identifier;
            Title = CurrentExtension.Identifier;
            
            PopulatePickers(myDwellingMenu.CurrentDwelling.General.PropertyType1);

            BindingContext = MyViewModel;
            CurrentSurvey = currentSurvey;
            CurrentDwellingMenu = myDwellingMenu;

            // Validation is allowed from here on, and the explicit ValidateScreen call below runs
            // the first pass.
            Actions.RemoveAction();

            planUpControl.SetCurrentSurvey(currentSurvey);

            ValidateScreen();

            // Each building part gets its own photo slot. For example, "Extension 2" or "2" adds
            // the "Additional 4" control at row 1, column 2 of GrdAllOthers. An identifier that
            // matches no case adds no photo control.
            switch (CurrentExtension.Identifier)
            {
                case "Main Building":
                case "0":
                    CreatePhotoControl("Additional 2", 1, 2);
                    break;
                case "Extension 1":
                case "1":
                    CreatePhotoControl("Additional 3", 1, 2);
                    break;
                case "Extension 2":
                case "2":
                    CreatePhotoControl("Additional 4", 1, 2);
                    break;
                case "Extension 3":
                case "3":
                    CreatePhotoControl("Additional 5", 1, 2);
                    break;
                case "Extension 4":
                case "4":
                    CreatePhotoControl("Additional 6", 1, 2);
                    break;
            }
        }

        /// <summary>
        /// The name is passed as both string arguments. The control goes into GrdAllOthers, so it
        /// is hidden along with that grid for the floor types that hide it.
        /// </summary>
        private void CreatePhotoControl(string name, int row, int column)
        {
            PhotoControl photoControl = new PhotoControl(CurrentSurvey, name, name);

            Grid.SetRow(photoControl, row);
            Grid.SetColumn(photoControl, column);

            GrdAllOthers.Children.Add(photoControl);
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
        }

		/// <summary>
		/// A buildingType of 5 keeps only items whose Category contains "ParkHome". Any other value
		/// keeps only items without that category. Inactive items are left out in both cases. The
		/// extension's stored codes are passed in as the current selections.
		/// </summary>
		void PopulatePickers(int buildingType)
        {
            List<PickerObjectItem> lowestFloors, floorConstructions;

            if (buildingType != 5)
            {
                lowestFloors = FloorsPickers.LowestFloorTypes.Where(b => !b.Category.Contains("ParkHome") && b.Active).ToList();
                floorConstructions = FloorsPickers.FloorConstructionCodes.Where(b => !b.Category.Contains("ParkHome") && b.Active).ToList();
            }
            else
            {
                lowestFloors = FloorsPickers.LowestFloorTypes.Where(b => b.Category.Contains("ParkHome") && b.Active).ToList();
                floorConstructions = FloorsPickers.FloorConstructionCodes.Where(b => b.Category.Contains("ParkHome") && b.Active).ToList();
            }

            PickerController.SetupPicker(PkrFloorType, lowestFloors, CurrentExtension.LowestFloor);
            PickerController.SetupPicker(PkrFloorConstruction, floorConstructions, CurrentExtension.FloorConstruction);

            var floorInsulations = FloorsPickers.FloorInsulationCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrFloorInsulation, floorInsulations, CurrentExtension.FloorInsulation);


            var insulationThicknesses = FloorsPickers.FloorInsulationThicknessCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrFloorInstulationThickness, insulationThicknesses, CurrentExtension.FloorInsulationThickness);
        }

        #region UI Events

        private void PkrFloorType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no value to store.
            if (((Picker)sender).SelectedIndex == -1)
                return;

            Actions.AddAction();
            CurrentExtension.LowestFloor = PickerController.GetSelectedEnumValue(PkrFloorType, FloorsPickers.LowestFloorTypes);

            // no floor heat loss above a partially heated space or a dwelling (as EPCValidation)
            if (CurrentExtension.LowestFloor == (int)FloorsEnums.LowestFloorType.Semi_exposed_upper_floor_to_partially_heated_space ||
                CurrentExtension.LowestFloor == (int)FloorsEnums.LowestFloorType.Other_flat_below ||
                CurrentExtension.LowestFloor == (int)FloorsEnums.LowestFloorType.Same_dwelling_below)
            {
                // For these three lowest-floor types, the grid holding the other floor inputs and
                // the photo control is hidden.
                GrdAllOthers.IsVisible = false;
            }
            else
            {
                GrdAllOthers.IsVisible = true;
            }

            Actions.RemoveAction();

            ValidateScreen();
        }

        private void PkrFloorConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1)
                return;

            Actions.AddAction();
            CurrentExtension.FloorConstruction = PickerController.GetSelectedEnumValue(PkrFloorConstruction, FloorsPickers.FloorConstructionCodes);
            Actions.RemoveAction();

            ValidateScreen();
        }

        private void PkrFloorInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1)
                return;

            Actions.AddAction();
            CurrentExtension.FloorInsulation = PickerController.GetSelectedEnumValue(PkrFloorInsulation, FloorsPickers.FloorInsulationCodes);

            // The thickness picker is enabled only when the insulation is Retro_fitted and the
            // U-value-known switch is off. The same expression is used in
            // SwtUValueKnown_OnToggled, so the two must be kept in step.
            PkrFloorInstulationThickness.IsEnabled = CurrentExtension.FloorInsulation == (int)FloorsEnums.FloorInsulationCode.Retro_fitted && !SwtUValueKnown.IsToggled;
            Actions.RemoveAction();

            ValidateScreen();
        }

        private void PkrFloorInstulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1)
                return;

            Actions.AddAction();
            CurrentExtension.FloorInsulationThickness = PickerController.GetSelectedEnumValue(PkrFloorInstulationThickness,FloorsPickers.FloorInsulationThicknessCodes);
            Actions.RemoveAction();

            ValidateScreen();
        }

        private void SwtUValueKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction();
            PkrFloorInstulationThickness.IsEnabled = CurrentExtension.FloorInsulation == (int)FloorsEnums.FloorInsulationCode.Retro_fitted && !SwtUValueKnown.IsToggled;
            Actions.RemoveAction();
            
            ValidateScreen();
        }
        #endregion

        #region Validation and PageState
        private void BtnCopy_Clicked(object sender, System.EventArgs e)
        {
            SurveyFunctions.CopyFloor(CurrentExtension);
        }

        private void BtnPaste_Clicked(object sender, System.EventArgs e)
        {
            SurveyFunctions.PasteFloor(CurrentExtension);
            // Refills the pickers from the pasted values on the extension, so the screen shows
            // what was pasted.
            PopulatePickers(CurrentDwellingMenu.CurrentDwelling.General.PropertyType1);
        }

        /// <summary>
        /// The optional sender and EventArgs parameters let this method be attached directly as an
        /// event handler. It does nothing when the page is hidden, when a change is still pending
        /// in Actions, or when the menu has no ValidationController.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible)
                return;

            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;

            // The U-value is recalculated before ValidateSection runs, so validation sees the
            // current result.
            GetCalculatedValues();

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationParents.Floor);
            CurrentDwellingMenu?.UpdateUI();

            Title = CurrentExtension.Identifier;
            // Uses the extension identifier to show the floor messages for this building part on
            // ValidationBasic.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationParents.Floor, CurrentExtension.Identifier, ValidationBasic, this);
        }

        private void GetCalculatedValues()
        {
            // The extension is identified by its position in the dwelling's Extensions list, for
            // example 0 when it is the first entry.
            Data.AppendixS.Instance.CalculateFloorUValue(CurrentDwellingMenu.CurrentDwelling, CurrentDwellingMenu.CurrentDwelling.Extensions.IndexOf(CurrentExtension));
        }
        #endregion
    }
}
