/*
 * Codes naming the sections, items and parent groups that validation reports against.
 * ValidationFlags and ValidationItems share several names with different numbers, so converting
 * between them must go by name, never by integer cast.
 */
namespace RSAP.MyEnums
{
    public class ValidationEnums
    {
        /// <summary>
        /// Values run from 0 to 23 in steps of one rather than as powers of two, so each value
        /// names a single section and values cannot be combined bitwise.
        /// </summary>
        public enum ValidationFlags
        {
            Property = 0,
            Age =1 ,
            Floor = 2,
            Walls = 3,
            Roof = 4,
            Doors = 5,
            Renewable = 6,
            Heating = 7,
            Water =8,
            Addenda = 9,
            Photos = 10,
            FloorPlans = 11,
            Special =12,
            PlanUpFloorPlans =13,
             RCRHeader =14,
         RCRSurvey = 15,
         LRAHeader = 16,
         LRAGeneral = 17,
         LRAStoredColdWater = 18,
        LRAStoredHotWater = 19,
         LRAOutletTemps = 20,
         LRAShowers = 21,
         LRAOtherSystems = 22,
         LRAAdviceAndSignatures =23
        
        }
        public enum ValidationItems
        {
            /// <summary>
            /// Sequential from 0 to 44, so the 45 values fit an array index; Property is 1 here but
            /// 0 in ValidationFlags, and Addenda is 18 here but 9 there.
            /// </summary>
            Report = 0,
            Property = 1,
            Address = 2,
            PreviousEpc = 3,
            Age = 4,
            Conservatory =5,
            Doors = 6,
            Windows = 7,
            Lighting = 8,
            Wind =9,
            PV = 10,
            SecondaryHeating = 11,
            Ventilation = 12,
            SpecialFeatures = 13,
            Water =14,
            SolarWater = 15,
            FGHRS = 16,
            WWHRS = 17,
            Addenda = 18,
            Photos =19,
            FloorPlan = 20,
            PLanUpFloorPlans =21,
            RCR = 22,
            RCRMain = 23,
            RCRVentilation = 24,
            RCRHistorical =25,
            RCRInternalIssues = 26,
            RCRExternalIssues = 27,
            RCRHeaderDetails = 28,
            LRA = 29,
            LRAHeader = 30,
            LRAGeneral = 31,
            LRAStoredColdWater = 32,
            LRAStoredHotWater = 33,
            LRAOutletTemps = 34,
            LRAShowers = 35,
            LRAOtherSystems = 36,
            LRAAdviceAndSignatures =37,
            LRAColdWaterDefects = 38,
            LRAHotWaterDefects =39,
            LRAOutletDefects = 40,
            LRALittleUsedOutlets = 41,
            LRADeadLegs = 42,
            LRAOutsideTaps = 43,
            LRAWhirlpool = 44
        }

        public enum ValidationParents
        {
            /// <summary>
            /// Sequential from 0 to 5; MainHeating is the value an unset field of this type holds.
            /// </summary>
            MainHeating = 0,
            DimParts = 1,
            Floor = 2,
            Walls = 3,
            Roof = 4,
            RoofRoomDetail = 5,
        }
    }
}
