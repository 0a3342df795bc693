/*
 * Shows the dead-legs page of a legionella survey. InitializeDerivedComponent loads the XAML,
 * records an analytics event and sets the title. SetupOtherControls then places a single
 * risk-defect control for the DeadLegs type into the page grid.
 */
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.LegionellaEnums;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubDeadLegs : LegionellaForm
    {

        /// <summary>
        /// Unlike the cistern page, no item index is passed, so the base form gets only the survey.
        /// </summary>
        public LRASubDeadLegs(Survey_Class currentSurvey)
            : base(currentSurvey)
        {




        }
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("Legionella Dead Legs");
            Title = "Dead Legs";



        }



        /// <summary>
        /// Empty override, since the page's only content is the defect control added below.
        /// </summary>
        protected override void SetupViewModel()
        {
        }

        protected override void SetupOtherControls()
        {
            



            // The control receives the survey, this page and the text for its add action.
            LRASubControlRiskDefect htv = new LRASubControlRiskDefect(CurrentSurvey, this, LegionellaDefectType.DeadLegs, "Add dead leg or redundant pipework");
            // The grid placement is set before the control is added: row 2, spanning two columns.
            htv.SetValue(Grid.RowProperty, 2);
            htv.SetValue(Grid.ColumnSpanProperty, 2);
            htv.Margin = 5;
            GrdMain.Children.Add(htv);
        }





    }
}
