/*
 * Pairs an assessment's details with its list of recommendations; the nested Info holds
 * inspection, lodgement, result and disclosure fields, and RelationStatus fixes the assessor
 * relationship values it stores.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RSAP.Calculation.GDIP
{
    public class GDIPClass
    {

        #region Declaration
        public Info Information { get; set; }
        public List<RSAP.Occupancy_Assessment.OccupancyClass.Recommendation> Recommends { get; set; } = new List<RSAP.Occupancy_Assessment.OccupancyClass.Recommendation>();
        #endregion


        public class Info
        {
            #region Declaration
            //OAAssessmentDetails
            public DateTime InspectionDate { get; set; }
            public String RRN { get; set; }
            public bool Lodged { get; set; }
            public String LodgedBy { get; set; }
            /// <summary>
            /// Unlike the inspection date, this keeps DateTime's default minimum value until it is
            /// set.
            /// </summary>
            public DateTime LodgedDate { get; set; }
            public int Success { get; set; }
            public RelationStatus OARelationStatus { get; set; }
            #endregion

            public RSAP.Occupancy_Assessment.OccupancyClass.RelatedPartyDisclosureCode RPD { get; set; }
            /// <summary>
            /// A new Info takes the local time of its creation as the inspection date, so an unset
            /// date reads as that time.
            /// </summary>
            public Info()
            {
                InspectionDate = System.DateTime.Now;
            }

        }



        /// <summary>
        /// The explicit numbers keep each member's integer value fixed even if members are
        /// reordered.
        /// </summary>
        public enum RelationStatus
        {
            Same_Assessor = 0,
            Different_Assessor = 1,
            Provider = 2
        }
    }
}
