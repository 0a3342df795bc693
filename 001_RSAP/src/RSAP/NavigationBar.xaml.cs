/*
 * The main screen's flyout: the general menu, one menu per open survey in DwellingNav, and a status
 * line at the foot that shows a busy spinner while a page loads and how the survey last validated
 * stands against its local and online saves.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationBar : ContentPage
    {
        public NavigationBar()
        {
            InitializeComponent();
        }

        public void ShowBusy(bool busy)
        {
            BusyIndicator.IsVisible = busy;
            BusyIndicator.IsRunning = busy;
        }

        /// <summary>
        /// Clears the status while a general page, which has no survey, is shown.
        /// </summary>
        public void SetStatus()
        {
            LblStatus.Text = "";
        }

        /// <summary>
        /// Shows the survey's reference with its local and online save states ("Saved", "Different"
        /// or "Not Saved").
        /// </summary>
        public void UpdateStatus(Survey_Class currentSurvey)
        {
            var session = LocalData.Instance.LocalUserDetails.ActiveSession;
            LblStatus.Text = currentSurvey.General.CustomerReference1 + " - Local: " +
                             session.SyncedStatus(currentSurvey, true) + ", Online: " +
                             session.SyncedStatus(currentSurvey, false);
        }
    }
}
