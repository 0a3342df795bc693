/*
 * Bindable view model that holds an arbitrary data object and the label column width, raising
 * property-change events so bound views refresh, and saving the width to the local user's settings
 * whenever it is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public class PageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region MyData
        /// <summary>
        /// Stores the argument as MyData, which raises a change event, and returns the same
        /// argument unchanged.
        /// </summary>
        public T SetupModel<T>(T myData)
        {
            MyData = Convert.ChangeType(myData, typeof(T));
            return myData;
        }

        private object MyDataValue;
        public object MyData
        {
            get
            {
                return MyDataValue;
            }
            set
            {
                MyDataValue = value;
                OnPropertyChanged("MyData");
            }
        }
        #endregion

        private GridLength columnWidthValue = LocalData.Instance.CurrentLocalUser.LabelColumnWidth;
        public GridLength ColumnWidth
        {
            get
            {
                return columnWidthValue;
            }
            set
            {
                columnWidthValue = value;
                OnPropertyChanged("ColumnWidth");
                // Only the numeric part is saved, so the unit type of the GridLength is not kept;
                // settings are written to storage on every assignment, not only when the value
                // differs.
                LocalData.Instance.CurrentLocalUser.LabelColumnWidth = value.Value;
                LocalData.Instance.SaveSettings();
            }
        }
    }
}
