/*
 * View model of the whirlpools page: whether cleaning instructions are visible at the property.
 * When they are, the page shows the row for a photo of them.
 */
using System.Collections.Generic;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubWhirlpoolsViewModel : LRAViewModelBase
    {
        public int HasWhirlpoolInstructions
        {
            get => CurrentSurvey.LegionellaData.HasWhirlpoolInstructions;
            set
            {
                CurrentSurvey.LegionellaData.HasWhirlpoolInstructions = value;
                OnPropertyChanged();
            }
        }

        public LRASubWhirlpoolsViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        public override void SelectionChanged(object sender, string dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                case nameof(HasWhirlpoolInstructions):
                    HasWhirlpoolInstructions = PickerController.GetSelectedEnumValue(pickerBase, LegionellaOtherSystemsPickers.WhirlPoolInstructions);
                    break;
            }
        }

        public override void ValueChangedForVisibility(string propertyName, Dictionary<View, Grid> controlsList)
        {
            switch (propertyName)
            {
                case nameof(HasWhirlpoolInstructions):
                    ToggleControlVisibility(HasWhirlpoolInstructions == 1, controlsList);
                    break;
            }
        }
    }
}
