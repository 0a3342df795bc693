/*
 * Builds, for one survey at a time, the lists of photo slots a surveyor must take, must take
 * because of earlier answers, or may take. Each list is a dictionary from a display label to a
 * stored photo name. The three public Get methods switch on the survey type and hand off to
 * per-type builders for retrofit, energy-certificate and water-hygiene surveys, and the RAR type
 * joins the energy-certificate list with the retrofit list. Every builder fills and returns a
 * dictionary held in a field of the single shared instance, so the result of one call is the same
 * object that the next call clears, rebuilds or extends. Some builders rebuild on every call,
 * while others keep their earlier contents and rebuild only when a check on the survey fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;

namespace RSAP.Classes
{
    /// <summary>
    /// A single shared instance is reached through Instance, and its per-type dictionaries are
    /// fields, so every caller works on the same cached lists.
    /// </summary>
    public class SurveyPhotoCollections
    {
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static SurveyPhotoCollections _instance;
        public static SurveyPhotoCollections Instance
        {
            get
            {
                // The first read creates the instance and stores it; every later read returns that
                // same object.
                return _instance ?? (_instance = new SurveyPhotoCollections());
            }
        }

        #region Mandatory Photos

        /// <summary>
        /// Returns the photos required for every survey of the given type; an unknown type gives a
        /// new empty dictionary rather than a cached one.
        /// </summary>
        public Dictionary<string, string> GetMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            switch (CurrentSurvey.Info.SurveyType)
            {
                case (int) MyEnums.SurveyObjectEnums.SurveyType.RCVSR:
                    return RCRMandatoryPhotos(CurrentSurvey);
                case (int) MyEnums.SurveyObjectEnums.SurveyType.LRA:
                    return LRAMandatoryPhotos(CurrentSurvey);
                case (int) MyEnums.SurveyObjectEnums.SurveyType.RAR:
                    // For RAR the retrofit entries are added into the dictionary returned by
                    // EPCMandatoryPhotos, which is the EPCMandatory field itself, so that cached
                    // list still holds the retrofit keys afterwards. Add throws if a retrofit key
                    // is already present, so the keys of the two lists must stay distinct.
                    Dictionary<string, string> temp;
                        temp = EPCMandatoryPhotos(CurrentSurvey);
                    foreach (var item in RCRMandatoryPhotos(CurrentSurvey))
                    {
                        temp.Add(item.Key,item.Value);
                    }
                    return temp;
                case (int) MyEnums.SurveyObjectEnums.SurveyType.EPC:
                case (int) MyEnums.SurveyObjectEnums.SurveyType.EPR:
                    return EPCMandatoryPhotos(CurrentSurvey);
                default:
                    return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Returns photos required only because of answers given in the survey; survey types map to
        /// builders as in GetMandatoryPhotos.
        /// </summary>
        public Dictionary<string, string> GetSelectedMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            switch (CurrentSurvey.Info.SurveyType)
            {
                case (int)MyEnums.SurveyObjectEnums.SurveyType.RCVSR:
                    return RCRSelectedMandatoryPhotos(CurrentSurvey);
                case (int)MyEnums.SurveyObjectEnums.SurveyType.LRA:
                    return LRASelectedMandatoryPhotos(CurrentSurvey);
                case (int)MyEnums.SurveyObjectEnums.SurveyType.RAR:
                    // As with the mandatory merge, the retrofit entries go straight into the
                    // EPCSelectedMandatory field, and a clashing key makes Add throw; that field
                    // is cleared on its next rebuild.
                    Dictionary<string, string> temp;
                    temp = EPCSelectedMandatoryPhotos(CurrentSurvey);
                    foreach (var item in RCRSelectedMandatoryPhotos(CurrentSurvey))
                    {
                        temp.Add(item.Key, item.Value);
                    }
                    return temp;
                case (int)MyEnums.SurveyObjectEnums.SurveyType.EPC:
                case (int)MyEnums.SurveyObjectEnums.SurveyType.EPR:
                    return EPCSelectedMandatoryPhotos(CurrentSurvey);
                default:
                    return new Dictionary<string, string>();
            }
        }

       

        #endregion

        #region Optional Photos

        /// <summary>
        /// Returns photos the surveyor may add but does not have to.
        /// </summary>
        public Dictionary<string, string> GetOptionalPhotos(Survey_Class CurrentSurvey)
        {
            switch (CurrentSurvey.Info.SurveyType)
            {
                case (int)MyEnums.SurveyObjectEnums.SurveyType.RCVSR:
                    return RCROptionalPhotoCollection(CurrentSurvey);
                case (int)MyEnums.SurveyObjectEnums.SurveyType.LRA:
                    return LRAOptionalPhotoCollection(CurrentSurvey);
                case (int)MyEnums.SurveyObjectEnums.SurveyType.RAR:
                    // Unlike the mandatory merges, a retrofit slot whose key is already present is
                    // skipped, so a repeat call does not throw. The entries land in a copy of the
                    // EPCOptional field, so that cached list is left as it was for later calls.
                    Dictionary<string, string> temp;
                    temp = new Dictionary<string, string>(EPCOptionalPhotoCollection(CurrentSurvey));
                    foreach (var slot in RCROptionalPhotoCollection(CurrentSurvey))
                    {
                        if (!temp.Any(B=>B.Key==slot.Key))
                        temp.Add(slot.Key, slot.Value);
                    }
                    return temp;
                case (int)MyEnums.SurveyObjectEnums.SurveyType.EPC:
                case (int)MyEnums.SurveyObjectEnums.SurveyType.EPR:
                    return EPCOptionalPhotoCollection(CurrentSurvey);
                default:
                    return new Dictionary<string, string>();
            }
        }

        #endregion

        #region RCR Photos

        /// <summary>
        /// Backing stores for the retrofit builders; each builder returns its field itself, not a
        /// copy.
        /// </summary>
        Dictionary<string, string> RCRMandatory = new Dictionary<string, string>();
        Dictionary<string, string> RCRSelectedMandatory = new Dictionary<string, string>();
        Dictionary<string, string> RCROptional = new Dictionary<string, string>();


        /// <summary>
        /// Lists retrofit photos in this order: external and internal overviews, one photo per
        /// recorded internal and external issue, then extraction fans. Key and value are the same
        /// name in every entry.
        /// </summary>
        Dictionary<string, string> RCRMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            // The earlier list is returned unchanged only when it is non-empty, none of its keys
            // falls outside the internal issue photo names, and none falls outside the external
            // issue photo names. Otherwise it is cleared and rebuilt.
            bool Issues = false;
            if (RCRMandatory.Any() &&
                !RCRMandatory.Select(k => k.Key).Except(CurrentSurvey.RetrofitData.InternalRetrofitIssues.Select(I => string.Format(RetrofitStrings.PhotoNameInternalIssueLinePhoto, I.ItemNumber)).ToList()).AsParallel().Any() &&
                !RCRMandatory.Select(k => k.Key).Except(CurrentSurvey.RetrofitData.ExternalRetrofitIssues.Select(I => string.Format(RetrofitStrings.PhotoNameExternalIssueLinePhoto, I.ItemNumber)).ToList()).AsParallel().Any())
                Issues = true;
            if (Issues)
                return RCRMandatory;
            RCRMandatory.Clear();
            #region RCR Photos
            RCRMandatory.Add(RetrofitStrings.PhotoNameExternalPhotos, RetrofitStrings.PhotoNameExternalPhotos);
            RCRMandatory.Add(RetrofitStrings.PhotoNameInternalPhotos, RetrofitStrings.PhotoNameInternalPhotos);
            // Issue photo names come from formatting the issue's ItemNumber into the shared format
            // string. Two issues with the same ItemNumber yield one slot, because the Any check
            // skips a name already added.
            foreach (var intIssue in CurrentSurvey.RetrofitData.InternalRetrofitIssues)
            {
                if (!RCRMandatory.Any(k => k.Key == string.Format(RetrofitStrings.PhotoNameInternalIssueLinePhoto, intIssue.ItemNumber)))
                    RCRMandatory.Add(string.Format(RetrofitStrings.PhotoNameInternalIssueLinePhoto, intIssue.ItemNumber), string.Format(RetrofitStrings.PhotoNameInternalIssueLinePhoto, intIssue.ItemNumber));
            }

            foreach (var extIssue in CurrentSurvey.RetrofitData.ExternalRetrofitIssues)
            {
                if (!RCRMandatory.Any(k => k.Key == string.Format(RetrofitStrings.PhotoNameExternalIssueLinePhoto, extIssue.ItemNumber)))
                    RCRMandatory.Add(string.Format(RetrofitStrings.PhotoNameExternalIssueLinePhoto, extIssue.ItemNumber), string.Format(RetrofitStrings.PhotoNameExternalIssueLinePhoto, extIssue.ItemNumber));
            }
            // Added after the issue loops, so an issue name equal to this key would make Add
            // throw.
            RCRMandatory.Add(RetrofitStrings.PhotoNameExtractionFans, RetrofitStrings.PhotoNameExtractionFans);
            #endregion
            return RCRMandatory;
        }

        /// <summary>
        /// Rebuilt from empty on every call, so only answers currently in the survey add slots.
        /// </summary>
        Dictionary<string, string> RCRSelectedMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            RCRSelectedMandatory.Clear();
            if (CurrentSurvey.RetrofitData.Ventilation.VentilationExists)
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameVentilation, RetrofitStrings.PhotoNameVentilation);
            // Each condition tests a stored answer code as it stands, comparing directly with 1 or
            // 2; any other code adds nothing.
            if (CurrentSurvey.RetrofitData.SiteConstraints == 1)
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameSiteRestrictions, RetrofitStrings.PhotoNameSiteRestrictions);
            if (CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows == 2)
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameWindows, RetrofitStrings.PhotoNameWindows);
            if (CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts == 2)
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameInternalDoors, RetrofitStrings.PhotoNameInternalDoors);
            // Any ventilation type coded 6, 7 or 8 adds the other-vents slot once; the single | is
            // a non-short-circuit OR and gives the same result as || here.
            if (CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Any(k=>k==7|k==6|k==8))
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameOtherVents, RetrofitStrings.PhotoNameOtherVents);
            // Any value other than 1 adds the slot, including an unset or zero answer.
            if (CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation!=1)
                RCRSelectedMandatory.Add(RetrofitStrings.PhotoNameCondensationMould, RetrofitStrings.PhotoNameCondensationMould);
            return RCRSelectedMandatory;
        }


        /// <summary>
        /// Cleared on each call; only heritage types 1 and 2 add the one optional slot, so the
        /// result is otherwise empty.
        /// </summary>
        Dictionary<string, string> RCROptionalPhotoCollection(Survey_Class CurrentSurvey)
        {
            RCROptional.Clear();
            if (CurrentSurvey.RetrofitData.HeritageType == 2 || CurrentSurvey.RetrofitData.HeritageType == 1)
                RCROptional.Add(RetrofitStrings.PhotoNameHistoricalSignificance, RetrofitStrings.PhotoNameHistoricalSignificance);

            return RCROptional;
        }

        #endregion

        #region EPC Photos

        /// <summary>
        /// Backing stores for the energy-certificate builders, also extended by the RAR merges in
        /// the public methods.
        /// </summary>
        Dictionary<string, string> EPCMandatory = new Dictionary<string, string>();
        Dictionary<string, string> EPCSelectedMandatory = new Dictionary<string, string>();
        Dictionary<string, string> EPCOptional = new Dictionary<string, string>();


        /// <summary>
        /// Keys are display labels and values are stored photo names. The main building uses the
        /// suffix 0, and each extension uses its own number from 1.
        /// </summary>
        Dictionary<string, string> EPCMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            // The cached list is reused only when it is non-empty and the number of values
            // containing "Wall Insulation " equals the survey's NumberOfExtension; any other count
            // clears and rebuilds it.
            if (EPCMandatory.Any() && EPCMandatory.Select(k => k.Value).Where(k => k.Contains("Wall Insulation ")).ToList().Count == CurrentSurvey.Age.NumberOfExtension)
            {
                return EPCMandatory;
            }
            else
            {
                #region EPC Photos
                EPCMandatory.Clear();
                EPCMandatory.Add("Front Elevation", "Front Elevation");
                EPCMandatory.Add("Rear Elevation", "Rear Elevation");
                EPCMandatory.Add("Wall Insulation Main Building", $"Wall Insulation 0");
                // With NumberOfExtension 2, this adds "Wall Insulation Extension 1" → "Wall
                // Insulation 1" and "Wall Insulation Extension 2" → "Wall Insulation 2" after the
                // main entry "Wall Insulation 0".
                AddBasedOnNumberOfExtensions(EPCMandatory,CurrentSurvey, "Wall Insulation Extension ", "Wall Insulation ");
                EPCMandatory.Add("Wall Thickness Main Building", $"Wall Thickness 0");
                AddBasedOnNumberOfExtensions(EPCMandatory, CurrentSurvey, "Wall Thickness Extension ", "Wall Thickness ");
                EPCMandatory.Add("Alternative Wall Thickness Main Building", $"Alternative Wall Thickness 0");
                AddBasedOnNumberOfExtensions(EPCMandatory, CurrentSurvey, "Alternative Wall Thickness Extension ", "Alternative Wall Thickness ");
                EPCMandatory.Add("Roof Construction Main Building", $"Roof Construction 0");
                AddBasedOnNumberOfExtensions(EPCMandatory, CurrentSurvey, "Roof Construction Extension ", "Roof Construction ");
                EPCMandatory.Add("Roof Insulation Main Building", $"Roof Insulation 0");
                AddBasedOnNumberOfExtensions(EPCMandatory, CurrentSurvey, "Roof Insulation Extension ", "Roof Insulation ");
                EPCMandatory.Add("Openings", "Openings");
                EPCMandatory.Add("Primary Heating", "Primary Heating");
                EPCMandatory.Add("Primary Heating ID", "Primary Heating ID");
                EPCMandatory.Add("Primary Heating Controls", "Primary Heating Controls");
                EPCMandatory.Add("Primary Heating Room Thermostat", "Primary Heating Room Thermostat");
                EPCMandatory.Add("Primary Heating Radiator Thermostat", "Primary Heating Radiator Thermostat");
                EPCMandatory.Add("Floor Plans 1", "Floor Plans 1");
                EPCMandatory.Add("Site Notes 1", "Site Notes 1");
                EPCMandatory.Add("Electric Meter", "Electric Meter");

                // Here the display prefix equals the name prefix, so extension keys read "Party
                // Wall Construction 1" and so on. The main key is "Party Wall Construction Main",
                // which keeps it distinct from them.
                EPCMandatory.Add("Party Wall Construction Main", $"Party Wall Construction 0");
                AddBasedOnNumberOfExtensions(EPCMandatory, CurrentSurvey, "Party Wall Construction ", "Party Wall Construction ");
                #endregion
                return EPCMandatory;
            }
        }

        /// <summary>
        /// Rebuilt on each call; the four slots added first are always present, whatever the survey
        /// holds.
        /// </summary>
        Dictionary<string, string> EPCSelectedMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            EPCSelectedMandatory.Clear();
            // The key carries the on-screen hint, while the value is the shorter stored name.
            EPCSelectedMandatory.Add("Side Elevation (for detached or semi only)", "Side Elevation");
            EPCSelectedMandatory.Add("Secondary Heating System", "Secondary Heating System");
            EPCSelectedMandatory.Add("Water Heating", "Water Heating");
            EPCSelectedMandatory.Add("Central Heating System Pump", "Central Heating System Pump");
            // Reads the entry at index 1 of MainHeating, which must exist. A positive boiler or
            // SAP code there adds the five additional-heating slots.
            if (CurrentSurvey.MainHeating[1].BoilerCode > 0 || CurrentSurvey.MainHeating[1].SAPCode > 0)
            {
                EPCSelectedMandatory.Add("Additional Heating", "Additional Heating");
                EPCSelectedMandatory.Add("Additional Heating ID", "Additional Heating ID");
                EPCSelectedMandatory.Add("Additional Heating Controls", "Additional Heating Controls");
                EPCSelectedMandatory.Add("Additional Heating Room Thermostat", "Additional Heating Room Thermostat");
                EPCSelectedMandatory.Add("Additional Heating Radiator Thermostat", "Additional Heating Radiator Thermostat");
            }
            return EPCSelectedMandatory;
        }


        /// <summary>
        /// Built once: after the first call the non-empty list is returned as it stands and is
        /// never cleared, so it does not depend on any survey passed later.
        /// </summary>
        Dictionary<string, string> EPCOptionalPhotoCollection(Survey_Class CurrentSurvey)
        {
            if (EPCOptional.Any())
                return EPCOptional;
            else
            {
                EPCOptional.Add("Chimney", "Chimney");
                // Sixteen numbered spare slots, 0 to 15, followed by two numbered extra heating
                // control slots.
                EPCOptional.Add("Additional 0", $"Additional 0");
                EPCOptional.Add("Additional 1", $"Additional 1");
                EPCOptional.Add("Additional 2", $"Additional 2");
                EPCOptional.Add("Additional 3", $"Additional 3");
                EPCOptional.Add("Additional 4", $"Additional 4");
                EPCOptional.Add("Additional 5", $"Additional 5");
                EPCOptional.Add("Additional 6", $"Additional 6");
                EPCOptional.Add("Additional 7", $"Additional 7");
                EPCOptional.Add("Additional 8", $"Additional 8");
                EPCOptional.Add("Additional 9", $"Additional 9");
                EPCOptional.Add("Additional 10", $"Additional 10");
                EPCOptional.Add("Additional 11", $"Additional 11");
                EPCOptional.Add("Additional 12", $"Additional 12");
                EPCOptional.Add("Additional 13", $"Additional 13");
                EPCOptional.Add("Additional 14", $"Additional 14");
                EPCOptional.Add("Additional 15", $"Additional 15");
                EPCOptional.Add("Extra Heating Controls 0", $"Extra Heating Controls 0");
                EPCOptional.Add("Extra Heating Controls 1", $"Extra Heating Controls 1");
                EPCOptional.Add("Low Energy Lighting", "Low Energy Lighting");
                EPCOptional.Add("Shower", "Shower");
                EPCOptional.Add("Gas Meter", "Gas Meter");
                return EPCOptional;
            }
            
        }
        /// <summary>
        /// Adds one entry per extension, numbered from 1 through NumberOfExtension; zero or a
        /// negative count adds nothing. When name is empty or omitted, the display prefix is used
        /// for both key and value. Add throws if a generated key already exists in dic.
        /// </summary>
        void AddBasedOnNumberOfExtensions(Dictionary<string, string> dic, Survey_Class CurrentSurvey, string display, string name = "")
        {
            if (string.IsNullOrEmpty(name))
                name = display;
            for (int i = 1; i <= CurrentSurvey.Age.NumberOfExtension; i++)
            {
                dic.Add(display + i, name + i);
            }
        }


        #endregion

        #region RAR Photos

        /// <summary>
        /// Merges the energy-certificate and retrofit lists like the RAR branch of
        /// GetMandatoryPhotos, but stores each retrofit key as its own value and adds into the
        /// EPCMandatory field.
        /// </summary>
        Dictionary<string, string> RARMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            var temp = EPCMandatoryPhotos(CurrentSurvey);
            foreach (var item in RCRMandatoryPhotos(CurrentSurvey))
            {
                temp.Add(item.Key, item.Key);
            }
            return temp;
        }

        /// <summary>
        /// Performs the same merge for the answer-driven lists; a duplicate key makes Add throw.
        /// </summary>
        Dictionary<string, string> RARSelectedMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            var temp = EPCSelectedMandatoryPhotos(CurrentSurvey);
            foreach (var item in RCRSelectedMandatoryPhotos(CurrentSurvey))
            {
                temp.Add(item.Key, item.Key);
            }
            return temp;
        }


        /// <summary>
        /// Unlike the RAR branch of GetOptionalPhotos, this adds every retrofit optional slot
        /// without checking for an existing key, so a key already held in EPCOptional makes Add
        /// throw.
        /// </summary>
        Dictionary<string, string> RAROptionalPhotoCollection(Survey_Class CurrentSurvey)
        {
            var temp = EPCOptionalPhotoCollection(CurrentSurvey);
            foreach (var item in RCROptionalPhotoCollection(CurrentSurvey))
            {
                temp.Add(item.Key, item.Key);
            }
            return temp;
        }
        #endregion

        #region LRA Photos


        /// <summary>
        /// Backing stores for the water-hygiene builders; each is cleared at the start of its
        /// builder.
        /// </summary>
        Dictionary<string, string> LRAMandatory = new Dictionary<string, string>();
        Dictionary<string, string> LRASelectedMandatory = new Dictionary<string, string>();
        Dictionary<string, string> LRAOptional = new Dictionary<string, string>();

        /// <summary>
        /// Two slots are always required; the outlet temperature and corroded outlet slots follow
        /// only when their answers are coded 1.
        /// </summary>
        Dictionary<string, string> LRAMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            LRAMandatory.Clear();
            LRAMandatory.Add("External Photos", "External Photos");
            LRAMandatory.Add("Temperature Control", "Temperature Control");

            if (CurrentSurvey.LegionellaData.NeedOutletPhotos == 1)
                LRAMandatory.Add("Outlet Temperature Additional", "Outlet Temperature Additional");
            if (CurrentSurvey.LegionellaData.HasCorrodedOutlets == 1)
                LRAMandatory.Add("Corroded or Unclean Outlet", "Corroded or Unclean Outlet");
            return LRAMandatory;
        }



        /// <summary>
        /// Lists the answer-driven water-hygiene photos: a block per cold water cistern, the hot
        /// water photos, one slot per recorded outlet, little used outlet, dead leg and outside
        /// tap, and then the flagged features.
        /// </summary>
        Dictionary<string, string> LRASelectedMandatoryPhotos(Survey_Class CurrentSurvey)
        {
            LRASelectedMandatory.Clear();

            // Cisterns are numbered by list position from 0. Each cistern adds nine fixed slots,
            // two more with a vent pipe and one more with a feed expansion. For example, two
            // cisterns where only the first has a vent pipe give 11 + 9 = 20 slots.
            for (int i = 0; i < CurrentSurvey.LegionellaData.ColdWaterCisterns.Count; i++)
            {
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Access", $"Cold Water Cistern {i} Access");
                LRASelectedMandatory.Add($"Cold Water Cistern {i}", $"Cold Water Cistern {i}");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Insulation", $"Cold Water Cistern {i} Insulation");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Pipework Insulation", $"Cold Water Cistern {i} Pipework Insulation");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Material", $"Cold Water Cistern {i} Material");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Pipe Configuration", $"Cold Water Cistern {i} Pipe Configuration");
                if (CurrentSurvey.LegionellaData.ColdWaterCisterns[i].HasVentPipe == 1)
                {
                    LRASelectedMandatory.Add($"Cold Water Cistern {i} Vent Pipe", $"Cold Water Cistern {i} Vent Pipe");
                    LRASelectedMandatory.Add($"Cold Water Cistern {i} Pipe Connection", $"Cold Water Cistern {i} Pipe Connection");
                }

                LRASelectedMandatory.Add($"Cold Water Cistern {i} Lid", $"Cold Water Cistern {i} Lid");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Internal", $"Cold Water Cistern {i} Internal");
                LRASelectedMandatory.Add($"Cold Water Cistern {i} Overflow Mesh or Screen", $"Cold Water Cistern {i} Overflow Mesh or Screen");
                if (CurrentSurvey.LegionellaData.ColdWaterCisterns[i].HasFeedExpansion == 1)
                    LRASelectedMandatory.Add($"Cold Water Cistern {i} Expansion System", $"Cold Water Cistern {i} Expansion System");

            }
            if (CurrentSurvey.LegionellaData.HotWaterSystem == 1)
            {
                LRASelectedMandatory.Add("Hot Water Cylinder", "Hot Water Cylinder");
                LRASelectedMandatory.Add("Hot Water Temperature Reading", "Hot Water Temperature Reading");
            }
            // Outlets, little used outlets, dead legs and outside taps are named by LineId rather
            // than position, so two lines with the same LineId in one list make Add throw.
            for (int i = 0; i < CurrentSurvey.LegionellaData.HotWaterStorage.OutletTemperatures.Count; i++)
            {
                LRASelectedMandatory.Add($"Outlet {CurrentSurvey.LegionellaData.HotWaterStorage.OutletTemperatures[i].LineId} Temperature", $"Outlet {CurrentSurvey.LegionellaData.HotWaterStorage.OutletTemperatures[i].LineId} Temperature");
            }
            if (CurrentSurvey.LegionellaData.HasShowers == 1)
                LRASelectedMandatory.Add($"Showers or Shower Heads", $"Showers or Shower Heads");
            foreach (Survey_Class.LegionellaLittleUsedOutletClass littleUsedOutlet in CurrentSurvey.LegionellaData.LittleUsedOutlet)
            {
                LRASelectedMandatory.Add($"Little Used Outlet {littleUsedOutlet.LineId}", $"Little Used Outlet {littleUsedOutlet.LineId}");
            }
            foreach (var deadLeg in CurrentSurvey.LegionellaData.DeadLegs)
            {
                LRASelectedMandatory.Add($"Dead Leg or Redundant {deadLeg.LineId}", $"Dead Leg or Redundant {deadLeg.LineId}");
            }
            foreach (var outsideTaps in CurrentSurvey.LegionellaData.OutsideTaps)
            {
                LRASelectedMandatory.Add($"Outside Taps {outsideTaps.LineId}", $"Outside Taps {outsideTaps.LineId}");
            }
            // Each remaining flag adds its slot only when coded exactly 1.
            if (CurrentSurvey.LegionellaData.HasWhirlpoolInstructions == 1)
                LRASelectedMandatory.Add("Whirlpool Instructions", "Whirlpool Instructions");
            if (CurrentSurvey.LegionellaData.HasWaterFeature == 1)
                LRASelectedMandatory.Add("Water Features", "Water Features");
            if (CurrentSurvey.LegionellaData.HasAC == 1)
                LRASelectedMandatory.Add("Air Conditioners", "Air Conditioners");
            if (CurrentSurvey.LegionellaData.HasPool == 1)
                LRASelectedMandatory.Add("Swimming Pool", "Swimming Pool");
            if (CurrentSurvey.LegionellaData.HasPoolInstructions == 1)
                LRASelectedMandatory.Add("Swimming Pool Instructions", "Swimming Pool Instructions");





            return LRASelectedMandatory;
        }

        /// <summary>
        /// Cleared and returned empty on every call, so LRA surveys offer no optional photos.
        /// </summary>
        Dictionary<string, string> LRAOptionalPhotoCollection(Survey_Class CurrentSurvey)
        {
            LRAOptional.Clear();


            return LRAOptional;
        }


        #endregion

    }
}
