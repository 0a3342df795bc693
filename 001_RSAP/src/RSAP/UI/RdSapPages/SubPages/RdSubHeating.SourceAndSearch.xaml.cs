/*
 * Connects the heating sub-page's pickers to the current HeatingSystem record and to the PCDF
 * product lists. The data-source picker decides whether the SAP grid or the PCDF grid is shown,
 * and it clears the codes that belong to the other path. On the PCDF path, choosing a secondary
 * type fills the fuel picker. Choosing a fuel then sets _fuelCode, which SearchPCDFByFuel uses to
 * filter the matching product list down to the brand names offered. The search page sends the
 * chosen product back, and its ID and fuel are written to BoilerCode and Fuel. Most handlers wrap
 * their work in an Actions.AddAction/RemoveAction pair and end by calling ValidateScreen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using static RSAP.PCDFData.PCDF;
using PCDF = RSAP.PCDFData.PCDF;

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdSubHeating
    {
        /// <summary>
        /// Remembers the group in _controlGroup and fills PkrControlType with the text of every
        /// control in that group. The preselected text comes from the record's current
        /// ControlsCode, and is null when no control has that code.
        /// </summary>
        private void SetupControls(MyEnums.HeatingEnums.ControlGroup controlGroup)
        {
            Actions.AddAction("SetupControls");
            _controlGroup = controlGroup;

            var controlList = Sap.Instance.ControlList.Where(b => b.ControlGroup.Equals(controlGroup))
                .Select(b => b.Text).ToList();

            // This lookup searches the whole ControlList rather than only the group filtered
            // above, so the text it finds is not guaranteed to be in controlList.
            var controlSelected = Sap.Instance.ControlList.Where(b => b.HeatingControlsCode == HeatingSystem.ControlsCode).Select(b => b.Text).FirstOrDefault();
            PickerController.SetupPicker(PkrControlType, controlList, controlSelected);

            Actions.RemoveAction("SetupControls");
            // Validation runs after RemoveAction, so the action is no longer recorded while the
            // screen is checked.
            ValidateScreen(null, null);
        }

        /// <summary>
        /// The Telerik combo-box event and the standard picker event both lead to the same
        /// ChangeHeatingSource logic.
        /// </summary>
        private void PkrHeatingSource_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            ChangeHeatingSource();
        }

        private void PkrHeatingSource_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeHeatingSource();
        }

        private void ChangeHeatingSource()
        {
            Actions.AddAction("ChangeHeatingSource");

            // Turns the picker's selection into its value from HeatingDataSources, and that value
            // drives every branch below.
            HeatingSystem.DataSource = PickerController.GetSelectedEnumValue(PkrHeatingSource,
                HeatingPickers.HeatingDataSources);
            // Any positive data source counts as a heating system being present; zero or a
            // negative value marks it absent.
            HeatingSystem.Present = HeatingSystem.DataSource > 0 ? true : false;

            // The storage-heater grid is hidden on every source change, and nothing in these
            // handlers shows it again.
            GrdStorageHeaters.IsVisible = false;

            // Yes leads to the SAP grid (see the visibility lines below), so the PCDF boiler code
            // and fuel picker are cleared to stop a stale PCDF choice from surviving.
            if (HeatingSystem.DataSource == (int) MyEnums.YesNoNa.Yes)
            {
                HeatingSystem.BoilerCode = 0; // Not PCDF, Clear boiler code
                PkrHeatingFuel.SelectedIndex = -1;
            }
            else if (HeatingSystem.DataSource == (int) MyEnums.YesNoNa.No)
            {
                HeatingSystem.SAPCode = 0;
                PkrPrimarySelection.SelectedIndex = -1;
            }
            else if (HeatingSystem.DataSource == (int) MyEnums.YesNoNa.Not_Applicable)
            {
                HeatingSystem.SAPCode = HeatingSystem.MainHeating == true ? 699 : 0;
                HeatingSystem.BoilerCode = 0; // Not PCDF, Clear boiler code
                PkrHeatingFuel.SelectedIndex = -1;
                PkrPrimarySelection.SelectedIndex = -1;
            }

            // Called after the codes are reset and before the grids change, so it sees the values
            // that were cleared.
            CompletedHeating();

            GrdSap.IsVisible = HeatingSystem.DataSource == (int) MyEnums.YesNoNa.Yes;
            GrdPcdf.IsVisible = HeatingSystem.DataSource == (int) MyEnums.YesNoNa.No;
            // The emitter and control-type grids are shown for either Yes or No, and hidden only
            // when no positive source is set.
            GrdEmitter.IsVisible = HeatingSystem.DataSource > 0;
            GrdControlType.IsVisible = HeatingSystem.DataSource > 0;

            Actions.RemoveAction("ChangeHeatingSource");
            ValidateScreen(null, null);
        }

        private void BtnSedbukSearch_OnClicked(object sender, EventArgs e)
        {
            // The search is always opened as a Boilers search, whatever SecondaryType is. The
            // handler is subscribed before the page is pushed so the user's choice comes back to
            // NewPcdfSearchOnPcdfSelected.
            var newPcdfSearch = new RdPcdfSearch(HeatingSystem, HeatingSystem.MainHeating, RdPcdfSearch.SearchType.Boilers, null);
            newPcdfSearch.PcdfSelected += NewPcdfSearchOnPcdfSelected;

            // The push is not awaited, so this method returns at once and the selection arrives
            // later through the event.
            Navigation.PushAsync(newPcdfSearch);
        }

        /// <summary>
        /// Casts the dynamic result to the record class that matches SecondaryType and copies its
        /// ID and Fuel as integers. If the object is not of that class, the cast throws. Biomass
        /// and any unlisted type leave the codes unchanged, but CompleteSudbuk still runs. A null
        /// selection or a null HeatingSystem returns before anything is changed.
        /// </summary>
        private void NewPcdfSearchOnPcdfSelected(dynamic selectedObject)
        {
            if (selectedObject == null || HeatingSystem == null) return;

            switch (HeatingSystem.SecondaryType)
            {
                case (int) MyEnums.PCDF.PcdfSecondary.Boiler:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((SEDBUK) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((SEDBUK) selectedObject).Fuel);
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Solid_fuel:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((SEDBUK_Solid) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((SEDBUK_Solid) selectedObject).Fuel);
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Heat_pump_heating:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((HeatPump) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((HeatPump) selectedObject).Fuel);
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.CHP:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((CHP) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((CHP) selectedObject).Fuel);
                    break;

                // Dual-fuel heat pumps come back as HeatPump records, the same as ordinary heat
                // pumps.
                case (int) MyEnums.PCDF.PcdfSecondary.Dual_fuel_heat_pumps:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((HeatPump) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((HeatPump) selectedObject).Fuel);
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Warm_air_heating_systems:
                    HeatingSystem.BoilerCode = Convert.ToInt32(((WarmAir) selectedObject).ID);
                    HeatingSystem.Fuel = Convert.ToInt32(((WarmAir) selectedObject).Fuel);
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Biomass:
                    break;
            }

            CompleteSudbuk();
        }
        
        /// <summary>
        /// Searches the PCDF by Fuel and Secondary, and returns a filtered list
        /// </summary>
        /// <param name="searchList">The pre-selected list to search [T]</param>
        private T SearchPCDFByFuel<T>(T searchList)
        {
            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.Boiler)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.Space_heating; // Boilers
                var boilerList = (List<SEDBUK>) Convert.ChangeType(searchList, typeof(T));

                // Only the boiler branch filters the list that was passed in; every other branch
                // queries PCDF.Instance directly and ignores searchList.
                boilerList = boilerList
                    .Where(b => b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode).ToString()) ||
                                b.Fuel.Equals(_fuelCode.ToString()))
                    .OrderBy(b => b.BrandName)
                    .ToList();

                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.Heat_pump_heating)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.Space_heating; // Boilers
                var boilerList = (List<HeatPump>) Convert.ChangeType(searchList, typeof(T));

                // For main heating, warm-air emitters and hot-water-only units are excluded. For
                // secondary use, only hot-water-only units are kept.
                if (HeatingSystem.MainHeating)
                {
                    boilerList = PCDF.Instance.HeatPumps
                        .Where(b => (b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode)) ||
                                     b.Fuel.Equals(_fuelCode)) &&
                                    !b.Emitter_Type.Equals((int) HeatingEnums.EmitterType.Warmair) &&
                                    !b.ServiceProvision.Equals((int) HeatingEnums.ServiceProvision.HotWaterOnly))
                        .OrderBy(b => b.Brand)
                        .ToList();
                }
                else
                {
                    boilerList = PCDF.Instance.HeatPumps
                        .Where(b => (b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode)) ||
                                     b.Fuel.Equals(_fuelCode)) &&
                                    b.ServiceProvision.Equals((int) HeatingEnums.ServiceProvision.HotWaterOnly))
                        .OrderBy(b => b.Brand)
                        .ToList();
                }

                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.Dual_fuel_heat_pumps)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.Heat_Pump;
                var boilerList = (List<HeatPump>) Convert.ChangeType(searchList, typeof(T));

                // Dual-fuel units are the reverse of main heat pumps on emitter type: they must
                // have a warm-air emitter, and hot-water-only units are still excluded.
                boilerList = PCDF.Instance.HeatPumps
                    .Where(b => (b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode)) || b.Fuel.Equals(_fuelCode)) &&
                                b.Emitter_Type.Equals((int) HeatingEnums.EmitterType.Warmair) &&
                                !b.ServiceProvision.Equals((int) HeatingEnums.ServiceProvision.HotWaterOnly))
                    .OrderBy(b => b.Brand)
                    .ToList();

                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.CHP)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.CHP; // CHP
                var boilerList = (List<CHP>) Convert.ChangeType(searchList, typeof(T));

                boilerList = PCDF.Instance.CHPs
                    .Where(b => b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode).ToString()) ||
                                b.Fuel.Equals(_fuelCode.ToString()))
                    .OrderBy(b => b.Brand)
                    .ToList();
                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.Warm_air_heating_systems)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.Warm_Air; // Warm Air
                var boilerList = (List<WarmAir>) Convert.ChangeType(searchList, typeof(T));

                boilerList = PCDF.Instance.WarmAirs
                    .Where(b => b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode).ToString()) ||
                                b.Fuel.Equals(_fuelCode.ToString()))
                    .OrderBy(b => b.Brand_name)
                    .ToList();

                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            if (HeatingSystem.SecondaryType == (int) MyEnums.PCDF.PcdfSecondary.Solid_fuel)
            {
                HeatingSystem.PrimaryType = (int) MyEnums.PCDF.PcdfPrimary.Space_heating; // Boilers
                var boilerList = (List<SEDBUK_Solid>) Convert.ChangeType(searchList, typeof(T));

                boilerList = PCDF.Instance.Solid_Boilers
                    .Where(b => b.Fuel.Equals(MyEnums.HeatingEnums.FuelCombined(_fuelCode).ToString()) ||
                                b.Fuel.Equals(_fuelCode.ToString()))
                    .OrderBy(b => b.BrandName)
                    .ToList();

                return (T) Convert.ChangeType(boilerList, typeof(T));
            }

            return default(T);
        }

        /// <summary>
        /// Stores the chosen PCDF secondary type and fills PkrHeatingFuel with only the fuels that
        /// this type allows. Its result must exist before PkrHeatingFuel_OnSelectedIndexChanged
        /// runs, because that handler switches on SecondaryType.
        /// </summary>
        private void PkrHeatingType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrHeatingType_OnSelectedIndexChanged");

            HeatingSystem.SecondaryType =
                PickerController.GetSelectedEnumValue(PkrHeatingType,
                    HeatingPickers.PcdfSecondaryItems);

            var fuelSource = new List<string>();

            switch (HeatingSystem.SecondaryType)
            {
                case (int) MyEnums.PCDF.PcdfSecondary.Boiler:
                    // Boilers filter by fuel category (gas or oil), while the other types filter
                    // by specific fuel codes.
                    fuelSource = Sap.Instance.FuelList.Where(b => b.FuelType == HeatingEnums.FuelType.Gas ||
                                                                  b.FuelType == HeatingEnums.FuelType.Oil)
                        .Select(b => b.Text)
                        .ToList();

                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Heat_pump_heating:
                case (int) MyEnums.PCDF.PcdfSecondary.Dual_fuel_heat_pumps:
                    fuelSource = Sap.Instance.FuelList.Where(
                            b => b.FuelCode == HeatingEnums.HeatingFuelType.electricity)
                        .Select(b => b.Text)
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.CHP:
                    fuelSource = Sap.Instance.FuelList.Where(b =>
                            b.FuelCode == HeatingEnums.HeatingFuelType.Mains_Gas ||
                            b.FuelCode == HeatingEnums.HeatingFuelType.LNG ||
                            b.FuelCode == HeatingEnums.HeatingFuelType.Heating_Oil)
                        .Select(b => b.Text)
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Warm_air_heating_systems:
                    fuelSource = Sap.Instance.FuelList.Where(b =>
                            b.FuelCode == HeatingEnums.HeatingFuelType.Mains_Gas)
                        .Select(b => b.Text)
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Solid_fuel:
                    fuelSource = Sap.Instance.FuelList.Where(b =>
                            b.FuelType == HeatingEnums.FuelType.Solid)
                        .Select(b => b.Text)
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Biomass:
                    // Biomass, like any unlisted type, leaves fuelSource empty, so the fuel picker
                    // gets an empty list.
                    break;
            }

            PickerController.SetPickerList(fuelSource, PkrHeatingFuel);

            Actions.RemoveAction("PkrHeatingType_OnSelectedIndexChanged");
            ValidateScreen(null, null);
        }

        private void PkrHeatingFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrHeatingFuel_OnSelectedIndexChanged");
            
            // The stored boiler code is kept while the screen is loading, so reopening a saved
            // record does not wipe its PCDF choice. A real fuel change clears it because the
            // earlier product may no longer match.
            if (!loadingScreen) HeatingSystem.BoilerCode = 0;

            var brandNames = new List<string>();
            SetupFuelCode(PkrHeatingFuel);

            // With nothing selected, the placeholder "-" is looked up. FirstOrDefault then gives a
            // fuel code of 0 unless some fuel's text is "-".
            var selectedFuel = PkrHeatingFuel.SelectedIndex == -1 ? "-" : PkrHeatingFuel.Items[PkrHeatingFuel.SelectedIndex];
            // _fuelCode must be set before the switch, because every filter in SearchPCDFByFuel
            // reads it.
            _fuelCode = (int) Sap.Instance.FuelList.Where(b => b.Text.Equals(selectedFuel)).Select(b => b.FuelCode).FirstOrDefault();

            switch (HeatingSystem.SecondaryType)
            {
                case (int) MyEnums.PCDF.PcdfSecondary.Boiler:
                    // Distinct keeps each brand once, in the order it first appears in the sorted
                    // result, so the picker lists brands alphabetically.
                    brandNames = SearchPCDFByFuel(PCDF.Instance.Boilers)
                        .Select(b => b.BrandName)
                        .Distinct()
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Heat_pump_heating:
                case (int) MyEnums.PCDF.PcdfSecondary.Dual_fuel_heat_pumps:
                    brandNames = SearchPCDFByFuel(PCDF.Instance.HeatPumps)
                        .Select(b => b.Brand)
                        .Distinct()
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.CHP:
                    brandNames = SearchPCDFByFuel(PCDF.Instance.CHPs)
                        .Select(b => b.Brand)
                        .Distinct()
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Warm_air_heating_systems:
                    brandNames = SearchPCDFByFuel(PCDF.Instance.WarmAirs)
                        .Select(b => b.Brand_name)
                        .Distinct()
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Solid_fuel:
                    brandNames = SearchPCDFByFuel(PCDF.Instance.Solid_Boilers)
                        .Select(b => b.BrandName)
                        .Distinct()
                        .ToList();
                    break;

                case (int) MyEnums.PCDF.PcdfSecondary.Biomass:
                    // Biomass has no PCDF search, so the brand picker is given an empty list.
                    break;
            }

            // The brand picker is refilled on every fuel change, so its options always match the
            // current type and fuel.
            PickerController.SetPickerList(brandNames, PkrBrandName);

            Actions.RemoveAction("PkrHeatingFuel_OnSelectedIndexChanged");
            ValidateScreen(null, null);
        }
    }
}
