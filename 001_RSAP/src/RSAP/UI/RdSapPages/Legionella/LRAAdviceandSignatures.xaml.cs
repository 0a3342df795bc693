/*
 * Shows a Legionella survey page where the assessor records whether advice was given and captures
 * tenant and assessor signatures. A view model built from the survey is the binding context and
 * validates the screen. Two signature pads are added to the main grid in code. Each pad update is
 * saved to the view model under its own signature type. A change to the advice answer raises
 * HasGivenAdvice, which lets the view model set the visibility of the tenant label and pad.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using static RSAP.MyEnums.StandardEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAAdviceandSignatures : LegionellaForm
	{
        public SignaturePadControl tenantSignature;
        public SignaturePadControl assessorSignature;

        public LRAAdviceSignatureViewModel AdviceSignatureViewModel
        {
            get;
            private set;
        }
        public LRAAdviceandSignatures (Survey_Class currentSurvey) : base(currentSurvey, -1)
		{
            // The view model is created here only if SetupViewModel has not already set it, so an
            // existing one is kept.
            if (AdviceSignatureViewModel == null)
            {
                AdviceSignatureViewModel = new LRAAdviceSignatureViewModel(currentSurvey);
            }
            AdviceSignatureViewModel.PropertyChanged += AdviceSignatureViewModel_PropertyChanged;

            // Both pads must already exist, made by SetupOtherControls, or these subscriptions
            // throw on null.
            tenantSignature.Updated += TenantSignaturePadCanvas_Updated;
            assessorSignature.Updated += AssessorSignaturePadCanvas_Updated;
        }

        private void AssessorSignaturePadCanvas_Updated(object sender, System.EventArgs e)
        {
            // If the sender is not a SignaturePadControl, the cast gives null and that null is
            // what SaveSignature receives.
            AdviceSignatureViewModel.SaveSignature(LRAAdviceSignatureViewModel.SignatureType.AssessorSignature, sender as Controls.SignaturePadControl);
        }

        private void TenantSignaturePadCanvas_Updated(object sender, System.EventArgs e)
        {
            AdviceSignatureViewModel.SaveSignature(LRAAdviceSignatureViewModel.SignatureType.TenantSignature, sender as Controls.SignaturePadControl);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("LegionellaAdviceandSignatures");
            Title = "Advice and signatures";
        }

        protected override void SetupViewModel()
        {
            AdviceSignatureViewModel = new LRAAdviceSignatureViewModel(CurrentSurvey);
            BindingContext = AdviceSignatureViewModel;
            AdviceSignatureViewModel.ValidateScreen(this, Title, ValidationItems.LRAAdviceAndSignatures, ValidationLRAAdviceAndSignature);
        }

        protected override void SetupPickers()
        {
            // The choices come from the YesNoTennantNotPresent enum, and the current
            // HasGivenAdvice value is passed in.
            PickerController.SetupPicker(PkAdviceGiven, PickerController.PickerFromEnum(typeof(YesNoTennantNotPresent),""), AdviceSignatureViewModel.HasGivenAdvice);
        }

        protected override void SetupOtherControls()
        {
            tenantSignature = new SignaturePadControl(AdviceSignatureViewModel.TenantSignature)
            {
                Margin = new Thickness(20, 5, 5, 5)
            };

            // Tenant pad sits in row 1 and assessor pad in row 6, both in column 1, with a 20-unit
            // left margin.
            Grid.SetRow(tenantSignature, 1);
            Grid.SetColumn(tenantSignature, 1);
            GrdMain.Children.Add(tenantSignature);

            assessorSignature = new SignaturePadControl(AdviceSignatureViewModel.AssessorSignature)
            {
                Margin = new Thickness(20, 5, 5, 5)
            };

            Grid.SetRow(assessorSignature, 6);
            Grid.SetColumn(assessorSignature, 1);
            GrdMain.Children.Add(assessorSignature);
        }

        void AdviceSignatureViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only HasGivenAdvice is handled; other property changes are ignored.
                case "HasGivenAdvice":
                    Dictionary<View, Grid> lstControls = new Dictionary<View, Grid>();
                    lstControls.Add(LabelTenantSignature, GrdMain);
                    lstControls.Add(tenantSignature, GrdMain);
                    AdviceSignatureViewModel.ValueChangedForVisibility(e.PropertyName, lstControls);
                    break;
            }
        }

        void PkAdviceGiven_SelectionChanged(System.Object sender, Telerik.XamarinForms.Input.ComboBoxSelectionChangedEventArgs e)
        {
            // This string must match the case label in AdviceSignatureViewModel_PropertyChanged
            // for the visibility update to run.
            AdviceSignatureViewModel.SelectionChanged(sender,"HasGivenAdvice");
        }
    }
}
