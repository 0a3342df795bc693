/*
 * Builds the whirlpools sub-page of a legionella survey. It has a yes/no picker for whether
 * whirlpool instructions exist, a risk-defect control for adding whirlpools, and a photo control
 * for the instructions. The view model is bound as the page's context and validated against the
 * whirlpool screen. Picker changes go to the view model, and its property-change events show or
 * hide the instructions photo and its label.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using static RSAP.MyEnums.LegionellaEnums;
using static RSAP.MyEnums.StandardEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubWhirlpools : LegionellaForm
    {
        /// <summary>
        /// Set in SetupViewModel, or in the constructor if still null there; the constructor also
        /// subscribes to its property changes.
        /// </summary>
        private LRASubWhirlpoolsViewModel SubWhirlpoolsViewModel;

        public LRASubWhirlpools(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
            // A model is created here only when none exists, so one already assigned by
            // SetupViewModel is kept.
            if (SubWhirlpoolsViewModel == null)
                SubWhirlpoolsViewModel = new LRASubWhirlpoolsViewModel(currentSurvey);

            // Calls the handler once by hand so the photo label and control match the stored
            // answer before any change event arrives.
            SubWhirlpoolsViewModelOnPropertyChanged(null, new PropertyChangedEventArgs(nameof(SubWhirlpoolsViewModel.HasWhirlpoolInstructions)));
            SubWhirlpoolsViewModel.PropertyChanged += SubWhirlpoolsViewModelOnPropertyChanged;
        }

        protected override void SetupViewModel()
        {
            SubWhirlpoolsViewModel = new LRASubWhirlpoolsViewModel(CurrentSurvey);
            BindingContext = SubWhirlpoolsViewModel;
            SubWhirlpoolsViewModel.ValidateScreen(this, Title, ValidationItems.LRAWhirlpool, ValidationLRASubWhirlpools);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("Legionella Whirlpools", null);
            Title = "Whirlpools";
        }

        protected override void SetupOtherControls()
        {
            var riskDefect = new LRASubControlRiskDefect(CurrentSurvey, this,
                LegionellaDefectType.Whirlpool, "Add whirlpool", -1);

            Grid.SetRow(riskDefect, 1);
            Grid.SetColumnSpan(riskDefect, 2);
            riskDefect.Margin = 5;
            GrdMain.Children.Add(riskDefect);
        }

        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkWhilpoolInstructions, PickerController.PickerFromEnum(typeof(YesNo), ""), SubWhirlpoolsViewModel.HasWhirlpoolInstructions);
        }

        protected override void SetupPhotoControl()
        {
            // The name given here must match the one the visibility handler searches for, or the
            // photo control is not found.
            CreatePhotoControl("Whirlpool Instructions", "", GrdMain, 3, 1, false);
        }

        private void PkWhirlpoolInstructions_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // Passes the picker to the view model along with the name of the property the
            // selection belongs to.
            SubWhirlpoolsViewModel.SelectionChanged(sender, nameof(SubWhirlpoolsViewModel.HasWhirlpoolInstructions));
        }

        private void SubWhirlpoolsViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SubWhirlpoolsViewModel.HasWhirlpoolInstructions):
                    // Each view is paired with the grid it lives in; the photo control is found
                    // among GrdMain's children by name rather than held by reference.
                    SubWhirlpoolsViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid>()
                    {
                        { LabelInstructionsPhoto, GrdMain },
                        { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Whirlpool Instructions"), GrdMain },
                    });
                    break;
            }
        }
    }
}
