/*
 * Exposes the general Legionella questions of the current survey as bindable int properties backed
 * by the General section, LegionellaData and its HotWaterStorage part. SelectionChanged turns each
 * picker choice into a stored value, mostly through PickerController, while the cistern count uses
 * the picker's raw index. The OnPropertyChanged override adds side effects before the normal
 * notification: a change to the cistern count grows or shrinks ColdWaterCisterns to match, and
 * changes to the count or to the listed presence questions refresh the dwelling menu items.
 */
using System.Runtime.CompilerServices;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using System.Linq;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAGeneralViewModel : LRAViewModelBase
    {
        /// <summary>
        /// Writes General.PropertyType1 of the survey rather than LegionellaData, so the value is
        /// shared with anything else that reads the survey's general property type.
        /// </summary>
        public int PropertyType
        {
            get => CurrentSurvey.General.PropertyType1;
            set
            {
                CurrentSurvey.General.PropertyType1 = value;

                OnPropertyChanged();
            }
        }

        public int SubPropertyType
        {
            get => CurrentSurvey.General.PropertyType2;
            set
            {
                CurrentSurvey.General.PropertyType2 = value;

                OnPropertyChanged();
            }
        }

        public int SusceptiblePerson
        {
            get => CurrentSurvey.LegionellaData.PeopleSusceptible;
            set
            {
                CurrentSurvey.LegionellaData.PeopleSusceptible = value;

                OnPropertyChanged();
            }
        }

        public int ColdWaterSystem
        {
            get => CurrentSurvey.LegionellaData.ColdWaterSystem;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterSystem = value;

                OnPropertyChanged();
            }
        }

        public int HotWaterSystem
        {
            get => CurrentSurvey.LegionellaData.HotWaterSystem;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterSystem = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by HotWaterStorage.IsTempOver60; a change here does not refresh the menu, unlike
        /// CylinderCalorifier.
        /// </summary>
        public int SixtyDegrees
        {
            get => CurrentSurvey.LegionellaData.HotWaterStorage.IsTempOver60;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterStorage.IsTempOver60 = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by HotWaterStorage.HasStorage; a change refreshes the dwelling menu items through
        /// OnPropertyChanged.
        /// </summary>
        public int CylinderCalorifier
        {
            get => CurrentSurvey.LegionellaData.HotWaterStorage.HasStorage;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterStorage.HasStorage = value;

                OnPropertyChanged();
            }
        }

        public int Showers
        {
            get => CurrentSurvey.LegionellaData.HasShowers;
            set
            {
                CurrentSurvey.LegionellaData.HasShowers = value;

                OnPropertyChanged();
            }
        }

        public int LittleUsed
        {
            get => CurrentSurvey.LegionellaData.HasLittleUsedOutlets;
            set
            {
                CurrentSurvey.LegionellaData.HasLittleUsedOutlets = value;

                OnPropertyChanged();
            }
        }

        public int DeadLegs
        {
            get => CurrentSurvey.LegionellaData.HasDeadLegs;
            set
            {
                CurrentSurvey.LegionellaData.HasDeadLegs = value;

                OnPropertyChanged();
            }
        }

        public int OutsideTaps
        {
            get => CurrentSurvey.LegionellaData.HasOutsideTaps;
            set
            {
                CurrentSurvey.LegionellaData.HasOutsideTaps = value;

                OnPropertyChanged();
            }
        }

        public int Whirlpools
        {
            get => CurrentSurvey.LegionellaData.HasWhirlpool;
            set
            {
                CurrentSurvey.LegionellaData.HasWhirlpool = value;

                OnPropertyChanged();
            }
        }

        public int WaterFeatures
        {
            get => CurrentSurvey.LegionellaData.HasWaterFeature;
            set
            {
                CurrentSurvey.LegionellaData.HasWaterFeature = value;

                OnPropertyChanged();
            }
        }

        public int AC
        {
            get => CurrentSurvey.LegionellaData.HasAC;
            set
            {
                CurrentSurvey.LegionellaData.HasAC = value;

                OnPropertyChanged();
            }
        }

        public int Humidifiers
        {
            get => CurrentSurvey.LegionellaData.HasSprays;
            set
            {
                CurrentSurvey.LegionellaData.HasSprays = value;

                OnPropertyChanged();
            }
        }

        public int SwimmingPools
        {
            get => CurrentSurvey.LegionellaData.HasPool;
            set
            {
                CurrentSurvey.LegionellaData.HasPool = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter's OnPropertyChanged call resizes ColdWaterCisterns to this count before
        /// listeners are notified.
        /// </summary>
        public int NumberOfCisterns
        {
            get => CurrentSurvey.LegionellaData.NumberOfCisterns;
            set
            {
                CurrentSurvey.LegionellaData.NumberOfCisterns = value;
                OnPropertyChanged();
            }
        }

        public LRAGeneralViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        public override void SelectionChanged(object? sender, string? dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                case nameof(PropertyType):
                    PropertyType = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.PropertyType);
                    break;
                case nameof(SubPropertyType):
                    SubPropertyType = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.SubPropertyType);
                    break;
                case nameof(SusceptiblePerson):
                    SusceptiblePerson = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.SusceptiblePerson);
                    break;
                case nameof(ColdWaterSystem):
                    ColdWaterSystem = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.ColdWaterSystem);
                    break;
                case nameof(HotWaterSystem):
                    HotWaterSystem = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.HotWaterSystem);
                    break;
                case nameof(NumberOfCisterns):
                    // The count is the picker's position and not an enum value, e.g. index 2 gives
                    // 2 cisterns, so the picker items must be listed in count order from zero.
                    NumberOfCisterns = pickerBase.SelectedIndex;
                    break;
                case nameof(SixtyDegrees):
                    SixtyDegrees = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.SixtyDegrees);
                    break;
                case nameof(CylinderCalorifier):
                    CylinderCalorifier = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.CylinderCalorifier);
                    break;
                case nameof(Showers):
                    Showers = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.Showers);
                    break;
                case nameof(LittleUsed):
                    LittleUsed = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.LittleUsed);
                    break;
                case nameof(DeadLegs):
                    DeadLegs = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.DeadLegs);
                    break;
                case nameof(OutsideTaps):
                    OutsideTaps = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.OutsideTaps);
                    break;
                case nameof(Whirlpools):
                    Whirlpools = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.Whirlpools);
                    break;
                case nameof(WaterFeatures):
                    WaterFeatures = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.WaterFeatures);
                    break;
                case nameof(AC):
                    AC = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.AC);
                    break;
                case nameof(Humidifiers):
                    Humidifiers = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.Humidifiers);
                    break;
                case nameof(SwimmingPools):
                    SwimmingPools = PickerController.GetSelectedEnumValue(pickerBase, LegionellaPickers.SwimmingPools);
                    break;
            }
        }
        /// <summary>
        /// Runs for every property change raised by this view model; the side effects come first
        /// and base.OnPropertyChanged last, so listeners see the already resized cistern list.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            switch (propertyName)
            {
                case nameof(NumberOfCisterns):

                    // Grows the list by appending default cisterns only when i equals the current
                    // Count. For example, with Count 1 and NumberOfCisterns 3: i=0 adds nothing,
                    // i=1 adds one (Count 2), and i=2 adds one (Count 3).
                    if (NumberOfCisterns > CurrentSurvey.LegionellaData.ColdWaterCisterns.Count)
                    {

                        for (int i = 0; i < NumberOfCisterns; i++)
                        {
                            if (CurrentSurvey.LegionellaData.ColdWaterCisterns.Count == i)
                            {
                                CurrentSurvey.LegionellaData.ColdWaterCisterns.Add(new Survey_Class.LegionellaColdWaterCisternClass());
                            }
                        }
                    }



                    // Shrinks the list from the end, removing index i-1 while i exceeds the count,
                    // so the first cisterns keep their answers. For example, with Count 4 and
                    // NumberOfCisterns 2, indexes 3 and 2 are removed; any negative count removes
                    // every cistern.
                    if (NumberOfCisterns < CurrentSurvey.LegionellaData.ColdWaterCisterns.Count)
                    {
                        for (int i = CurrentSurvey.LegionellaData.ColdWaterCisterns.Count; i > 0; i--)
                        {
                            if (NumberOfCisterns < i)
                            {
                                CurrentSurvey.LegionellaData.ColdWaterCisterns.RemoveAt(i - 1);
                            }
                        }

                    }

                    // Refreshes the menu after the resize, so the refreshed items see the new
                    // cistern count.
                    CurrentDwellingMenu?.RefreshMenuItems();
                    break;
                // These presence questions refresh the menu items; the other properties only raise
                // the ordinary notification.
                case nameof(CylinderCalorifier):
                case nameof(Showers):
                case nameof(LittleUsed):
                case nameof(DeadLegs):
                case nameof(OutsideTaps):
                case nameof(Whirlpools):
                case nameof(WaterFeatures):
                case nameof(AC):
                case nameof(Humidifiers):
                case nameof(SwimmingPools):
                    CurrentDwellingMenu?.RefreshMenuItems();
                    break;
            }
    
            // Called for every property name, including those handled above, so bindings are
            // always notified.
            base.OnPropertyChanged(propertyName);

        }
    }
}
