/*
 * Defines a retrofit subcontrol whose layout comes from compiled XAML, passing the survey and
 * column width straight to the base class.
 */
#region Imports

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSYearBuilt : RetrofitSubControl
    {
        #region Constructor

        public HSYearBuilt(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
        }

        #endregion

        protected override void InitializeDerivedComponent()
        {
            // Builds the controls declared in this class's XAML markup.
            InitializeComponent();
        }
    }
}
