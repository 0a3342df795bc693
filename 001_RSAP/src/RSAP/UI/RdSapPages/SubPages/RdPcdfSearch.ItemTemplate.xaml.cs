/*
 * Builds the row template for a search results list, in which each row shows a bold header line
 * above a grid of six smaller detail labels and a thin separator line. LoadDataTemplate wraps the
 * construction in a DataTemplate factory, so the controls are built afresh for each cell rather
 * than shared. Each label's text comes from a binding path on the row's data item, and each
 * label's style and colour come from named dynamic resources. The method returns the template
 * typed as object, and the caller has to apply it as an item template.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdPcdfSearch : ContentPage
    {
        /// <summary>
        /// Xamarin.Forms calls the lambda whenever it needs a new cell, so every row gets its own
        /// labels and grid, and bindings attach to that row's item.
        /// </summary>
        public object LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();

                // This is the header line of the row, so it is kept outside the grid and spans the
                // full width above the detail columns.
                var absoluteLayUpper = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start
                };
                // Dynamic resources are looked up by key in the resource dictionaries and follow
                // later replacement of that key, so restyling the app updates rows already on
                // screen.
                absoluteLayUpper.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                absoluteLayUpper.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                // The six detail labels share one setup and differ only in their binding path and
                // column, and their font size of 10 keeps them below the header.
                Label modelNameDisplayLabel = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                modelNameDisplayLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                modelNameDisplayLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                Label modelQualifierDisplayLabel = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                modelQualifierDisplayLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                modelQualifierDisplayLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                Label flueText = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                flueText.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                flueText.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                Label fuelText = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                fuelText.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                fuelText.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                Label annualEffDisplay = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                annualEffDisplay.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                annualEffDisplay.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                Label boilerIdText = new Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(5.0),
                    VerticalOptions = LayoutOptions.Start,
                    FontSize = 10
                };
                boilerIdText.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
                boilerIdText.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

                // Binding paths resolve against the cell's BindingContext, which is the list item
                // for that row, and a path the item does not expose leaves its label blank without
                // throwing.
                absoluteLayUpper.SetBinding(Label.TextProperty, "CurrManuDisplay");
                modelNameDisplayLabel.SetBinding(Label.TextProperty, "ModelNameDisplay");
                modelQualifierDisplayLabel.SetBinding(Label.TextProperty, "ModelQualifierDisplay");
                flueText.SetBinding(Label.TextProperty, "FlueText");
                fuelText.SetBinding(Label.TextProperty, "FuelText");
                annualEffDisplay.SetBinding(Label.TextProperty, "AnnuelEffDisplay");
                boilerIdText.SetBinding(Label.TextProperty, "BoilerID");

                // The star weights 3:2:1:1:1:1 add to 9, so at 360 units of width, before column
                // spacing, the columns get about 120, 80, 40, 40, 40 and 40.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // No row is set, so all six labels sit in row 0 and form a single line of columns.
                Grid.SetColumn(modelNameDisplayLabel, 0);
                Grid.SetColumn(modelQualifierDisplayLabel, 1);
                Grid.SetColumn(flueText, 2);
                Grid.SetColumn(fuelText, 3);
                Grid.SetColumn(annualEffDisplay, 4);
                Grid.SetColumn(boilerIdText, 5);

                grid.Children.Add(modelNameDisplayLabel);
                grid.Children.Add(modelQualifierDisplayLabel);
                grid.Children.Add(flueText);
                grid.Children.Add(fuelText);
                grid.Children.Add(annualEffDisplay);
                grid.Children.Add(boilerIdText);

                // A one-unit-high BoxView draws the divider between rows.
                var separator = new BoxView { HeightRequest = 1 };
                // The divider takes its colour from the text colour key rather than a key of its
                // own, so it always matches the labels.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyLabelText");

                // The StackLayout stacks the header, the detail grid and the divider vertically in
                // that order.
                var stackLayout = new StackLayout
                {
                    Children =
                                {
                                    absoluteLayUpper, grid, separator
                                }
                };

                // Wrapping the layout in a ViewCell makes it usable as a list cell, and the cell
                // returned here is what the template produces for each item.
                var viewCell = new ViewCell
                {
                    View = stackLayout,
                };
                return viewCell;
            });
        }
    }
}
