/*
 * Edits the dimension details of one building extension: property and roof-room ages, whether it
 * has a roof room, the storey count, and a row of measurements per storey. The constructor gets
 * the extension from the view model, builds an age list for the country or for park homes, fills
 * the controls, applies park-home locks and then validates. Each handler writes its control's
 * value back to the extension inside an ActionHistory entry, so ValidateScreen only does its work
 * after the change is finished. Changing the storey count rebuilds the storey rows and wires their
 * entries to validation and to the survey's total floor area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Color = Xamarin.Forms.Color;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubDimensions : ContentPage, INotifyPropertyChanged
    {
        private Extension_Class CurrentExtension;
        private DwellingMenu CurrentDwellingMenu;
        private Survey_Class CurrentSurvey;
        public PhotoControl PhotoControlFloorplans;
        private PageViewModel MyViewModel = new PageViewModel();
        private readonly ActionHistory Actions = new ActionHistory();
        /// <summary>
        /// Set by OnAppearing and OnDisappearing; ValidateScreen does nothing while this is false.
        /// </summary>
        bool Visible = true;
        /// <summary>
        /// Both age pickers are filled from this list and read back against it, so it must stay
        /// unchanged between setup and selection.
        /// </summary>
        private List<PickerObjectItem> AgeList = new List<PickerObjectItem>();

        public RdSubDimensions(Extension_Class myExt, int country, SurveyEnums.BuildingType buildingType, DwellingMenu myDwellingMenu, Survey_Class currentSurvey)
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(nameof(RdSubDimensions));
            // The object returned by SetupModel is the one every later read and write on this page
            // uses.
            CurrentExtension = MyViewModel.SetupModel(myExt);
            SetupAgeList(country, buildingType);
            CurrentDwellingMenu = myDwellingMenu;
            CurrentSurvey = currentSurvey;
            // A blank or "0" identifier is treated as the main building, so such an extension also
            // gets the floor plan photo control added at the end of the constructor.
            if (string.IsNullOrWhiteSpace(CurrentExtension.Identifier) || CurrentExtension.Identifier.Equals("0")) CurrentExtension.Identifier = "Main Building";
            LblExtension.Text = "Dimension Details - " + CurrentExtension.Identifier;
            PopulatePickers();
            BindingContext = MyViewModel;
            // Runs after PopulatePickers, so for park homes the forced single storey and disabled
            // roof room replace the loaded values.
            SetupParkHome(buildingType == SurveyEnums.BuildingType.ParkHome);
            ValidateScreen();
            CurrentSurvey = currentSurvey;
            planUpControl.SetCurrentSurvey(currentSurvey);
            if(CurrentExtension.Identifier == "Main Building")
            {
                CreatePhotoControl("Floor Plans 1", "Floor Plans 1", 0, 1);
            }
        }

        /// <summary>
        /// Also attached to each storey row's AreaUpdated event, so any area change recomputes the
        /// survey total.
        /// </summary>
        private void EntryTotalArea_Unfocused(object sender, FocusEventArgs e)
        {
            RARFloorAreaCalc();
        }

        private void CreatePhotoControl(string name, string tag, int row, int column)
        {
            var photoList = new PhotoControl(CurrentSurvey, name, tag);
            Grid.SetRow(photoList, row);
            Grid.SetColumn(photoList, column);
            grdMain.Children.Add(photoList);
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

        private void SetupAgeList(int country, SurveyEnums.BuildingType buildingType)
        {
            string countrySearch;
            // Park homes search by the "Park Home" category; other buildings use the description
            // of the country code whose enum value matches.
            if (buildingType.Equals(SurveyEnums.BuildingType.ParkHome))
                countrySearch = "Park Home";
            else
                countrySearch = SurveyPickers.CountryCodes.Where(b => b.EnumValue.Equals(country)).FirstOrDefault()?.Description;
            // Keeps only active ages whose category contains the search text.
            AgeList = SurveyPickers.PropertyAges.Where(b => b.Category.Contains(countrySearch) && b.Active).ToList();
        }


        private void PopulatePickers()
        {
            PickerController.SetupPicker(PkrPropertyAge, AgeList, CurrentExtension.PropAge);
            PickerController.SetupPicker(PkrRoofRoomAge, AgeList, CurrentExtension.RoofAge);

            SwtHasRoofRoom.IsToggled = CurrentExtension.RoofRoom;
            // Storeys is counted from one and the picker index from zero: two storeys select index
            // 1.
            PkrStoreys.SelectedIndex = CurrentExtension.Storeys - 1;
        }

        private void SetupParkHome(bool isParkHome)
        {
            if (!isParkHome) return;
            PkrStoreys.SelectedIndex = 0;
            PkrStoreys.IsEnabled = false;
            SwtHasRoofRoom.IsToggled = false;
            SwtHasRoofRoom.IsEnabled = false;
        }

        private void SwtHasRoofRoom_OnToggled(object sender, ToggledEventArgs e)
        {
            // While this entry is pending, ValidateScreen returns at once; it is called directly
            // after the entry is removed.
            Actions.AddAction(nameof(SwtHasRoofRoom_OnToggled));
            PkrRoofRoomAge.IsEnabled = SwtHasRoofRoom.IsToggled;
            CurrentExtension.RoofRoom = SwtHasRoofRoom.IsToggled;
            // Turning the roof room on when its insulation is still 0 gives it the value 4.
            if(CurrentExtension.RoofRoom && CurrentExtension.RoofRoom_Insulation.Equals(0)) CurrentExtension.RoofRoom_Insulation = 4;
            Actions.RemoveAction(nameof(SwtHasRoofRoom_OnToggled));
            ValidateScreen();
        }

        private void PkrPropertyAge_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrPropertyAge_OnSelectedIndexChanged));
            CurrentExtension.PropAge = PickerController.GetSelectedEnumValue(PkrPropertyAge, AgeList);
            Actions.RemoveAction(nameof(PkrPropertyAge_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void PkrRoofRoomAge_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrRoofRoomAge_OnSelectedIndexChanged));
            CurrentExtension.RoofAge = PickerController.GetSelectedEnumValue(PkrRoofRoomAge, AgeList);
            Actions.RemoveAction(nameof(PkrRoofRoomAge_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void PkrStoreys_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(PkrStoreys_OnSelectedIndexChanged));
            // Rows are always rebuilt from scratch, so event handlers from earlier rows do not
            // pile up on the new ones.
            StkStoreys.Children.Clear();
            if (PkrStoreys.SelectedIndex != -1)
            {
                // Resizes the extension's storey data to the chosen count before the rows read
                // Storey[i].
                SurveyFunctions.UpdateStoreys(CurrentExtension, PkrStoreys.SelectedIndex + 1);
                var i = PkrStoreys.SelectedIndex + 1;
                // Counts down: for index 1, i is 1 and then 0, so the highest storey's row is
                // added first.
                while (i-- > 0)
                {
                    var rdSapDimensionsRow = new RdSubDimensionsRow(CurrentExtension.Storey[i], (SurveyEnums.PropertyType)CurrentDwellingMenu.CurrentDwelling.General.PropertyType2);
                    rdSapDimensionsRow.AreaUpdated += EntryTotalArea_Unfocused;
                    StkStoreys.Children.Add(rdSapDimensionsRow);
                }
            }

            foreach (var child in StkStoreys.Children)
            {
                // Only RdSubDimensionsRow children have the four entries to wire up.
                if (child.GetType() != typeof(RdSubDimensionsRow)) continue;
                var row = (RdSubDimensionsRow)child;
                row.AreaEntry.Unfocused += ValidateScreen;
                row.PerimeterEntry.Unfocused += ValidateScreen;
                row.HeightEntry.Unfocused += ValidateScreen;
                row.PartyWallEntry.Unfocused += ValidateScreen;
            }
            Actions.RemoveAction(nameof(PkrStoreys_OnSelectedIndexChanged));
            ValidateScreen();
        }

        private void RARFloorAreaCalc()
        {
            // Runs only for survey type 3, and sums the storeys of every extension in the survey,
            // not just this one: storeys of 50 and 40 plus an extension storey of 12 give 102.
            if (CurrentSurvey.Info.SurveyType == 3)
            {
                decimal areaSum = 0.0m;
                foreach (var myExtension in CurrentSurvey.Extensions)
                {
                    foreach (var myStorey in myExtension.Storey)
                    {
                        areaSum = areaSum + Convert.ToDecimal(myStorey.Area);
                    }
                }
                CurrentSurvey.RetrofitData.Ventilation.TotalFloorArea = areaSum;
            }
        }

        /// <summary>
        /// The optional parameters let this method serve directly as an Unfocused handler for the
        /// row entries.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (!Visible) return;
            if (Actions.ActionsList.Count > 0) return;
            // Without a validation controller there is nothing to validate or show.
            if (CurrentDwellingMenu?.ValidationController == null) return;
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Age);
            CurrentDwellingMenu?.UpdateUI();
            Title = CurrentExtension.Identifier;
            // Shows this extension's dimension-part results in ValidationDims on this page.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationParents.DimParts, CurrentExtension.Identifier, ValidationDims, this);
        }
    }
}
