#pragma warning disable 1591

namespace RSAP.UI.RdSapPages.SubPages {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("UI\\RdSapPages\\EPC-R\\SubPages\\RdPcdfSearch.xaml")]
    public partial class RdPcdfSearch : global::Xamarin.Forms.ContentPage {
        
        private void InitializeComponent() {
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(this, new global::System.Uri("UI\\RdSapPages\\EPC-R\\SubPages\\RdPcdfSearch.xaml" + ";assembly=" + "RSAP", global::System.UriKind.Relative), 9, 2);
            this.LoadFromXaml(typeof(RdPcdfSearch));
        }
        
        private static ViewCell CreateResultCell() {
            var brandLabel = new Label {
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Start
            };
            brandLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            brandLabel.SetBinding(Label.TextProperty, "BrandName");
            brandLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            
            var detailsGrid = new Grid();
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.Children.Add(CreateColumnLabel(0, "Index_Number"));
            detailsGrid.Children.Add(CreateColumnLabel(1, "ManuName"));
            detailsGrid.Children.Add(CreateColumnLabel(2, "ModelName"));
            detailsGrid.Children.Add(CreateColumnLabel(3, "Number_Of_Heaters"));
            
            var separator = new BoxView {
                HeightRequest = 1
            };
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyLabelText");
            
            var layout = new StackLayout();
            layout.Children.Add(brandLabel);
            layout.Children.Add(detailsGrid);
            layout.Children.Add(separator);
            
            return new ViewCell {
                View = layout
            };
        }
        
        private static Label CreateColumnLabel(int column, string path) {
            var label = new Label {
                Margin = new Thickness(5),
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 11
            };
            label.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            Grid.SetColumn(label, column);
            label.SetBinding(Label.TextProperty, path);
            label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            return label;
        }
    }
}
#pragma warning restore 1591
