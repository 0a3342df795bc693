/*
 * Records whether a retrofit site has constraints. A yes/no picker writes the survey's
 * SiteConstraints value. A listener on the retrofit data then shows or hides the warning, the
 * specify entry and the photo controls, and collapses their grid rows when they are hidden. The
 * constructor runs that listener once so the first layout matches the stored value.
 */
using System.ComponentModel;

using RSAP.Pickers;
using RSAP.RdSAP;

using Telerik.XamarinForms.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitSiteConstraints : RetrofitSubControl {
        /// <summary>
        /// Built by SetupPhotoControl; its visibility is then driven by the SiteConstraints
        /// listener alongside the labels and the entry.
        /// </summary>
        public PhotoControl photoControl;
        public RetrofitSiteConstraints(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth) {
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;
            // Calling the handler directly with the SiteConstraints property name applies
            // visibility for the current value before any change event has fired.
            RetrofitDataOnPropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.SiteConstraints)));
        }

        private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.SiteConstraints)) {
                // Only a value of exactly 1 shows the constraint fields; every other value hides
                // them.
                bool showConstraintPhoto = CurrentSurvey.RetrofitData.SiteConstraints == 1;

                LblSiteConstraintWarning.IsVisible = LblSpecifyConstraint.IsVisible = LblSiteRestrictionPhotos.IsVisible = EntrySpecifyRestrictions.IsVisible = photoControl.IsVisible = showConstraintPhoto;

                // Hidden rows get height 0 so they take no space; visible rows size to their
                // content.
                GrdControls.RowDefinitions[Grid.GetRow(LblSiteConstraintWarning)].Height = LblSiteConstraintWarning.IsVisible ? GridLength.Auto : 0;
                GrdControls.RowDefinitions[Grid.GetRow(LblSpecifyConstraint)].Height = LblSpecifyConstraint.IsVisible ? GridLength.Auto : 0;
                GrdControls.RowDefinitions[Grid.GetRow(LblSiteRestrictionPhotos)].Height = LblSiteRestrictionPhotos.IsVisible ? GridLength.Auto : 0;
            }
        }

        protected override void SetupPhotoControl() {
            photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameSiteRestrictions, RetrofitStrings.PhotoNameSiteRestrictions);
            Grid.SetColumn(photoControl, 1);
            // Placed in column 1, row 3 of GrdControls.
            Grid.SetRow(photoControl, 3);
            GrdControls.Children.Add(photoControl);
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrSiteConstraints, StandardPickers.YesNo, CurrentSurvey.RetrofitData.SiteConstraints);
        }

        protected override void InitializeDerivedComponent() {
            InitializeComponent();
        }

        private void PkrSiteConstraints_OnSelectedIndexChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // An index of -1 means nothing is selected, and the stored value is then left
            // unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex != -1) {
                // The action name is added before the write and removed after it, bracketing the
                // property change that fires the listener.
                Actions.AddAction($"{nameof(PkrSiteConstraints)}_OnSelectedIndexChanged");
                CurrentSurvey.RetrofitData.SiteConstraints = PickerController.GetSelectedEnumValue(PkrSiteConstraints, StandardPickers.YesNo);
                Actions.RemoveAction($"{nameof(PkrSiteConstraints)}_OnSelectedIndexChanged");
            }
        }
    }
}
