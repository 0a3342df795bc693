namespace RSAP.MyEnums
{
    public class SubHeatingEnum
    {
        /// <summary>
        /// The heating sub page's product types (Heating_Class.SecondaryType, same codes as the PCDF heating type picker).
        /// </summary>
        public enum SubHeatType
        {
            SerialBoiler = 0,
            CHPBoiler = 1,
            SolidBoiler = 2,
            GroundAirHeatPump = 4,
            WarmAirSystem = 9,
            SourceAirHeatPump = 13
        }
    }
}
