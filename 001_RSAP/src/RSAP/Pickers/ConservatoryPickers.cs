/*
 * Supplies the fixed option lists for the conservatory type and room height pickers. Each static
 * getter builds a new List<PickerObjectItem> on every read, so a caller can change the list it
 * gets without affecting later reads. In each item, IndexValue, EnumValue and SchemaValue are set
 * by hand and do not always follow one another.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class ConservatoryPickers
    {
        public static List<PickerObjectItem> Conservatory_Types
        {
            get
            {
                // The placeholder and "No conservatory" both carry IndexValue 0, so only EnumValue
                // (0 and 1) and SchemaValue tell them apart. "Not Separated" sits at IndexValue 1
                // but carries EnumValue 4, so position in the list is not the code.
                List<PickerObjectItem> items = new List<PickerObjectItem>
                {
                    new PickerObjectItem { IndexValue = 0, Description = "Please Select", Category = "Conservatory Type", EnumValue = 0,SchemaValue ="0"},
                    new PickerObjectItem { IndexValue=0,Description= "No conservatory",Category = "Conservatory Type",EnumValue=1,SchemaValue="1" },
                    new PickerObjectItem { IndexValue=1,Description="Not Separated", Category = "Conservatory Type",EnumValue = 4 ,SchemaValue="4"},
                    new PickerObjectItem { IndexValue=2, Description="Separated Unheated Conservatory",Category = "Conservatory Type", EnumValue=2,SchemaValue="2"},
                    new PickerObjectItem { IndexValue=3,Description="Separated Heated Conservatory",Category="Conservatory Type",EnumValue=3, SchemaValue="3" }
                };
                return items;
            }
        }


        public static List<PickerObjectItem> RoomHeightCodes
        {
            get
            {
                // SchemaValue here is the storey count written as text, while EnumValue runs 1 to
                // 5: "1.5 storeys" has EnumValue 2 and SchemaValue "1.5". No placeholder comes
                // first, so IndexValue 0 is a real choice.
                List<PickerObjectItem> items = new List<PickerObjectItem>
                {
                    new PickerObjectItem { IndexValue=0,Description="1 storey",Category = "Room Height Code Type",EnumValue=1,SchemaValue="1" },
                    new PickerObjectItem { IndexValue=1,Description="1.5 storeys",Category = "Room Height Code Type",EnumValue=2, SchemaValue="1.5"},
                    new PickerObjectItem { IndexValue=2,Description="2 storeys",Category="Room Height Code Type",EnumValue=3,SchemaValue="2" },
                    new PickerObjectItem { IndexValue=3,Description="2.5 storeys",Category="Room Height Code Type",EnumValue=4, SchemaValue="2.5"},
                    new PickerObjectItem { IndexValue = 4,Description="3 storeys",Category="Room Height Code Type",EnumValue=5,SchemaValue="3" },
                };
                return items;
            }
        }


    }
}
