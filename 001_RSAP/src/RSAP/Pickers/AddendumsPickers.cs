/*
 * Supplies two fixed lists of addendum options as PickerObjectItem rows. Each static property
 * getter builds a fresh list, so every read returns a new list that a caller may alter without
 * affecting later reads. Neither list has a placeholder row or sets a SchemaValue. Each entry is
 * identified by its Description, a Category string shared by its whole list, and paired index and
 * enum numbers.
 */
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class AddendumsPickers
    {
        /// <summary>
        /// Nine entries in fixed order. IndexValue is the zero-based position and EnumValue is
        /// always one higher, so the swimming pool row sits at IndexValue 3 with EnumValue 4. No
        /// row sets a SchemaValue.
        /// </summary>
        public static List<PickerObjectItem> AddendumCodes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "Wall type does not correspond to options available in RdSAP", Category = "Addendum Code", EnumValue = 1 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Room heater specified for water heating instead of a range cooker", Category = "Addendum Code", EnumValue = 2 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Space heating from individual system and water heating from community system", Category = "Addendum Code", EnumValue = 3 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Dwelling has a swimming pool", Category = "Addendum Code", EnumValue = 4 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Dwelling has micro-CHP", Category = "Addendum Code", EnumValue = 5 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "Storage heater or dual immersion, and single electric meter", Category = "Addendum Code", EnumValue = 6 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 6, Description = "Heating controlled by TRVs only", Category = "Addendum Code", EnumValue = 7 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 7, Description = "PVs or wind turbine present on the property (England, Wales or Scotland)", Category = "Addendum Code", EnumValue = 8 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 8, Description = "Two main heating systems and heating system upgrade is recommended", Category = "Addendum Code", EnumValue = 9 });
                return Pickers;
            }
        }

        /// <summary>
        /// Second addendum list with its own Category text, so rows from the two lists can be told
        /// apart by Category even though both reuse EnumValue 1 onward. Six entries have EnumValue
        /// 1 to 6 with IndexValue one lower, for example narrow cavities at IndexValue 5 and
        /// EnumValue 6.
        /// </summary>
        public static List<PickerObjectItem> AddendumCodes2
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "Cavity Filled Recommended", Category = "Addendum Code2", EnumValue = 1 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Stone Walls Recommended", Category = "Addendum Code2", EnumValue = 2 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "System Build Recommended", Category = "Addendum Code2", EnumValue = 3 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Access Issues Recommended", Category = "Addendum Code2", EnumValue = 4 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "High Exposure Recommended", Category = "Addendum Code2", EnumValue = 5 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "Narrow Cavities Recommended", Category = "Addendum Code2", EnumValue = 6 });
                return Pickers;
            }
        }
    }
}
