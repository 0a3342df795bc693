/*
 * One per open survey (its DwellingMenu holds it): picks the validator for the survey type, keeps
 * the validation items (parent section, then subsection, then items) and the menu flags that
 * validator fills, and hands them to the pages: the flag for a menu entry, the errors of a section,
 * and the errors shown in a page's ValidationList with their number in the page title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using Xamarin.Forms;
using static RSAP.MyEnums.SurveyObjectEnums;
using static RSAP.MyEnums.ValidationEnums;
using static RSAP.UI.Controls.MenuItem;

namespace RSAP.Classes
{
    public class SurveyValidationController
    {
        private readonly SurveyValidation _validator;
        private readonly Dictionary<string, Dictionary<string, List<ValidationItemClass>>> _validationItems = new Dictionary<string, Dictionary<string, List<ValidationItemClass>>>();
        private readonly Dictionary<string, ValidationFlag> _validationFlags;

        public SurveyValidationController(Survey_Class survey)
        {
            switch ((SurveyType)survey.Info.SurveyType)
            {
                case SurveyType.RAR: _validator = new RARValidation(survey); break;
                case SurveyType.RCVSR: _validator = new RCRValidation(survey); break;
                case SurveyType.LRA: _validator = new LRAValidation(survey); break;
                default: _validator = new EPCValidation(survey); break;
            }
            _validationFlags = _validator.SetValidationFlags();
        }

        public void ValidateSurvey() => _validator.ValidateSurvey(_validationItems, _validationFlags);

        public void ValidateSection(ValidationItems item) => _validator.ValidateSection(item, _validationItems, _validationFlags);

        public void ValidateSection(ValidationParents item) => _validator.ValidateSection(item, _validationItems, _validationFlags);

        /// <summary>
        /// A menu entry the validator sets no flag for shows green.
        /// </summary>
        public ValidationFlag GetFlag(ValidationFlags flag)
        {
            return _validationFlags.TryGetValue(flag.ToString(), out ValidationFlag value) ? value : ValidationFlag.Green;
        }

        public List<ValidationItemClass> GetErrors(ValidationItems item) => _validator.GetValidationItem(_validationItems, item);

        /// <summary>
        /// The errors of every building part (or heating system) under the parent, in one list.
        /// </summary>
        public List<ValidationItemClass> GetErrors(ValidationParents parent)
        {
            return _validator.GetValidationItemParent(_validationItems, parent).SelectMany(k => k.Value).ToList();
        }

        public List<ValidationItemClass> GetErrors(ValidationParents parent, string id)
        {
            return _validator.GetValidationItemParent(_validationItems, parent).TryGetValue(id ?? "", out List<ValidationItemClass> errors) ? errors : new List<ValidationItemClass>();
        }

        /// <summary>
        /// True when any section the validator checks before a calculation or lodgement holds a red
        /// error.
        /// </summary>
        public bool HasErrors()
        {
            foreach (KeyValuePair<string, Type> item in _validator.ErrorsToCheckFor())
            {
                List<ValidationItemClass> errors = item.Value == typeof(ValidationParents)
                    ? GetErrors((ValidationParents)Enum.Parse(typeof(ValidationParents), item.Key))
                    : GetErrors((ValidationItems)Enum.Parse(typeof(ValidationItems), item.Key));
                if (errors.Any(k => k.ValidationSeverity == ValidationFlag.Red))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// With an object name, only the errors for that object and those for no object are shown.
        /// </summary>
        public void ShowValidation(ValidationItems item, ValidationList validationList, Page page, string objectName = "")
        {
            List<ValidationItemClass> errors = GetErrors(item);
            if (!string.IsNullOrEmpty(objectName))
                errors = errors.Where(k => string.IsNullOrEmpty(k.ObjectName) || k.ObjectName == objectName).ToList();
            ShowErrors(errors, validationList, page);
        }

        public void ShowValidation(ValidationParents parent, string id, ValidationList validationList, Page page)
        {
            ShowErrors(GetErrors(parent, id), validationList, page);
        }

        /// <summary>
        /// The page title, which the caller has just reset, gets the number of errors after it.
        /// </summary>
        private static void ShowErrors(List<ValidationItemClass> errors, ValidationList validationList, Page page)
        {
            validationList?.ResetErrors();
            foreach (ValidationItemClass error in errors)
                validationList?.AddError(error);
            if (page != null && errors.Count > 0)
                page.Title = $"{page.Title} ({errors.Count})";
        }
    }
}
