/*
 * Shows a survey's retrofit condition report as tabs: the main report and ventilation risk tabs
 * always appear, while issue and heritage tabs are added or removed from the survey's retrofit
 * data. A PropertyChanged subscription on that data keeps the tabs in step with edits to
 * IssueLocation and HeritageType. The constructor must fetch the dwelling menu before calling
 * ValidateScreen, which needs the menu to lock lodged surveys and revalidate this section.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.Classes.SharedFunctions;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRMain
    {
        private DwellingMenu CurrentDwellingMenu;
        private RCRIntExtIssues InternalIssues { get; set; }
        private RCRIntExtIssues ExternalIssues { get; set; }
        private Survey_Class CurrentSurvey { get; set; }
        private RCRHistoricSignificance HistoricSignificance { get; set; }

        /// <summary>
        /// ValidateScreen does nothing while this history holds any entries.
        /// </summary>
        protected readonly ActionHistory Actions = new ActionHistory();

        public RCRMain(Survey_Class survey)
        {
            InitializeComponent();
            CurrentSurvey = survey;
            Analytics.TrackEvent(nameof(RCRMain));
            Children.Add(new RCRMainReport(CurrentSurvey));
            Children.Add(new RCRVentilationRiskAssessment(CurrentSurvey));
            // Created once and reused, so hiding and re-showing the heritage tab keeps the same
            // page.
            HistoricSignificance = new RCRHistoricSignificance(CurrentSurvey);
            DisplayInternalExternalIssuesPages();
            DisplayHistoricalSignificance();
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;
            // This must be set before ValidateScreen below, which returns early while the menu or
            // its ValidationController is null.
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
            ValidateScreen();
        }

        private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(CurrentSurvey.RetrofitData.IssueLocation):
                    DisplayInternalExternalIssuesPages();
                    break;
                case nameof(CurrentSurvey.RetrofitData.HeritageType):
                    DisplayHistoricalSignificance();
                    break;
            }
        }

        private void DisplayHistoricalSignificance()
        {
            // Only Listed or Historic shows the tab, which is then validated so its state is
            // current once visible.
            if (CurrentSurvey.RetrofitData.HeritageType == (int)RetrofitEnums.HeritageType.Protected ||
                CurrentSurvey.RetrofitData.HeritageType == (int)RetrofitEnums.HeritageType.Traditional_Build__OB__Pre_1919_or_Solid_Wall_CB_)
            {
                if (!Children.Contains(HistoricSignificance))
                    Children.Add(HistoricSignificance);
                HistoricSignificance.ValidateScreen();
            }
            else
            {
                Children.Remove(HistoricSignificance);
            }
        }

        private void DisplayInternalExternalIssuesPages()
        {
            // Removing both issue tabs first means a change of location never leaves a stale or
            // duplicated tab. The cached pages keep their state.
            if (ExternalIssues != null)
                Children.Remove(ExternalIssues);
            if (InternalIssues != null)
                Children.Remove(InternalIssues);
            // Any location other than the three cases leaves no issue tabs.
            switch ((RetrofitEnums.IssueLocation)CurrentSurvey.RetrofitData.IssueLocation)
            {
                case RetrofitEnums.IssueLocation.External:
                    if (ExternalIssues == null)
                        ExternalIssues = new RCRIntExtIssues(CurrentSurvey, false);
                    // Index 1 places the tab straight after the main report.
                    Children.Insert(1, ExternalIssues);
                    break;
                case RetrofitEnums.IssueLocation.Internal:
                    if (InternalIssues == null)
                        InternalIssues = new RCRIntExtIssues(CurrentSurvey, true);
                    Children.Insert(1, InternalIssues);
                    break;
                case RetrofitEnums.IssueLocation.Both:
                    if (InternalIssues == null)
                        InternalIssues = new RCRIntExtIssues(CurrentSurvey, true);
                    if (ExternalIssues == null)
                        ExternalIssues = new RCRIntExtIssues(CurrentSurvey, false);
                    Children.Insert(1, InternalIssues);
                    // Inserting External at index 1 pushes Internal to index 2, giving main
                    // report, external, internal, then ventilation.
                    Children.Insert(1, ExternalIssues);
                    break;
            }
        }

        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // When the dwelling counts as lodged, every current tab is locked before validation
            // runs.
            if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
                LockObject(Children.ToList());

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.RCRMain);
            CurrentDwellingMenu?.UpdateUI();
        }
    }
}
