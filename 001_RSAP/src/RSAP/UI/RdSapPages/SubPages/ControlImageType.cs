/*
 * For one heating controls code, which of the controls, TRV and room thermostat photos the heating
 * page asks for.
 */
namespace RSAP.UI.RdSapPages.SubPages
{
    public class ControlImageType
    {
        public int Id { get; set; }
        public bool ControlShow { get; set; }
        public bool TrvShow { get; set; }
        public bool ThermostatShow { get; set; }
    }
}
