/*
 * Builds the row template for the review list. Each row is a ViewCell with a grid that holds a
 * transparent background box and a bold, single-line label bound to Desc. Each row also has a
 * Reinstate context action whose command parameter is the row's own item, which reaches
 * MnuReinstate_OnClicked.
 */
using Xamarin.Forms;

namespace RSAP.UI.RdSapPages
{
    public partial class RdReview : TabbedPage
    {
        private DataTemplate CreateReviewItemTemplate()
        {
            // The factory runs once for each cell created, so every row gets its own menu item and
            // its own click subscription.
            return new DataTemplate(() =>
            {
                var mnuReinstate = new MenuItem { StyleId = "MnuReinstate" };
                mnuReinstate.Clicked += MnuReinstate_OnClicked;
                // Binding to "." passes the whole bound item rather than one property, so the
                // click handler can tell which row was chosen.
                mnuReinstate.SetBinding(MenuItem.CommandParameterProperty, ".");
                mnuReinstate.Text = "Reinstate";

                var boxBackground = new BoxView { StyleId = "BoxBackground", BackgroundColor = Color.Transparent };

                var lblDesc = new Label();
                lblDesc.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                lblDesc.SetBinding(Label.TextProperty, "Desc");
                lblDesc.LineBreakMode = LineBreakMode.TailTruncation;
                lblDesc.FontAttributes = FontAttributes.Bold;
                lblDesc.FontSize = 16;
                lblDesc.Margin = new Thickness(5, 1);
                lblDesc.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
                lblDesc.VerticalOptions = LayoutOptions.Start;

                var grid = new Grid();
                grid.Children.Add(boxBackground);
                grid.Children.Add(lblDesc);

                var cell = new ViewCell();
                cell.ContextActions.Add(mnuReinstate);
                cell.View = grid;
                return cell;
            });
        }
    }
}
