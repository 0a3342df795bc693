/*
 * Drives the page where a surveyor records one heating system, either the main system or an
 * additional one, for the survey being edited. SetupScreen is the entry point: it takes the
 * heating record, dwelling menu and survey, fills the pickers from active picker lists, builds the
 * photo controls, and then loads the table of control image types. Photo controls need the current
 * survey, so the survey must be stored before they are built. The loadingScreen flag is raised for
 * the whole setup. ValidateScreen runs once setup ends and again each time the page reappears.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubHeating : ContentPage
    {
        /// <summary>
        /// View model used as the page's binding context; SetupScreen hands it the incoming heating
        /// record and keeps the record it returns.
        /// </summary>
        private PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// Setup registers "SetupScreen" here on entry and removes it on exit, so the two calls
        /// stay paired.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        /// <summary>
        /// Heating record edited by this page; the initial empty instance is replaced in
        /// SetupScreen before any picker reads from it.
        /// </summary>
        private RdSAP.Heating_Class HeatingSystem = new RdSAP.Heating_Class();
        /// <summary>
        /// Tracks whether the page is on screen; the appearing and disappearing overrides switch
        /// it.
        /// </summary>
        private bool Visible = true;
        private DwellingMenu CurrentDwellingMenu;
        private Survey_Class CurrentSurvey;
        /// <summary>
        /// True only while SetupScreen is filling the screen; it is cleared before the closing
        /// ValidateScreen call.
        /// </summary>
        private bool loadingScreen = false;

        /// <summary>
        /// Photo slots for the primary selection, heating ID and pump rows. The grid overloads of
        /// CreatePhotoControl take these as arguments but add a freshly built control to the grid.
        /// </summary>
        public PhotoControl PhotoControlPrimary_Heating;
        public PhotoControl PhotoControlPrimary_Heating_ID;
        public PhotoControl PhotoControlSystem_Pump;
        /// <summary>
        /// Set in SetupScreen to the hidden controls photo control added to the heating stack.
        /// </summary>
        public PhotoControl PhotoControlAdditional_Heating_Controls;
        /// <summary>
        /// Set in SetupScreen to the hidden radiator thermostat photo control.
        /// </summary>
        public PhotoControl PhotoControlAdditional_Heating_Radiator_Thermostat;
        /// <summary>
        /// Set in SetupScreen to the hidden room thermostat photo control, added at the end of the
        /// stack.
        /// </summary>
        public PhotoControl PhotoControlAdditional_Heating_Room_Thermostat;

        public RdSubHeating()
        {
            // Builds the XAML-declared controls; the page stays empty until SetupScreen is called.
            InitializeComponent();

            Analytics.TrackEvent("RdSubHeating");
        }

        /// <summary>
        /// Starts at zero; nothing in this part of the class assigns it.
        /// </summary>
        private int _fuelCode = 0;

        /// <summary>
        /// Lookup of control image types keyed by Id, each with three show flags;
        /// SetUpControlImageTypes fills it.
        /// </summary>
        private List<ControlImageType> _controlImageTypes = new List<ControlImageType>();

        /// <summary>
        /// Defaults to the boiler-with-radiators-or-underfloor group until something else assigns
        /// it.
        /// </summary>
        private MyEnums.HeatingEnums.ControlGroup _controlGroup = MyEnums.HeatingEnums.ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING;

        /// <summary>
        /// Appends one entry per control Id, grouped under section comments, and Ids in a group
        /// share their first two digits: 21xx, 22xx and so on up to 27xx. The entries are not added
        /// in Id order, for example 2111 comes before 2107, so look entries up by Id and not by
        /// position. For example, 2106 sets all three flags true, 2111 sets only TrvShow, and 2100
        /// and 2101 set none.
        /// </summary>
        private void SetUpControlImageTypes()
        {
            // Boiler Systems with Radiators or Underfloor Heating
            _controlImageTypes.Add(new ControlImageType() { Id = 2100, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2101, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2102, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2103, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2104, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2105, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2106, ControlShow = true, TrvShow = true, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2111, ControlShow = false, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2107, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2108, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2109, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2110, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2112, ControlShow = true, TrvShow = true, ThermostatShow = false });

            // Boiler Systems with Warm Air or Electric Underfloor Heating
            _controlImageTypes.Add(new ControlImageType() { Id = 2201, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2202, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2203, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2204, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2205, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2206, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2207, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2208, ControlShow = true, TrvShow = true, ThermostatShow = false });

            // Boiler Systems with Fan-Assisted Storage Heaters
            _controlImageTypes.Add(new ControlImageType() { Id = 2301, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2302, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2303, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2304, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2307, ControlShow = false, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2305, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2311, ControlShow = true, TrvShow = false, ThermostatShow = true });

            // These five Ids share the fan-assisted storage heater section, and their flags follow
            // the same pattern as 2303, 2304, 2307, 2305 and 2311 above.
            _controlImageTypes.Add(new ControlImageType() { Id = 2308, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2309, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2310, ControlShow = false, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2306, ControlShow = true, TrvShow = true, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2312, ControlShow = true, TrvShow = false, ThermostatShow = true });

            // Boiler Systems without Radiators, Underfloor Heating, Storage Heaters, or Warm Air Systems
            _controlImageTypes.Add(new ControlImageType() { Id = 2401, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2402, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2403, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2404, ControlShow = true, TrvShow = false, ThermostatShow = false });

            // Heat Pumps with Radiators or Underfloor Heating
            _controlImageTypes.Add(new ControlImageType() { Id = 2501, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2502, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2503, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2504, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2505, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2506, ControlShow = true, TrvShow = false, ThermostatShow = true });

            // Heat Pumps with Warm Air or Electric Underfloor Heating
            _controlImageTypes.Add(new ControlImageType() { Id = 2601, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2602, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2603, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2604, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2605, ControlShow = true, TrvShow = false, ThermostatShow = true });

            // Heat Pumps without Radiators, Underfloor Heating, or Warm Air Systems
            _controlImageTypes.Add(new ControlImageType() { Id = 2701, ControlShow = false, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2702, ControlShow = true, TrvShow = false, ThermostatShow = false });
            _controlImageTypes.Add(new ControlImageType() { Id = 2703, ControlShow = false, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2704, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2705, ControlShow = true, TrvShow = false, ThermostatShow = true });
            _controlImageTypes.Add(new ControlImageType() { Id = 2706, ControlShow = true, TrvShow = false, ThermostatShow = true });
        }

        /// <summary>
        /// Call the base first, then mark the page as hidden.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Visible = false;
        }

        /// <summary>
        /// The screen is validated again on every return to the page, with null sender and event
        /// arguments.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Visible = true;
            ValidateScreen(null, null);
        }

        /// <summary>
        /// Order matters here. The record comes from the view model first, and the survey is stored
        /// before pickers and photo controls are built, since CreatePhotoControl passes
        /// CurrentSurvey to each PhotoControl.
        /// </summary>
        public void SetupScreen( Heating_Class myHeatingSystem, DwellingMenu myDwellingMenu, Survey_Class currentSurvey)
        {
            Actions.AddAction("SetupScreen");

            // Raised for the rest of setup so that anything checking it can tell that fields are
            // being filled by code.
            loadingScreen = true;
            HeatingSystem = MyViewModel.SetupModel(myHeatingSystem);

            // MainHeating picks the title, and further down it also picks the photo labels and the
            // secondary-type filter.
            LblTitle.Text = HeatingSystem.MainHeating ? "Main Heating System" : "Additional Heating System";

            CurrentDwellingMenu = myDwellingMenu;
            CurrentSurvey = currentSurvey;

            PopulatePickers();

            // The two completion paths depend on the data source. With data source 1 the boiler
            // code is used, and with data source 2 the SAP code is used, and each needs a code
            // above zero. Any other data source value, or a zero code, skips both.
            if (HeatingSystem.BoilerCode > 0 && HeatingSystem.DataSource == 1)
                CompleteSudbuk();

            if (HeatingSystem.SAPCode > 0 && HeatingSystem.DataSource == 2)
                CompleteSap();

            // The binding context is set after the pickers and completion steps have run on
            // HeatingSystem.
            BindingContext = MyViewModel;

            // The storage heater list binds straight to the record's StorageHeaters collection,
            // not through the view model.
            LstStorageItems.BindingContext = HeatingSystem.StorageHeaters;
            LstStorageItems.ItemsSource = HeatingSystem.StorageHeaters;

            planUpControl.SetCurrentSurvey(currentSurvey);


            // Both branches build the same six controls in the same places and differ only in the
            // labels passed in.
            if(HeatingSystem.MainHeating)
            {
                CreatePhotoControl(PhotoControlPrimary_Heating,"Primary Heating", grdPrimarySelection, 0, 1);
                CreatePhotoControl(PhotoControlPrimary_Heating_ID, "Primary Heating ID", "Primary Heating ID", grdHeatingType, 0, 2);
                CreatePhotoControl(PhotoControlSystem_Pump, "Central Heating System Pump", "Central Heating System Pump", GrdPumpAge, 0, 2);

                // The stack inserts shift later indexes. With children [A,B,C], inserting at 1
                // gives [A,X,B,C], and inserting at 3 then gives [A,X,B,Y,C]; the third control
                // goes to the end because -1 appends. The stack needs at least two children to
                // start with, or the insert at 3 is out of range.
                PhotoControlAdditional_Heating_Controls = CreatePhotoControl("Primary Heating Controls", stkHeatingSystem, 1);
                PhotoControlAdditional_Heating_Radiator_Thermostat = CreatePhotoControl("Primary Heating Radiator Thermostat", stkHeatingSystem, 3);
                PhotoControlAdditional_Heating_Room_Thermostat = CreatePhotoControl("Primary Heating Room Thermostat", stkHeatingSystem, -1);
            }
            else
            {
                CreatePhotoControl(PhotoControlPrimary_Heating,"Additional Heating", grdPrimarySelection, 0, 1);
                CreatePhotoControl(PhotoControlPrimary_Heating_ID, "Additional Heating ID", "Additional Heating ID", grdHeatingType, 0, 2);
                CreatePhotoControl(PhotoControlSystem_Pump, "Additional 15", "Additional 15", GrdPumpAge, 0, 2);

                PhotoControlAdditional_Heating_Controls = CreatePhotoControl("Additional Heating Controls", stkHeatingSystem, 1);
                PhotoControlAdditional_Heating_Radiator_Thermostat = CreatePhotoControl("Additional Heating Radiator Thermostat", stkHeatingSystem, 3);
                PhotoControlAdditional_Heating_Room_Thermostat = CreatePhotoControl("Additional Heating Room Thermostat", stkHeatingSystem, -1);
            }


            // The image type table loads after the photo controls exist, and the initial image
            // control selection runs right after it.
            SetUpControlImageTypes();
            setupInitialImageControlsSelection();



            // Cleared before the last validation, so that pass runs as a normal check.
            loadingScreen = false;

            ValidateScreen(null, null);

            Actions.RemoveAction("SetupScreen");
        }

        /// <summary>
        /// Builds a PhotoControl with the name as both label and tag, places it at the given row
        /// and column, and adds it to the grid. The control passed in is only overwritten locally,
        /// so the caller's variable is unchanged.
        /// </summary>
        void CreatePhotoControl(PhotoControl control, string name, Grid parent, int row, int column)
        {
            control = new PhotoControl(CurrentSurvey, name, name);
            Grid.SetRow(control, row);
            Grid.SetColumn(control, column);
            parent.Children.Add(control);
        }

        /// <summary>
        /// Same as the overload above, but the tag is passed separately from the display name.
        /// </summary>
        void CreatePhotoControl(PhotoControl control, string name, string Tag, Grid parent, int row, int column)
        {
            control = new PhotoControl(CurrentSurvey, name, Tag);
            Grid.SetRow(control, row);
            Grid.SetColumn(control, column);
            parent.Children.Add(control);
        }


        /// <summary>
        /// Builds a hidden PhotoControl and returns it so the caller can keep it. A row of zero or
        /// more inserts it at that index in the stack, and a negative row appends it.
        /// </summary>
        PhotoControl CreatePhotoControl(string name, StackLayout parent, int row)
        {
            PhotoControl control = new PhotoControl(CurrentSurvey, name, name);
            control.IsVisible = false;

            if(row >= 0)
                parent.Children.Insert(row,control);
            else
                parent.Children.Add(control);

            return control;
        }

        /// <summary>
        /// Most pickers show only Active items and preselect the record's stored value. The primary
        /// selection picker instead lists the distinct PrimaryType values from the SAP table and
        /// gets no preselected value here.
        /// </summary>
        private void PopulatePickers()
        {
            var HeatingSourcess = RSAP.Pickers.HeatingPickers.HeatingDataSources.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrHeatingSource, HeatingSourcess, HeatingSystem.DataSource);

            var PrimarySelections = RSAP.MyEnums.Sap.Instance.SapTableItems.Select(b => b.PrimaryType).Distinct().ToList();
            PickerController.SetPickerList(PrimarySelections, PkrPrimarySelection);

            // The emitter picker starts from the "General" category.
            PopulateEmitter("General");

            //Pump age
            var PumpAges = RSAP.Pickers.HeatingPickers.PumpAges.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrPumpAge, PumpAges, HeatingSystem.PumpAge);


            //Flue Type
            var BoilerFlueTypes = RSAP.Pickers.HeatingPickers.HeatingBoilerFlueTypes.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrFlueType, BoilerFlueTypes, HeatingSystem.BoilerFlueType);

            // Secondary types are filtered by a case-sensitive substring match on Category.
            // "Primary" is used for the main system and "Additional" otherwise, so one item whose
            // category holds both words appears in both lists.
            List<PickerObjectItem> SecondaryTypes = new List<PickerObjectItem>();
            if(HeatingSystem.MainHeating)
                SecondaryTypes = RSAP.Pickers.HeatingPickers.PcdfSecondaryItems.Where(b => b.Active == true && b.Category.Contains("Primary")).ToList();
            else
                SecondaryTypes = RSAP.Pickers.HeatingPickers.PcdfSecondaryItems.Where(b => b.Active == true && b.Category.Contains("Additional")).ToList();

            PickerController.SetupPicker(PkrHeatingType, SecondaryTypes, HeatingSystem.SecondaryType);

            //Flow Temperatures
            var FlowTemp = RSAP.Pickers.HeatingPickers.FlowTemperatures.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrFlowTemp, FlowTemp, HeatingSystem.FlowTemp);
        }

        /// <summary>
        /// Lists active emitter types whose Category contains the given text, and preselects the
        /// record's EmitterType among them.
        /// </summary>
        private void PopulateEmitter(string emitterType)
        {
            var EmitterTypes = RSAP.Pickers.HeatingPickers.HeatingEmitterTypes.Where(b => b.Active == true && b.Category.Contains(emitterType)).ToList();
            PickerController.SetupPicker(PkrEmiter, EmitterTypes, HeatingSystem.EmitterType);
        }
    }
}
