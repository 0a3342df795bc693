/*
 * Codes for conservatory type and height.
 */
namespace RSAP.MyEnums
{
    public class ConservatoryEnums
    {
        public enum Conservatory_Type { No_conservatory = 1 , Separated_unheated_conservatory=2, Separated_heated_conservatory = 3, Not_separated = 4 }
        /// <summary>
        /// Each step adds half a storey, so storeys equal (code + 1) / 2; for example, code 4 gives
        /// 2.5 storeys.
        /// </summary>
        public enum RoomHeightCode { _1_storey = 1, _One_and_Half_storeys = 2, _2_storeys = 3, _2_and_Half__storey = 4, _3_storeys = 5 }
    }

}
