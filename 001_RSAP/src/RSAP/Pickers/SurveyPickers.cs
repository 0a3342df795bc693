using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    /// <summary>
    /// Static UI Pickers expressed as a list so they can be easily
    /// added back in if Xamarin fixes the picker BindingContext issue
    /// </summary>
    public class SurveyPickers
    {

        #region - Survey Pickers

        #region - Terrain Type

        public static List<PickerObjectItem> TerrainTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Terrain Type", EnumValue = (int)TerrainCode.PleaseSelect, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Dense urban", Category = "Terrain Type", EnumValue = (int)TerrainCode.DenseUrban, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Low rise urban / suburban", Category = "Terrain Type", EnumValue = (int)TerrainCode.LowRiseUrban, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rural", Category = "Terrain Type", EnumValue = (int)TerrainCode.Rural, SchemaValue = "3" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Related Party Disclosure Code

        public static List<PickerObjectItem> RelatedPartyDisclosureCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "No related party", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.NoRelatedParty, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Relative of homeowner or occupier of the property", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.RelativeOrOccupierProperty, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Residing at the property", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.ResidingAtTheProperty, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Financial interest in the property", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.FinancialInterestProperty, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Owner or Director of the organisation dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.OwnerOrDirectorOfTheOrganisationDealingWithThePropertyTransaction, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Employed by the professional dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.EmployedByTheProfessionalDealingWithThePropertyTransaction, SchemaValue = "6" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Relative of the professional dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)RelatedPartyCode.RelativeOfTheProfessionalDealingWithThePropertyTransaction, SchemaValue = "7" });

                return pickerTypes;
            }
        }

        #endregion

        #region - EPC Language Type

        public static List<PickerObjectItem> EPCLanguageTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "English", Category = "EPC Language Type", EnumValue = (int)EPCLanguageCode.English, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Welsh", Category = "EPC Language Type", EnumValue = (int)EPCLanguageCode.Welsh, SchemaValue = "2" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Property Age

        public static List<PickerObjectItem> PropertyAges
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "No Country Selected", Category = Strings.PleaseSelect, EnumValue = 0 });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "England & Wales", EnumValue = (int)PropertyAgeEnglandWales.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 1,
                    Description = "Before 1900",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Before1900,
                    SchemaValue = "A"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 2,
                    Description = "1900-1929",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19001929,
                    SchemaValue = "B"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 3,
                    Description = "1930-1949",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19301949,
                    SchemaValue = "C"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 4,
                    Description = "1950-1966",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19501966,
                    SchemaValue = "D"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 5,
                    Description = "1967-1975",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19671975,
                    SchemaValue = "E"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 6,
                    Description = "1976-1982",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19761982,
                    SchemaValue = "F"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 7,
                    Description = "1983-1990",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19831990,
                    SchemaValue = "G"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 8,
                    Description = "1991-1995",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19911995,
                    SchemaValue = "H"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 9,
                    Description = "1996-2002",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between19962002,
                    SchemaValue = "I"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 10,
                    Description = "2003-2006",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between20032006,
                    SchemaValue = "J"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 11,
                    Description = "2007-2011",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Between20072011,
                    SchemaValue = "K"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 12,
                    Description = "2012 onward",
                    Category = "England & Wales",
                    EnumValue = (int)PropertyAgeEnglandWales.Onward2012,
                    SchemaValue = "L"
                });

                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.PleaseSelect
                });

                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 1,
                    Description = "before 1919",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.Before1919,
                    //no schema value
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 2,
                    Description = "1919-1929",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.Between19191929,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 3,
                    Description = "1930-1949",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.Between19301949,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 4,
                    Description = "1950-1964",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.Between19501964,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 5,
                    Description = "1965-1975",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between19651975,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 6,
                    Description = "1976-1983",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between19761983,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 7,
                    Description = "1984-1991",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between19841991,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 8,
                    Description = "1992-1998",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between19921998,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 9,
                    Description = "1999-2002",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between19992002,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 10,
                    Description = "2003-2007",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between20032007,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 11,
                    Description = "2008-2011",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.between20082011,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 12,
                    Description = "2012 onwards",
                    Category = "Scotland",
                    EnumValue = (int)PropertyAgeScotland.Onwards2012,
                });

                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Northern Ireland",
                    EnumValue = (int)PropertyAgeNorthernIreland.PleaseSelect
                });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "before 1919", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Before1919 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "1919-1929", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Between19191929 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "1930-1949", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Between19301949 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "1950-1973", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Between19501973 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "1974-1977", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Between1974197 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "1978-1985", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.between19781985 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "1986-1991", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.between19861991 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "1992-1999", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.between19921999 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "2000-2006", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.between20002006 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 10, Description = "2007-2013", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.between20072013 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 11, Description = "2014 onwards", Category = "Northern Ireland", EnumValue = (int)PropertyAgeNorthernIreland.Onwards2014 });

                //Park Home Ages
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Park Home",
                    EnumValue = (int)PropertyAgeParkHome.PleaseSelect
                });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "before 1983", Category = "Park Home", EnumValue = (int)PropertyAgeParkHome.before1983 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "1983-1995", Category = "Park Home", EnumValue = (int)PropertyAgeParkHome.between19831995 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "1996-2005", Category = "Park Home", EnumValue = (int)PropertyAgeParkHome.between19962005 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "2006 onwards", Category = "Park Home", EnumValue = (int)PropertyAgeParkHome.Onwards2006 });

                return pickerTypes;
            }
        }

        #endregion

        #region - Tenure Type Code

        public static List<PickerObjectItem> TenureTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Tenure Type Code", EnumValue = (int)TenureTypeCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Owner-occupied", Category = "Tenure Type Code", EnumValue = (int)TenureTypeCode.OwnerOccupied, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Rental (social)", Category = "Tenure Type Code", EnumValue = (int)TenureTypeCode.RentalSocial, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rental (private)", Category = "Tenure Type Code", EnumValue = (int)TenureTypeCode.RentalPrivate, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unknown", Category = "Tenure Type Code", EnumValue = (int)TenureTypeCode.Unchecked, SchemaValue = "ND" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Transaction Type Code

        public static List<PickerObjectItem> TransactionTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Marketed sale", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Marketedsale, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Non marketed sale", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Nonmarketedsale, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rental (social)", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Rentalsocial, SchemaValue = "3", Active = false });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Rental (private)", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.RentalPrivate, SchemaValue = "4", Active = false });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Not recorded Compability Only", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.NotRecordedCompability, SchemaValue = "7" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Rental", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Rental, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "Assessment for Green Deal", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.AssessmentGreenDeal, SchemaValue = "9" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "Following Green Deal", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.FollowingGreenDeal, SchemaValue = "10" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 10, Description = "FiT application", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Fit, SchemaValue = "11" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 11, Description = "RHI application", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.Rhi, SchemaValue = "12" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 12, Description = "ECO Assessment", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.ECOAssessment, SchemaValue = "13" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 13, Description = "Stock condition survey", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.StockConditionSurvey, SchemaValue = "14" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 14, Description = "None of the above", Category = "Transaction Type Code", EnumValue = (int)TransactionTypeCode.noneoftheabove, SchemaValue = "5" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Clone Type Code

        public static List<PickerObjectItem> CloneTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Clone Type Code", EnumValue = (int)CloneTypeCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Clone", Category = "Clone Type Code", EnumValue = (int)CloneTypeCode.Clone });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Visited", Category = "Clone Type Code", EnumValue = (int)CloneTypeCode.Visited });

                return pickerTypes;
            }
        }

        #endregion

        #region - Country Code

        public static List<PickerObjectItem> CountryCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Country Code", EnumValue = (int)CountryCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "England", Category = "Country Code", EnumValue = (int)CountryCode.England, SchemaValue = "EAW" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Wales", Category = "Country Code", EnumValue = (int)CountryCode.Wales });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Scotland", Category = "Country Code", EnumValue = (int)CountryCode.Scotland, SchemaValue = "SCT" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Northern Ireland", Category = "Country Code", EnumValue = (int)CountryCode.NorthernIreland, SchemaValue = "NIR" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Building Type

        public static List<PickerObjectItem> BuildingTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Clone Type Code", EnumValue = (int)CloneTypeCode.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "House", Category = "Building Type", EnumValue = (int)BuildingTypeCode.House, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Bungalow", Category = "Building Type", EnumValue = (int)BuildingTypeCode.Bungalow, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Flat", Category = "Building Type", EnumValue = (int)BuildingTypeCode.Flat, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Maisonette", Category = "Building Type", EnumValue = (int)BuildingTypeCode.Maisonette, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Park Home", Category = "Building Type", EnumValue = (int)BuildingTypeCode.ParkHome, SchemaValue = "4" });

                return pickerTypes;
            }


        }

        #endregion

        #region - Property Type

        public static List<PickerObjectItem> PropertyTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Property Type", EnumValue = (int)PropertyTypeCode.PleaseSelect, SchemaValue = "NR" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Detached", Category = "Property Type", EnumValue = (int)PropertyTypeCode.Detached, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Semi-Detached", Category = "Property Type", EnumValue = (int)PropertyTypeCode.SemiDetached, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "End-Terrace", Category = "Property Type", EnumValue = (int)PropertyTypeCode.EndTerrace, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Mid-Terrace", Category = "Property Type", EnumValue = (int)PropertyTypeCode.MidTerrace, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Enclosed End-Terrace", Category = "Property Type", EnumValue = (int)PropertyTypeCode.EnclosedEndTerrace, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Enclosed Mid-Terrace", Category = "Property Type", EnumValue = (int)PropertyTypeCode.EnclosedMidTerrace, SchemaValue = "6" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Report Type

        public static List<PickerObjectItem> ReportTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Report Type", EnumValue = (int)ReportsCodeTypes.PleaseSelect });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "EPC", Category = "Report Type", EnumValue = (int)ReportsCodeTypes.EPC });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "OA", Category = "Report Type", Active = false, EnumValue = (int)ReportsCodeTypes.OA });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "GDIP", Category = "Report Type", Active = false, EnumValue = (int)ReportsCodeTypes.GDIP });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "RCR", Category = "Report Type", Active = false, EnumValue = (int)ReportsCodeTypes.RCR });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "RAR", Category = "Report Type", Active = false, EnumValue = (int)ReportsCodeTypes.RAR });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "LRA", Category = "Report Type", Active = false, EnumValue = (int)ReportsCodeTypes.LRA });

                return pickerTypes;
            }
        }
        #endregion
        #endregion
    }
}
