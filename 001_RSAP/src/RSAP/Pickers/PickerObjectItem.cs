/*
 * Carries one picker entry's IndexValue, Description, Category, EnumValue and SchemaValue, with
 * Active starting true.
 */
namespace RSAP.Pickers
{
    public class PickerObjectItem
    {
        public int IndexValue { get; set;}
        public string Description { get; set; }
        public string Category { get; set; }
        public int EnumValue { get; set; }
        public bool Active { get; set; } = true;
        public string SchemaValue { get; set; } = "";

    }
}
