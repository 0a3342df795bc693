using Xamarin.Forms;

namespace RSAP.UI.RdSapPages
{
    public partial class RdDoor : TabbedPage
    {
    }
}
