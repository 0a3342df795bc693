using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.MyEnums;
using RSAP.RdSAP;
using static RSAP.UI.Controls.MenuItem;
using static RSAP.Calculation.Functions;
using static RSAP.Pickers.RoofsPickers;
using static RSAP.RdSAP.Extension_Class;
using static RSAP.RdSAP.Survey_Class.Renewable_Class;
using static RSAP.SurveyFunctions;
using static RSAP.UI.Controls.MenuItem.ValidationFlag;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.Classes
{
    /// <summary>
    /// Provides the survey checks through the overridden ValidateSurvey, both ValidateSection
    /// forms, SetValidationFlags and ErrorsToCheckFor. The remaining methods are section checks,
    /// which can also be called directly, and private helpers that each return a count of possible
    /// errors for their caller to weigh against the Red messages found.
    /// </summary>
    public class EPCValidation : SurveyValidation
    {
        public EPCValidation(Survey_Class survey) : base(survey)
        {

        }

        /// <summary>
        /// Runs every section once, in a fixed order. Each section clears and refills its own lists
        /// before setting its flag, and no section reads a list that another section fills. Order
        /// still matters for the survey object, because ValidateSpecial rounds values and
        /// ValidateMainHeating may clear MainHeating on a system. Flags are written through the
        /// dictionary indexer, so a missing key is added rather than causing an error.
        /// </summary>
        public override void ValidateSurvey(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            // Property details come first; their mains-gas cross-check reads the heating systems
            // straight from the survey, not from the heating lists that ValidateHeating fills
            // later.
            ValidatePropertyDetails(validationItems, validationFlags);
            ValidateAge(validationItems, validationFlags);
            ValidateFloors(validationItems, validationFlags);
            ValidateWalls(validationItems, validationFlags);
            ValidateRoofs(validationItems, validationFlags);
            ValidateDoorsAndWindows(validationItems, validationFlags);
            ValidateRenewable(validationItems, validationFlags);
            ValidateHeating(validationItems, validationFlags);
            ValidateWater(validationItems, validationFlags);
            ValidateAddenda(validationItems, validationFlags);
            ValidatePhotos(validationItems, validationFlags);
            ValidateFloorPlans(validationItems, validationFlags);
            // Needs no message lists, because this section is set to Green unconditionally.
            ValidatePlanupFloorPlans(validationFlags);

            // Special features run last. ValidateSpecial rounds each feature's energy and emission
            // values in the survey, so any later reader of those values sees the rounded figures.
            ValidateSpecial(validationItems, validationFlags);
        }

        /// <summary>
        /// Re-runs the single section behind one ValidationItems key, for example after the user
        /// edits one form. Keys that share a checker re-run the whole group, so Doors or Windows
        /// re-checks both, and Lighting, Wind or PV re-checks all renewables. Keys with no case
        /// here, such as Conservatory, Ventilation, FGHRS or SolarWater, change nothing; they are
        /// refreshed only by the section that owns them.
        /// </summary>
        public override void ValidateSection(ValidationEnums.ValidationItems item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            switch (item)
            {
                case ValidationEnums.ValidationItems.Age: ValidateAge(validationItems, validationFlags); break;
                // ValidateAddress only rebuilds the Address list and returns its possible-error
                // count; the Property flag that normally covers it is not recomputed here.
                case ValidationEnums.ValidationItems.Address: ValidateAddress(validationItems, validationFlags); break;
                // The Property key re-runs the wider group in ValidateProperty: property details,
                // dimensions and age, floors, walls, roofs and main heating.
                case ValidationEnums.ValidationItems.Property: ValidateProperty(validationItems, validationFlags); break;
                // Rebuilds only the Report list. No flag is changed, and the returned count of
                // possible errors is discarded.
                case ValidationEnums.ValidationItems.Report: ValidateReport(validationItems); break;
                case ValidationEnums.ValidationItems.SpecialFeatures: ValidateSpecial(validationItems, validationFlags); break;
                case ValidationEnums.ValidationItems.Photos: ValidatePhotos(validationItems, validationFlags); break;
                case ValidationEnums.ValidationItems.FloorPlan: ValidateFloorPlans(validationItems, validationFlags); break;
                case ValidationEnums.ValidationItems.Water: ValidateWater(validationItems, validationFlags); break;

                // Doors and windows share one flag and one checker, so editing either re-validates
                // both lists.
                case ValidationEnums.ValidationItems.Doors:
                case ValidationEnums.ValidationItems.Windows:
                    ValidateDoorsAndWindows(validationItems, validationFlags);
                    break;
                // Lighting, wind and PV all feed the Renewable flag, so any of them re-runs the
                // three renewable checks together.
                case ValidationEnums.ValidationItems.Lighting:
                case ValidationEnums.ValidationItems.Wind:
                case ValidationEnums.ValidationItems.PV:
                    ValidateRenewable(validationItems, validationFlags);
                    break;

                case ValidationEnums.ValidationItems.Addenda: ValidateAddenda(validationItems, validationFlags); break;
            }
        }
        /// <summary>
        /// Re-runs the section behind a ValidationParents key, the per-part groups. DimParts and
        /// RoofRoomDetail have no case here; they are rebuilt as part of ValidateAge and
        /// ValidateRoofs.
        /// </summary>
        public override void ValidateSection(ValidationEnums.ValidationParents item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            switch (item)
            {
                case ValidationEnums.ValidationParents.MainHeating: ValidateHeating(validationItems, validationFlags); break;
                case ValidationEnums.ValidationParents.Floor: ValidateFloors(validationItems, validationFlags); break;
                case ValidationEnums.ValidationParents.Walls: ValidateWalls(validationItems, validationFlags); break;
                case ValidationEnums.ValidationParents.Roof: ValidateRoofs(validationItems, validationFlags); break;
            }
        }

        /// <summary>
        /// Sets the PlanUp floor plan flag to Green with no checks at all, so this flag can never
        /// show Amber or Red after validation has run.
        /// </summary>
        public void ValidatePlanupFloorPlans(Dictionary<string, ValidationFlag> validationFlags)
        {
            validationFlags[ValidationEnums.ValidationFlags.PlanUpFloorPlans.ToString()] = ValidationFlag.Green;
        }

        /// <summary>
        /// Gives the starting state before any validation: every section is Red except Addenda and
        /// Photos, which start Green. A new dictionary is built on each call, so the caller owns it
        /// and can change it freely.
        /// </summary>
        public override Dictionary<string, ValidationFlag> SetValidationFlags()
        {
            return new Dictionary<string, ValidationFlag>
            {
                { ValidationEnums.ValidationFlags.Property.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Age.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Floor.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Walls.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Roof.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Doors.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Renewable.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Heating.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Water.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Addenda.ToString(), ValidationFlag.Green },
                { ValidationEnums.ValidationFlags.Photos.ToString(), ValidationFlag.Green },
                { ValidationEnums.ValidationFlags.FloorPlans.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.PlanUpFloorPlans.ToString(), ValidationFlag.Red },
                { ValidationEnums.ValidationFlags.Special.ToString(), ValidationFlag.Red }
            };
        }
        /// <summary>
        /// Pairs each section key with the enum it belongs to. ValidationItems keys name flat
        /// message lists, read here through GetValidationItem, and ValidationParents keys name
        /// per-part dictionaries, read through GetValidationItemParent. Some keys that the checks
        /// below fill, such as MainHeating, WWHRS and FloorPlan, are not in this map.
        /// </summary>
        public override Dictionary<string, Type> ErrorsToCheckFor()
        {
            Dictionary<string, Type> returnValue = new Dictionary<string, Type>()
            {
                { ValidationEnums.ValidationItems.Addenda.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Address.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Age.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Conservatory.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Doors.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.FGHRS.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Lighting.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Photos.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Property.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.PV.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Report.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.SecondaryHeating.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.SolarWater.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.SpecialFeatures.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Ventilation.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Water.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Wind.ToString(), typeof(ValidationEnums.ValidationItems) },
                { ValidationEnums.ValidationItems.Windows.ToString(), typeof(ValidationEnums.ValidationItems) },

                { ValidationEnums.ValidationParents.DimParts.ToString(), typeof(ValidationEnums.ValidationParents) },
                { ValidationEnums.ValidationParents.Floor.ToString(), typeof(ValidationEnums.ValidationParents) },
                { ValidationEnums.ValidationParents.Roof.ToString(), typeof(ValidationEnums.ValidationParents) },
                { ValidationEnums.ValidationParents.RoofRoomDetail.ToString(), typeof(ValidationEnums.ValidationParents) },
                { ValidationEnums.ValidationParents.Walls.ToString(), typeof(ValidationEnums.ValidationParents) }
            };
            // PreviousEpc is listed only for SurveyType 0, the same condition under which
            // ValidatePropertyDetails runs and counts the previous EPC check.
            if (_currentSurvey.Info.SurveyType == 0) returnValue.Add(ValidationItems.PreviousEpc.ToString(), typeof(ValidationItems));

            return returnValue;
        }

        /// <summary>
        /// Re-validates property details, dimensions, floors, walls, roofs and main heating, and
        /// sets each of their flags. Doors, renewables, water, addenda, photos, floor plans and
        /// special features are left as they were.
        /// </summary>
        public void ValidateProperty(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            ValidatePropertyDetails(validationItems, validationFlags);
            ValidateAge(validationItems, validationFlags);
            ValidateFloors(validationItems, validationFlags);
            ValidateWalls(validationItems, validationFlags);
            ValidateRoofs(validationItems, validationFlags);

            ValidateHeating(validationItems, validationFlags);
        }

        /// <summary>
        /// Checks the optional special features. One possible error is counted for including the
        /// section, plus nine per feature. The flag compares the total number of messages, whatever
        /// their severity, against that count.
        /// </summary>
        public void ValidateSpecial(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;

            // The list is cleared first, so removed features and corrected values do not leave
            // stale messages behind.
            GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Clear();
            // Missing objects are created on the survey itself, so this check changes the survey
            // even when nothing is included. The loop below can then iterate without null tests.
            if (_currentSurvey.SpecialFeatures == null) _currentSurvey.SpecialFeatures = new Survey_Class.SpecialFeaturesClass();
            if (_currentSurvey.SpecialFeatures.SpecialFeaturesList == null) _currentSurvey.SpecialFeatures.SpecialFeaturesList = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.SpecialFeatureDetails>();
            // When Include is false nothing is checked, the list stays empty and the flag becomes
            // Green.
            if (_currentSurvey.SpecialFeatures.Include)
            {
                // Including the section counts as one possible error, the minimum-one-feature
                // rule. Include with an empty list therefore gives 1 message out of 1 possible and
                // sets the flag to Red.
                numberErrorsPossible++;

                if (_currentSurvey.SpecialFeatures.SpecialFeaturesList.Count() == 0)
                {
                    GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                    {
                        ValidationText = "There must be a minimum of 1 'Special Feature'"
                    });
                }

                // Each feature adds nine possible errors, one before each check below. For
                // example, two features give 1 + 18 = 19 possible, so up to 18 messages still
                // leave the flag Amber.
                foreach (Survey_Class.SpecialFeatureDetails item in _currentSurvey.SpecialFeatures.SpecialFeaturesList)
                {
                    numberErrorsPossible++;

                    // Descriptions longer than 30 characters are rejected. The message is added
                    // once per offending feature, even though its text is the same each time.
                    if (item.Description.Length > 30)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "All description fields must not be more than 30 characters"
                        });
                    }

                    numberErrorsPossible++;
                    // A fuel type is required only when some energy is saved; a feature with zero
                    // energy saved passes without one. The next check applies the same rule to
                    // energy used.
                    if (item.EnergySaved > 0 && item.EnergySavedFuel == 0)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The saved fuel type must be specified for " + item.Description
                        });
                    }

                    numberErrorsPossible++;
                    if (item.EnergyUsed > 0 && item.EnergyUsedFuel == 0)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The used fuel type must be specified for " + item.Description
                        });
                    }

                    numberErrorsPossible++;
                    // Monthly air change rates are checked only when IncludeAirChangeRates is set.
                    // Any single negative month produces one message for the feature, not one per
                    // month.
                    if (item.IncludeAirChangeRates && (item.January < 0 || item.February < 0 || item.March < 0 || item.April < 0 || item.May < 0 || item.June < 0 || item.July < 0 || item.August < 0 || item.September < 0 || item.October < 0 || item.November < 0 || item.December < 0))
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "Each monthly air change rate must be specified for " + item.Description
                        });
                    }

                    numberErrorsPossible++;
                    // The upper limit is inclusive: 3.0 passes and 3.01 fails. As with the
                    // negative check, one message covers any number of offending months.
                    if (item.IncludeAirChangeRates && (item.January > 3 || item.February > 3 || item.March > 3 || item.April > 3 || item.May > 3 || item.June > 3 || item.July > 3 || item.August > 3 || item.September > 3 || item.October > 3 || item.November > 3 || item.December > 3))
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "Each monthly air change rate must be between 0 and 3"
                        });
                    }

                    // Rounding writes the values back into the survey item before the range checks
                    // run. For example, 999999.004 becomes 999999 and passes, and the survey keeps
                    // the rounded value.
                    item.EnergySaved = Math.Round(item.EnergySaved, 2);
                    item.EnergyUsed = Math.Round(item.EnergyUsed, 2);
                    item.EmissionsSaved = Math.Round(item.EmissionsSaved, 2);
                    item.EmissionsCreated = Math.Round(item.EmissionsCreated, 2);

                    numberErrorsPossible++;
                    // Both ends are inclusive, so 0 and 999999 are accepted. The same bounds apply
                    // to energy used, emissions saved and emissions created below.
                    if (item.EnergySaved < 0 || item.EnergySaved > 999999)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The value of 'Energy Saved/Generated' must be between 0 and 999999"
                        });
                    }

                    numberErrorsPossible++;
                    if (item.EnergyUsed < 0 || item.EnergyUsed > 999999)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The value of 'Energy Used' must be between 0 and 999999"
                        });
                    }

                    numberErrorsPossible++;
                    if (item.EmissionsSaved < 0 || item.EmissionsSaved > 999999)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The value of 'Emissions Saved' must be between 0 and 999999"
                        });
                    }

                    numberErrorsPossible++;
                    if (item.EmissionsCreated < 0 || item.EmissionsCreated > 999999)
                    {
                        GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Add(new ValidationItemClass()
                        {
                            ValidationText = "The value of 'Emissions Created' must be between 0 and 999999"
                        });
                    }
                }
            }

            // Unlike most sections, this counts every message regardless of severity. For example,
            // one feature with two bad values gives 2 messages against 10 possible, which is
            // Amber.
            if (GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Count() == 0) validationFlags[ValidationEnums.ValidationFlags.Special.ToString()] = Green;
            else if (GetValidationItem(validationItems, ValidationItems.SpecialFeatures).Count() < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Special.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Special.ToString()] = Red;
        }

        /// <summary>
        /// Combines three checks into the Age flag: basic dimensions (2 possible), per-part
        /// dimensions, and the conservatory. Each helper clears and refills its own list before the
        /// Red messages are totalled here.
        /// </summary>
        public void ValidateAge(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = ValidateDimsBasic(validationItems, validationFlags);
            numberErrorsPossible += ValidateDimsBuildingParts(validationItems);
            numberErrorsPossible += ValidateConservatory(validationItems);

            // Only Red messages count, so Amber warnings such as an unusually high storey height
            // leave the flag Green. For example, 9 possible errors with one Red message give
            // Amber.
            int numberErrorsFound = GetValidationItem(validationItems, ValidationItems.Age).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Conservatory).Where(b => b.ValidationSeverity == Red).Count();
            // Sums Red messages over every building part in DimParts, including the party wall
            // message that ValidateDimsBuildingParts attaches to the first part.
            numberErrorsFound += validationItems[ValidationParents.DimParts.ToString()].ToList().Sum(buildingPart => buildingPart.Value.Where(b => b.ValidationSeverity == Red).Count());

            if (numberErrorsFound == 0) validationFlags[ValidationEnums.ValidationFlags.Age.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Age.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Age.ToString()] = Red;
        }
        /// <summary>
        /// Validates main and alternative walls for each building part, storing one message list
        /// per part Identifier, then sets the Walls flag from the Red count against the possible
        /// count returned by ValidateMainWall.
        /// </summary>
        public void ValidateWalls(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;
            double totalPartyWallArea = 0;
            int sheltered_wall_count = 0;

            // The per-part dictionary is cleared once and then filled by Add. A repeated
            // Identifier would make Dictionary.Add throw, so part identifiers must be unique.
            GetValidationItemParent(validationItems, ValidationParents.Walls).Clear();

            // The bound is inclusive: NumberOfExtension counts parts beyond the main building, so
            // a value of 2 visits parts 0, 1 and 2. Extensions must hold at least that many
            // entries, or the indexer throws.
            for (int i = 0; i <= _currentSurvey.Age.NumberOfExtension; i++)
            {
                Extension_Class myExt = _currentSurvey.Extensions[i];
                var extErrors = new List<ValidationItemClass>();

                // The main wall is checked first. The alternative wall is checked only when
                // AltPresent is true and writes into the same list, so both walls' messages appear
                // under one part.
                numberErrorsPossible += ValidateMainWall(myExt, false, extErrors);
                if (myExt.AltPresent == true) numberErrorsPossible += ValidateMainWall(myExt, true, extErrors);

                totalPartyWallArea += myExt.Storey.Sum(storey => storey.PartyWall);
                // The list is stored before the checks below add to it. Those checks reach it
                // again through the part's Identifier key, and because it is the same list object,
                // their messages still land here.
                GetValidationItemParent(validationItems, ValidationParents.Walls).Add(myExt.Identifier, extErrors);

                //Park Home checks
                if (myExt.WallConstruction == 8 && (myExt.WallInsulation == 3 || myExt.WallInsulation == 1) && myExt.WallUValueKnown == false)
                {
                    // Added as Amber, so it appears as a warning but is not counted in the Red
                    // total that decides the Walls flag. It applies only to WallConstruction 8
                    // with insulation 1 or 3 and an unknown u-value.
                    GetValidationItemParent(validationItems, ValidationParents.Walls)[myExt.Identifier].Add(new ValidationItemClass() { ValidationText = "For Park Home wall construction with internal or external insulation, the u-value must be known in order for the wall insulation to take effect", ValidationSeverity = ValidationFlag.Amber });
                }

                //Sheltered Checks
                if (_currentSurvey.Flat_Maisonette.HeatLossCorridor == 3)
                {
                    // Sheltered walls are counted only when HeatLossCorridor is 3, and the count
                    // carries across parts. For example, if parts 0, 1 and 2 all have
                    // AltShelteredWall 1, parts 1 and 2 get the message and part 0 does not.
                    if (myExt.AltShelteredWall == 1) sheltered_wall_count++;
                    if (sheltered_wall_count > 1)
                    {
                        // ValidateFlatDetails applies the same one-sheltered-wall rule to the
                        // Property list, counting over all Extensions entries rather than only the
                        // parts this loop visits.
                        GetValidationItemParent(validationItems, ValidationParents.Walls)[myExt.Identifier].Add(new ValidationItemClass() { ValidationText = "A survey is only allowed one sheltered wall specified within the property." });
                    }
                }
            }

            // Counts Red messages over all parts; Amber messages such as the Park Home note do not
            // raise the flag.
            var numberWallErrors = GetValidationItemParent(validationItems, ValidationParents.Walls).Sum(buildingPart => buildingPart.Value.Count(b => b.ValidationSeverity == Red));
            if (numberWallErrors == 0) validationFlags[ValidationEnums.ValidationFlags.Walls.ToString()] = Green;
            else if (numberWallErrors < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Walls.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Walls.ToString()] = Red;
        }
        /// <summary>
        /// Checks each part's floor type, construction and insulation, storing one list per part
        /// Identifier. The number of possible errors depends on which LowestFloor case applies, and
        /// the Floor flag is set from the Red count.
        /// </summary>
        public void ValidateFloors(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;
            // Set up variables and clear Errors list
            GetValidationItemParent(validationItems, ValidationParents.Floor).Clear();

            for (int i = 0; i <= _currentSurvey.Age.NumberOfExtension; i++)
            {
                var myExt = _currentSurvey.Extensions[i];
                List<ValidationItemClass> extErrors = new List<ValidationItemClass>();

                // LowestFloor 3 and 4 need nothing further and add no possible errors. 0 is
                // missing. 6 is valid only when there is more than one part. Every other value
                // triggers the construction and insulation checks.
                switch (myExt.LowestFloor)
                {
                    case 3:
                    case 4: break;
                    case 0:
                        numberErrorsPossible++;
                        extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Floor Type" });
                        break;
                    case 6:
                        numberErrorsPossible++;
                        // NumberOfExtension 0 means only the main part exists, so there is no
                        // other part for a floor of this type to sit on.
                        if (_currentSurvey.Age.NumberOfExtension == 0)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = " Cannot have same dwelling as below with only 1 building part." });
                        }
                        break;
                    default:
                        // The default case counts construction and insulation, plus one more from
                        // the u-value branch below. For example, insulation 3 with an unknown
                        // u-value gives 3 possible for this part.
                        numberErrorsPossible += 2;
                        if (myExt.FloorConstruction == 0)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Floor Construction" });
                        }
                        if (myExt.FloorConstruction == 1)
                        {
                            // Value 1 is reported as 'unknown'. The message is Amber, so it warns
                            // without affecting the Floor flag; the same pattern applies to
                            // FloorInsulation 1 and FloorInsulationThickness 1.
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Floor Construction: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (myExt.FloorInsulation == 0)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Floor Insulation" });
                        }
                        if (myExt.FloorInsulation == 1)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Floor Insulation: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure", ValidationSeverity = ValidationFlag.Amber });
                        }

                        if (myExt.FloorUValueKnown == false)
                        {
                            // With no known u-value, only FloorInsulation 3 requires a thickness;
                            // other insulation values add no further check or possible error.
                            if (myExt.FloorInsulation == 3)
                            {
                                numberErrorsPossible++;
                                if (myExt.FloorInsulationThickness == 0)
                                {
                                    extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Floor Insulation Thickness" });
                                }
                                if (myExt.FloorInsulationThickness == 1)
                                {
                                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Floor Insulation Thickness: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure", ValidationSeverity = ValidationFlag.Amber });
                                }
                            }
                        }
                        else
                        {
                            numberErrorsPossible++;
                            // A known u-value must lie within 0.1 to 2.3 inclusive. For example,
                            // 2.3 passes and 2.31 is rejected.
                            if (myExt.FloorUValue < 0.1 || myExt.FloorUValue > 2.3)
                            {
                                extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Floor U-Value must be between 0.1W/m²K and 2.3W/m²K" });
                            }
                        }

                        break;
                }
                // Every visited part gets a key, even with an empty list, so the dictionary always
                // has one entry per part.
                GetValidationItemParent(validationItems, ValidationParents.Floor).Add(myExt.Identifier, extErrors);
            }

            // Sums Red messages across all parts and compares the total with numberErrorsPossible
            // to choose Green, Amber or Red.
            var num = GetValidationItemParent(validationItems, ValidationParents.Floor).Sum(buildingPart => buildingPart.Value.Count(b => b.ValidationSeverity == Red));
            if (num == 0) validationFlags[ValidationEnums.ValidationFlags.Floor.ToString()] = Green;
            else if (num < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Floor.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Floor.ToString()] = Red;
        }
        /// <summary>
        /// Validates roof construction, insulation and thickness, and roof rooms, per part. The
        /// count starts at 1, so a single Red message on a simple roof is enough to make the flag
        /// Red.
        /// </summary>
        public void ValidateRoofs(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 1;
            GetValidationItemParent(validationItems, ValidationParents.Roof).Clear();
            // Roof room element u-value messages go into RoofRoomDetail. The Roof flag below
            // counts only the Roof lists, so these messages do not affect it.
            GetValidationItemParent(validationItems, ValidationParents.RoofRoomDetail).Clear();

            for (int i = 0; i <= _currentSurvey.Age.NumberOfExtension; i++)
            {
                var myExt = _currentSurvey.Extensions[i];
                var extErrors = new List<ValidationItemClass>();
                var roofErrors = new List<ValidationItemClass>();

                // A construction of 0 adds only the missing message and skips every insulation
                // check for the part. Roof room checks still run further down.
                if (myExt.RoofConstruction == 0)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + " Roof Insulation" });
                }
                else
                {
                    List<RSAP.Pickers.PickerObjectItem> myList;
                    var pitchedTypes = new List<int> { 4, 5, 6 };

                    // Builds the insulation choices that are valid for this construction: 4, 5 and
                    // 6 use the Pitched entries, 2 uses Flat, 8 uses Sloping, and anything else
                    // uses None. Entries marked All are included in the first three cases, and
                    // inactive entries are always excluded. Categories are matched by substring.
                    if (pitchedTypes.Contains(myExt.RoofConstruction)) myList = RSAP.Pickers.RoofsPickers.RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Pitched")) && b.Active).ToList();
                    else if (myExt.RoofConstruction == 2) myList = RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Flat")) && b.Active).ToList();
                    else if (myExt.RoofConstruction == 8) myList = RoofInsulationCodes.Where(b => (b.Category.Contains("All") || b.Category.Contains("Sloping")) && b.Active).ToList();
                    else myList = RoofInsulationCodes.Where(b => b.Category.Contains("None") && b.Active).ToList();

                    // Insulation 2 is reported as 'unknown' as an Amber warning, except for
                    // constructions 4 and 5, where it passes without a message.
                    if (myExt.RoofInsulation == 2 && ((myExt.RoofConstruction != 4) && (myExt.RoofConstruction != 5)))
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + "Roof Insulation: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
                    }
                    // Construction 5 with a thickness entered gives an Amber warning. The message
                    // text describes 5 as having no access to the loft.
                    if ((myExt.RoofInsulationThickness != 0) && (myExt.RoofConstruction == 5))
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + "You have entered no access to the loft space, however you have stated an insulation thickness. No access means there is no way whatsoever of getting into the loft. If there is a hatch that is obstructed, unsafe, painted over or screwed shut then you must enter access to loft.", ValidationSeverity = ValidationFlag.Amber });
                    }

                    // Insulation is only required, and only counted, when the chosen construction
                    // offers more than one insulation option. With zero or one option, the
                    // insulation value goes unchecked.
                    if (myExt.RoofInsulation == 0 && myList.Count() > 1)
                    {
                        numberErrorsPossible++;
                        extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + " Roof Insulation" });
                    }
                    else if (myList.Count() > 1)
                    {
                        numberErrorsPossible++;
                        var skipThickness = new List<int> { 1, 2 };
                        // The stored insulation must still be one of the options for the current
                        // construction. After the construction changes, an old value that is not
                        // in the new list is reported as Invalid.
                        var validRoof = myList.FirstOrDefault(b => b.EnumValue == myExt.RoofInsulation);
                        if (validRoof == null)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = "Invalid" + myExt.Identifier + " Roof Insulation" });
                        }
                        else if (!skipThickness.Contains(myExt.RoofInsulation) && myExt.RoofUValueKnown == false)
                        {
                            if (myExt.RoofInsulationThickness == 0)
                            {
                                extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + " Roof Insulation Thickness" });
                            }
                            if (myExt.RoofInsulationThickness == 2)
                            {
                                extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Insulation Thickness: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
                            }
                        }
                        else if (myExt.RoofUValueKnown)
                        {
                            // A known roof u-value must lie within 0.05 to 2.3 inclusive. This
                            // branch is reached only when the insulation value is valid for the
                            // construction and is 1 or 2.
                            if ((myExt.RoofUValue < 0.05 || myExt.RoofUValue > 2.3))
                            {
                                extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof U-Value must be between 0.05W/m²K and 2.3W/m²K" });
                            }
                        }
                    }
                }
                if (myExt.RoofRoom == true)
                {
                    // A connected roof room needs another part to connect to. With only the main
                    // part, this adds a Red message.
                    if (myExt.RoomRoofConnected == true)
                    {
                        numberErrorsPossible += 1;
                        if (_currentSurvey.Age.NumberOfExtension == 0)
                            extErrors.Add(new ValidationItemClass() { ValidationText = "Roof Room Cannot be Connected with No Extensions" });
                    }
                    // In detailed mode the roof room is described by element lists. Two possible
                    // errors are counted, one for the area total and one for the u-value total.
                    if (myExt.RoofRoom_Edit == true)
                    {
                        numberErrorsPossible += 2;

                        var validationDetails = new List<Roof_Area>();
                        validationDetails.AddRange(myExt.RoofRoom_FlatCeiling);
                        validationDetails.AddRange(myExt.RoofRoom_GableWall);
                        validationDetails.AddRange(myExt.RoofRoom_Slope);
                        validationDetails.AddRange(myExt.RoofRoom_StudWall);

                        // Totals are taken across all four element lists. For example, a 12 m²
                        // slope with every other element at 0 gives areaTotal 12 and passes; only
                        // when every element has zero area does the missing-area message appear.
                        var areaTotal = validationDetails.Select(b => b.Area).Sum();
                        var uTotal = validationDetails.Select(b => b.U_Value).Sum();

                        if (areaTotal <= 0) extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Room Details Area Missing" });
                        if (uTotal <= 0) extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Room Details U-Values Missing" });

                        // Each element list is checked separately for its u-value range, and the
                        // results go into the RoofRoomDetail list rather than the Roof list.
                        roofErrors.AddRange(ValidateRoofPart("Flat Ceiling)", myExt.RoofRoom_FlatCeiling));
                        roofErrors.AddRange(ValidateRoofPart("Gable Wall)", myExt.RoofRoom_GableWall));
                        roofErrors.AddRange(ValidateRoofPart("Slope)", myExt.RoofRoom_Slope));
                        roofErrors.AddRange(ValidateRoofPart("Stud Wall)", myExt.RoofRoom_StudWall));
                    }
                    else
                    {
                        // In simple mode, RoofRoom_Insulation 0 produces the Amber 'unknown'
                        // warning rather than a missing-value error, so a zero here never raises
                        // the Roof flag.
                        if (myExt.RoofRoom_Insulation == 0)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Room Insulation: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (myExt.RoomRoofInsulationAtSlope == 1)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Room Insulation of Walls and Sloping Part: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
                        }

                        // Insulation 2 requires the flat ceiling thickness (+1 possible).
                        // Insulation 3 also requires the walls and slope entry (+2 possible). Any
                        // other value adds no further checks.
                        switch (myExt.RoofRoom_Insulation)
                        {
                            case 2:
                                numberErrorsPossible = numberErrorsPossible + 1;
                                if (myExt.RoofRoom_Tickness == 0) extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Missing Roof Room Flat Ceiling Insulation Thickness" });
                                break;
                            case 3:
                                numberErrorsPossible = numberErrorsPossible + 2;
                                if (myExt.RoofRoom_Tickness == 0) extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Missing Roof Room Flat Ceiling Insulation Thickness" });
                                if (myExt.RoomRoofInsulationAtSlope == 0) extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Missing Roof Room Walls & Sloping Part Insulation Thickness" });
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Both lists are stored under the part Identifier, even when empty, so Roof and
                // RoofRoomDetail always have matching keys.
                GetValidationItemParent(validationItems, ValidationParents.Roof).Add(myExt.Identifier, extErrors);
                GetValidationItemParent(validationItems, ValidationParents.RoofRoomDetail).Add(myExt.Identifier, roofErrors);
            }

            // Only Roof lists are counted here, so RoofRoomDetail messages never change this flag.
            int numberErrorsFound = GetValidationItemParent(validationItems, ValidationParents.Roof).Sum(buildingPart => buildingPart.Value.Count(b => b.ValidationSeverity == Red));
            if (numberErrorsFound == 0) validationFlags[ValidationEnums.ValidationFlags.Roof.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Roof.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Roof.ToString()] = Red;
        }
        /// <summary>
        /// Validates doors and windows together and sets the shared Doors flag from the Red count
        /// in both lists.
        /// </summary>
        public void ValidateDoorsAndWindows(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;

            //Clear existing errors
            GetValidationItem(validationItems, ValidationItems.Doors).Clear();
            // The helpers clear their own lists again, so these calls are repeated clears. Doors
            // is filled first, then Windows.
            GetValidationItem(validationItems, ValidationItems.Windows).Clear();

            // Validate doors
            numberErrorsPossible += ValidateDoors(validationItems);

            // Validate windows
            numberErrorsPossible += ValidateWindows(validationItems);


            // Red messages from both lists are summed against the combined possible count.
            int numberErrorsFound = GetValidationItem(validationItems, ValidationItems.Doors).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Windows).Where(b => b.ValidationSeverity == Red).Count();

            if (numberErrorsFound == 0) validationFlags[ValidationItems.Doors.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Doors.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Doors.ToString()] = Red;

        }
        /// <summary>
        /// Combines the lighting, wind and PV checks into the Renewable flag. No clearing happens
        /// here because each helper clears its own list first.
        /// </summary>
        public void ValidateRenewable(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;

            numberErrorsPossible += ValidateLighting(validationItems);
            numberErrorsPossible += ValidateWind(validationItems);
            numberErrorsPossible += ValidatePV(validationItems);

            int numberErrorsFound = GetValidationItem(validationItems, ValidationItems.Lighting).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Wind).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.PV).Where(b => b.ValidationSeverity == Red).Count();

            if (numberErrorsFound == 0) validationFlags[ValidationEnums.ValidationFlags.Renewable.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Renewable.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Renewable.ToString()] = Red;
        }
        /// <summary>
        /// Validates both main heating slots, secondary heating and ventilation, and sets the
        /// Heating flag. For example, one present main system (1 possible) with one Red message
        /// gives Red.
        /// </summary>
        public void ValidateHeating(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;

            // The MainHeating dictionary must be empty before ValidateMainHeating runs, because
            // that method picks each system's title by testing which titles are already present.
            GetValidationItemParent(validationItems, ValidationParents.MainHeating).Clear();
            GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Clear();
            GetValidationItem(validationItems, ValidationItems.Ventilation).Clear();

            // Slots 0 and 1 are both read unconditionally, so MainHeating must hold at least two
            // entries. A slot whose Present is false contributes nothing.
            numberErrorsPossible = ValidateMainHeating(validationItems, 0);
            numberErrorsPossible += ValidateMainHeating(validationItems, 1);
            numberErrorsPossible += ValidateSecondary(validationItems);
            numberErrorsPossible += ValidateVentilation(validationItems);

            // Sums Red messages under every heating title, then adds those from the secondary
            // heating and ventilation lists.
            int numberErrorsFound = GetValidationItemParent(validationItems, ValidationParents.MainHeating).Sum(heatingSystem => heatingSystem.Value.Count(b => b.ValidationSeverity == Red));
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Ventilation).Where(b => b.ValidationSeverity == Red).Count();

            if (numberErrorsFound == 0) validationFlags[ValidationFlags.Heating.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationFlags.Heating.ToString()] = Amber;
            else validationFlags[ValidationFlags.Heating.ToString()] = Red;
        }

        /// <summary>
        /// Clears and rebuilds the four water-related lists, then sets the Water flag.
        /// ValidateWaterHeating contributes 1 possible error, and the solar, WWHRS and FGHRS checks
        /// contribute 0.
        /// </summary>
        public void ValidateWater(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;

            // Clear all errors
            GetValidationItem(validationItems, ValidationItems.Water).Clear();
            GetValidationItem(validationItems, ValidationItems.SolarWater).Clear();
            GetValidationItem(validationItems, ValidationItems.WWHRS).Clear();
            GetValidationItem(validationItems, ValidationItems.FGHRS).Clear();

            // An exception inside ValidateWaterHeating is swallowed. Its possible count is then
            // not added, any messages it added before the throw remain in the list, and the
            // remaining water checks and the flag still run.
            try
            {
                // Validate Main Water Heating form
                numberErrorsPossible += ValidateWaterHeating(validationItems);
            }
            catch { }

            // Validate SWH
            numberErrorsPossible += ValidateSolarWater(validationItems);

            // Validate WWHRS
            numberErrorsPossible += ValidateWWHRS(validationItems);

            // Validate FGHRS
            numberErrorsPossible += ValidateFGHRS(validationItems);

            int numberErrorsFound = GetValidationItem(validationItems, ValidationItems.Water).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.SolarWater).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.WWHRS).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.FGHRS).Where(b => b.ValidationSeverity == Red).Count();

            if (numberErrorsFound == 0) validationFlags[ValidationEnums.ValidationFlags.Water.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Water.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Water.ToString()] = Red;
        }

        /// <summary>
        /// Sets the FloorPlans flag from the locally stored floor plan that matches this survey. It
        /// is Red when no plan exists, or when the plan is offline with no images; it is Amber when
        /// some images are not uploaded; and it is Green otherwise.
        /// </summary>
        public void ValidateFloorPlans(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 0;
            GetValidationItem(validationItems, ValidationItems.FloorPlan).Clear();

            // The plan is matched by comparing its LinkID with the survey's RdSapID converted to a
            // string; only the first match is used.
            FloorPlanData floorPlan = LocalData.Instance.LocalUserDetails.FloorPlans.Where(b => b.LinkID == _currentSurvey.General.RdSapID.ToString()).FirstOrDefault();

            if (floorPlan == null)
            {
                // A missing plan gives 1 message out of 1 possible, so the flag becomes Red.
                GetValidationItem(validationItems, ValidationItems.FloorPlan).Add(new ValidationItemClass() { ValidationText = "Not Started" });
                numberErrorsPossible = 1;
            }
            else
            {
                if (floorPlan.NotOnline == true && floorPlan.Images.Count() == 0)
                {
                    GetValidationItem(validationItems, ValidationItems.FloorPlan).Add(new ValidationItemClass() { ValidationText = "Not Started" });
                    numberErrorsPossible = 1;
                }
                else
                {
                    // The list holds images whose IsUploaded is false, despite its name. Each one
                    // gets an Amber message.
                    List<FloorPlanData.FloorPlanImage> uploadedFloorPlans = floorPlan.Images.Where(b => b.IsUploaded == false).ToList();

                    if (uploadedFloorPlans.Count() > 0)
                    {
                        foreach (FloorPlanData.FloorPlanImage item in uploadedFloorPlans)
                        {
                            GetValidationItem(validationItems, ValidationItems.FloorPlan).Add(new ValidationItemClass() { ValidationText = item.Filename + " - Not Uploaded.)", ValidationSeverity = ValidationFlag.Amber });
                        }

                        // Possible is set one above the message count, so this branch always gives
                        // Amber. For example, 2 pending images give 2 messages against 3 possible.
                        numberErrorsPossible = GetValidationItem(validationItems, ValidationItems.FloorPlan).Count() + 1;
                    }
                }
            }
            // Counts all messages regardless of severity. A plan that is online with no images, or
            // with every image uploaded, produces no message and is Green.
            if (GetValidationItem(validationItems, ValidationItems.FloorPlan).Count() == 0) validationFlags[ValidationEnums.ValidationFlags.FloorPlans.ToString()] = Green;
            else if (GetValidationItem(validationItems, ValidationItems.FloorPlan).Count() < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.FloorPlans.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.FloorPlans.ToString()] = Red;
        }
        /// <summary>
        /// Validates one window in the extended window list, appending messages to the list passed
        /// in and returning its possible-error count. The index is shown to users starting from 1.
        /// </summary>
        public int ValidateExternalWindow(Survey_Class.ExtendedWindows myWindow, List<ValidationItemClass> myErrorsList, int index)
        {
            int numberErrorsPossible = 2;
            index = index + 1;

            if (myWindow.WindowArea <= 0)
            {
                myErrorsList.Add(new ValidationItemClass() { ValidationText = "Missing Window " + index + " Area" });
            }
            if (myWindow.WindowMultipleGlazedType == 0)
            {
                myErrorsList.Add(new ValidationItemClass() { ValidationText = "Missing Window " + index + " Glazed Type" });
            }
            if (myWindow.WindowsOrientation == 0)
            {
                myErrorsList.Add(new ValidationItemClass() { ValidationText = "Missing Window " + index + " Orientation" });
            }
            // Glazed types 7 and 8 require a u-value between 0.8 and 5.1, a g-value between 0.3
            // and 0.9, and a data source, adding 3 possible. The u-value lower bound here is
            // higher than the 0.6 used in ValidateNormalWindows.
            if (myWindow.WindowMultipleGlazedType == 7 || myWindow.WindowMultipleGlazedType == 8)
            {
                numberErrorsPossible += 3;
                if (myWindow.WindowsUValue < 0.8 || myWindow.WindowsUValue > 5.1)
                {
                    myErrorsList.Add(new ValidationItemClass() { ValidationText = "Window " + index + " U-Value must be between 0.8W/m²K and 5.1W/m²K" });
                }
                if (myWindow.WindowSolarTransmittance < 0.3 || myWindow.WindowSolarTransmittance > 0.9)
                {
                    myErrorsList.Add(new ValidationItemClass() { ValidationText = "Window " + index + " G-Value must be between 0.3W/m²K and 0.9W/m²K" });
                }
                if (myWindow.WindowDataSource == 0)
                {
                    myErrorsList.Add(new ValidationItemClass() { ValidationText = "Missing Window " + index + " Data Source" });
                }
            }
            else if (myWindow.WindowMultipleGlazedType == 1 || myWindow.WindowMultipleGlazedType == 3)
            {
                // For glazed types 1 and 3, a glazing gap is required only when the frames are
                // PVC.
                if (myWindow.PVCWindowFrames == true)
                {
                    numberErrorsPossible++;
                    if (myWindow.GlazingGap == 0)
                    {
                        myErrorsList.Add(new ValidationItemClass() { ValidationText = "Missing Window " + index + " Glazing Gap" });
                    }
                }

            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Combines the report, building, address and, for SurveyType 0, previous EPC checks into
        /// the Property flag.
        /// </summary>
        public void ValidatePropertyDetails(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            // ValidateReport always adds one message about the inspection date, either a Red
            // future-date error or an Amber reminder. The reminder is not counted below, so it
            // never stops the flag from being Green.
            int numberErrorsPossible = ValidateReport(validationItems);
            numberErrorsPossible += ValidateBuilding(validationItems, validationFlags);
            numberErrorsPossible += ValidateAddress(validationItems, validationFlags);
            if (_currentSurvey.Info.SurveyType == 0) numberErrorsPossible += ValidatePreviousEpc(validationItems, validationFlags);

            // Only Red messages are summed. The PreviousEpc list is included under the same
            // SurveyType 0 condition that counted its possible errors.
            int numberErrorsFound = GetValidationItem(validationItems, ValidationItems.Report).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Property).Where(b => b.ValidationSeverity == Red).Count();
            numberErrorsFound += GetValidationItem(validationItems, ValidationItems.Address).Where(b => b.ValidationSeverity == Red).Count();
            if (_currentSurvey.Info.SurveyType == 0) numberErrorsFound += GetValidationItem(validationItems, ValidationItems.PreviousEpc).Where(b => b.ValidationSeverity == Red).Count();

            if (numberErrorsFound == 0) validationFlags[ValidationEnums.ValidationFlags.Property.ToString()] = Green;
            else if (numberErrorsFound < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Property.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Property.ToString()] = Red;
        }

        /// <summary>
        /// Checks the inspection date, transaction, tenure and related party disclosure, for 4
        /// possible errors, plus one more for transaction 8.
        /// </summary>
        private int ValidateReport(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 4;

            GetValidationItem(validationItems, ValidationItems.Report).Clear();

            // Compares dates only, so an inspection dated today passes. Whenever the date is not
            // in the future, the Amber reminder is added.
            if (_currentSurvey.Info.InspectionDate.Date > DateTime.Now.Date)
                GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = "Date must not be in the future" });
            else
                GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = "Please ensure date of inspection is correct before proceeding", ValidationSeverity = ValidationFlag.Amber });

            if (_currentSurvey.General.Transaction == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = "Missing Transaction" });
            }
            if (_currentSurvey.General.Tenure == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = "Missing Tenure" });
            }
            if (_currentSurvey.General.RPD == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = "Missing Related Party Disclosure" });
            }
            // Transaction 8 rejects tenure 4 and 0. With tenure 0, two Red messages result:
            // 'Missing Tenure' and this one.
            if (_currentSurvey.General.Transaction == 8)
            {
                numberErrorsPossible++;
                if (_currentSurvey.General.Tenure == 4 || _currentSurvey.General.Tenure == 0)
                    GetValidationItem(validationItems, ValidationItems.Report).Add(new ValidationItemClass() { ValidationText = " Tenure Type must be set to either 'Owner Occupied', 'Private' or 'Social'" });
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks the property type, sub type and meter type (3 possible), cross-checks mains gas
        /// availability against the heating fuels, and adds the flat checks for property types 3
        /// and 4.
        /// </summary>
        private int ValidateBuilding(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 3;

            GetValidationItem(validationItems, ValidationItems.Property).Clear();

            if (_currentSurvey.General.PropertyType1 == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Property Type", });
            }
            if (_currentSurvey.General.PropertyType2 == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Property Sub Type" });
            }
            if (_currentSurvey.OtherDetails.MeterType == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Meter Type" });
            }

            // Fuel 1 is reported as mains gas. ValidateMainHeating and ValidateSecondary apply the
            // same rule, so one such system produces messages in both the Property list and a
            // heating list.
            if (_currentSurvey.OtherDetails.MainGas == false)
            {
                // This loop covers every MainHeating entry that is present, not only the two slots
                // that ValidateHeating validates.
                foreach (Heating_Class heatingSystem in _currentSurvey.MainHeating)
                {
                    if (heatingSystem.Present == true)
                    {
                        if (heatingSystem.Fuel == 1) GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = " Mains gas has been specified for a main heating system when mains gas is specified as being unavailable" });
                    }
                }

                if (_currentSurvey.SecondaryHeating.Present == true)
                {
                    if (_currentSurvey.SecondaryHeating.Fuel == 1) GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = " Mains gas has been specified for the secondary heating system when mains gas is specified as being unavailable" });
                }
            }
            if (_currentSurvey.General.PropertyType1 == 3 || _currentSurvey.General.PropertyType1 == 4)
            {
                // ValidateFlatDetails adds to the Property list that was cleared above and does
                // not clear it itself, so it must run after that clear.
                numberErrorsPossible += ValidateFlatDetails(validationItems, validationFlags);
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Requires a UPRN that is not blank and a country (2 possible). Country 2 also requires an
        /// EPC language, adding 1 possible.
        /// </summary>
        private int ValidateAddress(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 2;
            GetValidationItem(validationItems, ValidationItems.Address).Clear();

            if (String.IsNullOrWhiteSpace(_currentSurvey.General.UPRN))
            {
                GetValidationItem(validationItems, ValidationItems.Address).Add(new ValidationItemClass() { ValidationText = "Missing Address Details" });
            }
            if (_currentSurvey.General.Country == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Address).Add(new ValidationItemClass() { ValidationText = "Missing Country" });
            }
            else if (_currentSurvey.General.Country == 2)
            {
                numberErrorsPossible++;
                if (_currentSurvey.General.EPCLanguage == 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Address).Add(new ValidationItemClass() { ValidationText = " Missing EPC Language Selection" });
                }
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks the previous-EPC confirmation questions. When EpcQuestions is null, no messages
        /// are added but 1 possible error is still returned, so the check counts as passed.
        /// </summary>
        private int ValidatePreviousEpc(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 1;
            GetValidationItem(validationItems, ValidationItems.PreviousEpc).Clear();

            if (_currentSurvey.EpcQuestions != null)
            {
                if (_currentSurvey.EpcQuestions.PreviousEpcCheck == false)
                {
                    GetValidationItem(validationItems, ValidationItems.PreviousEpc).Add(new ValidationItemClass() { ValidationText = "Missing confirmation check for Previous EPC on the property" });
                }
                else
                {
                    numberErrorsPossible++;

                    // A reason is required only when a previous EPC is marked as existing. The
                    // check runs only after the confirmation has been ticked.
                    if (_currentSurvey.EpcQuestions.PreviousEpcExists && _currentSurvey.EpcQuestions.PreviousEpcReason == 0)
                    {
                        GetValidationItem(validationItems, ValidationItems.PreviousEpc).Add(new ValidationItemClass() { ValidationText = "Missing reason for another assessment needs to be undertaken" });
                    }
                }
            }


            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks flat position, floor level and corridor type (3 possible), plus sheltered wall
        /// rules when HeatLossCorridor is 3. Messages go into the Property list.
        /// </summary>
        private int ValidateFlatDetails(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 3;
            if (_currentSurvey.Flat_Maisonette.FlatLocation == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Flat Position Specification" });
            }
            if (_currentSurvey.Flat_Maisonette.Level == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Floor Number Specification" });
            }
            if (_currentSurvey.Flat_Maisonette.HeatLossCorridor == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Missing Flat Corridor Specification" });
            }
            if (_currentSurvey.Flat_Maisonette.HeatLossCorridor == 3)
            {
                numberErrorsPossible++;
                if (_currentSurvey.Flat_Maisonette.UnHeatedCorridorLength <= 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Flat Length of Sheltered Wall Must be Greater Than Zero" });
                }
                else
                {
                    // Reads the first storey of the main part. If that storey is null, the
                    // perimeter is null and the comparison is false, so no message is added.
                    if (_currentSurvey.Flat_Maisonette.UnHeatedCorridorLength > 0 && _currentSurvey.Extensions[0] != null && _currentSurvey.Extensions[0].Storey.Count() > 0)
                    {
                        var groundFloorPerimeter = _currentSurvey.Extensions[0]?.Storey[0]?.Perimeter;
                        double corridorLength = _currentSurvey.Flat_Maisonette.UnHeatedCorridorLength;
                        // The sheltered wall must be strictly shorter than the main ground floor
                        // perimeter. For example, a 40 m perimeter with a 40 m corridor length is
                        // rejected, and 39.9 m passes.
                        if (groundFloorPerimeter <= corridorLength)
                        {
                            GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "Sheltered Wall Must be Less Than the Main Building Ground Floor Perimeter" });
                        }
                    }
                }
                int sheltered_wall_count = 0;
                // Counts every entry in Extensions, not only the NumberOfExtension + 1 parts that
                // the per-part loops visit.
                foreach (Extension_Class extension in _currentSurvey.Extensions)
                {
                    if (extension.AltShelteredWall == 1) sheltered_wall_count++;
                }

                // Exactly one part must mark AltShelteredWall as 1. Two or more gives one message,
                // and none gives a different one.
                if (sheltered_wall_count > 1)
                {
                    GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "A survey is only allowed one sheltered wall specified within the property." });
                }
                else if (sheltered_wall_count == 0) GetValidationItem(validationItems, ValidationItems.Property).Add(new ValidationItemClass() { ValidationText = "A Sheltered Alternative Wall Must be Specified" });

            }

            return numberErrorsPossible;
        }

        /// <summary>
        /// Checks habitable rooms, heated rooms, the dimension type and bathroom counts, filling
        /// the Age list. It always returns 2 possible errors, however many checks fail.
        /// </summary>
        private int ValidateDimsBasic(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrors = 2;
            GetValidationItem(validationItems, ValidationItems.Age).Clear();

            if (_currentSurvey.Age.MHabRooms == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Habitable rooms must be greater than 0" });
            }
            if (_currentSurvey.Age.MHabRooms > 99)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Habitable rooms must be less than 100" });
            }

            // Main system SAP code 699 is treated by these messages as no heating, so heated rooms
            // must then be 0. With an empty MainHeating list the else branch runs and requires
            // heated rooms above 0.
            if (_currentSurvey.MainHeating.Count() != 0 && _currentSurvey.MainHeating[0].SAPCode == 699)
            {
                if (_currentSurvey.Age.MHeatHabRooms != 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " If you have no heating then heated habitable rooms must be 0" });
                }
            }
            else
            {
                if (_currentSurvey.Age.MHeatHabRooms == 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " If you have heating then Heated habitable rooms must be greater than 0" });
                }
            }
            if (_currentSurvey.Age.DimType == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Missing Dimension Type" });
            }
            // For example, 5 habitable rooms with 6 heated rooms is rejected. Equal counts pass.
            if (_currentSurvey.Age.MHabRooms < _currentSurvey.Age.MHeatHabRooms)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Habitable Rooms should be greater than Heated rooms" });
            }
            if (_currentSurvey.WaterHeating.WWHRS.RoomsWithBathAndOrShower > 99)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Number of rooms with bath and/or shower must be less than 100" });
            }
            if (_currentSurvey.WaterHeating.WWHRS.RoomsWithBathAndShower > 99)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Number of rooms with bath & shower must be less than 100" });
            }
            if (_currentSurvey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath > 99)
            {
                GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Number of rooms with shower & no bath must be less than 100" });
            }
            // The combined count must be at least the sum of the two specific counts. For example,
            // a total of 2 with 1 bath-and-shower room and 2 shower-only rooms gives 2 < 3, which
            // is rejected.
            if (_currentSurvey.WaterHeating.WWHRS.RoomsWithBathAndOrShower < (_currentSurvey.WaterHeating.WWHRS.RoomsWithBathAndShower + _currentSurvey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath)) GetValidationItem(validationItems, ValidationItems.Age).Add(new ValidationItemClass() { ValidationText = " Total Number of Rooms With Bath and/or Shower Too Low" });


            return numberErrors;
        }

        /// <summary>
        /// Checks age, roof room and storey dimensions for each part, storing one list per
        /// Identifier in DimParts. Possible errors are 2 per part, 2 more per roof room and 3 per
        /// storey, plus 1 for the party wall total when the sub type is not 1.
        /// </summary>
        private int ValidateDimsBuildingParts(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {

            int numberErrorsPossible = 0;

            GetValidationItemParent(validationItems, ValidationParents.DimParts).Clear();
            double totalPartyWallArea = 0;
            for (int i = 0; i <= _currentSurvey.Age.NumberOfExtension; i++)
            {
                var myExt = _currentSurvey.Extensions[i];
                var extErrors = new List<ValidationItemClass>();

                // For example, a main part with two storeys and no roof room gives 2 + 6 = 8
                // possible, and 9 once the party wall total is counted.
                numberErrorsPossible += 2;

                if (myExt.PropAge == 0)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Property Age" });
                }
                if (myExt.RoofRoom == true)
                {
                    numberErrorsPossible = numberErrorsPossible + 2;
                    if (myExt.RoofAge == 0)
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Roof Room Age" });
                    }
                    if (myExt.RoofRoomFloor_Area >= 1000)
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Roof Room Area Must be Less than 1000m²" });
                    }
                    if (myExt.RoofRoomFloor_Area <= 0)
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = " Missing " + myExt.Identifier + " Roof Room Area" });
                    }
                }
                if (myExt.Storeys == 0)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Requires a Minimum of 1 Floor" });
                }
                else
                {
                    // Walks the first Storeys entries of the Storey list, which must hold at least
                    // that many items.
                    for (int j = 0; j < myExt.Storeys; j++)
                    {
                        var targetStorey = myExt.Storey[j];
                        numberErrorsPossible = numberErrorsPossible + 3;
                        // The exact-zero tests overlap with the range tests below. A height of 0
                        // produces both the must-not-be-0 message and the must-be-1m-or-greater
                        // message.
                        if (targetStorey.Area.Equals(0))
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Area Must Not be 0m²" });
                        }
                        if (targetStorey.Height.Equals(0))
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Height Must Not be 0m" });
                        }
                        if (targetStorey.Perimeter.Equals(0))
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Perimeter Must Not be 0m" });
                        }

                        totalPartyWallArea += targetStorey.PartyWall;

                        // Height bands: below 1 is Red, 5 up to but not including 10 is an Amber
                        // warning, and 10 or more is Red. For example, 6 m warns and 10 m is
                        // rejected.
                        if (targetStorey.Height >= 5 && targetStorey.Height < 10)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Height is unusually high, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (targetStorey.Height >= 10)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Height must be less than 10m" });
                        }
                        if (targetStorey.Height < 1)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Height must be 1m or greater" });
                        }
                        // Area bands: 1 or less warns as low, 250 up to 1000 warns as high, and
                        // 1000 or more is Red. An area of 0 gives both the Red zero message and
                        // the Amber low warning.
                        if (targetStorey.Area >= 250 && targetStorey.Area < 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Area is unusually high, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (targetStorey.Area >= 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Area must be less than 1000m²" });
                        }
                        if (targetStorey.Area <= 1)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Area is unusually Low, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        // Perimeter uses the same bands as area: 1 or less and 250 to below 1000
                        // give Amber warnings, and 1000 or more is Red.
                        if (targetStorey.Perimeter >= 250 && targetStorey.Perimeter < 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Perimeter is unusually high, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (targetStorey.Perimeter <= 1)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Perimeter is unusually Low, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (targetStorey.Perimeter >= 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Perimeter Must be less than 1000m" });
                        }
                        // Party wall length has only upper bands; 0 passes here and is judged only
                        // through the total checked after the loop.
                        if (targetStorey.PartyWall >= 250 && targetStorey.PartyWall < 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Party Wall is unusually high, please check value is correct", ValidationSeverity = ValidationFlag.Amber });
                        }
                        if (targetStorey.PartyWall >= 1000)
                        {
                            extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " " + targetStorey.Name + " Party Wall Must be less than 1000m" });
                        }
                    }
                }
                // The dictionary was cleared at the start, so this removal matters only for a
                // repeated Identifier. In that case the later part's list replaces the earlier
                // one, and Add does not throw.
                if (GetValidationItemParent(validationItems, ValidationParents.DimParts).ContainsKey(myExt.Identifier)) GetValidationItemParent(validationItems, ValidationParents.DimParts).Remove(myExt.Identifier);
                GetValidationItemParent(validationItems, ValidationParents.DimParts).Add(myExt.Identifier, extErrors);
            }

            if (_currentSurvey.General.PropertyType2 != 1)
            {
                // The possible count is raised even when the conditions below skip the check.
                numberErrorsPossible = numberErrorsPossible + 1;
                DateTime referenceDate = new DateTime(2014, 12, 4);
                // Missing party walls are reported only when the survey is not lodged, the
                // inspection date is on or after the fixed reference date, and the transaction is
                // not 10. The total must be exactly 0 across every storey of every visited part.
                if (Calculation.Functions.IsLodged(_currentSurvey.Info.Success) == false && _currentSurvey.Info.InspectionDate >= referenceDate && _currentSurvey.General.Transaction != 10)
                    if (totalPartyWallArea.Equals(0))
                    {
                        // Attached to the first part's list, using the key the loop added when i
                        // was 0. ObjectName is also set to that part's Identifier.
                        GetValidationItemParent(validationItems, ValidationParents.DimParts)[_currentSurvey.Extensions[0].Identifier].Add(new ValidationItemClass() { ValidationText = " Please Enter a Party Wall Length", ObjectName = _currentSurvey.Extensions[0].Identifier });
                    }
            }
            return numberErrorsPossible;
        }

        /// <summary>
        /// A missing conservatory type counts 1 possible error. Type 4 adds 3 possible errors and
        /// six checks on area, glazed perimeter and height.
        /// </summary>
        private int ValidateConservatory(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrors = 0;
            GetValidationItem(validationItems, ValidationItems.Conservatory).Clear();

            if (_currentSurvey.Conservatory.ConservatoryType <= 0)
            {
                numberErrors++;
                GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Type Must Be Selected" });
            }
            if (_currentSurvey.Conservatory.ConservatoryType == 4)
            {
                numberErrors = numberErrors + 3;
                if (_currentSurvey.Conservatory.FloorArea.Equals(0))
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Area Must Not be 0m²" });
                }
                if (_currentSurvey.Conservatory.FloorArea >= 1000)
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Area Must be less than 1000m²" });
                }
                if (_currentSurvey.Conservatory.GlazedPerimeter.Equals(0))
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Glazed Perimeter Must Not be 0m" });
                }
                if (_currentSurvey.Conservatory.GlazedPerimeter >= 1000)
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Glazed Perimeter Must be less than 1000m" });
                }
                if (_currentSurvey.Conservatory.RoomHeight.Equals(0))
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = " Conservatory Height Must Not be 0m" });
                }
                // Height is limited by the main part's storey count: with 1 storey, anything over
                // 1 is rejected; with 2 storeys, 4 or more is rejected. Other storey counts have
                // no height limit here.
                if ((_currentSurvey.Conservatory.RoomHeight > 1 && _currentSurvey.Extensions[0].Storeys.Equals(1)) || (_currentSurvey.Conservatory.RoomHeight >= 4 && _currentSurvey.Extensions[0].Storeys.Equals(2)))
                {
                    GetValidationItem(validationItems, ValidationItems.Conservatory).Add(new ValidationItemClass() { ValidationText = "You have entered a Conservatory that is too tall" });
                }
            }
            return numberErrors;
        }
        /// <summary>
        /// Validates one wall of a part, either the main wall or the alternative wall when altWall
        /// is true. Messages are appended to the shared per-part list, and the possible-error count
        /// is returned.
        /// </summary>
        private int ValidateMainWall(RdSAP.Extension_Class myExt, bool altWall, List<ValidationItemClass> extErrors)
        {
            int numberErrorsPossible = 0;
            string suffix = "";
            if (altWall) suffix = " Alt";

            // Each value is taken from either the alternative or the main fields, so the checks
            // below are written once for both walls. The suffix marks alternative-wall messages.
            int construction = altWall ? myExt.AltWallConstruction : myExt.WallConstruction;
            int insulationType = altWall ? myExt.AltWallInsulationType : myExt.WallInsulation;
            int insulationThickness = altWall ? myExt.AltWallInsulationThickness : myExt.WallInsulationThickness;
            bool isUValueKnown = altWall ? myExt.AltWallUValueKnown : myExt.WallUValueKnown;
            double uValue = altWall ? myExt.AltWallUValue : myExt.WallUValue;
            bool isThicknessMeasured = altWall ? myExt.AltWallThicknessMeasured : myExt.WallThicknessMeasured;
            double wallThickness = altWall ? myExt.AltWallThickness : myExt.WallThickness;
            // Thickness is required only for insulation types 1, 3, 6 and 7 when the u-value is
            // unknown. Types 6, 7 and 2 are rejected as invalid for every construction other than
            // 4.
            var skipIUValueKnown = new List<int> { 1, 3, 6, 7 };
            var skipTheseInsulationTypes = new List<int> { 6, 7, 2 };

            if (construction == 0)
            {
                extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + suffix + " Wall Construction" });
            }
            if (insulationType == 0)
            {
                extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + suffix + " Wall Insulation" });
            }
            // Type 5 gives the Amber 'unknown' warning. Its text has no suffix, so main and
            // alternative wall warnings read the same.
            if (insulationType == 5)
            {
                extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Wall Insulation: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
            }

            // Two possible errors are counted for construction and insulation, before the u-value
            // or thickness branch adds one more.
            numberErrorsPossible = numberErrorsPossible + 2;
            if (isUValueKnown == false)
            {
                if (skipIUValueKnown.Contains(insulationType))
                {
                    numberErrorsPossible++;
                    if (insulationThickness == 0)
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = "Missing" + myExt.Identifier + suffix + " Wall Insulation Thickness" });
                    }
                    if (insulationThickness == 1)
                    {
                        extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + "  Wall Insulation Thickness: You have selected 'unknown'. Please note this should ONLY be used when you have conflicting evidence and its use may result in audit failure)", ValidationSeverity = ValidationFlag.Amber });
                    }
                }
            }
            else
            {
                numberErrorsPossible++;
                // A known wall u-value must lie within 0.1 to 2.5 inclusive.
                if (uValue < 0.1 || uValue > 2.5)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + suffix + " Wall U-Value must be between 0.1W/m²K and 2.5W/m²K" });
                }
            }
            // A measured thickness must lie within 50 to 1500 mm. It is treated as whole when its
            // default string form contains no '.'; for example, 300.5 is rejected and 300 passes.
            if (isThicknessMeasured == true)
            {
                numberErrorsPossible = numberErrorsPossible + 2;
                if (wallThickness < 50 || wallThickness > 1500)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + suffix + " Wall Thickness must be between 50mm and 1500mm" });
                }
                if ((wallThickness.ToString().Contains(".")))
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + suffix + " Wall Thickness must be a whole number" });
                }
            }
            // Only constructions other than 0 and 4 are checked for an invalid insulation type,
            // adding 1 possible.
            if (construction != 4 && construction != 0)
            {
                numberErrorsPossible++;
                if (skipTheseInsulationTypes.Contains(insulationType))
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Invalid" + suffix + " Wall Insulation" });
                }
            }
            // Party wall construction is checked on every call, so a part with an alternative wall
            // reports a missing value twice in its list.
            if (myExt.PartyWallConstruction == 0)
            {
                extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Missing Party Wall Construction" });
            }

            if (altWall)
            {
                // The wall area is the sum over storeys of perimeter times height. For example,
                // two storeys of 40 m by 2.5 m give 200 m²: an alternative area of 120 gives an
                // Amber warning, 250 gives Red, and 0 gives Red.
                var wallArea = myExt.Storey.Sum(story => story.Perimeter * story.Height);

                if (myExt.AltWallArea <= 0)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Alternative Wall Area Cannot be 0" });
                }
                else if (myExt.AltWallArea > wallArea)
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Alternative Wall Area Cannot be Greater than the Extension Total Wall Area" });
                }
                else if (myExt.AltWallArea > (wallArea * 0.5))
                {
                    extErrors.Add(new ValidationItemClass() { ValidationText = myExt.Identifier + " Alternative Wall Area is Greater than 50% of the wall area, Recommend swapping with Main Wall Part)", ValidationSeverity = ValidationFlag.Amber });
                }

            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks the u-value of each element that has a positive area. Elements with zero area are
        /// skipped, and elements are numbered from 1 in the messages.
        /// </summary>
        private List<ValidationItemClass> ValidateRoofPart(string roofPartName, System.Collections.ObjectModel.ObservableCollection<Roof_Area> itemList)
        {
            var returnList = new List<ValidationItemClass>();

            for (int i = 0; i <= itemList.Count() - 1; i++)
            {
                if (itemList[i].Area > 0)
                {
                    if (itemList[i].U_Value < 0.05 || itemList[i].U_Value > 2.3)
                    {
                        returnList.Add(new ValidationItemClass() { ValidationText = roofPartName + " " + (i + 1) + " U-Value must be between 0.05W/m²K and 2.3W/m²K" });
                    }
                }
            }

            return returnList;
        }
        /// <summary>
        /// Door counts below 0 are reported as missing, and 0 is accepted. Two possible errors are
        /// counted, plus one for the insulated door u-value.
        /// </summary>
        private int ValidateDoors(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 2;

            GetValidationItem(validationItems, ValidationItems.Doors).Clear();

            if (_currentSurvey.Openings.DoorCount < 0)
            {
                GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = " Missing Door Count" });
            }

            if (_currentSurvey.Openings.InsulatedDoorCount < 0)
            {
                GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = " Missing Insulated Door Count" });
            }

            if (_currentSurvey.Openings.InsulatedDoorCount > 0)
            {
                numberErrorsPossible++;
                // When any insulated doors exist, their u-value must lie within 0.1 to 3.0
                // inclusive.
                if (_currentSurvey.Openings.InsulatedUValue < 0.1 || _currentSurvey.Openings.InsulatedUValue > 3.0)
                {
                    GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = " Insulated Door U-Value must be between 0.1W/m²K and 3.0W/m²K" });
                }
            }

            // A nonzero percentage must lie within 0 to 100 and contain no '.', adding 2 possible.
            // A 0% value with some multiple glazing gives an Amber advisory instead.
            if (_currentSurvey.Openings.PercentDraughtProofed != 0)
            {
                numberErrorsPossible += 2;
                if (_currentSurvey.Openings.PercentDraughtProofed < 0 || _currentSurvey.Openings.PercentDraughtProofed > 100)
                {
                    GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = "Percentage draught proofed must be positive and cannot exceed 100%" });
                }
                if ((_currentSurvey.Openings.PercentDraughtProofed.ToString().Contains(".")))
                {
                    GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = "Percentage draught proofed must be a whole number" });
                }
            }
            else
            {
                if (_currentSurvey.Openings.MultipleGlazedProportion > 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Doors).Add(new ValidationItemClass() { ValidationText = "Draught proofing entered as 0%. If the state of the draught proofing cannot be determined then take triple, double or secondary glazed as being draught proofed, and single glazed windows and doors as not draught proofed unless there is contrary evidence of draught-proofing", ValidationSeverity = ValidationFlag.Amber });
                }
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// The GlazedArea value chooses the check: 0 is missing, 4 or 5 selects the per-window
        /// list, and any other value uses the single whole-house glazing fields. One possible error
        /// is counted, plus whatever the chosen checker returns.
        /// </summary>
        private int ValidateWindows(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 1;

            GetValidationItem(validationItems, ValidationItems.Windows).Clear();

            if (_currentSurvey.Openings.GlazedArea == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Missing Glazed Area" });
            }
            else if (_currentSurvey.Openings.GlazedArea == 4 || _currentSurvey.Openings.GlazedArea == 5)
            {
                numberErrorsPossible += ValidateExtendedWindows(validationItems);
            }
            else
            {
                numberErrorsPossible += ValidateNormalWindows(validationItems);
            }

            // Validate draught proofing percentage
            if (_currentSurvey.Openings.MultipleGlazedProportion > 0 && _currentSurvey.Openings.PercentDraughtProofed == 0)
            {
                // The same Amber advisory is added by ValidateDoors to the Doors list, so it
                // appears in both lists.
                GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Draught proofing entered as 0%. If the state of the draught proofing cannot be determined then take triple, double or secondary glazed as being draught proofed, and single glazed windows and doors as not draught proofed unless there is contrary evidence of draught-proofing", ValidationSeverity = ValidationFlag.Amber });
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks the whole-house glazing type and proportion. Its clear of the Windows list
        /// discards nothing, because ValidateWindows reaches this branch before adding any message.
        /// </summary>
        private int ValidateNormalWindows(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 1;
            GetValidationItem(validationItems, ValidationItems.Windows).Clear();

            if (_currentSurvey.Openings.WindowMultipleGlazedType == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Missing Glazed Type" });
            }
            // Type 5 is the case that the message ties to single glazing, which must have a 0%
            // multiple-glazed proportion.
            if (_currentSurvey.Openings.WindowMultipleGlazedType == 5)
            {
                numberErrorsPossible++;
                if (_currentSurvey.Openings.MultipleGlazedProportion > 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Single Glazing Must have 0% Multiple Glazed" });
                }
            }
            else if (_currentSurvey.Openings.WindowMultipleGlazedType != 0)
            {
                // Any other set type needs a nonzero proportion with no '.' in its string form.
                if (_currentSurvey.Openings.MultipleGlazedProportion == 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Selected Glazing Cannot have 0% Multiple Glazed" });
                }
                if ((_currentSurvey.Openings.MultipleGlazedProportion.ToString().Contains(".")))
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Percentage Multiple Glazed must be a whole number" });
                }
                if (_currentSurvey.Openings.WindowMultipleGlazedType == 7 || _currentSurvey.Openings.WindowMultipleGlazedType == 8)
                {
                    numberErrorsPossible += 3;
                    // Types 7 and 8 need a u-value between 0.6 and 5.1, a g-value between 0.3 and
                    // 0.9, and a data source, adding 3 possible.
                    if (_currentSurvey.Openings.WindowsUValue < 0.6 || _currentSurvey.Openings.WindowsUValue > 5.1)
                    {
                        GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = " Window U-Value must be between 0.6W/m²K and 5.1W/m²K" });
                    }
                    if (_currentSurvey.Openings.WindowSolarTransmittance < 0.3 || _currentSurvey.Openings.WindowSolarTransmittance > 0.9)
                    {
                        GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = " Window G-Value must be between 0.3W/m²K and 0.9W/m²K" });
                    }
                    if (_currentSurvey.Openings.WindowDataSource == 0)
                    {
                        GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Missing Window Data Source" });
                    }
                }
                else if (_currentSurvey.Openings.WindowMultipleGlazedType == 1 || _currentSurvey.Openings.WindowMultipleGlazedType == 3)
                {
                    if (_currentSurvey.Openings.PVCWindowFrames == true)
                    {
                        numberErrorsPossible++;
                        if (_currentSurvey.Openings.GlazingGap == 0)
                        {
                            GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "Missing Glazing Gap" });
                        }
                    }
                }
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks window area against wall area for each part, then checks each window. Messages go
        /// straight into the Windows list.
        /// </summary>
        private int ValidateExtendedWindows(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 1;

            // An empty list adds one Red message and returns 1 possible, so on its own the window
            // part of the count is 1 found out of 1 possible.
            if (_currentSurvey.Openings.ExtendedWindows?.Count() == 0)
            {
                GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = "No Windows Entered" });
                return numberErrorsPossible;
            }
            // Iterates every entry in Extensions. WindowsLoc is matched against the list index, so
            // window locations must follow the same order as the parts.
            for (int i = 0; i < _currentSurvey.Extensions?.Count(); i++)
            {
                RdSAP.Extension_Class item = _currentSurvey.Extensions[i];

                var windowArea = _currentSurvey.Openings.ExtendedWindows.Where(myItem => myItem.WindowsLoc == i).Select(myItem => myItem.WindowArea).Sum();
                // Wall area is estimated as total height times total perimeter, not storey by
                // storey. For example, storeys of 2.5 m/40 m and 2.5 m/40 m give 5 × 80 = 400 m².
                var extensionHeight = item.Storey.Select(myItem => myItem.Height).Sum();
                var extensionPerimeter = item.Storey.Select(myItem => myItem.Perimeter).Sum();

                // The checks run in order and only the first match applies: exceeding the wall
                // area is Red, more than half is an Amber warning, and no windows at all is an
                // Amber warning. With the 400 m² example, 450 m² is Red and 250 m² warns.
                if ((double)windowArea > (double)(extensionHeight * extensionPerimeter))
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = item.Identifier + " Windows Area Cannot exceed the Wall Area" });
                }
                else if ((double)windowArea > (double)(extensionHeight * extensionPerimeter) / 2)
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = item.Identifier + " Windows Area is over 50% of the Wall Area)", ValidationSeverity = ValidationFlag.Amber });
                }
                else if ((double)windowArea <= 0)
                {
                    GetValidationItem(validationItems, ValidationItems.Windows).Add(new ValidationItemClass() { ValidationText = item.Identifier + " Has No Windows)", ValidationSeverity = ValidationFlag.Amber });
                }
            }
            // Each window adds its own possible count, and its messages are numbered from 1.
            for (int i = 0; i < _currentSurvey.Openings.ExtendedWindows?.Count(); i++)
            {
                numberErrorsPossible += ValidateExternalWindow(_currentSurvey.Openings.ExtendedWindows[i], GetValidationItem(validationItems, ValidationItems.Windows), i);
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Total outlets must lie between 1 and 100 and contain no '.' in string form. Low energy
        /// outlets may equal the total, but more than the total is rejected.
        /// </summary>
        private int ValidateLighting(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 1;

            GetValidationItem(validationItems, ValidationItems.Lighting).Clear();

            if (_currentSurvey.Renewable.FixedLightingOutletsCount <= 0 || _currentSurvey.Renewable.FixedLightingOutletsCount > 100)
            {
                GetValidationItem(validationItems, ValidationItems.Lighting).Add(new ValidationItemClass() { ValidationText = "Total Light outlets must be between 1 and 100" });
            }
            if ((_currentSurvey.Renewable.FixedLightingOutletsCount.ToString().Contains(".")))
            {
                GetValidationItem(validationItems, ValidationItems.Lighting).Add(new ValidationItemClass() { ValidationText = "Total Light outlets must be a whole number" });
            }
            if (_currentSurvey.Renewable.LowEnergyFixedLightingOutlets > _currentSurvey.Renewable.FixedLightingOutletsCount)
            {
                GetValidationItem(validationItems, ValidationItems.Lighting).Add(new ValidationItemClass() { ValidationText = "Low Energy Lights must be less than the Total Light outlets" });
            }
            if ((_currentSurvey.Renewable.LowEnergyFixedLightingOutlets.ToString().Contains(".")))
            {
                GetValidationItem(validationItems, ValidationItems.Lighting).Add(new ValidationItemClass() { ValidationText = "Low Energy Lights must be a whole number" });
            }
            return numberErrorsPossible;
        }

        /// <summary>
        /// Terrain is always required, for 1 possible error. Turbine count, rotor diameter and hub
        /// height are checked only when a turbine is present with details, adding 3 possible.
        /// </summary>
        private int ValidateWind(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 1;

            GetValidationItem(validationItems, ValidationItems.Wind).Clear();

            if (_currentSurvey.Renewable.WindTurbinesTerrainType <= 0)
            {
                GetValidationItem(validationItems, ValidationItems.Wind).Add(new ValidationItemClass() { ValidationText = "Missing Terrain Specification" });
            }

            if (_currentSurvey.Renewable.WindTurbinePresent == true && _currentSurvey.Renewable.WindTurbineDetails == true)
            {
                numberErrorsPossible += 3;

                if (_currentSurvey.Renewable.WindTurbinesCount <= 0 || _currentSurvey.Renewable.WindTurbinesCount > 5)
                {
                    GetValidationItem(validationItems, ValidationItems.Wind).Add(new ValidationItemClass() { ValidationText = "No. of Turbines must be between 1 and 5" });
                }
                if ((_currentSurvey.Renewable.WindTurbinesCount.ToString().Contains(".")))
                {
                    GetValidationItem(validationItems, ValidationItems.Wind).Add(new ValidationItemClass() { ValidationText = "No. of Turbines must be a whole number" });
                }
                if (_currentSurvey.Renewable.WindTurbineRotoDiameter < 1 || _currentSurvey.Renewable.WindTurbineRotoDiameter > 5)
                {
                    GetValidationItem(validationItems, ValidationItems.Wind).Add(new ValidationItemClass() { ValidationText = "Wind Turbine Rotor Diameter must be between 1m and 5m" });
                }
                if (_currentSurvey.Renewable.WindTurbineHubHeight < 1 || _currentSurvey.Renewable.WindTurbineHubHeight > 12)
                {
                    GetValidationItem(validationItems, ValidationItems.Wind).Add(new ValidationItemClass() { ValidationText = "Wind Turbine Height above Ridge must be between 1m and 12m" });
                }
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// With PV present and details given, each array adds 4 possible errors and four checks.
        /// Without details, only the roof area percentage is checked.
        /// </summary>
        private int ValidatePV(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 0;

            GetValidationItem(validationItems, ValidationItems.PV).Clear();

            if (_currentSurvey.Renewable.PhotovoltaicSupplyPresent == true)
            {
                if (_currentSurvey.Renewable.PVDetails == true)
                {
                    // Walks the first NoofPvs arrays, so PVArray must hold at least that many
                    // entries. Messages use the zero-based index, so the first array is reported
                    // as System 0.
                    for (int i = 0; i <= _currentSurvey.Renewable.NoofPvs - 1; i++)
                    {
                        numberErrorsPossible += 4;
                        PVArray_Class item = _currentSurvey.Renewable.PVArray[i];
                        if (item.PeakPower < 0.2 || item.PeakPower > 10)
                        {
                            GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV System " + i + " Peak Power must be between 0.2kW and 10kW" });
                        }
                        if (item.Pitch <= 0)
                        {
                            GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV System " + i + " Missing Pitch" });
                        }
                        if (item.Orientation <= 0)
                        {
                            GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV System " + i + " Missing Orientation" });
                        }
                        if (item.Overshading <= 0)
                        {
                            GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV System " + i + " Missing Overshading" });
                        }
                    }
                }
                else
                {
                    numberErrorsPossible++;
                    // The percentage must be above 0 and at most 100, and it must contain no '.'.
                    // For example, 0.5 passes the range test but fails the whole-number test.
                    if (_currentSurvey.Renewable.PVPercentRoofArea <= 0 || _currentSurvey.Renewable.PVPercentRoofArea > 100)
                    {
                        GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV Roof Area % Must be Between 1 and 100" });
                    }
                    if ((_currentSurvey.Renewable.PVPercentRoofArea.ToString().Contains(".")))
                    {
                        GetValidationItem(validationItems, ValidationItems.PV).Add(new ValidationItemClass() { ValidationText = "PV Roof Area % Must be a whole number" });
                    }
                }
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks one main heating slot and stores its messages under a title in the MainHeating
        /// dictionary. A system that is not present is skipped and counts 0 possible.
        /// </summary>
        private int ValidateMainHeating(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, int heatingNo)
        {
            int waterHeatingCode = _currentSurvey.WaterHeating.Code;
            var myHeating = _currentSurvey.MainHeating[heatingNo];
            if (myHeating.Present == false) return 0;

            // Titles stay unique across the two calls from ValidateHeating. If both systems claim
            // MainHeating, the second becomes 'Additional Heating'; if neither does, the second
            // becomes 'Additional Heating 2'.
            string systemTitle = myHeating.MainHeating ? "Primary Main Heating" : "Additional Heating";
            if (GetValidationItemParent(validationItems, ValidationParents.MainHeating).ContainsKey(systemTitle))
            {
                // This writes to the survey: the later system loses its MainHeating flag, and that
                // change persists beyond validation.
                myHeating.MainHeating = false;
                systemTitle = "Additional Heating";
                if (GetValidationItemParent(validationItems, ValidationParents.MainHeating).ContainsKey(systemTitle)) systemTitle += " " + (heatingNo + 1);
            }
            // Each present system counts 1 possible error, however many messages follow. For
            // example, two Red messages on one system already exceed its count.
            int numberErrorsPossible = 1;
            var myErrorList = new List<ValidationItemClass>();

            // Only the second slot checks this rule: when the first system's SAP code is 699, any
            // data source on this system is rejected.
            if (heatingNo != 0)
            {
                if (_currentSurvey.MainHeating[0].SAPCode == 699 && myHeating.DataSource != 0) myErrorList.Add(new ValidationItemClass() { ValidationText = "No Heating Selected for Primary System, No other system can be added" });
            }

            // The data source decides which field must be set: 0 needs SAP code 699, 1 needs a
            // boiler code, and 2 needs a SAP code.
            if (myHeating.DataSource == 0 && myHeating.SAPCode != 699) myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing System Details" });
            if (myHeating.DataSource == 1 && myHeating.BoilerCode == 0) myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing System Details" });
            if (myHeating.DataSource == 2 && myHeating.SAPCode == 0) myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing System Details" });
            if (myHeating.Fuel == 0)
            {
                myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing Fuel" });
            }
            if (myHeating.ControlsCode == 0) myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing Controls" });

            if (SurveyFunctions.HasEmitter(myHeating) && myHeating.EmitterType == 0) myErrorList.Add(new ValidationItemClass() { ValidationText = "Missing Emitter" });

            // SAP code 310 looks up a community scheme by CommunityNetworkIndex. When no scheme
            // matches, the checks below are skipped.
            if (myHeating.SAPCode == 310)
            {
                PCDFData.PCDF.CommunityScheme nscheme = PCDFData.PCDF.Instance.CommunitySchemes.Where(b => b.ID.Equals(myHeating.CommunityNetworkIndex.ToString())).FirstOrDefault();
                if (nscheme != null)
                {
                    // Only the first matching ServiceProvision rule applies. Each rule compares
                    // the scheme with whether water heating code 901 is selected.
                    if (nscheme.ServiceProvision.Equals("1") && waterHeatingCode != 901)
                    {
                        myErrorList.Add(new ValidationItemClass() { ValidationText = "The service provision dictates this system must provide Water Heating" });
                    }
                    else if (nscheme.ServiceProvision.Equals("4"))
                    {
                        myErrorList.Add(new ValidationItemClass() { ValidationText = "The service provision dictates this system is only valid for Water Heating" });
                    }
                    else if (nscheme.ServiceProvision.Equals("3") && waterHeatingCode == 901)
                    {
                        myErrorList.Add(new ValidationItemClass() { ValidationText = "The service provision dictates this system cannot provide Water Heating" });
                    }

                    if (!string.IsNullOrWhiteSpace(nscheme.ValidityEndDate))
                    {
                        // Convert.ToDateTime parses with the current culture. Text it cannot parse
                        // throws FormatException, which is not caught here or in ValidateHeating.
                        DateTime end = Convert.ToDateTime(nscheme.ValidityEndDate);
                        if (end < DateTime.Now) myErrorList.Add(new ValidationItemClass() { ValidationText = "Validity End Date passed, system no longer valid." });
                    }
                }

            }

            if (myHeating.Fuel == 1 && (!_currentSurvey.OtherDetails.MainGas))
            {
                myErrorList.Add(new ValidationItemClass() { ValidationText = "Mains Gas has been selected when not available in the premises." });
            }

            // For a SAP code-based system using any listed code, MeterType 2 is rejected with an
            // off-peak tariff message.
            if (myHeating.DataSource == 2)
            {
                switch (myHeating.SAPCode)
                {
                    case 192:
                    case 193:
                    case 195:
                    case 401:
                    case 402:
                    case 403:
                    case 404:
                    case 405:
                    case 406:
                    case 407:
                    case 408:
                    case 409:
                    case 421:
                    case 422:
                        if (_currentSurvey.OtherDetails.MeterType.Equals(2))
                        {
                            myErrorList.Add(new ValidationItemClass() { ValidationText = "The heating system requires an off-peak tariff." });
                        }
                        break;
                    default:
                        break;
                }
            }
            // Dictionary.Add would throw on a repeated title, which the title choice above
            // prevents for the two slots.
            GetValidationItemParent(validationItems, ValidationParents.MainHeating).Add(systemTitle, myErrorList);

            return numberErrorsPossible;
        }
        /// <summary>
        /// A present secondary system needs a fuel and a code, must respect mains gas availability,
        /// and cannot be added when the first main system has SAP code 699 (3 possible).
        /// </summary>
        private int ValidateSecondary(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 0;
            var mySecondary = _currentSurvey.SecondaryHeating;

            if (mySecondary.Present == true)
            {
                numberErrorsPossible = numberErrorsPossible + 3;
                if (_currentSurvey.MainHeating[0].SAPCode == 699) GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Add(new ValidationItemClass() { ValidationText = "No Heating Selected for Primary System, No other system can be added" });
                if (mySecondary.Fuel == 0) GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Add(new ValidationItemClass() { ValidationText = "Missing Fuel" });
                if (mySecondary.Fuel == 1 && (!_currentSurvey.OtherDetails.MainGas))
                {
                    GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Add(new ValidationItemClass() { ValidationText = "Mains Gas has been selected when not available in the premises." });
                }
                if (mySecondary.Code == 0)
                    GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Add(new ValidationItemClass() { ValidationText = "Missing System Details" });
            }
            else
            {
                // With no secondary system, the user must confirm that. This adds a Red message
                // but counts no possible error.
                if (!mySecondary.ConfirmNoSecondary)
                    GetValidationItem(validationItems, ValidationItems.SecondaryHeating).Add(new ValidationItemClass() { ValidationText = "Please Confirm No Secondary Heating" });
            }
            return numberErrorsPossible;
        }
        /// <summary>
        /// Requires a vent type when mechanical ventilation is set. It counts 0 possible, so one
        /// message outweighs the count it adds.
        /// </summary>
        private int ValidateVentilation(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrorsPossible = 0;

            if (_currentSurvey.OtherDetails.MechanicalVentilation && _currentSurvey.OtherDetails.VentType == 0)
                GetValidationItem(validationItems, ValidationItems.Ventilation).Add(new ValidationItemClass() { ValidationText = "Missing Vent Type" });

            return numberErrorsPossible;
        }
        /// <summary>
        /// Checks the water heating code, fuel, cylinder and insulation, plus rules tied to the
        /// heating system that supplies hot water. It always returns 1 possible error.
        /// </summary>
        private int ValidateWaterHeating(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrors = 1;
            var myWater = _currentSurvey.WaterHeating;
            if (myWater.Code == 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Heating" });
            if (myWater.Fuel == 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Heating Fuel" });
            if (myWater.CylinderSize == 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Heating Cylinder" });
            // Codes 902 and 903, and code 911, reject cylinder size 1. Codes 901 and 914 check the
            // heating system that supplies the water.
            switch (myWater.Code)
            {
                case 902:
                case 903: if (myWater.CylinderSize == 1) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Heating Cylinder" }); break;
                case 901:
                case 914:
                    // Code 901 checks main slot 0 and code 914 checks slot 1, so MainHeating must
                    // hold at least two entries for 914.
                    var heatingSystem = myWater.Code == 901 ? _currentSurvey.MainHeating[0] : _currentSurvey.MainHeating[1];
                    if (heatingSystem.DataSource == 1 && heatingSystem.SecondaryType == 0)
                    {
                        // For a boiler data source with SecondaryType 0, the record is looked up
                        // by SEDBUKFull of the boiler code. A record with MainType "1" rejects
                        // cylinder size 1.
                        PCDFData.PCDF.SEDBUK myBoiler = PCDFData.PCDF.Instance.Boilers.Where(b => b.ID == SEDBUKFull(heatingSystem.BoilerCode.ToString())).FirstOrDefault();
                        if (myBoiler != null && myBoiler.MainType == "1" && myWater.CylinderSize == 1) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Specified Heating System Requires a Water Cylinder" });
                    }
                    if (heatingSystem.DataSource == 1 && heatingSystem.SecondaryType == 4)
                    {
                        // A heat pump record with ServiceProvision 4 cannot be combined with WWHRS
                        // Present 1.
                        PCDFData.PCDF.HeatPump myHeatPump = PCDFData.PCDF.Instance.HeatPumps.Where(b => b.ID == SEDBUKFull(heatingSystem.BoilerCode.ToString())).FirstOrDefault();
                        if (myHeatPump != null && myHeatPump.ServiceProvision == 4)
                        {
                            if (myWater.WWHRS.Present == 1) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "WWHRS is not Compatible with Hot Water Only Heat Pumps" });
                        }
                    }
                    if (heatingSystem.DataSource == 2)
                    {
                        if (HasWaterCylinder(heatingSystem.SAPCode))
                        {
                            if (myWater.CylinderSize == 1) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Heating Cylinder" });
                        }
                    }
                    break;
                case 911: if (myWater.CylinderSize == 1) { GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Entry isn't compatible and a cylinder would need to be present" }); } break;
            }

            // Code 903 with dual immersion rejects MeterType 2, and rejects cylinder size 2.
            if (myWater.Code == 903)
            {
                if (myWater.ImmersionHeatingType == (int)Survey_Class.WaterHeating_Class.ImmersionHeatNumberType.Dual && _currentSurvey.OtherDetails.MeterType.Equals(2))
                {
                    GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "The water heating system with dual immersion requires an off-peak tariff." });
                }
                if (myWater.CylinderSize == 2)
                {
                    GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Access to the cylinder is required for the entry of electric immersion. If no access is possible, enter no water heating present (which will assume electric immersion)" });
                }
            }
            // Sizes 3 and above need an insulation type. Insulation types above 1 also need a
            // thickness.
            if (myWater.CylinderSize >= 3)
            {
                if (myWater.CylinderInsulationType == 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Cylinder Insulation Type" });
                if (myWater.CylinderInsulationType > 1)
                {
                    if (myWater.CylinderInsulationThickness == 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Missing Water Cylinder Insulation Thickness" });
                }
            }
            // Cylinder size 6 takes its volume from the solar details, so TotalStorevalue must be
            // above 0.
            if (myWater.CylinderSize == 6 && myWater.SolarWater.TotalStorevalue <= 0) GetValidationItem(validationItems, ValidationItems.Water).Add(new ValidationItemClass() { ValidationText = "Cylinder Size must be specified in Solar Details" });


            return numberErrors;
        }
        /// <summary>
        /// Checks solar water heating only when it is present with details. It counts 0 possible,
        /// so any message here pushes the Water flag towards Red.
        /// </summary>
        private int ValidateSolarWater(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrors = 0;
            var mySWH = _currentSurvey.WaterHeating.SolarWater;

            if (mySWH.Present == true && mySWH.Details == true)
            {
                if (mySWH.Pitch == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Solar Panel Tilt" });
                if (mySWH.Orientation == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Solar Panel Orientation" });
                if (mySWH.Overshading == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Solar Panel Overshading" });
                if (mySWH.WaterPump == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Solar Water Pump" });
                if (mySWH.ShowerType == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Shower Type" });
                if (mySWH.CollectorDetailsKnown == true)
                {
                    // Collector values are checked only when their details are known, each against
                    // an inclusive range. For example, an aperture area of 10 passes and 10.1
                    // fails.
                    if (mySWH.ApertureArea < 0.2 || mySWH.ApertureArea > 10) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Collector Aperture Area must be between 0.2m² and 10m²" });
                    if (mySWH.CollectorType == 0) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Missing Solar Water Heating Collector Type" });
                    if (mySWH.Efficiency < 0.3 || mySWH.Efficiency > 99) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Collector Zero Loss Efficiency must be between 0.3 and 99" });
                    if (mySWH.HeatLoss < 0.5 || mySWH.HeatLoss > 20) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Collector Heat Loss Coefficient must be between 0.5W/m²K and 20W/m²K" });
                    // A second order coefficient of 0 is rejected; the accepted range is above 0
                    // up to 0.1.
                    if (mySWH.SecondOrderHeatLoss <= 0 || mySWH.SecondOrderHeatLoss > 0.1) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Second Order Heat Loss Coefficient must be between 0 and 0.1" });
                }
                if (mySWH.StoreDetailsKnown == true)
                {
                    if (mySWH.StoreVolume < 0 || mySWH.StoreVolume > 500) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Dedicated Solar Volume must be between 0 litres and 500 litres" });
                    if (mySWH.TotalStorevalue < 100 || mySWH.TotalStorevalue > 1000) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Total Hot Water Store Volume must be between 100 litres and 1000 litres" });
                    // The dedicated volume may equal the total, but may not exceed it.
                    if (mySWH.StoreVolume > mySWH.TotalStorevalue) GetValidationItem(validationItems, ValidationItems.SolarWater).Add(new ValidationItemClass() { ValidationText = "Total store volume has to be greater than dedicated store volume" });
                }
            }
            return numberErrors;
        }
        /// <summary>
        /// Checks flue gas heat recovery on the first main system only. With a PV module flagged
        /// "1", the PV power, pitch, orientation and overshading are also checked. It counts 0
        /// possible.
        /// </summary>
        private int ValidateFGHRS(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrors = 0;
            var myHeating = _currentSurvey.MainHeating[0];
            if (myHeating.HasFGHRS == true)
            {
                if (myHeating.FGHRSIndexNum == 0) GetValidationItem(validationItems, ValidationItems.FGHRS).Add(new ValidationItemClass() { ValidationText = "Missing FGHRS Details" });
                // The record is found by SEDBUKFull of FGHRSIndexNum. An index of 0 is already
                // reported as missing, and no PV checks run when no record matches.
                PCDFData.PCDF.FGHRS myFGHRS = PCDFData.PCDF.Instance.FGHRSs.Where(b => b.ID.Equals(SEDBUKFull(_currentSurvey.MainHeating[0].FGHRSIndexNum.ToString()))).FirstOrDefault();
                if (myFGHRS != null)
                {
                    if (myFGHRS.PhotovoltaicModule == "1")
                    {
                        if (myHeating.FGHRPVPeakPower < 0.2 || myHeating.FGHRPVPeakPower > 10) GetValidationItem(validationItems, ValidationItems.FGHRS).Add(new ValidationItemClass() { ValidationText = "PV system peak power must be between 0.2kWp and 10kWp" });
                        if (myHeating.FGHRPVPitch == 0) GetValidationItem(validationItems, ValidationItems.FGHRS).Add(new ValidationItemClass() { ValidationText = "Missing PV Pitch" });
                        if (myHeating.FGHRPVOrientation == 0) GetValidationItem(validationItems, ValidationItems.FGHRS).Add(new ValidationItemClass() { ValidationText = "Missing PV Orientation" });
                        if (myHeating.FGHRPVOvershading == 0) GetValidationItem(validationItems, ValidationItems.FGHRS).Add(new ValidationItemClass() { ValidationText = "Missing PV Overshading" });
                    }
                }

            }
            return numberErrors;
        }
        /// <summary>
        /// With WWHRS Present 1, checks the type and count and the index numbers of the first two
        /// systems, skipping any slot that is null. It counts 0 possible.
        /// </summary>
        private int ValidateWWHRS(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems)
        {
            int numberErrors = 0;
            var myWWHRS = _currentSurvey.WaterHeating.WWHRS;
            if (myWWHRS.Present == 1)
            {
                if (myWWHRS.WWHRSType == 0)
                    GetValidationItem(validationItems, ValidationItems.WWHRS).Add(new ValidationItemClass() { ValidationText = "Missing WWHRS Type" });
                if (myWWHRS.WWHRSTotal == 0) GetValidationItem(validationItems, ValidationItems.WWHRS).Add(new ValidationItemClass() { ValidationText = "Missing WWHRS Count" });
                if (myWWHRS.WWHRSTotal >= 1)
                {
                    if (myWWHRS.System[0] != null)
                        if (myWWHRS.System[0].IndexNum == 0) GetValidationItem(validationItems, ValidationItems.WWHRS).Add(new ValidationItemClass() { ValidationText = "Missing WWHRS System 1 Details" });
                }
                if (myWWHRS.WWHRSTotal >= 2)
                {
                    if (myWWHRS.System[1] != null)
                    {
                        if (myWWHRS.System[1].IndexNum == 0) GetValidationItem(validationItems, ValidationItems.WWHRS).Add(new ValidationItemClass() { ValidationText = "Missing WWHRS System 2 Details" });
                    }
                }
            }
            return numberErrors;
        }
        /// <summary>
        /// Adds no messages itself; it sets the Addenda flag from the list's existing contents,
        /// counting every severity. For example, 0 items gives Green, 2 gives Amber and 3 or more
        /// gives Red.
        /// </summary>
        public void ValidateAddenda(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 3;

            if (!GetValidationItem(validationItems, ValidationItems.Addenda).Any()) validationFlags[ValidationEnums.ValidationFlags.Addenda.ToString()] = Green;
            else if (GetValidationItem(validationItems, ValidationItems.Addenda).Count() < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Addenda.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Addenda.ToString()] = Red;
        }

        /// <summary>
        /// Like ValidateAddenda, it only reads the Photos list: fewer than 3 items gives Amber, 3
        /// or more gives Red, and an empty list gives Green.
        /// </summary>
        public virtual void ValidatePhotos(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            int numberErrorsPossible = 3;

            if (!GetValidationItem(validationItems, ValidationItems.Photos).Any()) validationFlags[ValidationEnums.ValidationFlags.Photos.ToString()] = Green;
            else if (GetValidationItem(validationItems, ValidationItems.Photos).Count() < numberErrorsPossible) validationFlags[ValidationEnums.ValidationFlags.Photos.ToString()] = Amber;
            else validationFlags[ValidationEnums.ValidationFlags.Photos.ToString()] = Red;
        }
    }
}
