/*
 * View model of the showers page. The page's fields are the shower list of its risk and defect
 * control, so this only validates the showers section for the page.
 */
using RSAP.RdSAP;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAShowerViewModel : LRAViewModelBase
    {
        public LRAShowerViewModel(Survey_Class currentSurvey) : base(currentSurvey)
        {
        }
    }
}
