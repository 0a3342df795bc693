/*
 * Shows the photos section for one survey and ties it to the device's stored picture record for
 * that survey. The constructor finds that record by survey GUID or RdSAP ID, or creates and
 * registers a new one. When the two disagree, the record's GUID is copied onto the survey. It then
 * fetches the dwelling menu and validates the Photos section. The drop button, shown only on UWP,
 * opens the drag-and-drop image page with the same record.
 */
using System;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using Rg.Plugins.Popup.Extensions;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using Xamarin.Essentials;
using RSAP.UI.RdSapPages.SubPages.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRPhotos : ContentPage
    {
        /// <summary>
        /// ValidateScreen does nothing while ActionsList holds any entry, so the ".ctor" entry
        /// suppresses validation until construction finishes.
        /// </summary>
        protected readonly ActionHistory Actions = new ActionHistory();
        protected Survey_Class CurrentSurvey;
        protected UI.MenuControls.DwellingMenu CurrentDwellingMenu;
        protected bool Visible = true;

        protected LocalPictures myLocalPictures;

        public RCRPhotos(Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("RdPhotos");
            Actions.AddAction(".ctor");

            CurrentSurvey = currentSurvey;

            if (Device.RuntimePlatform == "UWP")
                BtnDrop.IsVisible = true;

            // A GUID is needed because picture records are matched on it below.
            if (string.IsNullOrEmpty(CurrentSurvey.Info.GUID))
                CurrentSurvey.Info.GUID = Guid.NewGuid().ToString();

            var guid = CurrentSurvey.Info.GUID;

            var images = LocalData.Instance.LocalUserDetails.DeviceImages;
            // A record matches on an equal GUID, or on an equal RdSAP ID only when that ID is
            // positive, so unsaved surveys (ID 0) match by GUID alone; the first match wins.
            myLocalPictures = images.Where(r => guid.Equals(r.SurveyGUID) || (r.RDSAPID > 0 && r.RDSAPID.Equals(CurrentSurvey.General.RdSapID)))
                .FirstOrDefault();
            if (myLocalPictures == null)
            {
                myLocalPictures = new LocalPictures { SurveyGUID = guid, RDSAPID = CurrentSurvey.General.RdSapID };
                LocalData.Instance.LocalUserDetails.DeviceImages.Add(myLocalPictures);
            }
            else if (string.IsNullOrWhiteSpace(myLocalPictures.SurveyGUID))
            {
                myLocalPictures.SurveyGUID = guid;
            }

            // The stored record's GUID wins: if the survey has "A" but the record found via RdSAP
            // ID 42 has "B", the survey becomes "B".
            if (!myLocalPictures.SurveyGUID.Equals(guid))
            {
                CurrentSurvey.Info.GUID = myLocalPictures.SurveyGUID;
                guid = myLocalPictures.SurveyGUID;
            }

            myLocalPictures.surveyRef = CurrentSurvey.General.CustomerReference1;

            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
            Actions.RemoveAction(".ctor");

            ValidateScreen();
        }

        protected void BtnDrop_OnClicked(object sender, EventArgs e)
        {
            // Drag-and-drop needs a nonzero RdSAP ID, which saving online provides.
            if (CurrentSurvey.General.RdSapID == 0)
            {
                DisplayAlert("Please Save Online First", "An RdSAP reference is required before entering this section", "OK");
            }
            else
            Navigation.PushModalAsync(new ImagesDragDrop(CurrentSurvey, this, myLocalPictures));

        }

        /// <summary>
        /// The optional sender and args let this method double as an event handler.
        /// </summary>
        protected void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible)
                return;

            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;

            CurrentDwellingMenu.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.Photos);
            CurrentDwellingMenu.UpdateUI();
        }
    }
}
