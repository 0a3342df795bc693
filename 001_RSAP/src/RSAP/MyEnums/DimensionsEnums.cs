/*
 * Codes for whether dimensions were measured externally or internally; 0 is not a member.
 */
namespace RSAP.MyEnums
{
    public class DimensionsEnums
    {
        public enum DimensionType { External=1 , Internal=2 }
    }
}
