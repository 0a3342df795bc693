/*
 * Edits a survey's heating details on a tabbed page: main and additional heating through two
 * sub-controls, a secondary room heater chosen through three cascading pickers (type, then
 * product, then fuel), and the mechanical ventilation type. Every handler writes its result
 * straight into CurrentSurvey, wraps its work in AddAction/RemoveAction on the shared
 * ActionHistory, and then calls ValidateScreen. ValidateScreen does nothing while any action is
 * still recorded or the page is hidden, so a chain of picker events validates once, at the end.
 * The constructor sets up the model, the sub-controls and the pickers, restores any saved
 * secondary heater, and only then validates.
 */
using System;
using System.Linq;
using System.Reflection;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdHeating : TabbedPage
    {
        /// <summary>
        /// The model returned by SetupModel, not the survey passed in; all handlers read from and
        /// write to this instance.
        /// </summary>
        private Survey_Class CurrentSurvey;
        private PageViewModel MyViewModel = new PageViewModel();
        private MenuControls.DwellingMenu CurrentDwellingMenu;
        /// <summary>
        /// Set by OnAppearing and OnDisappearing so that validation is skipped while the page is
        /// off screen.
        /// </summary>
        private bool Visible = true;
        /// <summary>
        /// Holds the names of handlers still running; ValidateScreen waits until it is empty.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();

        public RdHeating(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(this.GetType().Name);
            // Keeping the constructor recorded makes every ValidateScreen call from picker events
            // raised by PopulatePickers or CompleteSecondaryHeating return early; it is removed
            // just before the single validation at the end.
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            CurrentSurvey = MyViewModel.SetupModel(currentSurvey);
            BindingContext = MyViewModel;
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            // Index 0 feeds the main heating sub-control and index 1 the additional one, so
            // MainHeating must hold at least two entries.
            RdSubMainHeating.SetupScreen(CurrentSurvey.MainHeating[0], CurrentDwellingMenu, CurrentSurvey);
            RdSubAdditionalHeating.SetupScreen(CurrentSurvey.MainHeating[1], CurrentDwellingMenu, CurrentSurvey);
            
            PopulatePickers();
            // A code above zero means a secondary heater was saved earlier and its pickers are
            // filled back in.
            if (CurrentSurvey.SecondaryHeating.Code > 0) CompleteSecondaryHeating();

            // Toggled fires only on a change, so the panel's visibility is matched to the switch's
            // starting state here.
            GrdNoSecondary.IsVisible = !SwtSecondaryHeating.IsToggled;
            
            planUpControl.SetCurrentSurvey(CurrentSurvey);
            planUpControl1.SetCurrentSurvey(CurrentSurvey);
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            
            ValidateScreen();

            // Each photo control is tied to the survey by its name, which is also passed as the
            // second argument, and is placed in the given row and column of its grid.
            CreatePhotoControl(grdsecHeating, "Secondary Heating System", 2, 2);
            CreatePhotoControl(grdMechVentilation, "Additional 10", 0, 2);
            CreatePhotoControl(grdVentilation, "Additional 11", 1, 2);

        }

        private void CreatePhotoControl(Grid parent, string name, int row, int column)
        {
            var pc = new PhotoControl(CurrentSurvey, name, name);
            Grid.SetRow(pc, row);
            Grid.SetColumn(pc, column);
            parent.Children.Add(pc);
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
            // The type picker lists each distinct SecondaryType among room heater systems once.
            var text = MyEnums.Sap.Instance.SapTableItems.Where(b => b.ControlGroup.Equals(HeatingEnums.ControlGroup.ROOM_HEATER_SYSTEMS))
                .Select(b => b.SecondaryType).Distinct().ToList();
            PickerController.SetPickerList(text, PkrSelection);
            
            var type = VentilationsPickers.VentilationSystemTypes.Where(b => b.Active).Select(b => b.Description).ToList();
            PickerController.SetPickerList(type, PkrMechanicalVent, CurrentSurvey.OtherDetails.VentType);
        }

        private void PkrSelection_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means the selection was cleared, and nothing downstream is rebuilt.
            if (PkrSelection.SelectedIndex == -1) return;
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            
            // The product picker is rebuilt from active room heaters of the chosen type only.
            var text = MyEnums.Sap.Instance.SapTableItems.Where(b => b.ControlGroup.Equals(HeatingEnums.ControlGroup.ROOM_HEATER_SYSTEMS) && b.SecondaryType.Equals(PkrSelection.Items[PkrSelection.SelectedIndex]) && b.Active)
                .Select(b => b.Text).Distinct().ToList();
            PickerController.SetPickerList(text, PkrProduct);

            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }
        
        private void PkrProduct_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PkrProduct.SelectedIndex == -1) return;
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            
            // Matches on the chosen type and product text together, because the same product text
            // may appear under more than one type.
            var secondaryHeating = MyEnums.Sap.Instance.SapTableItems.Where(b => b.ControlGroup.Equals(HeatingEnums.ControlGroup.ROOM_HEATER_SYSTEMS) &&
                                                                                  b.SecondaryType.Equals(PkrSelection.Items[PkrSelection.SelectedIndex]) && b.Text.Equals(PkrProduct.Items[PkrProduct.SelectedIndex])).FirstOrDefault();

            // The fuel list is cut down to fuels whose FuelType matches the product's. The heater
            // code is saved now, while the fuel is saved later from PkrFuel.
            var fuels = MyEnums.Sap.Instance.FuelList.Where(b => b.FuelType.Equals(secondaryHeating.FuelType)).Select(b => b.Text).ToList();
            PickerController.SetPickerList(fuels, PkrFuel);
            CurrentSurvey.SecondaryHeating.Code = secondaryHeating.Code;
            
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }

        private void PkrFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PkrFuel.SelectedIndex == -1) return;
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            
            // The chosen fuel entry is turned into its fuel code and stored as an int.
            CurrentSurvey.SecondaryHeating.Fuel = (int)MyEnums.Sap.Instance.GetFuelCode(PkrFuel);
            
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }
        
        private void SwtSecondaryHeating_Toggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            
            // The "no secondary heating" panel shows only while the switch is off.
            GrdNoSecondary.IsVisible = !SwtSecondaryHeating.IsToggled;
            
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }
        
        private void SwtNoSecondaryHeating_Toggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }
        
        private void SwtMechanicalVent_Toggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }

        private void CompleteSecondaryHeating()
        {
            // Only this code fills the type picker. The product and fuel searches can find a match
            // only after selecting the type has refilled PkrProduct through
            // PkrSelection_OnSelectedIndexChanged.
            var heating = MyEnums.Sap.Instance.SapTableItems.Where(b => b.Code.Equals(CurrentSurvey.SecondaryHeating.Code)).FirstOrDefault();
            PickerController.SearchPicker(PkrSelection, heating.SecondaryType);
            PickerController.SearchPicker(PkrProduct, heating.Text);
            // The stored int is compared with each fuel's code. When no fuel matches, the fuel
            // picker is left alone.
            var fuel = MyEnums.Sap.Instance.FuelList.Where(b => ((int)b.FuelCode).Equals(CurrentSurvey.SecondaryHeating.Fuel)).FirstOrDefault();
            if (fuel != null) { 
                PickerController.SearchPicker(PkrFuel, fuel.Text);
            }
        }
        
        private void PkrMechanicalVent_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(MethodBase.GetCurrentMethod()?.Name);
            // The selected description is matched back to its VentilationSystemTypes entry and
            // saved as the survey's vent type.
            CurrentSurvey.OtherDetails.VentType = PickerController.GetSelectedEnumValue(PkrMechanicalVent, VentilationsPickers.VentilationSystemTypes);
            Actions.RemoveAction(MethodBase.GetCurrentMethod()?.Name);
            ValidateScreen();
        }


        private void ValidateScreen(object sender = null, EventArgs e = null)
        {
            // Don't run if not on screen
            if (!Visible) return;
            
            // Only Run validation when all triggered methods are complete
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // Once the dwelling is lodged, every child page is locked before validation runs.
            if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success)) Classes.SharedFunctions.LockObject(this.Children.ToList());
            
            // The whole main heating section is validated, and then the dwelling menu's counts are
            // refreshed.
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationParents.MainHeating);
            
            // Update Tabbed page counts
            CurrentDwellingMenu?.UpdateUI();
            
            // Both titles are set back to their base text on every run before ShowValidation
            // receives the page.
            this.PgeSecondaryHeating.Title = "Secondary Heating";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.SecondaryHeating, ValidationSecondary, this.PgeSecondaryHeating);
            
            this.PgeSpaceCooling.Title = "Cooling / Ventilation";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.Ventilation, ValidationCooling, this.PgeSpaceCooling);
        }
    }
}
