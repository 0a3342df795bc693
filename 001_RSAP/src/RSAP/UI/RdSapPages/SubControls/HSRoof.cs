/*
 * A retrofit sub-control that ties one yes/no picker to the survey's roof historical-significance
 * value. The picker is filled from the standard yes/no options, preselected with the stored value,
 * and each new selection is converted back to its enum value and written to the survey.
 */
using RSAP.Pickers;
using System;
using Xamarin.Forms;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSRoof : RetrofitSubControl

    {
        public HSRoof(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth) { }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.RoofSignificant);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no item is selected, so the stored value is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            // The action name is added before the write and removed right after it.
            Actions.AddAction("PkrYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.RoofSignificant = PickerController.GetSelectedEnumValue(PkrYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrYesNo_OnSelectedIndexChanged");
        }
    }

}
