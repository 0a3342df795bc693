/*
 * Builds an online-surveys page in code: a title header, a search row, and a tab view whose three
 * tabs each hold a list view. The list views share one cell template and bind to Items, IsBusy and
 * RefreshDataCommand of the inherited binding context. A busy indicator, hidden at start, is added
 * last over all three rows.
 */
using Xamarin.Essentials;
using System;
using AcrUserDialogs = Acr.UserDialogs.UserDialogs;
using RSAP.Services;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineSurveys : ContentPage
    {
        /// <summary>
        /// Each of these control fields is created and assigned in InitializeComponent.
        /// </summary>
        private Label LblTitle;
        private Entry TxtSearch;
        private Button BtnSearch;
        private SfTabView FilterTabs;
        private ListView AllItemsListView;
        private ListView StartedItemsListView;
        private ListView LodgedItemsListView;
        private RSAP.UI.Controls.BusyIndicator myBusyIndicator;

        public OnlineSurveys()
        {
            
            // Must run first, because every field set below is null until this call creates it.
            InitializeComponent();

 LblTitle.StyleId = "LblTitle";
TxtSearch.StyleId = "TxtSearch";
BtnSearch.StyleId = "BtnSearch";
FilterTabs.StyleId = "FilterTabs";
AllItemsListView.StyleId = "AllItemsListView";
StartedItemsListView.StyleId = "StartedItemsListView";
LodgedItemsListView.StyleId = "LodgedItemsListView";
myBusyIndicator.StyleId = "myBusyIndicator";
        }

        /// <summary>
        /// Builds the cell template and stores it in Resources, then lays out rows for the header,
        /// the search controls and the tabs.
        /// </summary>
        private void InitializeComponent()
        {
            var listViewItemData = new DataTemplate(() =>
            {
                Grid grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 5, 0, 5),
                    ColumnSpacing = 0,
                    RowSpacing = 0
                };

                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });

                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });


                grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.2, GridUnitType.Star)
                });

                grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1, GridUnitType.Star)
                });
                grid.Margin = new Thickness(4, 4, 4, 0);

                Frame borderFrame = new Frame()
                {
                    Padding = 4,
                    Margin = new Thickness(4, 4, 4, 0),
                    BackgroundColor = Color.White,
                    BorderColor = Color.FromRgb(204, 204, 204)
                };
                grid.Children.Add(borderFrame);

                var instanceNameLabel = new Label()
                {
                    Style = new Style(typeof(Label))
                    {
                        Setters = {
                                    new Setter
                                    {
                                        Property = Label.FontSizeProperty,
                                        Value = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                                    }
                                }
                    }
                };

                instanceNameLabel.SetBinding(Label.TextProperty, "FormDisplayNameAndLineOfBusinessKey");
                Grid.SetColumn(instanceNameLabel, 0);
                Grid.SetRow(instanceNameLabel, 0);
                grid.Children.Add(instanceNameLabel);

                grid.Children.Add(new BoxView() { BackgroundColor = (Color)Application.Current.Resources["headerBackground"], HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Margin = new Thickness(0, 0, 0, 0) }, 0, 2, 0, 1);

                var f1dateupdatedValueLabel = new Label() { Style = (Style)Application.Current.Resources["defaultLabelStyle"], Text = "Date Updated", TextColor = (Color)Application.Current.Resources["headerText"], FontAttributes = (FontAttributes)Application.Current.Resources["headerFontStyle"], Margin = new Thickness(5, 0, 0, 0) };
                f1dateupdatedValueLabel.VerticalOptions = LayoutOptions.Center;
                grid.Children.Add(f1dateupdatedValueLabel, 0, 1);

                var f1dateupdatedLabel = new Label() { Style = (Style)Application.Current.Resources["defaultLabelStyle"], HorizontalOptions = LayoutOptions.End };
                f1dateupdatedLabel.SetBinding(Label.TextProperty, "DateUpdatedFormattedForDisplay");
                f1dateupdatedLabel.VerticalOptions = LayoutOptions.Center;
                grid.Children.Add(f1dateupdatedLabel, 1, 1);

                var updatedByLabel = new Label() { Style = (Style)Application.Current.Resources["defaultLabelStyle"] };
                updatedByLabel.SetBinding(Label.TextProperty, "CreatedByFormatted");
                updatedByLabel.SetBinding(IsVisibleProperty, new Binding("CreatedBy", BindingMode.Default, new HiddenGuidToBoolConverter()));
                updatedByLabel.HorizontalOptions = LayoutOptions.Start;
                grid.Children.Add(updatedByLabel, 0, 2);
                return new ViewCell
                {
                    View = grid
                };
            });

            Resources = new ResourceDictionary
            {
                { "ListViewItemData", listViewItemData }
            };
            Title = "Online Surveys";
            SetDynamicResource(BackgroundColorProperty, "bodyBackground");

            var layoutGrid = new Grid();
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var headerBox = new BoxView { Margin = new Thickness(0, 5, 0, 0) };
            headerBox.SetDynamicResource(BackgroundColorProperty, "headerBackground");
            Grid.SetRow(headerBox, 0);
            Grid.SetColumnSpan(headerBox, 3);
            layoutGrid.Children.Add(headerBox);

            LblTitle = new Label
            {
                Text = "Online Surveys",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            LblTitle.SetDynamicResource(StyleProperty, "defaultLabelStyle");
            LblTitle.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            LblTitle.SetDynamicResource(Label.TextColorProperty, "headerText");
            Grid.SetRow(LblTitle, 0);
            Grid.SetColumnSpan(LblTitle, 3);
            layoutGrid.Children.Add(LblTitle);

            var searchCriteriaLabel = new Label
            {
                Text = "Search Criteria",
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center
            };
            searchCriteriaLabel.SetDynamicResource(StyleProperty, "defaultLabelStyle");
            searchCriteriaLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            Grid.SetColumn(searchCriteriaLabel, 0);
            Grid.SetRow(searchCriteriaLabel, 1);
            layoutGrid.Children.Add(searchCriteriaLabel);

            TxtSearch = new Entry
            {
                Placeholder = "Place Text to Search Here",
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center
            };
            TxtSearch.SetDynamicResource(StyleProperty, "defaultEntryStyle");
            TxtSearch.TextChanged += TxtSearch_OnTextChanged;
            Grid.SetColumn(TxtSearch, 1);
            Grid.SetRow(TxtSearch, 1);
            layoutGrid.Children.Add(TxtSearch);

            BtnSearch = new Button
            {
                Text = "Search",
                IsEnabled = true
            };
            BtnSearch.SetDynamicResource(StyleProperty, "defaultButtonStyle");
            BtnSearch.Clicked += BtnSearch_OnClicked;
            Grid.SetColumn(BtnSearch, 2);
            Grid.SetRow(BtnSearch, 1);
            layoutGrid.Children.Add(BtnSearch);

            FilterTabs = new SfTabView();
            Grid.SetColumnSpan(FilterTabs, 3);
            Grid.SetRow(FilterTabs, 2);
            FilterTabs.SelectionChanged += FilterTabs_OnSelectionChanged;

            ListView CreateSurveyListView()
            {
                var listView = new ListView(ListViewCachingStrategy.RecycleElement);
                listView.SetBinding(ListView.ItemsSourceProperty, new Binding("Items", BindingMode.OneWay));
                listView.SetDynamicResource(BackgroundColorProperty, "bodyBackground");
                listView.ItemSelected += Handle_ItemSelected;
                listView.HasUnevenRows = true;
                listView.IsPullToRefreshEnabled = true;
                listView.SetBinding(ListView.IsRefreshingProperty, new Binding("IsBusy", BindingMode.OneWay));
                listView.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshDataCommand"));
                listView.ItemAppearing += ListItemAppearing;
                listView.IsGroupingEnabled = false;
                listView.ItemTemplate = listViewItemData;
                return listView;
            }

            SfTabItem CreateTabItem(string title, ListView listView)
            {
                var tabItem = new SfTabItem { Title = title };
                tabItem.SetDynamicResource(SfTabItem.TitleFontColorProperty, "bodyLabelText");
                var contentGrid = new Grid();
                contentGrid.Children.Add(listView);
                tabItem.Content = contentGrid;
                return tabItem;
            }

            AllItemsListView = CreateSurveyListView();
            FilterTabs.Items.Add(CreateTabItem("All", AllItemsListView));

            StartedItemsListView = CreateSurveyListView();
            FilterTabs.Items.Add(CreateTabItem("Lodged", StartedItemsListView));

            LodgedItemsListView = CreateSurveyListView();
            FilterTabs.Items.Add(CreateTabItem("Unlodged", LodgedItemsListView));

            layoutGrid.Children.Add(FilterTabs);

            myBusyIndicator = new RSAP.UI.Controls.BusyIndicator
            {
                MessageText = "Loading",
                IsVisible = false
            };
            Grid.SetRowSpan(myBusyIndicator, 3);
            Grid.SetColumnSpan(myBusyIndicator, 3);
            layoutGrid.Children.Add(myBusyIndicator);

            Content = layoutGrid;
        }


        #region TabFilterTextVisibility

        private void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
        {
        }

        #endregion

        #region ListScrollEvent

        private void ListItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
           
        }

        #endregion

        #region BtnSearchEvent
        private void BtnSearch_OnClicked(object sender, EventArgs e)
        {
           
        }

        private void FilterTabs_OnSelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
           
        }

        #endregion

        #region listViewItem_ItemSelected
        private  void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
           
        }

        #endregion
    }

}
