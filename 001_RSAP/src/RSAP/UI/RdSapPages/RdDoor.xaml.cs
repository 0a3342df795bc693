/*
 * Edits the doors, draught-proofing and windows part of a survey's openings data across two tabs,
 * writing each picker or switch change straight into CurrentSurvey.Openings. The constructor fills
 * the pickers from the saved values, adds a row for each stored extended window, and attaches
 * photo controls. Every handler then revalidates through ValidateScreen. Handlers wrap their work
 * in Actions.AddAction/RemoveAction, so picker changes they make, which fire other handlers, skip
 * validation until the outer step finishes. Extended windows are edited on pushed
 * RdSubExtendedWindow pages, which report deletions and new-window requests back through events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdDoor : TabbedPage
    {
        /// <summary>
        /// Names of steps in progress. ValidateScreen returns early while this list has any entry.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        private Survey_Class CurrentSurvey;
        private MenuControls.DwellingMenu CurrentDwellingMenu;

        PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// Set false in OnDisappearing and true in OnAppearing. While false, ValidateScreen does
        /// nothing.
        /// </summary>
        private bool Visible = true;

        public RdDoor(Survey_Class currentSurvey)
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdDoor");

            // Filling the pickers below fires their SelectedIndexChanged handlers. With ".ctor"
            // pending, each of those handlers' ValidateScreen calls returns at once, so validation
            // runs a single time at the end.
            Actions.AddAction(".ctor");
            // The survey used from here on is whatever SetupModel returns.
            CurrentSurvey = MyViewModel.SetupModel(currentSurvey);
            PopulatePickers();
            BindingContext = MyViewModel;
            AddExtendedWindows();
            // Needed by ValidateScreen and by the extended-window pages. It is still null while
            // the pickers are filled above, so validation cannot run during that phase.
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
            planUpControl.SetCurrentSurvey(CurrentSurvey);
            planUpControl1.SetCurrentSurvey(CurrentSurvey);
            Actions.RemoveAction(".ctor");
            ValidateScreen();
            // photos
            CreatePhotoControl(grdDraftProof, "Additional 7", 0, 2);
            CreatePhotoControl(GrdWindowNormal, "Openings", 1, 2);
        }

        private void CreatePhotoControl(Grid parent, string name, int row, int column)
        {
            // Grid.Row and Grid.Column are set as attached properties before the control is added
            // to the parent grid.
            var photo = new RSAP.UI.RdSapPages.SubControls.PhotoControl(CurrentSurvey, name, name);
            photo.SetValue(Grid.RowProperty, row);
            photo.SetValue(Grid.ColumnProperty, column);
            parent.Children.Add(photo);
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
            // Revalidates when the page shows again, for example after returning from an
            // extended-window page.
            ValidateScreen();
        }

        private void PopulatePickers()
        {
            PkrNoDoors.Items.Clear();
            PkrNoDoors.Items.Add("Please Select");
            // Index 0 is "Please Select" and counts 0 to 20 sit at indices 1 to 21, so the index
            // is the count plus one: a DoorCount of 3 selects index 4.
            for (var i = 0; i < 21; i++) PkrNoDoors.Items.Add(i.ToString());
            PkrNoDoors.SelectedIndex = CurrentSurvey.Openings.DoorCount + 1;

            var windowsArea =
                WindowsPickers.WindowsAreas.Where(a => a.Active).ToList();
            PickerController.SetupPicker(PkrGlazedArea, windowsArea, CurrentSurvey.Openings.GlazedArea);

            List<PickerObjectItem> windowTypes;
            // Country 3 filters by Scotland, 4 by Ireland, and 1, 2 or any other value by England.
            // Types whose category contains "All" are always kept.
            switch (CurrentSurvey.General.Country)
            {
                case 1:
                case 2:
                    windowTypes = WindowsPickers.GlazedTypes.Where(a =>
                        a.Active && (a.Category.Contains("All") || a.Category.Contains("England"))).ToList();

                    break;

                case 3:
                    windowTypes = WindowsPickers.GlazedTypes.Where(a =>
                        a.Active && (a.Category.Contains("All") || a.Category.Contains("Scotland"))).ToList();

                    break;

                case 4:
                    windowTypes = WindowsPickers.GlazedTypes.Where(a =>
                        a.Active && (a.Category.Contains("All") || a.Category.Contains("Ireland"))).ToList();

                    break;
                default:
                    windowTypes = WindowsPickers.GlazedTypes.Where(a =>
                        a.Active && (a.Category.Contains("All") || a.Category.Contains("England"))).ToList();

                    break;
            }


            PickerController.SetupPicker(PkrGlazingType, windowTypes, CurrentSurvey.Openings.WindowMultipleGlazedType);

            var gaps = WindowsPickers.GlazingGaps.Where(a => a.Active).ToList();
            PickerController.SetupPicker(PkrGlazingGap, gaps, CurrentSurvey.Openings.GlazingGap);

            var DataSources = WindowsPickers.WindowsDataSources.Where(a => a.Active).ToList();
            PickerController.SetupPicker(PkrDataSource, DataSources, CurrentSurvey.Openings.WindowDataSource);
        }

        private void AddExtendedWindows()
        {
            foreach (var extendedWindow in CurrentSurvey.Openings.ExtendedWindows)
            {
                var newRdSubWindow = new RdSubWindow(extendedWindow);
                newRdSubWindow.Tapped += NewRdSubWindowOnTapped;
                TblRows.Add(newRdSubWindow);
            }
        }

        /// <summary>
        /// The gap picker shows only while the PVC switch is on. Hiding it resets the selection to
        /// index 0, which fires PkrGlazingGap_OnSelectedIndexChanged and stores the first item's
        /// value.
        /// </summary>
        private void CheckForGapRequirement()
        {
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
        }

        #region Doors

        private void PkrNoDoors_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrNoDoors_OnSelectedIndexChanged));

            // "Please Select" gives a DoorCount of -1. The insulated picker is rebuilt with counts
            // from 0 up to DoorCount: index 4 (3 doors) adds "0" to "3", giving five items with
            // the placeholder.
            CurrentSurvey.Openings.DoorCount = PkrNoDoors.SelectedIndex - 1;
            PkrNoDoorsInsulated.Items.Clear();
            PkrNoDoorsInsulated.Items.Add("Please Select");
            for (var i = 0; i <= PkrNoDoors.SelectedIndex - 1; i++) PkrNoDoorsInsulated.Items.Add(i.ToString());

            // A stored insulated count larger than Items.Count - 1 selects the last item. For
            // example, 5 insulated with 3 doors selects index 4, shown as "3". Otherwise the same
            // +1 offset as the door picker applies.
            if (CurrentSurvey.Openings.InsulatedDoorCount > PkrNoDoorsInsulated.Items.Count - 1)
                PkrNoDoorsInsulated.SelectedIndex = PkrNoDoorsInsulated.Items.Count - 1;
            else
                PkrNoDoorsInsulated.SelectedIndex = CurrentSurvey.Openings.InsulatedDoorCount + 1;
            Actions.RemoveAction(nameof(PkrNoDoors_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void PkrNoDoorsInsulated_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items above drops the selection to -1 and fires this handler. Without
            // this guard, -2 would be stored as InsulatedDoorCount.
            if (PkrNoDoorsInsulated.SelectedIndex == -1) return;

            Actions.AddAction(nameof(PkrNoDoorsInsulated_OnSelectedIndexChanged));
            CurrentSurvey.Openings.InsulatedDoorCount = PkrNoDoorsInsulated.SelectedIndex - 1;
            // The door U-value grid shows only when at least one door is insulated.
            GrdDoorUvalue.IsVisible = CurrentSurvey.Openings.InsulatedDoorCount > 0;
            Actions.RemoveAction(nameof(PkrNoDoorsInsulated_OnSelectedIndexChanged));
            ValidateScreen();
        }

        #endregion Doors

        #region windows

        private void PkrGlazedArea_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrGlazedArea_OnSelectedIndexChanged));

            CurrentSurvey.Openings.GlazedArea = PickerController.GetSelectedEnumValue(PkrGlazedArea, WindowsPickers.WindowsAreas);

            // A glazed-area value of 4 or 5 swaps the single-set window controls for the
            // per-window extended table.
            if (CurrentSurvey.Openings.GlazedArea == 5 || CurrentSurvey.Openings.GlazedArea == 4)
            {
                GrdWindowExtended.IsVisible = true;
                GrdWindowNormal.IsVisible = false;
            }
            else
            {
                GrdWindowExtended.IsVisible = false;
                GrdWindowNormal.IsVisible = true;
            }

            Actions.RemoveAction(nameof(PkrGlazedArea_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void PkrGlazingType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrGlazingType_OnSelectedIndexChanged));
            CurrentSurvey.Openings.WindowMultipleGlazedType = PickerController.GetSelectedEnumValue(PkrGlazingType, WindowsPickers.GlazedTypes);

            // Only types 7 and 8 allow typed U-values and g-values and a data source.
            // SetupWindowUValues skips these types, so typed values are not overwritten.
            if (CurrentSurvey.Openings.WindowMultipleGlazedType == 8 ||
                CurrentSurvey.Openings.WindowMultipleGlazedType == 7)
            {
                TxtWindowGvalue.IsEnabled = true;
                TxtWindowUvalue.IsEnabled = true;
                PkrDataSource.IsEnabled = true;
            }
            else
            {
                TxtWindowGvalue.IsEnabled = false;
                TxtWindowUvalue.IsEnabled = false;
                PkrDataSource.IsEnabled = false;
            }

            // Types 1 and 3 show the PVC switch, and the gap picker then follows it. Other types
            // hide the gap picker without resetting its selection.
            if (CurrentSurvey.Openings.WindowMultipleGlazedType == 1 ||
                CurrentSurvey.Openings.WindowMultipleGlazedType == 3)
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


            Actions.RemoveAction(nameof(PkrGlazingType_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void SwtWindowPvc_OnToggled(object sender, ToggledEventArgs e)
        {
            Actions.AddAction(nameof(SwtWindowPvc_OnToggled));
            CheckForGapRequirement();
            Actions.RemoveAction(nameof(SwtWindowPvc_OnToggled));
            ValidateScreen();
        }

        /// <summary>
        /// This handler and the data-source handler do not touch Actions. During construction their
        /// ValidateScreen calls still return because ".ctor" is pending.
        /// </summary>
        private void PkrGlazingGap_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentSurvey.Openings.GlazingGap = PickerController.GetSelectedEnumValue(PkrGlazingGap, WindowsPickers.GlazingGaps);
            ValidateScreen();
        }

        private void PkrDataSource_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentSurvey.Openings.WindowDataSource = PickerController.GetSelectedEnumValue(PkrDataSource, WindowsPickers.WindowsDataSources);
            ValidateScreen();
        }

        #endregion

        #region extended windows

        private void BtnAdd_OnClicked(object sender, EventArgs e)
        {
            NewWindow();
        }

        /// <summary>
        /// Opens an editor page for the tapped row. New delete and new-window subscriptions are
        /// attached to each page created.
        /// </summary>
        private void NewRdSubWindowOnTapped(object sender, EventArgs eventArgs)
        {
            Actions.AddAction(nameof(NewRdSubWindowOnTapped));
            var rdSubWindow = (RdSubWindow)sender;
            var window = new RdSubExtendedWindow(rdSubWindow, CurrentDwellingMenu);
            window.DeleteClicked += NewRdSubExtendeWindowOnDeleteClicked;
            window.NewWindow += NewWindow;
            Navigation.PushAsync(window);
            Actions.RemoveAction(nameof(NewRdSubWindowOnTapped));
            ValidateScreen();
        }

        /// <summary>
        /// Removes the entry from the survey and its row from the table, so the stored list and the
        /// displayed rows stay in step.
        /// </summary>
        private void NewRdSubExtendeWindowOnDeleteClicked(RdSubWindow rdSubWindow)
        {
            Actions.AddAction(nameof(NewRdSubExtendeWindowOnDeleteClicked));
            CurrentSurvey.Openings.ExtendedWindows.Remove(rdSubWindow.ExtendedWindow);
            TblRows.Remove(rdSubWindow);
            Actions.RemoveAction(nameof(NewRdSubExtendeWindowOnDeleteClicked));
            ValidateScreen();
        }

        /// <summary>
        /// Adds a blank extended window to the survey and a row to the table, then opens its editor
        /// at once. It is also subscribed to the editor's NewWindow event, so adding from an editor
        /// pushes another editor.
        /// </summary>
        private void NewWindow()
        {
            Actions.AddAction(nameof(NewWindow));
            var newExtendedWindow = new Survey_Class.ExtendedWindows();
            CurrentSurvey.Openings.ExtendedWindows.Add(newExtendedWindow);
            var newRdSubWindow = new RdSubWindow(newExtendedWindow);
            newRdSubWindow.Tapped += NewRdSubWindowOnTapped;
            TblRows.Add(newRdSubWindow);
            var window = new RdSubExtendedWindow(newRdSubWindow, CurrentDwellingMenu);
            window.DeleteClicked += NewRdSubExtendeWindowOnDeleteClicked;
            window.NewWindow += NewWindow;
            Navigation.PushAsync(window);
            Actions.RemoveAction(nameof(NewWindow));
            ValidateScreen();
        }

        #endregion

        /// <summary>
        /// For types other than 7 and 8, fills the U-value and g-value fields from the table lookup
        /// keyed by glazed type and gap. A null lookup result leaves both fields with null text.
        /// Because ValidateScreen calls this, the fields refresh after every change.
        /// </summary>
        private void SetupWindowUValues()
        {
            if (CurrentSurvey.Openings.WindowMultipleGlazedType != 7 &&
                CurrentSurvey.Openings.WindowMultipleGlazedType != 8)
            {
                var windowUValue = Data.AppendixS.Instance.WindowUValue(
                    (MyEnums.WindowsEnums.GlazedType)CurrentSurvey.Openings.WindowMultipleGlazedType,
                    (MyEnums.WindowsEnums.GlazingGap)CurrentSurvey.Openings.GlazingGap);
                TxtWindowUvalue.Text = windowUValue?.UValue.ToString();
                TxtWindowGvalue.Text = windowUValue?.GValue.ToString();
            }
        }

        #region Validate

        /// <summary>
        /// The optional sender and EventArgs let this method be attached directly as an event
        /// handler. It checks its guards in order: page visible, no step in progress, validation
        /// controller present.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // For a lodged dwelling, all tab pages are passed to LockObject before validation
            // runs.
            if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success)) SharedFunctions.LockObject(Children.ToList());
            // Validation is run for the Doors section, but results are shown below for both Doors
            // and Windows.
            CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.Doors);
            CurrentDwellingMenu?.UpdateUI();
            SetupWindowUValues();
            // Each tab title is reset to its base text before ShowValidation receives that tab
            // page along with its validation view.
            PgeDoors.Title = "Doors & Draught Proofing";
            CurrentDwellingMenu?.ValidationController.ShowValidation
            (MyEnums.ValidationEnums.ValidationItems.Doors, ValidationDoors, PgeDoors, "");
            PgeWindows.Title = "Windows";
            CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.Windows,
                ValidationWindows, PgeWindows, "");
        }

        #endregion
    }
}
