/*
 * Page for the defects and risks of one cold water cistern. The constructor only hands the survey
 * and cistern number to the base, and the controls are built in InitializeDerivedComponent. That
 * method names the page after the cistern and adds one risk/defect control for the cold water
 * cistern type with the same cistern number.
 */
using static RSAP.MyEnums.LegionellaEnums;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubControlColdWaterDefectsPage : LegionellaForm
    {
        private int CisternNumber;

        public LRASubControlColdWaterDefectsPage(int cisternNumber, Survey_Class currentSurvey) : base (currentSurvey, cisternNumber){}
        protected override void InitializeDerivedComponent(int cisternNumber)
        {
            InitializeComponent();
            CisternNumber = cisternNumber;
            // The stored cistern number counts from zero, so cistern 0 gets the title "Cold Water
            // Cistern 1 Defects".
            Title = string.Format("Cold Water Cistern {0} Defects", CisternNumber + 1);
            CleanTitle = string.Copy(Title);
            GrdMain.Children.Add(new LRASubControlRiskDefect(CurrentSurvey, this, LegionellaDefectType.ColdWaterCistern,
                "Add Defect or Risk", CisternNumber));
        }

        protected override void SetupViewModel()
        {
            //Not Used
        }

    }
}
