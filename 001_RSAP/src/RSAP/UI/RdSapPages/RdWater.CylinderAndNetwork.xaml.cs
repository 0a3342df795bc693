/*
 * Handles the cylinder and community heat network controls on the water heating tab. Each picker
 * handler copies the chosen enum value into CurrentSurvey.WaterHeating, enables or clears the
 * dependent controls, then revalidates. Handlers wrap their work in Actions.AddAction and
 * RemoveAction, and ValidateScreen returns while ActionsList is non-empty, so handlers fired by
 * cascaded SelectedIndex changes skip validation until the outer handler finishes. The network
 * button opens a search page and stores the chosen scheme's ID on return.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.RdSAP;
using static RSAP.PCDFData.PCDF;
using RSAP.Pickers;
using RSAP.UI.RdSapPages.SubPages;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.UI.RdSapPages
{
	public partial class RdWater : TabbedPage
	{
		private void PkrCylinderSize_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrCylinderSize_OnSelectedIndexChanged");
			CurrentSurvey.WaterHeating.CylinderSize =
				PickerController.GetSelectedEnumValue(PkrCylinderSize, WaterPickers.WaterCylinderSizes);
			// Cylinder size values 0, 1 and 2 disable insulation, immersion and thermostat.
			// Insulation type is forced to index 1, and thickness and immersion are cleared to -1,
			// meaning no selection.
			if (CurrentSurvey.WaterHeating.CylinderSize == 1 || CurrentSurvey.WaterHeating.CylinderSize == 2  || CurrentSurvey.WaterHeating.CylinderSize == 0)
			{
				PkrInsulationType.SelectedIndex = 1;
				PkrInsulationType.IsEnabled = false;
				PkrInsulationThickness.IsEnabled = false;
				PkrInsulationThickness.SelectedIndex = -1;
				PkrImmersionDetails.IsEnabled = false;
				PkrImmersionDetails.SelectedIndex = -1;
				SwtThermostat.IsEnabled = false;
			}
			else
			{
				PkrInsulationType.IsEnabled = true;
				// On re-enabling, index 0 is set only where the picker was cleared, so an existing
				// choice is kept.
				if (PkrInsulationThickness.SelectedIndex == -1)
					PkrInsulationThickness.SelectedIndex = 0;
				PkrImmersionDetails.IsEnabled = true;
				if (PkrImmersionDetails.SelectedIndex == -1)
					PkrImmersionDetails.SelectedIndex = 0;
				SwtThermostat.IsEnabled = true;
			}
			Actions.RemoveAction("PkrCylinderSize_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrInsulationType_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrInsulationType_OnSelectedIndexChanged");
			CurrentSurvey.WaterHeating.CylinderInsulationType =
				PickerController.GetSelectedEnumValue(PkrInsulationType, WaterPickers.WaterInsulationTypes);
			// Insulation type values 0 and 1 take no thickness, so the thickness picker is
			// disabled and cleared.
			if (CurrentSurvey.WaterHeating.CylinderInsulationType <= 1)
			{
				PkrInsulationThickness.IsEnabled = false;
				PkrInsulationThickness.SelectedIndex = -1;
			}
			else
			{
				PkrInsulationThickness.IsEnabled = true;
			}
			Actions.RemoveAction("PkrInsulationType_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrInsulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrInsulationThickness_OnSelectedIndexChanged");
			CurrentSurvey.WaterHeating.CylinderInsulationThickness =
				PickerController.GetSelectedEnumValue(PkrInsulationThickness, WaterPickers.WaterThicknesses);
			Actions.RemoveAction("PkrInsulationThickness_OnSelectedIndexChanged");
			ValidateScreen();
		}

		private void PkrImmersionDetails_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction("PkrImmersionDetails_OnSelectedIndexChanged");
			CurrentSurvey.WaterHeating.ImmersionHeatingType =
				PickerController.GetSelectedEnumValue(PkrImmersionDetails, WaterPickers.WaterImmersionHeatingTypes);
			Actions.RemoveAction("PkrImmersionDetails_OnSelectedIndexChanged");
			ValidateScreen();
		}

		/// <summary>
		/// Accepts 1 to 399, 500 to 600 inclusive, and eight listed codes. For example, 600 and 602
		/// return true, while 400 and 601 return false.
		/// </summary>
		private bool CheckHeatingCode(int code)
		{
			//CHECK WATER CODES
			if (code > 0 && code < 400)
				return true;
			if (code >= 500 && code <= 600)
				return true;
			if (code == 602 | code == 604 |
			    code == 606 | code == 622 |
			    code == 624 | code == 632 |
			    code == 634 | code == 636)
				return true;
			return false;
		}

		private void BtnChnSelection_OnClicked(object sender, EventArgs e)
		{
			var pcdfSearch = new RdPcdfSearch(null, false, RdPcdfSearch.SearchType.CommunityHeatNetworks, null);
			// The handler is subscribed before the page is pushed, so the selection reaches
			// NewPcdfHeatNetworkSelected.
			pcdfSearch.PcdfSelected += NewPcdfHeatNetworkSelected;
			Navigation.PushAsync(pcdfSearch);
		}

		private void NewPcdfHeatNetworkSelected(Object selectObject)
		{
			Actions.AddAction("NewPcdfHeatNetworkSelected");
			// A null selection keeps the stored index but still revalidates.
			if (selectObject != null)
			{
				CurrentSurvey.WaterHeating.CommunityNetworkIndexNumber = Convert.ToInt32(((CommunityScheme)selectObject).ID);
			}
			Actions.RemoveAction("NewPcdfHeatNetworkSelected");
			ValidateScreen();
		}
		private void ValidateScreen(object sender = null, EventArgs e = null)
		{
			//Stop the validation from running when tabs change before the page loads
			if (!Visible)
				return;
            // A non-empty list means a handler is still changing pickers, and its own RemoveAction
            // call is followed by validation.
            if (Actions.ActionsList.Count > 0)
                return;
			//If page is greyed out return, nothing to validate
			if (CurrentDwellingMenu?.ValidationController == null)
				return;
			// For a lodged survey, the child pages are locked before validation runs.
			if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
				Classes.SharedFunctions.LockObject(Children.ToList());
			CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationItems.Water);
			CurrentDwellingMenu?.UpdateUI();
			// The title is reset before ShowValidation is given this page.
			PgeWater.Title = "Water Heating";
			CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.Water, ValidationWater, PgeWater, "");
        }
	}
}
