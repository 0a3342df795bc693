/*
 * View model of the outlet temperature page: whether more outlet photos are needed, whether any
 * outlets are corroded or unclean (each shows its photo row when Yes) and whether outlet
 * temperature defects are recorded, which adds the defects tab to the outlet temperatures page.
 */
using System.Collections.Generic;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOutletTempViewModel : LRAViewModelBase
    {
        public int NeedOutletPhotos
        {
            get => CurrentSurvey.LegionellaData.NeedOutletPhotos;
            set
            {
                CurrentSurvey.LegionellaData.NeedOutletPhotos = value;
                OnPropertyChanged();
            }
        }

        public int HasCorrodedOutlets
        {
            get => CurrentSurvey.LegionellaData.HasCorrodedOutlets;
            set
            {
                CurrentSurvey.LegionellaData.HasCorrodedOutlets = value;
                OnPropertyChanged();
            }
        }

        public int HasOutletDefects
        {
            get => CurrentSurvey.LegionellaData.HasDefects;
            set
            {
                CurrentSurvey.LegionellaData.HasDefects = value;
                OnPropertyChanged();
            }
        }

        public LRASubOutletTempViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        public override void SelectionChanged(object sender, string dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            var yesNo = PickerController.PickerFromEnum(typeof(MyEnums.StandardEnums.YesNo));
            switch (dataPoint)
            {
                case nameof(NeedOutletPhotos):
                    NeedOutletPhotos = PickerController.GetSelectedEnumValue(pickerBase, yesNo);
                    break;
                case nameof(HasCorrodedOutlets):
                    HasCorrodedOutlets = PickerController.GetSelectedEnumValue(pickerBase, yesNo);
                    break;
                case nameof(HasOutletDefects):
                    HasOutletDefects = PickerController.GetSelectedEnumValue(pickerBase, yesNo);
                    break;
            }
        }

        public override void ValueChangedForVisibility(string propertyName, Dictionary<View, Grid> controlsList)
        {
            switch (propertyName)
            {
                case nameof(NeedOutletPhotos):
                    ToggleControlVisibility(NeedOutletPhotos == 1, controlsList);
                    break;
                case nameof(HasCorrodedOutlets):
                    ToggleControlVisibility(HasCorrodedOutlets == 1, controlsList);
                    break;
            }
        }
    }
}
