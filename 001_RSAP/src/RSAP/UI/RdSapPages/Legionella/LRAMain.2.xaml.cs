/*
 * Code-behind for the main legionella question page, a LegionellaForm whose constructor only loads
 * its compiled XAML layout.
 */
using RSAP.Classes;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAMain : LegionellaForm
    {
        public LRAMain()
        {
            InitializeComponent();
        }
    }
}
