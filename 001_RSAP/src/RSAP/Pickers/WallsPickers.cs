using System.Collections.Generic;

namespace RSAP.Pickers
{
    /// <summary>
    /// UI Pickers for Walls data entry
    /// </summary>
    public class WallsPickers
    {
        #region - Wall Construction Code

        public static List<PickerObjectItem> WallConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Park Home Wall", Category = "Wall Construction ParkHome", EnumValue = (int)WallConstructionCodeTypes.ParkHome, SchemaValue = "10" });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Granite or whinstone", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.GraniteOrWhinstone, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Sandstone", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.Sandstone, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Solid brick", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.SolidBrick, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Cavity", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.Cavity, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Timber frame", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.TimberFrame, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "System built", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.SystemBuilt, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Cob wall", Category = "Wall Construction", EnumValue = (int)WallConstructionCodeTypes.Cobwall, SchemaValue = "9" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Wall Insulation Code

        public static List<PickerObjectItem> WallInsulationCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Insulation", EnumValue = (int)WallInsulationCodeTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Filled cavity", Category = "Wall Insulation cavity", EnumValue = (int)WallInsulationCodeTypes.FilledCavity, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Filled cavity + external", Category = "Wall Insulation cavity", EnumValue = (int)WallInsulationCodeTypes.FilledCavityExternal, SchemaValue = "6" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Filled cavity + internal", Category = "Wall Insulation cavity", EnumValue = (int)WallInsulationCodeTypes.FilledCavityInternal, SchemaValue = "7" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unfilled cavity + external", Active = false, Category = "Wall Insulation cavity", EnumValue = (int)WallInsulationCodeTypes.UnfilledCavityExternal });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Unfilled cavity + internal", Active = false, Category = "Wall Insulation cavity", EnumValue = (int)WallInsulationCodeTypes.UnfilledCavityInternal });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "External", Category = "Wall Insulation", EnumValue = (int)WallInsulationCodeTypes.SolidExternal, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Internal", Category = "Wall Insulation", EnumValue = (int)WallInsulationCodeTypes.SolidInternal, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "As built", Category = "Wall Insulation", EnumValue = (int)WallInsulationCodeTypes.AsBuilt, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "Unknown", Category = "Wall Insulation", EnumValue = (int)WallInsulationCodeTypes.Unknown, SchemaValue = "5" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Wall Insulation Thickness

        public static List<PickerObjectItem> WallInsulationThicknessCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Unknown", Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.Unknown, SchemaValue = "NI" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "50mm", Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.Thickness50mm, SchemaValue = "50mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "100mm", Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.Thickness100mm, SchemaValue = "100mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "150mm", Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.Thickness150mm, SchemaValue = "150mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "200mm", Category = "Wall Insulation Thickness", EnumValue = (int)WallInsulationThicknessCodeTypes.Thickness200mm, SchemaValue = "200mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Not Applicable", Active = false, Category = "Disabled", EnumValue = (int)WallInsulationThicknessCodeTypes.PleaseSelect });

                return pickerTypes;
            }
        }

        #endregion

        #region - Party Wall Construction Code

        public static List<PickerObjectItem> PartyWallConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Solid Masonry, Timber Frame or System Built", Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.ONE, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Masonry Cavity Filled", Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.TWO, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Masonry Cavity Unfilled", Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.THREE, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Not Applicable", Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.NA, SchemaValue = "NA" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unable to Determine", Category = "Party Wall Construction", EnumValue = (int)PartyWallConstructionCodeTypes.UnabletoDetermine, SchemaValue = "0" });

                return pickerTypes;
            }
        }

        #endregion

    }
}
