/*
 * Builds the dimensions page in code: age pickers, a room-in-roof switch whose toggle shows the
 * roof-room area row, a storeys picker offering 1 to 7, and a storey table header above an empty
 * storeys stack.
 */
using Xamarin.Forms;
using RSAP.MyEnums;
using RSAP.UI.Controls;

namespace RSAP.UI.RdSapPages.SubPages {
    public partial class RdSubDimensions : global::Xamarin.Forms.ContentPage { 
        
        /// <summary>
        /// Created hidden and stacked above MainGrid in the page's root layout.
        /// </summary>
        global::RSAP.UI.Controls.ValidationList ValidationDims;
        
        global::Xamarin.Forms.Grid MainGrid;
        
        global::Xamarin.Forms.Label LblExtension;
        
        global::Xamarin.Forms.Picker PkrPropertyAge;
        
        global::Xamarin.Forms.Switch SwtHasRoofRoom;
        
        global::Xamarin.Forms.Picker PkrRoofRoomAge;
        
        global::Xamarin.Forms.Picker PkrStoreys;
        
        global::Xamarin.Forms.Grid grdMain;
        
        global::Xamarin.Forms.StackLayout StkStoreys;
        
        global::RSAP.UI.Controls.PlanUpControl planUpControl;

        private void InitializeComponent()
        {
            Label LeftColumnLabel(string text, int column, int row)
            {
                var label = new Label { Text = text, Margin = new Thickness(5) };
                label.SetDynamicResource(StyleProperty, "defaultLeftColumnLabelStyle");
                label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
                Grid.SetColumn(label, column);
                Grid.SetRow(label, row);
                return label;
            }

            Label StoreyHeaderLabel(string text, int column)
            {
                var label = LeftColumnLabel(text, column, 1);
                label.HorizontalOptions = LayoutOptions.Center;
                label.VerticalOptions = LayoutOptions.Center;
                label.HorizontalTextAlignment = TextAlignment.Center;
                return label;
            }

            Picker DefaultPicker()
            {
                var picker = new Picker();
                picker.SetDynamicResource(StyleProperty, "defaultPickerStyle");
                return picker;
            }

            StackLayout ImageAction(string imageSource, string text)
            {
                var image = new Image
                {
                    Source = ImageSource.FromFile(imageSource),
                    HeightRequest = 24,
                    WidthRequest = 24,
                    VerticalOptions = LayoutOptions.Center,
                    Opacity = 0.6,
                    Margin = new Thickness(5, 1, 0, 1)
                };
                var label = new Label
                {
                    Text = text,
                    VerticalOptions = LayoutOptions.Center,
                    Opacity = 0.7
                };
                label.SetDynamicResource(StyleProperty, "defaultLabelStyle");
                var stack = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
                stack.Children.Add(image);
                stack.Children.Add(label);
                return stack;
            }

            ColumnDefinition BoundColumnWidth()
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, new Binding("ColumnWidth"));
                return column;
            }

            SetDynamicResource(BackgroundColorProperty, "bodyBackground");

            ValidationDims = new ValidationList { IsVisible = false };

            // Header
            var headerBox = new BoxView();
            headerBox.SetDynamicResource(BackgroundColorProperty, "headerBackground");
            Grid.SetRow(headerBox, 0);

            LblExtension = new Label
            {
                Text = "Report Details",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            LblExtension.SetDynamicResource(StyleProperty, "defaultLabelStyle");
            LblExtension.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            LblExtension.SetDynamicResource(Label.TextColorProperty, "headerText");
            Grid.SetRow(LblExtension, 0);

            // Body
            var bodyGrid = new Grid();
            Grid.SetRow(bodyGrid, 1);
            bodyGrid.ColumnDefinitions.Add(BoundColumnWidth());
            bodyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int i = 0; i < 5; i++)
                bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var lblPartAge = LeftColumnLabel("Building Part Age", 0, 0);
            lblPartAge.VerticalOptions = LayoutOptions.Center;
            bodyGrid.Children.Add(lblPartAge);

            var lblRoofRoom = LeftColumnLabel("Room in Roof", 0, 1);
            lblRoofRoom.VerticalOptions = LayoutOptions.Center;
            bodyGrid.Children.Add(lblRoofRoom);

            var lblStoreys = LeftColumnLabel("Storeys", 0, 3);
            lblStoreys.VerticalOptions = LayoutOptions.Center;
            bodyGrid.Children.Add(lblStoreys);

            PkrPropertyAge = DefaultPicker();
            Grid.SetRow(PkrPropertyAge, 0);
            Grid.SetColumn(PkrPropertyAge, 1);
            PkrPropertyAge.Margin = new Thickness(5);
            PkrPropertyAge.SelectedIndexChanged += PkrPropertyAge_OnSelectedIndexChanged;
            bodyGrid.Children.Add(PkrPropertyAge);

            // Room in roof switch and age
            var roofRoomGrid = new Grid { Margin = new Thickness(5) };
            Grid.SetRow(roofRoomGrid, 1);
            Grid.SetColumn(roofRoomGrid, 1);
            roofRoomGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            roofRoomGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            SwtHasRoofRoom = new Switch();
            SwtHasRoofRoom.SetDynamicResource(StyleProperty, "defaultSwitchStyle");
            Grid.SetColumn(SwtHasRoofRoom, 0);
            SwtHasRoofRoom.Toggled += SwtHasRoofRoom_OnToggled;
            roofRoomGrid.Children.Add(SwtHasRoofRoom);

            PkrRoofRoomAge = DefaultPicker();
            Grid.SetColumn(PkrRoofRoomAge, 1);
            PkrRoofRoomAge.IsEnabled = false;
            PkrRoofRoomAge.SelectedIndexChanged += PkrRoofRoomAge_OnSelectedIndexChanged;
            roofRoomGrid.Children.Add(PkrRoofRoomAge);

            bodyGrid.Children.Add(roofRoomGrid);

            // Room in roof area, visible while the switch is on
            var roofRoomAreaGrid = new Grid();
            Grid.SetRow(roofRoomAreaGrid, 2);
            Grid.SetColumn(roofRoomAreaGrid, 0);
            Grid.SetColumnSpan(roofRoomAreaGrid, 2);
            roofRoomAreaGrid.SetBinding(IsVisibleProperty, new Binding("IsToggled", source: SwtHasRoofRoom));
            roofRoomAreaGrid.ColumnDefinitions.Add(BoundColumnWidth());
            roofRoomAreaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var lblRoofRoomArea = LeftColumnLabel("Roof Room Area", 0, 0);
            lblRoofRoomArea.VerticalOptions = LayoutOptions.CenterAndExpand;
            roofRoomAreaGrid.Children.Add(lblRoofRoomArea);

            var entRoofRoomArea = new NumericalEntry();
            entRoofRoomArea.SetDynamicResource(StyleProperty, "defaultEntryStyle");
            entRoofRoomArea.SetValue(NumericalEntry.NumberFormatProperty, StandardEnums.NumberFormats.Double);
            Grid.SetColumn(entRoofRoomArea, 1);
            entRoofRoomArea.HorizontalOptions = LayoutOptions.Fill;
            entRoofRoomArea.VerticalOptions = LayoutOptions.Center;
            entRoofRoomArea.Margin = new Thickness(5);
            entRoofRoomArea.FontSize = 16;
            entRoofRoomArea.SetBinding(Entry.TextProperty, new Binding("MyData.RoofRoomFloor_Area", BindingMode.TwoWay));
            entRoofRoomArea.Unfocused += ValidateScreen;
            roofRoomAreaGrid.Children.Add(entRoofRoomArea);

            bodyGrid.Children.Add(roofRoomAreaGrid);

            // Number of storeys
            PkrStoreys = DefaultPicker();
            Grid.SetRow(PkrStoreys, 3);
            Grid.SetColumn(PkrStoreys, 1);
            PkrStoreys.Margin = new Thickness(5);
            PkrStoreys.SelectedIndexChanged += PkrStoreys_OnSelectedIndexChanged;
            PkrStoreys.SelectedIndex = 0;
            for (int storey = 1; storey <= 7; storey++)
                PkrStoreys.Items.Add(storey.ToString());
            bodyGrid.Children.Add(PkrStoreys);

            // Storey table header
            grdMain = new Grid();
            Grid.SetRow(grdMain, 4);
            Grid.SetColumn(grdMain, 0);
            Grid.SetColumnSpan(grdMain, 2);
            grdMain.ColumnDefinitions.Add(BoundColumnWidth());
            for (int i = 0; i < 4; i++)
                grdMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var lblStorey = LeftColumnLabel("Storey", 0, 1);
            lblStorey.HorizontalOptions = LayoutOptions.Start;
            lblStorey.VerticalOptions = LayoutOptions.Center;
            grdMain.Children.Add(lblStorey);

            grdMain.Children.Add(StoreyHeaderLabel("Floor Area\n(m²)", 1));
            grdMain.Children.Add(StoreyHeaderLabel("Height\n(m)", 2));
            grdMain.Children.Add(StoreyHeaderLabel("Wall \n Perimeter\n(m)", 3));
            grdMain.Children.Add(StoreyHeaderLabel("Party Wall\n(m)", 4));

            var copyPasteStack = new StackLayout { Spacing = 0 };
            Grid.SetRow(copyPasteStack, 0);
            Grid.SetColumn(copyPasteStack, 0);
            copyPasteStack.Children.Add(ImageAction("Images/copy.png", "=> Copy"));
            copyPasteStack.Children.Add(ImageAction("Images/paste.png", "=> Paste"));
            grdMain.Children.Add(copyPasteStack);

            bodyGrid.Children.Add(grdMain);

            StkStoreys = new StackLayout { Margin = new Thickness(5, 5, 5, 5), Spacing = 0 };
            Grid.SetRow(StkStoreys, 5);
            Grid.SetColumn(StkStoreys, 0);
            Grid.SetColumnSpan(StkStoreys, 2);
            bodyGrid.Children.Add(StkStoreys);

            // Page layout
            var pageGrid = new Grid();
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            pageGrid.Children.Add(headerBox);
            pageGrid.Children.Add(LblExtension);
            pageGrid.Children.Add(bodyGrid);

            var scrollView = new ScrollView { Content = pageGrid };
            Grid.SetColumnSpan(scrollView, 2);

            planUpControl = new PlanUpControl
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(planUpControl, 1);

            MainGrid = new Grid();
            MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            MainGrid.Children.Add(scrollView);
            MainGrid.Children.Add(planUpControl);

            var root = new StackLayout();
            root.Children.Add(ValidationDims);
            root.Children.Add(MainGrid);

            Content = root;
        }
    }
}
