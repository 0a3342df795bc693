/*
 * Opens the PlanUp floor-plan tool for the survey set on this control and takes the drawing it
 * sends back. A tap checks the survey's address and builds an OpenRequest from it. It then opens
 * the app's own floor-plan page, reopens an existing plan in PlanUp, or starts a new one. Results
 * arrive later through PlanUp's static transfer-completed event. Its handler copies the returned
 * plan onto the survey, or shows an alert on the nearest ancestor Page. SetCurrentSurvey must be
 * called first, because taps are ignored while no survey is set.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Classes;
using RSAP.PlanUpService;

namespace RSAP.UI.Controls
{
    /// <summary>
    /// Custom control for PlanUp.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlanUpControl : ContentView
    {
        /// <summary>
        /// A instance of the <see cref="PlanUp"/> wrapper class
        /// </summary>
        private PlanUp planUpSevice = PlanUp.Instance;
        /// <summary>
        /// The survey whose address is sent and which receives the returned plan data. It stays
        /// null until SetCurrentSurvey runs.
        /// </summary>
        private Survey_Class CorrespondingSurvey;

        /// <summary>
        /// Constructor that will initialize needed values and properties.
        /// </summary>
        public PlanUpControl()
        {
            InitializeComponent();
            // Bindings then resolve against this control's own public properties.
            BindingContext = this;
        }

        /// <summary>
        /// Sets the corresponding survey
        /// </summary>
        /// <param name="currentSurvey">The corresponding RdSAP survey</param>
        public void SetCurrentSurvey(Survey_Class currentSurvey)
        {
            // Replaces any earlier survey. The completed handler reads this field when the result
            // arrives, so it loads data onto whichever survey is set at that moment.
            CorrespondingSurvey = currentSurvey;
        }

        /// <summary>
        /// Call PlanUp command
        /// </summary>
        private ICommand callPlanUpCommand { get; set; }

        /// <summary>
        /// Calls the command to open PlanUp
        /// </summary>
        private async void PlanUpLogo_OnClicked(object sender, EventArgs e)
        {
            // A tap before a survey is set does nothing.
            if (CorrespondingSurvey == null) return;

            // The request needs all three address parts. If any is missing, the invalid-address
            // alert is shown and PlanUp is never called.
            if (string.IsNullOrEmpty(CorrespondingSurvey.General.AddressLine1) ||
                string.IsNullOrEmpty(CorrespondingSurvey.General.City) ||
                string.IsNullOrEmpty(CorrespondingSurvey.General.PostCode))
            {
                DisplayError(PlanUpEnums.PlanUpResponses.InvalidAddress);
                return;
            }

            // propertyid carries RdSapID as a string. The completed handler converts the returned
            // GUID back to an int to match it.
            var request = new OpenRequest()
            {
                appname = PlanUp.GetRSAPNameInPlanUp(),
                propertyid = Convert.ToString(CorrespondingSurvey.General.RdSapID),
                address = CorrespondingSurvey.General.AddressLine1,
                town = CorrespondingSurvey.General.City,
                postcode = CorrespondingSurvey.General.PostCode,
                greendeal = 0
            };

            // Removing before adding keeps exactly one subscription from this control, so repeated
            // taps do not make the handler run several times per result.
            PlanUp.PlanUpTransferCompletedEvent -= PlanUpTransferCompleted;
            PlanUp.PlanUpTransferCompletedEvent += PlanUpTransferCompleted;

            // A drawing that has an uploaded ID opens in the app's floor-plan page instead of
            // PlanUp. A drawing without one reopens in PlanUp with Open. A survey with no drawing
            // starts one with New.
            if (CorrespondingSurvey.Info.HasPlanUpDrawing && !string.IsNullOrEmpty(CorrespondingSurvey.Info.UploadedPlanUpID))
            {
                MasterScreen.Instance.GetDwellingMenu(CorrespondingSurvey).OpenPageWithoutClick(MenuItem.ActionType.PlanupFloorPlans);
            }
            else if (CorrespondingSurvey.Info.HasPlanUpDrawing)
            {
                DependencyService.Get<IPlanUp>().CallPlanUp(PlanUpEnums.PlanUpCallType.Open, request);
            }
            else
                DependencyService.Get<IPlanUp>().CallPlanUp(PlanUpEnums.PlanUpCallType.New, request);
        }

        /// <summary>
        ///  Bool to determine whether PlanUp is turned on
        /// </summary>
        public bool isControlVisible
        {
            // Only iOS reports true; every other platform hides the control.
            get { return Device.RuntimePlatform == "iOS" ? true : false; }
        }
        /// <summary>
        /// The completed event handler for when a plan is closed
        /// </summary>
        private void PlanUpTransferCompleted(object sender, PlanUpTransferCompletedEventArgs e)
        {
            PlanUpEnums.PlanUpResponses response = PlanUp.Instance.GetPlanupResponseResult(e.OpenResultData.Result);

            switch (response)
            {
                case PlanUpEnums.PlanUpResponses.OK:
                    // Data is loaded only when Data and GUID are both present and GUID, as an int,
                    // equals the survey's RdSapID. For example, GUID "1234" matches survey 1234.
                    // Any other OK result is dropped without an alert.
                    if (e.OpenResultData.Data != null && e.OpenResultData.GUID != null)
                    {
                        if (CorrespondingSurvey.General.RdSapID == Convert.ToInt32(e.OpenResultData.GUID))
                        {
                            PlanUp.Instance.LoadPlanUpDataOntoSurvey(CorrespondingSurvey, e.OpenResultData.Data);
                            // Setting the flag sends the next tap down the Open path rather than
                            // New.
                            CorrespondingSurvey.Info.HasPlanUpDrawing = true;
                        }
                    }
                    break;
                default:
                    DisplayError(response);
                    break;
            }
        }

        /// <summary>
        /// Displays and error message if there was an error when load the PlanUp interface
        /// </summary>
        /// <param name="response">The corresponding PlanUpResponses to be displayed</param>
        private void DisplayError(PlanUpEnums.PlanUpResponses response)
        {
            // Walks up the parent chain to the nearest Page, because a ContentView cannot show
            // alerts itself. A detached control finds no Page and shows nothing.
            Element parent = Parent;
            while (parent != null && !(parent is Page))
            {
                parent = parent.Parent;
            }

            if (!(parent is Page)) return;
            Page parentPage = parent as Page;

            // InvalidAppName, NoPropertyID, InvalidGreenDeal, IDNotFound and
            // FailedAnotherPlanIsOpen show no alert, and neither does any value not listed.
            // DisplayAlert is not awaited, so this method returns before the user dismisses the
            // alert.
            switch (response)
            {
                case PlanUpEnums.PlanUpResponses.Cancelled:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesCancelled, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.InvalidAddress:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesInvalidAddress, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.InvalidPostcode:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesInvalidPostcode, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.InvalidAppName:
                    break;
                case PlanUpEnums.PlanUpResponses.NoPropertyID:
                    break;
                case PlanUpEnums.PlanUpResponses.InvalidGreenDeal:
                    break;
                case PlanUpEnums.PlanUpResponses.AnotherPlanIsOpen:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesAnotherPlanIsOpen, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.Failed:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesFailed, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.IDNotFound:
                    break;
                case PlanUpEnums.PlanUpResponses.CancelledByUser:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesCancelledByUser, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.UnableToConnect:
                    parentPage.DisplayAlert(PlanUpStrings.PlanUpError, PlanUpStrings.ResponsesUnableToConnect, Strings.OK);
                    break;
                case PlanUpEnums.PlanUpResponses.FailedAnotherPlanIsOpen:
                    break;
            }
        }
    }
}
