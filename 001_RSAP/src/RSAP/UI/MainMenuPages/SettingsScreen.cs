using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SettingsScreen : TabbedPage
	{
	}
}
