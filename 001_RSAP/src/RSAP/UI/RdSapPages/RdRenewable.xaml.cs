/*
 * Shows and edits a survey's renewable-energy data on a tabbed page with lighting, wind turbine
 * and photovoltaic tabs. The constructor binds the view model, gives each of the three PV array
 * controls its slot in the survey's PVArray, fills the terrain picker and links the dwelling menu.
 * Event handlers write user changes into the survey and then call ValidateScreen. Validation is
 * skipped while any action is recorded in Actions or while the page is hidden, so each handler
 * produces one validation pass at its end.
 */
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.RdSAP;
using RSAP.Classes;
using RSAP.Pickers;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdRenewable : TabbedPage
	{
		Survey_Class CurrentSurvey;
		private DwellingMenu CurrentDwellingMenu;
		private PageViewModel MyViewModel = new PageViewModel();
		/// <summary>
		/// While this list is not empty, ValidateScreen returns at once, so events raised during
		/// setup or inside a handler do not validate half-updated data.
		/// </summary>
		private readonly ActionHistory Actions = new ActionHistory();
		private bool Visible = true;

		public RdRenewable(Survey_Class currentSurvey)
		{
			InitializeComponent();
			Analytics.TrackEvent("RdRenewable");
			// Recorded before the child controls and picker are set up, so any change events they
			// raise cannot run validation yet.
			Actions.AddAction(".ctor");
			CurrentSurvey = MyViewModel.SetupModel(currentSurvey);
			BindingContext = MyViewModel;

			RdSapPvArray1.SetPvArray("1", currentSurvey.Renewable.PVArray[0]);
			RdSapPvArray2.SetPvArray("2", currentSurvey.Renewable.PVArray[1]);
			RdSapPvArray3.SetPvArray("3", currentSurvey.Renewable.PVArray[2]);

			// ValidateScreen's optional parameters let it serve as this event handler and also be
			// called directly.
			RdSapPvArray1.Validate += ValidateScreen;
			RdSapPvArray2.Validate += ValidateScreen;
			RdSapPvArray3.Validate += ValidateScreen;

			PopulatePickers();

			CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
			planUpControl.SetCurrentSurvey(currentSurvey);
			planUpControl1.SetCurrentSurvey(currentSurvey);
			planUpControl2.SetCurrentSurvey(currentSurvey);

			// Removed before the call below, because otherwise ValidateScreen would see a pending
			// action and do nothing.
			Actions.RemoveAction(".ctor");

			ValidateScreen();

			CreatePhotoControl("Low Energy Lighting", grdLights, 1, 2);
			CreatePhotoControl("Additional 8", grdWind, 1, 2);
			CreatePhotoControl("Additional 9", grdPhotovialtic, 0, 2);
		}

		private void CreatePhotoControl(string name, Grid parent, int row, int column)
		{
			// The same text is passed as both string arguments.
			var photo = new PhotoControl(CurrentSurvey, name, name);
			Grid.SetRow(photo, row);
			Grid.SetColumn(photo, column);
			parent.Children.Add(photo);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Stops validation while the page is not shown, and OnAppearing runs it again on
			// return.
			Visible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Visible = true;
			ValidateScreen();
		}

		private void PopulatePickers()
		{
			// Only active terrain types are offered, and the survey's stored value is preselected.
			var terrains = SurveyPickers.TerrainTypes.Where(b => b.Active).ToList();
			PickerController.SetupPicker(PkrWindTerrain, terrains, CurrentSurvey.Renewable.WindTurbinesTerrainType);
		}
		private void SwtWindTurbine_OnToggled(object sender, ToggledEventArgs e)
		{
			Actions.AddAction("SwtWindTurbine_OnToggled");

			// Turning the switch off clears WindTurbineDetails, while turning it on leaves that
			// value as it was.
			if (!SwtWindTurbine.IsToggled)
				CurrentSurvey.Renewable.WindTurbineDetails = false;

			Actions.RemoveAction("SwtWindTurbine_OnToggled");
			ValidateScreen();
		}

		private void PkrWindTerrain_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			Actions.AddAction("PkrWindTerrain_OnSelectedIndexChanged");

			// The selection is mapped back using the full TerrainTypes list, not only the active
			// subset shown.
			CurrentSurvey.Renewable.WindTurbinesTerrainType =
				PickerController.GetSelectedEnumValue(PkrWindTerrain, SurveyPickers.TerrainTypes);

			Actions.RemoveAction("PkrWindTerrain_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrPvsKnown_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetPvVisibility();
		}
		private void SwtPvPresent_OnToggled(object sender, ToggledEventArgs e)
		{
			SetPvVisibility();
		}

		private void SetPvVisibility()
		{
			Actions.AddAction("SetPvVisibility");

			// Everything is hidden and all three arrays are marked absent first, so a lower count
			// or PV switched off leaves no stale arrays. With PV present and NoofPvs = 2, arrays 1
			// and 2 become visible and present, array 3 stays off, and GrdNoDetails stays hidden.
			// With NoofPvs = 0, PVDetails is false and only GrdNoDetails is shown.
			GrdNoDetails.IsVisible = false;
			RdSapPvArray1.IsVisible = false;
			RdSapPvArray2.IsVisible = false;
			RdSapPvArray3.IsVisible = false;

			CurrentSurvey.Renewable.PVArray[0].Present = false;
			CurrentSurvey.Renewable.PVArray[1].Present = false;
			CurrentSurvey.Renewable.PVArray[2].Present = false;

			if (CurrentSurvey.Renewable.PhotovoltaicSupplyPresent)
			{
				CurrentSurvey.Renewable.PVDetails = (CurrentSurvey.Renewable.NoofPvs > 0);
				GrdNoDetails.IsVisible = !CurrentSurvey.Renewable.PVDetails;

				RdSapPvArray1.IsVisible = (CurrentSurvey.Renewable.NoofPvs >= 1);
				RdSapPvArray2.IsVisible = (CurrentSurvey.Renewable.NoofPvs >= 2);
				RdSapPvArray3.IsVisible = (CurrentSurvey.Renewable.NoofPvs >= 3);

				CurrentSurvey.Renewable.PVArray[0].Present = (CurrentSurvey.Renewable.NoofPvs >= 1);
				CurrentSurvey.Renewable.PVArray[1].Present = (CurrentSurvey.Renewable.NoofPvs >= 2);
				CurrentSurvey.Renewable.PVArray[2].Present = (CurrentSurvey.Renewable.NoofPvs >= 3);
			}
			
			Actions.RemoveAction("SetPvVisibility");
			ValidateScreen();
		}

		private void ValidateScreen(object sender = null, System.EventArgs e = null)
		{
			if (!Visible) return;
			if (Actions.ActionsList.Count > 0) return;
			if (CurrentDwellingMenu?.ValidationController == null) return;

			// Once the dwelling is lodged, all tab pages are locked on every validation pass.
			if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
				SharedFunctions.LockObject(Children.ToList());

			CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.PV);
			CurrentDwellingMenu?.UpdateUI();

			// Each tab title is set back to its plain text before its page and report control are
			// passed to ShowValidation.
			PgeLights.Title = "Lighting";
			CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.Lighting, ValidationReportLights, PgeLights, "");

			PgeWinds.Title = "Wind Turbine";
			CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.Wind, ValidationReportWind, PgeWinds, "");

			PgePv.Title = "Photovoltaics";
			CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.PV, ValidationReportPv, PgePv, "");
		}
	}
}
