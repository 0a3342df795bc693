/*
 * Code-behind for a collapsible general menu. Clicking the TopGeneral header hides or shows the
 * six items below it and swaps its expand icon. Every click that reaches the handler is then
 * passed on through ButtonClicked. To change the highlight, callers clear it with SelectNone and
 * then call SetSelection, because SetSelection only turns an item on.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MenuItem = RSAP.UI.Controls.MenuItem;

namespace RSAP.UI.MenuControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralMenu : ContentView
    {
        /// <summary>
        /// True while the six items are hidden. It starts false, so the menu opens expanded.
        /// </summary>
        private bool _isCollapsed = false;

        // ###################################################################################################
        public GeneralMenu()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                
            }
            
        }

        // ###################################################################################################
        public event MenuItemClicked ButtonClicked;

        // ###################################################################################################
        private void ItemSurveys_OnButtonClicked(MenuItem source)
        {
            if (source.MyActionType == MenuItem.ActionType.TopGeneral)
            {
                // The items take the value from before the flip: a click while expanded (false)
                // hides them, and a click while collapsed (true) shows them again.
                ItemNews.IsVisible = _isCollapsed;
                ItemList.IsVisible = _isCollapsed;
                ItemNew.IsVisible = _isCollapsed;
                ItemImport.IsVisible = _isCollapsed;
                ItemSettings.IsVisible = _isCollapsed;
                ItemAbout.IsVisible = _isCollapsed;
                _isCollapsed = !_isCollapsed;

                // A collapsed menu gets zero row spacing and the maximize icon, and an expanded
                // menu gets spacing 1 and the minimize icon.
                if (_isCollapsed)
                {
                    GrdMain.RowSpacing = 0;
                    source.MyExpandSource = ImageSource.FromFile("Images/Maximize.png");
                }
                else
                {
                    GrdMain.RowSpacing = 1;
                    source.MyExpandSource = ImageSource.FromFile("Images/Minimize.png");
                }
            }
            // This is raised for header toggles too, so listeners also receive TopGeneral. It is
            // invoked directly, so a handler must be subscribed before any click.
            ButtonClicked(source);

        }
        // ###################################################################################################
        //  Reset control back to original state.
        public void SelectNone()
        {
            // Clears the highlight on all six items.
            ItemNews.UpdateSelected(false);
            ItemList.UpdateSelected(false);
            ItemNew.UpdateSelected(false);
            ItemImport.UpdateSelected(false);
            ItemSettings.UpdateSelected(false);
            ItemAbout.UpdateSelected(false);
        }

        // ###################################################################################################
        //  Select particular item.
        public void SetSelection(MenuItem.ActionType myMenuItem)
        {
            // Action types with no case here, such as TopGeneral, change nothing.
            switch (myMenuItem)
            {
                case MenuItem.ActionType.GenNews:
                    ItemNews.UpdateSelected(true);
                    break;
                case MenuItem.ActionType.GenList:
                    ItemList.UpdateSelected(true);
                    break;
                case MenuItem.ActionType.GenNew:
                    ItemNew.UpdateSelected(true);
                    break;
                case MenuItem.ActionType.GenImport:
                    ItemImport.UpdateSelected(true);
                    break;
                case MenuItem.ActionType.GenSettings:
                    ItemSettings.UpdateSelected(true);
                    break;
                case MenuItem.ActionType.GenAbout:
                    ItemAbout.UpdateSelected(true);
                    break;
            }
        }


    }
}
