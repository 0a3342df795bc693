/*
 * View model of the outlet temperatures tabbed page: the outlet temperatures tab, and the outlet
 * defects tab while outlet defects are recorded. Answering the defects question adds or removes
 * that tab.
 */
using System.ComponentModel;
using System.Linq;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAOutletTempsViewModel : LRATabbedPageViewModelBase
    {
        public LRAOutletTempsViewModel(Survey_Class currentSurvey, TabbedPage tabbedPage) : base(currentSurvey, tabbedPage)
        {
        }

        public override void ResetTabs()
        {
            if (!ParentPage.Children.OfType<LRASubOutletTemps>().Any())
                ParentPage.Children.Add(new LRASubOutletTemps(CurrentSurvey));

            var defectsPage = ParentPage.Children.OfType<LRASubControlOutletTempsDefectsPage>().FirstOrDefault();
            if (CurrentSurvey.LegionellaData.HasDefects == 1 && defectsPage == null)
                ParentPage.Children.Add(new LRASubControlOutletTempsDefectsPage(CurrentSurvey));
            else if (CurrentSurvey.LegionellaData.HasDefects != 1 && defectsPage != null)
                ParentPage.Children.Remove(defectsPage);
        }

        public override void LegionellaDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Survey_Class.Legionella.HasDefects))
                ResetTabs();
        }
    }
}
