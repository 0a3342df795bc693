/*
 * Lets a survey record whether its retrofit has issues and where they are, and keeps the on-screen
 * layout and the stored issue lists in line with those answers. The picker handlers write each
 * choice into RetrofitData. The control listens to RetrofitData.PropertyChanged and reacts to
 * AnyIssues and IssueLocation by showing or collapsing the location row and by emptying issue
 * lists along with their photos. Each data change is wrapped in Actions.AddAction and
 * Actions.RemoveAction calls keyed by the method's name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using RSAP.Classes;
using RSAP.Pickers;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class;
using static RSAP.RdSAP.Survey_Class.Retrofit;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RSAP.UI.RdSapPages.SubControls 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitIssues : RetrofitSubControl
    {
        public RetrofitIssues(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            // Subscribing before the manual call below means later changes to the data keep
            // updating this control.
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;

            // Runs the AnyIssues branch once with a null sender so the initial visibility and
            // lists match the stored value.
            RetrofitDataOnPropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.AnyIssues)));
        }

        private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.AnyIssues))
            {
                // Only an AnyIssues value of 1 shows the location picker and label; 0 or any other
                // value hides both.
                LblIssuesInternalExternal.IsVisible = PkrIssuesInternalExternal.IsVisible = CurrentSurvey.RetrofitData.AnyIssues == 1;
                // A hidden row is collapsed to one absolute unit, and a visible row sizes to its
                // content.
                GrdControls.RowDefinitions[Grid.GetRow(LblIssuesInternalExternal)].Height =
                    LblIssuesInternalExternal.IsVisible ? GridLength.Auto : new GridLength(1, GridUnitType.Absolute);

                if (LblIssuesInternalExternal.IsVisible)
                {
                    // Existing lists are kept, and only missing ones are created, so entered
                    // issues survive re-showing the row.
                    CurrentSurvey.RetrofitData.InternalRetrofitIssues = CurrentSurvey.RetrofitData.InternalRetrofitIssues ??
                                                                        new ObservableCollection<RetrofitIssueClass>();
                    CurrentSurvey.RetrofitData.ExternalRetrofitIssues = CurrentSurvey.RetrofitData.ExternalRetrofitIssues ??
                                                                        new ObservableCollection<RetrofitIssueClass>();
                }
                else
                {
                    // Hiding empties both lists and deletes their photos. The location is then
                    // reset to 0, which matches neither branch below.
                    RemoveIssues(false);
                    RemoveIssues(true);
                    CurrentSurvey.RetrofitData.IssueLocation = 0;
                }
            }

            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.IssueLocation))
            {
                // A location of 1 drops the internal list and 2 drops the external list; any other
                // value keeps both.
                if (CurrentSurvey.RetrofitData.IssueLocation == 1)
                    RemoveIssues(true);
                if (CurrentSurvey.RetrofitData.IssueLocation == 2)
                    RemoveIssues(false);
            }
        }

        private void RemoveIssues(bool internalIssues)
        {
            Actions.AddAction(nameof(RemoveIssues));
            // A null list skips photo deletion, but the property is still replaced with an empty
            // collection below.
            var issues = internalIssues ? CurrentSurvey.RetrofitData.InternalRetrofitIssues : CurrentSurvey.RetrofitData.ExternalRetrofitIssues;
            if (issues != null)
            {
                foreach (var issue in issues)
                {
                    // Each issue's photo name comes from a format string filled with its
                    // ItemNumber, so photos are found per line item.
                    string name = string.Format(internalIssues ? RetrofitStrings.PhotoNameInternalIssueLinePhoto : RetrofitStrings.PhotoNameExternalIssueLinePhoto, issue.ItemNumber);
                    ImageHelper imageHelper = new ImageHelper(name, CurrentSurvey.Info.GUID);

                    imageHelper.DeleteImages(CurrentSurvey);
                }
            }

            if (internalIssues)
                CurrentSurvey.RetrofitData.InternalRetrofitIssues = new ObservableCollection<RetrofitIssueClass>();
            else
                CurrentSurvey.RetrofitData.ExternalRetrofitIssues = new ObservableCollection<RetrofitIssueClass>();

            Actions.RemoveAction(nameof(RemoveIssues));
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        protected override void SetupPickers()
        {
            // Both pickers start from the values already stored on the survey.
            PickerController.SetupPicker(PkrAnyIssues, StandardPickers.YesNo, CurrentSurvey.RetrofitData.AnyIssues);
            PickerController.SetupPicker(PkrIssuesInternalExternal, RetrofitPickers.IssueLocations, CurrentSurvey.RetrofitData.IssueLocation);
        }

        private void PkrAnyIssues_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            var picker = (RadComboBoxControl)sender;
            // An index of -1 means nothing is selected, and it is ignored so the stored answer is
            // not overwritten.
            if (picker.SelectedIndex == -1)
                return;
            Actions.AddAction(nameof(PkrAnyIssues_OnSelectedIndexChanged));
            // This assignment is what drives the AnyIssues branch above when the data raises
            // PropertyChanged for it.
            CurrentSurvey.RetrofitData.AnyIssues = PickerController.GetSelectedEnumValue(PkrAnyIssues, StandardPickers.YesNo);
            Actions.RemoveAction(nameof(PkrAnyIssues_OnSelectedIndexChanged));
        }

        private void PkrIssuesInternalExternal_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            var picker = (RadComboBoxControl)sender;
            if (picker.SelectedIndex == -1)
                return;
            Actions.AddAction(nameof(PkrIssuesInternalExternal_OnSelectedIndexChanged));
            // Setting the location can delete the other side's issues and photos through the
            // handler above.
            CurrentSurvey.RetrofitData.IssueLocation = PickerController.GetSelectedEnumValue(PkrIssuesInternalExternal, RetrofitPickers.IssueLocations);
            Actions.RemoveAction(nameof(PkrIssuesInternalExternal_OnSelectedIndexChanged));
        }
    }
}
