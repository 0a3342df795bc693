/*
 * Builds one floor tab per survey extension entry, passing each the shared dwelling menu and
 * survey, then locks every tab when the dwelling's success info counts as lodged.
 */
using Microsoft.AppCenter.Analytics;
using System.Linq;
using System.ServiceModel;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdFloor : TabbedPage
    {
        public RdFloor(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent(nameof(RdFloor));

            DwellingMenu dMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            // The bound is inclusive, so NumberOfExtension 2 builds tabs for Extensions[0], [1]
            // and [2]; Extensions needs NumberOfExtension+1 entries.
            for (int floor = 0; floor <= currentSurvey.Age.NumberOfExtension; floor++)
            {
                Children.Add(new SubPages.RdSubFloor(currentSurvey.Extensions[floor], dMenu, currentSurvey));
            }
            // Runs after all tabs are added, so locking covers each one.
            if (SurveyFunctions.IsLodged(dMenu.CurrentDwelling.Info.Success))
            {
                SharedFunctions.LockObject(Children.ToList());
            }
        }
    }
}
