/*
 * Drives the page for one numbered cold water cistern in a Legionella survey. The base constructor
 * gets the survey and the zero-based cistern index, and the setup overrides here depend on that
 * order: the indexed InitializeDerivedComponent sets the index, display number and title;
 * SetupViewModel then builds and validates the view model; SetupPickers and SetupPhotoControl fill
 * the grid. Each picker's selection handler passes its value to the view model by property name.
 * View model PropertyChanged events for three properties show or hide the rows that depend on
 * those answers.
 */
#pragma warning disable CA1416 // Validate platform compatibility

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using static RSAP.MyEnums.LegionellaEnums;
using static RSAP.MyEnums.StandardEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubColdWaterCistern : Legionella.LegionellaForm
    {
        /// <summary>
        /// Zero-based cistern index; it selects the view model's cistern data.
        /// </summary>
        private int CisternNumber;
        /// <summary>
        /// One-based number used in the title and photo names, so index 0 gives "1".
        /// </summary>
        private string CisternNumberName;
        /// <summary>
        /// Assigned only in SetupViewModel; the constructor's event subscription needs it to be
        /// non-null by then.
        /// </summary>
        public LRAColdWaterCisternViewModel ColdWaterCisternViewModel { get; private set; }


        /// <summary>
        /// The cistern index is also passed to the base constructor as its second argument.
        /// </summary>
        public LRASubColdWaterCistern(int cisternNumber, Survey_Class currentSurvey) : base(currentSurvey, cisternNumber)
        {
            // Stores the index again once the base constructor has returned.
            CisternNumber = cisternNumber;
            // Only succeeds if the base constructor has already called SetupViewModel, the only
            // place the view model is assigned; otherwise this throws NullReferenceException.
            ColdWaterCisternViewModel.PropertyChanged += ColdWaterCisternViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Left empty; this page's setup runs through the indexed overload below.
        /// </summary>
        protected override void InitializeDerivedComponent()
        {
        }

        /// <summary>
        /// Runs before SetupViewModel and SetupPhotoControl, because both read the index, number
        /// and title set here.
        /// </summary>
        protected override void InitializeDerivedComponent(int containerIndex = 0)
        {
            // This call is required by the designer.
            InitializeComponent();
            CisternNumber = containerIndex;
            // For containerIndex 2 this gives "3", and the title becomes "Cold Water Cistern 3".
            CisternNumberName = (containerIndex+1).ToString();
            Title = "Cold Water Cistern " + CisternNumberName;
            // Records one analytics event each time this page is initialised.
            Analytics.TrackEvent("LegionellaColdWater");
        }

        protected override void SetupViewModel()
        {
            // Uses CisternNumber, so the index must already be set or cistern 0's data would be
            // loaded.
            ColdWaterCisternViewModel = new LRAColdWaterCisternViewModel(CisternNumber, CurrentSurvey);

            BindingContext = ColdWaterCisternViewModel;
            // Passes the page title set earlier so validation results name this cistern.
            ColdWaterCisternViewModel.ValidateScreen(this, this.Title, ValidationItems.LRAStoredColdWater, ValidationLRASubCistern);
        }

        /// <summary>
        /// Each picker gets its options from an enum, with an empty string as the second argument,
        /// and starts on the matching view model value. In-use and defects offer only YesNo with no
        /// N/A option. Body and lid material both use CisternMaterial.
        /// </summary>
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkCisternInUse, PickerController.PickerFromEnum(typeof(YesNo), ""), ColdWaterCisternViewModel.CisternIsInUse);
            PickerController.SetupPicker(PkAccessibleCistern, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.IsCisternAccessible);
            PickerController.SetupPicker(PkIsAppropriateSize, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.IsAppropriateSize);
            PickerController.SetupPicker(PkIsInsulated, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.IsCisternInsulated);
            PickerController.SetupPicker(PkIsPipeworkInsulated, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.VisiblePipeWorkInsulated);
            PickerController.SetupPicker(PkMaterial, PickerController.PickerFromEnum(typeof(CisternMaterial), ""), ColdWaterCisternViewModel.CisternMaterial);
            PickerController.SetupPicker(PkOpposingInletOutlet, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternOpposingInletOutlet);
            PickerController.SetupPicker(PkHasDustIngress, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternHasDustIngress);
            PickerController.SetupPicker(PkHasVentPipe, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternHasVentPipe);
            PickerController.SetupPicker(PkCisternVentIngress, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternVentIngress);
            PickerController.SetupPicker(PkCisternIsLidTight, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternIsLidTight);
            PickerController.SetupPicker(PkCisternLidMaterial, PickerController.PickerFromEnum(typeof(CisternMaterial), ""), ColdWaterCisternViewModel.CisternLidMaterial);
            PickerController.SetupPicker(PkCisternIsWatertankClean, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternIsWatertankClean);
            PickerController.SetupPicker(PkCisternIsTempBelow20, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternIsTempBelow20);
            PickerController.SetupPicker(PkCisternHasFeedExpansion, PickerController.PickerFromEnum(typeof(YesNoNA), ""), ColdWaterCisternViewModel.CisternHasFeedExpansion);
            PickerController.SetupPicker(PkCisternHasDefects, PickerController.PickerFromEnum(typeof(YesNo), ""), ColdWaterCisternViewModel.CisternHasDefects);
        }

        /// <summary>
        /// Adds photo controls to GrdMain in column 1 at the given rows, which must match the grid
        /// layout in the XAML. The three created with false (vent pipe, pipe connection, expansion
        /// system) are the ones the PropertyChanged handler later finds and shows or hides.
        /// </summary>
        protected override void SetupPhotoControl()
        {
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Access", "", GrdMain, 4, 1, true);
            // The name ends in a space after the number, which marks the photo of the cistern
            // itself.
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " ", "", GrdMain, 6, 1, true); //Cistern
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Insulation", "", GrdMain, 9, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Pipework Insulation", "", GrdMain, 11, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Material", "", GrdMain, 15, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Pipe Configuration", "", GrdMain, 17, 1, true);

            // These names must exactly match the strings the PropertyChanged handler looks up. A
            // mismatch makes FirstOrDefault return null, and a null Dictionary key throws
            // ArgumentNullException.
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Vent Pipe", "", GrdMain, 21, 1, false);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Pipe Connection", "", GrdMain, 23, 1, false);

            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Lid", "", GrdMain, 26, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Internal", "", GrdMain, 30, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Overflow Mesh or Screen", "", GrdMain, 32, 1, true);
            CreatePhotoControl("Cold Water Cistern " + CisternNumberName + " Expansion System", "", GrdMain, 34, 1, false);
        }

        /// <summary>
        /// Only three properties affect visibility, and all other changes are ignored. Each case
        /// passes ValueChangedForVisibility the property name and a map from each dependent view to
        /// its parent grid.
        /// </summary>
        private void ColdWaterCisternViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ColdWaterCisternViewModel.IsCisternAccessible):
                    {
                        // The answer to the access question decides whether the no-access reason
                        // label and entry are shown.
                        ColdWaterCisternViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid> { { labelNoAccessCisternReason, GrdMain }, { entryNoAccessCisternReason, GrdMain } });
                    }
                    break;
                case nameof(ColdWaterCisternViewModel.CisternHasVentPipe):
                    {
                        // The vent pipe answer toggles both vent photo labels, their two photo
                        // controls found by name, and the vent ingress label and picker.
                        ColdWaterCisternViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid> { { LabelVentPipePhoto, GrdMain }, { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Cold Water Cistern " + CisternNumberName + " Vent Pipe"), GrdMain }, { LabelVentPipeIngress, GrdMain }, { PkCisternVentIngress, GrdMain }, { LabelVentPipePhotoConnection, GrdMain }, { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Cold Water Cistern " + CisternNumberName + " Pipe Connection"), GrdMain } });
                    }
                    break;
                case nameof(ColdWaterCisternViewModel.CisternHasFeedExpansion):
                    {
                        // The feed and expansion answer toggles the expansion label and its photo
                        // control, found by name.
                        ColdWaterCisternViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid> { { LabelPhotoFeedExpansion, GrdMain }, { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Cold Water Cistern " + CisternNumberName + " Expansion System"), GrdMain } });
                    }
                    break;
            }
        }

        /// <summary>
        /// These handlers are attached from the XAML. Each forwards the picker and a property name
        /// to SelectionChanged, so each picker's name here must match the property it sets up in
        /// SetupPickers.
        /// </summary>
        private void PkCisternInUse_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternIsInUse)); }
        private void PkAccessibleCistern_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.IsCisternAccessible)); }
        private void PkIsAppropriateSize_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.IsAppropriateSize)); }
        private void PkIsInsulated_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.IsCisternInsulated)); }
        /// <summary>
        /// The pipework picker writes to VisiblePipeWorkInsulated, the same property it is set up
        /// from.
        /// </summary>
        private void PkIsPipeworkInsulated_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.VisiblePipeWorkInsulated)); }
        private void PkMaterial_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternMaterial)); }
        private void PkOpposingInletOutlet_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternOpposingInletOutlet)); }
        private void PkHasDustIngress_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternHasDustIngress)); }
        /// <summary>
        /// Changing this raises the CisternHasVentPipe PropertyChanged case above once the view
        /// model updates the property.
        /// </summary>
        private void PkHasVentPipe_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternHasVentPipe)); }
        private void PkCisternVentIngress_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternVentIngress)); }
        private void PkCisternIsLidTight_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternIsLidTight)); }
        private void PkCisternLidMaterial_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternLidMaterial)); }
        private void PkCisternIsWatertankClean_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternIsWatertankClean)); }
        private void PkCisternIsTempBelow20_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternIsTempBelow20)); }
        /// <summary>
        /// Changing this in turn drives the CisternHasFeedExpansion visibility case above.
        /// </summary>
        private void PkCisternHasFeedExpansion_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternHasFeedExpansion)); }
        /// <summary>
        /// Defects uses the same YesNo options as in-use, so there is no N/A value to handle here.
        /// </summary>
        private void PkCisternHasDefects_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e) { ColdWaterCisternViewModel.SelectionChanged(sender, nameof(ColdWaterCisternViewModel.CisternHasDefects)); }

    }
}
