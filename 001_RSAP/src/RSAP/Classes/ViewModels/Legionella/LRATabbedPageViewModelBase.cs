/*
 * Keeps the survey and the tabbed page that host the legionella screens, and links them when
 * constructed. Both readonly fields are set before ResetTabs runs, and the change handler is
 * attached after that. ResetTabs fills the tabbed page and LegionellaDataOnPropertyChanged
 * reacts to the survey's legionella answers; the view model of each tabbed page overrides them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using RSAP.RdSAP;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public partial class LRATabbedPageViewModelBase : INotifyPropertyChanged, ILRATabbedPage
    {
        public readonly TabbedPage ParentPage;
        public readonly Survey_Class CurrentSurvey;

        public LRATabbedPageViewModelBase(Survey_Class currentSurvey, TabbedPage tabbedPage)
        {
            CurrentSurvey = currentSurvey;
            ParentPage = tabbedPage;
            ResetTabs();

            // CurrentSurvey and its LegionellaData must be non-null here, or the subscription
            // throws.
            CurrentSurvey.LegionellaData.PropertyChanged += LegionellaDataOnPropertyChanged;
        }

        public virtual void ResetTabs()
        {
        }

        public virtual void LegionellaDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
