/*
 * Base for survey validators that hold one survey and record problems in a two-level dictionary
 * keyed by enum names, parent section then subsection, each holding a list of validation items.
 * Derived validators override the virtual flag, error-list and validate methods. They call the
 * lookup helpers to get or create the list they append to, so repeated calls for the same keys
 * share one list.
 */
using RSAP.MyEnums;
using RSAP.RdSAP;
using static RSAP.UI.Controls.MenuItem;
using System.Collections.Generic;
using System.Linq;
using static RSAP.MyEnums.ValidationEnums;

namespace RSAP.Classes
{
    public abstract class SurveyValidation
    {
        /// <summary>
        /// Set once by the constructor; derived validators read the survey being checked through
        /// it.
        /// </summary>
        protected Survey_Class _currentSurvey;
        public SurveyValidation(Survey_Class currentSurvey)
        {
            _currentSurvey = currentSurvey;
        }
        #region List Validation Errors
        /// <summary>
        /// Uses the key as both parent and subsection, so its items sit under
        /// validationItems[key][key].
        /// </summary>
        public List<ValidationItemClass> GetValidationItem(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, ValidationItems key)
        {
            return GetValidationItem(validationItems, key, key);
        }

        /// <summary>
        /// Creates any missing level on the way down and returns the stored list itself rather than
        /// a new one, so items the caller adds stay in the dictionary; both keys are the enum names
        /// from ToString.
        /// </summary>
        public List<ValidationItemClass> GetValidationItem(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, ValidationItems key, ValidationItems subkey)
        {
            if (!validationItems.ContainsKey(key.ToString()))
                validationItems.Add(key.ToString(), new Dictionary<string, List<ValidationItemClass>>());
            if (!validationItems[key.ToString()].ContainsKey(subkey.ToString()))
                validationItems[key.ToString()].Add(subkey.ToString(), new List<ValidationItemClass>());
            return validationItems[key.ToString()][subkey.ToString()];
        }

        /// <summary>
        /// Same lazy creation for the parent level only, returning the stored subsection dictionary
        /// so additions made through it persist.
        /// </summary>
        public Dictionary<string, List<ValidationItemClass>> GetValidationItemParent(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, ValidationParents key)
        {
            if (!validationItems.ContainsKey(key.ToString()))
                validationItems.Add(key.ToString(), new Dictionary<string, List<ValidationItemClass>>());
            return validationItems[key.ToString()];
        }

        #endregion
        /// <summary>
        /// True only when the code is in the fixed list below; any other value, including zero,
        /// gives false.
        /// </summary>
        protected bool HasWaterCylinder(int heatingSystemSapCode)
        {
            int[] cylinderCodes = { 101, 102, 105, 106, 109, 110, 111, 114, 115, 116, 117, 119, 124, 125, 126, 127, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 151, 152, 153, 154, 156, 158, 159, 160, 161, 191, 193, 194, 195, 196 };
            return cylinderCodes.Contains(heatingSystemSapCode);
        }

        /// <summary>
        /// The base versions return empty results or do nothing, so a validator that overrides none
        /// of these reports no flags and no errors.
        /// </summary>
        public virtual Dictionary<string, ValidationFlag> SetValidationFlags()
        {
            return new Dictionary<string, ValidationFlag>();
        }

        public virtual Dictionary<string, System.Type> ErrorsToCheckFor()
        {
            return new Dictionary<string, System.Type>();
        }
        public virtual void ValidateSurvey(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
        }

        public virtual void ValidateSection(ValidationItems item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
        }

        public virtual void ValidateSection(ValidationItems item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags, int Id)
        {
        }

        public virtual void ValidateSection(ValidationParents item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
        }
    }
}
