/*
 * Shows two yes/no pickers for a survey's HistoricalSignificance setting fields and shows or hides
 * a notes label and entry under each. A picker selection writes the chosen enum value into the
 * survey. The survey object's PropertyChanged event then drives the handler that toggles notes
 * visibility and collapses or restores the notes grid row. The constructor subscribes first and
 * then replays both property names, so the layout matches the stored values before any user input.
 */
using System;
using System.ComponentModel;
using RSAP.Pickers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSSetting : RetrofitSubControl
    {
        public HSSetting(RSAP.RdSAP.Survey_Class currentSurvey, GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
            // Any change to these properties, from the pickers or from other code, updates the
            // notes visibility.
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged += HistoricalSignificance_PropertyChanged;

            // A direct call with a null sender applies the values already stored; without it, the
            // notes would keep their XAML visibility until the first change.
            HistoricalSignificance_PropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent)));
            HistoricalSignificance_PropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape)));
        }

        private void HistoricalSignificance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent):
                    // Only a stored value of 1 shows the notes; any other value hides both
                    // controls.
                    SimilarLblNotes.IsVisible = SimilarEntryNotes.IsVisible = CurrentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent == 1;
                    // The row is looked up from the entry's Grid.Row. A height of 0 removes the
                    // blank space left by the hidden controls, and Auto sizes the row to its
                    // content again when they are shown.
                    GrdControls.RowDefinitions[Grid.GetRow(SimilarEntryNotes)].Height = SimilarEntryNotes.IsVisible ? GridLength.Auto : 0;
                    break;
                case nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape):
                    TownscapeLblNotes.IsVisible = TownscapeEntryNotes.IsVisible = CurrentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape == 1;
                    GrdControls.RowDefinitions[Grid.GetRow(TownscapeEntryNotes)].Height = TownscapeEntryNotes.IsVisible ? GridLength.Auto : 0;
                    break;
            }
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrSimilarityYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent);
            PickerController.SetupPicker(PkrTownscapeYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrYesNo_OnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void PkrSimilarityYesNo_OnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored value is left unchanged.
            if ((sender as RadComboBoxControl).SelectedIndex == -1)
                return;

            // The add and remove calls wrap the property write, so this named action is registered
            // while PropertyChanged and the visibility update run.
            Actions.AddAction("PkrSimilarityYesNo_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.HistoricalSignificance.SettingSimilarToAdjacent = PickerController.GetSelectedEnumValue(PkrSimilarityYesNo, StandardPickers.YesNo);

            Actions.RemoveAction("PkrSimilarityYesNo_OnSelectedIndexChanged");
        }

        private void PkrTownscapeYesNo_OnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if ((sender as RadComboBoxControl).SelectedIndex == -1)
                return;

            Actions.AddAction("PkrTownscapeYesNo_OnSelectedIndexChanged");
            // Setting this property raises PropertyChanged, which re-runs the townscape notes
            // visibility logic above.
            CurrentSurvey.RetrofitData.HistoricalSignificance.SettingImportanceOfLandscape = PickerController.GetSelectedEnumValue(PkrTownscapeYesNo, StandardPickers.YesNo);
            Actions.RemoveAction("PkrTownscapeYesNo_OnSelectedIndexChanged");
        }
    }
}
