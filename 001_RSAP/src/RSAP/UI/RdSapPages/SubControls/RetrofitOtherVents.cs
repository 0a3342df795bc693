/*
 * A retrofit sub-control with a yes/no picker for whether other ventilation works correctly. It
 * writes the choice into the survey's ventilation data and shows a text entry and its label only
 * while the stored value equals 2. Visibility follows the ventilation object's PropertyChanged
 * events, so it stays in step however that value changes. A photo control sits in column 1, row 1.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitOtherVents : RetrofitSubControl
    {
        private PhotoControl photoControl;

        public RetrofitOtherVents(RSAP.RdSAP.Survey_Class currentSurvey, GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += Ventilation_PropertyChanged;
            // Runs the handler once so the entry's visibility matches the value already stored in
            // the survey.
            Ventilation_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("OtherVentsWorkingCorrectly"));
        }
        private void Ventilation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "OtherVentsWorkingCorrectly")
                EntrySystemsNotWorking.IsVisible = LblSystemsNotWorking.IsVisible = CurrentSurvey.RetrofitData.Ventilation.OtherVentsWorkingCorrectly == 2;
            // This runs on every property change, not just the matched one. Collapsing the row to
            // 0 removes the gap the hidden entry would leave.
            GrdControls.RowDefinitions[Grid.GetRow(EntrySystemsNotWorking)].Height =
                EntrySystemsNotWorking.IsVisible ? GridLength.Auto : 0;
        }
        protected override void SetupPickers()
        {
            Pickers.PickerController.SetupPicker(PkrOtherFormsOfVents, Pickers.StandardPickers.YesNo, CurrentSurvey.RetrofitData.Ventilation.OtherVentsWorkingCorrectly);
        }
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrOtherFormsOfVents_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored value is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1)
                return;
            Actions.AddAction("PkrOtherFormsOfVents_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.Ventilation.OtherVentsWorkingCorrectly = RSAP.Pickers.PickerController.GetSelectedEnumValue(PkrOtherFormsOfVents, RSAP.Pickers.StandardPickers.YesNo);
            Actions.RemoveAction("PkrOtherFormsOfVents_OnSelectedIndexChanged");
        }
        protected override void SetupPhotoControl()
        {
            photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameOtherVents, RetrofitStrings.PhotoNameOtherVents);
            Grid.SetColumn(photoControl, 1);
            Grid.SetRow(photoControl, 1);
            GrdControls.Children.Add(photoControl);
        }
    }
}
