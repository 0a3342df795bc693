/*
 * Handles property changes on legionella data and can reset its tabs.
 */
using System.ComponentModel;

namespace RSAP.Classes
{
    public interface ILRATabbedPage
    {
        void  LegionellaDataOnPropertyChanged(object sender, PropertyChangedEventArgs e);
        void ResetTabs();
    }
}
