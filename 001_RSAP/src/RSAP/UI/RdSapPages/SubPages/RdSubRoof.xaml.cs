/*
 * Shows and edits the roof and roof-room fields of one extension of a dwelling, as a Xamarin.Forms
 * page. Each picker handler writes the chosen code into CurrentExtension and then rebuilds the
 * pickers that depend on it: construction drives the insulation list, insulation drives the
 * thickness list, and roof-room insulation drives the flat and sloping thickness pickers. Every
 * handler and the constructor record themselves in Actions while they work. ValidateScreen does
 * nothing while any action is recorded, so picker events fired during these rebuilds do not
 * validate a half-updated extension. Validation first recalculates the roof values, then checks
 * the Roof section through the dwelling menu and shows the result on this page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.Data;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubRoof : ContentPage
    {
        /// <summary>
        /// Handler names in progress. Nested SelectedIndexChanged events raised while a handler
        /// rebuilds a picker add and remove their own names. Their ValidateScreen calls then return
        /// early because the outer name is still listed, so only the outermost handler validates.
        /// </summary>
        readonly ActionHistory Actions = new ActionHistory();
        Extension_Class CurrentExtension;
        /// <summary>
        /// Becomes the BindingContext, and SetupModel returns the extension object that the page
        /// edits as CurrentExtension.
        /// </summary>
        PageViewModel MyViewModel = new PageViewModel();
        DwellingMenu CurrentDwellingMenu;
        Survey_Class CurrentSurvey;
        /// <summary>
        /// Cleared in OnDisappearing so that ValidateScreen ignores events while another page is on
        /// top, and set again in OnAppearing before revalidating.
        /// </summary>
        bool Visible = true;

        public RdSubRoof(Extension_Class myExt, DwellingMenu myDwellingMenu, Survey_Class currentSurvey)
        {
            InitializeComponent();
            Analytics.TrackEvent("RdSubRoof");

            // Held through picker population and binding so that events raised during setup skip
            // validation; it is removed just before the single explicit ValidateScreen call.
            Actions.AddAction(".ctor");
            
            CurrentExtension = MyViewModel.SetupModel(myExt);
            
            // A blank identifier is treated as the main building, so the labels, the title and the
            // photo names below always carry a name.
            if (string.IsNullOrWhiteSpace(CurrentExtension.Identifier))
                CurrentExtension.Identifier = "Main Building";
            
            LblExtension.Text = "Roof Details - " + CurrentExtension.Identifier;
            LblExtensionRoofRoom.Text = "Roof Room Details - " + CurrentExtension.Identifier;
            Title = CurrentExtension.Identifier;

            PopulatePickers();

            BindingContext = MyViewModel;

            // Only roof-room extensions make the roof-room grid visible here.
            if (CurrentExtension.RoofRoom)
                GrdRoofRoomConstruction.IsVisible = true;

            CurrentDwellingMenu = myDwellingMenu;
            CurrentSurvey = currentSurvey;
            // The survey is handed to the plan control here, after the fields are assigned and
            // before validation runs.
            planUpControl.SetCurrentSurvey(CurrentSurvey);
            Actions.RemoveAction(".ctor");

            ValidateScreen();

            // Shortens the identifier into a photo tag suffix, e.g. "Extension 2" becomes "2" and
            // "Main Building" becomes "0", giving tags such as "Roof Construction 2".
            string ext = CurrentExtension.Identifier.Replace("Extension ", "").Replace("Main Building", "0");

            // Both photo controls go into column 2 of grdMain, at rows 0 and 2.
            CreatePhotoControl("Roof Construction " + CurrentExtension.Identifier, "Roof Construction " + ext, grdMain, 0, 2);
            CreatePhotoControl("Roof Insulation " + CurrentExtension.Identifier, "Roof Insulation " + ext, grdMain, 2, 2);
        }

        void CreatePhotoControl(string name, string tag, Grid parent, int row, int column)
        {
            // Each photo control gets the current survey plus a display name and a tag; the tag
            // carries the shortened suffix computed in the constructor.
            PhotoControl pc = new PhotoControl(CurrentSurvey, name, tag);
            Grid.SetRow(pc, row);
            Grid.SetColumn(pc, column);
            parent.Children.Add(pc);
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
            ValidateScreen();
        }

        void PopulatePickers()
        {
            SetupRoofConstruction();
            SetupRoofRoomInsulationLocation();
        }

        void SetupRoofConstruction()
        {
            List<PickerObjectItem> items;
            if (CurrentExtension.RoofRoom)
            {
                // For a roof-room extension, construction codes whose category mentions
                // "NoRoofRoom" are left out; only active codes are offered in either case.
                items = RoofsPickers.RoofConstructionCodes.Where(b => !b.Category.Contains("NoRoofRoom") && b.Active)
                    .ToList();
            }
            else
            {
                items = RoofsPickers.RoofConstructionCodes.Where(b => b.Active).ToList();
            }

            PickerController.SetupPicker(PkrRoofConstruction, items, CurrentExtension.RoofConstruction);
        }

        void SetupRoofInsulation()
        {
            // Re-enabled on every call, so moving from an unmatched construction code to a matched
            // one makes the picker usable again.
            PkrRoofInsulation.IsEnabled = true;
            List<PickerObjectItem> items;

            // Construction codes 4, 5 and 6 offer the "Pitched" options, 2 the "Flat" ones and 8
            // the "Sloping" ones, each together with the "All" entries.
            List<int> pitched = new List<int>
            {
                4,
                5,
                6
            };

            if (pitched.Contains(CurrentExtension.RoofConstruction))
            {
                items = RoofsPickers.RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Pitched")) && b.Active).ToList();
            }
            else if(CurrentExtension.RoofConstruction == 2)
            {
                items = RoofsPickers.RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Flat")) && b.Active).ToList();
            }
            else if (CurrentExtension.RoofConstruction == 8)
            {
                items = RoofsPickers.RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Sloping")) && b.Active).ToList();
            }
            else
            {
                // Any other construction code offers only the "No Roof Insulation" entries and
                // locks the picker.
                items = RoofsPickers.RoofInsulationCodes.Where(b => b.Category.Contains("No Roof Insulation") && b.Active).ToList();
                PkrRoofInsulation.IsEnabled = false;
            }

            PickerController.SetupPicker(PkrRoofInsulation, items, CurrentExtension.RoofInsulation);
        }

        void SetupRoofThickness()
        {
            List<PickerObjectItem> items;
            // A disabled thickness picker gets only the "None" entries, and the stored thickness
            // is forced to 12 so that the picker selects that entry rather than keeping a stale
            // value.
            if (!PkrRoofInsulationThickness.IsEnabled)
            {
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("None") && b.Active)
                    .ToList();
                CurrentExtension.RoofInsulationThickness = 12;
            }
            else if (CurrentExtension.RoofInsulation == 4)
            {
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("Joists") && b.Active)
                    .ToList();
            }
            else
            {
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("Other") && b.Active)
                    .ToList();
            }

            PickerController.SetupPicker(PkrRoofInsulationThickness, items, CurrentExtension.RoofInsulationThickness);
        }

        void SetupRoofRoomInsulationLocation()
        {
            List<PickerObjectItem> items = RoofsPickers.RoofRoomInsulationCodes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrRoofRoomInsulation, items, CurrentExtension.RoofRoom_Insulation);
        }

        void SetupRoofRoomFlatThickness()
        {
            List<PickerObjectItem> items = RoofsPickers.RoofInsulationThicknessCodes
                .Where(b => b.Category.Contains("Roof Room") && b.Active).ToList();
            // When the flat thickness picker is disabled, the "Roof Room" list is replaced by the
            // "None" entries and RoofRoom_Tickness is forced to 12, in the same way as the main
            // roof thickness.
            if (!PkrRoofRoomThicknessFlat.IsEnabled)
            {
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("None") && b.Active)
                    .ToList();
                CurrentExtension.RoofRoom_Tickness = 12;
            }

            PickerController.SetupPicker(PkrRoofRoomThicknessFlat, items, CurrentExtension.RoofRoom_Tickness);
        }

        void SetupRoofRoomSlopingThickness()
        {
            List<PickerObjectItem> items =
                RoofsPickers.RoofRoomSlopingThicknessCodes.Where(b => !b.Category.Contains("None") && b.Active)
                    .ToList();
            // A disabled slope picker likewise falls back to the "None" entries and stores 12 in
            // RoomRoofInsulationAtSlope.
            if (!PkrRoofRoomThicknessSlope.IsEnabled)
            {
                items = RoofsPickers.RoofRoomSlopingThicknessCodes.Where(b => b.Category.Contains("None") && b.Active)
                    .ToList();
                CurrentExtension.RoomRoofInsulationAtSlope = 12;
            }

            PickerController.SetupPicker(PkrRoofRoomThicknessSlope, items, CurrentExtension.RoomRoofInsulationAtSlope);
        }

        void RoofRoomInsulationInfomation()
        {
            // Both thickness pickers start disabled. If RoofRoom_Edit is set the method returns
            // here, leaving both disabled and their lists unchanged.
            PkrRoofRoomThicknessFlat.IsEnabled = false;
            PkrRoofRoomThicknessSlope.IsEnabled = false;
            if (CurrentExtension.RoofRoom_Edit) return;
            // Roof-room insulation code 2 enables only the flat thickness and code 3 enables both;
            // any other code leaves both disabled, so the rebuilds below reset them to 12.
            if (CurrentExtension.RoofRoom_Insulation == 2)
            {
                PkrRoofRoomThicknessFlat.IsEnabled = true;
            }
            else if (CurrentExtension.RoofRoom_Insulation == 3)
            {
                PkrRoofRoomThicknessFlat.IsEnabled = true;
                PkrRoofRoomThicknessSlope.IsEnabled = true;
            }

            SetupRoofRoomFlatThickness();
            SetupRoofRoomSlopingThickness();
        }


        void SwtUValueKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtUValueKnown_OnToggled");
            // Thickness can be chosen only when the insulation code is neither 1 nor 2 and the
            // U-value switch is off; the thickness list is then rebuilt to match.
            List<int> validInsulations = new List<int>()
            {
                1,
                2
            };

            PkrRoofInsulationThickness.IsEnabled =
                !validInsulations.Contains(CurrentExtension.RoofInsulation) && !SwtUValueKnown.IsToggled;
            SetupRoofThickness();
            Actions.RemoveAction("SwtUValueKnown_OnToggled");
            ValidateScreen();
        }

        void PkrRoofConstruction_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is ignored so that nothing is written to the extension.
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofConstruction_OnSelectedIndexChanged");
            CurrentExtension.RoofConstruction =
                PickerController.GetSelectedEnumValue(PkrRoofConstruction, RoofsPickers.RoofConstructionCodes);
            // A new construction code can change which insulation codes apply, so the insulation
            // picker is rebuilt straight away.
            SetupRoofInsulation();
            Actions.RemoveAction("PkrRoofConstruction_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void PkrRoofInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofInsulation_OnSelectedIndexChanged");
            CurrentExtension.RoofInsulation =
                PickerController.GetSelectedEnumValue(PkrRoofInsulation, RoofsPickers.RoofInsulationCodes);

            // Insulation codes 0, 1 and 2 disable both the thickness picker and the U-value
            // switch. For any other code the thickness picker stays enabled only while the switch
            // is off.
            List<int> validInsulations = new List<int>()
            {
                1,
                2,
                0
            };
            PkrRoofInsulationThickness.IsEnabled =
                !validInsulations.Contains(CurrentExtension.RoofInsulation) && !SwtUValueKnown.IsToggled;
            SwtUValueKnown.IsEnabled = !validInsulations.Contains(CurrentExtension.RoofInsulation);

            // Must run after the IsEnabled change above, because SetupRoofThickness chooses its
            // list, and whether to force 12, from that flag.
            SetupRoofThickness();
            Actions.RemoveAction("PkrRoofInsulation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void PkrRoofInsulationThickness_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofInsulationThickness_OnSelectedIndexChanged");
            // Rebuilds the list with the same filter as SetupRoofThickness, so the selected index
            // is read against the items actually shown; the two filters must be kept in step.
            List<PickerObjectItem> items;
            if (!PkrRoofInsulationThickness.IsEnabled)
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("None") && b.Active)
                    .ToList();
            else if (CurrentExtension.RoofInsulation == 4)
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("Joists") && b.Active)
                    .ToList();
            else
                items = RoofsPickers.RoofInsulationThicknessCodes.Where(b => b.Category.Contains("Other") && b.Active)
                    .ToList();
            
            CurrentExtension.RoofInsulationThickness =
                PickerController.GetSelectedEnumValue(PkrRoofInsulationThickness, items);
            Actions.RemoveAction("PkrRoofInsulationThickness_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void PkrRoofRoomInsulation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofRoomInsulation_OnSelectedIndexChanged");
            CurrentExtension.RoofRoom_Insulation =
                PickerController.GetSelectedEnumValue(PkrRoofRoomInsulation, RoofsPickers.RoofRoomInsulationCodes);
            // The roof-room insulation code decides which thickness pickers are enabled, so they
            // are reconfigured before validation.
            RoofRoomInsulationInfomation();
            Actions.RemoveAction("PkrRoofRoomInsulation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void PkrRoofRoomThicknessFlat_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofRoomThicknessFlat_OnSelectedIndexChanged");
            // Reads the selection against the "Roof Room" thickness list that
            // SetupRoofRoomFlatThickness offers when the picker is enabled.
            List<PickerObjectItem> items = RoofsPickers.RoofInsulationThicknessCodes
                .Where(b => b.Category.Contains("Roof Room") && b.Active).ToList();
            CurrentExtension.RoofRoom_Tickness =
                PickerController.GetSelectedEnumValue(PkrRoofRoomThicknessFlat, items);
            Actions.RemoveAction("PkrRoofRoomThicknessFlat_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void PkrRoofRoomThicknessSlope_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Picker)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrRoofRoomThicknessSlope_OnSelectedIndexChanged");
            // Uses the same filters as SetupRoofRoomSlopingThickness: the non-"None" entries when
            // enabled and the "None" entries when disabled.
            List<PickerObjectItem> items =
                RoofsPickers.RoofRoomSlopingThicknessCodes.Where(b => !b.Category.Contains("None") && b.Active)
                    .ToList();
            if (!PkrRoofRoomThicknessSlope.IsEnabled)
                items = RoofsPickers.RoofRoomSlopingThicknessCodes.Where(b => b.Category.Contains("None") && b.Active)
                    .ToList();

            CurrentExtension.RoomRoofInsulationAtSlope =
                PickerController.GetSelectedEnumValue(PkrRoofRoomThicknessSlope, items);
            Actions.RemoveAction("PkrRoofRoomThicknessSlope_OnSelectedIndexChanged");
            ValidateScreen();
        }

        void CmdDetails_OnClicked(object sender, EventArgs e)
        {
            // The details page receives the same extension and menu objects, so edits made there
            // change this extension directly.
            Navigation.PushAsync(new RdRoofRoomDetails(CurrentExtension, CurrentDwellingMenu));
        }

        void SwtRoofConnected_OnToggled(object sender, ToggledEventArgs e)
        {
            ValidateScreen();
        }

        void SwtRoofDetailsKnown_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction("SwtRoofDetailsKnown_OnToggled");
            // Roof-room insulation can be picked only while RoofRoom_Edit is off, and the
            // thickness pickers are then recomputed.
            PkrRoofRoomInsulation.IsEnabled = !CurrentExtension.RoofRoom_Edit;
            RoofRoomInsulationInfomation();
            Actions.RemoveAction("SwtRoofDetailsKnown_OnToggled");
            ValidateScreen();
        }

        void BtnCopy_Clicked(object sender, EventArgs e)
        {
            // The copy and paste work is done by SurveyFunctions, which receives the current
            // extension.
            SurveyFunctions.CopyRoof(CurrentExtension);
        }

        void BtnPaste_Clicked(object sender, EventArgs e)
        {
            SurveyFunctions.PasteRoof(CurrentExtension);
            // The pickers are rebuilt from CurrentExtension after the paste, so they show the
            // pasted values.
            PopulatePickers();
        }

        /// <summary>
        /// The optional sender and event arguments let this method be attached as an event handler
        /// as well as called directly. It returns early while the page is hidden, while any action
        /// is recorded, or when there is no validation controller.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // Roof values are recalculated before the section is validated, so validation sees
            // current figures.
            GetCalculatedValues();
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationParents.Roof);
            CurrentDwellingMenu?.UpdateUI();

            Title = CurrentExtension.Identifier;
            // The title is reset from the identifier before the Roof-section results for this
            // extension are shown against ValidationBasic.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationParents.Roof, CurrentExtension.Identifier, ValidationBasic, this);
        }

        void GetCalculatedValues()
        {
            // The extension is identified to the calculation by its position in the dwelling's
            // Extensions list.
            AppendixS.Instance.CalculateRoofValues(CurrentDwellingMenu.CurrentDwelling,
                CurrentDwellingMenu.CurrentDwelling.Extensions.IndexOf(CurrentExtension));
        }
    }
}
