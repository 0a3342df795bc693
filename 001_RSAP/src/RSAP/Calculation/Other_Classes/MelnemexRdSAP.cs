/*
 * Groups two value types that carry a rating result: a recommendation with its text and an
 * optional measure, and a set of ratings with two lists of recommendations and an error text.
 * Fields are only stored and returned here; nothing is computed.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace RSAP.Calculation.Other_Classes
{
    public class MelnemexRdSAP
    {
        /// <summary>
        /// A struct defining a recommendation, optionally with a measure containing recommendation units and cost.
        /// </summary>
        public struct Recommendation_Details
        {
            /// <summary>
            /// Hidden from the debugger so the value shows once, through Desc, instead of twice.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string desc;

            public string ID;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Measure recommendation;

            /// <summary>
            /// The string description of the recommendation.
            /// </summary>
            public string Desc
            {
                // Marked readonly so reading Desc or Recommendation on a readonly struct value
                // does not force a defensive copy.
                readonly get => this.desc;
                set => this.desc = value;
            }

            /// <summary>
            /// The measure holding the recommendation units and cost, if any.
            /// </summary>
            public Measure Recommendation
            {
                readonly get => this.recommendation;
                set => this.recommendation = value;
            }
        }

        /// <summary>
        /// A struct containing results with one calculation set included.
        /// </summary>
        public struct EPCValues
        {
            public double SAPRating;
            public double PSAPRating;
            public double ESAPRating;

            public double EnRating;
            public double PEnRating;
            public double EEnRating;

            
            /// <summary>
            /// In a default EPCValues both lists are null until assigned, so check them before
            /// adding or looping.
            /// </summary>
            public List<Recommendation_Details> Recommendations;
            public List<Recommendation_Details> AltRecommendations;
            public string ErrorString;
        }
    }
}
