namespace RSAP.MyEnums
{
    public class PropertyTypeEnums
    {
        public PropertyTypeEnums() { }

        /// <summary>
        /// General_Class.PropertyType1 codes.
        /// </summary>
        public enum PropertyType1
        {
            House = 1,
            Bungalow = 2,
            Flat = 3,
            Maisonette = 4,
            Park_home = 5
        }
    }
}
