/*
 * Lets the user choose the survey's number of extensions from a combo box and stores the chosen
 * item's enum value in CurrentSurvey.Age.NumberOfExtension. The picker is filled from the
 * NumberOfExtensions list together with the survey's current value, and it is disabled for
 * cavity-wall surveys.
 */
using System;
using RSAP.MyEnums;
using RSAP.Pickers;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitExtensions : RetrofitSubControl
    {
        public RetrofitExtensions(RdSAP.Survey_Class currentSurvey, Xamarin.Forms.GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
            // For cavity-wall surveys the picker is turned off, so the number of extensions cannot
            // be changed there.
            if (CurrentSurvey.Info.SurveyType == SurveyTypesThatWantToClearConditionalQuestions.CavityWall)
                PkrNoofExtensions.IsEnabled = false;
        }
        private void PkrNoofExtensions_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the handler returns and the survey's
            // stored value stays as it was.
            if (((RadComboBoxControl) sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrNoofExtensions_OnSelectedIndexChanged");
            CurrentSurvey.Age.NumberOfExtension = (PkrNoofExtensions.SelectedItem as PickerObjectItem).EnumValue;
            Actions.RemoveAction("PkrNoofExtensions_OnSelectedIndexChanged");
        }

        #region implementation
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrNoofExtensions, StandardPickers.NumberOfExtensions, CurrentSurvey.Age.NumberOfExtension);
        }
        #endregion
    }
}
