/*
 * A navigation menu entry that shows a header label, three images and an expand arrow, coloured by
 * its nesting level from the shared MyThemes singleton. Setting MyLevel restyles the entry at
 * once. While the entry has a parent it also restyles each time the theme raises ThemeUpdated.
 * ValidStatus swaps the third image for a coloured marker on the main thread, UpdateSelected
 * highlights only level-three entries, and taps are passed on through ButtonClicked with the entry
 * itself as the argument.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.Classes;

namespace RSAP.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuItem : ContentView
    {
        /// <summary>
        /// Kept in MyActionType for code that handles ButtonClicked; nothing in this control reads
        /// it.
        /// </summary>
        public enum ActionType
        {
            TopGeneral,
            GenNews,
            GenList,
            GenNew,
            GenImport,
            GenSettings,
            GenAbout,
            TopDwelling,
            TopRdSapSurvey,
            RsapPropertyDetails,
            RsapAgeDimensions,
            RsapFloor,
            RsapWalls,
            RsapRoof,
            RsapDoor,
            RsapRenewable,
            RsapHeating,
            RsapWater,
            RsapSpecial,
            RsapAddenda,
            PhotoCollection,
			TopOccupancy,
			OaGeneral,
			OaHeating,
			OaAppliances,
			OaBilling,
			OaImprovements,
			TopGdip,
			TopGd,
			RdSapReview,
			OccuReview,
            RsapFloorPlans,
            Dashboard,
            PlanupFloorPlans,
            RsapNotes,
            RCRHeader,
            RCRMain,
            RsapSupportingDocuments,
            RCRReview,
            RARReview,
            LRAHeader,
            LRAMain,
            LRAStoredColdWater,
            LRAStoredHotWater,
            LRAOutletTemps,
            LRAShowers,
            LRAOtherSystems,
            LRAAdviceAndSignatures,
            LRAReview,
            TopRCR,
            TopLRA
        }

        /// <summary>
        /// Chooses which set of theme colours and font UpdateTheme applies. Level3 also hides the
        /// expand image, and it is the only level that UpdateSelected reacts to.
        /// </summary>
        public enum Level
        {
            Level1,
            Level2,
            Level3
        }

        public enum ValidationFlag
        {
            Red,
            Amber,
            Green
        }

        public string MyHeaderLabel {
            get { return LblHeader.Text; }
            set { LblHeader.Text = value; }
        }
        /// <summary>
        /// The setter restyles even when the value has not changed, so assigning the same level
        /// again re-applies the current theme.
        /// </summary>
        public Level MyLevel
        {
            get { return _myLevel; }
            set
            {
                _myLevel = value;
                UpdateTheme();
            }
        }
        public ImageSource MyImage1Source {
            set { ImgImage1.Source = value; }
        }
        public ImageSource MyImage2Source {
            set { ImgImage2.Source = value; }
        }
        public ImageSource MyImage3Source {
            set { ImgImage3.Source = value; }
        }
        public ImageSource MyExpandSource {
            set { ImgExpand.Source = value; }
        }
        public ActionType MyActionType { get; set; }

        /// <summary>
        /// The change is queued on the main thread because it touches views, so callers may run on
        /// any thread. The remembered flag starts as Green, so a first call with Green changes
        /// nothing.
        /// </summary>
        public void ValidStatus(ValidationFlag validFlag)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (currentValidationFlag == validFlag)
                {
                    return;
                }

                // The width is set again before each image swap, so the marker stays 24 units wide
                // whichever image is loaded.
                ImgImage3.WidthRequest = 24;

                switch (validFlag)
                {
                    case ValidationFlag.Red:
                        // The string becomes an ImageSource through its implicit conversion from a
                        // file path.
                        MyImage3Source = "Images/Dwelling_Red.png";
                        break;
                    case ValidationFlag.Amber:
                        MyImage3Source = "Images/Dwelling_Orange.png";
                        break;
                    case ValidationFlag.Green:
                        MyImage3Source = "Images/Dwelling_Green.png";
                        break;
                    default:
                        break;
                }

                currentValidationFlag = validFlag;
            });
        }

        readonly RSAP.Classes.MyThemes MyTheme = RSAP.Classes.MyThemes.Instance;
        private ValidationFlag currentValidationFlag = ValidationFlag.Green;

        public MenuItem()
        {
            InitializeComponent();
            ImgImage3.WidthRequest = 24;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The handler is removed first, so repeated parent changes never stack duplicate
            // subscriptions. It is added back only while attached, so a detached entry stops
            // following theme changes.
            MyTheme.ThemeUpdated -= new MyThemes.UpdateTheme(UpdateTheme);
            if (Parent != null)
            {
                MyTheme.ThemeUpdated += new MyThemes.UpdateTheme(UpdateTheme);
            }
        }

        private void BtnButton_OnClicked(object sender, EventArgs e)
        {
            ButtonClicked(this);
        }


        private void UpdateTheme()
        {
            // The dynamic resource on TextColor is dropped so the explicit colour set below is not
            // replaced by the resource value.
            LblHeader.RemoveDynamicResource(Label.TextColorProperty);
            switch (_myLevel)
            {
                case Level.Level1:
                    BoxBackground.BackgroundColor = MyTheme.NavBackgroundL1;
                    LblHeader.TextColor = MyTheme.NavTextL1;
                    LblHeader.FontAttributes = MyTheme.NavFontStyleL1;
                    break;
                case Level.Level2:
                    BoxBackground.BackgroundColor = MyTheme.NavBackgroundL2;
                    LblHeader.TextColor = MyTheme.NavTextL2;
                    LblHeader.FontAttributes = MyTheme.NavFontStyleL2;
                    break;
                case Level.Level3:
                    BoxBackground.BackgroundColor = MyTheme.NavBackgroundL3;
                    LblHeader.TextColor = MyTheme.NavTextL3;
                    LblHeader.FontAttributes = MyTheme.NavFontStyleL3;
                    // No other level makes the expand image visible again, so moving an entry from
                    // Level3 to another level leaves it hidden.
                    ImgExpand.IsVisible = false;
                    break;
                default:
                    break;
            }
        }

        public void UpdateSelected(bool selected)
        {
            // Level1 and Level2 entries keep their theme styling and ignore selection.
            if (MyLevel != Level.Level3) return;

            // Deselecting sets the plain Level3 colours and font back, the same values UpdateTheme
            // uses for this level.
            BoxBackground.BackgroundColor = selected ? MyTheme.NavBackgroundL3Selected : MyTheme.NavBackgroundL3;
            LblHeader.TextColor = selected ? MyTheme.NavTextL3Selected : MyTheme.NavTextL3;
            LblHeader.FontAttributes = selected ? MyTheme.NavFontStyleSelected : MyTheme.NavFontStyleL3;
        }
        private Level _myLevel;

        public event MenuItemClicked ButtonClicked;
    }
}
