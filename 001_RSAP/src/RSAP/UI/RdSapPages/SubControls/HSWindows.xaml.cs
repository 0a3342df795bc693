/*
 * Binds two yes/no pickers to the window entries in the survey's retrofit historical-significance
 * data: whether the windows keep their original pattern and whether they have historic glass.
 * SetupPickers fills each picker from the value already stored on the survey. Each selection
 * handler then writes the chosen yes/no value back to that same field.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSWindows : RetrofitSubControl
    {
        public HSWindows(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey,
            columnWidth)
        {
        }

        protected override void SetupPickers()
        {
            Pickers.PickerController.SetupPicker(PkrOriginalYesNo, Pickers.StandardPickers.YesNo,
                 CurrentSurvey.RetrofitData.HistoricalSignificance.WindowsOriginalPattern);
            Pickers.PickerController.SetupPicker(PkrHistoricGlassYesNo,
                Pickers.StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.WindowsHistoricalGlass);
        }

        protected override void InitializeDerivedComponent()
        {
            // The XAML-defined pickers are created here, through this override, not in the
            // constructor.
            InitializeComponent();
        }

        private void PkrOriginalYesNo_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A cleared selection (index -1) returns early and leaves the stored value unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            // The handler's name is recorded before the write and removed after it, so the entry
            // exists only during the update.
            Actions.AddAction("PkrOriginalYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.WindowsOriginalPattern =
                Pickers.PickerController.GetSelectedEnumValue(PkrOriginalYesNo,
                    Pickers.StandardPickers.YesNo);
            Actions.RemoveAction("PkrOriginalYesNo_OnSelectedIndexChanged");
        }

        private void PkrHistoricGlassYesNo_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same rule as the pattern picker: index -1 writes nothing.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrHistoricGlassYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.WindowsHistoricalGlass =
                Pickers.PickerController.GetSelectedEnumValue(PkrHistoricGlassYesNo,
                    Pickers.StandardPickers.YesNo);
            Actions.RemoveAction("PkrHistoricGlassYesNo_OnSelectedIndexChanged");
        }
    }
}
