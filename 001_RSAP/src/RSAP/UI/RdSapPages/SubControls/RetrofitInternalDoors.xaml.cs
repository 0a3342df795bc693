/*
 * Shows the internal-door undercut question in a retrofit survey form. The picker writes the
 * survey's ventilation SufficientUndercuts value. A change to that property shows or hides the
 * undercut-location stack, its label and its grid row. The constructor subscribes to changes and
 * then runs the handler itself, so the layout matches the value already stored. The photo control
 * sits inside the same stack, so it is hidden along with it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Pickers;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitInternalDoors : RetrofitSubControl
    {
        public PhotoControl WindowsPhotoControl { get; set; }

        public RetrofitInternalDoors(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += VentilationOnPropertyChanged;
            // Passing the property name directly runs the visibility logic once, without waiting
            // for a real change.
            VentilationOnPropertyChanged(null, new PropertyChangedEventArgs("SufficientUndercuts"));
        }

        private void VentilationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts))
            {
                // The stack and label show only for values other than 0 and 1. For example, 2
                // shows them, while 0 or 1 hides them.
                stkInsuffUndercutLocation.IsVisible = LblUndercutLocations.IsVisible = CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts != 1 && CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts != 0;
                // Setting the row height to 0 stops the hidden stack from leaving an empty gap.
                // Auto restores the row to its content size.
                GrdControls.RowDefinitions[Grid.GetRow(stkInsuffUndercutLocation)].Height = stkInsuffUndercutLocation.IsVisible ? GridLength.Auto : 0;
            }
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrInternalDoorUndercut, StandardPickers.YesNoSome, CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrInternalDoorUndercut_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is selected, so the stored value is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction(nameof(PkrInternalDoorUndercut_OnSelectedIndexChanged));
            // This assignment raises PropertyChanged, which re-runs the visibility handler above.
            CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts = PickerController.GetSelectedEnumValue(PkrInternalDoorUndercut, StandardPickers.YesNoSome);
            Actions.RemoveAction(nameof(PkrInternalDoorUndercut_OnSelectedIndexChanged));
        }

        protected override void SetupPhotoControl()
        {
            WindowsPhotoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameInternalDoors, RetrofitStrings.PhotoNameInternalDoors);
            // Because the photo control lives in this stack, its visibility follows the undercut
            // answer.
            stkInsuffUndercutLocation.Children.Add(WindowsPhotoControl);
        }
    }
}
