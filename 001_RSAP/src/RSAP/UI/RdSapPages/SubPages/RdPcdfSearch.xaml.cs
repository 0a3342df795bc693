/*
 * Code-behind for a Xamarin.Forms page that searches one of four PCDF lists (heating controls,
 * boilers, community heat networks or storage heaters) and shows the matches in LstPcdfItems. The
 * constructor stores the search mode and the identifier to preselect, then calls SearchNow, which
 * picks the search method and sets the title and row layout for that mode. Each search splits the
 * text in TxtSearch on '+' and keeps any record where any text field contains any of the terms.
 * The control and community-network searches then queue a main-thread step that reselects the
 * record whose identifier matches SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LinqKit;
using RSAP.Calculation;
using RSAP.Classes;
using RSAP.PCDFData;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPcdfSearch : ContentPage
    {
        private object _selectedItem;
        private readonly bool _isDhwhp;
        /// <summary>
        /// Fixed at construction and read by SearchNow to choose both the search method and the
        /// page layout.
        /// </summary>
        private readonly SearchType _searchType;
        /// <summary>
        /// Identifier passed in as selectedItem; SelectControl and SelectCN compare it, through
        /// Functions.SEDBUKFull, against the Index or ID of each listed record to restore a
        /// selection.
        /// </summary>
        public string SelectedIndex;
        private RSAP.RdSAP.Heating_Class.StorageHeater _selectStorageHeater;

        public RSAP.RdSAP.Heating_Class CurrentHeating { get; set; }

        public RdPcdfSearch(RSAP.RdSAP.Heating_Class currentHeating, bool isMainHeating, SearchType searchType, string selectedItem = null)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent($"RdPcdfSearch");
            CurrentHeating = currentHeating;
            if (currentHeating != null)
            {
                // The details button shows only for boiler searches on a heating whose
                // SecondaryType is 0; SearchNow can still hide it again for control searches.
                BtnDetails.IsVisible = (currentHeating.SecondaryType == 0) && (searchType == SearchType.Boilers);
            }
            else
                BtnDetails.IsVisible = false;
            // Stored as the inverse, so passing isMainHeating = true leaves _isDhwhp false.
            _isDhwhp = !isMainHeating;
            _searchType = searchType;
            SelectedIndex = selectedItem;
            // Runs last because SearchNow reads _searchType, CurrentHeating and SelectedIndex,
            // which must already be set.
            SearchNow();

        }

        private void SearchNow()
        {

            switch (_searchType)
            {
                case SearchType.HeatingControls:
                    SearchControls();
                    BtnDetails.IsVisible = false;
                    Title = "Search Heating Controls";
                    // RowStorage holds the storage-heater list, so every mode except
                    // StorageHeaters collapses it to zero height.
                    RowStorage.Height = new GridLength(0, GridUnitType.Absolute);
                    break;
                case SearchType.Boilers:
                    SearchBoilers();
                    Title = "Search PCDF";
                    RowStorage.Height = new GridLength(0, GridUnitType.Absolute);
                    break;
                case SearchType.CommunityHeatNetworks:
                    SearchCommunityHeatNetworks();
                    Title = "Search Community Heat Networks";
                    RowStorage.Height = new GridLength(0, GridUnitType.Absolute);
                    break;
                case SearchType.StorageHeaters:
                    SearchStorageHeaters();
                    TitleRow.Height = new GridLength(0, GridUnitType.Absolute);
                    // Storage mode uses a second list, LstStorageItems, bound to the heaters
                    // already on CurrentHeating; the title row is hidden instead of the storage
                    // row.
                    LstStorageItems.BindingContext = CurrentHeating.StorageHeaters;
                    LstStorageItems.ItemsSource = CurrentHeating.StorageHeaters;
                    Title = "Search Storage Heaters";
                    BtnOk.Text = "OK";
                    break;
                default:
                    // Thrown for any SearchType value outside the four cases handled above.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void SearchStorageHeaters()
        {
            if (!string.IsNullOrEmpty(TxtSearch.Text))
            {
                // Text is upper-cased and trimmed, then split on '+' so several terms can be
                // given; "baxi + 24" yields "BAXI " and " 24", trimmed below to "BAXI" and "24".
                var values = TxtSearch.Text.ToUpper().Trim().Split('+');
                // Starting from False means a record matches only when one of the Or clauses added
                // below holds for it.
                var predicate = PredicateBuilder.False<PCDF.Storage_Heater>();
                var lstHeatingControls = PCDF.Instance.Storage_Heaters.AsEnumerable();
                if (values.Length >= 1)
                {

                    // Each loop pass gets its own myVal, so every lambda keeps the term from its
                    // own pass rather than the last term.
                    foreach (var myVal in values.Select(v => v.Trim()))
                    {

                        // Each field is checked for blank first, so null fields never reach
                        // ToUpper; a record matches if any of these six fields contains any term.
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ID) && p.ID.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.BrandName) && p.BrandName.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelName) && p.ModelName.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelQualifier) && p.ModelQualifier.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ManuName) && p.ManuName.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ManuRef) && p.ManuRef.ToUpper().Contains(myVal));

                    }
                    // Compiled once into a delegate; Where is lazy, so the list is filtered each
                    // time the bound view enumerates it.
                    lstHeatingControls = PCDF.Instance.Storage_Heaters.AsEnumerable().Where(predicate.Compile());
                }

                LstPcdfItems.BindingContext = lstHeatingControls;
                LstPcdfItems.ItemsSource = lstHeatingControls;
            }
            else
            {
                LstPcdfItems.BindingContext = PCDF.Instance.Storage_Heaters;
                // With no search text the whole list is shown, wrapped in a new
                // ObservableCollection rather than bound directly.
                LstPcdfItems.ItemsSource = new ObservableCollection<PCDF.Storage_Heater>(PCDF.Instance.Storage_Heaters);
            }

        }

        void SearchCommunityHeatNetworks()
        {
            // Defaults to the whole list, which is what gets bound when the search box is empty.
            IEnumerable<PCDF.CommunityScheme> lstCn = PCDF.Instance.CommunitySchemes;
            if (!string.IsNullOrEmpty(TxtSearch.Text))
            {
                var values = TxtSearch.Text.ToUpper().Trim().Split('+');
                var predicate = PredicateBuilder.False<PCDF.CommunityScheme>();
                if (values.Length >= 1)
                {
                    foreach (var myVal in values.Select(v => v.Trim()))
                    {
                        // Matches the term against the network name, energy-centre postcode,
                        // locality, town or administrative area.
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.CommunityHeatNetwork) && p.CommunityHeatNetwork.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.PostcodeEnergyCentre) && p.PostcodeEnergyCentre.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Locality) && p.Locality.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.TownName) && p.TownName.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.AdministrativeArea) && p.AdministrativeArea.ToUpper().Contains(myVal));
                    }
                    lstCn = PCDF.Instance.CommunitySchemes.AsEnumerable().Where(predicate.Compile());
                }
            }

            LstPcdfItems.BindingContext = lstCn;
            LstPcdfItems.ItemsSource = lstCn;
            // Runs after ItemsSource is set because SelectCN reads the new source to find the
            // record to select.
            SelectCN();
        }
        void SearchControls()
        {
            IEnumerable<PCDF.HeatingControl> lstControls = PCDF.Instance.HeatingControls;
            if (!string.IsNullOrEmpty(TxtSearch.Text))
            {
                var values = TxtSearch.Text.ToUpper().Trim().Split('+');
                var predicate = PredicateBuilder.False<PCDF.HeatingControl>();
                if (values.Length >= 1)
                {
                    foreach (var myVal in values.Select(v => v.Trim()))
                    {
                        // Same any-field, any-term rule as the storage search, here over the six
                        // control fields starting with Index.
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Index) && p.Index.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Brand) && p.Brand.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Model) && p.Model.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Qualifier) && p.Qualifier.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ManuName) && p.ManuName.ToUpper().Contains(myVal));
                        predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ManuRef) && p.ManuRef.ToUpper().Contains(myVal));
                    }
                    lstControls = PCDF.Instance.HeatingControls.AsEnumerable().Where(predicate.Compile());
                }
            }

            LstPcdfItems.BindingContext = lstControls;
            LstPcdfItems.ItemsSource = lstControls;
            // Called after binding so the queued selection searches the freshly bound results.
            SelectControl();
        }

        void SelectControl()
        {
            // Queued on the main thread, so it runs after the current call returns and against
            // whatever ItemsSource is then bound.
            Device.BeginInvokeOnMainThread(() =>
                                          {
                                              // Cleared first so a selection from an earlier
                                              // search does not stay when the identifier is not
                                              // among the new results.
                                              LstPcdfItems.SelectedItem = null;
                                              if (SelectedIndex != null)
                                              {
                                                  // Casts ItemsSource back to control records, which
                                                  // holds because only SearchControls calls this; the
                                                  // first record whose Index equals the SEDBUKFull
                                                  // value of SelectedIndex is taken.
                                                  var control = ((IEnumerable<PCDF.HeatingControl>)LstPcdfItems.ItemsSource).Where(b => b.Index == Functions.SEDBUKFull(SelectedIndex)).FirstOrDefault();
                                                  if (control != null)
                                                      LstPcdfItems.SelectedItem = control;
                                              }
                                          });
        }

        void SelectCN()
        {
            Device.BeginInvokeOnMainThread(() =>
                                          {
                                              LstPcdfItems.SelectedItem = null;
                                              if (SelectedIndex != null)
                                              {
                                                  // Same rule as SelectControl but for community
                                                  // schemes, compared by ID; only
                                                  // SearchCommunityHeatNetworks calls this.
                                                  var controlCn = ((IEnumerable<PCDF.CommunityScheme>)LstPcdfItems.ItemsSource).Where(b => b.ID == Functions.SEDBUKFull(SelectedIndex)).FirstOrDefault();
                                                  if (controlCn != null)
                                                      LstPcdfItems.SelectedItem = controlCn;
                                              }
                                          });
        }

        /// <summary>
        /// Event typed by the PcdfSelected delegate that callers of the page can subscribe to; none
        /// of the methods here raise it.
        /// </summary>
        public event PcdfSelected PcdfSelected;

    }
}
