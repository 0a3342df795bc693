using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubPages;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdWall : TabbedPage
    {
        // Constructor 
        public RdWall(Survey_Class currentSurvey)
        {
            // Initialise the form components
            InitializeComponent();

            // Track the event in App Centre
            Analytics.TrackEvent("RdWall");

            // Get the dwelling menu for the current survey
            DwellingMenu dwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

            // Add tabs to the page, one for each property extension
            for (int i = 0; i <= currentSurvey.Age.NumberOfExtension; i++)
                Children.Add(new RdSubWall(currentSurvey.Extensions[i], dwellingMenu, currentSurvey));

            // Lock all the pages if the survey has been lodged
            if (SurveyFunctions.IsLodged(dwellingMenu.CurrentDwelling.Info.Success))
                SharedFunctions.LockObject(Children.ToList());
        }
    }
}
