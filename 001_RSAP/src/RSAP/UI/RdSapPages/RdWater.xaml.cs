/*
 * Edits the water-heating section of a survey. Pickers for heating type, fuel, cylinder
 * insulation, immersion and cylinder size are filled from the active picker entries, and the
 * chosen values are written back into CurrentSurvey.WaterHeating. The heating type drives a chain
 * of steps: SetupFuelTypePicker narrows the fuel list to that type and keeps or defaults the fuel,
 * shows or hides the network button, then rebuilds the cylinder sizes. The Loading flag stops the
 * type handler from repeating that chain while the constructor is still building the page, and
 * ValidateScreen runs after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.MyEnums;
using RSAP.PCDFData;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FuelType = RSAP.MyEnums.HeatingEnums.FuelType;

namespace RSAP.UI.RdSapPages
{
    /// <inheritdoc />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdWater : TabbedPage
    {
        /// <summary>
        /// Survey returned by the view model's SetupModel; every picker setup and handler on this
        /// page reads and writes it.
        /// </summary>
        private Survey_Class CurrentSurvey;
        private DwellingMenu CurrentDwellingMenu;
        private Classes.PageViewModel MyViewModel = new Classes.PageViewModel();
        private readonly Classes.ActionHistory Actions = new Classes.ActionHistory();
        /// <summary>
        /// Set true in OnAppearing and false in OnDisappearing, so it tracks whether the page is on
        /// screen.
        /// </summary>
        private bool Visible = true;
        /// <summary>
        /// True until the constructor ends; while it is true, PkrHeatingType_OnSelectedIndexChanged
        /// stores the code but skips SetupFuelTypePicker, because PopulatePickers already runs it.
        /// </summary>
        private bool Loading = true;

        public RdWater(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Actions.AddAction(".ctor");
            // Must run before PopulatePickers, since every picker reads its starting value from
            // CurrentSurvey.
            CurrentSurvey = MyViewModel.SetupModel(currentSurvey);
            PopulatePickers();
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            RdSolarWater.SetupScreen(CurrentSurvey.WaterHeating.SolarWater, CurrentDwellingMenu, CurrentSurvey);
            // Uses MainHeating[0] here, and the methods below also index MainHeating[1], so the
            // survey is expected to hold at least two main heating entries.
            RdFghr.SetupScreen(CurrentSurvey.MainHeating[0], CurrentDwellingMenu, CurrentSurvey);
            RdWwhr.SetupScreen(CurrentSurvey.WaterHeating.WWHRS, CurrentDwellingMenu, CurrentSurvey);
            BindingContext = MyViewModel;
            planUpControl.SetCurrentSurvey(currentSurvey);
            // The constructor's action is removed before the first validation, so ValidateScreen
            // runs with no page action pending.
            Actions.RemoveAction(".ctor");
            ValidateScreen(null, null);
            // Photo controls are placed in column 2 of grdControls at rows 3 and 7. They are added
            // after validation and before Loading is cleared.
            CreatePhotoControl("Water Heating", grdControls, 3, 2);
            CreatePhotoControl("Extra Heating Controls 0", grdControls, 7, 2);
            Loading = false;
        }

        /// <summary>
        /// Builds a PhotoControl for the current survey, passes the same name for both string
        /// arguments, and puts it in the given grid cell.
        /// </summary>
        private void CreatePhotoControl(string name, Grid parent, int row, int column)
        {
            var control = new PhotoControl(CurrentSurvey, name, name);
            Grid.SetRow(control,row);
            Grid.SetColumn(control,column);
            parent.Children.Add(control);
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
            // Validation runs again each time the page is shown.
            ValidateScreen(null, null);
        }

        /// <summary>
        /// Each list is filtered to Active entries before it is bound. The type list goes first
        /// because its setup chains into fuel and cylinder-size setup.
        /// </summary>
        private void PopulatePickers()
        {
            SetupWaterHeatingTypeList();
            var waterInsulationTypes = WaterPickers.WaterInsulationTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrInsulationType, waterInsulationTypes, CurrentSurvey.WaterHeating.CylinderInsulationType);
            var waterThicknesses = WaterPickers.WaterThicknesses.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrInsulationThickness, waterThicknesses, CurrentSurvey.WaterHeating.CylinderInsulationThickness);
            var waterImmersionHeatingTypes = WaterPickers.WaterImmersionHeatingTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrImmersionDetails, waterImmersionHeatingTypes, CurrentSurvey.WaterHeating.ImmersionHeatingType);
            var cylinderSizes = WaterPickers.WaterCylinderSizes.Where(b => b.Active).ToList();
            // Binds the cylinder-size picker to all active sizes. This runs after
            // SetupCylinderSizeList has already bound a filtered list earlier in the same chain.
            PickerController.SetupPicker(PkrCylinderSize, cylinderSizes, CurrentSurvey.WaterHeating.CylinderSize);
        }

        /// <summary>
        /// Picks the cylinder sizes that fit the current water source. No_WaterPresent, or water
        /// from a main system that SurveyFunctions.IsCombi accepts, gives only "No Cylinder"
        /// entries. Any other case gives "Water Cylinder Size" entries plus "Inc Solar" or "Ex
        /// Solar" entries. Descriptions in each filtered set must be unique, because ToDictionary
        /// throws on a duplicate key.
        /// </summary>
        private void SetupCylinderSizeList()
        {
            var cylinderSizeList = new Dictionary<string, int>();
            Heating_Class heatingSystem = null;
            // Only the two main-system codes set heatingSystem; any other code leaves it null, so
            // the combi check below is skipped.
            if (CurrentSurvey.WaterHeating.Code == (int)WaterEnums.WaterCode.From_main_heating_system)
                heatingSystem = CurrentSurvey.MainHeating[0];
            if (CurrentSurvey.WaterHeating.Code == (int)WaterEnums.WaterCode.From_second_main_system)
                heatingSystem = CurrentSurvey.MainHeating[1];
            if (CurrentSurvey.WaterHeating.Code == (int)WaterEnums.WaterCode.No_WaterPresent)
            {
                cylinderSizeList = WaterPickers.WaterCylinderSizes
                    .Where(b => b.Category.Contains("No Cylinder") && b.Active).ToDictionary(k => k.Description, k => k.EnumValue);
            }
            if (heatingSystem != null)
            {
                if (SurveyFunctions.IsCombi(heatingSystem))
                    cylinderSizeList = WaterPickers.WaterCylinderSizes
                        .Where(b => 
                            b.Category.Contains("No Cylinder") && b.Active).ToDictionary(k => k.Description, k => k.EnumValue);
            }
            // The general list is also used when a "No Cylinder" filter found no active entries.
            // Example: Combined solar water searches "Inc Solar" alongside "Water Cylinder Size".
            if (cylinderSizeList.Count == 0)
            {
                var solarSearch = CurrentSurvey.WaterHeating.SolarWater.Combined ? "Inc Solar" : "Ex Solar";
                cylinderSizeList = WaterPickers.WaterCylinderSizes
                    .Where(b => 
                        (b.Category.Contains("Water Cylinder Size") ||
                         b.Category.Contains(solarSearch)) && b.Active).ToDictionary(k => k.Description, k => k.EnumValue);
            }
            // A stored size that is not in the chosen list is reset to 0 and the picker is set up
            // with 0. Example: water from a combi main system with a cylinder size stored means
            // the size becomes 0.
            if (!cylinderSizeList.Any(k => k.Value == CurrentSurvey.WaterHeating.CylinderSize))
            {
                CurrentSurvey.WaterHeating.CylinderSize = 0;
                PickerController.SetupPicker(PkrCylinderSize, cylinderSizeList.Keys.ToList(), 0);
            }
            else PickerController.SetupPicker(PkrCylinderSize, cylinderSizeList.Keys.ToList(), cylinderSizeList.First(k => k.Value == CurrentSurvey.WaterHeating.CylinderSize).Key);
        }

        /// <summary>
        /// Starts from all active water codes and removes each option whose source system cannot
        /// supply hot water.
        /// </summary>
        private void SetupWaterHeatingTypeList()
        {
            var foundHeating = false;
            var selectedCodes = WaterPickers.WaterCodes.Where(b => b.Active).ToList();

            foundHeating = HeatingCanProvideWater(CurrentSurvey.MainHeating[0]);
            if (!foundHeating)
                selectedCodes = selectedCodes.Where(b => !b.EnumValue.Equals((int)WaterEnums.WaterCode.From_main_heating_system)).ToList();
            
            foundHeating = HeatingCanProvideWater(CurrentSurvey.MainHeating[1]);
            if (!foundHeating)
                selectedCodes = selectedCodes.Where(b => !b.EnumValue.Equals((int)WaterEnums.WaterCode.From_second_main_system)).ToList();
            
            // The secondary option stays only when CheckHeatingCode accepts the secondary
            // heating's code.
            foundHeating = CheckHeatingCode(CurrentSurvey.SecondaryHeating.Code);
            if (!foundHeating)
                selectedCodes = selectedCodes.Where(b => !b.EnumValue.Equals((int)WaterEnums.WaterCode.From_secondary_system)).ToList();
            
            PickerController.SetupPicker(PkrHeatingType, selectedCodes, CurrentSurvey.WaterHeating.Code);
            // Called after the type picker is set so that fuel, network button and cylinder size
            // follow the stored type.
            SetupFuelTypePicker();
        }

        /// <summary>
        /// Returns false when neither SAPCode nor BoilerCode is positive, and for any DataSource
        /// other than 1 or 2. With DataSource 1, a boiler code gives true unless the extra
        /// heat-pump check fails. With only a SAPCode, the result is false, for example BoilerCode
        /// 0 and SAPCode 5 gives false. DataSource 2 defers to CheckHeatingCode on SAPCode.
        /// </summary>
        private bool HeatingCanProvideWater(Heating_Class heatingSystem)
        {
            if (heatingSystem.SAPCode > 0 || heatingSystem.BoilerCode > 0)
            {
                if (heatingSystem.DataSource == 1)
                {
                    if (heatingSystem.BoilerCode > 0)
                    {
                        if (heatingSystem.SecondaryType == 4)
                        {
                            // Finds the heat-pump record whose ID string equals BoilerCode's text.
                            // If there is no record, the result is true; otherwise it is false
                            // only when ServiceProvision equals 3.
                            var boiler = PCDF.Instance.HeatPumps.Where(b => b.ID.Equals(heatingSystem.BoilerCode.ToString())).FirstOrDefault();
                            return (boiler == null || !boiler.ServiceProvision.Equals(3));
                        }

                        return true;
                    }
                }
                else if (heatingSystem.DataSource == 2)
                {
                    return CheckHeatingCode(heatingSystem.SAPCode);
                }
            }
            return false;
        }

        private void PkrHeatingType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrHeatingType_OnSelectedIndexChanged");
            // Stores the selected item's enum value from the full WaterCodes list as the
            // water-heating code.
            CurrentSurvey.WaterHeating.Code = PickerController.GetSelectedEnumValue(PkrHeatingType, WaterPickers.WaterCodes);
            if (!Loading)
                SetupFuelTypePicker();
            Actions.RemoveAction("PkrHeatingType_OnSelectedIndexChanged");
            ValidateScreen(null, null);
        }

        /// <summary>
        /// Builds the fuel choices for the current water code. Codes that draw on a heating system
        /// offer only that system's own fuel, and stand-alone types offer every fuel of the
        /// matching FuelType. Any code not listed in the switch leaves the dictionary empty, so the
        /// fuel picker gets no items.
        /// </summary>
        private void SetupFuelTypePicker()
        {
            Actions.AddAction("SetupFuelTypePicker");
            var selectedCodes = new Dictionary<string, int>();
            switch ((WaterEnums.WaterCode)CurrentSurvey.WaterHeating.Code)
            {
                case WaterEnums.WaterCode.From_main_heating_system:
                    selectedCodes = Sap.Instance.FuelList.Where(b => ((int)b.FuelCode).Equals(CurrentSurvey.MainHeating[0].Fuel)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;
                case WaterEnums.WaterCode.From_second_main_system:
                    selectedCodes = Sap.Instance.FuelList.Where(b => ((int)b.FuelCode).Equals(CurrentSurvey.MainHeating[1].Fuel)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;
                case WaterEnums.WaterCode.From_secondary_system:
                    selectedCodes = Sap.Instance.FuelList.Where(b => ((int)b.FuelCode).Equals(CurrentSurvey.SecondaryHeating.Fuel)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;
                case WaterEnums.WaterCode.Electric_immersion:
                case WaterEnums.WaterCode.Electric_instantaneous_at_point_of_use:
                case WaterEnums.WaterCode.Electric_heat_pump_for_water_heating_only:
                case WaterEnums.WaterCode.No_WaterPresent:
                    selectedCodes = Sap.Instance.FuelList.Where(b => b.FuelType.Equals(FuelType.Electric)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;
                case WaterEnums.WaterCode.Single_point_gas_water_heater_instantaneous_at_point_of_use:
                case WaterEnums.WaterCode.Multi_point_gas_water_heater_instantaneous_serving_several_taps:
                case WaterEnums.WaterCode.Gas_boiler_circulator_for_water_heating_only:
                case WaterEnums.WaterCode.Gas_single_burner_with_permanent_pilot:
                case WaterEnums.WaterCode.Gas_single_burner_with_automatic_ignition:
                case WaterEnums.WaterCode.Gas_twin_burner_with_automatic_ignition_pre_1998:
                    selectedCodes = Sap.Instance.FuelList.Where(b => b.FuelType.Equals(FuelType.Gas)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;

                case WaterEnums.WaterCode.Oil_boiler_circulator_for_water_heating_only:
                case WaterEnums.WaterCode.Oil_single_burner:
                case WaterEnums.WaterCode.Oil_twin_burner_pre_1998:
                    selectedCodes = Sap.Instance.FuelList.Where(b => b.FuelType.Equals(FuelType.Oil)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;

                case WaterEnums.WaterCode.Solid_fuel_boiler_circulator_for_water_heating_only:
                case WaterEnums.WaterCode.Solid_fuel_integral_oven_and_boiler:
                case WaterEnums.WaterCode.Solid_fuel_independent_oven_and_boiler:
                    selectedCodes = Sap.Instance.FuelList.Where(b => b.FuelType.Equals(FuelType.Solid)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;

                case WaterEnums.WaterCode.Hot_water_only_community_scheme_BOilers:
                case WaterEnums.WaterCode.Hot_water_only_community_scheme_CHP:
                case WaterEnums.WaterCode.Hot_water_only_community_scheme_Heatpumps:
                case WaterEnums.WaterCode.Hot_water_only_community_scheme_Network:
                    selectedCodes = Sap.Instance.FuelList.Where(b => b.FuelType.Equals(FuelType.Community)).ToDictionary(b => b.Text, b => (int)b.FuelCode);
                    break;
            }
            // The fuel is chosen before the cylinder list is rebuilt. Both depend only on the
            // stored code, not on each other.
            SetupFuelPickerAfterTypeSelection(selectedCodes);
            if (CurrentSurvey.WaterHeating.Code == (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_Network)
            {
                BtnChnSelection.IsVisible = true;
            }
            else
            {
                // Any type other than the network scheme hides the selection button and clears
                // CommunityNetworkIndexNumber to 0.
                BtnChnSelection.IsVisible = false;
                CurrentSurvey.WaterHeating.CommunityNetworkIndexNumber = 0;
            }
            SetupCylinderSizeList();
            if (CurrentSurvey.WaterHeating.Code == (int)WaterEnums.WaterCode.No_WaterPresent)
            {
                PkrCylinderSize.IsEnabled = false;
                // With no water heating, the size is fixed to index 1 of the "No Cylinder" list
                // that SetupCylinderSizeList has just bound, and the user cannot change it.
                PkrCylinderSize.SelectedIndex = 1;
            } else PkrCylinderSize.IsEnabled = true;

            Actions.RemoveAction("SetupFuelTypePicker");
            ValidateScreen(null, null);
        }

        /// <summary>
        /// Keeps the stored fuel if it is among the offered codes. Otherwise it falls back to a
        /// per-type default code, and to picker value 0 when the default is not offered either.
        /// This method only sets the picker; CurrentSurvey.WaterHeating.Fuel is written by
        /// PkrFuel_OnSelectedIndexChanged.
        /// </summary>
        private void SetupFuelPickerAfterTypeSelection(Dictionary<string, int> selectedCodes)
        {
            if (selectedCodes.Any(k => k.Value == CurrentSurvey.WaterHeating.Fuel))
            {
                PickerController.SetupPicker(PkrFuel, selectedCodes.Keys.ToList(), selectedCodes.Where(k => k.Value == CurrentSurvey.WaterHeating.Fuel).First().Key);
            }
            else
            {
                var defaultCode = 0;
                switch ((WaterEnums.WaterCode)CurrentSurvey.WaterHeating.Code)
                {
                    case WaterEnums.WaterCode.Electric_immersion:
                    case WaterEnums.WaterCode.Electric_instantaneous_at_point_of_use:
                    case WaterEnums.WaterCode.Electric_heat_pump_for_water_heating_only:
                    case WaterEnums.WaterCode.No_WaterPresent:
                        defaultCode = 99;
                        break;
                    // System-sourced codes share default 1, but their list holds only the source
                    // system's fuel, so the default matches only when that fuel's code is 1.
                    case WaterEnums.WaterCode.From_main_heating_system:
                    case WaterEnums.WaterCode.From_secondary_system:
                    case WaterEnums.WaterCode.Single_point_gas_water_heater_instantaneous_at_point_of_use:
                    case WaterEnums.WaterCode.Multi_point_gas_water_heater_instantaneous_serving_several_taps:
                    case WaterEnums.WaterCode.Gas_boiler_circulator_for_water_heating_only:
                    case WaterEnums.WaterCode.From_second_main_system:
                    case WaterEnums.WaterCode.Gas_single_burner_with_permanent_pilot:
                    case WaterEnums.WaterCode.Gas_single_burner_with_automatic_ignition:
                    case WaterEnums.WaterCode.Gas_twin_burner_with_automatic_ignition_pre_1998:
                        defaultCode = 1;
                        break;
                    case WaterEnums.WaterCode.Hot_water_only_community_scheme_BOilers:
                    case WaterEnums.WaterCode.Hot_water_only_community_scheme_CHP:
                    case WaterEnums.WaterCode.Hot_water_only_community_scheme_Heatpumps:
                    case WaterEnums.WaterCode.Hot_water_only_community_scheme_Network:
                        defaultCode = 51;
                        break;
                    case WaterEnums.WaterCode.Solid_fuel_boiler_circulator_for_water_heating_only:
                    case WaterEnums.WaterCode.Solid_fuel_integral_oven_and_boiler:
                    case WaterEnums.WaterCode.Solid_fuel_independent_oven_and_boiler:
                        defaultCode = 11;
                        break;
                    case WaterEnums.WaterCode.Oil_boiler_circulator_for_water_heating_only:
                    case WaterEnums.WaterCode.Oil_single_burner:
                    case WaterEnums.WaterCode.Oil_twin_burner_pre_1998:
                        defaultCode = 4;
                        break;
                }

                // Example: Oil_single_burner with stored fuel 1 falls to default 4, which is
                // selected when an oil fuel with code 4 exists; if none exists, the picker is set
                // with 0.
                if (selectedCodes.Any(k => k.Value == defaultCode))
                {
                    PickerController.SetupPicker(PkrFuel, selectedCodes.Keys.ToList(), selectedCodes.Where(k => k.Value == defaultCode).First().Key);
                }
                else PickerController.SetupPicker(PkrFuel, selectedCodes.Keys.ToList(), 0);
            }
        }

        private void PkrFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is selected, so the stored fuel and validation are
            // left untouched.
            if (PkrFuel.SelectedIndex != -1)
            {
                Actions.AddAction($"PkrFuel_OnSelectedIndexChanged");
                // Sap.Instance.GetFuelCode maps the picker's current selection to the fuel code
                // stored on the survey.
                CurrentSurvey.WaterHeating.Fuel = (int)Sap.Instance.GetFuelCode(PkrFuel);
                Actions.RemoveAction($"PkrFuel_OnSelectedIndexChanged");
                ValidateScreen(null, null);
            }
        }
    }
}
