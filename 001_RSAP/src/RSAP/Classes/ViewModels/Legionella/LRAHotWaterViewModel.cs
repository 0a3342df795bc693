/*
 * View model of the stored hot water page: the cylinder's location and stored water temperature,
 * and whether stored hot water defects are recorded. When
 * they are, the page shows the hot water risk and defect control in the row below the question;
 * when they are not, the control is taken off the page (the recorded defects stay on the survey).
 */
using System.Linq;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;
using static RSAP.MyEnums.LegionellaEnums;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAHotWaterViewModel : LRAViewModelBase
    {
        public int HasDefects
        {
            get => CurrentSurvey.LegionellaData.HotWaterStorage.HasDefects;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterStorage.HasDefects = value;
                OnPropertyChanged();
            }
        }

        public string CylinderLocation
        {
            get => CurrentSurvey.LegionellaData.HotWaterStorage.Location;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterStorage.Location = value;
                OnPropertyChanged();
            }
        }

        public int StoredWaterTemp
        {
            get => CurrentSurvey.LegionellaData.HotWaterStorage.Temperature;
            set
            {
                CurrentSurvey.LegionellaData.HotWaterStorage.Temperature = value;
                OnPropertyChanged();
            }
        }

        public LRAHotWaterViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }

        public override void SelectionChanged(object sender, string dataPoint)
        {
            if (!(sender is RadComboBoxControl pickerBase))
                return;

            switch (dataPoint)
            {
                case nameof(HasDefects):
                    HasDefects = PickerController.GetSelectedEnumValue(pickerBase, LegionellaHotWaterCylinderPickers.CylinderHasDefects);
                    break;
            }
        }

        /// <summary>
        /// Adds the defect control under the last question, once.
        /// </summary>
        public void ShowDefectControl(LegionellaForm page, Grid grid)
        {
            if (grid.Children.OfType<LRASubControlRiskDefect>().Any())
                return;

            var defectControl = new LRASubControlRiskDefect(CurrentSurvey, page, LegionellaDefectType.HotWater, "Add Defect or Risk");
            Grid.SetRow(defectControl, 7);
            Grid.SetColumnSpan(defectControl, 2);
            defectControl.Margin = new Thickness(5);
            grid.Children.Add(defectControl);
        }

        public void HideDefectControl(Grid grid)
        {
            foreach (var defectControl in grid.Children.OfType<LRASubControlRiskDefect>().ToList())
                grid.Children.Remove(defectControl);
        }
    }
}
