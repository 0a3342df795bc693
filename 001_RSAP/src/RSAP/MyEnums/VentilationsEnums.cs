/*
 * Codes for ventilation system and ventilation types.
 */
namespace RSAP.MyEnums
{
    public class VentilationsEnums
    {
        public enum VentilationSystemType { Extract = 1, Balance = 2 }
        /// <summary>
        /// None is declared last but carries 0, so an unset field of this type reads as None.
        /// </summary>
        public enum VentilationType { Air_bricks =1 , Floor_vents = 2, Windows_with_trickle_vents =3 , Isolated_vent_fan_in_wet_rooms =4 , Isolated_vent_fan_in_kitchen = 5 , Mechanical_ventilation_Supply_PIV =6 , Mechanical_ventilation_Extract_MEV = 7 , Mechanical_ventilation_Supply_and_extract_MVHR = 8, None = 0 }
    }
}
