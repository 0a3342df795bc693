/*
 * Tabbed page whose tabs and theme colours come from its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SurveysList : TabbedPage
	{
		public SurveysList ()
		{
			// Loads the markup's two tabs; without it the page stays empty.
			InitializeComponent ();
		}
	}
}
