/*
 * Builds a page in code for looking up PCDF records by model text and gathering chosen ones into a
 * storage heater list. Typing or pressing Search reruns the lookup through DataService and
 * rebuilds the result collection. Tapping a row toggles its IsSelected flag, which the Add, Remove
 * and Details buttons read. Add copies selected results into StorageItems and appends the Storage
 * entries to the shared RdData override list. Remove drops selected entries from both StorageItems
 * and Storage, and Select closes the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Acr.UserDialogs;
using RSAP.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPcdfSearch : ContentPage
    {
        /// <summary>
        /// Shared object from Data.Data.RdSapData; its PcdfOverRide list receives entries when Add
        /// Item is pressed.
        /// </summary>
        private readonly RdData _rdData = Data.Data.RdSapData;

        /// <summary>
        /// Current search hits; cleared and refilled on every search, so its PcdfModel instances
        /// are new after each lookup.
        /// </summary>
        public ObservableCollection<PcdfModel> PcdfModels;
        public ObservableCollection<StorageHeaterModel> StorageItems;
        /// <summary>
        /// Matched to StorageItems entries by PcdfRef on removal, and copied into the override list
        /// on add.
        /// </summary>
        public ObservableCollection<StorageHeater> Storage; 

        private RowDefinition TitleRow;
        private RowDefinition RowStorage;
        private Entry TxtSearch;
        private Button BtnSearch;
        private ListView LstPcdfItems;
        private Button BtnRemoveStorage;
        private Button BtnAddStorage;
        private ListView LstStorageItems;
        private Button BtnDetails;
        private Button BtnOk;

        public RdPcdfSearch()
        {
            InitializeComponent();
            // The collections must exist before SearchPcdf runs, because it clears PcdfModels and
            // binds StorageItems; InitializeComponent itself does not touch them.
            PcdfModels = new ObservableCollection<PcdfModel>();
            StorageItems = new ObservableCollection<StorageHeaterModel>();
            Storage = new ObservableCollection<StorageHeater>();
            SearchPcdf();
        }

        /// <summary>
        /// Lays out a 5-row grid with columns in a 1:2:1 ratio: search row, result header, results,
        /// storage panel and bottom buttons. The two star rows split the leftover height equally,
        /// and each header box is added before its labels so the labels draw on top of it.
        /// </summary>
        private void InitializeComponent()
        {
            SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");
            Title = "PCDF Search";

            TitleRow = new RowDefinition { Height = GridLength.Auto };
            RowStorage = new RowDefinition { Height = GridLength.Star };

            var mainGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    TitleRow,
                    new RowDefinition { Height = GridLength.Star },
                    RowStorage,
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            // search row
            var lblSearch = new Label
            {
                Text = "Search Criteria",
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center
            };
            lblSearch.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            lblSearch.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            mainGrid.Children.Add(lblSearch, 0, 0);

            TxtSearch = new Entry
            {
                Placeholder = "Place Text to Search Here",
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center
            };
            TxtSearch.SetDynamicResource(VisualElement.StyleProperty, "defaultEntryStyle");
            TxtSearch.TextChanged += TxtSearch_OnTextChanged;
            mainGrid.Children.Add(TxtSearch, 1, 0);

            BtnSearch = new Button { Text = "Search" };
            ApplyButtonStyle(BtnSearch);
            BtnSearch.Clicked += BtnSearch_OnClicked;
            mainGrid.Children.Add(BtnSearch, 2, 0);

            // result header
            var headerGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            var headerBox = new BoxView();
            headerBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "headerBackground");
            headerGrid.Children.Add(headerBox, 0, 0);
            Grid.SetColumnSpan(headerBox, 6);
            headerGrid.Children.Add(CreateHeaderLabel("Model Name"), 0, 0);
            headerGrid.Children.Add(CreateHeaderLabel("Model Qualifier"), 1, 0);
            headerGrid.Children.Add(CreateHeaderLabel("Flue"), 2, 0);
            headerGrid.Children.Add(CreateHeaderLabel("Fuel"), 3, 0);
            headerGrid.Children.Add(CreateHeaderLabel("Annual Eff"), 4, 0);
            headerGrid.Children.Add(CreateHeaderLabel("ID"), 5, 0);
            mainGrid.Children.Add(headerGrid, 0, 1);
            Grid.SetColumnSpan(headerGrid, 3);

            // search results
            LstPcdfItems = new ListView
            {
                HasUnevenRows = true,
                SelectionMode = ListViewSelectionMode.Single,
                ItemTemplate = new DataTemplate(new PcdfItemTemplate { root = this }.LoadDataTemplate)
            };
            LstPcdfItems.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");
            LstPcdfItems.ItemTapped += LstItem_OnItemTapped;
            mainGrid.Children.Add(LstPcdfItems, 0, 2);
            Grid.SetColumnSpan(LstPcdfItems, 3);

            // selected storage heaters
            var storageGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            var storageHeaderBox = new BoxView();
            storageHeaderBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "headerBackground");
            storageGrid.Children.Add(storageHeaderBox, 0, 0);
            Grid.SetColumnSpan(storageHeaderBox, 2);

            var lblStorage = new Label
            {
                Text = "Selected Storage Heaters",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            lblStorage.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
            lblStorage.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            lblStorage.SetDynamicResource(Label.TextColorProperty, "headerText");
            storageGrid.Children.Add(lblStorage, 0, 0);
            Grid.SetColumnSpan(lblStorage, 2);

            BtnRemoveStorage = new Button { Text = "Remove Item(s)" };
            ApplyButtonStyle(BtnRemoveStorage);
            BtnRemoveStorage.Clicked += BtnRemoveStorage_OnClicked;
            storageGrid.Children.Add(BtnRemoveStorage, 0, 1);

            BtnAddStorage = new Button { Text = "Add Item" };
            ApplyButtonStyle(BtnAddStorage);
            BtnAddStorage.Clicked += BtnAddStorage_OnClicked;
            storageGrid.Children.Add(BtnAddStorage, 1, 1);

            LstStorageItems = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(new StorageItemTemplate { root = this }.LoadDataTemplate)
            };
            LstStorageItems.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");
            LstStorageItems.ItemTapped += LstStorageItems_OnItemTapped;
            storageGrid.Children.Add(LstStorageItems, 0, 2);
            Grid.SetColumnSpan(LstStorageItems, 2);

            mainGrid.Children.Add(storageGrid, 0, 3);
            Grid.SetColumnSpan(storageGrid, 3);

            // bottom buttons
            var buttonGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            BtnDetails = new Button { Text = "Details" };
            ApplyButtonStyle(BtnDetails);
            BtnDetails.Clicked += BtnDetails_OnClicked;
            buttonGrid.Children.Add(BtnDetails, 0, 0);

            BtnOk = new Button { Text = "Select" };
            ApplyButtonStyle(BtnOk);
            BtnOk.Clicked += BtnOk_OnClicked;
            buttonGrid.Children.Add(BtnOk, 1, 0);

            mainGrid.Children.Add(buttonGrid, 0, 4);
            Grid.SetColumnSpan(buttonGrid, 3);

            Content = mainGrid;
        }

        /// <summary>
        /// Header cells use 10-point text with tail truncation so long captions such as Model
        /// Qualifier fit the narrow columns; dynamic resources keep them in step with theme
        /// resource changes.
        /// </summary>
        private static Label CreateHeaderLabel(string text)
        {
            var label = new Label
            {
                Text = text,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center,
                FontSize = 10
            };
            label.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            label.SetDynamicResource(Label.TextColorProperty, "headerText");
            label.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            return label;
        }

        /// <summary>
        /// Common look for every button on the page: themed through dynamic resources, a 5-unit
        /// margin, and explicitly enabled.
        /// </summary>
        private static void ApplyButtonStyle(Button button)
        {
            button.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
            button.SetDynamicResource(Button.TextColorProperty, "buttonText");
            button.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
            button.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
            button.Margin = new Thickness(5);
            button.IsEnabled = true;
        }

        #region RdPcdfSearch <XAML> Methods

        /// <summary>
        /// Blank or whitespace text leaves the result list unbound instead of showing an empty
        /// list; otherwise each lookup hit is wrapped in a new PcdfModel. It runs on every
        /// keystroke, so each typed character triggers a lookup.
        /// </summary>
        private void SearchPcdf()
        {
            var textSrch = TxtSearch.Text;
            PcdfModels.Clear();
            if (string.IsNullOrWhiteSpace(textSrch))
            {
                LstPcdfItems.ItemsSource = null;
                // StorageItems is rebound on both paths, so the storage list comes back after Add
                // Item unbound it when there were no results.
                LstStorageItems.ItemsSource = StorageItems;
                return;
            }
            
            var items = DataService.LookupPcdfsByModel(textSrch);
            foreach (var p in items)
            {
                PcdfModels.Add(new PcdfModel(p));
            }
            
            LstPcdfItems.ItemsSource = PcdfModels;            
            LstStorageItems.ItemsSource = StorageItems;
        }
        #endregion

        #region  Event Handlers

        /// <summary>
        /// Tapping the same row twice clears its selection again. The item's type decides which
        /// collection it is written back into.
        /// </summary>
        private void LstItem_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is StorageHeaterModel m)
            {
                m.IsSelected = !m.IsSelected;
                var index = StorageItems.IndexOf(m); //<--- raises ItemChanged on the ListView/Data
                StorageItems[index] = m;
                return;
            }

            if (e.Item is PcdfModel s)
            {
                s.IsSelected = !s.IsSelected;
                var index = PcdfModels.IndexOf(s); //<--- raises ItemChanged on the ListView/Data
                PcdfModels[index] = s;
            }
        }

        private void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            SearchPcdf();
        }

        /// <summary>
        /// With no search results the storage list is unbound and nothing is added. Otherwise each
        /// selected result not yet in StorageItems is added, and each duplicate shows its own
        /// toast. Selections are not cleared, so pressing Add again reports every still-selected
        /// item as already added.
        /// </summary>
        private void BtnAddStorage_OnClicked(object sender, EventArgs e)
        {
            if (PcdfModels == null || PcdfModels.Count == 0)
            {
                LstStorageItems.ItemsSource = null;
                return;
            }
            var i = 0;

            foreach (var pcdf in PcdfModels)
            {
                if (!pcdf.IsSelected) continue;
                if (StorageItems.Contains(pcdf))
                {
                    UserDialogs.Instance.ErrorToast("", "Item already added",
                        AppConstants.ToastDisplayDuration);
                    continue;
                }
                StorageItems.Add(pcdf);
                i++;
            }

            // The override list is created on first use, then receives every current Storage
            // entry.
            if (_rdData.PcdfOverRide == null) _rdData.PcdfOverRide = new ObservableCollection<StorageHeater>();
            foreach (var a in Storage)
            {
                _rdData.PcdfOverRide.Add(a);
            }
            LstStorageItems.ItemsSource = StorageItems;
        }
       
        /// <summary>
        /// Removals are collected first and applied after the loops, because changing an
        /// ObservableCollection while enumerating it throws InvalidOperationException.
        /// </summary>
        private void BtnRemoveStorage_OnClicked(object sender, EventArgs e)
        {
            if (StorageItems == null || StorageItems.Count == 0) return;
            var removeItems = new List<StorageHeaterModel>();
            var removeStorage = new List<StorageHeater>();

            foreach (var storage in StorageItems)
            {
                if (!storage.IsSelected) continue;
                removeItems.Add(storage);
                // Only the first Storage entry with a matching PcdfRef is taken for each selected
                // item.
                foreach (var m in Storage)
                {
                    if (storage.PcdfItem.PcdfRef != m.PcdfRef) continue;
                    removeStorage.Add(m);
                    break;
                }
            }

            foreach (var remove in removeItems)
            {
                StorageItems.Remove(remove);
            }

            foreach (var remove in removeStorage)
            {
                Storage.Remove(remove);
            }


            LstStorageItems.ItemsSource = StorageItems;
        }
        
        /// <summary>
        /// Select only closes the page through PopToModalClose; this handler saves nothing itself.
        /// </summary>
        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            PopToModalClose();
        }

        private void BtnSearch_OnClicked(object sender, EventArgs e)
        {
            SearchPcdf();
        }

        /// <summary>
        /// The cast assumes every storage row is a StorageHeaterModel; toggling and writing back
        /// match the results list's handling.
        /// </summary>
        private void LstStorageItems_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var m = (StorageHeaterModel)e.Item;
            m.IsSelected = !m.IsSelected;
            var index = StorageItems.IndexOf(m); //<--- raises ItemChanged on the ListView/Data
            StorageItems[index] = m;
        }

        /// <summary>
        /// Shows details for the first selected storage item only. With two selected, the earlier
        /// one in StorageItems wins; with none selected, the alert message is empty.
        /// </summary>
        private void BtnDetails_OnClicked(object sender, EventArgs e)
        {
            string msg = "";
            foreach (var storage in StorageItems)
            {
                if (!storage.IsSelected) continue;
                msg = "Admittance: " + storage.PcdfItem.Adm;
                msg += Environment.NewLine + "Rated Power: " +  storage.PcdfItem.RatedPower ;
                msg += Environment.NewLine + "Heat Control Type: "  + storage.PcdfItem.HeatControlType;
                msg += Environment.NewLine + "Heat Emitter Type: "  + storage.PcdfItem.HeatEmitterType;
                msg += Environment.NewLine + "Factory Made: " + storage.PcdfItem.FactoryMade;
                break;
            }

            UserDialogs.Instance.Alert(msg);
        }
        #endregion

    }
}
