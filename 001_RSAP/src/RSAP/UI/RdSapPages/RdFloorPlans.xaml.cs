/*
 * Opens the floor plan tabs for one survey. It finds the floor plan record in the local user
 * details whose LinkID matches the survey's RdSap ID, or creates and stores one. It fills in
 * defaults for a record whose JobID is zero and passes the same record to all three tabs. It then
 * builds a request from the current user's ID and the record's LinkID, and calls GetDetails and
 * GetPreferences with it.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.UI.MenuControls;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdFloorPlans : TabbedPage
    {
        DwellingMenu CurrentDwellingMenu;
        public RdFloorPlans(RdSAP.Survey_Class currentSurvey)
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdFloorPlans");
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

            //get the floorplandata
            FloorPlanData CurrentFloorPlan = LocalData.Instance.LocalUserDetails.FloorPlans.Where(F => F.LinkID == currentSurvey.General.RdSapID.ToString()).FirstOrDefault();
            // FirstOrDefault gives null when no stored plan has this survey's ID.
            if (CurrentFloorPlan == null)
            {
                //create a new one
                CurrentFloorPlan = new FloorPlanData { LinkID = currentSurvey.General.RdSapID.ToString(), Images = new System.Collections.ObjectModel.ObservableCollection<FloorPlanData.FloorPlanImage>() };
                // Storing the new record lets a later visit for the same survey find it instead of
                // creating another one.
                LocalData.Instance.LocalUserDetails.FloorPlans.Add(CurrentFloorPlan);
            }
            //if its a new model - set it up with defaults
            if (CurrentFloorPlan.JobID == 0)
            {
                CurrentFloorPlan.LinkID = currentSurvey.General.RdSapID.ToString();
                if (String.IsNullOrWhiteSpace(CurrentFloorPlan.Reference))
                    CurrentFloorPlan.Reference = currentSurvey.General.AddressLine1 + " " + currentSurvey.General.PostCode;
            }

            //tell the subpages about it.
            TabFloorPlanImages.SetupScreen(CurrentFloorPlan);
            // Only the details tab also receives the dwelling menu.
            TabFloorPlanDetails.SetupScreen(CurrentFloorPlan, CurrentDwellingMenu);
            TabFloorPlanPreferences.SetupScreen(CurrentFloorPlan);

            // The page opens on the preferences tab rather than the first tab.
            CurrentPage = TabFloorPlanPreferences;

            FloorPlansSvc.ThirdPartyDetails userDetails = new FloorPlansSvc.ThirdPartyDetails
            {
                UserID = LocalData.Instance.CurrentLocalUser.UserID,
                SoftwareType = 1
            };

            FloorPlansSvc.FloorPlanBaseData sUserDetails = new FloorPlansSvc.FloorPlanBaseData
            {
                UserDetails = userDetails,
                LinkID = CurrentFloorPlan.LinkID,                
            };
            // LinkID here always equals the survey's RdSap ID string, whether the record was found
            // or created.
            CurrentFloorPlan.GetDetails(sUserDetails);
            CurrentFloorPlan.GetPreferences(sUserDetails);


        }
    }
}
