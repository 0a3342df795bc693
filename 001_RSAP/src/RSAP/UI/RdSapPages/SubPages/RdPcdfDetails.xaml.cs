/*
 * Shows one boiler record from the product database as a read-only list of label and value rows.
 * The constructor builds the XAML layout, logs one analytics event, then fills the StkItems stack
 * with one PcdfRow per field. Coded fields are string codes, which a switch turns into readable
 * text before the row is added. Codes that no case matches add no row at all, so how many rows
 * appear depends on the record. The OK button leaves the page by popping it off the navigation
 * stack.
 */
using static RSAP.PCDFData.PCDF;
using RSAP.UI.RdSapPages.SubControls;
using System;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdPcdfDetails
    {
        /// <summary>
        /// Takes the boiler record to display. The rows are built once, here, and nothing on this
        /// page rebuilds them, so later changes to the record do not show until a new page is
        /// created.
        /// </summary>
        public RdPcdfDetails(SEDBUK boiler)
        {
            // Must run before PopulateBoiler: StkItems is created by the XAML, and filling it
            // earlier would throw a NullReferenceException.
            InitializeComponent();
            // Records one event every time the page is constructed. The name comes from nameof, so
            // renaming the class also renames the event.
            Analytics.TrackEvent(nameof(RdPcdfDetails));

            PopulateBoiler(boiler);
        }

        /// <summary>
        /// Appends rows to StkItems in the order the statements appear, so reordering statements
        /// reorders the screen. A null boilerDetails throws on the first property read, before any
        /// row is added.
        /// </summary>
        private void PopulateBoiler(SEDBUK boilerDetails)
        {
            // Plain fields always add a row, whatever their value, even an empty one, and the
            // value is shown exactly as stored.
            StkItems.Children.Add(new PcdfRow("Product index number", boilerDetails.ID));
            StkItems.Children.Add(new PcdfRow("Manufacturer reference no", boilerDetails.RefNo));
            StkItems.Children.Add(new PcdfRow("DB entry updated", boilerDetails.EntryUpdate));
            StkItems.Children.Add(new PcdfRow("Manufacturer name", boilerDetails.CurrManu));
            StkItems.Children.Add(new PcdfRow("Brand name", boilerDetails.BrandName));
            StkItems.Children.Add(new PcdfRow("Model name", boilerDetails.ModelName));
            StkItems.Children.Add(new PcdfRow("Model qualifier", boilerDetails.ModelQualifier));
            StkItems.Children.Add(new PcdfRow("Boiler ID", boilerDetails.GCNumber));
            StkItems.Children.Add(new PcdfRow("First year of manufacture", boilerDetails.FirstManu));
            StkItems.Children.Add(new PcdfRow("Final year of manufacture", boilerDetails.FinManu));
            // Coded fields match exact string codes with no default case. An unknown code, a
            // differently padded code or null adds no row. Only "1", "2" and "4" produce a Fuel
            // row, so a Fuel of "3" leaves Fuel off the page entirely.
            switch (boilerDetails.Fuel)
            {
                case "1":
                    StkItems.Children.Add(new PcdfRow("Fuel", "Mains Gas"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Fuel", "LPG Gas"));
                    break;
                case "4":
                    StkItems.Children.Add(new PcdfRow("Fuel", "Oil"));
                    break;
            }
            // Example: a MountPosition of "2" adds the row "Mounting position" with the text
            // "Wall". A value of "5" adds nothing.
            switch (boilerDetails.MountPosition)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Mounting position", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Mounting position", "Floor"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Mounting position", "Wall"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Mounting position", "Either Floor or Wall"));
                    break;
                case "4":
                    StkItems.Children.Add(new PcdfRow("Mounting position", "Back Boiler"));
                    break;
            }
            // Only codes "0" to "2" are known here. Any other value hides the Exposure rating row.
            switch (boilerDetails.ExposureRating)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Exposure rating", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Exposure rating", "Indoor Only"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Exposure rating", "Outdoor"));
                    break;
            }
            // "0" to "3" map to Unknown, Regular, Combi and CPSU. Any other code drops the Main
            // Type row.
            switch (boilerDetails.MainType)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Main Type", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Main Type", "Regular"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Main Type", "Combi"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Main Type", "CPSU"));
                    break;
            }
            // Only "0" and "1" give a Subsidiary Type row. Unlike most coded fields, "0" here
            // means Normal rather than Unknown.
            switch (boilerDetails.SubType)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Subsidiary Type", "Normal"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Subsidiary Type", "With Integral PFGHRD"));
                    break;
            }
            // The subsidiary type table and index are shown as raw stored values and are not
            // decoded the way SubType is.
            StkItems.Children.Add(new PcdfRow("Subsidiary Type Table", boilerDetails.SubTypeTable));
            StkItems.Children.Add(new PcdfRow("Subsidiary Type Index", boilerDetails.SubTypeIndex));
            // Codes "0" to "2" give Unknown, Non-condensing or Condensing.
            switch (boilerDetails.Condensing)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Condensing", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Condensing", "Non-condensing"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Condensing", "Condensing"));
                    break;
            }
            // Code "3" covers flues that can be either open or room-sealed.
            switch (boilerDetails.FlueType)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Flue Type", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Flue Type", "Open"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Flue Type", "Room-sealed"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Flue Type", "Open or Room-sealed"));
                    break;
            }
            switch (boilerDetails.FanAssist)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Fan Assistance", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Fan Assistance", "No Fan"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Fan Assistance", "Fan"));
                    break;
            }
            // The power bottom and top values, the efficiency class and the annual efficiency are
            // passed through unformatted.
            StkItems.Children.Add(new PcdfRow("Boiler Power (bottom of range)", boilerDetails.BoilPowBot));
            StkItems.Children.Add(new PcdfRow("Boiler Power (top of range)", boilerDetails.BoilPowTop));
            StkItems.Children.Add(new PcdfRow("Energy Efficiency class", boilerDetails.EngEffClss));
            StkItems.Children.Add(new PcdfRow("Annual Seasonal Efficiency", boilerDetails.AnnuelEff));
            // The winter, summer and SAP 2005 efficiencies are converted with ToString here, while
            // the neighbouring fields are passed as they are.
            StkItems.Children.Add(new PcdfRow("SAP Winter Seasonal Efficiency", boilerDetails.WinterEff.ToString()));
            StkItems.Children.Add(new PcdfRow("SAP Summer Seasonal Efficiency", boilerDetails.SummerEff.ToString()));
            StkItems.Children.Add(new PcdfRow("Hot Water Efficiency", boilerDetails.HotWaterEff));
            StkItems.Children.Add(new PcdfRow("SAP 2005 Seasonal Efficiency", boilerDetails.SAPEff.ToString()));
            StkItems.Children.Add(new PcdfRow("Efficiency Category", boilerDetails.EffCat));
            StkItems.Children.Add(new PcdfRow("Test gas for LPG", boilerDetails.LPGTstGas));
            StkItems.Children.Add(new PcdfRow("Test correction for LPG", boilerDetails.LPGTstCorrection));
            StkItems.Children.Add(new PcdfRow("SAP equation used", boilerDetails.SAPEqUsed));
            // "1" means No and "2" means Yes, with "0" for Unknown.
            switch (boilerDetails.Ignition)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Ignition", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Ignition", "No"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Ignition", "Yes"));
                    break;
            }
            // Same 0/1/2 pattern: Unknown, on-off or Variable burner control.
            switch (boilerDetails.BurnCont)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Burner Control", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Burner Control", "on-off"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Burner Control", "Variable"));
                    break;
            }
            StkItems.Children.Add(new PcdfRow("Electrical Power While Boiler is Firing", boilerDetails.ElPowFire));
            StkItems.Children.Add(new PcdfRow("Electrical Power While Boiler is not Firing", boilerDetails.ElPowNtFire));
            // Codes "1" and "2" tell whether the internal store mainly holds primary or secondary
            // water. "3" marks a CPSU store.
            switch (boilerDetails.StrType)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Store Type", "Unknown"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Store Type", "Internal hot water store contains mainly primary water"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Store Type", "Internal hot water store contains mainly secondary water"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Store Type", "CPSU"));
                    break;
            }
            // There is no case for "0" here, so a StrLoss of "0" shows no Store Loss row.
            switch (boilerDetails.StrLoss)
            {
                case "1":
                    StkItems.Children.Add(new PcdfRow("Store Loss in Test", "Excluded"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Store Loss in Test", "Included"));
                    break;
            }
            // "0" means the store is internal and "1" means it is separate. Other values add no
            // row.
            switch (boilerDetails.StrSep)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Separate Store", "Internal Hot Water Store"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Separate Store", "Seperate"));
                    break;
            }
            // The volume, solar volume and insulation thickness are shown raw.
            StkItems.Children.Add(new PcdfRow("Store Boiler Volume", boilerDetails.StrVol));
            StkItems.Children.Add(new PcdfRow("Store Solar Volume", boilerDetails.StrSolarVol));
            StkItems.Children.Add(new PcdfRow("Store Insulation Thickness", boilerDetails.StrInsThk));
            // Codes "4" to "6" name the same three materials as "1" to "3" in abbreviated form, so
            // the two ranges display differently even where the material matches. There is no case
            // for "0".
            switch (boilerDetails.StrInsType)
            {
                case "1":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "Mineral wool (rock)"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "Polyurethane foam"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "Mineral wool (glass)"));
                    break;
                case "4":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "MW (rock)"));
                    break;
                case "5":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "PU"));
                    break;
                case "6":
                    StkItems.Children.Add(new PcdfRow("Store Insulation Type", "MW (glass)"));
                    break;
            }
            // Store temperature and heat loss rate are also shown raw.
            StkItems.Children.Add(new PcdfRow("Store Temperature", boilerDetails.StrTemp));
            StkItems.Children.Add(new PcdfRow("Store Heat Loss Rate", boilerDetails.StrHtLoss));
            // Codes "0" to "3" give the number of separate hot water tests and which schedules
            // they used. Note that "2" and "3" differ only in the second schedule.
            switch (boilerDetails.SeperateDHWTests)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("Separate DHW tests", "None or not applicable"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("Separate DHW tests", "One test, using schedule 2"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("Separate DHW tests", "Two tests, using schedules 2 and 3"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("Separate DHW tests", "Two tests, using schedules 2 and 1"));
                    break;
            }
            // Codes "1" to "3" say whether the keep-hot facility runs on gas/oil, on electricity
            // or on both. "0" means there is none.
            switch (boilerDetails.KpHtFac)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Facility", "None"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Facility", "'Keep-hot' facility fuelled by gas/oil only"));
                    break;
                case "2":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Facility", "'Keep-hot' facility powered by electricity"));
                    break;
                case "3":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Facility", "'Keep-hot' facility both fuelled by gas/oil and powered by electricity"));
                    break;
            }
            // Only "0" (None) and "1" (overnight time-switch) are recognised.
            switch (boilerDetails.KpHtTmr)
            {
                case "0":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Timer", "None"));
                    break;
                case "1":
                    StkItems.Children.Add(new PcdfRow("'Keep-hot' Timer", "Time-switch control which turns off the facility overnight"));
                    break;
            }
            // This is the final row, so it always sits at the bottom of the list and is shown
            // unconverted.
            StkItems.Children.Add(new PcdfRow("'Keep-hot' electric heater", boilerDetails.KpHtElcHtr));
        }

        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // Removes this page from the navigation stack and returns to the page beneath it. The
            // returned Task is not awaited, so the handler returns before the pop finishes.
            Navigation.PopAsync();
        }
    }
}
