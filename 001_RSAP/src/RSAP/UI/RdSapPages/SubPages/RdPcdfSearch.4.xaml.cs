using RSAP.Models.HeatingSystem;
using RSAP.Models.Project;
using RSAP.Models.RdSAP;
using RSAP.ViewModels.RdSAP.SearchPganes;
using RSAP.ViewModels.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPcdfSearch : ContentPage
    {
    }
}
