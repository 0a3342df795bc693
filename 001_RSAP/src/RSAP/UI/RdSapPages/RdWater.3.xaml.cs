/*
 * Code-behind for a tabbed page whose content comes from its build-time-compiled XAML.
 */
using RSAP.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.Utilities.Data.ApiService.XMLProcessing;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdWater : TabbedPage
    {
        public RdWater()
        {
            // Loads the XAML-defined children, so it must run before they are used.
            InitializeComponent();
        }
    }
}
