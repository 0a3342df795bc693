/*
 * Binding context of one risk or defect row (LRASubControlRiskDefectsItem). It picks the item view
 * model that fits the survey record it is given (cistern, hot water or outlet defect, outlet
 * temperature, shower, little used outlet, dead leg, outside tap or whirlpool), fills the row's
 * pickers with that record's lists and writes each picker choice back through the item view model.
 * The texts the row binds to are passed through, and the item's change notices are passed on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using RSAP.MyEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubRiskDefectItemViewModel : INotifyPropertyChanged
    {
        private readonly LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// The lists of the record's own kind; null where the record has no such field.
        /// </summary>
        private readonly List<PickerObjectItem> TypeList;
        private readonly List<PickerObjectItem> DefectRiskList;
        private readonly List<PickerObjectItem> RecommendationList;
        private readonly List<PickerObjectItem> YesNoList = PickerController.PickerFromEnum(typeof(StandardEnums.YesNo));

        public ILRARiskDefectItemViewModel CurrentItemViewModel { get; }

        public string IssueHeader => CurrentItemViewModel.IssueHeader;
        public string PhotoName => CurrentItemViewModel.PhotoName;
        public TextAlignment LeftColumnTextAllign => TextAlignment.Start;
        public LayoutOptions LeftColumnControlAlignment => LayoutOptions.Start;

        public int Temperature
        {
            get => CurrentItemViewModel.Temperature;
            set => CurrentItemViewModel.Temperature = value;
        }

        public string Location
        {
            get => CurrentItemViewModel.Location;
            set => CurrentItemViewModel.Location = value;
        }

        public string Comments
        {
            get => CurrentItemViewModel.Comments;
            set => CurrentItemViewModel.Comments = value;
        }

        public LRASubRiskDefectItemViewModel(object itemClass, LRASubControlRiskDefectsItem control)
        {
            thisControl = control;

            switch (itemClass)
            {
                case LegionellaColdWaterDefectsClass cisternDefect:
                    CurrentItemViewModel = new LRAColdWaterCisternDefectsItemViewModel(cisternDefect, control);
                    DefectRiskList = LegionellaDefectRiskPickers.CisternDefectOrRisk;
                    RecommendationList = LegionellaRecommendationPickers.CisternDefectRecommendations;
                    break;
                case LegionellaHotWaterDefectsClass hotWaterDefect:
                    CurrentItemViewModel = new LRAHotWaterDefectsItemViewModel(hotWaterDefect, control);
                    DefectRiskList = LegionellaDefectRiskPickers.HotWaterDefectOrRisk;
                    RecommendationList = LegionellaRecommendationPickers.HotWaterRecommendations;
                    break;
                case LegionellaOutletTemperaturesClass outletTemp:
                    CurrentItemViewModel = new LRASubOutletTempsItemViewModel(outletTemp, control);
                    TypeList = LegionellaTypePickers.OutletType;
                    break;
                case LegionellaOutletTemperatureDefectsClass outletDefect:
                    CurrentItemViewModel = new LRASubOutletTempsDefectsItemViewModel(outletDefect, control);
                    DefectRiskList = LegionellaDefectRiskPickers.OutletTempertureDefectOrRisk;
                    RecommendationList = LegionellaRecommendationPickers.OutletTempertureRecommendations;
                    break;
                case LegionellaShowerClass shower:
                    CurrentItemViewModel = new LRASubShowersItemViewModel(shower, control);
                    TypeList = LegionellaTypePickers.ShowerType;
                    DefectRiskList = LegionellaDefectRiskPickers.ShowerDefects;
                    RecommendationList = LegionellaRecommendationPickers.ShowerDefectRecommendations;
                    break;
                case LegionellaLittleUsedOutletClass littleUsed:
                    CurrentItemViewModel = new LRASubLittleUsedItemViewModel(littleUsed, control);
                    TypeList = LegionellaTypePickers.LittleUsedOutletType;
                    RecommendationList = LegionellaRecommendationPickers.LittleUsedOutletRecommendation;
                    break;
                case LegionellaDeadLegsClass deadLeg:
                    CurrentItemViewModel = new LRASubDeadLegsItemViewModel(deadLeg, control);
                    TypeList = LegionellaTypePickers.DeadLegType;
                    RecommendationList = LegionellaRecommendationPickers.DeadLegRedudantRecommendation;
                    break;
                case LegionellaOutsideTapClass outsideTap:
                    CurrentItemViewModel = new LRASubOutsideTapItemViewModel(outsideTap, control);
                    RecommendationList = LegionellaRecommendationPickers.OutsideTapRecommendation;
                    break;
                case LegionellaWhirlpoolClass whirlpool:
                    CurrentItemViewModel = new LRAWhirlpoolItemViewModel(whirlpool, control);
                    TypeList = LegionellaTypePickers.WhirlpoolType;
                    DefectRiskList = LegionellaDefectRiskPickers.WhirlpoolSpaBathDefectRisk;
                    RecommendationList = LegionellaRecommendationPickers.WhirlpoolSpaBathRecommendation;
                    break;
                default:
                    throw new ArgumentException("Not a legionella risk or defect item", nameof(itemClass));
            }

            ((INotifyPropertyChanged) CurrentItemViewModel).PropertyChanged += (sender, e) => OnPropertyChanged(e.PropertyName);
        }

        public void SetupPickers()
        {
            if (TypeList != null)
                PickerController.SetupPicker(thisControl.PkrType, TypeList, CurrentItemViewModel.Type);
            PickerController.SetupPicker(thisControl.PkrHotOrCold, LegionellaTypePickers.HotOrCold, CurrentItemViewModel.HotOrCold);
            PickerController.SetupPicker(thisControl.PkrIntegralNon, YesNoList, CurrentItemViewModel.IntegralNonReturn);
            PickerController.SetupPicker(thisControl.PkrSeperateNon, YesNoList, CurrentItemViewModel.SeperateNonReturn);
            if (DefectRiskList != null)
                PickerController.SetupPicker(thisControl.PkrDefectRisk, DefectRiskList, CurrentItemViewModel.DefectRisk);
            if (RecommendationList != null)
                PickerController.SetupPicker(thisControl.PkrRecommendation, RecommendationList, CurrentItemViewModel.Recommendation);
            PickerController.SetupPicker(thisControl.PkrResponsiblePerson, LegionellaPickers.ResponsiblePerson, CurrentItemViewModel.ResponsiblePerson);
        }

        /// <summary>
        /// type names the item's field, as the row's picker handlers pass it.
        /// </summary>
        public void SelectionChanged(object sender, string type)
        {
            if (!(sender is RadComboBoxControl picker))
                return;

            switch (type)
            {
                case nameof(ILRARiskDefectItemViewModel.Type):
                    CurrentItemViewModel.Type = PickerController.GetSelectedEnumValue(picker, TypeList);
                    break;
                case nameof(ILRARiskDefectItemViewModel.HotOrCold):
                    CurrentItemViewModel.HotOrCold = PickerController.GetSelectedEnumValue(picker, LegionellaTypePickers.HotOrCold);
                    break;
                case nameof(ILRARiskDefectItemViewModel.IntegralNonReturn):
                    CurrentItemViewModel.IntegralNonReturn = PickerController.GetSelectedEnumValue(picker, YesNoList);
                    break;
                case nameof(ILRARiskDefectItemViewModel.SeperateNonReturn):
                    CurrentItemViewModel.SeperateNonReturn = PickerController.GetSelectedEnumValue(picker, YesNoList);
                    break;
                case nameof(ILRARiskDefectItemViewModel.DefectRisk):
                    CurrentItemViewModel.DefectRisk = PickerController.GetSelectedEnumValue(picker, DefectRiskList);
                    break;
                case nameof(ILRARiskDefectItemViewModel.Recommendation):
                    CurrentItemViewModel.Recommendation = PickerController.GetSelectedEnumValue(picker, RecommendationList);
                    break;
                case nameof(ILRARiskDefectItemViewModel.ResponsiblePerson):
                    CurrentItemViewModel.ResponsiblePerson = PickerController.GetSelectedEnumValue(picker, LegionellaPickers.ResponsiblePerson);
                    break;
            }

            CurrentItemViewModel.SelectionChanged(sender, type);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
