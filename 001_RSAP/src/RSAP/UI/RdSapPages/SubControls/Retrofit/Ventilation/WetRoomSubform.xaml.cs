/*
 * A collapsible Xamarin.Forms view for editing one wet room record. It binds to itself, fills a
 * type picker from the record's current value, and re-raises the record's property changes so that
 * the header and the rounded volume refresh. A type chosen in the picker is written back to the
 * record. The expander button toggles the detail grid and its icon, and the remove button raises
 * an event for the parent to handle.
 */
using System;
using System.ComponentModel;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.RetrofitEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using Math = System.Math;
using RSAP.Classes;
using static RSAP.RdSAP.Survey_Class.Retrofit.VentilationClass;

namespace RSAP.UI.RdSapPages.SubControls.Retrofit.Ventilation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WetRoomSubform : ContentView
    {
        public WetRoomVolumesClass WetRoom { get; set; }
        public RdSAP.Survey_Class CurrentSurvey { get; set; }

        public RadComboBoxControl GetPkrWetRoomType => PkrWetRoomType;

        public event EventHandler RemoveMe;
        public WetRoomSubform(RdSAP.Survey_Class currentSurvey, WetRoomVolumesClass wetroomData)
        {
            // Created first because the constructor and the handlers wrap their work in AddAction
            // and RemoveAction pairs.
            Actions = new ActionHistory();

            Max = "Images/Maximize.png";
            Min = "Images/Minimize.png";
            CurrentSurvey = currentSurvey;

            WetRoom = wetroomData;

            InitializeComponent();

            Actions.AddAction();

            BindingContext = this;
            // nameof yields only the member name, so these raise FloorArea and AverageWallHeight
            // on this view, not on the record.
            OnPropertyChanged(nameof(WetRoom.FloorArea));
            OnPropertyChanged(nameof(WetRoom.AverageWallHeight));

            SetupPickers();
            
            OnPropertyChanged(nameof(WetRoomHeader));

            // Subscribed only after setup, which is why the header notification above is raised by
            // hand.
            WetRoom.PropertyChanged += WetRoom_PropertyChanged;

            Actions.RemoveAction();
        }

        private readonly ActionHistory Actions;
        private readonly ImageSource Max;
        private readonly ImageSource Min;
        /// <summary>
        /// Re-raises each record change under the same name on this view. Floor area and wall
        /// height changes also refresh WetRoomVolume. Every other change refreshes the header, but
        /// a change already named WetRoomHeader is not raised twice.
        /// </summary>
        private void WetRoom_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(WetRoom.FloorArea):
                case nameof(WetRoom.AverageWallHeight):
                    OnPropertyChanged(nameof(WetRoomVolume));
                    break;
            }

            OnPropertyChanged(e.PropertyName);

            if (e.PropertyName != nameof(WetRoomHeader))
                OnPropertyChanged(nameof(WetRoomHeader));
        }

        private void SetupPickers()
        {
            PickerController.SetupPicker(PkrWetRoomType, RetrofitPickers.WetRoomTypes, WetRoom.WetRoomType);
        }

        private void PkrWetRoomType_OnSelectedIndexChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // An index of -1 means nothing is selected, so the record keeps its type.
            if (((RadComboBoxControl)sender).SelectedIndex == -1)
                return;

            Actions.AddAction();
            WetRoom.WetRoomType = PickerController.GetSelectedEnumValue(PkrWetRoomType, RetrofitPickers.WetRoomTypes);
            Actions.RemoveAction();
        }

        /// <summary>
        /// The type is blank when WetRoomType is 0. The volume here is not rounded: a height of 2.4
        /// and a floor of 3.25 show 7.800.
        /// </summary>
        public string WetRoomHeader =>
            WetRoom == null ? string.Empty : 
            (WetRoom.WetRoomType == 0 ? "" : ((WetRoomTypes)WetRoom.WetRoomType).ToString().Replace("_", " ")) 
            + ": " 
            + WetRoom.Description + ", " 
            + $"Avg Height: {WetRoom.AverageWallHeight}m, "
            + $"Floor: {WetRoom.FloorArea}m\u00b2, " 
            + $"Volume: {(WetRoom.AverageWallHeight * WetRoom.FloorArea )}m\u00b3";

        /// <summary>
        /// Decimal Math.Round rounds halves to even by default, so 2.5 × 1.25 = 3.125 gives 3.12.
        /// </summary>
        public decimal WetRoomVolume => Math.Round(WetRoom.FloorArea * WetRoom.AverageWallHeight, 2);

        private void BtnExpander_OnClicked(object sender, EventArgs e)
        {
            Actions.AddAction();
            // val is the new visibility, so a hidden grid is expanded.
            var val = !GrdItemLine.IsVisible;

            if (!val) { Collapse(); }
                else { Expand(); }

            OnPropertyChanged(nameof(GrdItemLine));
            Actions.RemoveAction();
        }

        public void Expand()
        {
            GrdItemLine.IsVisible = true;
            MainGrid.RowDefinitions[1].Height = GridLength.Auto;
            ImgExpand.Source = Min;
        }

        public void Collapse()
        {
            GrdItemLine.IsVisible = false;
            // A height of 1 leaves a thin row rather than zero.
            MainGrid.RowDefinitions[1].Height = 1;
            ImgExpand.Source = Max;
        }

        private void BtnRemove_OnClicked(object sender, EventArgs e)
        {
            // With no subscriber, nothing is removed.
            RemoveMe?.Invoke(this, e);
        }
    }
}
