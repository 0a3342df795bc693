/*
 * Shows one yes/no picker for the survey's historical-significance "potential to enhance" value.
 * The picker starts from the stored value, and each later selection is written back to the survey.
 */
using System;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.Pickers;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSEnhancements : RetrofitSubControl
    {
        public HSEnhancements(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth) {}

        protected override void SetupPickers()
        {
            // Fills the picker with the standard yes/no choices and preselects whatever value the
            // survey already holds.
            PickerController.SetupPicker(PkrYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.PotentialToEnhance);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored value is left unchanged
            // rather than overwritten.
            if (((RadComboBoxControl) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrYesNo_OnSelectedIndexChanged");
            // Converts the selected picker entry back to its yes/no enum value and stores it on
            // the survey.
            CurrentSurvey.RetrofitData.HistoricalSignificance.PotentialToEnhance = PickerController.GetSelectedEnumValue(PkrYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrYesNo_OnSelectedIndexChanged");
        }
    }
}
