/*
 * Shows a Legionella survey page for little used outlets. It overrides the Legionella form's setup
 * hooks to load the XAML, log an App Center event and set the title. It then adds one risk defect
 * control, limited to little used outlets, to the main grid.
 */
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.RdSAP;
using Microsoft.AppCenter.Analytics;


namespace RSAP.UI.RdSapPages.SubPages
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class LRASubLittleUsedOutlets : Legionella.LegionellaForm
    {
        public LRASubLittleUsedOutlets(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("LegionellaLittleUsedOutlets");
            Title = "Little Used Outlets";
        }

        protected override void SetupViewModel()
        {
        }

        protected override void SetupOtherControls()
        {
           // GrdMain is declared by the page's XAML, so this step depends on InitializeComponent
           // having already populated it.
           LRASubControlRiskDefect saDefect = new LRASubControlRiskDefect(CurrentSurvey, this, MyEnums.LegionellaEnums.LegionellaDefectType.LittleUsedOutlets, "Add little used outlet");
            Xamarin.Forms.Grid.SetRow(saDefect, 0);
            saDefect.VerticalOptions = Xamarin.Forms.LayoutOptions.Fill;
           saDefect.Margin = new Xamarin.Forms.Thickness(5);
           GrdMain.Children.Add(saDefect);
        }
    }
}
