/*
 * Keeps a survey's retrofit planning-restriction data and a grid of pickers, labels and entries in
 * step. Picker handlers write selected enum values into CurrentSurvey.RetrofitData, and that
 * object's PropertyChanged drives RetrofitDataOnPropertyChanged, which shows or hides dependent
 * controls and their grid rows. A heritage type change can clear the planning-restrictions picker
 * and write its cleared value back through the picker handler. SetupPickers wires the handlers,
 * runs the info-source branch once, fills the pickers from the current data and only then
 * subscribes to the data's changes.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitPlanningRestrictions : RetrofitSubControl
    {
        public RetrofitPlanningRestrictions(Survey_Class currentSurvey,GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
        }

        private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
            // Each branch recomputes visibility from the stored data, not from the event, so
            // calling it with a null sender is fine. For example, HeritageType set to 2 shows the
            // restrictions label and picker with an Auto row, while 1 hides them, collapses the
            // row to 1 unit and clears the picker.
            switch (e.PropertyName)
            {
                case "PlanningRestrictions":
                    Actions.AddAction("RetrofitDataOnPropertyChanged");
                    // The warning depends on HeritageType being 1 or 2, yet it is recomputed only
                    // in this branch.
                    LblPlanningRestrictionsWarning.IsVisible = CurrentSurvey.RetrofitData.HeritageType == 2 || CurrentSurvey.RetrofitData.HeritageType == 1;
                    // One assignment drives both the label and its entry, so they always share
                    // visibility.
                    LblRestrictionOther.IsVisible = EntryRestrictionOther.IsVisible = CurrentSurvey.RetrofitData.PlanningRestrictions == 6;
                    // Hidden rows are sized to 1 absolute unit instead of Auto, so a collapsed row
                    // keeps a fixed minimal height.
                    GrdControls.RowDefinitions[Grid.GetRow(LblPlanningRestrictionsWarning)].Height = LblPlanningRestrictionsWarning.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);
                    GrdControls.RowDefinitions[Grid.GetRow(LblRestrictionOther)].Height = LblRestrictionOther.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);
                    Actions.RemoveAction("RetrofitDataOnPropertyChanged");
                    break;

                case "PlanningInfoSource":
                    Actions.AddAction("RetrofitDataOnPropertyChanged");
                    // A null list becomes an empty collection, so the Any calls below don't throw.
                    // With an empty list, both the "other" controls and the warning are hidden.
                    if (CurrentSurvey.RetrofitData.PlanningInfoSource == null)
                        CurrentSurvey.RetrofitData.PlanningInfoSource = new ObservableCollection<int>();
                    LblInfoOther.IsVisible = EntryInfoOther.IsVisible =
                        CurrentSurvey.RetrofitData.PlanningInfoSource.Any(k => k == 4);
                    // The warning shows when any selected source is 1 or 4. The "other" entry
                    // shows only for 4.
                    LblPlanningInfoWarning.IsVisible = CurrentSurvey.RetrofitData.PlanningInfoSource.Any(k=> k == 4 || k == 1);
                    GrdControls.RowDefinitions[Grid.GetRow(LblInfoOther)].Height = LblInfoOther.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);
                    GrdControls.RowDefinitions[Grid.GetRow(LblPlanningInfoWarning)].Height = LblPlanningInfoWarning.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);
                    Actions.RemoveAction("RetrofitDataOnPropertyChanged");
                    break;

                case "HeritageType":
                    Actions.AddAction("RetrofitDataOnPropertyChanged");
                    lblPlanningRestrictions.IsVisible = PkrPlanningRestrictions.IsVisible = CurrentSurvey.RetrofitData.HeritageType == 2;
                    var row = GrdControls.RowDefinitions[Grid.GetRow(lblPlanningRestrictions)];
                    row.Height = lblPlanningRestrictions.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);
                    if (!lblPlanningRestrictions.IsVisible)
                    {
                        // Index and item are both cleared. The handler is then called directly, so
                        // GetSelectedEnumValue reads the empty picker and stores that result in
                        // PlanningRestrictions. The handler uses neither argument, so passing
                        // nulls is harmless.
                        PkrPlanningRestrictions.SelectedIndex = -1;
                        PkrPlanningRestrictions.SelectedItem = null;
                        PkrPlanningRestrictions_OnSelectedIndexChanged(null, null);
                    }

                    Actions.RemoveAction("RetrofitDataOnPropertyChanged");

                    break;
            }
        }

   

  
        private void PkrPlanningRestrictions_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPlanningRestrictions_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.PlanningRestrictions = 
                PickerController.GetSelectedEnumValue(PkrPlanningRestrictions, RetrofitPickers.PlanningRestrictions);
            Actions.RemoveAction("PkrPlanningRestrictions_OnSelectedIndexChanged");
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        protected override void SetupPickers()
        {
            PkrPlanningRestrictions.SelectionChanged += PkrPlanningRestrictions_OnSelectedIndexChanged;
            PKRHeritageType.SelectionChanged += PKRHeritageType_OnSelectedIndexChanged;
            PkrPlanningInfoSource.Unfocused += PkrPlanningInfoSource_Unfocused;
            RetrofitDataOnPropertyChanged(null,new PropertyChangedEventArgs("PlanningInfoSource"));
            PickerController.SetupPicker(PkrPlanningRestrictions, RetrofitPickers.PlanningRestrictions,
                CurrentSurvey.RetrofitData.PlanningRestrictions);
            PickerController.SetupPicker(PKRHeritageType, RetrofitPickers.HeritageType,
                CurrentSurvey.RetrofitData.HeritageType);
            PickerController.SetupPicker(PkrPlanningInfoSource, RetrofitPickers.InformationSources,
                CurrentSurvey.RetrofitData.PlanningInfoSource);
            // From here on, every RetrofitData property change reaches the handler. Names the
            // switch doesn't list are ignored.
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;
            // The HeritageType branch runs only on a change, so the initial visibility is set here
            // directly.
            lblPlanningRestrictions.IsVisible = PkrPlanningRestrictions.IsVisible = CurrentSurvey.RetrofitData.HeritageType == 2;

        }

        private void PkrPlanningInfoSource_Focused(object sender, FocusEventArgs e)
        {
            var row = Grid.GetRow(GrdPlanningInfo);
            // Widens the multi-select row to 3 star while the list has focus. Unfocusing doesn't
            // reset this height.
            GrdControls.RowDefinitions[row].Height = new GridLength(3, GridUnitType.Star);
        }

        private void PkrPlanningInfoSource_Unfocused(object sender, FocusEventArgs e)
        {
            Actions.AddAction("PkrPlanningInfoSource_Unfocused");
            // The multi-select value is committed only when focus leaves, as a new collection.
            // Every selected item must be a PickerObjectItem, or the cast throws.
            CurrentSurvey.RetrofitData.PlanningInfoSource =
                new ObservableCollection<int>(
                    PkrPlanningInfoSource.SelectedItems.Select(k => ((PickerObjectItem) k).EnumValue).ToList());
            Actions.RemoveAction("PkrPlanningInfoSource_Unfocused");
        }

        private void PKRHeritageType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PKRHeritageType_OnSelectedIndexChanged");
            // The stored HeritageType is what triggers the HeritageType branch, once the data
            // subscription is in place.
            CurrentSurvey.RetrofitData.HeritageType =
                PickerController.GetSelectedEnumValue(PKRHeritageType, RetrofitPickers.HeritageType);
            Actions.RemoveAction("PKRHeritageType_OnSelectedIndexChanged");
        }
    }
}
