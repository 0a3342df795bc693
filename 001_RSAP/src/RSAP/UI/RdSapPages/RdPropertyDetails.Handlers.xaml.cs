/*
 * Event handlers for a property-details tabbed page copy each picker, switch or radio choice into
 * the matching field of CurrentSurvey and then rerun screen validation. Most handlers register
 * their own name with Actions before writing and remove it afterwards, and ValidateScreen does
 * nothing while any action is registered, so validation runs only once the write is finished.
 * ValidateScreen validates the property section, refreshes the dwelling menu and puts validation
 * results on the address, property, report and previous-EPC tabs, locking every child page when
 * the dwelling is lodged. The previous-EPC controls share the PreviousEpcCheck and
 * PreviousEpcExists flags, which together decide whether the reason picker is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.ValidationEnums;
using static RSAP.Pickers.FlatsPickers;
using static RSAP.RdSAP.Constants;

namespace RSAP.UI.RdSapPages
{
    public partial class RdPropertyDetails
    {
        private void PkrSubPropertyType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrSubPropertyType_OnSelectedIndexChanged)}");

            // The picker position is turned into a stored enum value through the
            // SurveyPickers.PropertyTypes list, so the survey holds a code rather than a position.
            CurrentSurvey.General.PropertyType2 = PickerController
                .GetSelectedEnumValue(PkrSubPropertyType , SurveyPickers.PropertyTypes);
            
            // A value of 1 clears the survey's party-wall data through SurveyFunctions before
            // validation reruns.
            if (CurrentSurvey.General.PropertyType2 == 1) SurveyFunctions.ClearPartyWall(CurrentSurvey);
            
            Actions.RemoveAction($"{nameof(PkrSubPropertyType_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrFirePlaces_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrFirePlaces_OnSelectedIndexChanged)}");
            // The picker position is stored directly as the count, so item 0 means zero
            // fireplaces, item 2 means two, and the items must stay in ascending order.
            CurrentSurvey.General.FirePlacesCount = PkrFirePlaces.SelectedIndex;
            Actions.RemoveAction($"{nameof(PkrFirePlaces_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrElectricMeter_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrElectricMeter_OnSelectedIndexChanged)}");

            CurrentSurvey.OtherDetails.MeterType = PickerController
                .GetSelectedEnumValue(PkrElectricMeter, HeatingPickers.Meters);
            
            Actions.RemoveAction($"{nameof(PkrElectricMeter_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrLanguage_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrLanguage_OnSelectedIndexChanged)}");

            CurrentSurvey.General.EPCLanguage = PickerController
                .GetSelectedEnumValue(PkrLanguage, SurveyPickers.EPCLanguageTypes);
            
            Actions.RemoveAction($"{nameof(PkrLanguage_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrTransaction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrTransaction_OnSelectedIndexChanged)}");

            CurrentSurvey.General.Transaction = PickerController
                .GetSelectedEnumValue(PkrTransaction, SurveyPickers.TransactionTypes);
            
            Actions.RemoveAction($"{nameof(PkrTransaction_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrTenure_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrTenure_OnSelectedIndexChanged)}");
            CurrentSurvey.General.Tenure = PickerController.GetSelectedEnumValue(PkrTenure, SurveyPickers.TenureTypes);
            Actions.RemoveAction($"{nameof(PkrTenure_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrDisclosure_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrDisclosure_OnSelectedIndexChanged)}");

            CurrentSurvey.General.RPD = PickerController
                .GetSelectedEnumValue(PkrDisclosure, SurveyPickers.RelatedPartyDisclosureCodes);
            
            Actions.RemoveAction($"{nameof(PkrDisclosure_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void PkrCloneType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction($"{nameof(PkrCloneType_OnSelectedIndexChanged)}");

            // CloningType is a string field, so the enum value from the picker is stored in its
            // string form.
            CurrentSurvey.Info.CloningType = PickerController
                .GetSelectedEnumValue(PkrCloneType, SurveyPickers.CloneTypes).ToString();
            
            Actions.RemoveAction($"{nameof(PkrCloneType_OnSelectedIndexChanged)}");
            ValidateScreen();
        }

        private void SwtMultipleCert_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction($"{nameof(SwtMultipleCert_OnToggled)}");
            // The clone type and clone reference are editable only while the multiple-certificate
            // switch is on; their values are kept when it is turned off.
            PkrCloneType.IsEnabled = SwtMultipleCert.IsToggled;
            TxtCloneReference.IsEnabled = SwtMultipleCert.IsToggled;
            Actions.RemoveAction($"{nameof(SwtMultipleCert_OnToggled)}");
            ValidateScreen();
        }

        private void SwtMainsGas_OnToggled(object sender, ToggledEventArgs e)
        {
            ValidateScreen();
        }
        
        /// <summary>
        /// Unlike most handlers here, the three flat handlers below register no action and do not
        /// call ValidateScreen.
        /// </summary>
        private void PkrFloorPosition_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentSurvey.Flat_Maisonette.Level = PickerController.GetSelectedEnumValue(PkrFloorPosition, FlatLevelTypes);
        }

        private void PkrFloorNumber_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentSurvey.Flat_Maisonette.FlatLocation = 
                PickerController.GetSelectedEnumValue(PkrFloorNumber, FlatLocationTypes);
        }

        private void PkrFlatCorridor_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentSurvey.Flat_Maisonette.HeatLossCorridor = 
                PickerController.GetSelectedEnumValue(PkrFlatCorridor, HeatLossCorridorTypes);

            // Only corridor code 3 enables the length box.
            TxtFlatLength.IsEnabled = CurrentSurvey.Flat_Maisonette.HeatLossCorridor == 3;

            // For any other code the length is reset to "0", so no leftover value stays in a box
            // the user can no longer edit.
            if (!TxtFlatLength.IsEnabled) TxtFlatLength.Text = "0";
        }

        /// <summary>
        /// The optional sender and event arguments let this be wired directly as an event handler
        /// as well as called from code.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            // Returning while any action is registered keeps validation from running in the middle
            // of a handler's write; it runs once that handler removes its action and calls this
            // method.
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;

            // A lodged dwelling has every child page locked on each pass, before validation
            // results are shown.
            if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
                SharedFunctions.LockObject(Children.ToList());

            // Only the property section is validated here, but the results for all four tabs are
            // shown below.
            CurrentDwellingMenu.ValidationController.ValidateSection(ValidationItems.Property);
            CurrentDwellingMenu.UpdateUI().Handle(this);

            // Each tab title is reset to plain text just before ShowValidation receives that page,
            // so text left by an earlier pass does not carry over.
            PgeAddress.Title = "Address";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.Address, ValidationAddress, PgeAddress);

            PgeProperty.Title = "Property";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.Property, ValidationProperty, PgeProperty);

            PgeReport.Title = "Report";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.Report, ValidationReport, PgeReport);

            PgeEpcQuestions.Title = "Previous EPC Questions";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.PreviousEpc, ValidateEpcQuestions, PgeEpcQuestions);
        }

        private void ChkEpcQuestion1_OnToggled(object sender, ToggledEventArgs e)
        {
            CurrentSurvey.EpcQuestions.PreviousEpcCheck = ChkEpcQuestion1.IsToggled;
            CboEpcExist.IsEnabled = CurrentSurvey.EpcQuestions.PreviousEpcCheck;
            // The reason picker needs both flags: the check switch on and a previous EPC marked as
            // existing.
            CboEpcQuestions.IsEnabled = CurrentSurvey.EpcQuestions.PreviousEpcExists && CurrentSurvey.EpcQuestions.PreviousEpcCheck;
            ForceLayout();
            ValidateScreen();
        }

        private void RdoEpcQuestion2Y_StateChanged(object sender, StateChangedEventArgs e)
        {
            // IsChecked is nullable; a null state leaves PreviousEpcExists unchanged, while
            // checked or unchecked sets it.
            if (e.IsChecked != null && (bool) e.IsChecked)
            {
                CurrentSurvey.EpcQuestions.PreviousEpcExists = true;
            }
            else if (e.IsChecked != null && !(bool)e.IsChecked)
            {
                CurrentSurvey.EpcQuestions.PreviousEpcExists = false;
            }

            CboEpcQuestions.IsEnabled = CurrentSurvey.EpcQuestions.PreviousEpcExists && CurrentSurvey.EpcQuestions.PreviousEpcCheck;

            ValidateScreen();
        }

        /// <summary>
        /// This mirrors the Yes handler with the values swapped, so when the user picks No, No
        /// checked writes false and Yes unchecked also writes false, and the order of the two
        /// events does not matter.
        /// </summary>
        private void RdoEpcQuestion2N_StateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.IsChecked != null && (bool) e.IsChecked)
            {
                CurrentSurvey.EpcQuestions.PreviousEpcExists = false;
            }
            else if (e.IsChecked != null && !(bool)e.IsChecked)
            {
                CurrentSurvey.EpcQuestions.PreviousEpcExists = true;
            }

            CboEpcQuestions.IsEnabled = CurrentSurvey.EpcQuestions.PreviousEpcExists && CurrentSurvey.EpcQuestions.PreviousEpcCheck;

            ValidateScreen();
        }

        private void CboEpcQuestions_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected; it is ignored so a stored reason is not
            // overwritten.
            if (CboEpcQuestions.SelectedIndex == -1) return;

            // The reason is stored as the picker position, so the item order must match the stored
            // codes.
            CurrentSurvey.EpcQuestions.PreviousEpcReason = CboEpcQuestions.SelectedIndex;

            ValidateScreen();
        }

        private void BtnAddressSearch_OnClicked(object sender, EventArgs e)
        {
            // Without the UpdateAddress permission the handler returns before any action is
            // registered or navigation starts.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.UpdateAddress, this)) return;

            Actions.AddAction($"{nameof(BtnAddressSearch_OnClicked)}");
            // PushAsync is not awaited, so the action is removed and validation runs as soon as
            // navigation starts, not when the search page closes.
            Navigation.PushAsync(new SubPages.AddressSearch(CurrentSurvey));
            Actions.RemoveAction($"{nameof(BtnAddressSearch_OnClicked)}");
            ValidateScreen();
        }

        private void SwhEpcQuestion2Y_OnToggled(object sender, ToggledEventArgs e)
        {
        }

        private void SwhEpcQuestion2N_OnToggled(object sender, ToggledEventArgs e)
        {
        }

        private void CboEpcExist_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "Please Select..." item and -1 is no selection; both return so the
            // flag is not written.
            if (CboEpcExist.SelectedIndex < 1) return;

            // Item 1 ("Yes") sets true and item 2 ("No") sets false, following the order built in
            // LoadEpcExistOptions.
            CurrentSurvey.EpcQuestions.PreviousEpcExists = CboEpcExist.SelectedIndex == 1;
            // Unlike the check-switch handler, this enables the reason picker from
            // PreviousEpcExists alone.
            CboEpcQuestions.IsEnabled = CurrentSurvey.EpcQuestions.PreviousEpcExists;

            ForceLayout();
            ValidateScreen();
        }

        private void LoadEpcExistOptions()
        {
            // The placeholder must stay first so that "Yes" and "No" keep positions 1 and 2, which
            // CboEpcExist_OnSelectedIndexChanged relies on.
            List<String> source = new List<string>();
            source.Add("Please Select...");
            source.Add("Yes");
            source.Add("No");

            CboEpcExist.ItemsSource = source;
        }
    }
}
