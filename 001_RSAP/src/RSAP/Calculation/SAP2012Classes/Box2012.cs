/*
 * The whole SAP 2012 worksheet of one calculation, one property per section, each created with
 * the container so a reader never meets a null section. Calc2012.Calculation holds it.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Box2012
    {
        public override string ToString()
        {
            return ("SAP 2012 worksheet");
        }

        public Dimensions2012 Dimensions { get; set; } = new Dimensions2012();
        public Ventilation2012 Ventilation { get; set; } = new Ventilation2012();
        public HeatLoss2012 HeatLoss { get; set; } = new HeatLoss2012();
        public Water_heating2012 Water_heating { get; set; } = new Water_heating2012();
        public Internal_gains2012 Internal_gains { get; set; } = new Internal_gains2012();
        public Solar_gains2012 Solar_gains { get; set; } = new Solar_gains2012();
        public Mean_Int_Temp2012 Mean_Int_Temp { get; set; } = new Mean_Int_Temp2012();
        public Space_heating_requirement2012 Space_heating_requirement { get; set; } = new Space_heating_requirement2012();
        public Energy_Requirements_9a2012 Energy_Requirements_9a { get; set; } = new Energy_Requirements_9a2012();
        public Energy_Requirements_9b2012 Energy_Requirements_9b { get; set; } = new Energy_Requirements_9b2012();
        public Fuel_costs_10a2012 Fuel_costs_10a { get; set; } = new Fuel_costs_10a2012();
        public Fuel_costs_10b2012 Fuel_costs_10b { get; set; } = new Fuel_costs_10b2012();
        public Actual_costs_10a2012 Actual_costs_10a { get; set; } = new Actual_costs_10a2012();
        public Actual_costs_10b2012 Actual_costs_10b { get; set; } = new Actual_costs_10b2012();
        public SAP_rating_11a2012 SAP_rating_11a { get; set; } = new SAP_rating_11a2012();
        public SAP_rating_11b2012 SAP_rating_11b { get; set; } = new SAP_rating_11b2012();
        public CO2_Emissions_12a2012 CO2_Emissions_12a { get; set; } = new CO2_Emissions_12a2012();
        public CO2_Emissions_12b2012 CO2_Emissions_12b { get; set; } = new CO2_Emissions_12b2012();
        public Primary_Energy_13a2012 Primary_Energy_13a { get; set; } = new Primary_Energy_13a2012();
        public Primary_Energy_13b2012 Primary_Energy_13b { get; set; } = new Primary_Energy_13b2012();
    }
}
