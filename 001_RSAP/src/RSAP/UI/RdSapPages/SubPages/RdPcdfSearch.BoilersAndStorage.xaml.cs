/*
 * Filters the product-database lists (gas boilers, heat pumps, CHP units, solid-fuel boilers) by
 * the words in TxtSearch and shows the matches in LstPcdfItems, picking the list from
 * CurrentHeating.SecondaryType. Tapping a row stores it in _selectedItem, which the details, OK
 * and add-storage buttons then read. OK passes the selection to the PcdfSelected handler and pops
 * the page. Chosen storage heaters are kept in CurrentHeating.StorageHeaters with a per-model
 * count and can be reduced or removed, while clearing the search box calls SearchNow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LinqKit;
using Rg.Plugins.Popup.Extensions;
using RSAP.Classes;
using RSAP.PCDFData;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdPcdfSearch : ContentPage
    {
        /// <summary>
        /// Each space-separated word must match at least one field of a record, while any one field
        /// may supply that match. For example, "ACME 30" keeps a record only if some field contains
        /// "ACME" and some field, possibly another, contains "30". Both sides are upper-cased, so
        /// matching ignores case.
        /// </summary>
        private void SearchBoilers()
        {
            // With an empty box the else branch shows the unfiltered lists instead.
            if (!string.IsNullOrEmpty(TxtSearch.Text))
            {
                // Trimming first stops leading or trailing spaces from producing empty words.
                // Doubled inner spaces still do, and an empty word matches any record with a
                // non-blank searched field, so it narrows nothing.
                var sArray = TxtSearch.Text.ToUpper().Trim().Split(' ');

                // With text entered, only types 0, 4, 1 and 2 are filtered; for any other type the
                // list is left as it was.
                if (CurrentHeating.SecondaryType == 0)
                {
                    var newData = PCDF.Instance.Boilers.ToList();
                    if (sArray.Length > 0)
                    {
                        foreach (string t in sArray)
                        {
                            var myVal = t.Trim();
                            // Starting from False makes the chain of Or calls true only when some
                            // field matches. Each field's blank check keeps ToUpper from running
                            // on a null value.
                            var predicate = PredicateBuilder.False<PCDF.SEDBUK>();
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ID) && p.ID.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.BrandName) && p.BrandName.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelName) && p.ModelName.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelQualifier) && p.ModelQualifier.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.CurrManu) && p.CurrManu.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.RefNo) && p.RefNo.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.BoilerID) && p.BoilerID.ToUpper().Contains(myVal));
                            // Intersecting with the running list narrows it once per word.
                            // Intersect also drops duplicate records, using the record type's
                            // equality.
                            newData = newData.Intersect(newData.Where(predicate.Compile())).ToList();
                        }
                    }

                    // Both BindingContext and ItemsSource are set to the filtered list.
                    LstPcdfItems.BindingContext = newData;
                    LstPcdfItems.ItemsSource = newData;
                }
                else if (CurrentHeating.SecondaryType == 4)
                {
                    // _isDhwhp keeps only heat pumps whose ServiceProvision is 4; otherwise only
                    // those whose ServiceProvision is not 4.
                    var newDataDhw = _isDhwhp
                        ? PCDF.Instance.HeatPumps.Where(b => b.ServiceProvision.Equals(4)).ToList()
                        : PCDF.Instance.HeatPumps.Where(b => !b.ServiceProvision.Equals(4)).ToList();
                    // This second list is built the same way but is never narrowed. Each word's
                    // predicate is applied to it, and the result is intersected with newDataDhw,
                    // which carries the narrowing.
                    var newData = _isDhwhp
                        ? PCDF.Instance.HeatPumps.Where(b => b.ServiceProvision.Equals(4)).ToList()
                        : PCDF.Instance.HeatPumps.Where(b => !b.ServiceProvision.Equals(4)).ToList();

                    if (sArray.Length > 0)
                    {
                        foreach (string t in sArray)
                        {
                            var myVal = t.Trim();
                            var predicate = PredicateBuilder.False<PCDF.HeatPump>();
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ID) && p.ID.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Brand) && p.Brand.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Model) && p.Model.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Qualifier) && p.Qualifier.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Manu) && p.Manu.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FlueText) && p.FlueText.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FuelText) && p.FuelText.ToUpper().Contains(myVal));
                            // Because newData always holds the whole subset, each word removes
                            // records only from newDataDhw.
                            newDataDhw = newDataDhw.Intersect(newData.Where(predicate.Compile())).ToList();
                        }
                    }

                    // The narrowed list, not newData, is what the list view shows.
                    LstPcdfItems.BindingContext = newDataDhw;
                    LstPcdfItems.ItemsSource = newDataDhw;
                }
                else if (CurrentHeating.SecondaryType == 1)
                {
                    // CHP records have no ID field, so only the six text fields below are
                    // searched.
                    var newData = PCDF.Instance.CHPs.ToList();
                    if (sArray.Length > 0)
                    {
                        foreach (string t in sArray)
                        {
                            var myVal = t.Trim();
                            var predicate = PredicateBuilder.False<PCDF.CHP>();
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Brand) && p.Brand.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Model) && p.Model.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Qualifier) && p.Qualifier.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Manu) && p.Manu.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FlueText) && p.FlueText.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FuelText) && p.FuelText.ToUpper().Contains(myVal));
                            // The predicate runs over the full CHPs collection. Intersecting with
                            // the running list still narrows the result word by word.
                            newData = newData.Intersect(PCDF.Instance.CHPs.Where(predicate.Compile())).ToList();
                        }
                    }

                    LstPcdfItems.BindingContext = newData;
                    LstPcdfItems.ItemsSource = newData;
                }
                else if (CurrentHeating.SecondaryType == 2)
                {
                    // Solid-fuel boilers are searched on the same six text fields as the CHP
                    // branch.
                    var newData = PCDF.Instance.Solid_Boilers.ToList();
                    if (sArray.Length > 0)
                    {
                        foreach (string t in sArray)
                        {
                            var myVal = t.Trim();
                            var predicate = PredicateBuilder.False<PCDF.SEDBUK_Solid>();
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.BrandName) && p.BrandName.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelName) && p.ModelName.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.ModelQualifier) && p.ModelQualifier.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.Manu) && p.Manu.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FlueText) && p.FlueText.ToUpper().Contains(myVal));
                            predicate = predicate.Or(p => !string.IsNullOrWhiteSpace(p.FuelText) && p.FuelText.ToUpper().Contains(myVal));
                            // The predicate runs over the full collection, as in the CHP branch.
                            newData = newData.Intersect(PCDF.Instance.Solid_Boilers.Where(predicate.Compile())).ToList();
                        }
                    }

                    LstPcdfItems.BindingContext = newData;
                    LstPcdfItems.ItemsSource = newData;
                }
            }
            else
            {
                // Unfiltered lists. Types 13 and 9 appear only here, so typing text for them does
                // not change what is shown.
                switch (CurrentHeating.SecondaryType)
                {
                    case 0:
                        // ItemsSource gets a new ObservableCollection built from the collection,
                        // while BindingContext gets the collection itself.
                        LstPcdfItems.BindingContext = PCDF.Instance.Boilers;
                        LstPcdfItems.ItemsSource =
                            new ObservableCollection<PCDF.SEDBUK>(PCDF.Instance.Boilers);
                        break;
                    case 2:
                        LstPcdfItems.BindingContext = PCDF.Instance.Solid_Boilers;
                        LstPcdfItems.ItemsSource =
                            new ObservableCollection<PCDF.SEDBUK_Solid>(PCDF.Instance.Solid_Boilers);
                        break;
                    case 4:
                        // BindingContext gets every heat pump, but ItemsSource holds only the
                        // subset chosen by _isDhwhp, split on ServiceProvision 4 as in the search
                        // branch.
                        LstPcdfItems.BindingContext = PCDF.Instance.HeatPumps;
                        LstPcdfItems.ItemsSource =
                            _isDhwhp? new ObservableCollection<PCDF.HeatPump>(PCDF.Instance.HeatPumps.Where(b=>b.ServiceProvision.Equals(4)).ToList()) 
                                : new ObservableCollection<PCDF.HeatPump>(PCDF.Instance.HeatPumps.Where(b=>!b.ServiceProvision.Equals(4)).ToList());
                        break;
                    case 1:
                        LstPcdfItems.BindingContext = PCDF.Instance.CHPs;
                        LstPcdfItems.ItemsSource = new ObservableCollection<PCDF.CHP>(PCDF.Instance.CHPs);
                        break;
                    case 13:
                        LstPcdfItems.BindingContext = PCDF.Instance.HeatPumps;
                        // Type 13 shows only heat pumps whose Emitter_Type is 4.
                        LstPcdfItems.ItemsSource = new ObservableCollection<PCDF.HeatPump>(PCDF.Instance.HeatPumps.Where(b=>b.Emitter_Type.Equals(4)).ToList());
                        break;
                    case 9:
                        LstPcdfItems.BindingContext = PCDF.Instance.WarmAirs;
                        LstPcdfItems.ItemsSource = new ObservableCollection<PCDF.WarmAir>(PCDF.Instance.WarmAirs);
                        break;
                }
            }
        }

        #region Boiler Controls

        /// <summary>
        /// The stored item is whatever record type the list currently shows, so later casts depend
        /// on SecondaryType.
        /// </summary>
        private void LstItem_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            _selectedItem = ((ListView)sender).SelectedItem;
        }

        private void BtnDetails_OnClicked(object sender, EventArgs e)
        {
            // Nothing happens until a row has been tapped.
            if (_selectedItem == null) return;

            // The cast requires the selection to be a SEDBUK boiler record, which is what the list
            // holds for type 0.
            var popup = new RdPcdfDetails((PCDF.SEDBUK)_selectedItem);
            Navigation.PushAsync(popup);
        }

        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // The handler receives the selection, which may be null if no row was tapped. The page
            // is popped whether or not a handler is attached.
            PcdfSelected?.Invoke(_selectedItem);
            Navigation.PopAsync();
        }

        #endregion

        #region Storage Heater

        /// <summary>
        /// Runs SearchNow for the current text.
        /// </summary>
        private void BtnSearch_OnClicked(object sender, EventArgs e)
        {
            SearchNow();
        }

        private async void BtnAddStorage_OnClicked(object sender, EventArgs e)
        {
            // The selection must be a Storage_Heater record for the cast below.
            if (_selectedItem == null) return;
            var newDetails = (PCDF.Storage_Heater)_selectedItem;
            // An existing entry is found by comparing its Index_Number with the record's ID, so
            // adding the same model again raises its count instead of adding a row.
            var existingDetails = CurrentHeating.StorageHeaters.Where(b => b.Index_Number.Equals(newDetails.ID)).FirstOrDefault();
            if (existingDetails == null)
            {
                // The limit counts distinct models, not heaters. For example, with entries A×3, B,
                // C and D, adding model E is refused, while adding another A makes it A×4.
                if (CurrentHeating.StorageHeaters.Count == 4)
                {
                    await DisplayAlert("Maximum Retention Heaters Specified","Only 4 different types of 'High Retention Storage Heaters' are allowed.","OK");
                    return;
                }

                // A new entry starts with one heater and copies the brand, model, ID and
                // manufacturer from the database record.
                var newStorage = new Heating_Class.StorageHeater
                {
                    BrandName = newDetails.BrandName,
                    ModelName = newDetails.ModelName,
                    Index_Number = newDetails.ID,
                    ManuName = newDetails.ManuName,
                    Number_Of_Heaters = 1,
                };
                CurrentHeating.StorageHeaters.Add(newStorage);
            }
            else
            {
                // A repeat of an existing model only raises its count.
                existingDetails.Number_Of_Heaters += 1;
            }
        }

        private async void BtnRemoveStorage_OnClicked(object sender, EventArgs e)
        {
            // Acts on the row last tapped in the storage list.
            if (_selectStorageHeater == null) return;
            // With a single heater, the entry is removed without asking.
            if (_selectStorageHeater.Number_Of_Heaters == 1)
            {
                CurrentHeating.StorageHeaters.Remove(_selectStorageHeater);
            }
            else
            {
                // For counts above one, the user chooses between removing one heater and removing
                // the whole entry.
                var action = await DisplayActionSheet("Would you like to remove all or just a single item?",
                    "Cancel", null,
                    "All Items", "Single Item");
                // Choosing Cancel returns text that matches neither option, so nothing changes.
                if (action.Equals("Single Item"))
                {
                    // The entry stays with one fewer heater, so a count of 2 becomes 1.
                    _selectStorageHeater.Number_Of_Heaters -= 1;
                }
                else if (action.Equals("All Items"))
                {
                    CurrentHeating.StorageHeaters.Remove(_selectStorageHeater);
                }
            }
        }

        private void LstStorageItems_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Stores the tapped storage entry for the remove button to act on.
            _selectStorageHeater = (Heating_Class.StorageHeater)((ListView)sender).SelectedItem;
        }

        #endregion

        /// <summary>
        /// Only clearing the box triggers a search, via SearchNow. Other typing waits for the
        /// search button.
        /// </summary>
        private void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if(string.IsNullOrEmpty(TxtSearch.Text)) SearchNow();
        }
    }
}
