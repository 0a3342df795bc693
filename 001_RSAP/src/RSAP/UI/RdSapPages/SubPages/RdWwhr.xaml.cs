/*
 * Edits the waste water heat recovery settings of a survey. SetupScreen must run first: it loads
 * the model, wires two sub-controls to the first and second system, fills the pickers and adds a
 * photo control. The picker and switch handlers write the user's choices back to the model, show
 * zero, one or both sub-controls, and then revalidate. Each handler brackets its work with
 * Actions, so ValidateScreen returns early during nested events and runs once at the end.
 */
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using System;
using System.Linq;
using RSAP.UI.MenuControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdWwhr : ContentPage
    {
        /// <summary>
        /// The model the page edits, which is the value returned by SetupModel rather than the
        /// argument passed in.
        /// </summary>
        private RdSAP.Survey_Class.WaterHeating_Class.WWHRS_Class WWHRS;
        private MenuControls.DwellingMenu CurrentDwellingMenu;
        private RdSAP.Survey_Class CurrentSurvey;
        /// <summary>
        /// Holds the names of handlers still running; ValidateScreen does nothing while its list
        /// has entries.
        /// </summary>
        readonly ActionHistory Actions = new ActionHistory();
        public RdWwhr()
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdWwhr");
        }
       PageViewModel MyViewModel = new PageViewModel();
       /// <summary>
       /// Starts true so the validation at the end of SetupScreen can run before the page first
       /// appears; OnDisappearing clears it to stop validation while the page is off screen.
       /// </summary>
       private bool Visible = true;

       protected override void OnDisappearing()
       {
           base.OnDisappearing();
           this.Visible = false;
       }
       protected override void OnAppearing()
       {
           base.OnAppearing();
           this.Visible = true;
       }

        public void SetupScreen(RdSAP.Survey_Class.WaterHeating_Class.WWHRS_Class myWWHRS, MenuControls.DwellingMenu myDwellingMenu, RdSAP.Survey_Class currentSurvey)
        {
            // Keeps ValidateScreen silent until setup ends, so the single validation at the end
            // sees the stored menu and survey.
            Actions.AddAction("SetupScreen");
            WWHRS = MyViewModel.SetupModel(myWWHRS);
            RdSubWwhrs1.SetupControl(WWHRS.System[0], 1, WWHRS.WWHRSType);
            RdSubWwhrs2.SetupControl(WWHRS.System[1], 2, WWHRS.WWHRSType);
            PopulatePickers();
            this.BindingContext = MyViewModel;
            RdSubWwhrs1.Validate += ValidateScreen;
            RdSubWwhrs2.Validate += ValidateScreen;
            CurrentDwellingMenu = myDwellingMenu;
            CurrentSurvey = currentSurvey;
            planUpControl.SetCurrentSurvey(CurrentSurvey);
            Actions.RemoveAction("SetupScreen");
            ValidateScreen();
            var PhotoStack = new SubControls.PhotoControl(CurrentSurvey, "Additional 14", "Additional 14");
            StkPhotoStack.Children.Add(PhotoStack);
        }

        private void PopulatePickers()
        {
            var WWHRSTypes = Pickers.WaterPickers.WWHRSTypes.Where(b => b.Active == true).ToList();
            Pickers.PickerController.SetupPicker(PkrSystemType, WWHRSTypes, WWHRS.WWHRSType);
            PkrNoOfSystems.Items.Add("Please Select");
            PkrNoOfSystems.Items.Add("1");
            PkrNoOfSystems.Items.Add("2");
            // The item index equals the system count: 0 is "Please Select", and 1 and 2 mean one
            // and two systems, so a WWHRSTotal of 2 selects "2".
            PkrNoOfSystems.SelectedIndex = WWHRS.WWHRSTotal;
        }

        private void PkrSystemType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrSystemType_OnSelectedIndexChanged");
            WWHRS.WWHRSType = Pickers.PickerController.GetSelectedEnumValue(PkrSystemType,Pickers.WaterPickers.WWHRSTypes);
            // This type allows exactly one system, so the count is forced to 1 and the picker is
            // locked; the nested count change validates nothing because this handler's action is
            // still recorded.
            if (WWHRS.WWHRSType == RdSapNonSpecific.WwhrsType.Individual65)
            {
                PkrNoOfSystems.SelectedIndex = 1;
                PkrNoOfSystems.IsEnabled = false;
            }
            else
            { 
                PkrNoOfSystems.IsEnabled = true;
            }

            RdSubWwhrs1.SystemType = WWHRS.WWHRSType;
            RdSubWwhrs2.SystemType = WWHRS.WWHRSType;
            Actions.RemoveAction("PkrSystemType_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrNoOfSystems_OnSelectedIndexChanged(object sender, EventArgs e)
        {
                Actions.AddAction("PkrNoOfSystems_OnSelectedIndexChanged");
                // SelectedIndex is -1 when nothing is selected; the stored count is then kept, and
                // visibility is recomputed from it.
                if (PkrNoOfSystems.SelectedIndex != -1)
            {
                WWHRS.WWHRSTotal = PkrNoOfSystems.SelectedIndex;
            }
            MakeWwhrsVisible();
            Actions.RemoveAction("PkrNoOfSystems_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void SwtWwhrsPresent_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtWwhrsPresent_OnToggled");
            // Switching off only hides the sub-controls and keeps WWHRSTotal, so switching back on
            // restores the same visibility.
            if (SwtWwhrsPresent.IsToggled == false)
            {
                RdSubWwhrs1.IsVisible = false;
                RdSubWwhrs2.IsVisible = false;
            }
            else
            {
                MakeWwhrsVisible();
            }
            Actions.RemoveAction("SwtWwhrsPresent_OnToggled");
            ValidateScreen();
        }

        private void MakeWwhrsVisible()
        {
            // Both are hidden first; a total of 0 leaves both hidden, 1 shows the first, and 2
            // shows both.
            RdSubWwhrs1.IsVisible = false;
            RdSubWwhrs2.IsVisible = false;
            if (WWHRS.WWHRSTotal > 0) RdSubWwhrs1.IsVisible = true;
            if (WWHRS.WWHRSTotal > 1) RdSubWwhrs2.IsVisible = true;
        }

        /// <summary>
        /// The optional parameters let this method serve both as the sub-controls' Validate event
        /// handler and as a direct call.
        /// </summary>
        private void ValidateScreen(object sender = null, System.EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController==null) return;
            // Revalidates the whole water section and refreshes the menu, then shows the WWHRS
            // results in ValidationWWHRS on this page.
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Water);
            CurrentDwellingMenu?.UpdateUI();
            Title = "WWHR Systems";
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.WWHRS, ValidationWWHRS, this, "");
        }
    }
}
