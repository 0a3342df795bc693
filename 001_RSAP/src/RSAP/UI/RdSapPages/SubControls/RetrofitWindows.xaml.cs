/*
 * A Xamarin.Forms sub-control for the retrofit windows section that keeps its labels, entries and
 * grid rows in step with the survey's ventilation data. The constructor subscribes one handler to
 * the ventilation object's change notifications and replays two property names through it, so the
 * first layout matches existing data. The openable-windows picker writes its choice back into that
 * data, and the handler reacts to change notifications from that object. Hidden rows are collapsed
 * to one unit of height rather than removed, so grid row indexes stay fixed.
 */
using System;
using RSAP.Pickers;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitWindows : RetrofitSubControl 
    {
        #region Properties

        public PhotoControl WindowsPhotoControl { get; set; }

        #endregion

        #region Constructors

        public RetrofitWindows(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += CurrentSurveyVentilationOnPropertyChanged;
            // Called directly with a null sender before any real change, so visibility and row
            // heights reflect the loaded survey; the trickle-vent percentage is not recomputed
            // here.
            CurrentSurveyVentilationOnPropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("AllRoomsOpenableWindows"));
            CurrentSurveyVentilationOnPropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("VentilationTypes"));
        }
        private void CurrentSurveyVentilationOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Actions.AddAction("CurrentSurveyVentilationOnPropertyChanged");

            switch (e.PropertyName)
            {
                case "AllRoomsOpenableWindows":
                    // Both controls are shown only when the stored picker value equals 2; any
                    // other value, including unset, hides them.
                    LblRoomsWOutOpenableWindows.IsVisible = grdUnopenable.IsVisible = CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows == 2;
                    GrdControls.RowDefinitions[Grid.GetRow(grdUnopenable)].Height = grdUnopenable.IsVisible ? GridLength.Auto : new GridLength(1);
                    break;
                case "VentilationTypes":
                    LblWindowsWithTrickleVents.IsVisible = EntryWindowsWithTrickleVents.IsVisible = LblTrickleVentPercentage.IsVisible = EntryTrickleVentPercentage.IsVisible = CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(3);
                    // The chained assignment above gives all four controls the same visibility, so
                    // either label's flag drives both row heights.
                    GrdControls.RowDefinitions[Grid.GetRow(LblWindowsWithTrickleVents)].Height = LblTrickleVentPercentage.IsVisible ? GridLength.Auto : new GridLength(1);
                    var tempHeight = LblTrickleVentPercentage.IsVisible ? GridLength.Auto : new GridLength(1);
                    GrdControls.RowDefinitions[Grid.GetRow(LblTrickleVentPercentage)].Height = tempHeight;

                    // When type 3 is absent, both trickle-vent figures are reset to zero, so
                    // hidden entries keep no stale values.
                    if (!CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(3)) CurrentSurvey.RetrofitData.Ventilation.WindowsWithTrickleVents = CurrentSurvey.RetrofitData.Ventilation.TrickleVentPercentage = 0;
                    break;
                case "WindowsWithTrickleVents":
                case "NumberOfWindows":
                    if (CurrentSurvey.RetrofitData.Ventilation.WindowsWithTrickleVents > 0)
                    {
                        // Double arithmetic: 3 of 8 windows gives 37.5, which Math.Round rounds to
                        // even, 38. With zero windows the positive numerator divided by zero gives
                        // infinity, which the clamp below turns into 100.
                        var perc = 100d * CurrentSurvey.RetrofitData.Ventilation.WindowsWithTrickleVents / CurrentSurvey.RetrofitData.Ventilation.NumberOfWindows;

                        // Also caps cases where more windows are recorded with vents than in
                        // total.
                        if (perc > 100) perc = 100;
                        CurrentSurvey.RetrofitData.Ventilation.TrickleVentPercentage = Convert.ToInt32(Math.Round(perc));
                    }
                    else
                    {
                        CurrentSurvey.RetrofitData.Ventilation.TrickleVentPercentage = 0;
                    }
                    // Raised on this control, not on the ventilation object, so bindings against
                    // this control refresh the displayed percentage.
                    OnPropertyChanged("TrickleVentPercentage");
                    break;
            }

            Actions.RemoveAction("CurrentSurveyVentilationOnPropertyChanged");
        }

        #endregion

        #region Methods

        protected override void SetupPickers() => PickerController.SetupPicker(PkrOpenableWindows, StandardPickers.YesNo, CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows);

        protected override void InitializeDerivedComponent() => InitializeComponent();

        private void PkrOpenableWindows_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the stored value is left untouched.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrOpenableWindows_OnSelectedIndexChanged");
            CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows = PickerController.GetSelectedEnumValue(PkrOpenableWindows, StandardPickers.YesNo);
            Actions.RemoveAction("PkrOpenableWindows_OnSelectedIndexChanged");
        }

        protected override void SetupPhotoControl()
        {
            Actions.AddAction("SetupPhotoControl");
            WindowsPhotoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameWindows, RetrofitStrings.PhotoNameWindows);

            // Placed in column 1 of the unopenable-rooms grid, so the photo control shows and
            // hides together with that grid.
            Grid.SetColumn(WindowsPhotoControl,1);
            grdUnopenable.Children.Add(WindowsPhotoControl);

            Actions.RemoveAction("SetupPhotoControl");
        }

        #endregion
    }
} 
