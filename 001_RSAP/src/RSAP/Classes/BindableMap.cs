/*
 * A map whose position and pins can be bound: setting MapPosition moves the map there, and the
 * pins follow the bound MapPins collection as items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace RSAP.Classes
{
    public class BindableMap : Map
    {
        public static readonly BindableProperty MapPinsProperty = BindableProperty.Create(nameof(MapPins), typeof(ObservableCollection<Pin>), typeof(BindableMap), null,
            propertyChanged: (b, o, n) => ((BindableMap)b).PinsChanged((ObservableCollection<Pin>)o, (ObservableCollection<Pin>)n));

        public static readonly BindableProperty MapPositionProperty = BindableProperty.Create(nameof(MapPosition), typeof(Position), typeof(BindableMap), new Position(0, 0),
            propertyChanged: (b, o, n) => ((BindableMap)b).MoveToRegion(MapSpan.FromCenterAndRadius((Position)n, Distance.FromMiles(0.25))));

        public ObservableCollection<Pin> MapPins
        {
            get => (ObservableCollection<Pin>)GetValue(MapPinsProperty);
            set => SetValue(MapPinsProperty, value);
        }

        public Position MapPosition
        {
            get => (Position)GetValue(MapPositionProperty);
            set => SetValue(MapPositionProperty, value);
        }

        private void PinsChanged(ObservableCollection<Pin> oldPins, ObservableCollection<Pin> newPins)
        {
            if (oldPins != null)
                oldPins.CollectionChanged -= OnPinsCollectionChanged;
            if (newPins != null)
                newPins.CollectionChanged += OnPinsCollectionChanged;
            ResetPins();
        }

        private void OnPinsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => ResetPins();

        private void ResetPins()
        {
            Pins.Clear();
            foreach (Pin pin in MapPins ?? new ObservableCollection<Pin>())
                Pins.Add(pin);
        }
    }
}
