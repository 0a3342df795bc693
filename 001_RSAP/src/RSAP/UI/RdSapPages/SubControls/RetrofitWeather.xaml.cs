/*
 * Lets the user pick the survey weather for retrofit data. The picker is preselected from the
 * survey, and each new choice is written back and toggles an extra label and entry row.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RetrofitWeather : RetrofitSubControl
    {
        public RetrofitWeather (Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey,columnWidth) { }

        private void PkrWeather_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1 means no selection, so nothing is stored or toggled.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrWeather_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.SurveyWeather = PickerController.GetSelectedEnumValue(PkrWeather, RetrofitPickers.SurveyWeathers);
            LblOther.IsVisible = EntryOther.IsVisible = CurrentSurvey.RetrofitData.SurveyWeather == 6;
            // When hidden, the row collapses to zero height so it leaves no gap in the grid.
            GrdControls.RowDefinitions[Grid.GetRow(LblOther)].Height = LblOther.IsVisible ? GridLength.Auto : (GridLength)0;
            Actions.RemoveAction("PkrWeather_OnSelectedIndexChanged");

        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        protected override void SetupPickers()
        {
            // Preselects the picker from the weather value already stored in the survey.
            PickerController.SetupPicker(PkrWeather, RetrofitPickers.SurveyWeathers, CurrentSurvey.RetrofitData.SurveyWeather);
        }
	}
}
