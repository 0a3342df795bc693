/*
 * Shows the Outside Taps page of a Legionella survey. Its overridden hooks load the XAML, record
 * an App Center event and set the title. They then place one risk defect control, limited to
 * outside taps, in the main grid.
 */
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.RdSAP;
using Microsoft.AppCenter.Analytics;

namespace RSAP.UI.RdSapPages.SubPages
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class LRASubOutsideTaps : Legionella.LegionellaForm
    {
        public LRASubOutsideTaps(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("Legionella Outside Taps");
            Title = "Outside Taps";
        }

        protected override void SetupViewModel()
        {
        }

        protected override void SetupOtherControls()
        {
           LRASubControlRiskDefect saDefect = new LRASubControlRiskDefect(CurrentSurvey, this, MyEnums.LegionellaEnums.LegionellaDefectType.OutsideTap, "Add outside tap");
            // Unlike the little used outlets page, which uses row 0, this control sits in row 2
            // and spans two columns.
            Xamarin.Forms.Grid.SetRow(saDefect, 2);
            Xamarin.Forms.Grid.SetColumnSpan(saDefect, 2);
           saDefect.Margin = new Xamarin.Forms.Thickness(5);
           GrdMain.Children.Add(saDefect);
        }
    }
}
