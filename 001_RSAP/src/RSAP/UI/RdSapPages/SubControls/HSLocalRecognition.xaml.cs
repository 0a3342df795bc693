/*
 * Shows a yes/no picker for a survey's local-recognition value, plus a notes entry and label that
 * appear only when that value is 1. The constructor subscribes to changes on the shared
 * HistoricalSignificance object and runs the handler once, so the initial visibility matches the
 * loaded value.
 */
using System;
using System.ComponentModel;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSLocalRecognition : RetrofitSubControl
    {
        public HSLocalRecognition(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged += HistoricalSignificance_PropertyChanged;
            // The handler is called directly with a null sender, so visibility is set before any
            // property change is raised.
            HistoricalSignificance_PropertyChanged(null, new PropertyChangedEventArgs("LocalRecognition"));
        }

        private void HistoricalSignificance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LocalRecognition")
                EntryNotes.IsVisible = LblNotes.IsVisible = (CurrentSurvey.RetrofitData.HistoricalSignificance.LocalRecognition == 1);

            // The row height is updated on every property change; setting it to 0 stops the hidden
            // notes from leaving an empty row.
            GrdControls.RowDefinitions[Grid.GetRow(EntryNotes)].Height = EntryNotes.IsVisible ? GridLength.Auto : 0;
        }
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.LocalRecognition);
        }
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }
        private void PkrYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and returning early keeps a cleared picker
            // from overwriting the stored value.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.LocalRecognition = PickerController.GetSelectedEnumValue(PkrYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrYesNo_OnSelectedIndexChanged");
        }
    }
}
