/*
 * Validates a survey by running two validators, an EPCValidation and an RCRValidation, over the
 * same survey and merging what they produce. Each validator is created on first use and then
 * reused. Error types and validation flags from both are joined into one dictionary. Section and
 * survey checks pass the same shared item and flag dictionaries to both validators, so their
 * findings land in one place.
 */
using RSAP.MyEnums;
using RSAP.RdSAP;
using static RSAP.UI.Controls.MenuItem;
using System;
using System.Collections.Generic;

namespace RSAP.Classes
{
    public class RARValidation : SurveyValidation
    {
        public RARValidation(Survey_Class currentSurvey) : base(currentSurvey) { }


        /// <summary>
        /// Backing fields start null and are filled on first property access, unless a setter has
        /// already assigned them.
        /// </summary>
        private EPCValidation _ePRElements;
        private RCRValidation _rCRElements;

        private EPCValidation EPRElements
        {
            get
            {
                if (_ePRElements == null)
                    _ePRElements = new EPCValidation(_currentSurvey);
                return _ePRElements;
            }
            set { _ePRElements = value; }
        }

        private RCRValidation RCRElements
        {
            get
            {
                if (_rCRElements == null)
                    _rCRElements = new RCRValidation(_currentSurvey);
                return _rCRElements;
            }
            set { _rCRElements = value; }
        }



        public override Dictionary<string, Type> ErrorsToCheckFor()
        {
            // RCR entries are added into the dictionary the EPC validator returns; Dictionary.Add
            // throws ArgumentException if an RCR key is already present.
            Dictionary<string, Type> retDict = EPRElements.ErrorsToCheckFor();

            // add rcr keys to the dictionary

            foreach (KeyValuePair<string, Type> item in RCRElements.ErrorsToCheckFor())
                retDict.Add(item.Key, item.Value);

            return retDict;
        }


        public override Dictionary<string, ValidationFlag> SetValidationFlags()
        {
            Dictionary<string, ValidationFlag> retDict = new Dictionary<string, ValidationFlag>();

            retDict = EPRElements.SetValidationFlags();

            // On a duplicate key the EPC flag is kept and the RCR flag is skipped.
            foreach (KeyValuePair<string, ValidationFlag> item in RCRElements.SetValidationFlags())
                if(!retDict.ContainsKey(item.Key))
                    retDict.Add(item.Key, item.Value);

            return retDict;
        }


        public override void ValidateSection(MyEnums.ValidationEnums.ValidationItems item, Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            // EPC checks run before RCR checks for a single section.
            EPRElements.ValidateSection(item, validationItems, validationFlags);

            RCRElements.ValidateSection(item, validationItems, validationFlags);
        }


        public override void ValidateSurvey(Dictionary<string, Dictionary<string, List<ValidationItemClass>>> validationItems, Dictionary<string, ValidationFlag> validationFlags)
        {
            // For the whole survey the order is the reverse of ValidateSection: RCR checks run
            // first, then EPC.
            RCRElements.ValidateSurvey(validationItems, validationFlags);

            EPRElements.ValidateSurvey(validationItems, validationFlags);
        }




    }
}
