/*
 * One main heating system of a survey (RdSAP main heating 1 or 2) with its storage heaters.
 */
using System;
using System.Collections.ObjectModel;

namespace RSAP.RdSAP
{
    public class Heating_Class : ModelBase
    {
        int _boilerCode;
        public int BoilerCode { get => _boilerCode; set => Set(ref _boilerCode, value); }
        int _boilerFlueType;
        public int BoilerFlueType { get => _boilerFlueType; set => Set(ref _boilerFlueType, value); }
        bool _boilerInterlock;
        public bool BoilerInterlock { get => _boilerInterlock; set => Set(ref _boilerInterlock, value); }
        int _communityNetworkIndex;
        public int CommunityNetworkIndex { get => _communityNetworkIndex; set => Set(ref _communityNetworkIndex, value); }
        int _controlsCode;
        public int ControlsCode { get => _controlsCode; set => Set(ref _controlsCode, value); }
        string _controlsIndexNumber;
        public string ControlsIndexNumber { get => _controlsIndexNumber; set => Set(ref _controlsIndexNumber, value); }
        int _dataSource;
        public int DataSource { get => _dataSource; set => Set(ref _dataSource, value); }
        int _emitterType;
        public int EmitterType { get => _emitterType; set => Set(ref _emitterType, value); }
        bool _fGHRPVInclude;
        public bool FGHRPVInclude { get => _fGHRPVInclude; set => Set(ref _fGHRPVInclude, value); }
        int _fGHRPVOrientation;
        public int FGHRPVOrientation { get => _fGHRPVOrientation; set => Set(ref _fGHRPVOrientation, value); }
        int _fGHRPVOvershading;
        public int FGHRPVOvershading { get => _fGHRPVOvershading; set => Set(ref _fGHRPVOvershading, value); }
        double _fGHRPVPeakPower;
        public double FGHRPVPeakPower { get => _fGHRPVPeakPower; set => Set(ref _fGHRPVPeakPower, value); }
        int _fGHRPVPitch;
        public int FGHRPVPitch { get => _fGHRPVPitch; set => Set(ref _fGHRPVPitch, value); }
        int _fGHRSIndexNum;
        public int FGHRSIndexNum { get => _fGHRSIndexNum; set => Set(ref _fGHRSIndexNum, value); }
        bool _fanFluePresent;
        public bool FanFluePresent { get => _fanFluePresent; set => Set(ref _fanFluePresent, value); }
        int _flowTemp;
        public int FlowTemp { get => _flowTemp; set => Set(ref _flowTemp, value); }
        double _fraction;
        public double Fraction { get => _fraction; set => Set(ref _fraction, value); }
        int _fuel;
        public int Fuel { get => _fuel; set => Set(ref _fuel, value); }
        bool _hETASApproved;
        public bool HETASApproved { get => _hETASApproved; set => Set(ref _hETASApproved, value); }
        bool _hasFGHRS;
        public bool HasFGHRS { get => _hasFGHRS; set => Set(ref _hasFGHRS, value); }
        bool _hasWeatherCompensator;
        public bool HasWeatherCompensator { get => _hasWeatherCompensator; set => Set(ref _hasWeatherCompensator, value); }
        string _heatingDesc;
        public string HeatingDesc { get => _heatingDesc; set => Set(ref _heatingDesc, value); }
        bool _mCSInstalled;
        public bool MCSInstalled { get => _mCSInstalled; set => Set(ref _mCSInstalled, value); }
        bool _mainHeating;
        public bool MainHeating { get => _mainHeating; set => Set(ref _mainHeating, value); }
        bool _present;
        public bool Present { get => _present; set => Set(ref _present, value); }
        int _primaryType;
        public int PrimaryType { get => _primaryType; set => Set(ref _primaryType, value); }
        int _pumpAge;
        public int PumpAge { get => _pumpAge; set => Set(ref _pumpAge, value); }
        int _sAPCode;
        public int SAPCode { get => _sAPCode; set => Set(ref _sAPCode, value); }
        int _secondaryType;
        public int SecondaryType { get => _secondaryType; set => Set(ref _secondaryType, value); }
        ObservableCollection<Heating_Class.StorageHeater> _storageHeaters;
        public ObservableCollection<Heating_Class.StorageHeater> StorageHeaters { get => _storageHeaters; set => Set(ref _storageHeaters, value); }
        string _weatherCompensatorIndexNumber;
        public string WeatherCompensatorIndexNumber { get => _weatherCompensatorIndexNumber; set => Set(ref _weatherCompensatorIndexNumber, value); }

        public class StorageHeater : ModelBase
        {
            string _brandName;
            public string BrandName { get => _brandName; set => Set(ref _brandName, value); }
            string _index_Number;
            public string Index_Number { get => _index_Number; set => Set(ref _index_Number, value); }
            string _manuName;
            public string ManuName { get => _manuName; set => Set(ref _manuName, value); }
            string _modelName;
            public string ModelName { get => _modelName; set => Set(ref _modelName, value); }
            int _number_Of_Heaters;
            public int Number_Of_Heaters { get => _number_Of_Heaters; set => Set(ref _number_Of_Heaters, value); }
        }
    }
}
