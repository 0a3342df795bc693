/*
 * Provides the ventilation type pick list, rebuilt on each read, with a Strings.PleaseSelect
 * placeholder at EnumValue 0 and no SchemaValue.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class VentilationsPickers
    {
        public static List<PickerObjectItem> VentilationSystemTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Ventilation Type", EnumValue = 0 });
                // SchemaValue runs opposite to EnumValue here: Extract is EnumValue 1 but
                // SchemaValue "2", and Balance is EnumValue 2 but SchemaValue "1".
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Extract", Category = "Ventilation Type", EnumValue = 1, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Balance", Category = "Ventilation Type", EnumValue = 2, SchemaValue = "1" });
                return Pickers;
            }
        }
    }
}
