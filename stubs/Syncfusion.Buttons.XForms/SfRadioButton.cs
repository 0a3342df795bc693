// Stand-in for Syncfusion's SfRadioButton and SfRadioGroupKey (Syncfusion.Buttons.XForms), which
// no registry serves: buttons that share a group key check one at a time, and each change of
// state raises StateChanged.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class StateChangedEventArgs : EventArgs
    {
        public bool? IsChecked { get; internal set; }
    }

    public class SfRadioGroupKey
    {
        internal readonly List<SfRadioButton> Buttons = new List<SfRadioButton>();

        public SfRadioButton CheckedItem { get; internal set; }
    }

    public class SfRadioButton : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfRadioButton), null);
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfRadioButton), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfRadioButton)b).OnIsCheckedChanged((bool?)n));
        public static readonly BindableProperty GroupKeyProperty = BindableProperty.Create(nameof(GroupKey), typeof(SfRadioGroupKey), typeof(SfRadioButton), null,
            propertyChanged: (b, o, n) => ((SfRadioButton)b).OnGroupKeyChanged((SfRadioGroupKey)o, (SfRadioGroupKey)n));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public SfRadioGroupKey GroupKey { get => (SfRadioGroupKey)GetValue(GroupKeyProperty); set => SetValue(GroupKeyProperty, value); }

        public event EventHandler<StateChangedEventArgs> StateChanged;

        private void OnGroupKeyChanged(SfRadioGroupKey oldKey, SfRadioGroupKey newKey)
        {
            oldKey?.Buttons.Remove(this);
            newKey?.Buttons.Add(this);
            if (newKey != null && IsChecked == true)
                OnIsCheckedChanged(true);
        }

        private void OnIsCheckedChanged(bool? isChecked)
        {
            var key = GroupKey;
            if (key != null && isChecked == true)
            {
                key.CheckedItem = this;
                foreach (var other in key.Buttons.ToArray())
                    if (other != this) other.IsChecked = false;
            }
            else if (key != null && key.CheckedItem == this)
                key.CheckedItem = null;
            StateChanged?.Invoke(this, new StateChangedEventArgs { IsChecked = isChecked });
        }
    }
}
