/*
 * Builds three solar-related picker lists from hand-written entries. Each list starts with a
 * Strings.PleaseSelect entry that has EnumValue 0 and sets no SchemaValue. Every other entry casts
 * a SolarEnums member to int for its EnumValue and carries a one-digit SchemaValue string. All
 * entries in a list share one Category, and IndexValue equals list position. Each getter allocates
 * a new list on every read, so callers may change the result freely.
 */
using static RSAP.MyEnums.SolarEnums;
using System;
using System.Collections.Generic;
using static RSAP.Pickers.PickerController;

namespace RSAP.Pickers
{
    /// <summary>
    /// Active is never set in this class, so every entry keeps the default of true.
    /// </summary>
    public class SolarPickers
    {

        /// <summary>
        /// SchemaValue runs one behind IndexValue. Unknown has IndexValue 1 and SchemaValue "0",
        /// Electrically Powered has 2 and "1", and PV Powered has 3 and "2".
        /// </summary>
        public static List<PickerObjectItem> SolarWaterPumpTypes
        {
            get
            {
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                         new PickerObjectItem()
                          {
                            // Strings.PleaseSelect is read each time the getter runs, so the entry
                            // takes whatever that member yields at the moment of the read.
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "Solar Water Pump Type",
                            EnumValue = 0,
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Solar Water Pump Type",
                            EnumValue = (int)MyEnums.SolarEnums.SolarWaterPumpType.Unknown,
                            SchemaValue = "0"
                          },
                          new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "Electrically Powered",
                                Category = "Solar Water Pump Type",
                                EnumValue = (int)MyEnums.SolarEnums.SolarWaterPumpType.Electrically_Powered,
                                SchemaValue = "1"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "PV Powered",
                                Category = "Solar Water Pump Type",
                                EnumValue = (int)MyEnums.SolarEnums.SolarWaterPumpType.PV_powered,
                                SchemaValue = "2"
                            }

                     };
                return pickerItems;
            }
        }


        /// <summary>
        /// Here SchemaValue is IndexValue written as text: Unglazed is 1 and "1", Flat Panel is 2
        /// and "2", Evacuated Tube is 3 and "3". In SolarWaterPumpTypes, by contrast, it runs one
        /// behind.
        /// </summary>
        public static List<PickerObjectItem> SolarCollectorTypes
        {
            get
            {
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                         new PickerObjectItem()
                          {
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "CollectorType",
                            EnumValue = 0,
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unglazed",
                            Category = "CollectorType",
                            EnumValue = (int)MyEnums.SolarEnums.SolarCollectorType.Unglazed,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "Flat Panel",
                                Category = "CollectorType",
                                EnumValue = (int)MyEnums.SolarEnums.SolarCollectorType.Flat_Panel,
                                SchemaValue = "2"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "Evacuated Tube",
                                Category = "CollectorType",
                                EnumValue = (int)MyEnums.SolarEnums.SolarCollectorType.Evacuated_Tube,
                                SchemaValue = "3"
                            }
                     };
                return pickerItems;
            }
        }
        /// <summary>
        /// The description text need not match the enum member name. "Electric" maps to
        /// ShowerType.Electric_Only, and "Both Electric and Non-Electric" maps to ShowerType.Both.
        /// SchemaValue is IndexValue written as text, from "1" to "4".
        /// </summary>
        public static List<PickerObjectItem> ShowerTypes
        {
            get
            {
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                         new PickerObjectItem()
                          {
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "ShowerType",
                            EnumValue = 0,
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Non Electric",
                            Category = "ShowerType",
                            EnumValue = (int)MyEnums.SolarEnums.ShowerType.Non_Electric,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "Electric",
                                Category = "ShowerType",
                                EnumValue = (int)MyEnums.SolarEnums.ShowerType.Electric_Only,
                                SchemaValue = "2"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "Both Electric and Non-Electric",
                                Category = "ShowerType",
                                EnumValue = (int)MyEnums.SolarEnums.ShowerType.Both,
                                SchemaValue = "3"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "No Shower",
                                Category = "ShowerType",
                                EnumValue = (int)MyEnums.SolarEnums.ShowerType.No_Shower,
                                SchemaValue = "4"
                            }
                     };
                return pickerItems;
            }
        }


    }
}
