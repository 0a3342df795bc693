/*
 * Navigation page whose dynamic bar and background colours resolve from the application's resource
 * dictionary, which both constructors assign after loading the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UiNavigation : NavigationPage
    {
        public UiNavigation()
        {
            InitializeComponent();
            // Assigns the application's own dictionary object, so later theme changes there reach
            // this page.
            base.Resources = Application.Current.Resources;
        }

        public UiNavigation(Page root)
            : base(root)
        {
            InitializeComponent();
            base.Resources = Application.Current.Resources;
        }
    }
}
