/*
 * Page for the defects and risks found through outlet temperatures. It passes -1 where the cold
 * water cistern page passes a cistern number, both to the base and to the single risk/defect
 * control. That control is added to its main grid with the outlet defects type.
 */
using static RSAP.MyEnums.LegionellaEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubControlOutletTempsDefectsPage : LegionellaForm
    {
        public LRASubControlOutletTempsDefectsPage(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            // Both titles are fixed text here because no number goes into them.
            Title = "Defects and Risks";
            CleanTitle = "Defects and Risks";
            GrdMain.Children.Add(new LRASubControlRiskDefect(CurrentSurvey, this, LegionellaDefectType.OutletDefects, "Add Defect or Risk", -1));
        }

        protected override void SetupViewModel()
        {
            //Not Used
        }
    }

}
