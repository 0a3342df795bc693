/*
 * Acts as the floor sub-page of an RdSap10Page survey and has no state of its own: all floor data
 * lives in the parent page's MyRdSapData and is changed through the static RdSapValuesController.
 * Each picker or switch change asks that controller to recompute the floor U-value and then
 * revalidates the screen. When the page appears, it presets insulation for some floor types and
 * shows or hides controls by survey type. For surveys being re-uploaded, it then applies stored
 * field-update rules. The copy and paste buttons pass the Floors section to clipboard helpers.
 */
using RSAP.MyEnums;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubFloor : ContentPage
    {
        public RdSubFloor()
        {
            InitializeComponent();
        }

        private void PkrFloorConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and -1 (nothing selected) both skip the table lookup, so only later entries
            // assign a U-value; validation still runs either way.
            if (PkrFloorConstruction.SelectedIndex > 0)
            {
                RdSapValuesController.AssignFloorUValueFromTable();
            }
            ValidateScreen(null, null);
        }

        private void PkrFloorInstulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the construction picker, any selection including the first entry triggers the
            // lookup.
            if (PkrFloorInstulationThickness.SelectedIndex >= 0)
            {
                RdSapValuesController.AssignFloorUValueFromTable();
            }
            ValidateScreen(null, null);
        }

        protected override void OnAppearing()
        {
            // The cast throws InvalidCastException unless this page is hosted directly in an
            // RdSap10Page.
            var rdSapView = (RdSap10Page)this.Parent;
            if ((rdSapView.MyRdSapData.FlorType.Equals(MyEnums.FloorType.Unheated_basement) ||
                rdSapView.MyRdSapData.FlorType.Equals(MyEnums.FloorType.Suspended_timber) ||
                rdSapView.MyRdSapData.FlorType.Equals(MyEnums.FloorType.Suspended_not_timber)))
            {
                // Setting SelectedIndex here raises PkrFloorInsulation_OnSelectedIndexChanged when
                // the index actually changes, which recomputes the U-value.
                PkrFloorInsulation.SelectedIndex = MyPicker.IndexFromString(PkrFloorInsulation,
                    MyLabels.GetValueFromKey("FloorInsulation_InSuspendedFloor"));
            }

            switch (rdSapView.MyRdSapData.CurrentSurveyType)
            {
                case MyEnums.SurveyTypes.Initial:
                    GrdAllOthers.IsVisible = true;
                    planUpControl.IsVisible = true;
                    break;
                case MyEnums.SurveyTypes.PreRetrofit:
                    // For pre- and post-retrofit surveys, the input grid and plan control stay
                    // hidden when the initial survey recorded no floor.
                    GrdAllOthers.IsVisible = rdSapView.MyRdSapData.InitialSurveyFloorData.HasAFloor;
                    this.planUpControl.IsVisible = rdSapView.MyRdSapData.InitialSurveyFloorData.HasAFloor;
                    break;
                case MyEnums.SurveyTypes.PostRetrofit:
                    GrdAllOthers.IsVisible = rdSapView.MyRdSapData.InitialSurveyFloorData.HasAFloor;
                    this.planUpControl.IsVisible = rdSapView.MyRdSapData.InitialSurveyFloorData.HasAFloor;
                    // Post-retrofit surveys also lose copy and paste for this section.
                    BtnCopy.IsEnabled = false;
                    BtnPaste.IsEnabled = false;
                    break;
                default:
                    GrdAllOthers.IsVisible = true;
                    planUpControl.IsVisible = true;
                    break;
            }
            // Screen validation runs first so that ValidateSAPFields sees the current validation
            // state.
            this.ValidateScreen(null, null);
            // Upload rules apply only when an upload reason is present and the upload id is
            // non-zero.
            if (!string.IsNullOrEmpty(rdSapView.MyRdSapData.UploadReason) &&
                rdSapView.MyRdSapData.SurveyUploadId != 0)
            {
                this.ValidateSAPFields();
            }
            base.OnAppearing();
        }

        private void PkrFloorType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PkrFloorType.SelectedIndex > 0)
            {
                RdSapValuesController.AssignFloorWhenTypeSelected();
                var rd = (RdSap10Page)Parent;
                // Solid floors disable the insulation picker; the check reads the floor type that
                // AssignFloorWhenTypeSelected has just stored.
                PkrFloorInsulation.IsEnabled = rd.MyRdSapData.FlorType !=
                                               FloorType.Solid;
            }
            this.ValidateScreen(null, null);
        }

        private void PkrFloorInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RdSapValuesController.AssignFloorUValueFromTable();
            this.ValidateScreen(null, null);
        }

        private void BtnCopy_Clicked(object sender, EventArgs e)
        {
            RdSapControllerBaseView.CopySettingsToClipBoard(RdSapCopyFrom.Floors);
        }

        private void BtnPaste_Clicked(object sender, EventArgs e)
        {
            RdSapControllerBaseView.PasteSettingsFromClipBoardTo(RdSapCopyFrom.Floors);
        }

        private void SwtUValueKnown_OnToggled(object sender, ToggledEventArgs args)
        {
            // Switching off re-derives the value from the table; switching on leaves the current
            // value for manual entry.
            if (!args.Value)
            {
                RdSapValuesController.AssignFloorUValueFromTable();
            }
            ValidateScreen(null, null);
        }

        private bool ValidateSAPFields()
        {
            try
            {                
                // Fails with false when the per-item validation of the Floors section fails.
                if (RdSapCopyPasteController.ValidateFieldsPerCloneableItem(RdSapCopyFrom.Floors,
                    ValidationBasic))
                {
                    // The estimated-value rule is checked before the known-value rule, so it wins
                    // when both keys exist; it locks the value field, copy, paste and insulation.
                    if (UploadSurveyFields.FieldsUpdateRules.ContainsKey(Constants.NotInitialSuveyEstimatedFloorUValueRule))
                    {
                        SwtUValueKnown.IsVisible = false;
                        UploadSurveyFields.FieldsUpdateRules.TryGetValue(Constants.NotInitialSuveyEstimatedFloorUValueRule, out string floorEstuValue);
                        TxtUvalue.Text = floorEstuValue;
                        TxtUvalue.IsEnabled = false;
                        BtnCopy.IsEnabled = false;
                        BtnPaste.IsEnabled = false;
                        PkrFloorInsulation.SelectedIndex = MyPicker.IndexFromString(PkrFloorInsulation,
                                                           MyLabels.GetValueFromKey("FloorInsulation_InSuspendedFloor"));
                        return true;
                    }
                    else if (UploadSurveyFields.FieldsUpdateRules.ContainsKey(Constants.NotInitialSuveyKnownFloorUValueRule))
                    {
                        // Turning the switch on here raises SwtUValueKnown_OnToggled, which only
                        // revalidates because the value is true.
                        SwtUValueKnown.IsToggled = true;
                        UploadSurveyFields.FieldsUpdateRules.TryGetValue(Constants.NotInitialSuveyKnownFloorUValueRule, out string uValueKnowValue);
                        TxtUvalue.Text = uValueKnowValue;
                        TxtUvalue.IsEnabled = false;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in an alert that is not awaited, and the method returns
                // false.
                DisplayAlert("ValidateSAPFields", ex.ToString(), "ok");
                return false;
            }
            // Reached when validation passed but neither rule key is present.
            return true;
        }

        /// <summary>
        /// Both arguments are ignored; the signature matches focus events, and code calls it with
        /// nulls.
        /// </summary>
        private void ValidateScreen(object sender, FocusEventArgs e)
        {
            RdSapValuesController.ValidateScreenData(ValidationBasic);
        }
    }
}
