/*
 * Exposes the advice and signature answers of the current survey's Legionella data, plus the
 * survey's inspection date, as properties a page can bind to. Each setter writes straight into the
 * survey object and then raises change notification, so the survey is the only store and nothing
 * is cached here. Picker choices reach the model through SelectionChanged, signatures come from a
 * signature pad as a string or are cleared, and the advice answer drives which dependent controls
 * ValueChangedForVisibility toggles.
 */
using System.Collections.Generic;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.Controls;
using System;
using Xamarin.Forms;

#nullable enable

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAAdviceSignatureViewModel : LRAViewModelBase
    {
        /// <summary>
        /// Stored as the int picker value from AdviceAndSignaturePickers.AdviceGiven; the value 3
        /// is what switches dependent controls in ValueChangedForVisibility.
        /// </summary>
        internal int HasGivenAdvice
        {
            get => CurrentSurvey.LegionellaData.HasGivenAdvice;
            set
            {
                CurrentSurvey.LegionellaData.HasGivenAdvice = value;

                OnPropertyChanged();
            }
        }

        internal string? TenantSignature
        {
            get => CurrentSurvey.LegionellaData.TenantSignature;
            set
            {
                CurrentSurvey.LegionellaData.TenantSignature = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Writes the survey-wide Info section rather than LegionellaData, so a change here is seen
        /// by every other view model that reads the inspection date.
        /// </summary>
        public DateTime InspectionDate
        {
            get => CurrentSurvey.Info.InspectionDate;
            set
            {
                CurrentSurvey.Info.InspectionDate = value;

                OnPropertyChanged();
            }
        }
        public DateTime DateForReview
        {
            get => CurrentSurvey.LegionellaData.DateForReview;
            set
            {
                CurrentSurvey.LegionellaData.DateForReview = value;

                OnPropertyChanged();
            }
        }
        internal string? AssessorSignature
        {
            get => CurrentSurvey.LegionellaData.AssessorSignature;
            set
            {
                CurrentSurvey.LegionellaData.AssessorSignature = value;

                OnPropertyChanged();
            }
        }

        public LRAAdviceSignatureViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        /// <summary>
        /// The dataPoint is the name of the property the picker is bound to; senders that are not a
        /// RadComboBoxControl and names other than HasGivenAdvice are ignored.
        /// </summary>
        public override void SelectionChanged(object? sender, string? dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                case nameof(HasGivenAdvice):
                    HasGivenAdvice = PickerController.GetSelectedEnumValue(pickerBase, AdviceAndSignaturePickers.AdviceGiven);
                    break;
            }
        }

        public enum SignatureType
        {
            TenantSignature,
            AssessorSignature
        }

        /// <summary>
        /// Sets an empty string rather than null, and goes through the property setters so bound
        /// views are notified of the cleared signature.
        /// </summary>
        internal void ClearSignature(SignatureType signatureType)
        {
            switch (signatureType)
            {
                case SignatureType.AssessorSignature:
                    AssessorSignature = string.Empty;
                    break;
                case SignatureType.TenantSignature:
                    TenantSignature = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// A null pad returns early and leaves the stored signature as it was; otherwise the pad's
        /// string form replaces the selected signature.
        /// </summary>
        internal void SaveSignature(SignatureType signatureType, SignaturePadControl? signaturePadControl)
        {
            if (signaturePadControl == null)
                return;

            switch (signatureType)
            {
                case SignatureType.AssessorSignature:
                    AssessorSignature = signaturePadControl.GetStringFromSignature();
                    break;
                case SignatureType.TenantSignature:
                    TenantSignature = signaturePadControl.GetStringFromSignature();
                    break;
            }
        }

        /// <summary>
        /// Passes true to ToggleControlVisibility for every advice value except 3, e.g. 1 gives
        /// true and 3 gives false; other property names change nothing.
        /// </summary>
        public override void ValueChangedForVisibility(string? propertyName, Dictionary<View, Grid> controlsList)
        {
            switch (propertyName)
            {
                case nameof(HasGivenAdvice):
                    ToggleControlVisibility(HasGivenAdvice != 3, controlsList);
                    break;
            }
        }
    }
}
