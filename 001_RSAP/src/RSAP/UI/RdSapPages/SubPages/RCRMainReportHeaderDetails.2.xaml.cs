/*
 * Sets up the RdSAP report header tab page for one survey. The constructor points the survey's
 * retrofit common data at its working details, builds the assessor heading grid, clears the UPRN
 * match state and registers for address lookup results. It then starts an automatic property match
 * on the main thread. When a lookup result arrives, the page swaps in the returned survey and its
 * matched UPRN and asks the master screen to refresh. ValidateScreen runs survey validation
 * through the dwelling menu and shows this page's results for that UPRN.
 */
using System;
using RSAP.RdSAP;
using RSAP.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using Telerik.XamarinForms.Input;
using RSAP.UI.MenuControls;
using Xamarin.Forms.Maps;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls.Shared;

namespace RSAP.UI.RdSapPages.SubPages
{
    /// <summary>
    /// This is the main header page.
    /// The data will pre pop / sort screen from the previous one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRMainReportHeaderDetails : TabbedPage
    {
        #region Variables
        // Our View Model
        private Survey_Class CurrentSurvey;
        /// <summary>
        /// Set only from an address lookup result; until then it stays null and is passed to
        /// ShowValidation as it is.
        /// </summary>
        private string CurrentUPRN;
        private DwellingMenu CurrentDwellingMenu;
        #endregion

        #region Constructor
        public RCRMainReportHeaderDetails(Survey_Class survey)
        {
            InitializeComponent();

            #region App Centre
            Analytics.TrackEvent("RCRMainReportHeaderDetails");
            #endregion

            Title = RetrofitStrings.MainReportHeaderDetailsTabFirstFloorDwellingLabel;

            CurrentSurvey = survey;
            // Points the retrofit data's common data at the working details before the view is
            // built and the property is auto-populated below.
            CurrentSurvey.RetrofitData.CommonData = CurrentSurvey.WorkingDetails.Common;
            SetupView(survey);
            // The match flag is cleared to 0 before the lookup listener is added and the automatic
            // match runs.
            CurrentSurvey.RetrofitData.Property.UPRNMatched = 0;
            // Address lookup results arrive through the message center under this key and are
            // handled by OnAddressLookupComplete.
            MasterScreen.Instance.AddMessageCenterListener(MessageKeys.ResultsFromAddressLookup, OnAddressLookupComplete);

            #region Gather UPRN Data

            // Inside this async lambda, the main menu's validation results are refreshed only
            // after AutoPopProperty has completed.
            MasterScreen.executeOnMainThread((async () =>
            {
                #region setup things in the objects
                // The seen-results count and the parent's UPRN reference are cleared before
                // matching starts.
                CurrentSurvey.RetrofitData.UPRNResultsSeen = 0;
                MyParent.CurrentUPRNRef = null;
                #endregion

                // Look for matches
                bool HasBeenMatched = await CurrentSurvey.RetrofitData.AutoPopProperty();
                ((MainPage)MasterScreen.Instance.MyMasterMenu.MyMenu).ValidationResults(null, null);
            }));
            #endregion     
        }

        #endregion

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Each tab change stores this page under the last RdSAP page preference key.
            Preferences.Set(ConstantStrings.LastRDSAPPage, ConstantStrings.MainReportDetailsTab);
        }

        #region Screen Altered
        /// <summary>
        /// This refreshes the Screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            #region From
            // Validation is skipped entirely while the page is busy.
            if (base.IsBusy == true) { return; }
            #endregion

            #region Validation
            // Each step is skipped when no dwelling menu is set. Validation runs first so that
            // UpdateUI and ShowValidation use its new results, with CurrentUPRN naming the matched
            // property.
            CurrentDwellingMenu?.ValidationController?.ValidateSurvey();
            CurrentDwellingMenu?.UpdateUI();
            CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.RCRIndividualDetails, ValidationRCRMainReportHeaderDetails, PgeRCRHeader, CurrentUPRN);
            #endregion

        }
        #endregion

        #region Setup Components
        /// <summary>
        /// We need to setup some things.
        /// </summary>
        /// <param name="survey"></param>
        private void SetupView(Survey_Class survey)
        {

            #region Setup Buttons etc
            #region Create the assessor part
            // Two auto-height rows and a 2:1 star column split: the heading sits in row 0, and the
            // ID label and assessor name share row 1.
            Grid AsessorGrid = new Grid()
            {
                RowSpacing = 0
            };

            AsessorGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                };

            AsessorGrid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star)},
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)}
            };

            Label LblAssessorDetailsForm = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = RetrofitStrings.MainReportHeaderDetailsTabAssessorDetailsLabel,
                FontSize = 18,
                Margin = new Thickness(0, 0, 0, 10),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black
            };

            AsessorGrid.Children.Add(LblAssessorDetailsForm, 0, 0);
            Grid.SetColumnSpan(LblAssessorDetailsForm, 3);

            Label LblAssessorID = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = RetrofitStrings.MainReportHeaderDetailsTabAssessorIDLabel,
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                Margin = new Thickness(0,0,5,0)
            };
            AsessorGrid.Children.Add(LblAssessorID, 0, 1);

            Label LblAssessorName = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Text = survey.MyAssessor.AssessorLastname.ToUpper() + ", " + survey.MyAssessor.AssessorFirstname,
                FontSize = 18,
                TextColor = Color.Blue,
                VerticalOptions = LayoutOptions.Center
            };
            AsessorGrid.Children.Add(LblAssessorName, 1, 1);
            #endregion
            #endregion

        }

        #endregion

        #region Survey Setup
        #region Addresses
        void OnAddressLookupComplete(object sender, object args)
        {
            // A null payload leaves the current survey and UPRN unchanged.
            if (args == null) { return; }
            // The payload must be a Survey_Class; any other type throws an InvalidCastException
            // here.
            var selectedAddress = (Survey_Class)args;
            CurrentSurvey = selectedAddress;
            // This UPRN is what ValidateScreen passes to ShowValidation from now on.
            CurrentUPRN = selectedAddress.RetrofitData.MatchedPropertyDetails.Uprn;
            MasterScreen.Instance.TriggerRDSAPRefresh(selectedAddress);
        }
        #endregion
        #endregion
    }
}
