/*
 * Drives a three-step cascade of pickers (brand, then model, then model qualifier) that picks a
 * secondary heating product from the PCDF tables, and stores the matching record's ID in
 * HeatingSystem.BoilerCode. The HeatingSystem.SecondaryType value chooses which table is searched,
 * and SearchPCDFByFuel narrows that table before any name filter runs. The brand and model
 * handlers each fill the next picker down with distinct, sorted values. The qualifier handler
 * resolves a single record and sets the emitter and control group to suit it. Every handler wraps
 * its work in Actions.AddAction/RemoveAction and ends with ValidateScreen(null, null).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.PCDFData;
using RSAP.Pickers;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    public partial class RdSubHeating : ContentPage
    {
        /// <summary>
        /// Lists the distinct model names for the chosen brand in the table that matches
        /// SecondaryType. If SecondaryType matches no case, the list stays empty and the model
        /// picker is given an empty list.
        /// </summary>
        private void PkrBrandName_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrBrandName_OnSelectedIndexChanged");
            // A new brand makes any resolved product code stale, so the code is cleared. This is
            // skipped while loadingScreen is set, so picker changes made during loading keep the
            // stored code.
            if (!loadingScreen) HeatingSystem.BoilerCode = 0;

            var list = new List<string>();
            // SelectedIndex -1 means nothing is selected. The text "-" is used in its place so
            // Items is never indexed with -1.
            var brandName = PkrBrandName.SelectedIndex == -1 ? "-" : PkrBrandName.Items[PkrBrandName.SelectedIndex];

            switch (HeatingSystem.SecondaryType)
            {
                case (int)SubHeatingEnum.SubHeatType.SerialBoiler:
                    // OrderBy runs before Distinct, and LINQ-to-objects Distinct keeps
                    // first-occurrence order, so the result stays sorted. For example, models "B",
                    // "A", "B" become "A", "B".
                    list = SearchPCDFByFuel<List<PCDF.SEDBUK>>(PCDF.Instance.Boilers)
                        .Where(b => b.BrandName.Equals(brandName))
                        .OrderBy(b => b.ModelName)
                        .Select(b => b.ModelName)
                        .Distinct().ToList();
                    break;

                // Both heat pump types read the same HeatPumps table and differ only later, when
                // the qualifier is resolved.
                case (int)SubHeatingEnum.SubHeatType.GroundAirHeatPump:
                case (int)SubHeatingEnum.SubHeatType.SourceAirHeatPump:
                    list = SearchPCDFByFuel<List<PCDF.HeatPump>>(PCDF.Instance.HeatPumps)
                        .Where(b => b.Brand.Equals(brandName))
                        .OrderBy(b => b.Model)
                        .Select(b => b.Model)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.CHPBoiler:
                    list = SearchPCDFByFuel<List<PCDF.CHP>>(PCDF.Instance.CHPs)
                        .Where(b => b.Brand.Equals(brandName))
                        .OrderBy(b => b.Model)
                        .Select(b => b.Model)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.WarmAirSystem:
                    // Warm air records name their fields Brand_name and Model_name, unlike the
                    // other tables.
                    list = SearchPCDFByFuel<List<PCDF.WarmAir>>(PCDF.Instance.WarmAirs)
                        .Where(b => b.Brand_name.Equals(brandName))
                        .OrderBy(b => b.Model_name)
                        .Select(b => b.Model_name)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.SolidBoiler:
                    list = SearchPCDFByFuel<List<PCDF.SEDBUK_Solid>>(PCDF.Instance.Solid_Boilers)
                        .Where(b => b.BrandName.Equals(brandName))
                        .OrderBy(b => b.ModelName)
                        .Select(b => b.ModelName)
                        .Distinct().ToList();
                    break;
            }
            PickerController.SetPickerList(list, PkrModelName);

            Actions.RemoveAction("PkrBrandName_OnSelectedIndexChanged");

            ValidateScreen(null, null);
        }
        /// <summary>
        /// Lists the distinct qualifiers for the chosen brand and model pair, using the same table
        /// choice as the brand handler, and fills the qualifier picker with them.
        /// </summary>
        private void PkrModelName_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrModelName_OnSelectedIndexChanged");
            // Choosing a new model also makes the resolved code stale, so it is cleared unless
            // loadingScreen is set.
            if (!loadingScreen) HeatingSystem.BoilerCode = 0;

            var list = new List<string>();
            var brandName = PkrBrandName.SelectedIndex == -1 ? "-" : PkrBrandName.Items[PkrBrandName.SelectedIndex];
            var modelName = PkrModelName.SelectedIndex == -1 ? "-" : PkrModelName.Items[PkrModelName.SelectedIndex];

            switch (HeatingSystem.SecondaryType)
            {
                case (int)SubHeatingEnum.SubHeatType.SerialBoiler:
                    list = SearchPCDFByFuel<List<PCDF.SEDBUK>>(PCDF.Instance.Boilers)
                        .Where(b => b.BrandName.Equals(brandName) && b.ModelName.Equals(modelName))
                        .OrderBy(b => b.ModelQualifier)
                        .Select(b => b.ModelQualifier)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.GroundAirHeatPump:
                case (int)SubHeatingEnum.SubHeatType.SourceAirHeatPump:
                    list = SearchPCDFByFuel<List<PCDF.HeatPump>>(PCDF.Instance.HeatPumps)
                        .Where(b => b.Brand.Equals(brandName) && b.Model.Equals(modelName))
                        .OrderBy(b => b.Qualifier)
                        .Select(b => b.Qualifier)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.CHPBoiler:
                    list = SearchPCDFByFuel<List<PCDF.CHP>>(PCDF.Instance.CHPs)
                        .Where(b => b.Brand.Equals(brandName) && b.Model.Equals(modelName))
                        .OrderBy(b => b.Qualifier)
                        .Select(b => b.Qualifier)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.WarmAirSystem:
                    list = SearchPCDFByFuel<List<PCDF.WarmAir>>(PCDF.Instance.WarmAirs)
                        .Where(b => b.Brand_name.Equals(brandName) && b.Model_name.Equals(modelName))
                        .OrderBy(b => b.Model_qualifier)
                        .Select(b => b.Model_qualifier)
                        .Distinct().ToList();
                    break;

                case (int)SubHeatingEnum.SubHeatType.SolidBoiler:
                    list = SearchPCDFByFuel<List<PCDF.SEDBUK_Solid>>(PCDF.Instance.Solid_Boilers)
                        .Where(b => b.BrandName.Equals(brandName) && b.ModelName.Equals(modelName))
                        .OrderBy(b => b.ModelQualifier)
                        .Select(b => b.ModelQualifier)
                        .Distinct().ToList();
                    break;
            }
            PickerController.SetPickerList(list, PkrModalQualifier);

            Actions.RemoveAction("PkrModelName_OnSelectedIndexChanged");

            ValidateScreen(null, null);
        }
        /// <summary>
        /// Resolves the chosen brand, model and qualifier to one record, stores its ID as
        /// BoilerCode, and configures emitters and controls for that product type.
        /// </summary>
        private void PkrModalQualifier_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrModalQualifier_OnSelectedIndexChanged");
            if (!loadingScreen) HeatingSystem.BoilerCode = 0;

            // The details button starts hidden and is shown again only when a serial boiler record
            // is matched.
            BtnSedbukDetails.IsVisible = false;

            var brandName = PkrBrandName.SelectedIndex == -1 ? "-" : PkrBrandName.Items[PkrBrandName.SelectedIndex];
            var modelName = PkrModelName.SelectedIndex == -1 ? "-" : PkrModelName.Items[PkrModelName.SelectedIndex];
            var modelQualifier = PkrModalQualifier.SelectedIndex == -1 ? "-" : PkrModalQualifier.Items[PkrModalQualifier.SelectedIndex];
            // The "-" placeholder becomes an empty string so the blank-qualifier rule in the
            // queries below can match it.
            if (modelQualifier == "-") modelQualifier = "";

            switch (HeatingSystem.SecondaryType)
            {
                case (int)SubHeatingEnum.SubHeatType.SerialBoiler:

                    // A blank record qualifier matches a blank selection; otherwise the two must
                    // be equal. For example, a record with a null qualifier and a selection of "-"
                    // (now "") match, but a record qualified "X" does not match "". FirstOrDefault
                    // takes the first record if several match.
                    var boiler = SearchPCDFByFuel<List<PCDF.SEDBUK>>(PCDF.Instance.Boilers)
                        .Where(b => b.BrandName.Equals(brandName) && b.ModelName.Equals(modelName) && ((string.IsNullOrWhiteSpace(b.ModelQualifier) && string.IsNullOrWhiteSpace(modelQualifier)) || (!string.IsNullOrWhiteSpace(b.ModelQualifier) && b.ModelQualifier.Equals(modelQualifier))))
                        .FirstOrDefault();

                    // With no match, the switch exits and BoilerCode keeps its earlier value,
                    // which is 0 if it was reset above. HasFGHRS and CompletedHeating still run
                    // after the switch.
                    if (boiler == null) break;
                    HeatingSystem.BoilerCode = Convert.ToInt32(boiler.ID);
                    BtnSedbukDetails.IsVisible = true;

                    // Serial boilers always get the General emitter and the boiler
                    // radiator/underfloor control group.
                    PopulateEmitter("General");
                    SetupControls(HeatingEnums.ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING);
                    break;

                case (int)SubHeatingEnum.SubHeatType.GroundAirHeatPump:
                case (int)SubHeatingEnum.SubHeatType.SourceAirHeatPump:
                    var heatPump = SearchPCDFByFuel<List<PCDF.HeatPump>>(PCDF.Instance.HeatPumps)
                        .Where(b => b.Brand.Equals(brandName) && b.Model.Equals(modelName) && ((string.IsNullOrWhiteSpace(b.Qualifier) && string.IsNullOrWhiteSpace(modelQualifier)) || (!string.IsNullOrWhiteSpace(b.Qualifier) && b.Qualifier.Equals(modelQualifier))))
                        .FirstOrDefault();

                    if (heatPump == null) break;
                    HeatingSystem.BoilerCode = Convert.ToInt32(heatPump.ID);

                    // Defaults to General. Each following check replaces the value when
                    // Emitter_Type equals that enum member, and the Unknown member maps to
                    // FanCoil.
                    var emitter = "General";
                    if (heatPump.Emitter_Type.Equals((int)HeatingEnums.Emitter.WET))
                        emitter = "Radiator";
                    if (heatPump.Emitter_Type.Equals((int)HeatingEnums.Emitter.UF_41))
                        emitter = "Underfloor";
                    if (heatPump.Emitter_Type.Equals((int)HeatingEnums.Emitter.Unknown))
                        emitter = "FanCoil";
                    if (heatPump.Emitter_Type.Equals((int)HeatingEnums.Emitter.WARM_AIR))
                        emitter = "WarmAir";

                    // A SourceAirHeatPump is always given the WarmAir emitter and warm air
                    // controls, whatever Emitter_Type says. Only the ground type keeps the mapped
                    // emitter and gets the heat pump control group.
                    if (HeatingSystem.SecondaryType == (int)SubHeatingEnum.SubHeatType.SourceAirHeatPump)
                    {
                        emitter = "WarmAir";
                        SetupControls(HeatingEnums.ControlGroup.WARM_AIR_SYSTEMS);
                    }
                    else
                    {
                        SetupControls(HeatingEnums.ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING);
                    }

                    PopulateEmitter(emitter);
                    break;
                // For CHP only the emitter is set. SetupControls is not called, so the control
                // group stays as it was before.
                case (int)SubHeatingEnum.SubHeatType.CHPBoiler:
                    var chp = SearchPCDFByFuel<List<PCDF.CHP>>(PCDF.Instance.CHPs)
                        .Where(b => b.Brand.Equals(brandName) && b.Model.Equals(modelName) && ((string.IsNullOrWhiteSpace(b.Qualifier) && string.IsNullOrWhiteSpace(modelQualifier)) || (!string.IsNullOrWhiteSpace(b.Qualifier) && b.Qualifier.Equals(modelQualifier))))
                        .FirstOrDefault();

                    if (chp == null) break;
                    HeatingSystem.BoilerCode = Convert.ToInt32(chp.ID);

                    PopulateEmitter("General");
                    break;

                case (int)SubHeatingEnum.SubHeatType.WarmAirSystem:
                    var warm = SearchPCDFByFuel<List<PCDF.WarmAir>>(PCDF.Instance.WarmAirs)
                    .Where(b => b.Brand_name.Equals(brandName) && b.Model_name.Equals(modelName) && ((string.IsNullOrWhiteSpace(b.Model_qualifier) && string.IsNullOrWhiteSpace(modelQualifier)) || (!string.IsNullOrWhiteSpace(b.Model_qualifier) && b.Model_qualifier.Equals(modelQualifier))))
                    .FirstOrDefault();

                    if (warm == null) break;
                    HeatingSystem.BoilerCode = Convert.ToInt32(warm.ID);

                    // Warm air products use the WarmAir emitter and the warm air control group.
                    PopulateEmitter("WarmAir");
                    SetupControls(HeatingEnums.ControlGroup.WARM_AIR_SYSTEMS);
                    break;

                case (int)SubHeatingEnum.SubHeatType.SolidBoiler:
                    var solidBoiler = SearchPCDFByFuel<List<PCDF.SEDBUK_Solid>>(PCDF.Instance.Solid_Boilers)
                    .Where(b => b.BrandName.Equals(brandName) && b.ModelName.Equals(modelName) && ((string.IsNullOrWhiteSpace(b.ModelQualifier) && string.IsNullOrWhiteSpace(modelQualifier)) || (!string.IsNullOrWhiteSpace(b.ModelQualifier) && b.ModelQualifier.Equals(modelQualifier))))
                    .FirstOrDefault();

                    if (solidBoiler == null) break;
                    HeatingSystem.BoilerCode = Convert.ToInt32(solidBoiler.ID);

                    // Solid boilers are set up the same way as serial boilers, except the details
                    // button stays hidden.
                    PopulateEmitter("General");
                    SetupControls(HeatingEnums.ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING);
                    break;
            }

            // Runs whether or not a record matched, so these two calls see the current BoilerCode,
            // which may be 0.
            HasFGHRS();
            CompletedHeating();

            Actions.RemoveAction("PkrModalQualifier_OnSelectedIndexChanged");

            ValidateScreen(null, null);
        }

        /// <summary>
        /// Stores the flow temperature chosen in PkrFlowTemp, mapped through
        /// HeatingPickers.FlowTemperatures to its enum value. Unlike the product pickers, this
        /// handler leaves BoilerCode unchanged.
        /// </summary>
        private void PkrFlowTemp_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrFlowTemp_OnSelectedIndexChanged");

            HeatingSystem.FlowTemp = PickerController.GetSelectedEnumValue(PkrFlowTemp, HeatingPickers.FlowTemperatures);

            Actions.RemoveAction("PkrFlowTemp_OnSelectedIndexChanged");

            ValidateScreen(null, null);
        }
    }
}
