/*
 * Lets a survey record, through a yes/no picker, whether substantial changes were made to a
 * historically significant building, and shows a notes field only when the stored value is 1. The
 * constructor subscribes to the survey object's change notifications and replays one, so the notes
 * row starts in the right state. Picker selections write the chosen value back into the survey.
 */
using RSAP.Pickers;
using System;
using System.ComponentModel;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSAlterations : RetrofitSubControl
    {
        public HSAlterations(RdSAP.Survey_Class currentSurvey, GridLength columnWidth)
            : base(currentSurvey, columnWidth)
                    {
            CurrentSurvey.RetrofitData.HistoricalSignificance.PropertyChanged += HistoricalSignificance_PropertyChanged;
            // Runs the handler once by hand so the notes row matches the value already stored.
            HistoricalSignificance_PropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges)));
        }

        private void HistoricalSignificance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges))
                EntryNotes.IsVisible = LblNotes.IsVisible = ((CurrentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges == 1) ? true : false);
            // Runs for every property name, and a hidden notes row shrinks to a fixed 1 rather
            // than collapsing.
            GrdControls.RowDefinitions[Grid.GetRow(EntryNotes)].Height = (EntryNotes.IsVisible ? GridLength.Auto : 1);
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrYesNo, StandardPickers.YesNo, CurrentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges);
        }
        
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void PkrYesNo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no selection, so nothing is written.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            // The write is wrapped by adding and then removing this method's name in Actions.
            Actions.AddAction(MethodBase.GetCurrentMethod().Name);
            CurrentSurvey.RetrofitData.HistoricalSignificance.SubstantialChanges = PickerController.GetSelectedEnumValue(PkrYesNo, StandardPickers.YesNo);
            Actions.RemoveAction(MethodBase.GetCurrentMethod().Name);
        }
    }
}
