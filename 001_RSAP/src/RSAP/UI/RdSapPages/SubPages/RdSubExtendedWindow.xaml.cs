/*
 * Lets the user edit the extended details of one surveyed window: type, extension location,
 * glazing, orientation, data source, glazing gap, and U and G values. The constructor gets the
 * window from a view model, fills the pickers from filtered lists and then validates. Each handler
 * writes the picked enum value back into the window's ExtendedWindow, shows, hides or locks the
 * controls that depend on it, and calls ValidateScreen. The ActionHistory keeps validation from
 * running while a handler or the constructor is still changing controls, so it runs once at the
 * end. Delete and New pass the action to the owner through events and close the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.Data;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using ValidationList = RSAP.UI.Controls.ValidationList;
using NumericalEntry = RSAP.UI.Controls.NumericalEntry;
using Microsoft.AppCenter.Analytics;

namespace RSAP.UI.RdSapPages.SubPages
{
    /// <summary>
    /// Gets the window the user chose to delete, after they confirm in BtnDelete_OnClicked.
    /// </summary>
    public delegate void DeleteRow(RdSubWindow rdSubWindow);

    /// <summary>
    /// Raised after this page has been popped when New is tapped.
    /// </summary>
    public delegate void NewWindow();

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubExtendedWindow
    {
        /// <summary>
        /// The dwelling survey from the menu; its extension count and country decide which
        /// locations and glazing types are offered.
        /// </summary>
        private Survey_Class CurrentSurvey;
        /// <summary>
        /// SetupModel returns the RdSubWindow that this page edits and binds to.
        /// </summary>
        private PageViewModel MyViewModel = new PageViewModel();
        private DwellingMenu CurrentDwellingMenu;

        /// <summary>
        /// Names of handlers that are running; ValidateScreen does nothing while any name is
        /// listed.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();

        public RdSubWindow RdSubWindow { get; set; }

        public event DeleteRow DeleteClicked;

        public event NewWindow NewWindow;

        /// <summary>
        /// False between OnDisappearing and OnAppearing, so a page that is off screen skips
        /// validation.
        /// </summary>
        private bool Visible = true;

        public RdSubExtendedWindow(RdSubWindow rdSubWindow, DwellingMenu myDwellingMenu)
        {
            InitializeComponent();
            Analytics.TrackEvent("RdSubWindow");
            // Registering ".ctor" stops validation from running in the selection handlers that
            // fire while the pickers are filled; it is removed just before one final
            // ValidateScreen.
            Actions.AddAction(".ctor");
            RdSubWindow = MyViewModel.SetupModel(rdSubWindow);
            BindingContext = MyViewModel;
            CurrentDwellingMenu = myDwellingMenu;
            // Must be set before PopulatePickers, which reads the survey's age and country.
            CurrentSurvey = myDwellingMenu.CurrentDwelling;
            PopulatePickers();
            Actions.RemoveAction(".ctor");
            ValidateScreen();
        }

        private void PopulatePickers()
        {
            var wType = WindowsPickers.WindowTypes.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrExWindowType, wType, RdSubWindow.ExtendedWindow.WindowType);

            // Only locations whose value is no larger than the number of extensions are listed, so
            // two extensions leave active values 0 to 2.
            var exTypes = WindowsPickers.WindowsLocations
                .Where(b => b.Active && b.EnumValue <= CurrentSurvey.Age.NumberOfExtension).ToList();
            // A stored location above the extension count would have no matching entry, so it
            // falls back to 0; with one extension, a stored 3 becomes 0.
            if (RdSubWindow.ExtendedWindow.WindowsLoc > CurrentSurvey.Age.NumberOfExtension)
                RdSubWindow.ExtendedWindow.WindowsLoc = 0;
            PickerController.SetupPicker(PkrExWindowLocation, exTypes, RdSubWindow.ExtendedWindow.WindowsLoc);

            List<PickerObjectItem> glaze;

            // Country codes 1 and 2, and any other code, use the England glazing types; 3 uses
            // Scotland and 4 uses Ireland. Entries in the "All" category appear for every country,
            // and categories are matched by substring.
            switch (CurrentSurvey.General.Country)
            {
                case 1:
                case 2:
                    glaze = WindowsPickers.GlazedTypes
                        .Where(b => b.Active && (b.Category.Contains("All") || b.Category.Contains("England")))
                        .ToList();
                    break;

                case 3:
                    glaze = WindowsPickers.GlazedTypes
                        .Where(b => b.Active && (b.Category.Contains("All") || b.Category.Contains("Scotland")))
                        .ToList();
                    break;

                case 4:
                    glaze = WindowsPickers.GlazedTypes
                        .Where(b => b.Active && (b.Category.Contains("All") || b.Category.Contains("Ireland")))
                        .ToList();
                    break;

                default:
                    glaze = WindowsPickers.GlazedTypes
                        .Where(b => b.Active && (b.Category.Contains("All") || b.Category.Contains("England")))
                        .ToList();
                    break;
            }

            PickerController.SetupPicker(PkrExWindowGalzing, glaze, RdSubWindow.ExtendedWindow.WindowMultipleGlazedType);

            var dataSource = WindowsPickers.WindowsDataSources.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrExDataSource, dataSource, RdSubWindow.ExtendedWindow.WindowDataSource);

            var gap = WindowsPickers.GlazingGaps.Where(b => b.Active).ToList();
            PickerController.SetupPicker(PkrGlazingGap, gap, RdSubWindow.ExtendedWindow.GlazingGap);
        }

        /// <summary>
        /// Answering No leaves everything as it was. Answering Yes lets the owner remove the row
        /// before the page closes.
        /// </summary>
        private async void BtnDelete_OnClicked(object sender, EventArgs e)
        {
            var answer = await DisplayAlert("Delete Individual Window?",
                "Would you like to delete this individual window?", "Yes", "No");
            if (!answer) return;
            DeleteClicked?.Invoke(RdSubWindow);
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Fills the orientation picker again on each type change; Items are cleared first so the
        /// new list replaces the old one instead of being added to it.
        /// </summary>
        private void PkrExWindowType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrExWindowType_OnSelectedIndexChanged");
            RdSubWindow.ExtendedWindow.WindowType =
                (int)(WindowsEnums.WindowType) PickerController.GetSelectedEnumValue(PkrExWindowType,
                    WindowsPickers.WindowTypes);
            if ((WindowsEnums.WindowType)RdSubWindow.ExtendedWindow.WindowType == WindowsEnums.WindowType.PivotalWindow)
            {
                PkrExOrientation.Items.Clear();
                // Pivotal windows only get orientations whose value is below 9. A stored
                // Horizontal orientation is changed to North before the list is loaded.
                var porient = PVPickers.Orientations.Where(b => b.Active && b.EnumValue < 9).ToList();
                if ((PVEnums.Orientation)RdSubWindow.ExtendedWindow.WindowsOrientation == PVEnums.Orientation.Horizontal)
                    RdSubWindow.ExtendedWindow.WindowsOrientation = (int)PVEnums.Orientation.North;
                PickerController.SetupPicker(PkrExOrientation, porient,
                    RdSubWindow.ExtendedWindow.WindowsOrientation);
            }
            else
            {
                PkrExOrientation.Items.Clear();
                var porient = PVPickers.Orientations.Where(b => b.Active).ToList();
                PickerController.SetupPicker(PkrExOrientation, porient,
                    RdSubWindow.ExtendedWindow.WindowsOrientation);
            }

            Actions.RemoveAction("PkrExWindowType_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrExWindowLocation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrExWindowLocation_OnSelectedIndexChanged");
            RdSubWindow.ExtendedWindow.WindowsLoc =
                (int)(WindowsEnums.WindowsLocation) PickerController.GetSelectedEnumValue(PkrExWindowLocation,
                    WindowsPickers.WindowsLocations);

            // Lets the window update its label texts to match the new location.
            RdSubWindow.ChangeLabelTexts();

            Actions.RemoveAction("PkrExWindowLocation_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrExWindowGalzing_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrExWindowGalzing_OnSelectedIndexChanged");
            RdSubWindow.ExtendedWindow.WindowMultipleGlazedType =
                (int)(WindowsEnums.GlazedType) PickerController.GetSelectedEnumValue(PkrExWindowGalzing,
                    WindowsPickers.GlazedTypes);
            RdSubWindow.ChangeLabelTexts();
            // Single glazing with a timber or metal frame keeps the U value, G value and data
            // source editable. Other types take their values from the AppendixS table for the
            // glazing type and gap, and those fields are locked. If the lookup finds no row, the
            // text already shown stays.
            if ((WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType == WindowsEnums.GlazedType.SingleWithTimber ||
                (WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType == WindowsEnums.GlazedType.SingleWithMetal)
            {
                TxtWindowGvalue.IsEnabled = true;
                TxtWindowUvalue.IsEnabled = true;
                PkrExDataSource.IsEnabled = true;
            }
            else
            {
                var renewalsTableDataW = AppendixS.Instance.WindowUValue(
                    (WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType,
                    (WindowsEnums.GlazingGap)RdSubWindow.ExtendedWindow.GlazingGap);
                if (renewalsTableDataW != null)
                {
                    TxtWindowUvalue.Text = renewalsTableDataW.UValue.ToString();
                    TxtWindowGvalue.Text = renewalsTableDataW.GValue.ToString();
                }

                TxtWindowGvalue.IsEnabled = false;
                TxtWindowUvalue.IsEnabled = false;
                PkrExDataSource.IsEnabled = false;
            }

            // The PVC switch applies only to these two glazed types; other types hide the switch,
            // the gap label and the gap picker.
            if ((WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType == WindowsEnums.GlazedType.TwoPanesWiderAirGap ||
                (WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType == WindowsEnums.GlazedType
                    .SecondarySealWindowUnit)
            {
                LblPvc.IsVisible = true;
                SwtWindowPvc.IsVisible = true;
                CheckForGapRequirement();
            }
            else
            {
                LblPvc.IsVisible = false;
                SwtWindowPvc.IsVisible = false;
                LblGap.IsVisible = false;
                PkrGlazingGap.IsVisible = false;
            }

            Actions.RemoveAction("PkrExWindowGalzing_OnSelectedIndexChanged");
            ValidateScreen();
        }

        /// <summary>
        /// Orientation, data source and gap changes register no action, so they validate straight
        /// away unless an outer handler is still running.
        /// </summary>
        private void PkrExOrientation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RdSubWindow.ExtendedWindow.WindowsOrientation =
                (int)(PVEnums.Orientation) PickerController.GetSelectedEnumValue(PkrExOrientation,
                    PVPickers.Orientations);
            ValidateScreen();
        }

        private void PkrExDataSource_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RdSubWindow.ExtendedWindow.WindowDataSource =
                (int)(WindowsEnums.WindowsDataSource) PickerController.GetSelectedEnumValue(PkrExDataSource,
                    WindowsPickers.WindowsDataSources);
            ValidateScreen();
        }

        /// <summary>
        /// The switch state decides whether the gap picker is shown, so the gap check runs before
        /// validation.
        /// </summary>
        private void SwtWindowPvc_OnToggled(object sender, ToggledEventArgs e)
        {
            CheckForGapRequirement();
            ValidateScreen();
        }

        private void PkrGlazingGap_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            RdSubWindow.ExtendedWindow.GlazingGap =
                (int)(WindowsEnums.GlazingGap) PickerController.GetSelectedEnumValue(PkrGlazingGap,
                    WindowsPickers.GlazingGaps);
            ValidateScreen();
        }

        /// <summary>
        /// Setting the gap back to index 0 can fire PkrGlazingGap_OnSelectedIndexChanged, which
        /// stores the gap. Its validation is blocked while this action is registered.
        /// </summary>
        private void CheckForGapRequirement()
        {
            Actions.AddAction("CheckForGapRequirement");
            if (SwtWindowPvc.IsToggled)
            {
                LblGap.IsVisible = true;
                PkrGlazingGap.IsVisible = true;
            }
            else
            {
                LblGap.IsVisible = false;
                PkrGlazingGap.IsVisible = false;
                PkrGlazingGap.SelectedIndex = 0;
            }

            Actions.RemoveAction("CheckForGapRequirement");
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
        }

        /// <summary>
        /// Runs on every validation, so a gap change after the glazing type was chosen still
        /// refreshes the table U and G values for types that are not single glazed.
        /// </summary>
        private void SetupWindowUValues()
        {
            if ((WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType !=
                WindowsEnums.GlazedType.SingleWithTimber &
                (WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType !=
                WindowsEnums.GlazedType.SingleWithMetal)
            {
                var renewalsTableDataW = AppendixS.Instance.WindowUValue(
                    (WindowsEnums.GlazedType)RdSubWindow.ExtendedWindow.WindowMultipleGlazedType,
                    (WindowsEnums.GlazingGap)RdSubWindow.ExtendedWindow.GlazingGap);
                if (renewalsTableDataW != null)
                {
                    TxtWindowUvalue.Text = renewalsTableDataW.UValue.ToString();
                    TxtWindowGvalue.Text = renewalsTableDataW.GValue.ToString();
                }
            }
        }

        /// <summary>
        /// Optional parameters let this method be used directly as an event handler. It returns
        /// early when the page is hidden, when a handler is still running, or when the menu has no
        /// validation controller.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;

            if (CurrentDwellingMenu?.ValidationController == null) return;
            SetupWindowUValues();
            CurrentDwellingMenu.ValidationController.ValidateSection(ValidationItems.Windows);
            Title = "Window";

            // Validates the whole Windows section and shows the result in ValidationReport on this
            // page.
            CurrentDwellingMenu.ValidationController.ShowValidation(
                ValidationItems.Windows, ValidationReport, this, "");
        }

        /// <summary>
        /// The page is popped before the owner is told, so whatever the owner opens next comes
        /// after this page has closed.
        /// </summary>
        private async void BtnNew_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
            NewWindow?.Invoke();
        }

        /// <summary>
        /// Edits are already stored in RdSubWindow by the handlers, so OK only closes the page.
        /// </summary>
        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
