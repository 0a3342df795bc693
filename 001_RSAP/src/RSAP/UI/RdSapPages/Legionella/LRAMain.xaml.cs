/*
 * Shows the General page of a Legionella risk assessment for one survey, binding its pickers and
 * photo controls to an LRAGeneralViewModel. The overridden hooks split setup:
 * InitializeDerivedComponent loads the XAML, logs an analytics event and sets the title,
 * SetupViewModel builds and binds the model and validates the page, SetupPickers fills each picker
 * with options and the model's current value, and SetupPhotoControl adds two photo sections to
 * GrdMain. Each picker's change handler passes the picker and the name of the property it edits
 * back to the model's SelectionChanged, so the pickers and handlers depend on GeneralViewModel
 * being assigned first.
 */
using System;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAMain : LegionellaForm
    {
        /// <summary>
        /// Assigned only inside this class, by the constructor or by SetupViewModel, and read by
        /// every picker setup call and change handler below.
        /// </summary>
        public LRAGeneralViewModel GeneralViewModel { get; private set; }

        public LRAMain(Survey_Class currentSurvey) : base(currentSurvey,-1)
        {
            // A model already assigned by the time the base constructor returns is kept; only when
            // none exists is one built here from the constructor's survey, so GeneralViewModel is
            // never null once construction finishes.
            if (GeneralViewModel == null) { GeneralViewModel = new LRAGeneralViewModel(currentSurvey); }
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            // Records an App Center event named LegionellaMain each time this method runs.
            Analytics.TrackEvent("LegionellaMain");
            // Title is also passed to ValidateScreen in SetupViewModel, so that call sees this
            // text only if this method has already run.
            Title = "General";
        }

        protected override void SetupViewModel()
        {
            // Always builds a new model from CurrentSurvey, replacing any instance made in the
            // constructor.
            GeneralViewModel = new LRAGeneralViewModel(CurrentSurvey);
            // From here the page binds to this new instance, and any earlier model is no longer
            // the binding source.
            BindingContext = GeneralViewModel;
            // Validates the page against the LRAGeneral item set, passing the page itself, its
            // title and the ValidationLRAMain element.
            GeneralViewModel.ValidateScreen(this, Title, MyEnums.ValidationEnums.ValidationItems.LRAGeneral, ValidationLRAMain);
        }

        protected override void SetupPickers()
        {
            // Each call pairs a picker with its option list and the model's current value. This
            // picker lists SurveyEnums.BuildingType values yet reads PropertyType, while the next
            // lists SurveyEnums.PropertyType values and reads SubPropertyType.
            PickerController.SetupPicker(PkrPropertyType, PickerController.PickerFromEnum(typeof(SurveyEnums.BuildingType), ""), GeneralViewModel.PropertyType);
            PickerController.SetupPicker(PkrSubPropertyType, PickerController.PickerFromEnum(typeof(SurveyEnums.PropertyType), ""), GeneralViewModel.SubPropertyType);
            PickerController.SetupPicker(PkrSusceptiblePerson, PickerController.PickerFromEnum(typeof(LegionellaEnums.PeopleSusceptible), string.Empty), GeneralViewModel.SusceptiblePerson);
            PickerController.SetupPicker(PkrColdWaterSystem, PickerController.PickerFromEnum(typeof(LegionellaEnums.ColdWaterSystem), ""),
                GeneralViewModel.ColdWaterSystem);
            PickerController.SetupPicker(PkrHotWaterSystem, PickerController.PickerFromEnum(typeof(LegionellaEnums.HotWaterSystem), ""), GeneralViewModel.HotWaterSystem);
            // Unlike the enum pickers, this one offers the fixed strings 0, 1 and 2, so the
            // numeric count is passed as text; a count of 2 becomes "2".
            PickerController.SetupPicker(PkrCisterns, PickerController.PickerFromStringList(new System.Collections.Generic.List<string> { "0", "1", "2" }, "NumberOfCisterns", true), GeneralViewModel.NumberOfCisterns.ToString());
            // This is the only question offering YesNoNA; every remaining yes/no picker uses
            // YesNo.
            PickerController.SetupPicker(Pkr60Degrees, PickerController.PickerFromEnum(typeof(StandardEnums.YesNoNA), ""), GeneralViewModel.SixtyDegrees);
            PickerController.SetupPicker(PkrCylinderCalorifier, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.CylinderCalorifier);
            PickerController.SetupPicker(PkrShowers, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.Showers);
            PickerController.SetupPicker(PkrLittleUsed, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.LittleUsed);
            PickerController.SetupPicker(PkrDeadLegs, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.DeadLegs);
            PickerController.SetupPicker(PkrOutsideTaps, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.OutsideTaps);
            PickerController.SetupPicker(PkrWhirlpools, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.Whirlpools);
            PickerController.SetupPicker(PkrWaterFeatures, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.WaterFeatures);
            PickerController.SetupPicker(PkrAC, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.AC);
            PickerController.SetupPicker(PkrHumidifiers, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.Humidifiers);
            PickerController.SetupPicker(PkrSwimmingPool, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""), GeneralViewModel.SwimmingPools);
        }

        protected override void SetupPhotoControl()
        {
            // Both sections go into GrdMain and differ only in label and the first numeric
            // argument, 2 versus 9.
            CreatePhotoControl("External Photos", "", GrdMain, 2, 1, true);
            CreatePhotoControl("Temperature Control", "", GrdMain, 9, 1, true);
        }
        
        #region Generated picker events
        /// <summary>
        /// Every handler in this region passes the picker itself and a nameof property name, so
        /// renaming a model property updates the name here at compile time.
        /// </summary>
        public void PkrPropertyType_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.PropertyType));
        }
        public void PkrSubPropertyType_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.SubPropertyType));
        }
        public void PkrSusceptiblePerson_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.SusceptiblePerson));
        }
        public void PkrColdWaterSystem_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.ColdWaterSystem));
        }
        public void PkrHotWaterSystem_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.HotWaterSystem));
        }
        public void Pkr60Degrees_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.SixtyDegrees));
        }
        public void PkrCylinderCalorifier_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.CylinderCalorifier));
        }
        public void PkrShowers_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.Showers));
        }
        public void PkrLittleUsed_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.LittleUsed));
        }
        public void PkrDeadLegs_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.DeadLegs));
        }
        public void PkrOutsideTaps_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.OutsideTaps));
        }
        public void PkrWhirlpools_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.Whirlpools));
        }
        public void PkrWaterFeatures_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.WaterFeatures));
        }
        public void PkrAC_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.AC));
        }
        public void PkrHumidifiers_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.Humidifiers));
        }
        public void PkrSwimmingPool_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.SwimmingPools));
        }
        #endregion
        /// <summary>
        /// This handler takes plain EventArgs rather than ComboBoxSelectionChangedEventArgs, so it
        /// fits a different event from the others, but forwards to SelectionChanged the same way.
        /// </summary>
        private void PkrCisterns_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            GeneralViewModel.SelectionChanged(sender, nameof(LRAGeneralViewModel.NumberOfCisterns));
        }
    }
}
