namespace RSAP.MyEnums.PCDF
{
    /// <summary>
    /// PCDF product type of a heating system (Heating_Class.SecondaryType), as the PCDF heating type picker codes it.
    /// </summary>
    public enum PcdfSecondary
    {
        Boiler = 0,
        CHP = 1,
        Solid_fuel = 2,
        Biomass = 3,
        Heat_pump_heating = 4,
        Warm_air_heating_systems = 9,
        Dual_fuel_heat_pumps = 13
    }

    /// <summary>
    /// PCDF table group of a heating system (Heating_Class.PrimaryType).
    /// </summary>
    public enum PcdfPrimary
    {
        Space_heating = 1,
        Heat_Pump = 2,
        CHP = 3,
        Warm_Air = 4
    }
}
