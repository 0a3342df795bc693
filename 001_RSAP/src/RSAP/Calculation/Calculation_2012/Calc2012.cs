/*
 * The SAP 2012 calculation of one dwelling. Set the modes first, then give it the dwelling:
 *     var calc = new Calc2012 { IsRHICalc = true, IsHeatDemand = true };
 *     calc.Dwelling = sapDwelling;            // setting Dwelling runs Calculate()
 *     double hlp = calc.Calculation.HeatLoss.Box40;
 * Calculation (SAP2012Classes.Box2012) holds the worksheet, one section per property, rebuilt
 * from new on every run. Calculate() fills the sections in worksheet order; each section is one
 * method of this partial class, written in its own file:
 *   sections 1-8 (this part): Dimensions_Calc, Ventilation_Calc, HeatLoss_Calc (+ Appendix N
 *     HPCalc), Water_heating_Calc, Internal_gains_Calc, Solar_gains_Calc, Mean_Int_Temp_Calc,
 *     Space_heating_requirement_Calc;
 *   sections 9-13 (part 2): the partial methods declared below. Each is implemented in its own
 *     file (Calc2012.<Section>.cs) and fills its SAP2012Classes section; one left unwritten is
 *     simply skipped. They run after section 8, so they read every box of sections 1-8.
 * Run inputs besides the Dwelling: Climate (SAP 2012 Table U1-U3 region; the UK average unless
 * IsRHICalc, which takes the dwelling's own region), ElectricityTariff and WaterHeatingRef (taken
 * from the dwelling at the start of each run), OriginalSAPDwelling and the occupancy flags, which
 * the occupancy assessment sets before the run (OccupancyData and the heating overrides are in
 * Calc2012.Occupancy.cs). The SAP 2012 tables are in Tables2012.cs.
 */
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private Dwelling _dwelling;

        public Calc2012()
        {
            Calculation = new Box2012();
        }

        public bool IsRHICalc { get; set; }
        public bool IsHeatDemand { get; set; }
        public bool OccupancyCalc { get; set; }
        public bool StandardOccupancyCalc { get; set; }
        public Dwelling OriginalSAPDwelling { get; set; }
        public string ElectricityTariff { get; set; }
        public int WaterHeatingRef { get; set; }

        /// <summary>
        /// The worksheet of the last run.
        /// </summary>
        public Box2012 Calculation { get; set; }

        /// <summary>
        /// The Table U1-U3 climate region of the last run (0 = UK average).
        /// </summary>
        public int Climate { get; private set; }

        public Dwelling Dwelling
        {
            get { return _dwelling; }
            set
            {
                _dwelling = value;
                Calculate();
            }
        }

        public Dwelling CopyDwelling(Dwelling dwelling)
        {
            return dwelling.Copy();
        }

        private void Calculate()
        {
            Calculation = new Box2012();
            if (_dwelling == null)
                return;
            ElectricityTariff = _dwelling.MainHeating.ElectricityTariff;
            WaterHeatingRef = _dwelling.Water.SystemRef;
            Climate = IsRHICalc ? Tables2012.Region(_dwelling.Location) : 0;

            Dimensions_Calc();
            Ventilation_Calc();
            HeatLoss_Calc();
            Water_heating_Calc();
            Internal_gains_Calc();
            Solar_gains_Calc();
            Mean_Int_Temp_Calc();
            Space_heating_requirement_Calc();

            Energy_Requirements_9a_Calc();
            Energy_Requirements_9b_Calc();
            Fuel_costs_10a_Calc();
            Fuel_costs_10b_Calc();
            Actual_costs_10a_Calc();
            Actual_costs_10b_Calc();
            SAP_rating_11a_Calc();
            SAP_rating_11b_Calc();
            CO2_Emissions_12a_Calc();
            CO2_Emissions_12b_Calc();
            Primary_Energy_13a_Calc();
            Primary_Energy_13b_Calc();
        }

        #region Sections 9 to 13 (part 2)
        partial void Energy_Requirements_9a_Calc();
        partial void Energy_Requirements_9b_Calc();
        partial void Fuel_costs_10a_Calc();
        partial void Fuel_costs_10b_Calc();
        partial void Actual_costs_10a_Calc();
        partial void Actual_costs_10b_Calc();
        partial void SAP_rating_11a_Calc();
        partial void SAP_rating_11b_Calc();
        partial void CO2_Emissions_12a_Calc();
        partial void CO2_Emissions_12b_Calc();
        partial void Primary_Energy_13a_Calc();
        partial void Primary_Energy_13b_Calc();
        #endregion
    }
}
