/*
 * Binds three yes/no pickers to the walls fields of the survey's historical-significance retrofit
 * data. SetupPickers loads each picker with the standard yes/no options and its stored value. Each
 * picker's selection handler then writes the chosen enum value back to that same field. The
 * constructor only passes the survey and column width to the base control.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSWalls : RetrofitSubControl
    {
        public HSWalls(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
        }

        /// <summary>
        /// Each call pairs a picker with the YesNo list and the field that its handler later
        /// writes, so a picker and its handler must point at the same property.
        /// </summary>
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrSignificantYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.WallsSignificant);
            PickerController.SetupPicker(PkrFeaturesYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.WallFeaturesVisible);
            PickerController.SetupPicker(PkrModifiedYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.WallsModified);
        }
        /// <summary>
        /// Calls the XAML-generated InitializeComponent, which creates the picker fields that
        /// SetupPickers and the handlers use.
        /// </summary>
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }
        private void PkrSignificantYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no item is selected; returning here keeps the stored field instead of
            // writing a value for an empty choice.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) { return; }
            // The action is named after the handler and removed right after the write, so it
            // brackets only the field assignment.
            Actions.AddAction("PkrSignificantYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.WallsSignificant = PickerController.GetSelectedEnumValue(PkrSignificantYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrSignificantYesNo_OnSelectedIndexChanged");
        }

        private void PkrFeaturesYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((RadComboBoxControl)sender).SelectedIndex == -1) { return; }
            Actions.AddAction("PkrFeaturesYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.WallFeaturesVisible = PickerController.GetSelectedEnumValue(PkrFeaturesYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrFeaturesYesNo_OnSelectedIndexChanged");
        }

        private void PkrModifiedYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as above: a cleared picker leaves WallsModified as it was.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) { return; }
            Actions.AddAction("PkrModifiedYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.WallsModified = PickerController.GetSelectedEnumValue(PkrModifiedYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrModifiedYesNo_OnSelectedIndexChanged");
        }
    }
}
