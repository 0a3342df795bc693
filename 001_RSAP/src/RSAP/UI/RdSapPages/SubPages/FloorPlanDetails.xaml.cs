/*
 * Shows a floor plan's details and lets the user send the sketch plan online for drawing.
 * SetupScreen must run first: it binds the page to a PageViewModel and builds the
 * FloorPlanBaseData request from the current user and the floor plan. The save handler asks for
 * confirmation, copies the latest values into that request and passes it to SaveOnline. Floor plan
 * validation runs whenever the page appears, only while the page is visible and a dwelling menu
 * with a validation controller is set.
 */
using System;
using RSAP.Classes;
using RSAP.FloorPlansSvc;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using Microsoft.AppCenter.Analytics;
using RSAP.UI.MenuControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorPlanDetails
    {
        private DwellingMenu CurrentDwellingMenu;
        FloorPlanData myFloorPlanData = new FloorPlanData();
        /// <summary>
        /// Request object sent by the save handler; it is created only in SetupScreen, so that
        /// method must run before the save button is used.
        /// </summary>
        FloorPlanBaseData MyFloorPlanDetails;
        PageViewModel MyViewModel = new PageViewModel();
        
        public FloorPlanDetails()
        {
            InitializeComponent();
            Analytics.TrackEvent("FloorPlanDetails");
        }
        public void SetupScreen(FloorPlanData value, DwellingMenu currentDwellingMenu)
        {
            // The floor plan data returned by the view model is the object read at save time, so
            // user edits must reach this object to be sent.
            myFloorPlanData = MyViewModel.SetupModel(value);
            BindingContext = MyViewModel;
            CurrentDwellingMenu = currentDwellingMenu;

            ThirdPartyDetails Details = new ThirdPartyDetails
            {
                UserID = LocalData.Instance.CurrentLocalUser.UserID,
                SoftwareType = 1
            };
            // Notes and Reference are copied here but copied again on save, so later edits are
            // still sent.
            MyFloorPlanDetails = new FloorPlanBaseData
            {
                UserDetails = Details,
                LinkID = myFloorPlanData.LinkID,
                Notes = myFloorPlanData.Notes,
                Reference = myFloorPlanData.Reference
            };

        }

        /// <summary>
        /// Starts true and is cleared while the page is hidden, so ValidateScreen does nothing
        /// then.
        /// </summary>
        bool _visible = true;
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _visible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _visible = true;
            ValidateScreen();
        }

        private async void BtnSaveOnline_Clicked(object sender, EventArgs e)
        {
            bool confirmSubmit = await DisplayAlert("Submit", "You are about to send your sketch plan for drawing, you will incur a fee for this service." + Environment.NewLine + "Please confirm that you are happy to proceed", "Proceed", "Cancel");

            // Cancel returns before any request is changed or sent.
            if (!confirmSubmit) return;

            // Copies the values current at click time, including the selected preference, into the
            // request.
            MyFloorPlanDetails.FileTypes = myFloorPlanData.FileTypes;
            MyFloorPlanDetails.Notes = myFloorPlanData.Notes;
            MyFloorPlanDetails.PreferenceNameId = myFloorPlanData.SelectedPreferenceID;
            MyFloorPlanDetails.Reference = myFloorPlanData.Reference;
            myFloorPlanData.SaveOnline(MyFloorPlanDetails);
        }
       
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!_visible) return;
            // Without a menu or validation controller there is nothing to validate or show.
            if (CurrentDwellingMenu?.ValidationController == null) return;

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.FloorPlan);
            // Refreshes the dwelling menu after the section is revalidated.
            CurrentDwellingMenu?.UpdateUI();

            Title = "Floor Plan Details";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.FloorPlan, ValidationFloorPlan, this, "");
        }

    }
}
