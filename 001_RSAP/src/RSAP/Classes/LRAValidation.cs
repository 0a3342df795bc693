/*
 * Validator of a Legionella risk assessment (LRA). Each section of the assessment gets its list of
 * problems: a question not answered, an item (defect or risk, outlet, shower, ...) without its
 * type, location, risk, recommendation or responsible person, and, as warnings, stored hot water
 * below 60°C or outlets outside the temperatures the outlet page advises (cold below 20°C, hot at
 * least 50°C). A cistern's problems carry "Cistern n" as their object. All of them are also listed
 * under LRA for the review, and each menu flag is red on any error, amber on warnings only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.Classes
{
    public class LRAValidation : SurveyValidation
    {
        private Dictionary<string, Dictionary<string, List<ValidationItemClass>>> _items;

        public LRAValidation(Survey_Class currentSurvey)
            : base(currentSurvey)
        { }

        private void Add(ValidationItems item, string text, string objectName = null, MenuItem.ValidationFlag severity = MenuItem.ValidationFlag.Red)
        {
            GetValidationItem(_items, item).Add(new ValidationItemClass { ValidationText = text, ObjectName = objectName, ValidationSeverity = severity });
        }

        private void Missing(ValidationItems item, bool missing, string text, string objectName = null)
        {
            if (missing)
                Add(item, "Missing " + text, objectName);
        }

        // The recommendation and responsible person every listed item has; risk only where it has one.
        private void MissingAction(ValidationItems item, string name, int risk, int recommendation, int responsible, string objectName = null)
        {
            Missing(item, risk <= 0, name + ": Defect Risk", objectName);
            Missing(item, recommendation <= 0, name + ": Recommendation", objectName);
            Missing(item, responsible <= 0, name + ": Responsible Person", objectName);
        }

        public override void ValidateSurvey(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, MenuItem.ValidationFlag> validationFlags)
        {
            _items = validationItems;
            foreach (ValidationItems item in Enum.GetValues(typeof(ValidationItems)).Cast<ValidationItems>().Where(k => k.ToString().StartsWith("LRA")))
                GetValidationItem(_items, item).Clear();
            Survey_Class.Legionella lra = _currentSurvey.LegionellaData;
            if (lra == null)
                return;

            //HEADER
            Missing(ValidationItems.LRAHeader, string.IsNullOrWhiteSpace(_currentSurvey.General.AddressLine1), "Address");
            Missing(ValidationItems.LRAHeader, string.IsNullOrWhiteSpace(_currentSurvey.General.PostCode), "Postcode");

            //GENERAL
            var questions = new Dictionary<string, int>
            {
                { "people susceptible to legionella", lra.PeopleSusceptible }, { "Cold water system", lra.ColdWaterSystem },
                { "Hot water system", lra.HotWaterSystem }, { "hot water cylinder or calorifier", lra.HotWaterStorage.HasStorage },
                { "showers", lra.HasShowers }, { "little used outlets", lra.HasLittleUsedOutlets }, { "dead legs", lra.HasDeadLegs },
                { "outside taps", lra.HasOutsideTaps }, { "whirlpools or spa baths", lra.HasWhirlpool }, { "water features", lra.HasWaterFeature },
                { "air conditioning", lra.HasAC }, { "humidifiers or sprays", lra.HasSprays }, { "swimming pool", lra.HasPool }
            };
            foreach (var question in questions)
                Missing(ValidationItems.LRAGeneral, question.Value <= 0, question.Key);
            Missing(ValidationItems.LRAGeneral, lra.NumberOfCisterns < 0, "Number of cold water cisterns");

            //STORED COLD WATER
            for (int i = 0; i < Math.Min(lra.NumberOfCisterns, lra.ColdWaterCisterns.Count); i++)
            {
                var cistern = lra.ColdWaterCisterns[i];
                string name = "Cistern " + (i + 1);
                Missing(ValidationItems.LRAStoredColdWater, string.IsNullOrWhiteSpace(cistern.Location), "Location", name);
                Missing(ValidationItems.LRAStoredColdWater, cistern.IsInUse <= 0, "Is the cistern in use", name);
                Missing(ValidationItems.LRAStoredColdWater, cistern.IsAccessible <= 0, "Is the cistern accessible", name);
                Missing(ValidationItems.LRAStoredColdWater, cistern.HasDefects <= 0, "Cold water cistern defects or risks", name);
                if (cistern.HasDefects != 1)
                    continue;
                Missing(ValidationItems.LRAColdWaterDefects, cistern.ColdWaterDefects == null || !cistern.ColdWaterDefects.Any(), "Defects or Risks", name);
                foreach (var defect in cistern.ColdWaterDefects ?? new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaColdWaterDefectsClass>())
                    MissingAction(ValidationItems.LRAColdWaterDefects, "Item " + defect.LineId, defect.DefectRisk, defect.Recommendation, defect.ResponsiblePerson, name);
            }

            //STORED HOT WATER
            var hotWater = lra.HotWaterStorage;
            if (hotWater.HasStorage == 1)
            {
                Missing(ValidationItems.LRAStoredHotWater, string.IsNullOrWhiteSpace(hotWater.Location), "Location");
                Missing(ValidationItems.LRAStoredHotWater, hotWater.Temperature <= 0, "Stored hot water temperature");
                if (hotWater.Temperature > 0 && hotWater.Temperature < 60)
                    Add(ValidationItems.LRAStoredHotWater, "Stored hot water is below 60°C", null, MenuItem.ValidationFlag.Amber);
                Missing(ValidationItems.LRAStoredHotWater, hotWater.HasDefects <= 0, "Stored hot water defects or risks");
                if (hotWater.HasDefects == 1)
                {
                    Missing(ValidationItems.LRAHotWaterDefects, !hotWater.HotWaterDefects.Any(), "Defects or Risks");
                    foreach (var defect in hotWater.HotWaterDefects)
                        MissingAction(ValidationItems.LRAHotWaterDefects, "Item " + defect.LineId, defect.DefectRisk, defect.Recommendation, defect.ResponsiblePerson);
                }
            }

            //OUTLET TEMPERATURES
            Missing(ValidationItems.LRAOutletTemps, !hotWater.OutletTemperatures.Any(), "Outlet Temperatures");
            foreach (var outlet in hotWater.OutletTemperatures)
            {
                string name = "Outlet " + outlet.LineId;
                Missing(ValidationItems.LRAOutletTemps, string.IsNullOrWhiteSpace(outlet.OutletLocation), name + ": Location");
                Missing(ValidationItems.LRAOutletTemps, outlet.OutletType <= 0, name + ": Type");
                Missing(ValidationItems.LRAOutletTemps, outlet.HotOrCold <= 0, name + ": Hot or Cold");
                if (outlet.HotOrCold == 1 && outlet.Temperature < 50 || outlet.HotOrCold == 2 && outlet.Temperature >= 20)
                    Add(ValidationItems.LRAOutletTemps, name + ": temperature " + outlet.Temperature + "°C is outside the advised range", null, MenuItem.ValidationFlag.Amber);
            }
            Missing(ValidationItems.LRAOutletTemps, lra.HasCorrodedOutlets <= 0, "corroded, scaled or unclean outlets");
            Missing(ValidationItems.LRAOutletTemps, lra.HasDefects <= 0, "Outlet temperature defects or risks");
            if (lra.HasDefects == 1)
            {
                Missing(ValidationItems.LRAOutletDefects, !hotWater.OutletTempDefects.Any(), "Defects or Risks");
                foreach (var defect in hotWater.OutletTempDefects)
                    MissingAction(ValidationItems.LRAOutletDefects, "Item " + defect.LineId, defect.DefectRisk, defect.Recommendation, defect.ResponsiblePerson);
            }

            //SHOWERS AND OTHER SYSTEMS
            if (lra.HasShowers == 1)
            {
                Missing(ValidationItems.LRAShowers, !lra.Showers.Any(), "Showers");
                foreach (var shower in lra.Showers)
                {
                    Missing(ValidationItems.LRAShowers, shower.ShowerType <= 0 || string.IsNullOrWhiteSpace(shower.ShowerLocation), "Shower " + shower.LineId + ": Type and Location");
                    MissingAction(ValidationItems.LRAShowers, "Shower " + shower.LineId, shower.DefectRisk, shower.Recommendation, shower.ResponsiblePerson);
                }
            }
            if (lra.HasLittleUsedOutlets == 1)
            {
                Missing(ValidationItems.LRALittleUsedOutlets, !lra.LittleUsedOutlet.Any(), "Little Used Outlets");
                foreach (var outlet in lra.LittleUsedOutlet)
                {
                    Missing(ValidationItems.LRALittleUsedOutlets, outlet.LittleUsedOutletType <= 0 || string.IsNullOrWhiteSpace(outlet.LittleUsedOutletLocation), "Outlet " + outlet.LineId + ": Type and Location");
                    MissingAction(ValidationItems.LRALittleUsedOutlets, "Outlet " + outlet.LineId, 1, outlet.Recommendation, outlet.ResponsiblePerson);
                }
            }
            if (lra.HasDeadLegs == 1)
            {
                Missing(ValidationItems.LRADeadLegs, !lra.DeadLegs.Any(), "Dead Legs");
                foreach (var deadLeg in lra.DeadLegs)
                {
                    Missing(ValidationItems.LRADeadLegs, deadLeg.DeadLegsType <= 0 || string.IsNullOrWhiteSpace(deadLeg.DeadLegsLocation), "Dead Leg " + deadLeg.LineId + ": Type and Location");
                    MissingAction(ValidationItems.LRADeadLegs, "Dead Leg " + deadLeg.LineId, 1, deadLeg.Recommendation, deadLeg.ResponsiblePerson);
                }
            }
            if (lra.HasOutsideTaps == 1)
            {
                Missing(ValidationItems.LRAOutsideTaps, !lra.OutsideTaps.Any(), "Outside Taps");
                foreach (var tap in lra.OutsideTaps)
                {
                    Missing(ValidationItems.LRAOutsideTaps, string.IsNullOrWhiteSpace(tap.OutsideTapLocation), "Outside Tap " + tap.LineId + ": Location");
                    MissingAction(ValidationItems.LRAOutsideTaps, "Outside Tap " + tap.LineId, 1, tap.Recommendation, tap.ResponsiblePerson);
                }
            }
            if (lra.HasWhirlpool == 1)
            {
                Missing(ValidationItems.LRAWhirlpool, lra.HasWhirlpoolInstructions <= 0, "cleaning instructions visible at the property");
                Missing(ValidationItems.LRAWhirlpool, !lra.Whirlpools.Any(), "Whirlpools");
                foreach (var whirlpool in lra.Whirlpools)
                {
                    Missing(ValidationItems.LRAWhirlpool, whirlpool.WhirlpoolType <= 0 || string.IsNullOrWhiteSpace(whirlpool.WhirlpoolLocation), "Whirlpool " + whirlpool.LineId + ": Type and Location");
                    MissingAction(ValidationItems.LRAWhirlpool, "Whirlpool " + whirlpool.LineId, whirlpool.WhirlpoolDefectRisk, whirlpool.Recommendation, whirlpool.ResponsiblePerson);
                }
            }

            //ADVICE AND SIGNATURES
            Missing(ValidationItems.LRAAdviceAndSignatures, lra.HasGivenAdvice <= 0, "Advice given to the tenants");
            Missing(ValidationItems.LRAAdviceAndSignatures, string.IsNullOrEmpty(lra.AssessorSignature), "Signature of Assessor");

            // Each menu entry takes the problems of its section and of the items under it.
            SetFlag(validationFlags, ValidationFlags.LRAHeader, ValidationItems.LRAHeader);
            SetFlag(validationFlags, ValidationFlags.LRAGeneral, ValidationItems.LRAGeneral);
            SetFlag(validationFlags, ValidationFlags.LRAStoredColdWater, ValidationItems.LRAStoredColdWater, ValidationItems.LRAColdWaterDefects);
            SetFlag(validationFlags, ValidationFlags.LRAStoredHotWater, ValidationItems.LRAStoredHotWater, ValidationItems.LRAHotWaterDefects);
            SetFlag(validationFlags, ValidationFlags.LRAOutletTemps, ValidationItems.LRAOutletTemps, ValidationItems.LRAOutletDefects);
            SetFlag(validationFlags, ValidationFlags.LRAShowers, ValidationItems.LRAShowers);
            SetFlag(validationFlags, ValidationFlags.LRAOtherSystems, ValidationItems.LRAOtherSystems, ValidationItems.LRALittleUsedOutlets, ValidationItems.LRADeadLegs, ValidationItems.LRAOutsideTaps, ValidationItems.LRAWhirlpool);
            SetFlag(validationFlags, ValidationFlags.LRAAdviceAndSignatures, ValidationItems.LRAAdviceAndSignatures);
        }

        private void SetFlag(Dictionary<string, MenuItem.ValidationFlag> validationFlags, ValidationFlags flag, params ValidationItems[] items)
        {
            List<ValidationItemClass> errors = items.SelectMany(k => GetValidationItem(_items, k)).ToList();
            GetValidationItem(_items, ValidationItems.LRA).AddRange(errors);
            validationFlags[flag.ToString()] = errors.Any(k => k.ValidationSeverity == MenuItem.ValidationFlag.Red) ? MenuItem.ValidationFlag.Red
                : errors.Any() ? MenuItem.ValidationFlag.Amber : MenuItem.ValidationFlag.Green;
        }

        public override Dictionary<string, MenuItem.ValidationFlag> SetValidationFlags()
        {
            return Enum.GetNames(typeof(ValidationFlags)).Where(k => k.StartsWith("LRA")).ToDictionary(k => k, k => MenuItem.ValidationFlag.Red);
        }

        public override Dictionary<string, Type> ErrorsToCheckFor()
        {
            return new Dictionary<string, Type> { { ValidationItems.LRA.ToString(), typeof(ValidationItems) } };
        }

        public override void ValidateSection(ValidationItems item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, MenuItem.ValidationFlag> validationFlags)
        {
            ValidateSurvey(validationItems, validationFlags);
        }
    }
}
