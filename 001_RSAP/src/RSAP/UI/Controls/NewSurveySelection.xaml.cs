/*
 * Shows a popup where the user picks one survey type from a radio group, and stores the choice as
 * an integer code that callers read through GetSelectedSurvey. The constructor renames the start
 * button in V17 mode and then sets which options are enabled and visible from the current user's
 * permissions. The start button stores the code of the checked option and cancel stores -1. Both
 * then close the popup and raise the disappearing event.
 */
using RSAP.Classes;
using RSAP.MyEnums;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable 618

namespace RSAP.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewSurveySelection : PopupPage
    {
        /// <summary>
        /// Holds 0 until a button is clicked. 0 is also the EPC code.
        /// </summary>
        private int _selectedSurvey;
        private SurveyObjectEnums.SurveyChoiceType SurveyChoice;
        public int GetSelectedSurvey => _selectedSurvey;
        
        public NewSurveySelection(SurveyObjectEnums.SurveyChoiceType choiceType = SurveyObjectEnums.SurveyChoiceType.UserPermissionBased)
        {
            InitializeComponent();
            SurveyChoice = choiceType;
            
            if(SurveyChoice == SurveyObjectEnums.SurveyChoiceType.V17)
                BeginSelectedSurvey.Text = "Import as Selected Type";
           
            SetDisabledControls();
            SetVisibleControls();
            
            BeginSelectedSurvey.ImageSource = ImageSource.FromFile("Images/Dwelling_Green_Small");
        }

        private void SetVisibleControls()
        {
            switch (SurveyChoice)
            {
                case SurveyObjectEnums.SurveyChoiceType.V17:
                    // V17 mode sets only EPC and EPR visible here and leaves the other options as
                    // they are.
                    EPC.IsVisible = EPR.IsVisible = true;
                    break;
                case SurveyObjectEnums.SurveyChoiceType.UserPermissionBased:
                default:
                    // Visibility depends on Has_EPC, but SetDisabledControls enables EPC from
                    // Can_Create. A visible EPC can therefore still be disabled.
                    EPC.IsVisible = LocalData.Instance.CurrentLocalUser.UserPermissions.Has_EPC;
                    EPR.IsVisible = true;
                    LRA.IsVisible = true;
                    Full_RAR.IsVisible = true;
                    RCROnly.IsVisible = true;
                    break;
            }
        }

        private void SetDisabledControls()
        {
            EPC.IsEnabled = LocalData.Instance.CurrentLocalUser.UserPermissions.Can_Create;
            EPR.IsEnabled = true;
            // LRA is shown in permission mode but always disabled, so it appears without being
            // selectable.
            LRA.IsEnabled = false;
            Full_RAR.IsEnabled = true;
            RCROnly.IsEnabled = LocalData.Instance.CurrentLocalUser.UserPermissions.Has_Retrofit;
        }

        private void BeginSelectedSurvey_OnClicked(object sender, EventArgs e)
        {
            _selectedSurvey = GetSelectedSurveyEnumFromControl();
            Close();
        }

        private void CancelSelection_OnClicked(object sender, EventArgs e)
        {
            _selectedSurvey = -1;
            Close();
        }

        // [0: EPC    |  1: EPR  |  2: LR  | 3: Full_RR  | 4: RCVSR | -1: NONE (CLOSED)]
        private int GetSelectedSurveyEnumFromControl()
        {
            // If no option is checked, every test fails and -1 is returned, the same code cancel
            // uses.
            if(SurveySelectionGroup.CheckedItem == EPC)  return 0;          
            if(SurveySelectionGroup.CheckedItem == EPR)  return 1;
            if(SurveySelectionGroup.CheckedItem == LRA)  return 2;
            if(SurveySelectionGroup.CheckedItem == Full_RAR)  return 3;
            if(SurveySelectionGroup.CheckedItem == RCROnly) return 4;
            
            return -1;
        }

        private async void Close()
        {
            // The popup is removed before SendDisappearing runs. Because the method is async void,
            // callers of Close do not wait for either step.
            await PopupNavigation.Instance.PopAsync(true);
            SendDisappearing();
        }
        
        private void surveySelectionGroup_StateChanged(object sender, StateChangedEventArgs e)
        {
            // Any checked-state change turns the start button on.
            BeginSelectedSurvey.IsEnabled = true;
        }
    }
}
