/*
 * Shows and edits the survey's retrofit ventilation wet-room list, with one collapsed
 * WetRoomSubform per item stacked in StkWetRooms. The checkbox writes IncludeWetRoomVolumes into
 * the survey. The ventilation PropertyChanged handler then shows or hides the add button and the
 * list, and clears both when the flag goes off. Adding builds a zeroed item plus its subform, and
 * a subform's RemoveMe event drops both again. Property changes from the ventilation object and
 * from each item are re-raised from this control.
 */
using System.Collections.ObjectModel;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WetRoomVolumesClass = RSAP.RdSAP.Survey_Class.Retrofit.VentilationClass.WetRoomVolumesClass;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitWetRooms : RetrofitSubControl
    {
        private MenuControls.DwellingMenu CurrentDwellingMenu;

        /// <summary>
        /// This is null while CurrentSurvey is null or before SetupOtherControls has created the
        /// collection.
        /// </summary>
        public ObservableCollection<WetRoomVolumesClass> Items => CurrentSurvey?.RetrofitData.Ventilation.WetRoomVolumes;

        public RetrofitWetRooms(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += VentilationOnPropertyChanged;
            // Runs the handler once with a synthetic event and a null sender, so visibility
            // matches the stored flag at construction.
            VentilationOnPropertyChanged(null,new System.ComponentModel.PropertyChangedEventArgs("IncludeWetRoomVolumes"));
        }

        private void VentilationOnPropertyChanged(object sender,System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IncludeWetRoomVolumes")
            {
                Actions.AddAction("VentilationOnPropertyChanged");

                StkAddWetRoom.IsVisible = StkWetRooms.IsVisible = CurrentSurvey.RetrofitData.Ventilation.IncludeWetRoomVolumes;
                // Turning the flag off drops the stored items as well as their controls, so
                // ticking it again starts from an empty list.
                if (!CurrentSurvey.RetrofitData.Ventilation.IncludeWetRoomVolumes)
                {
                    StkWetRooms.Children.Clear();
                    Items.Clear();
                }

                Actions.RemoveAction("VentilationOnPropertyChanged");
            }


            // Forwards every ventilation property name, not only IncludeWetRoomVolumes.
            OnPropertyChanged(e.PropertyName);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        protected override void SetupOtherControls()
        {
            SetupAddNewButton();
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
            
            // Creates the collection before SetupRows enumerates Items.
            if(CurrentSurvey.RetrofitData.Ventilation.WetRoomVolumes == null)
                CurrentSurvey.RetrofitData.Ventilation.WetRoomVolumes = new ObservableCollection<WetRoomVolumesClass>();

            // If this changes the box, CheckedChanged writes the same value back to the survey.
            chkIncludeWetRooms.IsChecked = CurrentSurvey.RetrofitData.Ventilation.IncludeWetRoomVolumes;
            SetupRows();
        }

        private void SetupAddNewButton()
        {
            AddNewDoc.FontSize = 32;
            AddNewDoc.FontAttributes = FontAttributes.Bold;
            AddNewDoc.TextColor = Color.Green;
            AddNewDoc.VerticalOptions = LayoutOptions.Center;
            AddNewDoc.Padding = new Thickness(-1, -10, -1, -1);
            AddNewDoc.HeightRequest = 32;
            AddNewDoc.WidthRequest = 32;
            AddNewDoc.Text = "+";
            AddNewDoc.BackgroundColor = Color.Transparent;
        }

        private void chkIncludeWetRooms_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // The panel itself only changes when the ventilation object raises PropertyChanged for
            // IncludeWetRoomVolumes.
            CurrentSurvey.RetrofitData.Ventilation.IncludeWetRoomVolumes = chkIncludeWetRooms.IsChecked;
        }

        private void AddNewDoc_OnClicked(object sender, System.EventArgs e)
        {
            Actions.AddAction("AddNewDoc_OnClicked");

            var newWetRoom = new WetRoomVolumesClass()
            {
                WetRoomType = 0,
                Description = string.Empty,
                FloorArea = 0.00M,
                AverageWallHeight = 0.00M
            };
            // The item is added to the collection before its subform, so StkWetRooms stays in the
            // same order as Items.
            Items.Add(newWetRoom);
            SetupItem(newWetRoom);
            Actions.RemoveAction("AddNewDoc_OnClicked");

        }

        private void SetupRows()
        {
            foreach (var wetRoom in Items)
            {
                SetupItem(wetRoom);
            }
        }

        private void SetupItem(WetRoomVolumesClass newWetRoom)
        {
            // Each item's property changes are re-raised from this control through
            // RetrofitDataOnPropertyChanged.
            newWetRoom.PropertyChanged += RetrofitDataOnPropertyChanged;
             
            var newControl = new SubControls.Retrofit.Ventilation.WetRoomSubform(CurrentSurvey,newWetRoom);
            newControl.RemoveMe += RemoveItem;
            newControl.Collapse();
            newControl.VerticalOptions = LayoutOptions.CenterAndExpand;
            StkWetRooms.Children.Add(newControl);
        }

        private async void RemoveItem(object sender,System.EventArgs e)
        {
            Actions.AddAction("RemoveItem");

            // The direct cast throws for any sender that is not a WetRoomSubform, so the null
            // check only covers a null sender.
            var subform = (SubControls.Retrofit.Ventilation.WetRoomSubform) sender;
            if(subform == null) return;
            
            StkWetRooms.Children.Remove(subform);
            // Removes the subform's own WetRoom, keeping the collection and the stacked controls
            // in step.
            Items.Remove(subform.WetRoom);

            Actions.RemoveAction("RemoveItem");
        }

        private void RetrofitDataOnPropertyChanged(object sender,System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
