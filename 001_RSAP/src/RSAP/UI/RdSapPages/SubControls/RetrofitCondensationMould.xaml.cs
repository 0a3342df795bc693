/*
 * Lets the surveyor record whether condensation or mould is present, using a picker bound to the
 * survey's ventilation retrofit data. The picker writes the chosen enum value into
 * VentilationMouldOrCondensation. The handler for that property shows or hides the rooms entry,
 * its labels and the photo control. The constructor calls the handler directly, so
 * WindowsPhotoControl and the XAML controls must already exist by then.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitCondensationMould : RetrofitSubControl
    {
        public PhotoControl WindowsPhotoControl { get; set; }

        public RetrofitCondensationMould(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += VentilationOnPropertyChanged;
            // Runs the handler once so the visibility matches the stored value at construction,
            // not only after later changes.
            VentilationOnPropertyChanged(null, new PropertyChangedEventArgs("VentilationMouldOrCondensation"));
        }

        private void VentilationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VentilationMouldOrCondensation")
            {
                // The dependent controls show only when the value is neither 1 nor 0; for example,
                // 2 shows them and 0 or 1 hides them.
                EntryRoomsWithConMoul.IsVisible = LblRoomsWithConMoul.IsVisible = LblPhotosConMoul.IsVisible =
                    WindowsPhotoControl.IsVisible =
                        CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation != 1
                        && CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation != 0;
                // Hiding the entry alone would leave an empty row, so its grid row is set to
                // height 0 to collapse it.
                GrdControls.RowDefinitions[Grid.GetRow(EntryRoomsWithConMoul)].Height =
                    EntryRoomsWithConMoul.IsVisible ? GridLength.Auto : 0;
            }
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrCondensationorMould, RetrofitPickers.CondensationandMoulds,
                CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrCondensationorMould_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored value is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrCondensationorMould_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation =
                PickerController.GetSelectedEnumValue(PkrCondensationorMould, RetrofitPickers.CondensationandMoulds);
            Actions.RemoveAction("PkrCondensationorMould_OnSelectedIndexChanged");
        }

        protected override void SetupPhotoControl()
        {
            WindowsPhotoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameCondensationMould,
                RetrofitStrings.PhotoNameCondensationMould);
            Grid.SetRow(WindowsPhotoControl, 2);
            Grid.SetColumn(WindowsPhotoControl, 1);
            GrdControls.Children.Add(WindowsPhotoControl);
        }
    }
}
