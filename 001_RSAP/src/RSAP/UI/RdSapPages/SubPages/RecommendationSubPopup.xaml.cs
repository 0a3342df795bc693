/*
 * Holds one recommendation's values as ten bindable properties for a popup screen to display. Each
 * setter stores the new value in its backing field and then calls OnPropertyChanged, which raises
 * PropertyChanged with that property's name so bound controls refresh. Setters raise the event on
 * every assignment, even when the value is unchanged. The properties are independent: setting one
 * never recalculates or notifies another.
 */
using Rg.Plugins.Popup.Services;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    public class RecDetailsViewModel : INotifyPropertyChanged
    {
        private string _Item;
        public string Item
        {
            get
            {
                return _Item;
            }
            set
            {
                _Item = value;
                // The property name comes from CallerMemberName, so Item is reported without a
                // string literal, and renaming the property renames the notification with it.
                OnPropertyChanged();
            }
        }
        private string _Description;
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                OnPropertyChanged();
            }
        }
        private string _ImplementationCost;
        public string ImplementationCost
        {
            get
            {
                return _ImplementationCost;
            }
            set
            {
                _ImplementationCost = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// SAPChange, CostSaving, CarbonSaving and CO2Tonne are doubles, while EnergySaving,
        /// CO2Savings and Lifetime are ints, so assigning a fractional value to those three needs
        /// an explicit conversion.
        /// </summary>
        private double _SAPChange;
        public double SAPChange
        {
            get
            {
                return _SAPChange;
            }
            set
            {
                _SAPChange = value;
                OnPropertyChanged();
            }
        }
        private int _EnergySaving;
        public int EnergySaving
        {
            get
            {
                return _EnergySaving;
            }
            set
            {
                _EnergySaving = value;
                OnPropertyChanged();
            }
        }
        private double _CostSaving;
        public double CostSaving
        {
            get
            {
                return _CostSaving;
            }
            set
            {
                _CostSaving = value;
                OnPropertyChanged();
            }
        }
        private int _CO2Savings;
        public int CO2Savings
        {
            get
            {
                return _CO2Savings;
            }
            set
            {
                _CO2Savings = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// CO2Savings, CarbonSaving and CO2Tonne are kept in separate fields, so changing one
        /// leaves the other two as they were.
        /// </summary>
        private double _CarbonSaving;
        public double CarbonSaving
        {
            get
            {
                return _CarbonSaving;
            }
            set
            {
                _CarbonSaving = value;
                OnPropertyChanged();
            }
        }
        private double _CO2Tonne;
        public double CO2Tonne
        {
            get
            {
                return _CO2Tonne;
            }
            set
            {
                _CO2Tonne = value;
                OnPropertyChanged();
            }
        }
        private int _Lifetime;
        public int Lifetime
        {
            get
            {
                return _Lifetime;
            }
            set
            {
                _Lifetime = value;
                OnPropertyChanged();
            }
        }

        #region Notify Property

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called only from the setters above, since it is private. The compiler fills propertyName
        /// with the calling property's name, so callers never pass it.
        /// </summary>
        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")// Method implementing INotifyPropertyChanged interface
        {
            // The null-conditional call skips raising the event when nothing is subscribed, so
            // setting values before the view binds does not throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
