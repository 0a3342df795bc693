/*
 * One survey record: the header (Info, General), the RdSAP sections, and the retrofit and
 * legionella sections. SurveyFunctions.SurveyConstructor attaches the sections that a survey type
 * needs; lists and sections start null.
 */
using System;
using System.Collections.ObjectModel;

namespace RSAP.RdSAP
{
    public class Survey_Class : ModelBase
    {
        Addendums_Class _addendums;
        public Addendums_Class Addendums { get => _addendums; set => Set(ref _addendums, value); }
        Age_Class _age;
        public Age_Class Age { get => _age; set => Set(ref _age, value); }
        Conservatory_Class _conservatory;
        public Conservatory_Class Conservatory { get => _conservatory; set => Set(ref _conservatory, value); }
        EpcQuestionsClass _epcQuestions;
        public EpcQuestionsClass EpcQuestions { get => _epcQuestions; set => Set(ref _epcQuestions, value); }
        ObservableCollection<Extension_Class> _extensions;
        public ObservableCollection<Extension_Class> Extensions { get => _extensions; set => Set(ref _extensions, value); }
        Flat_Class _flat_Maisonette;
        public Flat_Class Flat_Maisonette { get => _flat_Maisonette; set => Set(ref _flat_Maisonette, value); }
        General_Class _general;
        public General_Class General { get => _general; set => Set(ref _general, value); }
        Info_Class _info;
        public Info_Class Info { get => _info; set => Set(ref _info, value); }
        Legionella _legionellaData;
        public Legionella LegionellaData { get => _legionellaData; set => Set(ref _legionellaData, value); }
        ObservableCollection<Heating_Class> _mainHeating;
        public ObservableCollection<Heating_Class> MainHeating { get => _mainHeating; set => Set(ref _mainHeating, value); }
        Windows_Class _openings;
        public Windows_Class Openings { get => _openings; set => Set(ref _openings, value); }
        OtherDetails_Class _otherDetails;
        public OtherDetails_Class OtherDetails { get => _otherDetails; set => Set(ref _otherDetails, value); }
        Renewable_Class _renewable;
        public Renewable_Class Renewable { get => _renewable; set => Set(ref _renewable, value); }
        Retrofit _retrofitData;
        public Retrofit RetrofitData { get => _retrofitData; set => Set(ref _retrofitData, value); }
        SecondaryHeating_Class _secondaryHeating;
        public SecondaryHeating_Class SecondaryHeating { get => _secondaryHeating; set => Set(ref _secondaryHeating, value); }
        SpecialFeaturesClass _specialFeatures;
        public SpecialFeaturesClass SpecialFeatures { get => _specialFeatures; set => Set(ref _specialFeatures, value); }
        WaterHeating_Class _waterHeating;
        public WaterHeating_Class WaterHeating { get => _waterHeating; set => Set(ref _waterHeating, value); }

        public class Addendums_Class : ModelBase
        {
            bool _addendum;
            public bool Addendum { get => _addendum; set => Set(ref _addendum, value); }
            bool _addendumCavityFilled;
            public bool AddendumCavityFilled { get => _addendumCavityFilled; set => Set(ref _addendumCavityFilled, value); }
            bool _addendumHighExp;
            public bool AddendumHighExp { get => _addendumHighExp; set => Set(ref _addendumHighExp, value); }
            bool _addendumIssueAcess;
            public bool AddendumIssueAcess { get => _addendumIssueAcess; set => Set(ref _addendumIssueAcess, value); }
            ObservableCollection<int> _addendumList;
            public ObservableCollection<int> AddendumList { get => _addendumList; set => Set(ref _addendumList, value); }
            bool _addendumNarrowCavity;
            public bool AddendumNarrowCavity { get => _addendumNarrowCavity; set => Set(ref _addendumNarrowCavity, value); }
            bool _addendumStoneWall;
            public bool AddendumStoneWall { get => _addendumStoneWall; set => Set(ref _addendumStoneWall, value); }
            bool _addendumSystemBuild;
            public bool AddendumSystemBuild { get => _addendumSystemBuild; set => Set(ref _addendumSystemBuild, value); }
        }

        public class Age_Class : ModelBase
        {
            int _dimType;
            public int DimType { get => _dimType; set => Set(ref _dimType, value); }
            int _mHabRooms;
            public int MHabRooms { get => _mHabRooms; set => Set(ref _mHabRooms, value); }
            int _mHeatHabRooms;
            public int MHeatHabRooms { get => _mHeatHabRooms; set => Set(ref _mHeatHabRooms, value); }
            int _numberOfExtension;
            public int NumberOfExtension { get => _numberOfExtension; set => Set(ref _numberOfExtension, value); }
        }

        public class AssessorDetails : ModelBase
        {
            string _assessorCompany;
            public string AssessorCompany { get => _assessorCompany; set => Set(ref _assessorCompany, value); }
            string _assessorFN;
            public string AssessorFN { get => _assessorFN; set => Set(ref _assessorFN, value); }
            string _assessorFax;
            public string AssessorFax { get => _assessorFax; set => Set(ref _assessorFax, value); }
            string _assessorLN;
            public string AssessorLN { get => _assessorLN; set => Set(ref _assessorLN, value); }
            string _assessorNO;
            public string AssessorNO { get => _assessorNO; set => Set(ref _assessorNO, value); }
            string _assessorPhone;
            public string AssessorPhone { get => _assessorPhone; set => Set(ref _assessorPhone, value); }
            string _eA_Address1;
            public string EA_Address1 { get => _eA_Address1; set => Set(ref _eA_Address1, value); }
            string _eA_Address2;
            public string EA_Address2 { get => _eA_Address2; set => Set(ref _eA_Address2, value); }
            string _eA_Address3;
            public string EA_Address3 { get => _eA_Address3; set => Set(ref _eA_Address3, value); }
            string _eA_Email;
            public string EA_Email { get => _eA_Email; set => Set(ref _eA_Email, value); }
            string _eA_Postcode;
            public string EA_Postcode { get => _eA_Postcode; set => Set(ref _eA_Postcode, value); }
            string _eA_Town;
            public string EA_Town { get => _eA_Town; set => Set(ref _eA_Town, value); }
            string _eA_Web;
            public string EA_Web { get => _eA_Web; set => Set(ref _eA_Web, value); }
        }

        public class Conservatory_Class : ModelBase
        {
            int _conservatoryType;
            public int ConservatoryType { get => _conservatoryType; set => Set(ref _conservatoryType, value); }
            bool _doubleGlazed;
            public bool DoubleGlazed { get => _doubleGlazed; set => Set(ref _doubleGlazed, value); }
            double _floorArea;
            public double FloorArea { get => _floorArea; set => Set(ref _floorArea, value); }
            double _glazedPerimeter;
            public double GlazedPerimeter { get => _glazedPerimeter; set => Set(ref _glazedPerimeter, value); }
            int _roomHeight;
            public int RoomHeight { get => _roomHeight; set => Set(ref _roomHeight, value); }
        }

        public class EpcQuestionsClass : ModelBase
        {
            bool _previousEpcCheck;
            public bool PreviousEpcCheck { get => _previousEpcCheck; set => Set(ref _previousEpcCheck, value); }
            bool _previousEpcExists;
            public bool PreviousEpcExists { get => _previousEpcExists; set => Set(ref _previousEpcExists, value); }
            int _previousEpcReason;
            public int PreviousEpcReason { get => _previousEpcReason; set => Set(ref _previousEpcReason, value); }
        }

        public class ExtendedWindows : ModelBase
        {
            bool _activeWindow;
            public bool ActiveWindow { get => _activeWindow; set => Set(ref _activeWindow, value); }
            int _glazingGap;
            public int GlazingGap { get => _glazingGap; set => Set(ref _glazingGap, value); }
            bool _pVCWindowFrames;
            public bool PVCWindowFrames { get => _pVCWindowFrames; set => Set(ref _pVCWindowFrames, value); }
            double _windowArea;
            public double WindowArea { get => _windowArea; set => Set(ref _windowArea, value); }
            int _windowDataSource;
            public int WindowDataSource { get => _windowDataSource; set => Set(ref _windowDataSource, value); }
            int _windowMultipleGlazedType;
            public int WindowMultipleGlazedType { get => _windowMultipleGlazedType; set => Set(ref _windowMultipleGlazedType, value); }
            double _windowSolarTransmittance;
            public double WindowSolarTransmittance { get => _windowSolarTransmittance; set => Set(ref _windowSolarTransmittance, value); }
            int _windowType;
            public int WindowType { get => _windowType; set => Set(ref _windowType, value); }
            int _windowsLoc;
            public int WindowsLoc { get => _windowsLoc; set => Set(ref _windowsLoc, value); }
            int _windowsOrientation;
            public int WindowsOrientation { get => _windowsOrientation; set => Set(ref _windowsOrientation, value); }
            double _windowsUValue;
            public double WindowsUValue { get => _windowsUValue; set => Set(ref _windowsUValue, value); }
        }

        public class Flat_Class : ModelBase
        {
            int _flatLocation;
            public int FlatLocation { get => _flatLocation; set => Set(ref _flatLocation, value); }
            int _heatLossCorridor;
            public int HeatLossCorridor { get => _heatLossCorridor; set => Set(ref _heatLossCorridor, value); }
            int _level;
            public int Level { get => _level; set => Set(ref _level, value); }
            string _topStorey;
            public string TopStorey { get => _topStorey; set => Set(ref _topStorey, value); }
            double _unHeatedCorridorLength;
            public double UnHeatedCorridorLength { get => _unHeatedCorridorLength; set => Set(ref _unHeatedCorridorLength, value); }
        }

        public class General_Class : ModelBase
        {
            string _addressLine1;
            public string AddressLine1 { get => _addressLine1; set => Set(ref _addressLine1, value); }
            string _addressLine2;
            public string AddressLine2 { get => _addressLine2; set => Set(ref _addressLine2, value); }
            string _addressLine3;
            public string AddressLine3 { get => _addressLine3; set => Set(ref _addressLine3, value); }
            string _city;
            public string City { get => _city; set => Set(ref _city, value); }
            string _clientEmail;
            public string ClientEmail { get => _clientEmail; set => Set(ref _clientEmail, value); }
            int _country;
            public int Country { get => _country; set => Set(ref _country, value); }
            string _customerReference1;
            public string CustomerReference1 { get => _customerReference1; set => Set(ref _customerReference1, value); }
            string _customerReference2;
            public string CustomerReference2 { get => _customerReference2; set => Set(ref _customerReference2, value); }
            string _customerReference3;
            public string CustomerReference3 { get => _customerReference3; set => Set(ref _customerReference3, value); }
            int _ePCLanguage;
            public int EPCLanguage { get => _ePCLanguage; set => Set(ref _ePCLanguage, value); }
            string _errorsFound;
            public string ErrorsFound { get => _errorsFound; set => Set(ref _errorsFound, value); }
            int _firePlacesCount;
            public int FirePlacesCount { get => _firePlacesCount; set => Set(ref _firePlacesCount, value); }
            string _inspectionDate;
            public string InspectionDate { get => _inspectionDate; set => Set(ref _inspectionDate, value); }
            DateTime _lastUPdated;
            public DateTime LastUPdated { get => _lastUPdated; set => Set(ref _lastUPdated, value); }
            bool _multipleCertification;
            public bool MultipleCertification { get => _multipleCertification; set => Set(ref _multipleCertification, value); }
            bool _noHeating;
            public bool NoHeating { get => _noHeating; set => Set(ref _noHeating, value); }
            string _postCode;
            public string PostCode { get => _postCode; set => Set(ref _postCode, value); }
            int _propertyType1;
            public int PropertyType1 { get => _propertyType1; set => Set(ref _propertyType1, value); }
            int _propertyType2;
            public int PropertyType2 { get => _propertyType2; set => Set(ref _propertyType2, value); }
            int _rPD;
            public int RPD { get => _rPD; set => Set(ref _rPD, value); }
            string _rRN;
            public string RRN { get => _rRN; set => Set(ref _rRN, value); }
            int _rdSapID;
            public int RdSapID { get => _rdSapID; set => Set(ref _rdSapID, value); }
            string _region;
            public string Region { get => _region; set => Set(ref _region, value); }
            int _revison;
            public int Revison { get => _revison; set => Set(ref _revison, value); }
            int _tenure;
            public int Tenure { get => _tenure; set => Set(ref _tenure, value); }
            int _transaction;
            public int Transaction { get => _transaction; set => Set(ref _transaction, value); }
            string _uPRN;
            public string UPRN { get => _uPRN; set => Set(ref _uPRN, value); }
        }

        public static class HeaderFunctions_Class
        {
        }

        public class Info_Class : ModelBase
        {
            string _assessment;
            public string Assessment { get => _assessment; set => Set(ref _assessment, value); }
            AssessorDetails _assessor;
            public AssessorDetails Assessor { get => _assessor; set => Set(ref _assessor, value); }
            string _bEDFRevisionNumber;
            public string BEDFRevisionNumber { get => _bEDFRevisionNumber; set => Set(ref _bEDFRevisionNumber, value); }
            bool _cloning;
            public bool Cloning { get => _cloning; set => Set(ref _cloning, value); }
            string _cloningReference;
            public string CloningReference { get => _cloningReference; set => Set(ref _cloningReference, value); }
            string _cloningType;
            public string CloningType { get => _cloningType; set => Set(ref _cloningType, value); }
            DateTime _completionDate;
            public DateTime CompletionDate { get => _completionDate; set => Set(ref _completionDate, value); }
            int _countryCode;
            public int CountryCode { get => _countryCode; set => Set(ref _countryCode, value); }
            bool _eCOEnabled;
            public bool ECOEnabled { get => _eCOEnabled; set => Set(ref _eCOEnabled, value); }
            string _email;
            public string Email { get => _email; set => Set(ref _email, value); }
            string _externalDefRevisionNo;
            public string ExternalDefRevisionNo { get => _externalDefRevisionNo; set => Set(ref _externalDefRevisionNo, value); }
            string _firstName;
            public string FirstName { get => _firstName; set => Set(ref _firstName, value); }
            bool _gDEnabled;
            public bool GDEnabled { get => _gDEnabled; set => Set(ref _gDEnabled, value); }
            string _gUID;
            public string GUID { get => _gUID; set => Set(ref _gUID, value); }
            bool _hasPlanUpDrawing;
            public bool HasPlanUpDrawing { get => _hasPlanUpDrawing; set => Set(ref _hasPlanUpDrawing, value); }
            DateTime _inspectionDate;
            public DateTime InspectionDate { get => _inspectionDate; set => Set(ref _inspectionDate, value); }
            bool _oAEnabled;
            public bool OAEnabled { get => _oAEnabled; set => Set(ref _oAEnabled, value); }
            string _password;
            public string Password { get => _password; set => Set(ref _password, value); }
            bool _recommendHeatedSurvey;
            public bool RecommendHeatedSurvey { get => _recommendHeatedSurvey; set => Set(ref _recommendHeatedSurvey, value); }
            DateTime _registrationDate;
            public DateTime RegistrationDate { get => _registrationDate; set => Set(ref _registrationDate, value); }
            string _sAPVersion;
            public string SAPVersion { get => _sAPVersion; set => Set(ref _sAPVersion, value); }
            string _schemaversion;
            public string Schemaversion { get => _schemaversion; set => Set(ref _schemaversion, value); }
            string _secondName;
            public string SecondName { get => _secondName; set => Set(ref _secondName, value); }
            string _softwareVersion;
            public string SoftwareVersion { get => _softwareVersion; set => Set(ref _softwareVersion, value); }
            string _softwaretype;
            public string Softwaretype { get => _softwaretype; set => Set(ref _softwaretype, value); }
            int _success;
            public int Success { get => _success; set => Set(ref _success, value); }
            int _surveyType;
            public int SurveyType { get => _surveyType; set => Set(ref _surveyType, value); }
            string _uploadedPlanUpID;
            public string UploadedPlanUpID { get => _uploadedPlanUpID; set => Set(ref _uploadedPlanUpID, value); }
            int _userID;
            public int UserID { get => _userID; set => Set(ref _userID, value); }
            string _userName;
            public string UserName { get => _userName; set => Set(ref _userName, value); }
        }

        public class Legionella : ModelBase
        {
            string _assessorSignature;
            public string AssessorSignature { get => _assessorSignature; set => Set(ref _assessorSignature, value); }
            ObservableCollection<LegionellaColdWaterCisternClass> _coldWaterCisterns;
            public ObservableCollection<LegionellaColdWaterCisternClass> ColdWaterCisterns { get => _coldWaterCisterns; set => Set(ref _coldWaterCisterns, value); }
            int _coldWaterSystem;
            public int ColdWaterSystem { get => _coldWaterSystem; set => Set(ref _coldWaterSystem, value); }
            DateTime _dateForReview;
            public DateTime DateForReview { get => _dateForReview; set => Set(ref _dateForReview, value); }
            ObservableCollection<LegionellaDeadLegsClass> _deadLegs;
            public ObservableCollection<LegionellaDeadLegsClass> DeadLegs { get => _deadLegs; set => Set(ref _deadLegs, value); }
            int _hasAC;
            public int HasAC { get => _hasAC; set => Set(ref _hasAC, value); }
            int _hasACInstructions;
            public int HasACInstructions { get => _hasACInstructions; set => Set(ref _hasACInstructions, value); }
            int _hasCorrodedOutlets;
            public int HasCorrodedOutlets { get => _hasCorrodedOutlets; set => Set(ref _hasCorrodedOutlets, value); }
            int _hasDeadLegs;
            public int HasDeadLegs { get => _hasDeadLegs; set => Set(ref _hasDeadLegs, value); }
            int _hasDefects;
            public int HasDefects { get => _hasDefects; set => Set(ref _hasDefects, value); }
            int _hasGivenAdvice;
            public int HasGivenAdvice { get => _hasGivenAdvice; set => Set(ref _hasGivenAdvice, value); }
            int _hasLittleUsedOutlets;
            public int HasLittleUsedOutlets { get => _hasLittleUsedOutlets; set => Set(ref _hasLittleUsedOutlets, value); }
            int _hasOutsideTaps;
            public int HasOutsideTaps { get => _hasOutsideTaps; set => Set(ref _hasOutsideTaps, value); }
            int _hasPool;
            public int HasPool { get => _hasPool; set => Set(ref _hasPool, value); }
            int _hasPoolInstructions;
            public int HasPoolInstructions { get => _hasPoolInstructions; set => Set(ref _hasPoolInstructions, value); }
            int _hasShowers;
            public int HasShowers { get => _hasShowers; set => Set(ref _hasShowers, value); }
            int _hasSprays;
            public int HasSprays { get => _hasSprays; set => Set(ref _hasSprays, value); }
            int _hasWaterFeature;
            public int HasWaterFeature { get => _hasWaterFeature; set => Set(ref _hasWaterFeature, value); }
            int _hasWhirlpool;
            public int HasWhirlpool { get => _hasWhirlpool; set => Set(ref _hasWhirlpool, value); }
            int _hasWhirlpoolInstructions;
            public int HasWhirlpoolInstructions { get => _hasWhirlpoolInstructions; set => Set(ref _hasWhirlpoolInstructions, value); }
            LegionellaHotWaterClass _hotWaterStorage;
            public LegionellaHotWaterClass HotWaterStorage { get => _hotWaterStorage; set => Set(ref _hotWaterStorage, value); }
            int _hotWaterSystem;
            public int HotWaterSystem { get => _hotWaterSystem; set => Set(ref _hotWaterSystem, value); }
            ObservableCollection<LegionellaLittleUsedOutletClass> _littleUsedOutlet;
            public ObservableCollection<LegionellaLittleUsedOutletClass> LittleUsedOutlet { get => _littleUsedOutlet; set => Set(ref _littleUsedOutlet, value); }
            int _needOutletPhotos;
            public int NeedOutletPhotos { get => _needOutletPhotos; set => Set(ref _needOutletPhotos, value); }
            int _numberOfCisterns;
            public int NumberOfCisterns { get => _numberOfCisterns; set => Set(ref _numberOfCisterns, value); }
            ObservableCollection<LegionellaOutsideTapClass> _outsideTaps;
            public ObservableCollection<LegionellaOutsideTapClass> OutsideTaps { get => _outsideTaps; set => Set(ref _outsideTaps, value); }
            int _peopleSusceptible;
            public int PeopleSusceptible { get => _peopleSusceptible; set => Set(ref _peopleSusceptible, value); }
            ObservableCollection<LegionellaShowerClass> _showers;
            public ObservableCollection<LegionellaShowerClass> Showers { get => _showers; set => Set(ref _showers, value); }
            string _tenantSignature;
            public string TenantSignature { get => _tenantSignature; set => Set(ref _tenantSignature, value); }
            ObservableCollection<LegionellaWhirlpoolClass> _whirlpools;
            public ObservableCollection<LegionellaWhirlpoolClass> Whirlpools { get => _whirlpools; set => Set(ref _whirlpools, value); }
        }

        public class LegionellaColdWaterCisternClass : ModelBase
        {
            int _appropriateSize;
            public int AppropriateSize { get => _appropriateSize; set => Set(ref _appropriateSize, value); }
            string _cisternMaterialComments;
            public string CisternMaterialComments { get => _cisternMaterialComments; set => Set(ref _cisternMaterialComments, value); }
            ObservableCollection<LegionellaColdWaterDefectsClass> _coldWaterDefects;
            public ObservableCollection<LegionellaColdWaterDefectsClass> ColdWaterDefects { get => _coldWaterDefects; set => Set(ref _coldWaterDefects, value); }
            int _hasDefects;
            public int HasDefects { get => _hasDefects; set => Set(ref _hasDefects, value); }
            int _hasDustIngress;
            public int HasDustIngress { get => _hasDustIngress; set => Set(ref _hasDustIngress, value); }
            int _hasFeedExpansion;
            public int HasFeedExpansion { get => _hasFeedExpansion; set => Set(ref _hasFeedExpansion, value); }
            int _hasVentPipe;
            public int HasVentPipe { get => _hasVentPipe; set => Set(ref _hasVentPipe, value); }
            int _isAccessible;
            public int IsAccessible { get => _isAccessible; set => Set(ref _isAccessible, value); }
            int _isInsulated;
            public int IsInsulated { get => _isInsulated; set => Set(ref _isInsulated, value); }
            int _isInUse;
            public int IsInUse { get => _isInUse; set => Set(ref _isInUse, value); }
            int _isLidTight;
            public int IsLidTight { get => _isLidTight; set => Set(ref _isLidTight, value); }
            int _isTempBelow20;
            public int IsTempBelow20 { get => _isTempBelow20; set => Set(ref _isTempBelow20, value); }
            int _isWatertankClean;
            public int IsWatertankClean { get => _isWatertankClean; set => Set(ref _isWatertankClean, value); }
            string _lidComments;
            public string LidComments { get => _lidComments; set => Set(ref _lidComments, value); }
            int _lidMaterial;
            public int LidMaterial { get => _lidMaterial; set => Set(ref _lidMaterial, value); }
            string _location;
            public string Location { get => _location; set => Set(ref _location, value); }
            int _material;
            public int Material { get => _material; set => Set(ref _material, value); }
            string _noAccessReason;
            public string NoAccessReason { get => _noAccessReason; set => Set(ref _noAccessReason, value); }
            int _opposingInletOutlet;
            public int OpposingInletOutlet { get => _opposingInletOutlet; set => Set(ref _opposingInletOutlet, value); }
            int _pipeWorkInsulated;
            public int PipeWorkInsulated { get => _pipeWorkInsulated; set => Set(ref _pipeWorkInsulated, value); }
            int _ventIngress;
            public int VentIngress { get => _ventIngress; set => Set(ref _ventIngress, value); }
        }

        public class LegionellaColdWaterDefectsClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _defectRisk;
            public int DefectRisk { get => _defectRisk; set => Set(ref _defectRisk, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
        }

        public class LegionellaDeadLegsClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            string _deadLegsLocation;
            public string DeadLegsLocation { get => _deadLegsLocation; set => Set(ref _deadLegsLocation, value); }
            int _deadLegsType;
            public int DeadLegsType { get => _deadLegsType; set => Set(ref _deadLegsType, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
        }

        public class LegionellaHotWaterClass : ModelBase
        {
            string _location;
            public string Location { get => _location; set => Set(ref _location, value); }
            int _temperature;
            public int Temperature { get => _temperature; set => Set(ref _temperature, value); }
            int _hasDefects;
            public int HasDefects { get => _hasDefects; set => Set(ref _hasDefects, value); }
            int _hasStorage;
            public int HasStorage { get => _hasStorage; set => Set(ref _hasStorage, value); }
            ObservableCollection<LegionellaHotWaterDefectsClass> _hotWaterDefects;
            public ObservableCollection<LegionellaHotWaterDefectsClass> HotWaterDefects { get => _hotWaterDefects; set => Set(ref _hotWaterDefects, value); }
            int _isTempOver60;
            public int IsTempOver60 { get => _isTempOver60; set => Set(ref _isTempOver60, value); }
            ObservableCollection<LegionellaOutletTemperatureDefectsClass> _outletTempDefects;
            public ObservableCollection<LegionellaOutletTemperatureDefectsClass> OutletTempDefects { get => _outletTempDefects; set => Set(ref _outletTempDefects, value); }
            ObservableCollection<LegionellaOutletTemperaturesClass> _outletTemperatures;
            public ObservableCollection<LegionellaOutletTemperaturesClass> OutletTemperatures { get => _outletTemperatures; set => Set(ref _outletTemperatures, value); }
        }

        public class LegionellaHotWaterDefectsClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _defectRisk;
            public int DefectRisk { get => _defectRisk; set => Set(ref _defectRisk, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
        }

        public class LegionellaLittleUsedOutletClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            string _littleUsedOutletLocation;
            public string LittleUsedOutletLocation { get => _littleUsedOutletLocation; set => Set(ref _littleUsedOutletLocation, value); }
            int _littleUsedOutletType;
            public int LittleUsedOutletType { get => _littleUsedOutletType; set => Set(ref _littleUsedOutletType, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
        }

        public class LegionellaOutletTemperatureDefectsClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _defectRisk;
            public int DefectRisk { get => _defectRisk; set => Set(ref _defectRisk, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            string _location;
            public string Location { get => _location; set => Set(ref _location, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
        }

        public class LegionellaOutletTemperaturesClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _hotOrCold;
            public int HotOrCold { get => _hotOrCold; set => Set(ref _hotOrCold, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            string _outletLocation;
            public string OutletLocation { get => _outletLocation; set => Set(ref _outletLocation, value); }
            int _outletType;
            public int OutletType { get => _outletType; set => Set(ref _outletType, value); }
            int _temperature;
            public int Temperature { get => _temperature; set => Set(ref _temperature, value); }
        }

        public class LegionellaOutsideTapClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _integralNonreturn;
            public int IntegralNonreturn { get => _integralNonreturn; set => Set(ref _integralNonreturn, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            string _outsideTapLocation;
            public string OutsideTapLocation { get => _outsideTapLocation; set => Set(ref _outsideTapLocation, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
            int _separateNonreturn;
            public int SeparateNonreturn { get => _separateNonreturn; set => Set(ref _separateNonreturn, value); }
        }

        public class LegionellaShowerClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _defectRisk;
            public int DefectRisk { get => _defectRisk; set => Set(ref _defectRisk, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
            string _showerLocation;
            public string ShowerLocation { get => _showerLocation; set => Set(ref _showerLocation, value); }
            int _showerType;
            public int ShowerType { get => _showerType; set => Set(ref _showerType, value); }
        }

        public class LegionellaWhirlpoolClass : ModelBase
        {
            string _comments;
            public string Comments { get => _comments; set => Set(ref _comments, value); }
            int _lineId;
            public int LineId { get => _lineId; set => Set(ref _lineId, value); }
            int _recommendation;
            public int Recommendation { get => _recommendation; set => Set(ref _recommendation, value); }
            int _responsiblePerson;
            public int ResponsiblePerson { get => _responsiblePerson; set => Set(ref _responsiblePerson, value); }
            int _whirlpoolDefectRisk;
            public int WhirlpoolDefectRisk { get => _whirlpoolDefectRisk; set => Set(ref _whirlpoolDefectRisk, value); }
            string _whirlpoolLocation;
            public string WhirlpoolLocation { get => _whirlpoolLocation; set => Set(ref _whirlpoolLocation, value); }
            int _whirlpoolType;
            public int WhirlpoolType { get => _whirlpoolType; set => Set(ref _whirlpoolType, value); }
        }

        public class OtherDetails_Class : ModelBase
        {
            bool _mainGas;
            public bool MainGas { get => _mainGas; set => Set(ref _mainGas, value); }
            bool _mechanicalVentilation;
            public bool MechanicalVentilation { get => _mechanicalVentilation; set => Set(ref _mechanicalVentilation, value); }
            int _meterType;
            public int MeterType { get => _meterType; set => Set(ref _meterType, value); }
            bool _spaceCooling;
            public bool SpaceCooling { get => _spaceCooling; set => Set(ref _spaceCooling, value); }
            int _ventType;
            public int VentType { get => _ventType; set => Set(ref _ventType, value); }
        }

        public class Renewable_Class : ModelBase
        {
            double _fixedLightingOutletsCount;
            public double FixedLightingOutletsCount { get => _fixedLightingOutletsCount; set => Set(ref _fixedLightingOutletsCount, value); }
            double _lowEnergyFixedLightingOutlets;
            public double LowEnergyFixedLightingOutlets { get => _lowEnergyFixedLightingOutlets; set => Set(ref _lowEnergyFixedLightingOutlets, value); }
            double _lowEnergylightsPercent;
            public double LowEnergylightsPercent { get => _lowEnergylightsPercent; set => Set(ref _lowEnergylightsPercent, value); }
            int _noofPvs;
            public int NoofPvs { get => _noofPvs; set => Set(ref _noofPvs, value); }
            ObservableCollection<Renewable_Class.PVArray_Class> _pVArray;
            public ObservableCollection<Renewable_Class.PVArray_Class> PVArray { get => _pVArray; set => Set(ref _pVArray, value); }
            bool _pVConnectedTo;
            public bool PVConnectedTo { get => _pVConnectedTo; set => Set(ref _pVConnectedTo, value); }
            bool _pVDetails;
            public bool PVDetails { get => _pVDetails; set => Set(ref _pVDetails, value); }
            double _pVPercentRoofArea;
            public double PVPercentRoofArea { get => _pVPercentRoofArea; set => Set(ref _pVPercentRoofArea, value); }
            bool _photovoltaicSupplyPresent;
            public bool PhotovoltaicSupplyPresent { get => _photovoltaicSupplyPresent; set => Set(ref _photovoltaicSupplyPresent, value); }
            bool _windTurbineDetails;
            public bool WindTurbineDetails { get => _windTurbineDetails; set => Set(ref _windTurbineDetails, value); }
            double _windTurbineHubHeight;
            public double WindTurbineHubHeight { get => _windTurbineHubHeight; set => Set(ref _windTurbineHubHeight, value); }
            bool _windTurbinePresent;
            public bool WindTurbinePresent { get => _windTurbinePresent; set => Set(ref _windTurbinePresent, value); }
            double _windTurbineRotoDiameter;
            public double WindTurbineRotoDiameter { get => _windTurbineRotoDiameter; set => Set(ref _windTurbineRotoDiameter, value); }
            int _windTurbinesCount;
            public int WindTurbinesCount { get => _windTurbinesCount; set => Set(ref _windTurbinesCount, value); }
            int _windTurbinesTerrainType;
            public int WindTurbinesTerrainType { get => _windTurbinesTerrainType; set => Set(ref _windTurbinesTerrainType, value); }

            public class PVArray_Class : ModelBase
            {
                bool _connectedTo;
                public bool ConnectedTo { get => _connectedTo; set => Set(ref _connectedTo, value); }
                int _orientation;
                public int Orientation { get => _orientation; set => Set(ref _orientation, value); }
                int _overshading;
                public int Overshading { get => _overshading; set => Set(ref _overshading, value); }
                double _peakPower;
                public double PeakPower { get => _peakPower; set => Set(ref _peakPower, value); }
                int _pitch;
                public int Pitch { get => _pitch; set => Set(ref _pitch, value); }
                bool _present;
                public bool Present { get => _present; set => Set(ref _present, value); }
            }
        }

        public class Retrofit : ModelBase
        {
            int _airPermeabilityResult;
            public int AirPermeabilityResult { get => _airPermeabilityResult; set => Set(ref _airPermeabilityResult, value); }
            int _airPermeabilityTested;
            public int AirPermeabilityTested { get => _airPermeabilityTested; set => Set(ref _airPermeabilityTested, value); }
            int _anyIssues;
            public int AnyIssues { get => _anyIssues; set => Set(ref _anyIssues, value); }
            ObservableCollection<Retrofit.RetrofitIssueClass> _externalRetrofitIssues;
            public ObservableCollection<Retrofit.RetrofitIssueClass> ExternalRetrofitIssues { get => _externalRetrofitIssues; set => Set(ref _externalRetrofitIssues, value); }
            int _heritageType;
            public int HeritageType { get => _heritageType; set => Set(ref _heritageType, value); }
            Retrofit.HistoricalSignificanceClass _historicalSignificance;
            public Retrofit.HistoricalSignificanceClass HistoricalSignificance { get => _historicalSignificance; set => Set(ref _historicalSignificance, value); }
            ObservableCollection<Retrofit.RetrofitIssueClass> _internalRetrofitIssues;
            public ObservableCollection<Retrofit.RetrofitIssueClass> InternalRetrofitIssues { get => _internalRetrofitIssues; set => Set(ref _internalRetrofitIssues, value); }
            int _isHighRise;
            public int IsHighRise { get => _isHighRise; set => Set(ref _isHighRise, value); }
            int _issueLocation;
            public int IssueLocation { get => _issueLocation; set => Set(ref _issueLocation, value); }
            ObservableCollection<int> _planningInfoSource;
            public ObservableCollection<int> PlanningInfoSource { get => _planningInfoSource; set => Set(ref _planningInfoSource, value); }
            int _planningRestrictions;
            public int PlanningRestrictions { get => _planningRestrictions; set => Set(ref _planningRestrictions, value); }
            int _riskPathway;
            public int RiskPathway { get => _riskPathway; set => Set(ref _riskPathway, value); }
            int _siteConstraints;
            public int SiteConstraints { get => _siteConstraints; set => Set(ref _siteConstraints, value); }
            int _surveyWeather;
            public int SurveyWeather { get => _surveyWeather; set => Set(ref _surveyWeather, value); }
            string _trustmarkLicenseNumber;
            public string TrustmarkLicenseNumber { get => _trustmarkLicenseNumber; set => Set(ref _trustmarkLicenseNumber, value); }
            Retrofit.VentilationClass _ventilation;
            public Retrofit.VentilationClass Ventilation { get => _ventilation; set => Set(ref _ventilation, value); }

            public class HistoricalSignificanceClass : ModelBase
            {
                int _builtFrom;
                public int BuiltFrom { get => _builtFrom; set => Set(ref _builtFrom, value); }
                int _groundFloorSignificance;
                public int GroundFloorSignificance { get => _groundFloorSignificance; set => Set(ref _groundFloorSignificance, value); }
                int _internalFeaturesSignificance;
                public int InternalFeaturesSignificance { get => _internalFeaturesSignificance; set => Set(ref _internalFeaturesSignificance, value); }
                int _localRecognition;
                public int LocalRecognition { get => _localRecognition; set => Set(ref _localRecognition, value); }
                string _localRecognitionNotes;
                public string LocalRecognitionNotes { get => _localRecognitionNotes; set => Set(ref _localRecognitionNotes, value); }
                int _potentialToEnhance;
                public int PotentialToEnhance { get => _potentialToEnhance; set => Set(ref _potentialToEnhance, value); }
                int _roofSignificant;
                public int RoofSignificant { get => _roofSignificant; set => Set(ref _roofSignificant, value); }
                int _settingImportanceOfLandscape;
                public int SettingImportanceOfLandscape { get => _settingImportanceOfLandscape; set => Set(ref _settingImportanceOfLandscape, value); }
                string _settingImportanceOfLandscapeNotes;
                public string SettingImportanceOfLandscapeNotes { get => _settingImportanceOfLandscapeNotes; set => Set(ref _settingImportanceOfLandscapeNotes, value); }
                int _settingSimilarToAdjacent;
                public int SettingSimilarToAdjacent { get => _settingSimilarToAdjacent; set => Set(ref _settingSimilarToAdjacent, value); }
                string _settingSimilarToAdjacentNotes;
                public string SettingSimilarToAdjacentNotes { get => _settingSimilarToAdjacentNotes; set => Set(ref _settingSimilarToAdjacentNotes, value); }
                int _substantialChanges;
                public int SubstantialChanges { get => _substantialChanges; set => Set(ref _substantialChanges, value); }
                string _substantialChangesNotes;
                public string SubstantialChangesNotes { get => _substantialChangesNotes; set => Set(ref _substantialChangesNotes, value); }
                int _wallFeaturesVisible;
                public int WallFeaturesVisible { get => _wallFeaturesVisible; set => Set(ref _wallFeaturesVisible, value); }
                int _wallsModified;
                public int WallsModified { get => _wallsModified; set => Set(ref _wallsModified, value); }
                int _wallsSignificant;
                public int WallsSignificant { get => _wallsSignificant; set => Set(ref _wallsSignificant, value); }
                int _windowsHistoricalGlass;
                public int WindowsHistoricalGlass { get => _windowsHistoricalGlass; set => Set(ref _windowsHistoricalGlass, value); }
                int _windowsOriginalPattern;
                public int WindowsOriginalPattern { get => _windowsOriginalPattern; set => Set(ref _windowsOriginalPattern, value); }
                string _yearBuilt;
                public string YearBuilt { get => _yearBuilt; set => Set(ref _yearBuilt, value); }
            }

            public class RetrofitIssueClass : ModelBase
            {
                string _defectDescription;
                public string DefectDescription { get => _defectDescription; set => Set(ref _defectDescription, value); }
                int _externalDefectLocation;
                public int ExternalDefectLocation { get => _externalDefectLocation; set => Set(ref _externalDefectLocation, value); }
                string _internalDefectLocation;
                public string InternalDefectLocation { get => _internalDefectLocation; set => Set(ref _internalDefectLocation, value); }
                int _itemNumber;
                public int ItemNumber { get => _itemNumber; set => Set(ref _itemNumber, value); }
                int _priorAction;
                public int PriorAction { get => _priorAction; set => Set(ref _priorAction, value); }
                int _typeOfDefect;
                public int TypeOfDefect { get => _typeOfDefect; set => Set(ref _typeOfDefect, value); }
            }

            public class VentilationClass : ModelBase
            {
                int _allRoomsOpenableWindows;
                public int AllRoomsOpenableWindows { get => _allRoomsOpenableWindows; set => Set(ref _allRoomsOpenableWindows, value); }
                int _allWetRoomsHaveExtractor;
                public int AllWetRoomsHaveExtractor { get => _allWetRoomsHaveExtractor; set => Set(ref _allWetRoomsHaveExtractor, value); }
                int _anyDirtyorBlockedFans;
                public int AnyDirtyorBlockedFans { get => _anyDirtyorBlockedFans; set => Set(ref _anyDirtyorBlockedFans, value); }
                bool _includeWetRoomVolumes;
                public bool IncludeWetRoomVolumes { get => _includeWetRoomVolumes; set => Set(ref _includeWetRoomVolumes, value); }
                int _numberOfBedrooms;
                public int NumberOfBedrooms { get => _numberOfBedrooms; set => Set(ref _numberOfBedrooms, value); }
                int _numberOfChildren;
                public int NumberOfChildren { get => _numberOfChildren; set => Set(ref _numberOfChildren, value); }
                int _numberOfDisabled;
                public int NumberOfDisabled { get => _numberOfDisabled; set => Set(ref _numberOfDisabled, value); }
                int _numberOfElderly;
                public int NumberOfElderly { get => _numberOfElderly; set => Set(ref _numberOfElderly, value); }
                int _numberOfOccupants;
                public int NumberOfOccupants { get => _numberOfOccupants; set => Set(ref _numberOfOccupants, value); }
                int _numberOfWindows;
                public int NumberOfWindows { get => _numberOfWindows; set => Set(ref _numberOfWindows, value); }
                int _otherVentsWorkingCorrectly;
                public int OtherVentsWorkingCorrectly { get => _otherVentsWorkingCorrectly; set => Set(ref _otherVentsWorkingCorrectly, value); }
                int _sufficientUndercuts;
                public int SufficientUndercuts { get => _sufficientUndercuts; set => Set(ref _sufficientUndercuts, value); }
                decimal _totalFloorArea;
                public decimal TotalFloorArea { get => _totalFloorArea; set => Set(ref _totalFloorArea, value); }
                int _trickleVentPercentage;
                public int TrickleVentPercentage { get => _trickleVentPercentage; set => Set(ref _trickleVentPercentage, value); }
                bool _ventilationExists;
                public bool VentilationExists { get => _ventilationExists; set => Set(ref _ventilationExists, value); }
                int _ventilationMouldOrCondensation;
                public int VentilationMouldOrCondensation { get => _ventilationMouldOrCondensation; set => Set(ref _ventilationMouldOrCondensation, value); }
                ObservableCollection<int> _ventilationTypes;
                public ObservableCollection<int> VentilationTypes { get => _ventilationTypes; set => Set(ref _ventilationTypes, value); }
                ObservableCollection<Retrofit.VentilationClass.WetRoomVolumesClass> _wetRoomVolumes;
                public ObservableCollection<Retrofit.VentilationClass.WetRoomVolumesClass> WetRoomVolumes { get => _wetRoomVolumes; set => Set(ref _wetRoomVolumes, value); }
                int _windowsWithTrickleVents;
                public int WindowsWithTrickleVents { get => _windowsWithTrickleVents; set => Set(ref _windowsWithTrickleVents, value); }

                public class WetRoomVolumesClass : ModelBase
                {
                    decimal _averageWallHeight;
                    public decimal AverageWallHeight { get => _averageWallHeight; set => Set(ref _averageWallHeight, value); }
                    string _description;
                    public string Description { get => _description; set => Set(ref _description, value); }
                    decimal _floorArea;
                    public decimal FloorArea { get => _floorArea; set => Set(ref _floorArea, value); }
                    int _wetRoomType;
                    public int WetRoomType { get => _wetRoomType; set => Set(ref _wetRoomType, value); }
                }
            }
        }

        public class SecondaryHeating_Class : ModelBase
        {
            int _code;
            public int Code { get => _code; set => Set(ref _code, value); }
            bool _confirmNoSecondary;
            public bool ConfirmNoSecondary { get => _confirmNoSecondary; set => Set(ref _confirmNoSecondary, value); }
            int _fuel;
            public int Fuel { get => _fuel; set => Set(ref _fuel, value); }
            bool _present;
            public bool Present { get => _present; set => Set(ref _present, value); }
        }

        public class SpecialFeatureDetails : ModelBase
        {
            double _april;
            public double April { get => _april; set => Set(ref _april, value); }
            double _august;
            public double August { get => _august; set => Set(ref _august, value); }
            double _december;
            public double December { get => _december; set => Set(ref _december, value); }
            string _description;
            public string Description { get => _description; set => Set(ref _description, value); }
            double _emissionsCreated;
            public double EmissionsCreated { get => _emissionsCreated; set => Set(ref _emissionsCreated, value); }
            double _emissionsSaved;
            public double EmissionsSaved { get => _emissionsSaved; set => Set(ref _emissionsSaved, value); }
            double _energySaved;
            public double EnergySaved { get => _energySaved; set => Set(ref _energySaved, value); }
            int _energySavedFuel;
            public int EnergySavedFuel { get => _energySavedFuel; set => Set(ref _energySavedFuel, value); }
            double _energyUsed;
            public double EnergyUsed { get => _energyUsed; set => Set(ref _energyUsed, value); }
            int _energyUsedFuel;
            public int EnergyUsedFuel { get => _energyUsedFuel; set => Set(ref _energyUsedFuel, value); }
            double _february;
            public double February { get => _february; set => Set(ref _february, value); }
            bool _includeAirChangeRates;
            public bool IncludeAirChangeRates { get => _includeAirChangeRates; set => Set(ref _includeAirChangeRates, value); }
            double _january;
            public double January { get => _january; set => Set(ref _january, value); }
            double _july;
            public double July { get => _july; set => Set(ref _july, value); }
            double _june;
            public double June { get => _june; set => Set(ref _june, value); }
            double _march;
            public double March { get => _march; set => Set(ref _march, value); }
            double _may;
            public double May { get => _may; set => Set(ref _may, value); }
            double _november;
            public double November { get => _november; set => Set(ref _november, value); }
            double _october;
            public double October { get => _october; set => Set(ref _october, value); }
            double _september;
            public double September { get => _september; set => Set(ref _september, value); }
        }

        public class SpecialFeaturesClass : ModelBase
        {
            bool _include;
            public bool Include { get => _include; set => Set(ref _include, value); }
            ObservableCollection<SpecialFeatureDetails> _specialFeaturesList;
            public ObservableCollection<SpecialFeatureDetails> SpecialFeaturesList { get => _specialFeaturesList; set => Set(ref _specialFeaturesList, value); }
        }

        public class WaterHeating_Class : ModelBase
        {
            int _code;
            public int Code { get => _code; set => Set(ref _code, value); }
            int _communityNetworkIndexNumber;
            public int CommunityNetworkIndexNumber { get => _communityNetworkIndexNumber; set => Set(ref _communityNetworkIndexNumber, value); }
            int _cylinderInsulationThickness;
            public int CylinderInsulationThickness { get => _cylinderInsulationThickness; set => Set(ref _cylinderInsulationThickness, value); }
            int _cylinderInsulationType;
            public int CylinderInsulationType { get => _cylinderInsulationType; set => Set(ref _cylinderInsulationType, value); }
            int _cylinderSize;
            public int CylinderSize { get => _cylinderSize; set => Set(ref _cylinderSize, value); }
            bool _cylinderThermostat;
            public bool CylinderThermostat { get => _cylinderThermostat; set => Set(ref _cylinderThermostat, value); }
            int _fuel;
            public int Fuel { get => _fuel; set => Set(ref _fuel, value); }
            int _immersionHeatingType;
            public int ImmersionHeatingType { get => _immersionHeatingType; set => Set(ref _immersionHeatingType, value); }
            WaterHeating_Class.SolarWater_Class _solarWater;
            public WaterHeating_Class.SolarWater_Class SolarWater { get => _solarWater; set => Set(ref _solarWater, value); }
            bool _timedSeparately;
            public bool TimedSeparately { get => _timedSeparately; set => Set(ref _timedSeparately, value); }
            WaterHeating_Class.WWHRS_Class _wWHRS;
            public WaterHeating_Class.WWHRS_Class WWHRS { get => _wWHRS; set => Set(ref _wWHRS, value); }

            public enum ImmersionHeatNumberType
            {
                None,
                Single,
                Dual
            }

            public class SolarWater_Class : ModelBase
            {
                double _apertureArea;
                public double ApertureArea { get => _apertureArea; set => Set(ref _apertureArea, value); }
                bool _collectorDetailsKnown;
                public bool CollectorDetailsKnown { get => _collectorDetailsKnown; set => Set(ref _collectorDetailsKnown, value); }
                int _collectorType;
                public int CollectorType { get => _collectorType; set => Set(ref _collectorType, value); }
                bool _combined;
                public bool Combined { get => _combined; set => Set(ref _combined, value); }
                int _dataSource;
                public int DataSource { get => _dataSource; set => Set(ref _dataSource, value); }
                bool _details;
                public bool Details { get => _details; set => Set(ref _details, value); }
                double _efficiency;
                public double Efficiency { get => _efficiency; set => Set(ref _efficiency, value); }
                double _heatLoss;
                public double HeatLoss { get => _heatLoss; set => Set(ref _heatLoss, value); }
                int _orientation;
                public int Orientation { get => _orientation; set => Set(ref _orientation, value); }
                int _overshading;
                public int Overshading { get => _overshading; set => Set(ref _overshading, value); }
                double _peakPower;
                public double PeakPower { get => _peakPower; set => Set(ref _peakPower, value); }
                int _pitch;
                public int Pitch { get => _pitch; set => Set(ref _pitch, value); }
                bool _present;
                public bool Present { get => _present; set => Set(ref _present, value); }
                double _secondOrderHeatLoss;
                public double SecondOrderHeatLoss { get => _secondOrderHeatLoss; set => Set(ref _secondOrderHeatLoss, value); }
                int _showerType;
                public int ShowerType { get => _showerType; set => Set(ref _showerType, value); }
                bool _storeDetailsKnown;
                public bool StoreDetailsKnown { get => _storeDetailsKnown; set => Set(ref _storeDetailsKnown, value); }
                double _storeVolume;
                public double StoreVolume { get => _storeVolume; set => Set(ref _storeVolume, value); }
                int _totalStorevalue;
                public int TotalStorevalue { get => _totalStorevalue; set => Set(ref _totalStorevalue, value); }
                int _waterPump;
                public int WaterPump { get => _waterPump; set => Set(ref _waterPump, value); }
            }

            public class WWHRS_Class : ModelBase
            {
                int _present;
                public int Present { get => _present; set => Set(ref _present, value); }
                int _roomsWithBathAndOrShower;
                public int RoomsWithBathAndOrShower { get => _roomsWithBathAndOrShower; set => Set(ref _roomsWithBathAndOrShower, value); }
                int _roomsWithBathAndShower;
                public int RoomsWithBathAndShower { get => _roomsWithBathAndShower; set => Set(ref _roomsWithBathAndShower, value); }
                int _roomsWithMixedShowerNoBath;
                public int RoomsWithMixedShowerNoBath { get => _roomsWithMixedShowerNoBath; set => Set(ref _roomsWithMixedShowerNoBath, value); }
                bool _storageCombined;
                public bool StorageCombined { get => _storageCombined; set => Set(ref _storageCombined, value); }
                int _storageVolume;
                public int StorageVolume { get => _storageVolume; set => Set(ref _storageVolume, value); }
                ObservableCollection<WaterHeating_Class.WWHRS_Class.System_Class> _system;
                public ObservableCollection<WaterHeating_Class.WWHRS_Class.System_Class> System { get => _system; set => Set(ref _system, value); }
                int _wWHRSTotal;
                public int WWHRSTotal { get => _wWHRSTotal; set => Set(ref _wWHRSTotal, value); }
                int _wWHRSType;
                public int WWHRSType { get => _wWHRSType; set => Set(ref _wWHRSType, value); }

                public class System_Class : ModelBase
                {
                    int _indexNum;
                    public int IndexNum { get => _indexNum; set => Set(ref _indexNum, value); }
                    int _mixedShowerWithSystemWithBath;
                    public int MixedShowerWithSystemWithBath { get => _mixedShowerWithSystemWithBath; set => Set(ref _mixedShowerWithSystemWithBath, value); }
                    int _mixedShowerWithSystemWithoutBath;
                    public int MixedShowerWithSystemWithoutBath { get => _mixedShowerWithSystemWithoutBath; set => Set(ref _mixedShowerWithSystemWithoutBath, value); }
                    int _storageShowersAndBathsInUse;
                    public int StorageShowersAndBathsInUse { get => _storageShowersAndBathsInUse; set => Set(ref _storageShowersAndBathsInUse, value); }
                    int _storageTotalShowers;
                    public int StorageTotalShowers { get => _storageTotalShowers; set => Set(ref _storageTotalShowers, value); }
                }
            }
        }

        public class Windows_Class : ModelBase
        {
            int _doorCount;
            public int DoorCount { get => _doorCount; set => Set(ref _doorCount, value); }
            ObservableCollection<ExtendedWindows> _extendedWindows;
            public ObservableCollection<ExtendedWindows> ExtendedWindows { get => _extendedWindows; set => Set(ref _extendedWindows, value); }
            int _glazedArea;
            public int GlazedArea { get => _glazedArea; set => Set(ref _glazedArea, value); }
            int _glazingGap;
            public int GlazingGap { get => _glazingGap; set => Set(ref _glazingGap, value); }
            int _insulatedDoorCount;
            public int InsulatedDoorCount { get => _insulatedDoorCount; set => Set(ref _insulatedDoorCount, value); }
            double _insulatedUValue;
            public double InsulatedUValue { get => _insulatedUValue; set => Set(ref _insulatedUValue, value); }
            double _multipleGlazedProportion;
            public double MultipleGlazedProportion { get => _multipleGlazedProportion; set => Set(ref _multipleGlazedProportion, value); }
            bool _pVCWindowFrames;
            public bool PVCWindowFrames { get => _pVCWindowFrames; set => Set(ref _pVCWindowFrames, value); }
            double _percentDraughtProofed;
            public double PercentDraughtProofed { get => _percentDraughtProofed; set => Set(ref _percentDraughtProofed, value); }
            int _windowDataSource;
            public int WindowDataSource { get => _windowDataSource; set => Set(ref _windowDataSource, value); }
            int _windowMultipleGlazedType;
            public int WindowMultipleGlazedType { get => _windowMultipleGlazedType; set => Set(ref _windowMultipleGlazedType, value); }
            double _windowSolarTransmittance;
            public double WindowSolarTransmittance { get => _windowSolarTransmittance; set => Set(ref _windowSolarTransmittance, value); }
            double _windowsUValue;
            public double WindowsUValue { get => _windowsUValue; set => Set(ref _windowsUValue, value); }
        }
    }
}
