/*
 * Edits the current extended-window entry of the assessment held in GlobalInputData.Inp, using a
 * page whose controls are built in code. The constructor sets each picker from the stored Ids
 * through PickerIndexById and only then sets PageLoaded, which the picker handlers check before
 * acting. Most user changes raise a DefaultSection flag and call ValidateScreen, which shows the
 * model's validation messages. When every result is valid, ValidateScreen copies the flagged
 * controls back into the model; in every case it then writes the values and saves. New appends a
 * snapshot of the inputs to MyData and resets the entry, while Delete only resets it.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using RSAP.MyEnums;
using RSAP.UI.Controls;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
// ReSharper disable AsyncVoidLambda
// ReSharper disable PossibleNullReferenceException

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubExtendedWindow : ContentPage
    {
        #region 1.0 Variable Declaration
        public Rd RdClass;

        public Input Inp;
        public Functions Fnc;
        public Message MessageBox;

        public double TheWindowArea;
        public double ThePorchArea;

        /// <summary>
        /// Gate which controls ValidateScreen copies into the model: section one covers every
        /// window field, section two only the data source.
        /// </summary>
        public bool DefaultSectionOne=true;
        public bool DefaultSectionTwo=true;

        /// <summary>
        /// Stays false while InitializeComponent and the picker seeding run, so the picker handlers
        /// do nothing during construction.
        /// </summary>
        public bool PageLoaded;

        private ValidationList ValidationReport;
        private Grid GrdWindowExtended;
        private Label LblPvc;
        private Label LblGap;
        private Picker PkrExWindowType;
        private Picker PkrExWindowLocation;
        private Picker PkrExWindowGalzing;
        private Switch SwtWindowPvc;
        private Picker PkrGlazingGap;
        private Picker PkrExOrientation;
        private NumericalEntry TxtWindowArea;
        private NumericalEntry TxtWindowUvalue;
        private NumericalEntry TxtWindowGvalue;
        private Picker PkrExDataSource;
        private Button BtnDelete;
        private Button BtnNew;
        private Button BtnOk;
        #endregion

        #region 2.0 Constructor and Initialisation
        /// <summary>
        /// Takes its model from GlobalInputData.Inp rather than from rdClass, so Inp is null until
        /// after InitializeComponent has run.
        /// </summary>
        public RdSubExtendedWindow(Rd rdClass)
        {

            RdClass = rdClass;
            this.InitializeComponent();

            Inp = GlobalInputData.Inp;

            // PickerIndexById turns each stored Id into a picker index; the resulting
            // SelectedIndexChanged events return early because PageLoaded is still false.
            PkrExWindowType.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowType, Inp.ThisAssessment.ExtendedWindow.WindowType);
            PkrExWindowLocation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowLocation, Inp.ThisAssessment.ExtendedWindow.WindowLocation);
            PkrExWindowGalzing.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowGalzing, Inp.ThisAssessment.ExtendedWindow.WindowGlazing);
            PkrGlazingGap.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrGlazingGap, Inp.ThisAssessment.ExtendedWindow.WindowsGap);
            PkrExOrientation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExOrientation, Inp.ThisAssessment.ExtendedWindow.WindowsOrientation);
            PkrExDataSource.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExDataSource, Inp.ThisAssessment.ExtendedWindow.WindowsDataSource);

            // The button label follows the same Enter mode that BtnOk_OnClicked checks before
            // showing its toast.
            BtnOk.Text = Inp.ThisAssessment.ScreenStateEnterMode == ScreenState.Enter ? "OK & Return" : "Return";

            ValidationReport.IsVisible = false;

            PageLoaded = true;
            // The first validation shows the report and writes and saves the seeded values
            // straight away.
            ValidateScreen();

        }

        /// <summary>
        /// Builds a 12-row, two-column grid: row 0 is the header, rows 1 to 10 pair a label with an
        /// input, and row 11 holds three buttons. The label column width is bound to ColumnWidth on
        /// the binding context, and each numeric entry uses a two-way binding and validates when it
        /// loses focus. ValidationReport sits above the ScrollView, so it stays in view while the
        /// form scrolls.
        /// </summary>
        private void InitializeComponent()
        {
            SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");

            ValidationReport = new ValidationList { IsVisible = false };

            // 2.1 Main grid
            GrdWindowExtended = new Grid { IsVisible = true };

            var labelColumn = new ColumnDefinition();
            labelColumn.SetBinding(ColumnDefinition.WidthProperty, "ColumnWidth");
            GrdWindowExtended.ColumnDefinitions.Add(labelColumn);
            GrdWindowExtended.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            for (var row = 0; row < 12; row++)
                GrdWindowExtended.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // 2.2 Header
            var headerBox = new BoxView();
            headerBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "headerBackground");
            Grid.SetRow(headerBox, 0);
            Grid.SetColumnSpan(headerBox, 2);
            GrdWindowExtended.Children.Add(headerBox);

            var headerLabel = new Label
            {
                Text = "Extended Windows Detail",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            headerLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
            headerLabel.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            headerLabel.SetDynamicResource(Label.TextColorProperty, "headerText");
            Grid.SetColumn(headerLabel, 0);
            Grid.SetRow(headerLabel, 0);
            Grid.SetColumnSpan(headerLabel, 2);
            GrdWindowExtended.Children.Add(headerLabel);

            Label AddLabel(int row, string text)
            {
                var label = new Label
                {
                    Text = text,
                    Margin = new Thickness(5),
                    VerticalOptions = LayoutOptions.Center
                };
                label.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
                label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
                GrdWindowExtended.Children.Add(label, 0, row);
                return label;
            }

            Picker AddPicker(int row, EventHandler selectedIndexChanged)
            {
                var picker = new Picker
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5)
                };
                picker.SetDynamicResource(VisualElement.StyleProperty, "defaultPickerStyle");
                picker.SelectedIndexChanged += selectedIndexChanged;
                GrdWindowExtended.Children.Add(picker, 1, row);
                return picker;
            }

            NumericalEntry AddNumericalEntry(int row, string path)
            {
                var entry = new NumericalEntry
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5)
                };
                entry.SetDynamicResource(VisualElement.StyleProperty, "defaultEntryStyle");
                entry.SetValue(NumericalEntry.NumberFormatProperty, StandardEnums.NumberFormats.Double);
                entry.SetBinding(Entry.TextProperty, path, BindingMode.TwoWay);
                entry.Unfocused += ValidateScreen;
                GrdWindowExtended.Children.Add(entry, 1, row);
                return entry;
            }

            // 2.3 Left column labels
            AddLabel(1, "Window Area (m2)");
            AddLabel(2, "Window Type");
            AddLabel(3, "Window Location");
            AddLabel(4, "Window Glazing");
            LblPvc = AddLabel(5, "PVC Window Frames");
            LblGap = AddLabel(6, "Glazed Gap");
            AddLabel(7, "Orientation");
            AddLabel(8, "Opening U-Value (W/m2K)");
            AddLabel(9, "Opening G-Value");
            AddLabel(10, "Datasource");

            // 2.4 Right column inputs
            TxtWindowArea = AddNumericalEntry(1, "MyData.ExtendedWindow.WindowArea");

            PkrExWindowType = AddPicker(2, PkrExWindowType_OnSelectedIndexChanged);
            PkrExWindowLocation = AddPicker(3, PkrExWindowLocation_OnSelectedIndexChanged);
            PkrExWindowGalzing = AddPicker(4, PkrExWindowGalzing_OnSelectedIndexChanged);

            SwtWindowPvc = new Switch
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5)
            };
            SwtWindowPvc.SetDynamicResource(VisualElement.StyleProperty, "defaultSwitchStyle");
            SwtWindowPvc.SetBinding(Switch.IsToggledProperty, "MyData.ExtendedWindow.PVCWindowFrames", BindingMode.TwoWay);
            SwtWindowPvc.Toggled += SwtWindowPvc_OnToggled;
            GrdWindowExtended.Children.Add(SwtWindowPvc, 1, 5);

            PkrGlazingGap = AddPicker(6, PkrGlazingGap_OnSelectedIndexChanged);
            PkrExOrientation = AddPicker(7, PkrExOrientation_OnSelectedIndexChanged);

            TxtWindowUvalue = AddNumericalEntry(8, "MyData.ExtendedWindow.WindowsUValue");
            TxtWindowGvalue = AddNumericalEntry(9, "MyData.ExtendedWindow.WindowSolarTransmittance");

            PkrExDataSource = AddPicker(10, PkrExDataSource_OnSelectedIndexChanged);

            // 2.5 Buttons
            var buttonGrid = new Grid();
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Grid.SetColumn(buttonGrid, 0);
            Grid.SetColumnSpan(buttonGrid, 2);
            Grid.SetRow(buttonGrid, 11);

            Button AddButton(int column, string text, EventHandler clicked)
            {
                var button = new Button
                {
                    Text = text,
                    Margin = new Thickness(5)
                };
                button.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
                button.SetDynamicResource(Button.TextColorProperty, "buttonText");
                button.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
                button.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
                button.Clicked += clicked;
                Grid.SetColumn(button, column);
                buttonGrid.Children.Add(button);
                return button;
            }

            BtnDelete = AddButton(0, "Delete", BtnDelete_OnClicked);
            BtnNew = AddButton(1, "New Window", BtnNew_OnClicked);
            BtnOk = AddButton(2, "OK & Return", BtnOk_OnClicked);

            GrdWindowExtended.Children.Add(buttonGrid);

            // 2.6 Page content
            var scrollView = new ScrollView { Content = GrdWindowExtended };

            var stackLayout = new StackLayout();
            stackLayout.Children.Add(ValidationReport);
            stackLayout.Children.Add(scrollView);

            Content = stackLayout;
        }





        #endregion

        #region 10.0 Events
        private void BtnDelete_OnClicked(object sender, EventArgs e)
        {
            ValidationReport.IsVisible = false;

            // Resets the model through ResetAll and writes it back, then sets the pickers again
            // from the reset Ids so the screen matches the model.
            Inp.ThisAssessment.ExtendedWindow.ResetAll(RemainingPorchs: true);

            Inp.ThisAssessment.ExtendedWindow.WriteValuesToExtendedWindow();

            PkrExWindowType.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowType, Inp.ThisAssessment.ExtendedWindow.WindowType);
            PkrExWindowLocation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowLocation, Inp.ThisAssessment.ExtendedWindow.WindowLocation);
            PkrExWindowGalzing.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowGalzing, Inp.ThisAssessment.ExtendedWindow.WindowGlazing);
            PkrGlazingGap.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrGlazingGap, Inp.ThisAssessment.ExtendedWindow.WindowsGap);
            PkrExOrientation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExOrientation, Inp.ThisAssessment.ExtendedWindow.WindowsOrientation);
            PkrExDataSource.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExDataSource, Inp.ThisAssessment.ExtendedWindow.WindowsDataSource);

            // Both flags are raised so the ValidateScreen call copies the freshly set controls
            // back if they pass.
            DefaultSectionOne = true;
            DefaultSectionTwo = true;
            ValidateScreen();

        }

        /// <summary>
        /// Stores the current inputs as a new ExtendedWindowData before resetting. A picker with no
        /// selection is stored as "", and BaseWindowId takes the window type's DisplayMember where
        /// WindowType takes its Id.
        /// </summary>
        private void BtnNew_OnClicked(object sender, EventArgs e)
        {
            ValidationReport.IsVisible = false;

            // 1.1 Save the current Values if Exist
            Inp.ThisAssessment.ExtendedWindow.MyData.Add(new ExtendedWindowData
            {
                BaseWindowId = PkrExWindowType.SelectedItem == null ? "" : ((BaseItem)PkrExWindowType.SelectedItem).DisplayMember,

                WindowArea = TxtWindowArea.Text,
                PVCWindowFrames = SwtWindowPvc.IsToggled,

                WindowType = PkrExWindowType.SelectedItem == null ? "" : ((BaseItem)PkrExWindowType.SelectedItem).Id,
                WindowLocation = PkrExWindowLocation.SelectedItem == null ? "" : ((BaseItem)PkrExWindowLocation.SelectedItem).Id,
                WindowGlazing = PkrExWindowGalzing.SelectedItem == null ? "" : ((BaseItem)PkrExWindowGalzing.SelectedItem).Id,

                GlazedGap = PkrGlazingGap.SelectedItem == null ? "" : ((BaseItem)PkrGlazingGap.SelectedItem).Id,

                WindowsOrientation = PkrExOrientation.SelectedItem == null ? "" : ((BaseItem)PkrExOrientation.SelectedItem).Id,
                WindowsUValue = TxtWindowUvalue.Text,

                WindowSolarTransmittance = TxtWindowGvalue.Text,

                WindowsDataSource = PkrExDataSource.SelectedItem == null ? "" : ((BaseItem)PkrExDataSource.SelectedItem).Id
            });

            Inp.ThisAssessment.ExtendedWindow.ResetAll(RemainingPorchs: true);

            Inp.ThisAssessment.ExtendedWindow.WriteValuesToExtendedWindow();

            PkrExWindowType.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowType, Inp.ThisAssessment.ExtendedWindow.WindowType);
            PkrExWindowLocation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowLocation, Inp.ThisAssessment.ExtendedWindow.WindowLocation);
            PkrExWindowGalzing.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExWindowGalzing, Inp.ThisAssessment.ExtendedWindow.WindowGlazing);
            PkrGlazingGap.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrGlazingGap, Inp.ThisAssessment.ExtendedWindow.WindowsGap);
            PkrExOrientation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExOrientation, Inp.ThisAssessment.ExtendedWindow.WindowsOrientation);
            PkrExDataSource.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExDataSource, Inp.ThisAssessment.ExtendedWindow.WindowsDataSource);

            DefaultSectionOne = true;
            DefaultSectionTwo = true;
            ValidateScreen();

        }

        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // The pop is not awaited, so the toast is raised while the page is still closing.
            Navigation.PopModalAsync();

            if (Inp.ThisAssessment.ScreenStateEnterMode == ScreenState.Enter)
                UserDialogs.Instance.Toast("Attached Item Updated", TimeSpan.FromMilliseconds(2000));

        }

        /// <summary>
        /// Runs when a numeric entry loses focus. With PVC frames on and the U-value entry still
        /// showing the options text, it fills in 2.60 W/m²K before validating.
        /// </summary>
        private void ValidateScreen(object sender, FocusEventArgs e)
        {
            if (PageLoaded)
            {
                if ((SwtWindowPvc.IsToggled) && (TxtWindowUvalue.Text == GlobalInputData.Fnc.BaseOptionsText))
                    Inp.ThisAssessment.ExtendedWindow.WindowsUValue = "2.60 W/m²K";

                ValidateScreen();
            }
        }

        private void PkrExWindowType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                // An index of 0, or -1 for no selection, leaves the current values unchanged.
                if (PkrExWindowType.SelectedIndex <= 0)
                    return;


                DefaultSectionOne = true;

                // GetExtendedWindow returns defaults for the chosen type. Gap, orientation and g
                // are taken directly, while U uses uPvc or uWood depending on the model's
                // PVCWindowFrames flag.
                var gValues = Inp.Fnc.GetExtendedWindow(((BaseItem)PkrExWindowType.SelectedItem).Id);

                Inp.ThisAssessment.ExtendedWindow.WindowsGap = gValues.gap;
                Inp.ThisAssessment.ExtendedWindow.WindowsOrientation = gValues.orientation;
                // Setting the orientation picker raises its own handler, which validates before g
                // and U are set. The ValidateScreen call at the end is the first one that sees the
                // new defaults.
                PkrExOrientation.SelectedIndex = GlobalInputData.Fnc.PickerIndexById(PkrExOrientation, Inp.ThisAssessment.ExtendedWindow.WindowsOrientation);
                Inp.ThisAssessment.ExtendedWindow.WindowSolarTransmittance = Convert.ToString(gValues.g);
                Inp.ThisAssessment.ExtendedWindow.WindowsUValue = (Inp.ThisAssessment.ExtendedWindow.PVCWindowFrames ? Convert.ToString(gValues.uPvc) : Convert.ToString(gValues.uWood));


                ValidateScreen();
            }
        }

        private void PkrExWindowLocation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                DefaultSectionOne = true;
                ValidateScreen();
            }
        }

        private void PkrExWindowGalzing_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                DefaultSectionOne = true;
                ValidateScreen();
            }
        }

        private void SwtWindowPvc_OnToggled(Object sender, EventArgs e)
        {

            // Unlike the picker handlers, this one does not check PageLoaded.
            DefaultSectionOne = true;

            ValidateScreen();

            // These U-value changes are made after ValidateScreen, so the save in that call has
            // not seen them; they are stored on the next validation. Turning PVC on clears a
            // U-value that still shows the options text, or else keeps the entry's text. Turning
            // it off sets 2.60 W/m²K.
            if (SwtWindowPvc.IsToggled)
            {
                if (TxtWindowUvalue.Text == GlobalInputData.Fnc.BaseOptionsText)
                    Inp.ThisAssessment.ExtendedWindow.WindowsUValue = "";
                else
                    Inp.ThisAssessment.ExtendedWindow.WindowsUValue = (Inp.ThisAssessment.ExtendedWindow.PVCWindowFrames ? Convert.ToString(TxtWindowUvalue.Text) : Convert.ToString(TxtWindowUvalue.Text));
            }
            else
                Inp.ThisAssessment.ExtendedWindow.WindowsUValue = "2.60 W/m²K";

        }

        private void PkrGlazingGap_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                DefaultSectionOne = true;
                ValidateScreen();
            }
        }

        private void PkrExOrientation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                DefaultSectionOne = true;
                ValidateScreen();
            }
        }

        /// <summary>
        /// The data source is the only control in section two, so it raises DefaultSectionTwo
        /// instead of DefaultSectionOne.
        /// </summary>
        private void PkrExDataSource_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageLoaded)
            {
                DefaultSectionTwo = true;
                ValidateScreen();
            }
        }
        #endregion

        #region 20.0 Methods
        /// <summary>
        /// Always makes the report visible and rebuilds it from RdSapExtendedWindowDataValidate,
        /// one line per result with its message and image key.
        /// </summary>
        private void ValidateScreen()
        {

            ValidationReport.IsVisible = true;

            ValidationReport.Lines.Clear();
            var vres = Inp.ThisAssessment.ExtendedWindow.RdSapExtendedWindowDataValidate();
            foreach (var item in vres)
                ValidationReport.Lines.Add(item.Msg, item.ImageKey);

            ValidationReport.UpdateLines();

            // All returns true for an empty result list, so no results counts as valid and the
            // controls are copied.
            if (vres.All(a => a.Status == ValidationState.Valid))
            {
                if (DefaultSectionOne)
                {
                    Inp.ThisAssessment.ExtendedWindow.WindowType = PkrExWindowType.SelectedItem == null ? "" : ((BaseItem)PkrExWindowType.SelectedItem).Id;
                    Inp.ThisAssessment.ExtendedWindow.WindowLocation = PkrExWindowLocation.SelectedItem == null ? "" : ((BaseItem)PkrExWindowLocation.SelectedItem).Id;
                    Inp.ThisAssessment.ExtendedWindow.WindowGlazing = PkrExWindowGalzing.SelectedItem == null ? "" : ((BaseItem)PkrExWindowGalzing.SelectedItem).Id;

                    // The gap picker's Id is written to GlazedGap, while the picker is seeded from
                    // WindowsGap.
                    Inp.ThisAssessment.ExtendedWindow.GlazedGap = PkrGlazingGap.SelectedItem == null ? "" : ((BaseItem)PkrGlazingGap.SelectedItem).Id;

                    Inp.ThisAssessment.ExtendedWindow.WindowsOrientation = PkrExOrientation.SelectedItem == null ? "" : ((BaseItem)PkrExOrientation.SelectedItem).Id;

                    Inp.ThisAssessment.ExtendedWindow.WindowsUValue = TxtWindowUvalue.Text;
                    Inp.ThisAssessment.ExtendedWindow.WindowSolarTransmittance = TxtWindowGvalue.Text;

                    Inp.ThisAssessment.ExtendedWindow.PVCWindowFrames = SwtWindowPvc.IsToggled;
                }

                if (DefaultSectionTwo)
                {
                    Inp.ThisAssessment.ExtendedWindow.WindowsDataSource = PkrExDataSource.SelectedItem == null ? "" : ((BaseItem)PkrExDataSource.SelectedItem).Id;
                }
            }

            // Runs whether or not validation passed. On failure, the picker-backed fields keep
            // their previous model values instead of the controls' selections.
            Inp.ThisAssessment.ExtendedWindow.WriteValuesToExtendedWindow();

            GlobalInputData.ValidateAndSave();
        }



        #endregion
    }
}
