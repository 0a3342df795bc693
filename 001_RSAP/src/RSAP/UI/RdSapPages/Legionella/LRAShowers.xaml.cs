/*
 * Builds the showers page of a Legionella risk assessment. It loads its XAML, records an analytics
 * event, adds a photo control and a shower risk/defect sub-control to the main grid, and binds a
 * shower view model that validates the screen. The work is split across overrides of
 * LegionellaForm hooks.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAShowers : LegionellaForm
    {
        public LRAShowerViewModel ShowerViewModel { get; private set; }

        public LRAShowers(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
            // Assigns only when the property is still null, so a view model that already exists,
            // for instance one created by SetupViewModel, is not replaced.
            ShowerViewModel ??= new LRAShowerViewModel(currentSurvey);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("LegionellaShowers");
            Title = "Showers";
        }

        protected override void SetupPhotoControl()
        {
            CreatePhotoControl("Showers or Shower Heads", "", GrdMain, 1, 1, true);
        }

        protected override void SetupOtherControls()
        {
            var riskDefectControl = new LRASubControlRiskDefect(CurrentSurvey, this, LegionellaEnums.LegionellaDefectType.Shower, "Add Shower", -1)
            {
                Margin = new Thickness(5)
            };
            // Row 2, spanning two columns, gives the sub-control the full width of that row.
            Grid.SetRow(riskDefectControl, 2);
            Grid.SetColumnSpan(riskDefectControl, 2);
            GrdMain.Children.Add(riskDefectControl);
        }

        protected override void SetupViewModel()
        {
            ShowerViewModel = new LRAShowerViewModel(CurrentSurvey);
            BindingContext = ShowerViewModel;
            // The validation label comes from Title, which InitializeDerivedComponent sets to
            // Showers.
            ShowerViewModel.ValidateScreen(this, Title, ValidationEnums.ValidationItems.LRAShowers, ValidationLRAShowers);
        }
    }
}
