/*
 * Codes describing the level a flat sits on in its building and the kind of corridor beside it.
 */
namespace RSAP.MyEnums
{
    public class FlatsEnums
    {
        public enum FlatLevelType { Basement = 1, Ground_Floor = 2, Mid_Floor = 3, Top_Floor = 4 }

        /// <summary>
        /// Storeys above ground sit two past their number, so _5th is 7; value 23 covers every
        /// floor from the 21st up.
        /// </summary>
        public enum FlatLocationType { Basement = 1, Ground = 2, _1st = 3, _2nd = 4, _3rd = 5, _4th = 6, _5th = 7, _6th = 8, _7th = 9, _8th = 10, _9th = 11, _10th = 12, _11th = 13, _12th = 14, _13th = 15, _14th = 16, _15th = 17, _16th = 18, _17th = 19, _18th = 20, _19th = 21, _20th = 22, _21th_or_above = 23 }

        public enum HeatLossCorridorType { No_corridor = 1, heated_corridor = 2, Unheated_corridor = 3 }

    }
}
