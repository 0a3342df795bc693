/*
 * Handles the heating sub-page's pickers, buttons and PCDF search pages, copying each choice into
 * HeatingSystem and showing or hiding the fields that depend on it. The SAP pickers form a chain
 * from primary type to secondary type to product, and each selection fills the next list from
 * SapTableItems. CompleteSap and CompleteSudbuk drive the same pickers from codes already held on
 * HeatingSystem. Every handler wraps its work in Actions.AddAction and RemoveAction, and
 * ValidateScreen does nothing while that list is non-empty. So handlers fired by programmatic
 * picker changes leave validation to the outermost one. Search buttons push an RdPcdfSearch page
 * and store the chosen record through a PcdfSelected callback.
 */
using System;
using System.Linq;
using RSAP.Calculation;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.PCDFData;
using static RSAP.PCDFData.PCDF;
using RSAP.Pickers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdSubHeating : ContentPage
    {
        /// <summary>
        /// Fills the fuel, brand, model and qualifier pickers from the PCDF record whose ID equals
        /// Functions.SEDBUKFull of BoilerCode. SecondaryType picks the table: Boilers,
        /// Solid_Boilers, HeatPumps (both heat pump types), CHPs or WarmAirs. A zero BoilerCode
        /// skips the lookup and goes straight to validation. With no matching record the method
        /// removes its action and returns without remapping the fuel or validating. Afterwards any
        /// fuel code from immersion to solar_heating inclusive becomes other_electricity, so the
        /// fuel picker was matched using the code before that rewrite.
        /// </summary>
        private void CompleteSudbuk()
        {
            Actions.AddAction("CompleteSudbuk");

            if (HeatingSystem.BoilerCode != 0)
            {
                string boilerfuelstring = "";

                switch (HeatingSystem.SecondaryType)
                {
                    case (int)HeatingEnums.secondaryType.system_boiler:
                        {
                            var searchItem = PCDF.Instance.Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
                            if (searchItem == null) { Actions.RemoveAction("CompleteSudbuk"); return; }
                            // FirstOrDefault yields null text when no FuelList entry has the
                            // current fuel code.
                            boilerfuelstring = MyEnums.Sap.Instance.FuelList.Where(b => (int)b.FuelCode == HeatingSystem.Fuel).Select(b => b.Text).FirstOrDefault();
                            PickerController.SearchPicker(PkrHeatingFuel, boilerfuelstring);
                            PickerController.SearchPicker(PkrBrandName, searchItem.BrandName);
                            PickerController.SearchPicker(PkrModelName, searchItem.ModelName);
                            PickerController.SearchPicker(PkrModalQualifier, searchItem.ModelQualifier);
                            break;
                        }

                    case (int)HeatingEnums.secondaryType.solid_fuel_boiler:
                        {
                            var searchItem = PCDF.Instance.Solid_Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
                            if (searchItem == null) { Actions.RemoveAction("CompleteSudbuk"); return; }
                            boilerfuelstring = MyEnums.Sap.Instance.FuelList.Where(b => (int)b.FuelCode == HeatingSystem.Fuel).Select(b => b.Text).FirstOrDefault();
                            PickerController.SearchPicker(PkrHeatingFuel, boilerfuelstring);
                            PickerController.SearchPicker(PkrBrandName, searchItem.BrandName);
                            PickerController.SearchPicker(PkrModelName, searchItem.ModelName);
                            PickerController.SearchPicker(PkrModalQualifier, searchItem.ModelQualifier);
                            break;
                        }

                    case (int)HeatingEnums.secondaryType.heat_pump:
                    case (int)HeatingEnums.secondaryType.dual_heat_pumps:
                        {
                            var searchItem = PCDF.Instance.HeatPumps.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
                            if (searchItem == null) { Actions.RemoveAction("CompleteSudbuk"); return; }
                            // Heat pumps take the fuel text from Sap.SearchFuel instead of the
                            // FuelList query the other branches use.
                            boilerfuelstring = MyEnums.Sap.Instance.SearchFuel(HeatingSystem.Fuel);
                            PickerController.SearchPicker(PkrHeatingFuel, boilerfuelstring);
                            PickerController.SearchPicker(PkrBrandName, searchItem.Brand);
                            PickerController.SearchPicker(PkrModelName, searchItem.Model);
                            PickerController.SearchPicker(PkrModalQualifier, searchItem.Qualifier);
                            break;
                        }

                    case (int)HeatingEnums.secondaryType.community_chp:
                        {
                            var searchItem = PCDF.Instance.CHPs.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
                            if (searchItem == null) { Actions.RemoveAction("CompleteSudbuk"); return; }
                            boilerfuelstring = MyEnums.Sap.Instance.FuelList.Where(b => (int)b.FuelCode == HeatingSystem.Fuel).Select(b => b.Text).FirstOrDefault();
                            PickerController.SearchPicker(PkrHeatingFuel, boilerfuelstring);
                            PickerController.SearchPicker(PkrBrandName, searchItem.Brand);
                            PickerController.SearchPicker(PkrModelName, searchItem.Model);
                            PickerController.SearchPicker(PkrModalQualifier, searchItem.Qualifier);
                            break;
                        }

                    case (int)HeatingEnums.secondaryType.warm_air:
                        {
                            var searchItem = PCDF.Instance.WarmAirs.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
                            if (searchItem == null) { Actions.RemoveAction("CompleteSudbuk"); return; }
                            boilerfuelstring = MyEnums.Sap.Instance.FuelList.Where(b => (int)b.FuelCode == HeatingSystem.Fuel).Select(b => b.Text).FirstOrDefault();
                            PickerController.SearchPicker(PkrHeatingFuel, boilerfuelstring);
                            PickerController.SearchPicker(PkrBrandName, searchItem.Brand_name);
                            PickerController.SearchPicker(PkrModelName, searchItem.Model_name);
                            PickerController.SearchPicker(PkrModalQualifier, searchItem.Model_qualifier);
                            break;
                        }
                }

                //Other Electricity
                if (HeatingSystem.Fuel >= (int) HeatingEnums.HeatingFuelType.immersion 
                    && HeatingSystem.Fuel <= (int) HeatingEnums.HeatingFuelType.solar_heating)
                    HeatingSystem.Fuel = (int) HeatingEnums.HeatingFuelType.other_electricity;
            }

            // The action is removed before ValidateScreen because validation is skipped while any
            // action is still listed.
            Actions.RemoveAction("CompleteSudbuk");
            ValidateScreen();
        }

        private void ClearPCDF()
        {
        }

        /// <summary>
        /// Chooses the warm-air emitter list when the primary text contains "warm air" in any
        /// letter case, otherwise the general list. It then refills the secondary picker with the
        /// distinct secondary types that SapTableItems lists under that primary type.
        /// </summary>
        private void PkrPrimarySelection_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            

            Actions.AddAction("PkrPrimarySelection_OnSelectedIndexChanged");

            // An unselected picker is read as "-". Because the match is exact, only rows holding
            // that text would match.
            var primaryType = PkrPrimarySelection.SelectedIndex == -1 ? "-" : PkrPrimarySelection.Items[PkrPrimarySelection.SelectedIndex];

            if (primaryType.ToLower().Contains("warm air"))
                PopulateEmitter("WarmAir");
            else
                PopulateEmitter("General");

            var secondaryTypeList = MyEnums.Sap.Instance.SapTableItems.Where(b => b.PrimaryType.Equals(primaryType)).Select(b => b.SecondaryType).Distinct().ToList();
            PickerController.SetPickerList(secondaryTypeList, PkrSecondarySelection);

            Actions.RemoveAction("PkrPrimarySelection_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Enables the fan-flue switch only for that exact secondary type text. It then refills the
        /// product picker with distinct product texts for the current primary and secondary pair.
        /// All comparisons are exact and case-sensitive, so picker items must match SapTableItems
        /// strings verbatim.
        /// </summary>
        private void PkrSecondarySelection_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrSecondarySelection_OnSelectedIndexChanged");

            var primaryType = PkrPrimarySelection.SelectedIndex == -1 ? "-" : PkrPrimarySelection.Items[PkrPrimarySelection.SelectedIndex];
            var secondaryType = PkrSecondarySelection.SelectedIndex == -1 ? "-" : PkrSecondarySelection.Items[PkrSecondarySelection.SelectedIndex];

            SwtFanFlued.IsEnabled = secondaryType.Equals("Gas boilers (including LPG) 1998 or later");

            var productList = MyEnums.Sap.Instance.SapTableItems.Where(b => b.SecondaryType.Equals(secondaryType) && b.PrimaryType.Equals(primaryType)).Select(b => b.Text).Distinct().ToList();
            PickerController.SetPickerList(productList, PkrProductSelection);

            Actions.RemoveAction("PkrSecondarySelection_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrProductSelection_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrProductSelection_OnSelectedIndexChanged");

            var primaryType = PkrPrimarySelection.SelectedIndex == -1 ? "-" : PkrPrimarySelection.Items[PkrPrimarySelection.SelectedIndex];
            var secondaryType = PkrSecondarySelection.SelectedIndex == -1 ? "-" : PkrSecondarySelection.Items[PkrSecondarySelection.SelectedIndex];
            var product = PkrProductSelection.SelectedIndex == -1 ? "-" : PkrProductSelection.Items[PkrProductSelection.SelectedIndex];

            // Finds the SAP table row matching all three picker texts. With no match SAPCode
            // becomes 0, and the fuel list is built for fuel type 0.
            var searchItem = MyEnums.Sap.Instance.SapTableItems.Where(b => b.SecondaryType.Equals(secondaryType) && b.PrimaryType.Equals(primaryType) && b.Text.Equals(product)).FirstOrDefault();

            HeatingSystem.SAPCode = searchItem? .Code ?? 0;
             
            // These comparisons use a nullable code, so a null searchItem makes each one false and
            // hides the community button, storage button and storage grid.
            BtnChnSelection.IsVisible = searchItem?.Code == (int)HeatingEnums.sapCodes.community_scheme;

            BtnStorageSelection.IsVisible = searchItem?.Code == (int)HeatingEnums.sapCodes.storage_heaters;
            GrdStorageHeaters.IsVisible = searchItem?.Code == (int) HeatingEnums.sapCodes.storage_heaters;

            var fuelType = searchItem?.FuelType ?? 0;
            var fuelTypeList = MyEnums.Sap.Instance.FuelList.Where(b => b.FuelType.Equals(fuelType)).Select(b => b.Text).ToList();

            
            // The text of the current HeatingSystem.Fuel is passed along with the new list as the
            // entry to reselect.
            var fuelString = MyEnums.Sap.Instance.FuelList.Where(b => (int)b.FuelCode == HeatingSystem.Fuel).Select(b => b.Text).FirstOrDefault();
            PickerController.SetPickerList(fuelTypeList, PkrFuel, fuelString);

            // SetupControls needs the row's control group, so it runs only when a row was found.
            // CompletedHeating and validation run either way.
            if (searchItem != null)
                SetupControls(searchItem.ControlGroup);

            CompletedHeating();
            Actions.RemoveAction("PkrProductSelection_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrFuel_OnSelectedIndexChanged");
            // SetupFuelCode does the lookup and storing; this handler only brackets it with its
            // own action name.
            SetupFuelCode(PkrFuel);
            Actions.RemoveAction("PkrFuel_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Unlike the emitter and pump-age handlers there is no SelectedIndex -1 guard here, so a
        /// cleared picker still writes whatever GetSelectedEnumValue returns.
        /// </summary>
        private void PkrFlueType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrFlueType_OnSelectedIndexChanged");
            HeatingSystem.BoilerFlueType = PickerController.GetSelectedEnumValue(PkrFlueType, HeatingPickers.HeatingBoilerFlueTypes);
            
            Actions.RemoveAction("PkrFlueType_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Restores the SAP picker chain from a stored SAPCode. Zero means no code, so the method
        /// returns before any action is added. The secondary and product lists are filled by the
        /// primary and secondary change handlers, so the pickers are matched from the top down.
        /// While CompleteSap is listed, validation from those handlers is deferred to the final
        /// call.
        /// </summary>
        private void CompleteSap()
        {
            if (HeatingSystem.SAPCode == 0) return;

            Actions.AddAction("CompleteSap");
            var searchItem = MyEnums.Sap.Instance.SapTableItems.Where(b => b.Code.Equals(HeatingSystem.SAPCode)).FirstOrDefault();
            if (searchItem != null)
            {
                PickerController.SearchPicker(PkrPrimarySelection, searchItem.PrimaryType);
                PickerController.SearchPicker(PkrSecondarySelection, searchItem.SecondaryType);
                PickerController.SearchPicker(PkrProductSelection, searchItem.Text);
            }

            Actions.RemoveAction("CompleteSap");
            ValidateScreen();
        }

        private void PkrEmiter_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 guard comes before AddAction, so clearing the picker leaves EmitterType
            // unchanged and does not validate.
            if (((Picker) sender).SelectedIndex == -1) return;

            Actions.AddAction("PkrEmiter_OnSelectedIndexChanged");
            HeatingSystem.EmitterType = PickerController.GetSelectedEnumValue(PkrEmiter, HeatingPickers.HeatingEmitterTypes);

            Actions.RemoveAction("PkrEmiter_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrPumpAge_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the emitter, a cleared picker leaves PumpAge unchanged.
            if (((Picker)sender).SelectedIndex == -1) return;

            Actions.AddAction("PkrPumpAge_OnSelectedIndexChanged");
            HeatingSystem.PumpAge = PickerController.GetSelectedEnumValue(PkrPumpAge, HeatingPickers.PumpAges);

            Actions.RemoveAction("PkrPumpAge_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Maps the chosen control text within the current _controlGroup to its
        /// HeatingControlsCode. That code then decides which photo prompts show: controls, radiator
        /// thermostats and room thermostats. When _controlImageTypes has no entry for the code, the
        /// previous visibilities stay as they were.
        /// </summary>
        private void PkrControlType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker) sender).SelectedIndex == -1) return;

            Actions.AddAction("PkrControlType_OnSelectedIndexChanged");
            var selectedControl = MyEnums.Sap.Instance.ControlList.Where(b =>
                b.ControlGroup.Equals(_controlGroup) &&
                b.Text.Equals(PkrControlType.Items[PkrControlType.SelectedIndex])).FirstOrDefault();

            HeatingSystem.ControlsCode = selectedControl.HeatingControlsCode;

            //Control Image
            var selectedImageType = _controlImageTypes.Where(b => b.Id.Equals(selectedControl.HeatingControlsCode)).SingleOrDefault();
            if (selectedImageType != null)
            {
                lblControlshow.IsVisible = selectedImageType.ControlShow;
                PhotoControlAdditional_Heating_Controls.IsVisible = selectedImageType.ControlShow;
                lblTrvshow.IsVisible = selectedImageType.TrvShow;
                PhotoControlAdditional_Heating_Radiator_Thermostat.IsVisible = selectedImageType.TrvShow;
                lblThermoShow.IsVisible = selectedImageType.ThermostatShow;
                PhotoControlAdditional_Heating_Room_Thermostat.IsVisible = selectedImageType.ThermostatShow;
                // The add-photos label shows when at least one of the three prompts is shown.
                lblAddPhotos.IsVisible = lblThermoShow.IsVisible || lblTrvshow.IsVisible || lblControlshow.IsVisible;
            }

            // The compensator selection button appears only for the two compensator control codes.
            BtnControlSelection.IsVisible = selectedControl.HeatingControlsCode == (int) HeatingEnums.ControlType.weather_and_load_temperature_compensator ||
                                            selectedControl.HeatingControlsCode == (int) HeatingEnums.ControlType.room_thermostat_load_temperture_compensator;
            

            Actions.RemoveAction("PkrControlType_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Converts the chosen fuel text back to its FuelList entry and stores that entry's code on
        /// HeatingSystem. Choosing electricity disables this picker; any other fuel leaves it
        /// enabled.
        /// </summary>
        private void SetupFuelCode(Picker myFuelPicker)
        {
            if (myFuelPicker.SelectedIndex == -1) return;

            Actions.AddAction("SetupFuelCode");
            var fuel = MyEnums.Sap.Instance.FuelList.Where(b => b.Text.Equals(myFuelPicker.Items[myFuelPicker.SelectedIndex])).FirstOrDefault();
            HeatingSystem.Fuel = (int) fuel.FuelCode;
            myFuelPicker.IsEnabled = fuel.FuelCode != HeatingEnums.HeatingFuelType.electricity;
            Actions.RemoveAction("SetupFuelCode");
         
            ValidateScreen();
        }

     
        /// <summary>
        /// Opens the heating-controls search seeded with the current weather compensator index.
        /// NewPcdfCcontrolsSelected writes the chosen record's Index back to
        /// WeatherCompensatorIndexNumber.
        /// </summary>
        private void BtnWeatherCompensator_OnClicked(object sender, EventArgs e)
        {
            var search = new RdPcdfSearch(HeatingSystem, HeatingSystem.MainHeating, RdPcdfSearch.SearchType.HeatingControls, HeatingSystem.WeatherCompensatorIndexNumber);
            search.PcdfSelected += NewPcdfCcontrolsSelected;
            Navigation.PushAsync(search);
        }

        private void NewPcdfCcontrolsSelected(object selectObject)
        {
            Actions.AddAction("NewPcdfCcontrolsSelected");
            // The search page hands back a plain object, which is cast to HeatingControl; only its
            // Index is kept.
            var data = (HeatingControl) selectObject;
            HeatingSystem.WeatherCompensatorIndexNumber = data.Index;
            Actions.RemoveAction("NewPcdfCcontrolsSelected");
            ValidateScreen();
        }


        /// <summary>
        /// Acts only when DataSource is 1 and the secondary type is system_boiler. A Boilers record
        /// with SubType "1" then forces FanFluePresent to false. With no match the flag is left
        /// unchanged. Nothing here validates or touches the UI.
        /// </summary>
        private void HasFGHRS()
        {
            if (HeatingSystem.DataSource == 1)
                if (HeatingSystem.SecondaryType == (int) HeatingEnums.secondaryType.system_boiler)
                {
                    var sedbukdetails = PCDF.Instance.Boilers.Where(b => b.ID == Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString())).FirstOrDefault();
                    if (sedbukdetails == null) return;
                    if (sedbukdetails.SubType == "1") HeatingSystem.FanFluePresent = false;
                }
        }
        private void BtnSedbukDetails_OnClicked(object sender, EventArgs e)
        {
            // Always looks in the Boilers table, whatever secondary type is set. The result, null
            // without a match, goes to the details page.
            var details = PCDF.Instance.Boilers.Where(b => b.ID.Equals(Functions.SEDBUKFull(HeatingSystem.BoilerCode.ToString()))).FirstOrDefault();
            var newpage = new RdPcdfDetails(details);
            Navigation.PushAsync(newpage);
        }


        private void BtnChnSelection_OnClicked(object sender, EventArgs e)
        {
            // The community network index is passed to the search as text. On return,
            // NewPcdfHeatNetworkSelected converts the chosen CommunityScheme ID back to an int.
            var search = new RdPcdfSearch(HeatingSystem, HeatingSystem.MainHeating, RdPcdfSearch.SearchType.CommunityHeatNetworks, HeatingSystem.CommunityNetworkIndex.ToString());
            search.PcdfSelected += NewPcdfHeatNetworkSelected;
            Navigation.PushAsync(search);
        }

        private void NewPcdfHeatNetworkSelected(object selectObject)
        {
            Actions.AddAction("NewPcdfHeatNetworkSelected");
            var data = (CommunityScheme)selectObject;
            HeatingSystem.CommunityNetworkIndex = Convert.ToInt32(data.ID);
            Actions.RemoveAction("NewPcdfHeatNetworkSelected");
            ValidateScreen();
            
        }

        private void BtnSelectControls_OnClicked(object sender, EventArgs e)
        {
            // Uses the same heating-controls search as the weather compensator button. Only the
            // seed value and the callback differ; this callback writes ControlsIndexNumber.
            var search = new RdPcdfSearch(HeatingSystem, HeatingSystem.MainHeating, RdPcdfSearch.SearchType.HeatingControls, HeatingSystem.ControlsIndexNumber);
            search.PcdfSelected += NewControlsSelected;
            Navigation.PushAsync(search);
        }

        private void NewControlsSelected(object selectObject)
        {
            Actions.AddAction("NewControlsSelected");
            var data = (HeatingControl)selectObject;
            HeatingSystem.ControlsIndexNumber = data.Index;
            Actions.RemoveAction("NewControlsSelected");

            ValidateScreen();
            
        }

        private void BtnStorageSelection_OnClicked(object sender, EventArgs e)
        {
            // The storage heater search starts with no seed value.
            var search = new RdPcdfSearch(HeatingSystem, HeatingSystem.MainHeating, RdPcdfSearch.SearchType.StorageHeaters, null);
            search.PcdfSelected += NewPcdfStorageSelected;
            Navigation.PushAsync(search);
        }

        private void NewPcdfStorageSelected(object selectObject)
        {
            // The selected object is not read here; the list is rebound to
            // HeatingSystem.StorageHeaters.
            Actions.AddAction("NewPcdfStorageSelected");
            //update the list
            LstStorageItems.ItemsSource = null;
            // ItemsSource was cleared first because assigning the same collection reference again
            // would not raise a property change and the list would not refresh.
            LstStorageItems.ItemsSource = HeatingSystem.StorageHeaters;
            Actions.RemoveAction("NewPcdfStorageSelected");
            ValidateScreen();

        }

        /// <summary>
        /// Sets each optional grid from the SurveyFunctions tests on HeatingSystem. Pump age shows
        /// for wet systems, and fan flue for boilers, integral CHP or warm air. MCS shows for heat
        /// pumps, flow temperature for heat pumps or condensing systems, and emitter when the
        /// system has one.
        /// </summary>
        private void CompletedHeating()
        {

            GrdPumpAge.IsVisible = SurveyFunctions.IsWetSystem(HeatingSystem);
            GrdFanFlue.IsVisible = SurveyFunctions.IsBoiler(HeatingSystem) || SurveyFunctions.IsIntegralCHP(HeatingSystem) || SurveyFunctions.IsWarmAir(HeatingSystem);
            GrdMCS.IsVisible = SurveyFunctions.IsHeatPump(HeatingSystem);
            GrdFlowTemp.IsVisible = SurveyFunctions.IsHeatPump(HeatingSystem) || SurveyFunctions.IsCondensing(HeatingSystem);
           GrdEmitter.IsVisible = SurveyFunctions.HasEmitter(HeatingSystem);
            
            // The fraction grid is only for a present system that is not the main heating.
            GrdFraction.IsVisible = !HeatingSystem.MainHeating && HeatingSystem.Present;

            // This runs last so that a DataSource of 1 overrides the fan-flue visibility set
            // above.
            if (HeatingSystem.DataSource == 1)
              GrdFanFlue.IsVisible = false;
        }

        /// <summary>
        /// Returns early when the page is not visible, when any handler action is pending, or when
        /// there is no validation controller. Otherwise it validates the MainHeating section,
        /// refreshes the dwelling menu and titles the page as main or additional heating. Then it
        /// shows the validation report. The optional sender and EventArgs let it also be wired
        /// directly as an event handler.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;

            CurrentDwellingMenu?.ValidationController?.ValidateSection(ValidationEnums.ValidationParents.MainHeating);
            CurrentDwellingMenu?.UpdateUI();

            var sectionName = HeatingSystem.MainHeating ? "Primary Main Heating" : "Additional Heating";
            Title = sectionName;
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationParents.MainHeating, sectionName, ValidationReport, this);
        }
    }
}
