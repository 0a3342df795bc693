/*
 * Shows a survey's address as a pin on a map. Initialise takes the survey's general details, binds
 * the map to this page and starts an asynchronous geocoding lookup. The lookup sets
 * AddressPosition from the geocoder results. If either coordinate is zero, it retries with city
 * and postcode only, then adds one place pin labelled with the first address line.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPageControl : ContentPage
    {
        private readonly Geocoder _geoCoder = new Geocoder();
        private ObservableCollection<Pin> _pinCollection = new ObservableCollection<Pin>();

        public RdSAP.Survey_Class.General_Class GeneralDetails { get; set; }

        /// <summary>
        /// Joins the three fields with single spaces, and is only meaningful after Initialise has
        /// assigned GeneralDetails.
        /// </summary>
        private string _address => GeneralDetails.AddressLine1 + " " + GeneralDetails.City + " " + GeneralDetails.PostCode;

        private Position _addressPosition { get; set; }
        public Position AddressPosition
        {
            get => _addressPosition;
            set
            {
                // Skips the change notification when the position is unchanged, so bound views are
                // not refreshed for nothing.
                if (_addressPosition == value)
                    return;
                _addressPosition = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<Pin> PinCollection
        {
            get => _pinCollection;
            set
            {
                if (_pinCollection == value)
                    return;
                _pinCollection = value;
                OnPropertyChanged();
            }
        }

        public MapPageControl()
        {
            InitializeComponent();
        }

        public void Initialise(RdSAP.Survey_Class currentSurvey)
        {
            // With no general details there is no address, so the map is neither bound nor given a
            // pin.
            if (currentSurvey.General == null)
                return;

            GeneralDetails = currentSurvey.General;

            Analytics.TrackEvent("MapPageControl");

            map.BindingContext = this;
            FindLatLongForAddress(_address);
        }

        /// <summary>
        /// Runs as async void, so Initialise returns before the lookup finishes and any exception
        /// must be caught here.
        /// </summary>
        private async void FindLatLongForAddress(string address)
        {
            if (address != null)
            {
                try
                {
                var approximateLocations = await _geoCoder.GetPositionsForAddressAsync(address);
                // Each result overwrites the previous one, so the last position returned wins.
                // With no results the position keeps its earlier value, which starts at 0,0.
                approximateLocations.ForEach(position =>
                {
                    AddressPosition = new Position(position.Latitude, position.Longitude);
                });
                //Sometimes addresses and postcodes are slightly off and a pin is not placed 
                //this code tries with only City and Postcode if first attempt returns 0.0 for both lat/long
                if (AddressPosition.Latitude == 0.0000 || AddressPosition.Longitude == 0.0000)
                {
                    string tmpAddress = GeneralDetails.City + " " + GeneralDetails.PostCode;
                    var retry = await _geoCoder.GetPositionsForAddressAsync(tmpAddress);
                    retry.ForEach(p =>
                    { 
                        AddressPosition = new Position(p.Latitude, p.Longitude);
                    });
                }
                // Null or whitespace-only first lines become empty, so the pin label is never
                // null.
                if (GeneralDetails.AddressLine1 == null || GeneralDetails.AddressLine1.Trim() == "")
                {
                    GeneralDetails.AddressLine1 = "";
                }
                // The pin is added even when neither lookup returned a position.
                PinCollection.Add(new Pin()
                {
                    Type = PinType.Place,
                    Position = AddressPosition,
                    Label = GeneralDetails.AddressLine1
                });
                }
                catch (Exception)
                {
                    // Location lookup unavailable; no pin is placed
                }
            }
        }
    }
}
