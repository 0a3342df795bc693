/*
 * Supplies the dimension-type picker list, which is built anew on each read with a placeholder
 * first.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class DimensionsPickers
    {
        public static List<PickerObjectItem> DimensionTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // The placeholder sets no SchemaValue. The two real entries map in reverse:
                // External has EnumValue 1 but SchemaValue "2", and Internal has the opposite.
                items.Add(new PickerObjectItem { IndexValue=0,Description=Strings.PleaseSelect,Category = "Dim Type",EnumValue=0});
                items.Add(new PickerObjectItem { IndexValue=1,Description="External",Category = "Dim Type",EnumValue=1,SchemaValue="2" });
                items.Add(new PickerObjectItem { IndexValue=2,Description="Internal",Category="Dim Type",EnumValue=2,SchemaValue="1" });
                return items;
            }
        }
    }
}
