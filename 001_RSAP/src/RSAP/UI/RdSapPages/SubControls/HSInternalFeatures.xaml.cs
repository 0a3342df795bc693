/*
 * A Xamarin.Forms retrofit sub-control with two yes/no pickers tied to the survey's historical
 * significance answers. SetupPickers gives each picker its options and the matching stored value.
 * Each selection handler writes the chosen value back to that same field, between AddAction and
 * RemoveAction calls.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSInternalFeatures : RetrofitSubControl
    {
        public HSInternalFeatures(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
        }

        protected override void SetupPickers()
        {
            // PkrExternalYesNo is paired with InternalFeaturesSignificance, both here and in its
            // selection handler.
            PickerController.SetupPicker(PkrExternalYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.InternalFeaturesSignificance);
            PickerController.SetupPicker(PkrGroundFloorYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.GroundFloorSignificance);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrExternalYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected index of -1 means nothing is selected, so the handler returns and the
            // stored value is left unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;

            // The handler's own name is passed to AddAction before the write and to RemoveAction
            // after it.
            Actions.AddAction("PkrExternalYesNo_OnSelectedIndexChanged");

            CurrentSurvey.RetrofitData.HistoricalSignificance.InternalFeaturesSignificance
                = PickerController.GetSelectedEnumValue(PkrExternalYesNo, StandardPickers.YesNo);

            Actions.RemoveAction("PkrExternalYesNo_OnSelectedIndexChanged");
        }

        /// <summary>
        /// Uses the same guard and order of steps as the handler above, writing
        /// GroundFloorSignificance instead.
        /// </summary>
        private void PkrGroundFloorYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;

            Actions.AddAction("PkrGroundFloorYesNo_OnSelectedIndexChanged");

            CurrentSurvey.RetrofitData.HistoricalSignificance.GroundFloorSignificance
                = PickerController.GetSelectedEnumValue(PkrGroundFloorYesNo, StandardPickers.YesNo);

            Actions.RemoveAction("PkrGroundFloorYesNo_OnSelectedIndexChanged");
        }
    }
}
