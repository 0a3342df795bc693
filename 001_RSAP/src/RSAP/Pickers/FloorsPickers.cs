using System.Collections.Generic;

namespace RSAP.Pickers
{
    /// <summary>
    /// UI picker values for Floor data entried.
    /// </summary>
    public class FloorsPickers
    {
        #region - Floors Pickers

        #region - Lowest Floor Heat Loss Code

        public static List<PickerObjectItem> LowestFloorTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "FloorHeatLoss ParkHome", EnumValue = (int)LowestFloorTypeHeatLossCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Ground Floor", Category = "FloorHeatLoss ParkHome", EnumValue = (int)LowestFloorTypeHeatLossCode.GroundFloor });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Ground Floor", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.GroundFloor, SchemaValue = "7" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Above Partially/Intermittently Heated Space", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.AbovePartiallyIntermittentlyHeated, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Above Unheated Space", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.AboveUnheatedSpace, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "To External Air", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.ToExternalAir, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Same Dwelling Below", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.SameDwellingBelow, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Another Dwelling Below", Category = "FloorHeatLoss", EnumValue = (int)LowestFloorTypeHeatLossCode.AnotherDwellingBelow, SchemaValue = "6" });

                return pickerTypes;
            }
        }
        #endregion

        #region - Floor Construction Code

        public static List<PickerObjectItem> FloorConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Construction ParkHome", EnumValue = (int)FloorConstructionTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Suspended timber", Category = "Floor Construction ParkHome", EnumValue = (int)FloorConstructionTypes.Suspendedtimber });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.Unknown, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Solid", Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.Solid, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Suspended timber", Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.Suspendedtimber, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Suspended, not timber", Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.SuspendedNotTimber, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not Applicable", Active = false, Category = "Floor Construction", EnumValue = (int)FloorConstructionTypes.NA });

                return pickerTypes;
            }
        }

        #endregion

        #region - Floor Insulation Code

        public static List<PickerObjectItem> FloorInsulationCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Insulation", EnumValue = (int)FloorInsulationTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Insulation", EnumValue = (int)FloorInsulationTypes.Unknown, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "As-built", Category = "Floor Insulation", EnumValue = (int)FloorInsulationTypes.Asbuilt, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Retro-fitted", Category = "Floor Insulation", EnumValue = (int)FloorInsulationTypes.Retrofitted, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not Applicable", Active = false, Category = "Floor Insulation", EnumValue = (int)FloorInsulationTypes.NA });

                return pickerTypes;
            }

        }

        #endregion

        #region - Floor Insulation Thickness Code

        public static List<PickerObjectItem> FloorInsulationThicknessCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.Unknown, SchemaValue = "NI" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "50mm", Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.Thickness50mm, SchemaValue = "50mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "100mm", Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.Thickness100mm, SchemaValue = "100mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "150mm", Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.Thickness150mm, SchemaValue = "150mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "U-Value Known", Active = false, Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.UValueKnown });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not applicable", Active = false, Category = "Floor Insulation Thickness", EnumValue = (int)FloorInsulationThicknessTypes.NA });

                return pickerTypes;
            }

        }
        #endregion

        #endregion
    }
}
