/*
 * Keeps the tabbed cold water page in step with the survey by rebuilding its children: one cistern
 * page per cistern, plus a defects page for each cistern whose HasDefects is 1. The tabs are built
 * once on construction and again whenever a NumberOfCisterns or HasDefects change notification
 * arrives from LegionellaData or a cistern. AddEventHandlers and RemoveEventHandlers must be
 * called as a pair, because they subscribe and unsubscribe the same handler.
 */
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using System.ComponentModel;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAColdWaterViewModel : LRAViewModelBase
    {
        private LRAColdWaterCistern ParentPage;

        public LRAColdWaterViewModel(Survey_Class currentSurvey, LRAColdWaterCistern lraColdWaterCistern) : base(currentSurvey)
        {
            ParentPage = lraColdWaterCistern;
            ResetTabs();
        }

        private void LegionellaDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CurrentSurvey.LegionellaData.NumberOfCisterns) || e.PropertyName == nameof(CurrentSurvey.LegionellaData.HasDefects))
            {
                ResetTabs();
            }
        }


        internal void AddEventHandlers()
        {
            CurrentSurvey.LegionellaData.PropertyChanged += LegionellaDataOnPropertyChanged;

            foreach (var cistern in CurrentSurvey.LegionellaData.ColdWaterCisterns)
                cistern.PropertyChanged += LegionellaDataOnPropertyChanged;

        }

        /// <summary>
        /// Clears every child and then loops up to NumberOfCisterns, so ColdWaterCisterns must hold
        /// at least that many entries. For example, with 2 cisterns where only the second has
        /// HasDefects 1, the tabs are cistern 0, cistern 1 and then defects 1.
        /// </summary>
        private void ResetTabs()
        {
            ParentPage.Children.Clear();

            for (int i = 0; i < CurrentSurvey.LegionellaData.NumberOfCisterns; i++)
            {
                ParentPage.Children.Add(new LRASubColdWaterCistern(i, CurrentSurvey));

                if (CurrentSurvey.LegionellaData.ColdWaterCisterns[i].HasDefects == 1)
                    ParentPage.Children.Add(new LRASubControlColdWaterDefectsPage(i, CurrentSurvey));
            }

            CurrentDwellingMenu?.UpdateUI();
        }

        /// <summary>
        /// Cisterns added to the list after AddEventHandlers was called were never subscribed.
        /// </summary>
        public void RemoveEventHandlers()
        {
            CurrentSurvey.LegionellaData.PropertyChanged -= LegionellaDataOnPropertyChanged;

            foreach (var cistern in CurrentSurvey.LegionellaData.ColdWaterCisterns)
                cistern.PropertyChanged -= LegionellaDataOnPropertyChanged;
        }
    }
}
