/*
 * Shows a ventilation verdict for a survey's retrofit data and recomputes it whenever a relevant
 * answer changes. The constructor subscribes to change events on both the retrofit data and its
 * ventilation section. The handler filters those events by property name and calls SetResult.
 * SetResult combines six boolean checks over the survey answers into one label text and colour.
 * The checks read coded answers, where 1 counts as a pass, and a list of ventilation type codes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitResult : RetrofitSubControl
    {
        private string SurveyResult { get; set; }

        public RetrofitResult(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            // One handler serves both sources, because nameof yields only the final member name,
            // so a matching name from either object triggers a recompute.
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += CurrentSurveyOnPropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged += CurrentSurveyOnPropertyChanged;
        }

        protected override void InitializeDerivedComponent()
        {            
            InitializeComponent();
        }

        protected override void SetupOtherControls()
        {
            // Computes the label from the current answers when the control is set up, not only on
            // later changes.
            SetResult();
        }       

        private void CurrentSurveyOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(CurrentSurvey.RetrofitData.Ventilation.VentilationTypes):
                case nameof(CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts):
                case nameof(CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows):
                case nameof(CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor):
                case nameof(CurrentSurvey.RetrofitData.Ventilation.OtherVentsWorkingCorrectly):
                case nameof(CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation):
                case nameof(CurrentSurvey.RetrofitData.AirPermeabilityResult):
                case nameof(CurrentSurvey.RetrofitData.AirPermeabilityTested):
                    SetResult();
                    break;              
            }
        }

        private void SetResult()
        {
            // The flag is true only when all six checks pass. It then picks the Adequate text in
            // black; otherwise it picks the Inadequate text in red.
            var resultIsInAdequate = AllWindowsOpenable && AllDoorHaveUndercuts && AllWetRoomsHaveExtractors && OtherVentsAreWorking && FreeFromMouldAndCondensation && AirPermeabilityTestAdequate;
            ResultLabel.Text = string.Format(RetrofitStrings.IsVentInadequate, resultIsInAdequate ? RetrofitStrings.Adequate : RetrofitStrings.Inadequate);
            ResultLabel.TextColor = resultIsInAdequate ? Color.Black : Color.Red;
            OnPropertyChanged(nameof(ResultLabel));
        }

        private bool AirPermeabilityTestAdequate
        {
            get
            {
                // Only a recorded test (code 1) with a result below 5.0 can fail. For example, 4.2
                // passes only if code 6, 7 or 8 is among the ventilation types, while a result of
                // 5.0, or no test at all, passes outright.
                if (CurrentSurvey.RetrofitData.AirPermeabilityTested == 1)
                {
                    if (!(CurrentSurvey.RetrofitData.AirPermeabilityResult >= 5.0M))
                    {
                        return IsVentilationMEVPIVORMVHR;
                    }
                }

                return true;
            }
        }

        private bool FreeFromMouldAndCondensation => CurrentSurvey.RetrofitData.Ventilation.VentilationMouldOrCondensation == 1;

        private bool OtherVentsAreWorking
        {
            get
            {
                // With none of codes 6, 7, 8 or 9 present, this check passes whatever the
                // working-correctly answer is.
                return (AnyOtherVents() == false) || CurrentSurvey.RetrofitData.Ventilation.OtherVentsWorkingCorrectly == 1;
            }
        }

        private bool AllWetRoomsHaveExtractors => CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor == 1;

        private bool AllDoorHaveUndercuts => CurrentSurvey.RetrofitData.Ventilation.SufficientUndercuts == 1;

        private bool AllWindowsOpenable => CurrentSurvey.RetrofitData.Ventilation.AllRoomsOpenableWindows == 1;

        private bool IsVentilationMEVPIVORMVHR => (CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(7) || CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(8)) || CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(6);

        private bool AnyOtherVents()
        {
            return CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Any(k => k == 7 || k == 8 || k == 6 || k == 9);
        }
    }
}
