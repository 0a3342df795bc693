/*
 * Lets the user choose a risk pathway for the survey's retrofit data. SetupPickers fills the
 * picker from the risk pathway list and shows the survey's current value, and each real selection
 * is written back to the survey.
 */
using Telerik.XamarinForms.Input;
using RSAP.Pickers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitRiskPathway : RetrofitSubControl
    {
        public RetrofitRiskPathway(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrPathway, RetrofitPickers.RiskPathways, CurrentSurvey.RetrofitData.RiskPathway);
        }
        private void PkrPathway_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored pathway is left unchanged.
            if ((sender as RadComboBoxControl).SelectedIndex == -1) return;
            Actions.AddAction("PkrPathway_OnSelectedIndexChanged");
            // Maps the chosen entry back to its value through the same list SetupPickers filled
            // the picker from.
            CurrentSurvey.RetrofitData.RiskPathway = PickerController.GetSelectedEnumValue(PkrPathway, RetrofitPickers.RiskPathways);
            Actions.RemoveAction("PkrPathway_OnSelectedIndexChanged");
        }
    }
}
