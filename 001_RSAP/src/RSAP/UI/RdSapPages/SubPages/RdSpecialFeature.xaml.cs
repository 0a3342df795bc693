/*
 * Edits one special feature record, held in Special.Special and used as the binding context. The
 * constructor fills the two fuel pickers and then picks emissions-saving or energy-saving mode
 * from the parsed text boxes. The two mode switches are kept opposite by their Toggled handlers.
 * Each handler calls EmissionsSavingFeature or EnergySavingFeature, which enables one group of
 * inputs and zeroes the other. The buttons raise the delete, new or validate event to the owner
 * and pop the page.
 */
using System;
using RSAP.MyEnums;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSpecialFeature
    {
        public event AppendixQueue.DeleteSpecialRow DeleteClicked;
        public event AppendixQueue.NewSpecialFeature NewSpecialFeature;
        public event AppendixQueue.ValidateSpecial ValidateSpecial;

        public RdSubSpecial Special { get; set; }
        /// <summary>
        /// True only while the constructor restores energy-saving mode, so the mode methods leave
        /// the loaded monthly air change rates unchanged instead of zeroing them.
        /// </summary>
        private bool resetonload = false;

        public RdSpecialFeature(RdSubSpecial special, DwellingMenu currentDwellingMenu)
        {
            InitializeComponent();
            Special = special;
            // setupSpecailFeatureChoice reads the text boxes, so it runs after the context is set
            // and the pickers are filled.
            BindingContext = Special.Special;

            SetUpPickers();
            setupSpecailFeatureChoice();
        }

        private void SetUpPickers()
        {
            // Index 0 is the placeholder, and fuels with codes 40 to 60 inclusive are skipped. The
            // stored fuel value is therefore a position in this filtered list, not a fuel code.
            var fuels = new System.Collections.Generic.List<string> { "Please Select..." };
            foreach (var fuel in Sap.Instance.FuelList)
                if ((int)fuel.FuelCode < 40 || (int)fuel.FuelCode > 60) fuels.Add(fuel.Text);

            PkrEnergySavedFuel.ItemsSource = fuels;
            PkrEnergyUsedFuel.ItemsSource = fuels;
            // The mode methods called next set these indexes back to 0, which is why the
            // energy-saving load path saves and restores them.
            PkrEnergySavedFuel.SelectedIndex = Special.Special.EnergySavedFuel;
            PkrEnergyUsedFuel.SelectedIndex = Special.Special.EnergyUsedFuel;
        }

        private async void BtnDelete_OnClicked(object sender, EventArgs e)
        {
            // On "No" no event is raised and the page stays open.
            var answer = await DisplayAlert("Delete Individual Special Feature " + Special.Special.Description + "?",
                "Would you like to delete this Special Feature?", "Yes", "No");
            if (!answer) return;
            DeleteClicked?.Invoke(Special);
            await Navigation.PopAsync();
        }

        private async void BtnNew_OnClicked(object sender, EventArgs e)
        {
            // The page is popped before the event is raised, so the handler runs after this page
            // has gone.
            await Navigation.PopAsync();
            NewSpecialFeature?.Invoke();
        }

        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            ValidateSpecial?.Invoke();
            await Navigation.PopAsync();
        }

        private void PkrEnergySavedFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected; it is ignored so the record keeps its last
            // fuel.
            if (PkrEnergySavedFuel.SelectedIndex < 0) return;
            Special.Special.EnergySavedFuel = PkrEnergySavedFuel.SelectedIndex;
        }

        private void PkrEnergyUsedFuel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PkrEnergyUsedFuel.SelectedIndex < 0) return;
            Special.Special.EnergyUsedFuel = PkrEnergyUsedFuel.SelectedIndex;
        }

        private void SwtAirChangeRates_OnToggled(object sender, ToggledEventArgs e)
        {
            // The monthly boxes are editable only while the air change rates switch is on.
            TxtJan.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtFeb.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtMar.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtApr.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtMay.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtJun.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtJul.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtAug.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtSep.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtOct.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtNov.IsEnabled = SwtAirChangeRates.IsToggled;
            TxtDec.IsEnabled = SwtAirChangeRates.IsToggled;
        }
        /// <summary>
        /// reset the ACR
        /// </summary>
        private void resetACR()
        {
            TxtJan.Text = "0";
            TxtFeb.Text = "0";
            TxtMar.Text = "0";
            TxtApr.Text = "0";
            TxtMay.Text = "0";
            TxtJun.Text = "0";
            TxtJul.Text = "0";
            TxtAug.Text = "0";
            TxtSep.Text = "0";
            TxtOct.Text = "0";
            TxtNov.Text = "0";
            TxtDec.Text = "0";
        }

        /// <summary>
        /// Set the special feature section
        /// </summary>
        private void setupSpecailFeatureChoice()
        {
            var emissionsSaved = 0.0;
            var energyUsed = 0.0;
            var energySaved = 0.0;
            try
            {
                // If one parse throws, the values after it keep 0. For example, with bad text in
                // TxtEmissionsSaved, energyUsed and energySaved both stay 0.
                emissionsSaved = Convert.ToDouble(TxtEmissionsSaved.Text);
                energyUsed = Convert.ToDouble(TxtEnergyUsed.Text);
                energySaved = Convert.ToDouble(TxtEnergySaved.Text);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            // Emissions saved 5 with energy used 0 gives emissions mode. Emissions saved 0 with
            // energy saved 3 gives energy mode. When both emissions saved and energy used are
            // above zero, no branch matches and the switches keep their XAML state.
            if (emissionsSaved > 0 && Math.Abs(energyUsed) < 0.000001)
            {
                Swtemisssavef.IsToggled = true;
                Swtengysavef.IsToggled = false;
                EmissionsSavingFeature();
            }
            else if (Math.Abs(emissionsSaved) < 0.00001 && (energySaved > 0 || energyUsed > 0))
            {
                resetonload = true;
                var currentFuelSaved = Special.Special.EnergySavedFuel;
                var currentFuelUsed = Special.Special.EnergyUsedFuel;

                Swtemisssavef.IsToggled = false;
                Swtengysavef.IsToggled = true;
                EnergySavingFeature();
                // Put back the fuels read from the record, since EnergySavingFeature has just set
                // both pickers to 0.
                PkrEnergySavedFuel.SelectedIndex = currentFuelSaved;
                PkrEnergyUsedFuel.SelectedIndex = currentFuelUsed;
                resetonload = false;
            }
            else if (emissionsSaved == 0 && energyUsed == 0)
            {
                Swtemisssavef.IsToggled = true;
                Swtengysavef.IsToggled = false;
                EmissionsSavingFeature();
            }
        }

        public void EmissionsSavingFeature()
        {
            TxtEmissionsSaved.IsEnabled = true;
            TxtEmissionsCreated.IsEnabled = true;
            // Switching to emissions mode discards the energy figures and fuels.
            TxtEnergySaved.Text = "0";
            TxtEnergySaved.IsEnabled = false;
            TxtEnergyUsed.Text = "0";
            TxtEnergyUsed.IsEnabled = false;
            PkrEnergySavedFuel.SelectedIndex = 0;
            PkrEnergySavedFuel.IsEnabled = false;
            PkrEnergyUsedFuel.SelectedIndex = 0;
            PkrEnergyUsedFuel.IsEnabled = false;
            // Turning this switch off also runs SwtAirChangeRates_OnToggled, which disables the
            // twelve month boxes.
            SwtAirChangeRates.IsToggled = false;
            SwtAirChangeRates.IsEnabled = false;
            if (!resetonload)
            {

                resetACR();
            }
        }

        public void EnergySavingFeature()
        {
            TxtEnergySaved.IsEnabled = true;
            TxtEnergyUsed.IsEnabled = true;
            PkrEnergySavedFuel.SelectedIndex = 0;
            PkrEnergySavedFuel.IsEnabled = true;
            PkrEnergyUsedFuel.SelectedIndex = 0;
            PkrEnergyUsedFuel.IsEnabled = true;
            SwtAirChangeRates.IsEnabled = true;
            // Switching to energy mode discards both emissions figures.
            TxtEmissionsSaved.Text = "0";
            TxtEmissionsCreated.Text = "0";
            TxtEmissionsSaved.IsEnabled = false;
            TxtEmissionsCreated.IsEnabled = false;

            if (!resetonload)
            {
                resetACR();
            }
        }

        private void Swtemisssavef_Toggled(object sender, ToggledEventArgs e)
        {
            if (Swtemisssavef.IsToggled)
            {
                // Setting the other switch raises its Toggled handler. That handler finds this
                // switch already in the matching state and calls the same mode method, so the
                // method runs twice. Toggled fires only on a change, so the calls stop there.
                Swtengysavef.IsToggled = false;
                EmissionsSavingFeature();
            }
            else
            {
                Swtengysavef.IsToggled = true;
                EnergySavingFeature();
            }
        }

        private void Swtengysavef_Toggled(object sender, ToggledEventArgs e)
        {
            if (Swtengysavef.IsToggled)
            {
                Swtemisssavef.IsToggled = false;
                EnergySavingFeature();
            }
            else
            {
                Swtemisssavef.IsToggled = true;
                EmissionsSavingFeature();
            }
        }
    }
}
