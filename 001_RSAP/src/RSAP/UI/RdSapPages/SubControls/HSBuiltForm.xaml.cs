/*
 * Lets the user pick a built form from RetrofitPickers.BuiltForms and keeps the survey's
 * historical-significance BuiltFrom value in step with it. SetupPickers fills the picker from that
 * list and the stored value, and the change handler writes the chosen value back.
 */
using RSAP.Pickers;
using System;
using RSAP.RdSAP;

namespace RSAP.UI.RdSapPages.SubControls
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class HSBuiltForm : RetrofitSubControl
    {
        /// <inheritdoc cref="RetrofitSubControl(Survey_Class, Xamarin.Forms.GridLength)"/>
        public HSBuiltForm(
            Survey_Class currentSurvey,
            Xamarin.Forms.GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
        }

        /// <inheritdoc cref="RetrofitSubControl.SetupPickers"/>
        protected override void SetupPickers() =>
            PickerController.SetupPicker(PkrBuiltForm, RetrofitPickers.BuiltForms, CurrentSurvey.RetrofitData.HistoricalSignificance.BuiltFrom);

        /// <inheritdoc cref="RetrofitSubControl.InitializeDerivedComponent"/>
        protected override void InitializeDerivedComponent() =>
            InitializeComponent();

        private void PkrBuiltForm_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 returns early, leaving BuiltFrom unchanged.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            // The handler's name is added to Actions before the write and removed after it.
            Actions.AddAction("PkrBuiltForm_OnSelectedIndexChanged");
            // The value is read through the same BuiltForms list that SetupPickers used, so the
            // two must stay in the same order.
            CurrentSurvey.RetrofitData.HistoricalSignificance.BuiltFrom = PickerController.GetSelectedEnumValue(PkrBuiltForm, RetrofitPickers.BuiltForms);
            Actions.RemoveAction("PkrBuiltForm_OnSelectedIndexChanged");
        }
    }
}
