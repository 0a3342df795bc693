using RSAP.UI.Controls;
using RSAP.Utilities;
using RSAP.Utilities.Data.ApiService;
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
            InitializeComponent();
        }
    }
}
