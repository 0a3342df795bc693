/*
 * Edits one cold water cistern of the current survey's Legionella data, chosen by a zero-based
 * index into ColdWaterCisterns. Every property reads and writes that list entry directly and
 * raises change notification, so the survey object holds all state and several view models can
 * work on different cisterns of the same survey. Picker selections arrive through
 * SelectionChanged, are turned into int values by PickerController, and are only written when they
 * differ from what is stored. ValueChangedForVisibility toggles dependent controls from three
 * answers, and ValidateScreen runs the section's validation and shows its results under a
 * per-cistern label.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static RSAP.UI.Controls.MenuItem;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAColdWaterCisternViewModel : LRAViewModelBase
    {
        /// <summary>
        /// Zero-based position of the edited cistern in ColdWaterCisterns; it must stay a valid
        /// index for as long as the properties are read, and changing it points every property at
        /// another cistern without raising any notification.
        /// </summary>
        public int CisternNumber;

        /// <summary>
        /// Free-text answers such as this one are not handled in SelectionChanged; only the int
        /// picker answers go through it.
        /// </summary>
        public string? CisternLocation
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].Location;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].Location = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Int answers like this hold the value PickerController returns for the matching
        /// LegionellaColdWaterCisternPickers entry, not a picker index.
        /// </summary>
        public int CisternIsInUse
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsInUse;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsInUse = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The value 2 is the one that makes ValueChangedForVisibility pass true for the controls
        /// tied to this answer.
        /// </summary>
        public int IsCisternAccessible
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsAccessible;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsAccessible = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Free-text reason kept beside the accessibility answer; it is stored whatever
        /// IsCisternAccessible holds.
        /// </summary>
        public string? NoAccessCisternReason
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].NoAccessReason;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].NoAccessReason = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Backed by the cistern's AppropriateSize field; the property name differs from the field
        /// it stores to.
        /// </summary>
        public int IsAppropriateSize
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].AppropriateSize;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].AppropriateSize = value;

                OnPropertyChanged();
            }
        }
        public int IsCisternInsulated
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsInsulated;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsInsulated = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Backed by the cistern's PipeWorkInsulated field.
        /// </summary>
        public int VisiblePipeWorkInsulated
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].PipeWorkInsulated;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].PipeWorkInsulated = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Int picker value; the free-text CisternMaterialComments below is stored separately.
        /// </summary>
        public int CisternMaterial
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].Material;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].Material = value;

                OnPropertyChanged();
            }
        }
        public string? CisternMaterialComments
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].CisternMaterialComments;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].CisternMaterialComments = value;

                OnPropertyChanged();
            }
        }
        public int CisternOpposingInletOutlet
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].OpposingInletOutlet;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].OpposingInletOutlet = value;

                OnPropertyChanged();
            }
        }
        public int CisternHasDustIngress
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasDustIngress;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasDustIngress = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The value 1 makes ValueChangedForVisibility pass true for the controls tied to this
        /// answer.
        /// </summary>
        public int CisternHasVentPipe
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasVentPipe;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasVentPipe = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Filled in SelectionChanged from the CisternHasVentIngress picker entry, so the picker
        /// name and the property name differ.
        /// </summary>
        public int CisternVentIngress
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].VentIngress;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].VentIngress = value;

                OnPropertyChanged();
            }
        }
        public int CisternIsLidTight
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsLidTight;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsLidTight = value;

                OnPropertyChanged();
            }
        }
        public int CisternLidMaterial
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].LidMaterial;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].LidMaterial = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Free-text note kept beside CisternLidMaterial and CisternIsLidTight; it is not tied to
        /// either value.
        /// </summary>
        public string? CisternLidComments
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].LidComments;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].LidComments = value;

                OnPropertyChanged();
            }
        }
        public int CisternIsWatertankClean
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsWatertankClean;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsWatertankClean = value;

                OnPropertyChanged();
            }
        }
        public int CisternIsTempBelow20
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsTempBelow20;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].IsTempBelow20 = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The value 1 makes ValueChangedForVisibility pass true for the controls tied to this
        /// answer.
        /// </summary>
        public int CisternHasFeedExpansion
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasFeedExpansion;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasFeedExpansion = value;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// LRAColdWaterViewModel adds a defects page for this cistern to the tabs whenever it
        /// rebuilds them and finds this value equal to 1.
        /// </summary>
        public int CisternHasDefects
        {
            get => CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasDefects;
            set
            {
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternNumber].HasDefects = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The index is stored as given; the constructor does not check it against the size of
        /// ColdWaterCisterns.
        /// </summary>
        public LRAColdWaterCisternViewModel(int cisternNumber, Survey_Class currentSurvey) : base(currentSurvey)
        {
            CisternNumber = cisternNumber;
        }

        /// <summary>
        /// Each case reads the picker value and assigns it only when it differs from the stored
        /// one, so the setter and its change notification run only on a real change; a repeated
        /// selection of the same value does nothing.
        /// </summary>
        public override void SelectionChanged(object? sender, string? dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                // Every case follows the same compare-then-assign shape and calls PickerController
                // twice, once for the comparison and once for the assignment.
                case nameof(CisternIsInUse):
                    if (CisternIsInUse != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternInUse))
                        CisternIsInUse = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternInUse);
                    break;
                case nameof(IsCisternAccessible):
                    if (IsCisternAccessible != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsAccessible))
                        IsCisternAccessible = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsAccessible);
                    break;
                case nameof(IsAppropriateSize):
                    if (IsAppropriateSize != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsAppropriateSize))
                        IsAppropriateSize = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsAppropriateSize);
                    break;
                case nameof(IsCisternInsulated):
                    if (IsCisternInsulated != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsCisternInsulated))
                        IsCisternInsulated = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.IsCisternInsulated);
                    break;
                case nameof(VisiblePipeWorkInsulated):
                    if (VisiblePipeWorkInsulated != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.VisiblePipeWorkInsulated))
                        VisiblePipeWorkInsulated = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.VisiblePipeWorkInsulated);
                    break;
                case nameof(CisternMaterial):
                    if (CisternMaterial != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternMaterial))
                        CisternMaterial = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternMaterial);
                    break;
                case nameof(CisternOpposingInletOutlet):
                    if (CisternOpposingInletOutlet != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternOpposingInletOutlet))
                        CisternOpposingInletOutlet = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternOpposingInletOutlet);
                    break;
                case nameof(CisternHasDustIngress):
                    if (CisternHasDustIngress != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasDustIngress))
                        CisternHasDustIngress = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasDustIngress);
                    break;
                case nameof(CisternHasVentPipe):
                    if (CisternHasVentPipe != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasVentPipe))
                        CisternHasVentPipe = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasVentPipe);
                    break;
                // The picker entry used here is CisternHasVentIngress while the property is
                // CisternVentIngress; a new case must name both sides the same way.
                case nameof(CisternVentIngress):
                    if (CisternVentIngress != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasVentIngress))
                        CisternVentIngress = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasVentIngress);
                    break;
                case nameof(CisternIsLidTight):
                    if (CisternIsLidTight != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsLidTight))
                        CisternIsLidTight = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsLidTight);
                    break;
                case nameof(CisternLidMaterial):
                    if (CisternLidMaterial != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternLidMaterial))
                        CisternLidMaterial = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternLidMaterial);
                    break;
                case nameof(CisternIsWatertankClean):
                    if (CisternIsWatertankClean != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsWatertankClean))
                        CisternIsWatertankClean = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsWatertankClean);
                    break;
                case nameof(CisternIsTempBelow20):
                    if (CisternIsTempBelow20 != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsTempBelow20))
                        CisternIsTempBelow20 = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternIsTempBelow20);
                    break;
                case nameof(CisternHasFeedExpansion):
                    if (CisternHasFeedExpansion != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasFeedExpansion))
                        CisternHasFeedExpansion = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasFeedExpansion);
                    break;
                case nameof(CisternHasDefects):
                    if (CisternHasDefects != PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasDefects))
                        CisternHasDefects = PickerController.GetSelectedEnumValue(pickerBase, LegionellaColdWaterCisternPickers.CisternHasDefects);
                    break;
            }
        }

        /// <summary>
        /// Only three answers drive visibility; any other property name leaves the controls as they
        /// are.
        /// </summary>
        public override void ValueChangedForVisibility(string? propertyName, Dictionary<View, Grid> controlsList)
        {
            switch (propertyName)
            {
                case nameof(IsCisternAccessible):
                    // Passes true only when the accessibility answer is 2; every other value,
                    // including 0, passes false.
                    ToggleControlVisibility(IsCisternAccessible == 2, controlsList);
                    break;
                case nameof(CisternHasVentPipe):
                    ToggleControlVisibility(CisternHasVentPipe == 1, controlsList);
                    break;
                case nameof(CisternHasFeedExpansion):
                    ToggleControlVisibility(CisternHasFeedExpansion == 1, controlsList);
                    break;
            }
        }
        /// <summary>
        /// Returns early while Actions.ActionsList has any entries, when the menu has no validation
        /// controller, or when the page or its validation list is missing; only then does it
        /// validate.
        /// </summary>
        public override void ValidateScreen(object? sender = null, EventArgs? e = null)
        {
            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;

            if (PageValidationList == null || ThisPage == null)
            {
                return;
            }


            // The section is validated first, so the menu refresh and the messages shown below
            // both use the results of this pass.
            CurrentDwellingMenu?.ValidationController.ValidateSection(this.ValidationSection);

            CurrentDwellingMenu?.UpdateUI();


            // The title is reset from PageTitle on every pass, so whatever an earlier pass left in
            // it is discarded before ShowValidation runs.
            ThisPage.Title = string.Copy(PageTitle);

            // The label is one-based: CisternNumber 0 is shown as "Cistern 1", CisternNumber 2 as
            // "Cistern 3".
            CurrentDwellingMenu?.ValidationController.ShowValidation(this.ValidationSection, PageValidationList, ThisPage, $"Cistern {CisternNumber + 1}");
        }
    }
}
