/*
 * Edits a survey's solar water heating record. SetupScreen wraps the record in a view model, fills
 * six pickers from their active options, binds the page, stores the dwelling menu and survey, then
 * adds a photo control. Each switch and picker handler writes its change into the record,
 * registers its name in an action history while it works, and then calls ValidateScreen.
 * ValidateScreen runs water validation and shows solar water messages only when the page is
 * visible, no action is registered and the menu has a validation controller.
 */
using System;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Pickers;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class.WaterHeating_Class;
using RSAP.UI.MenuControls;
using RSAP.MyEnums;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class RdSolarWater : ContentPage
	{
		/// <summary>
		/// Record returned by the view model's SetupModel. Handlers and PopulatePickers write to
		/// and read from it, so it is null until SetupScreen runs.
		/// </summary>
		private SolarWater_Class SolarWater;
		private DwellingMenu CurrentDwellingMenu;
		


		private Classes.PageViewModel MyViewModel = new Classes.PageViewModel();
		/// <summary>
		/// Names of handlers in progress. ValidateScreen does nothing while this holds any entry.
		/// </summary>
		private readonly Classes.ActionHistory Actions = new Classes.ActionHistory();
		/// <summary>
		/// Starts true so the ValidateScreen call at the end of SetupScreen can run before the page
		/// first appears.
		/// </summary>
		private bool Visible = true;

		private RdSAP.Survey_Class CurrentSurvey;

		public RdSolarWater()
		{
			InitializeComponent();
			Analytics.TrackEvent("RdSolarWater");
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Visible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Visible = true;
			// Revalidates on return so the messages reflect edits made while the page was hidden.
			ValidateScreen();
		}

		public void SetupScreen(SolarWater_Class mySolarSystem, DwellingMenu myDwellingMenu, RdSAP.Survey_Class currentSurvey)
		{
			// Registered before the pickers are filled, so any ValidateScreen call reached during
			// setup returns early.
			Actions.AddAction("SetupScreen");
			// Must come before PopulatePickers, which reads the current values from this record.
			SolarWater = MyViewModel.SetupModel(mySolarSystem);

			PopulatePickers();
			BindingContext = MyViewModel;

			CurrentDwellingMenu = myDwellingMenu;
			CurrentSurvey = currentSurvey;
			
			planUpControl.SetCurrentSurvey(currentSurvey);

			// Removed before validating, otherwise ValidateScreen would see the pending entry and
			// skip.
			Actions.RemoveAction("SetupScreen");
			ValidateScreen();

			// Placed after CurrentSurvey is assigned because the photo control is built from it.
			CreatePhotoControl("Additional 12", "Additional 12");
			
			
		}

		private void CreatePhotoControl(string name, string tag)
		{
			PhotoControl myPhoto = new PhotoControl(CurrentSurvey,name,tag);
			StkPhotoStack.Children.Add(myPhoto);
		}

		private void PopulatePickers()
		{
			// Only entries marked Active are offered. The record's stored value is passed so the
			// picker can show the current choice.
			var spTypes = SolarPickers.SolarCollectorTypes.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrCollectorType, spTypes, SolarWater.CollectorType);

			var tilts = PVPickers.PitchTypes.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrTilt, tilts, SolarWater.Pitch);

			var orientations = PVPickers.Orientations.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrOrientation, orientations, SolarWater.Orientation);

			var overshadingTypes = PVPickers.OvershadingTypes.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrOvershading, overshadingTypes, SolarWater.Overshading);

			var solarPumpTypes = SolarPickers.SolarWaterPumpTypes.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrSolarPump, solarPumpTypes, SolarWater.WaterPump);

			var showerTypes = SolarPickers.ShowerTypes.Where(p => p.Active).ToList();
			PickerController.SetupPicker(PkrShowerType, showerTypes, SolarWater.ShowerType);
		}

		private void SwtSolar_OnToggled(object sender, ToggledEventArgs e)
		{
			Actions.AddAction("SwtSolar_OnToggled");

			// Only switching off changes the record, by clearing Details. Switching on leaves it
			// as it is.
			if (!SwtSolar.IsToggled)
				SolarWater.Details = false;

			Actions.RemoveAction("SwtSolar_OnToggled");
			ValidateScreen();
		}

		private void SwtSolarDetails_OnToggled(object sender, ToggledEventArgs e)
		{
			Actions.AddAction("SwtSolarDetails_OnToggled");

			// Same pattern one level down: turning details off clears CollectorDetailsKnown.
			if (!SwtSolarDetails.IsToggled)
				SolarWater.CollectorDetailsKnown = false;

			Actions.RemoveAction("SwtSolarDetails_OnToggled");
			ValidateScreen();
		}
		
		
		private void SwtCollectorDetailsKnown_OnToggled(object sender, ToggledEventArgs e)
		{
			Actions.AddAction("SwtCollectorDetailsKnown_OnToggled");

			// Turning collector details off also clears StoreDetailsKnown.
			if (!SwtCollectorDetailsKnown.IsToggled)
				SolarWater.StoreDetailsKnown = false;

			Actions.RemoveAction("SwtCollectorDetailsKnown_OnToggled");
			ValidateScreen();
		}

		private void PkrCollectorType_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrCollectorType_OnSelectedIndexChanged");

			// The selection is resolved against the full option list, not the Active-filtered list
			// used to fill the picker.
			SolarWater.CollectorType = PickerController.GetSelectedEnumValue(PkrCollectorType, SolarPickers.SolarCollectorTypes);

			Actions.RemoveAction("PkrCollectorType_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrTilt_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrTilt_OnSelectedIndexChanged");

			SolarWater.Pitch = PickerController.GetSelectedEnumValue(PkrTilt, PVPickers.PitchTypes);

			Actions.RemoveAction("PkrTilt_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrOrientation_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrOrientation_OnSelectedIndexChanged");

			SolarWater.Orientation = PickerController.GetSelectedEnumValue(PkrOrientation, PVPickers.Orientations);

			Actions.RemoveAction("PkrOrientation_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrOvershading_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrOvershading_OnSelectedIndexChanged");

			SolarWater.Overshading = PickerController.GetSelectedEnumValue(PkrOvershading, PVPickers.OvershadingTypes);

			Actions.RemoveAction("PkrOvershading_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrSolarPump_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrSolarPump_OnSelectedIndexChanged");

			SolarWater.WaterPump = PickerController.GetSelectedEnumValue(PkrSolarPump, SolarPickers.SolarWaterPumpTypes);

			Actions.RemoveAction("PkrSolarPump_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrShowerType_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrShowerType_OnSelectedIndexChanged");

			SolarWater.ShowerType = PickerController.GetSelectedEnumValue(PkrShowerType, SolarPickers.ShowerTypes);

			Actions.RemoveAction("PkrShowerType_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void SwtSolarStoreKnown_Toggled(object sender, ToggledEventArgs e)
		{
			Actions.AddAction("SwtSolarStoreKnown_Toggled");

			// No record field changes here. The handler only triggers revalidation.
			Actions.RemoveAction("SwtSolarStoreKnown_Toggled");
			ValidateScreen();
		}
		
		/// <summary>
		/// The optional sender and event arguments let this also serve as an event handler. Each
		/// guard returns without touching the UI.
		/// </summary>
		private void ValidateScreen(object sender = null, EventArgs e = null)
		{
			if (!Visible)
				return;

			if (Actions.ActionsList.Count > 0)
				return;

			if (CurrentDwellingMenu?.ValidationController == null)
				return;

			// Validates the whole Water section, refreshes the menu, then shows only the
			// SolarWater items in ValidationSolar.
			CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Water);
			CurrentDwellingMenu?.UpdateUI();

			Title = "Solar Water";

			CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.SolarWater, ValidationSolar, this, "");
		}
	}
}
