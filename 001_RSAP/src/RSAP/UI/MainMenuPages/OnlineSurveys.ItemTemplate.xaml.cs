/*
 * Builds the row layout for a list of survey items on the online surveys page: a data template
 * that creates a fresh view cell for each displayed item. Each cell is a two-column grid with an
 * icon and survey type on the left and stacked address, reference and detail labels on the right,
 * plus a one-unit separator row underneath. Every label takes its text from a binding path on the
 * item, and its style and colour from dynamic resources, so theme changes reach rows already on
 * screen. Each created cell also hooks the page's binding-context handler.
 */
#pragma warning disable CS0108
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#pragma warning restore CS0108
namespace RSAP.UI.MainMenuPages {
    public partial class OnlineSurveys : Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// The factory lambda runs once per cell the list creates, so none of the views built
        /// inside are shared between rows.
        /// </summary>
        DataTemplate LoadDataTemplate() { 
            return new DataTemplate(() =>
{
    // Shared setup for the six text labels; long values are cut at the tail instead of wrapping,
    // which keeps every row a single line per label.
    Label CreateLabel(string path, Thickness margin, double fontSize)
    {
        var label = new Label {
            LineBreakMode = LineBreakMode.TailTruncation, 
            Margin = margin, 
            VerticalOptions = LayoutOptions.Start, 
            FontSize = fontSize};
        label.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
        label.SetBinding(Label.TextProperty, path);
        // The text colour is set as its own dynamic resource after the style, so it applies as a
        // local value and takes precedence over any colour the style sets.
        label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
        return label;
    }

    // The fixed 52-unit first column holds the icon stack, and the star column takes the rest of
    // the width; the star row holds the content and the 1-unit row holds the separator.
    var root = new Grid {
        BackgroundColor = Color.Transparent, 
        HorizontalOptions = LayoutOptions.Fill, 
        VerticalOptions = LayoutOptions.Center, 
        ColumnDefinitions = {
            new ColumnDefinition {
                Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("52")}, 
            new ColumnDefinition {
                Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}}, 
        RowDefinitions = {
            new RowDefinition {
                Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}, 
            new RowDefinition {
                Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1")}}
    };

    var surveyIcon = new Image {
        HorizontalOptions = LayoutOptions.Center, 
        VerticalOptions = LayoutOptions.Center, 
        WidthRequest = 32.0, 
        Aspect = Aspect.AspectFit, 
        Margin = new Thickness(0.0, 5.0, 0.0, 0.0)};
    // The image source comes from the item's SurveyIcon property; the 32-unit width request and
    // aspect fit keep it within the 52-unit column.
    surveyIcon.SetBinding(Image.SourceProperty, "SurveyIcon");

    var surveyType = new Label {
        LineBreakMode = LineBreakMode.TailTruncation, 
        VerticalOptions = LayoutOptions.Start, 
        FontSize = (double)new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("10"), 
        HorizontalTextAlignment = (TextAlignment)new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"), 
        HorizontalOptions = LayoutOptions.Center};
    surveyType.SetBinding(Label.TextProperty, "SurveyType");
    surveyType.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

    // No row or column is set, so the icon stack goes to row 0, column 0 by default.
    root.Children.Add(new StackLayout {
        HorizontalOptions = LayoutOptions.Center, 
        Margin = new Thickness(5.0, 5.0, 5.0, 5.0), 
        VerticalOptions = LayoutOptions.Center, 
        Children = {
            surveyIcon, 
            surveyType}});

    var address = CreateLabel("Address", new Thickness(5.0, 0.0, 5.0, 0.0), 12.0);
    address.FontAttributes = (FontAttributes)new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold");

    // The negative top margin of -5 pulls the reference line up toward the address above it,
    // tightening the vertical spacing.
    var customerRef = CreateLabel("CustomerRef1", new Thickness(5.0, -5.0, 5.0, 0.0), 12.0);
    customerRef.FontAttributes = (FontAttributes)new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold");

    var assessorName = CreateLabel("AssessorName", new Thickness(0.0), 10.0);
    Grid.SetColumn(assessorName, 0);

    var stroNumber = CreateLabel("STRONumber", new Thickness(0.0), 10.0);
    Grid.SetColumn(stroNumber, 1);

    // These four labels sit in the four equal star columns of the inner grid, so each gets a
    // quarter of the available width, e.g. 75 units each for 300.
    var rdsapId = CreateLabel("RDSAPID", new Thickness(5.0, 0.0, 5.0, 0.0), 10.0);
    Grid.SetColumn(rdsapId, 0);

    var inspectionDate = CreateLabel("InspectionDate", new Thickness(5.0, 0.0, 5.0, 0.0), 10.0);
    Grid.SetColumn(inspectionDate, 1);

    var rrn = CreateLabel("RRN", new Thickness(5.0, 0.0, 5.0, 0.0), 10.0);
    Grid.SetColumn(rrn, 2);

    var lodgedStatus = CreateLabel("LodgedStatus", new Thickness(5.0, 0.0, 5.0, 0.0), 10.0);
    Grid.SetColumn(lodgedStatus, 3);

    var details = new StackLayout {
        BackgroundColor = Color.Transparent, 
        Orientation = StackOrientation.Vertical, 
        HorizontalOptions = LayoutOptions.StartAndExpand, 
        VerticalOptions = LayoutOptions.CenterAndExpand, 
        Margin = new Thickness(0.0, 5.0, 0.0, 0.0), 
        Children = {
            address, 
            customerRef, 
            new StackLayout {
                BackgroundColor = Color.Transparent, 
                Orientation = StackOrientation.Horizontal, 
                Margin = new Thickness(5.0, -5.0, 5.0, -5.0), 
                Children = {
                    assessorName, 
                    stroNumber}}, 
            new Grid {
                ColumnDefinitions = {
                    new ColumnDefinition {
                        Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}, 
                    new ColumnDefinition {
                        Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}, 
                    new ColumnDefinition {
                        Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}, 
                    new ColumnDefinition {
                        Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")}}, 
                Children = {
                    rdsapId, 
                    inspectionDate, 
                    rrn, 
                    lodgedStatus}}}};
    // The details stack goes in the star column, in row 0 by default, beside the icon stack.
    Grid.SetColumn(details, 1);
    root.Children.Add(details);

    var separator = new BoxView {
        HeightRequest = 1.0};
    Grid.SetRow(separator, 1);
    // Spanning both columns makes the separator run under the icon and the details alike.
    Grid.SetColumnSpan(separator, 2);
    // The text colour resource is reused as the background, so the line follows the same theme
    // colour as the labels.
    separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyLabelText");
    root.Children.Add(separator);

    var cell = new ViewCell {
        View = root
    };
    // A name scope is given to each cell so that every row has its own scope.
    Xamarin.Forms.Internals.NameScope.SetNameScope(cell, new Xamarin.Forms.Internals.NameScope());
    // Each new cell subscribes the page's handler, so it runs whenever an item is assigned to or
    // changed on that cell.
    cell.BindingContextChanged += this.OnBindingContextChanged;
    return cell;
});

        }
    }
}
