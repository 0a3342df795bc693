/*
 * Shows or hides the heating page's three control-photo sections and their labels to suit the
 * chosen control type, and stores that type's heating controls code on the heating system.
 */
using System.Linq;
using Xamarin.Forms;
using RSAP.MyEnums;

// ReSharper disable All

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdSubHeating : ContentPage
    {
        private void setupInitialImageControlsSelection()
        { // Set up the Annex M control images
            // Does nothing while no control type is picked (index -1).
            if (PkrControlType.SelectedIndex >= 0)
            {
                // Matches on both _controlGroup and the picker's displayed text, taking the first
                // hit.
                var control = Sap.Instance.ControlList
                    .Where(b => b.ControlGroup.Equals(_controlGroup) && b.Text.Equals(PkrControlType.Items[PkrControlType.SelectedIndex]))
                    .FirstOrDefault();

                HeatingSystem.ControlsCode = control.HeatingControlsCode;

                var controlImageType = _controlImageTypes.Where(b => b.Id.Equals(control.HeatingControlsCode)).SingleOrDefault();

                // With no entry for this code, the sections keep their previous visibility.
                if (controlImageType != null)
                {
                    // Each flag drives a label and its photo control together, so each pair
                    // appears or hides as one.
                    lblControlshow.IsVisible = controlImageType.ControlShow;
                    PhotoControlAdditional_Heating_Controls.IsVisible = controlImageType.ControlShow;
                    lblTrvshow.IsVisible = controlImageType.TrvShow;
                    PhotoControlAdditional_Heating_Radiator_Thermostat.IsVisible = controlImageType.TrvShow;
                    lblThermoShow.IsVisible = controlImageType.ThermostatShow;
                    PhotoControlAdditional_Heating_Room_Thermostat.IsVisible = controlImageType.ThermostatShow;
                }
            }
        }
    }
}
