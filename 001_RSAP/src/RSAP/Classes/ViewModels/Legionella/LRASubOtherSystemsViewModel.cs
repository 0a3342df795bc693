/*
 * View model of the other systems page: water features, air conditioning, humidifiers and sprays,
 * and swimming pools (answered on the general page), and whether the manufacturer's instructions
 * for the air conditioning and the pool are visible. An instructions answer of Yes shows its photo
 * row; each system's section shows only while the system is present.
 */
using System.Collections.Generic;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOtherSystemsViewModel : LRAViewModelBase
    {
        public int HasACInstructions
        {
            get => CurrentSurvey.LegionellaData.HasACInstructions;
            set
            {
                CurrentSurvey.LegionellaData.HasACInstructions = value;
                OnPropertyChanged();
            }
        }

        public int HasPoolInstructions
        {
            get => CurrentSurvey.LegionellaData.HasPoolInstructions;
            set
            {
                CurrentSurvey.LegionellaData.HasPoolInstructions = value;
                OnPropertyChanged();
            }
        }

        public int HasWaterFeature => CurrentSurvey.LegionellaData.HasWaterFeature;
        public int HasAC => CurrentSurvey.LegionellaData.HasAC;
        public int HasSprays => CurrentSurvey.LegionellaData.HasSprays;
        public int HasPool => CurrentSurvey.LegionellaData.HasPool;

        public LRASubOtherSystemsViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        public override void SelectionChanged(object sender, string dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                case nameof(HasACInstructions):
                    HasACInstructions = PickerController.GetSelectedEnumValue(pickerBase, LegionellaOtherSystemsPickers.ACInstructions);
                    break;
                case nameof(HasPoolInstructions):
                    HasPoolInstructions = PickerController.GetSelectedEnumValue(pickerBase, LegionellaOtherSystemsPickers.PoolInstructions);
                    break;
            }
        }

        public override void ValueChangedForVisibility(string propertyName, Dictionary<View, Grid> controlsList)
        {
            switch (propertyName)
            {
                case nameof(HasACInstructions):
                    ToggleControlVisibility(HasACInstructions == 1, controlsList);
                    break;
                case nameof(HasPoolInstructions):
                    ToggleControlVisibility(HasPoolInstructions == 1, controlsList);
                    break;
            }
        }

        public void ValueChangedForVisibility(string propertyName, List<View> controlsList)
        {
            switch (propertyName)
            {
                case nameof(HasWaterFeature):
                    ToggleControlVisibility(HasWaterFeature == 1, controlsList);
                    break;
                case nameof(HasAC):
                    ToggleControlVisibility(HasAC == 1, controlsList);
                    break;
                case nameof(HasSprays):
                    ToggleControlVisibility(HasSprays == 1, controlsList);
                    break;
                case nameof(HasPool):
                    ToggleControlVisibility(HasPool == 1, controlsList);
                    break;
            }
        }
    }
}
