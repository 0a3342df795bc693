/*
 * View model of the other systems tabbed page. It gives the page one tab per system the general
 * page marked as present: water features, air conditioning, humidifiers and pools share one tab,
 * then little used outlets, dead legs, outside taps and whirlpools each have their own. The tabs
 * are rebuilt whenever one of those answers changes.
 */
using System.ComponentModel;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAOtherSystemsViewModel : LRATabbedPageViewModelBase
    {
        public LRAOtherSystemsViewModel(Survey_Class currentSurvey, TabbedPage tabbedPage) : base(currentSurvey, tabbedPage)
        {
        }

        public override void ResetTabs()
        {
            var legionella = CurrentSurvey.LegionellaData;
            ParentPage.Children.Clear();

            if (legionella.HasWaterFeature == 1 || legionella.HasAC == 1 || legionella.HasSprays == 1 || legionella.HasPool == 1)
                ParentPage.Children.Add(new LRASubOtherSystems(CurrentSurvey));
            if (legionella.HasLittleUsedOutlets == 1)
                ParentPage.Children.Add(new LRASubLittleUsedOutlets(CurrentSurvey));
            if (legionella.HasDeadLegs == 1)
                ParentPage.Children.Add(new LRASubDeadLegs(CurrentSurvey));
            if (legionella.HasOutsideTaps == 1)
                ParentPage.Children.Add(new LRASubOutsideTaps(CurrentSurvey));
            if (legionella.HasWhirlpool == 1)
                ParentPage.Children.Add(new LRASubWhirlpools(CurrentSurvey));
        }

        public override void LegionellaDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Survey_Class.Legionella.HasWaterFeature):
                case nameof(Survey_Class.Legionella.HasAC):
                case nameof(Survey_Class.Legionella.HasSprays):
                case nameof(Survey_Class.Legionella.HasPool):
                case nameof(Survey_Class.Legionella.HasLittleUsedOutlets):
                case nameof(Survey_Class.Legionella.HasDeadLegs):
                case nameof(Survey_Class.Legionella.HasOutsideTaps):
                case nameof(Survey_Class.Legionella.HasWhirlpool):
                    ResetTabs();
                    break;
            }
        }
    }
}
