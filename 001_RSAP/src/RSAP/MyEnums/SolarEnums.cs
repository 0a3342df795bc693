/*
 * Holds the solar hot water codes nested in SolarEnums: shower kinds, collector types and pump
 * power. Each starts at 1, so 0 names no member.
 */
namespace RSAP.MyEnums
{
    public class SolarEnums
    {
        public SolarEnums() { }

        public enum ShowerType
        {
            Non_Electric = 1,
            Electric_Only = 2,
            Both = 3,
            No_Shower = 4
        }

        public enum SolarCollectorType
        {
            Unglazed = 1,
            Flat_Panel = 2,
            Evacuated_Tube = 3
        }

        public enum SolarWaterPumpType
        {
            Unknown = 1,
            Electrically_Powered = 2,
            PV_powered = 3
        }
    }
}
