/*
 * Supplies the fixed choice lists for a survey's general details: terrain, related-party
 * disclosure, certificate language, property age, tenure, transaction, clone, country, building
 * type, property type and report type. Each static property returns a new List<PickerObjectItem>
 * on every read. Every row pairs a display Description with an IndexValue position, an EnumValue
 * from MyEnums.SurveyEnums and, on many rows, a SchemaValue code string. Most lists start with a
 * "Please select" row whose EnumValue is 0. PropertyAges puts several groups, one per country and
 * one for park homes, into a single list keyed by Category, with IndexValue starting again in each
 * group. Some rows are set Active = false instead of being removed, so their enum values still
 * have a matching row.
 */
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

        /// <summary>
        /// Has three real terrain choices, with SchemaValue "1" to "3" following the order of
        /// IndexValue.
        /// </summary>
        public static List<PickerObjectItem> TerrainTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // Unlike the other placeholders, this "Please select" row carries a SchemaValue
                // ("4"). Reading SchemaValue from the chosen row therefore gives a code even when
                // no terrain was picked.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Terrain Type", EnumValue = 0, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Dense urban", Category = "Terrain Type", EnumValue = (int)MyEnums.SurveyEnums.TerrainType.Dense_Urban, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Low rise urban / suburban", Category = "Terrain Type", EnumValue = (int)MyEnums.SurveyEnums.TerrainType.Low_rise_urban_suburban, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rural", Category = "Terrain Type", EnumValue = (int)MyEnums.SurveyEnums.TerrainType.Rural, SchemaValue = "3" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Related Party Disclosure Code

        /// <summary>
        /// Has seven disclosure choices after the placeholder. For these, IndexValue and
        /// SchemaValue happen to match, 1 to 7, so "Residing at the property" is IndexValue 3 and
        /// SchemaValue "3".
        /// </summary>
        public static List<PickerObjectItem> RelatedPartyDisclosureCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // The placeholder has EnumValue 0 and no SchemaValue.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Related Party Disclosure Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "No related party", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.No_Related_party, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Relative of homeowner or occupier of the property", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Relative_of_homeowner, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Residing at the property", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Residing_at_the_property, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Financial interest in the property", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Financial_interest_in_the_property, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Owner or Director of the organisation dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Owner_or_Director_of_the_organisation_dealing_with_the_property_transaction, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Employed by the professional dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Employed_by_the_professional_dealing_with_the_property_transaction, SchemaValue = "6" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Relative of the professional dealing with the property transaction", Category = "Related Party Disclosure Code", EnumValue = (int)MyEnums.SurveyEnums.RelatedPartyDisclosureCode.Relative_of_the_professional_dealing_with_the_property_transaction, SchemaValue = "7" });

                return pickerTypes;
            }
        }

        #endregion

        #region - EPC Language Type

        /// <summary>
        /// Has no "Please select" row: English is first, at IndexValue 0, so a picker left at its
        /// first position already holds a valid language. IndexValue here is one less than
        /// SchemaValue (0 gives "1", 1 gives "2").
        /// </summary>
        public static List<PickerObjectItem> EPCLanguageTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "English", Category = "EPC Language Type", EnumValue = (int)MyEnums.SurveyEnums.EPCLanguageType.English, SchemaValue = "1" });
                // The Welsh row uses the enum member named Wales.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Welsh", Category = "EPC Language Type", EnumValue = (int)MyEnums.SurveyEnums.EPCLanguageType.Wales, SchemaValue = "2" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Property Age

        /// <summary>
        /// Holds one list with five groups keyed by Category: a stand-alone placeholder, "England
        /// &amp; Wales", "Scotland", "Northern Ireland" and "Park Home". Each country group reuses
        /// the same PropertyAge letters A to L, but the years differ by group. For example, D is
        /// 1950-1966 for England &amp; Wales, 1950-1964 for Scotland and 1950-1973 for Northern
        /// Ireland. A stored EnumValue therefore needs its Category to be shown with the right
        /// years.
        /// </summary>
        public static List<PickerObjectItem> PropertyAges
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // Here the roles are reversed: Category is the "Please select" string itself and
                // the text shown is "No Country Selected". This gives a row with EnumValue 0 for
                // when no country group applies.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "No Country Selected", Category = Strings.PleaseSelect, EnumValue = 0 });

                // Each group's own placeholder uses PropertyAge.NotSelected for EnumValue, whereas
                // the stand-alone row above uses a literal 0.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "England & Wales", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.NotSelected });
                // Only the England & Wales rows set SchemaValue, and each one is the same letter
                // as its enum member (A for "Before 1900", through L for "2012 onward").
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 1,
                    Description = "Before 1900",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.A,
                    SchemaValue = "A"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 2,
                    Description = "1900-1929",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.B,
                    SchemaValue = "B"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 3,
                    Description = "1930-1949",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.C,
                    SchemaValue = "C"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 4,
                    Description = "1950-1966",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.D,
                    SchemaValue = "D"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 5,
                    Description = "1967-1975",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.E,
                    SchemaValue = "E"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 6,
                    Description = "1976-1982",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.F,
                    SchemaValue = "F"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 7,
                    Description = "1983-1990",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.G,
                    SchemaValue = "G"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 8,
                    Description = "1991-1995",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.H,
                    SchemaValue = "H"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 9,
                    Description = "1996-2002",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.I,
                    SchemaValue = "I"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 10,
                    Description = "2003-2006",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.J,
                    SchemaValue = "J"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 11,
                    Description = "2007-2011",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.K,
                    SchemaValue = "K"
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 12,
                    Description = "2012 onward",
                    Category = "England & Wales",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.L,
                    SchemaValue = "L"
                });

                // The Scotland group uses the same IndexValue 0 to 12 and letters A to L as
                // England & Wales, but with different year boundaries (for example, A is before
                // 1919 rather than before 1900). None of its rows set SchemaValue.
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.NotSelected
                });

                // Since SchemaValue is left unset, any code that needs a schema code for a
                // Scottish age must get it some other way than from this row.
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 1,
                    Description = "before 1919",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.A,
                    //no schema value
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 2,
                    Description = "1919-1929",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.B,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 3,
                    Description = "1930-1949",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.C,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 4,
                    Description = "1950-1964",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.D,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 5,
                    Description = "1965-1975",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.E,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 6,
                    Description = "1976-1983",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.F,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 7,
                    Description = "1984-1991",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.G,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 8,
                    Description = "1992-1998",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.H,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 9,
                    Description = "1999-2002",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.I,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 10,
                    Description = "2003-2007",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.J,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 11,
                    Description = "2008-2011",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.K,
                });
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 12,
                    Description = "2012 onwards",
                    Category = "Scotland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.L,
                });

                // The Northern Ireland group has eleven age rows after its placeholder, one fewer
                // than the other two country groups. It also sets no SchemaValue.
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Northern Ireland",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.NotSelected
                });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "before 1919", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.A });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "1919-1929", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.B });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "1930-1949", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.C });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "1950-1973", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.D });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "1974-1977", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.E });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "1978-1985", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.F });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "1986-1991", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.G });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "1992-1999", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.H });
                // Up to this row, IndexValue n maps to the n-th letter (9 gives I). The next two
                // rows map IndexValue 10 to K and 11 to L, so position and letter no longer match
                // from this point.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "2000-2006", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.I });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 10, Description = "2007-2013", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.K });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 11, Description = "2014 onwards", Category = "Northern Ireland", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.L });

                //Park Home Ages
                pickerTypes.Add(new PickerObjectItem
                {
                    IndexValue = 0,
                    Description = Strings.PleaseSelect,
                    Category = "Park Home",
                    EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.NotSelected
                });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "before 1983", Category = "Park Home", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.F });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "1983-1995", Category = "Park Home", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.G });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "1996-2005", Category = "Park Home", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.I });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "2006 onwards", Category = "Park Home", EnumValue = (int)MyEnums.SurveyEnums.PropertyAge.K });

                // Returns all five groups together. Any filtering by Category happens outside this
                // property.
                return pickerTypes;
            }
        }

        #endregion

        #region - Tenure Type Code

        /// <summary>
        /// Has four tenure choices after the placeholder. SchemaValue "1" to "3" follows IndexValue
        /// for the three known tenures.
        /// </summary>
        public static List<PickerObjectItem> TenureTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Tenure Type Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Owner-occupied", Category = "Tenure Type Code", EnumValue = (int)MyEnums.SurveyEnums.TenureType.Owner_occupied, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Rental (social)", Category = "Tenure Type Code", EnumValue = (int)MyEnums.SurveyEnums.TenureType.Rental_social, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rental (private)", Category = "Tenure Type Code", EnumValue = (int)MyEnums.SurveyEnums.TenureType.Rental_private, SchemaValue = "3" });
                // "Unknown" comes last in the list but uses a text code, "ND", instead of the next
                // number.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unknown", Category = "Tenure Type Code", EnumValue = (int)MyEnums.SurveyEnums.TenureType.Unknown, SchemaValue = "ND" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Transaction Type Code

        /// <summary>
        /// Covers transaction types. SchemaValue does not follow IndexValue all the way through, so
        /// code must read SchemaValue from the row and not work it out from the position.
        /// </summary>
        public static List<PickerObjectItem> TransactionTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Transaction Type Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Marketed sale", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Marketed_sale, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Non marketed sale", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.non_marketed_sale, SchemaValue = "2" });
                // The social and private rental rows are kept with Active = false but still carry
                // SchemaValue "3" and "4", so earlier choices can still be matched and turned into
                // codes.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Rental (social)", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Rental_social, SchemaValue = "3", Active = false });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Rental (private)", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Rental_private, SchemaValue = "4", Active = false });
                // From this row on, SchemaValue is IndexValue plus one (for example, IndexValue 8,
                // Green Deal assessment, gives "9"), up to "14" for the stock condition survey.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Not recorded Compability Only", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Not_recorded_Backward_Compability_Only, SchemaValue = "7" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Rental", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Rental, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "Assessment for Green Deal", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Assessment_for_Green_Deal, SchemaValue = "9" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "Following Green Deal", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.Following_Green_Deal, SchemaValue = "10" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 10, Description = "FiT application", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.FiT_application, SchemaValue = "11" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 11, Description = "RHI application", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.RHI_application, SchemaValue = "12" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 12, Description = "ECO Assessment", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.ECO_assessment, SchemaValue = "13" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 13, Description = "Stock condition survey", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.StockCondition, SchemaValue = "14" });
                // "None of the above" comes last in the list but has SchemaValue "5", which falls
                // inside the lower numbers instead of following "14".
                pickerTypes.Add(new PickerObjectItem { IndexValue = 14, Description = "None of the above", Category = "Transaction Type Code", EnumValue = (int)MyEnums.SurveyEnums.TransactionType.None_of_the_above, SchemaValue = "5" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Clone Type Code

        /// <summary>
        /// Offers two choices, Clone and Visited, after the placeholder. None of the rows set
        /// SchemaValue.
        /// </summary>
        public static List<PickerObjectItem> CloneTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Clone Type Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Clone", Category = "Clone Type Code", EnumValue = (int)MyEnums.SurveyEnums.CloneType.Clone });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Visited", Category = "Clone Type Code", EnumValue = (int)MyEnums.SurveyEnums.CloneType.Visited });

                return pickerTypes;
            }
        }

        #endregion

        #region - Country Code

        /// <summary>
        /// Lists the four countries after the placeholder. England, Scotland and Northern Ireland
        /// carry three-letter SchemaValue codes ("EAW", "SCT", "NIR").
        /// </summary>
        public static List<PickerObjectItem> CountryCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Country Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "England", Category = "Country Code", EnumValue = (int)MyEnums.SurveyEnums.CountryCode.England, SchemaValue = "EAW" });
                // This row sets no SchemaValue.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Wales", Category = "Country Code", EnumValue = (int)MyEnums.SurveyEnums.CountryCode.Wales });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Scotland", Category = "Country Code", EnumValue = (int)MyEnums.SurveyEnums.CountryCode.Scotland, SchemaValue = "SCT" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Northern Ireland", Category = "Country Code", EnumValue = (int)MyEnums.SurveyEnums.CountryCode.Northern_Ireland, SchemaValue = "NIR" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Building Type

        /// <summary>
        /// Has five building types. SchemaValue starts at "0" for House, so it is always IndexValue
        /// minus one (Flat is IndexValue 3 and "2").
        /// </summary>
        public static List<PickerObjectItem> BuildingTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Clone Type Code", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "House", Category = "Building Type", EnumValue = (int)MyEnums.SurveyEnums.BuildingType.House, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Bungalow", Category = "Building Type", EnumValue = (int)MyEnums.SurveyEnums.BuildingType.Bungalow, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Flat", Category = "Building Type", EnumValue = (int)MyEnums.SurveyEnums.BuildingType.Flat, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Maisonette", Category = "Building Type", EnumValue = (int)MyEnums.SurveyEnums.BuildingType.Maisonette, SchemaValue = "3" });
                // The "Park Home" building type shares its name with the "Park Home" age group
                // above and with the ParkHome groups in the floor and wall lists.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Park Home", Category = "Building Type", EnumValue = (int)MyEnums.SurveyEnums.BuildingType.ParkHome, SchemaValue = "4" });

                return pickerTypes;
            }


        }

        #endregion

        #region - Property Type

        /// <summary>
        /// Has six property forms. IndexValue and SchemaValue match, from 1 for Detached to 6 for
        /// Enclosed Mid-Terrace.
        /// </summary>
        public static List<PickerObjectItem> PropertyTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // Like the terrain placeholder, this row carries a SchemaValue ("NR"), so leaving
                // the choice unset still produces a code.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Property Type", EnumValue = 0, SchemaValue = "NR" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Detached", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.Detached, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Semi-Detached", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.Semi_Detached, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "End-Terrace", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.End_Terrace, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Mid-Terrace", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.Mid_Terrace, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Enclosed End-Terrace", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.Enclosed_End_Terrace, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Enclosed Mid-Terrace", Category = "Property Type", EnumValue = (int)MyEnums.SurveyEnums.PropertyType.Enclosed_Mid_Terrace, SchemaValue = "6" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Report Type

        /// <summary>
        /// Lists the report types. Only EPC is active; the other five are kept with Active = false,
        /// and no row sets SchemaValue.
        /// </summary>
        public static List<PickerObjectItem> ReportTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Report Type", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "EPC", Category = "Report Type", EnumValue = (int)MyEnums.SurveyEnums.ReportType.EPC });
                // The inactive rows keep their normal positions 2 to 6 (unlike the -1 used in the
                // floor lists), so their IndexValue stays matched to their enum values.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "OA", Category = "Report Type", Active = false, EnumValue = (int)MyEnums.SurveyEnums.ReportType.OA });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "GDIP", Category = "Report Type", Active = false, EnumValue = (int)MyEnums.SurveyEnums.ReportType.GDIP });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "RCR", Category = "Report Type", Active = false, EnumValue = (int)MyEnums.SurveyEnums.ReportType.RCR });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "RAR", Category = "Report Type", Active = false, EnumValue = (int)MyEnums.SurveyEnums.ReportType.RAR });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "LRA", Category = "Report Type", Active = false, EnumValue = (int)MyEnums.SurveyEnums.ReportType.LRA });

                return pickerTypes;
            }
        }
        #endregion
        #endregion
    }
}
