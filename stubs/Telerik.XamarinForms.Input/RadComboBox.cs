// Stand-in for Telerik UI for Xamarin's RadComboBox (Telerik.XamarinForms.Input), which no
// registry serves: a plain Xamarin.Forms View that keeps the items, the selection (single or
// multiple) and the look the code sets, and raises SelectionChanged when the selection changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum ComboBoxSelectionMode { Single, Multiple }

    public class ComboBoxSelectionChangedEventArgs : EventArgs
    {
        public ComboBoxSelectionChangedEventArgs(IList addedItems, IList removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    public class RadComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadComboBox), null,
            propertyChanged: (b, o, n) => ((RadComboBox)b).OnItemsSourceChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadComboBox), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadComboBox)b).OnSelectedItemChanged(o, n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadComboBox), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadComboBox)b).OnSelectedIndexChanged((int)n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ComboBoxSelectionMode), typeof(RadComboBox), ComboBoxSelectionMode.Single);
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadComboBox), null);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadComboBox), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadComboBox), Color.Default);
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(RadComboBox), Color.Default);
        public static readonly BindableProperty HighlightTextColorProperty = BindableProperty.Create(nameof(HighlightTextColor), typeof(Color), typeof(RadComboBox), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RadComboBox), 14d);
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(RadComboBox), Keyboard.Default);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadComboBox), default(Thickness));
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadComboBox), default(Thickness));
        public static readonly BindableProperty DropDownBackgroundColorProperty = BindableProperty.Create(nameof(DropDownBackgroundColor), typeof(Color), typeof(RadComboBox), Color.Default);
        public static readonly BindableProperty DropDownBorderColorProperty = BindableProperty.Create(nameof(DropDownBorderColor), typeof(Color), typeof(RadComboBox), Color.Default);
        public static readonly BindableProperty DropDownBorderThicknessProperty = BindableProperty.Create(nameof(DropDownBorderThickness), typeof(Thickness), typeof(RadComboBox), default(Thickness));
        public static readonly BindableProperty DropDownCornerRadiusProperty = BindableProperty.Create(nameof(DropDownCornerRadius), typeof(Thickness), typeof(RadComboBox), default(Thickness));
        public static readonly BindableProperty DropDownHeightProperty = BindableProperty.Create(nameof(DropDownHeight), typeof(double), typeof(RadComboBox), 0d);
        public static readonly BindableProperty DropDownButtonStyleProperty = BindableProperty.Create(nameof(DropDownButtonStyle), typeof(Style), typeof(RadComboBox), null);
        public static readonly BindableProperty ClearButtonStyleProperty = BindableProperty.Create(nameof(ClearButtonStyle), typeof(Style), typeof(RadComboBox), null);
        public static readonly BindableProperty IsDropDownClosedOnSelectionProperty = BindableProperty.Create(nameof(IsDropDownClosedOnSelection), typeof(bool), typeof(RadComboBox), true);

        private bool _syncing;

        public RadComboBox()
        {
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += OnSelectedItemsChanged;
        }

        public event EventHandler<ComboBoxSelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public bool IsDropDownClosedOnSelection { get => (bool)GetValue(IsDropDownClosedOnSelectionProperty); set => SetValue(IsDropDownClosedOnSelectionProperty, value); }
        public ObservableCollection<object> SelectedItems { get; }
        public ComboBoxSelectionMode SelectionMode { get => (ComboBoxSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color HighlightTextColor { get => (Color)GetValue(HighlightTextColorProperty); set => SetValue(HighlightTextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color DropDownBackgroundColor { get => (Color)GetValue(DropDownBackgroundColorProperty); set => SetValue(DropDownBackgroundColorProperty, value); }
        public Color DropDownBorderColor { get => (Color)GetValue(DropDownBorderColorProperty); set => SetValue(DropDownBorderColorProperty, value); }
        public Thickness DropDownBorderThickness { get => (Thickness)GetValue(DropDownBorderThicknessProperty); set => SetValue(DropDownBorderThicknessProperty, value); }
        public Thickness DropDownCornerRadius { get => (Thickness)GetValue(DropDownCornerRadiusProperty); set => SetValue(DropDownCornerRadiusProperty, value); }
        public double DropDownHeight { get => (double)GetValue(DropDownHeightProperty); set => SetValue(DropDownHeightProperty, value); }
        public Style DropDownButtonStyle { get => (Style)GetValue(DropDownButtonStyleProperty); set => SetValue(DropDownButtonStyleProperty, value); }
        public Style ClearButtonStyle { get => (Style)GetValue(ClearButtonStyleProperty); set => SetValue(ClearButtonStyleProperty, value); }

        private List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        private void OnItemsSourceChanged()
        {
            // An item the new list does not hold can no longer be selected.
            if (SelectedItem != null && !Items.Contains(SelectedItem))
                SelectedItem = null;
            else
                Sync(() => SelectedIndex = Items.IndexOf(SelectedItem));
        }

        private void OnSelectedItemChanged(object oldItem, object newItem)
        {
            if (_syncing) return;
            Sync(() =>
            {
                SelectedIndex = newItem == null ? -1 : Items.IndexOf(newItem);
                if (SelectionMode == ComboBoxSelectionMode.Single || newItem == null)
                    SelectedItems.Clear();
                if (newItem != null && !SelectedItems.Contains(newItem))
                    SelectedItems.Add(newItem);
            });
            Raise(newItem == null ? new object[0] : new[] { newItem }, oldItem == null ? new object[0] : new[] { oldItem });
        }

        private void OnSelectedIndexChanged(int index)
        {
            if (_syncing) return;
            var items = Items;
            SelectedItem = index >= 0 && index < items.Count ? items[index] : null;
        }

        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncing) return;
            Sync(() =>
            {
                SelectedItem = SelectedItems.LastOrDefault();
                SelectedIndex = Items.IndexOf(SelectedItem);
            });
            Raise((IList)e.NewItems ?? new object[0], (IList)e.OldItems ?? new object[0]);
        }

        private void Sync(Action action)
        {
            var was = _syncing;
            _syncing = true;
            try { action(); }
            finally { _syncing = was; }
        }

        private void Raise(IList added, IList removed)
        {
            SelectionChanged?.Invoke(this, new ComboBoxSelectionChangedEventArgs(added, removed));
        }
    }
}
