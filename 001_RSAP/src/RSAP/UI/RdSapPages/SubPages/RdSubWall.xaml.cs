/*
 * Shows and edits the wall details of one building part (main building or an extension) within a
 * dwelling survey. The constructor builds a view model around the extension, fills the
 * construction and party wall pickers, and adds photo controls. Each picker or switch handler
 * writes its choice into CurrentExtension, then refreshes the pickers that depend on it:
 * construction drives the insulation options, and insulation plus the U-value switch drive the
 * thickness picker. Every handler ends in ValidateScreen. That method recalculates wall values,
 * sets whether dry lining can be chosen, and shows errors through the dwelling menu's validation
 * controller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.RdSAP;
using RSAP.Pickers;
using RSAP.UI.Controls;
using RSAP.Classes;
using RSAP.Data;
using RSAP.MyEnums;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubWall : ContentPage
    {
        /// <summary>
        /// The extension returned by MyViewModel.SetupModel, not the one passed in; all handlers
        /// read and write this instance.
        /// </summary>
        private Extension_Class CurrentExtension;
        private PageViewModel MyViewModel = new PageViewModel();

        /// <summary>
        /// Holds the names of steps in progress; ValidateScreen does nothing while any are listed,
        /// so each handler brackets its work with AddAction/RemoveAction.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        /// <summary>
        /// Tracks whether the page is on screen; ValidateScreen returns early when it is false.
        /// </summary>
        private bool Visible = true;
        private DwellingMenu CurrentDwellingMenu;

        private Survey_Class CurrentSurvey;

        public RdSubWall(Extension_Class myExt, DwellingMenu myDwellingMenu, Survey_Class currentSurvey)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdSubWall");
            
            // The ".ctor" entry blocks validation while pickers are filled below. It is removed
            // only after CurrentDwellingMenu and CurrentSurvey are set.
            Actions.AddAction(".ctor");
            
            CurrentExtension = MyViewModel.SetupModel(myExt);

            // An empty or blank identifier is treated as the main building, and that name then
            // feeds the labels, title, photo tags and validation lookups.
            if (string.IsNullOrWhiteSpace(CurrentExtension.Identifier)) CurrentExtension.Identifier = "Main Building";
            LblExtension.Text = "Wall Details - " + CurrentExtension.Identifier;
            Title = CurrentExtension.Identifier;
            var pType = myDwellingMenu.CurrentDwelling.General.PropertyType1;
            // The picker filter uses PropertyType1 from the dwelling menu, while the party wall
            // lock below reads PropertyType2 from the survey.
            PopulatePickers(pType);
            
            // When PropertyType2 is 1, the party wall picker is locked to a fixed entry so the
            // surveyor cannot change it.
            if (currentSurvey.General.PropertyType2 == 1)
            {
                PkrWallPartyConstruction.IsEnabled = false;
                PkrWallPartyConstruction.SelectedIndex = 4;
            }
            
            BindingContext = MyViewModel;
            
            // The sheltered switch is enabled or disabled only when an alternative wall exists and
            // the property type is 3 or 4. In every other case it keeps its XAML state.
            if (CurrentExtension.AltPresent && (pType == 3 || pType == 4))
            {
                SwtAltWallSheltered.IsEnabled = myDwellingMenu.CurrentDwelling.Flat_Maisonette.HeatLossCorridor == 3;
            }
            
            CurrentDwellingMenu = myDwellingMenu;
            CurrentSurvey = currentSurvey;
            // A GUID is given to the survey before the plan control and photo controls receive it.
            if (string.IsNullOrEmpty(CurrentSurvey.Info.GUID))
            {
                CurrentSurvey.Info.GUID = Guid.NewGuid().ToString();
            }

            planUpControl.SetCurrentSurvey(CurrentSurvey);
            Actions.RemoveAction(".ctor");
            
            // This first validation runs once the ".ctor" entry is cleared and the menu is set, so
            // the guards in ValidateScreen let it through.
            ValidateScreen();

            // Builds a short tag id for the photos: "Extension 2" becomes "2" and "Main Building"
            // becomes "0", so a tag reads "Wall Thickness 0". The display name keeps the full
            // identifier.
            var ident = CurrentExtension.Identifier.Replace("Extension ", "").Replace("Main Building", "0");

            CreatePhotoControl("Wall Thickness " + CurrentExtension.Identifier, "Wall Thickness " + ident, grdWallDetails, 2, 2);
            CreatePhotoControl("Wall Insulation " + CurrentExtension.Identifier, "Wall Insulation " + ident, grdWallDetails, 3, 2);
            CreatePhotoControl("Party Wall Construction " + CurrentExtension.Identifier, "Party Wall Construction " + ident, grdWallDetails, 8, 2);
            CreatePhotoControl("Alternative Wall Thickness " + CurrentExtension.Identifier, "Alternative Wall Thickness " + ident, GrdAlternative, 3, 2);
        }

        /// <summary>
        /// Places a photo control for the current survey at the given grid cell. It must run after
        /// CurrentSurvey is assigned.
        /// </summary>
        private void CreatePhotoControl(string name, string tag, Grid parent, int row, int column)
        {
            var photo = new PhotoControl(CurrentSurvey, name, tag);
            Grid.SetRow(photo, row);
            Grid.SetColumn(photo, column);
            parent.Children.Add(photo);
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
        /// Property type 5 picks the park home construction list. Both the main and alternative
        /// construction pickers are filled, along with the party wall picker. Insulation pickers
        /// are filled only later, by the construction handlers.
        /// </summary>
        private void PopulatePickers(int buildingType)
        {
            SetupWallConstruction(false, buildingType == 5);
            SetupWallConstruction(true, buildingType == 5);
            SetupPartyWallConstruction();
        }

        /// <summary>
        /// Splits the active construction codes by whether their category contains "Park". A park
        /// home sees only those entries and any other building sees only the rest. The stored value
        /// is passed so the picker can show the current choice.
        /// </summary>
        private void SetupWallConstruction(bool altWall, bool isParkHome)
        {
            var value = altWall ? CurrentExtension.AltWallConstruction : CurrentExtension.WallConstruction;
            var picker = altWall ? PkrAltWallConstruction : PkrWallConstruction;
            List<PickerObjectItem> options;
            if (!isParkHome)
                options = WallsPickers.WallConstructionCodes.Where(b => !b.Category.Contains("Park") && b.Active).ToList();
            else
                options = WallsPickers.WallConstructionCodes.Where(b => b.Category.Contains("Park") && b.Active).ToList();
            
            PickerController.SetupPicker(picker, options, value);
        }

        /// <summary>
        /// The option list depends on the stored construction. Only code 4 offers every active
        /// insulation code; any other construction drops categories containing "cavity". The
        /// construction handler must store its value before calling this.
        /// </summary>
        private void SetupWallInsulation(bool altWall)
        {
            var wallType = altWall ? CurrentExtension.AltWallConstruction : CurrentExtension.WallConstruction;
            var value = altWall ? CurrentExtension.AltWallInsulationType : CurrentExtension.WallInsulation;
            var picker = altWall ? PkrAltWallInsulation : PkrWallInsulation;
            List<PickerObjectItem> options;
            if (wallType == 4)
                options = WallsPickers.WallInsulationCodes.Where(b => b.Active).ToList();
            else
                options = WallsPickers.WallInsulationCodes.Where(b => !b.Category.Contains("cavity") && b.Active)
                    .ToList();
            PickerController.SetupPicker(picker, options, value);
        }

        /// <summary>
        /// Reads picker.IsEnabled to choose the list, so WallInsulationThicknessIsEnabled must run
        /// first. An enabled picker gets the active thickness codes; a disabled one gets only codes
        /// whose category contains "Disabled".
        /// </summary>
        private void SetupWallInsulationThickness(bool altWall)
        {
            var value = altWall ? CurrentExtension.AltWallInsulationThickness : CurrentExtension.WallInsulationThickness;
            var picker = altWall ? PkrAltWallInsulationThickness : PkrWallInsulationThickness;
            List<PickerObjectItem> options;
            if (picker.IsEnabled)
                options = WallsPickers.WallInsulationThicknessCodes.Where(b => b.Active).ToList();
            else
                options = WallsPickers.WallInsulationThicknessCodes.Where(b => b.Category.Contains("Disabled")).ToList();
            PickerController.SetupPicker(picker, options, value);
        }

        /// <summary>
        /// Thickness is enabled only for insulation types 1, 3, 6 or 7 when the U-value is not
        /// known. For example, insulation 3 with no known U-value enables it, while insulation 2,
        /// or a known U-value, disables it.
        /// </summary>
        private void WallInsulationThicknessIsEnabled(bool altWall)
        {
            var valuesToEnable = new List<int>()
            {
                1,
                3,
                6,
                7
            };
            var value = altWall ? CurrentExtension.AltWallInsulationType : CurrentExtension.WallInsulation;
            var uValueKnown = altWall ? CurrentExtension.AltWallUValueKnown : CurrentExtension.WallUValueKnown;

            var picker = altWall ? PkrAltWallInsulationThickness : PkrWallInsulationThickness;

            picker.IsEnabled = valuesToEnable.Contains(value) && !uValueKnown;
        }

        /// <summary>
        /// Fills the party wall picker from active codes, showing the extension's stored value.
        /// </summary>
        private void SetupPartyWallConstruction()
        {
            var options = WallsPickers.PartyWallConstructionCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrWallPartyConstruction, options,
                CurrentExtension.PartyWallConstruction);
            var partyRatio = CurrentExtension.Storey.Sum(x => x.PartyWall);
        }

        /// <summary>
        /// A SelectedIndex of -1 means nothing is selected and is ignored, so clearing a picker
        /// never overwrites the stored value. The same check opens every picker handler.
        /// </summary>
        private void PkrWallConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrWallConstruction_OnSelectedIndexChanged");
            CurrentExtension.WallConstruction = PickerController.GetSelectedEnumValue(PkrWallConstruction, WallsPickers.WallConstructionCodes);
            // Construction changes which insulation codes apply, so the insulation picker is
            // rebuilt with the new stored value.
            SetupWallInsulation(false);
            Actions.RemoveAction("PkrWallConstruction_OnSelectedIndexChanged");
            ValidateScreen();
        }
        
        private void PkrWallInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrWallInsulation_OnSelectedIndexChanged");
            CurrentExtension.WallInsulation = PickerController.GetSelectedEnumValue(PkrWallInsulation, WallsPickers.WallInsulationCodes);
            // Enable state is set before the thickness list is rebuilt, because the rebuild picks
            // its options from IsEnabled.
            WallInsulationThicknessIsEnabled(false);
            SetupWallInsulationThickness(false);
            Actions.RemoveAction("PkrWallInsulation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrWallInsulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrWallInsulationThickness_OnSelectedIndexChanged");
            CurrentExtension.WallInsulationThickness = PickerController.GetSelectedEnumValue(PkrWallInsulationThickness, WallsPickers.WallInsulationThicknessCodes);
            Actions.RemoveAction("PkrWallInsulationThickness_OnSelectedIndexChanged");
            ValidateScreen();
        }
        
        private void PkrWallPartyConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrWallPartyConstruction_OnSelectedIndexChanged");
            CurrentExtension.PartyWallConstruction = PickerController.GetSelectedEnumValue(PkrWallPartyConstruction, WallsPickers.PartyWallConstructionCodes);
            Actions.RemoveAction("PkrWallPartyConstruction_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Mirrors the main construction handler for the alternative wall, storing into
        /// AltWallConstruction and rebuilding the alternative insulation picker.
        /// </summary>
        private void PkrAltWallConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrAltWallConstruction_OnSelectedIndexChanged");
            CurrentExtension.AltWallConstruction = PickerController.GetSelectedEnumValue(PkrAltWallConstruction, WallsPickers.WallConstructionCodes);
            SetupWallInsulation(true);
            Actions.RemoveAction("PkrAltWallConstruction_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Mirrors the main insulation handler, storing into AltWallInsulationType and refreshing
        /// the alternative thickness picker.
        /// </summary>
        private void PkrAltWallInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrAltWallInsulation_OnSelectedIndexChanged");
            CurrentExtension.AltWallInsulationType = PickerController.GetSelectedEnumValue(PkrAltWallInsulation, WallsPickers.WallInsulationCodes);
            WallInsulationThicknessIsEnabled(true);
            SetupWallInsulationThickness(true);
            Actions.RemoveAction("PkrAltWallInsulation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrAltWallInsulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrAltWallInsulationThickness_OnSelectedIndexChanged");
            CurrentExtension.AltWallInsulationThickness = PickerController.GetSelectedEnumValue(PkrAltWallInsulationThickness, WallsPickers.WallInsulationThicknessCodes);
            Actions.RemoveAction("PkrAltWallInsulationThickness_OnSelectedIndexChanged");
            ValidateScreen();
        }
        
        private void SwtWallThicknessKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtWallThicknessKnown_OnToggled");
            // Reads the extension's WallThicknessMeasured flag, not the event's value, to enable
            // the thickness entry.
            TxtWallThickness.IsEnabled = CurrentExtension.WallThicknessMeasured;
            Actions.RemoveAction("SwtWallThicknessKnown_OnToggled");
            ValidateScreen();
        }

        private void SwtWallDry_OnToggled(object sender, ToggledEventArgs e)
        {
            ValidateScreen();
        }

        /// <summary>
        /// Knowing the U-value disables the thickness picker, so its enable state and options are
        /// refreshed here.
        /// </summary>
        private void SwtWallUValueKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtWallUValueKnown_OnToggled");
            TxtWallUValue.IsEnabled = CurrentExtension.WallUValueKnown;
            WallInsulationThicknessIsEnabled(false);
            SetupWallInsulationThickness(false);
            Actions.RemoveAction("SwtWallUValueKnown_OnToggled");
            ValidateScreen();
        }

        private void SwtAltWall_OnToggled(object sender, ToggledEventArgs e)
        {
            ValidateScreen();
        }

        private void SwtAltWallThicknessKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtAltWallThicknessKnown_OnToggled");
            TxtAltWallThickness.IsEnabled = CurrentExtension.AltWallThicknessMeasured;
            Actions.RemoveAction("SwtAltWallThicknessKnown_OnToggled");
            ValidateScreen();
        }

        private void SwtAltWallDry_OnToggled(object sender, ToggledEventArgs e)
        {
            ValidateScreen();
        }

        /// <summary>
        /// When the alternative wall is marked sheltered, its area is the unheated corridor length
        /// times the first storey's height, e.g. 5 × 2.5 gives "12.5". With no storeys recorded,
        /// the area comes from a zero multiplier, the surveyor is warned, and the switch is turned
        /// back off.
        /// </summary>
        private void SwtAltWallSheltered_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtAltWallSheltered_OnToggled");
            if (CurrentExtension.AltShelteredWall != 0 && CurrentDwellingMenu != null)
            {
                if (CurrentExtension.Storey.Count.Equals(0))
                {
                    TxtAltWallArea.Text = ((CurrentDwellingMenu.CurrentDwelling.Flat_Maisonette.UnHeatedCorridorLength *
                        0D).ToString());
                    DisplayAlert("Wall Area Requirements", "Please note wall area details have not yet been entered, please enter and return to complete", "OK");
                    SwtAltWallSheltered.IsToggled = false;
                }
                else
                {
                    TxtAltWallArea.Text = ((CurrentDwellingMenu.CurrentDwelling.Flat_Maisonette.UnHeatedCorridorLength *
                        CurrentExtension.Storey[0].Height).ToString());
                }
            }
            Actions.RemoveAction("SwtAltWallSheltered_OnToggled");
            ValidateScreen();
        }

        private void SwtAltWallUValueKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtAltWallUValueKnown_OnToggled");
            TxtAltWallUValue.IsEnabled = CurrentExtension.AltWallUValueKnown;
            WallInsulationThicknessIsEnabled(true);
            SetupWallInsulationThickness(true);
            Actions.RemoveAction("SwtAltWallUValueKnown_OnToggled");
            ValidateScreen();
        }
        
        /// <summary>
        /// Shows the dry lining switch only for constructions 1 to 4 combined with insulation 4 or
        /// 5. For example, construction 2 with insulation 5 shows it, while construction 6 hides it
        /// whatever the insulation.
        /// </summary>
        private void DryLiningEligible(bool isAlt)
        {
            int wallType = isAlt ? CurrentExtension.AltWallConstruction : CurrentExtension.WallConstruction;
            int wallInsulationType = isAlt ? CurrentExtension.AltWallInsulationType : CurrentExtension.WallInsulation;
            Boolean isVisible = false;
            switch (wallType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    isVisible = wallInsulationType == 4 || wallInsulationType == 5;
                    break;
            }

            if (isAlt)
            {
                LblAltWallDry.IsVisible = isVisible;
                SwtAltWallDry.IsVisible = isVisible;
            }
            else
            {
                LblWallDry.IsVisible = isVisible;
                SwtWallDry.IsVisible = isVisible;
            }
        }

        /// <summary>
        /// Hands the current extension's wall data to SurveyFunctions for a later paste.
        /// </summary>
        private void BtnCopy_Clicked(object sender, EventArgs e)
        {
            SurveyFunctions.CopyWall(CurrentExtension);
        }

        private void BtnPaste_Clicked(object sender, EventArgs e)
        {
            SurveyFunctions.PasteWall(CurrentExtension);
            // After pasting, the construction and party pickers are refilled so they show the
            // pasted values.
            PopulatePickers(CurrentDwellingMenu.CurrentDwelling.General.PropertyType1);
        }

        /// <summary>
        /// Has event-handler parameters with defaults so it can be wired to events or called
        /// directly. It skips all work while the page is hidden, while a handler or the constructor
        /// has an action listed, or when the menu has no validation controller.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible)
                return;
            if (Actions.ActionsList.Count > 0)
                return;
            if (CurrentDwellingMenu?.ValidationController == null) return;

            // Calculated wall values are refreshed before the Walls section is validated.
            GetCalculatedValues();
            DryLiningEligible(false);
            // The alternative wall's dry lining controls are updated only when an alternative wall
            // exists.
            if (CurrentExtension.AltPresent) DryLiningEligible(true);

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationParents.Walls);
            CurrentDwellingMenu?.UpdateUI();
            var curValidations = new List<ValidationItemClass>();
            if (CurrentDwellingMenu?.ValidationController.GetErrors(ValidationEnums.ValidationParents.Walls,
                    CurrentExtension.Identifier).Any() == true)
                curValidations = CurrentDwellingMenu?.ValidationController.GetErrors(ValidationEnums.ValidationParents.Walls, CurrentExtension.Identifier);
            Title = CurrentExtension.Identifier;
            // Errors are shown for this extension's identifier only, using the ValidationBasic
            // control on this page.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationParents.Walls, CurrentExtension.Identifier, ValidationBasic, this);
        }

        private void GetCalculatedValues()
        {
            // The dwelling's extensions are calculated by position, so the index of
            // CurrentExtension within the dwelling's list picks which one is recalculated.
            AppendixS.Instance.CalculateWallValues(CurrentDwellingMenu.CurrentDwelling, CurrentDwellingMenu.CurrentDwelling.Extensions.IndexOf(CurrentExtension));
        }
    }
}
