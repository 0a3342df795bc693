/*
 * Defines the roof picker lists as hand-written entries instead of generating them from enums.
 * Each entry pairs display text and a Category with a RoofsEnums value cast to int and, in most
 * cases, a SchemaValue string. One list can hold several Category groups, and in four of the five
 * lists IndexValue repeats. Within each list the pair of Category and IndexValue stays distinct,
 * but IndexValue alone does not. SchemaValue follows its own numbering, apart from IndexValue and
 * from list position. Active defaults to true, and the few entries set to false still remain in
 * their lists.
 */
using static RSAP.MyEnums.StandardEnums;
using System.Collections.Generic;
using static RSAP.Pickers.PickerController;


namespace RSAP.Pickers
{
    /// <summary>
    /// All five getters allocate and return a new List with new entries on every read. A caller may
    /// therefore filter, reorder or edit the result without affecting later reads.
    /// </summary>
    public class RoofsPickers
    {
            /// <summary>
            /// Entries fall into three Category groups. "Roof Construction ParkHome" holds one
            /// inactive entry. "Roof Construction" holds the Strings.PleaseSelect entry and
            /// IndexValue 1 to 6. "Roof Construction NoRoofRoom" holds IndexValue 7 and 8, the two
            /// dwelling-above choices.
            /// </summary>
            public static List<PickerObjectItem> RoofConstructionCodes
            {
                get
                {
                    // SchemaValue here cannot be worked out from IndexValue. Flat has IndexValue 5
                    // but SchemaValue "1", and "Pitched (slates or tiles), access to loft" has
                    // IndexValue 2 and SchemaValue "4". To get a code, read it from the entry
                    // itself.
                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                     new PickerObjectItem()
                        {
                        // Park Home Roof and None are the two entries with Active = false, yet
                        // they still carry their EnumValue and their SchemaValue ("9" and "0").
                        // Park Home Roof shares IndexValue 0 with the Strings.PleaseSelect entry
                        // but sits under a different Category.
                        IndexValue = 0,
                        Description = "Park Home Roof",
                        Active = false,
                        Category = "Roof Construction ParkHome",
                        EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Park_home_roof,
                        SchemaValue = "9"
                        },
                     new PickerObjectItem()
                         {
                         IndexValue = 0,
                         Description = Strings.PleaseSelect,
                         Category = "Roof Construction",
                         EnumValue = 0,
                         },
                     new PickerObjectItem()
                         {
                         IndexValue = 1,
                         Description = "None",
                         Active = false,
                         Category = "Roof Construction",
                         EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.None,
                         SchemaValue = "0"
                         },
                     new PickerObjectItem()
                         {
                         IndexValue = 2,
                         Description = "Pitched (slates or tiles), access to loft",
                        Category = "Roof Construction",
                         EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Pitched_slates_or_tiles_access_to_loft,
                         SchemaValue = "4"
                         },
                      new PickerObjectItem()
                        {
                        IndexValue = 3,
                        Description = "Pitched (slates or tiles), no access to loft",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Pitched_slates_or_tiles_no_access_to_loft,
                        SchemaValue = "5"
                        },
                      new PickerObjectItem()
                         {
                         IndexValue = 4,
                         Description = "Pitched (thatch)",
                         Category = "Roof Construction",
                         EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Pitched_thatch,
                         SchemaValue = "6"
                         },
                      new PickerObjectItem()
                        {
                        IndexValue = 5,
                        Description = "Flat",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Flat,
                        SchemaValue = "1"
                        },
                      new PickerObjectItem()
                        {
                        IndexValue = 6,
                        Description = "Pitched Roof, Sloping Ceiling",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Pitched_roof_sloping_ceiling,
                        SchemaValue = "8"
                        },
                      new PickerObjectItem()
                        {
                        IndexValue = 7,
                        Description = "Same dwelling above",
                       Category = "Roof Construction NoRoofRoom",
                        EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Same_dwelling_above,
                        SchemaValue = "7"
                        },
                       new PickerObjectItem()
                          {
                          IndexValue = 8,
                          Description = "Another dwelling above",
                          Category = "Roof Construction NoRoofRoom",
                          EnumValue = (int)MyEnums.RoofsEnums.RoofConstructionCode.Another_dwelling_above,
                          SchemaValue = "3"
                           }
                     };
                    // The list keeps declaration order, so the inactive Park Home entry comes
                    // first, at list position 0, ahead of the Strings.PleaseSelect entry.
                    return pickerItems;
                }

            }

            /// <summary>
            /// Categories tie the choices to roof kinds. "Pitched Roof Insulation" holds None,
            /// Rafters and Joists (IndexValue 1 to 3). "Flat Roof Insulation" and "Sloping Roof
            /// Insulation" hold one entry each (4 and 5). "All Roof Insulation" holds the
            /// Strings.PleaseSelect entry and Unknown (0 and 6). "No Roof Insulation" holds Not
            /// Applicable.
            /// </summary>
            public static List<PickerObjectItem> RoofInsulationCodes
            {
                get
                {

                    // SchemaValue again runs apart from IndexValue. None goes from 1 to "5",
                    // Rafters from 2 to "1", Joists from 3 to "2", Flat from 4 to "6", Sloping
                    // from 5 to "7", and Unknown from 6 to "4".
                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                         new PickerObjectItem()
                         {
                            // The Strings.PleaseSelect entry uses EnumValue 0 and sets no
                            // SchemaValue. Not Applicable at the end also sets no SchemaValue, and
                            // it reuses IndexValue 0 under its own Category.
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "All Roof Insulation",
                            EnumValue = 0,
                         },
                         new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "None",
                          Category = "Pitched Roof Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.None,
                          SchemaValue = "5"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "Rafters",
                            Category = "Pitched Roof Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Rafters,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 3,
                            Description = "Joists",
                            Category = "Pitched Roof Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Joists,
                            SchemaValue = "2"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "Flat Roof Insulation",
                            Category = "Flat Roof Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Flat_roof_insulation,
                            SchemaValue = "6"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "Sloping Ceiling Insulation",
                                Category = "Sloping Roof Insulation",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Sloping_ceiling_insulation,
                                SchemaValue = "7"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 6,
                                Description = "Unknown",
                                Category = "All Roof Insulation",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Unknown,
                                SchemaValue = "4"
                            },                        
                                   new PickerObjectItem()
                        {
                            IndexValue = 0,
                            Description = "Not Applicable",
                            Category = "No Roof Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationCode.Not_applicable,
                        },
     };
                    // Every entry in this list keeps the default Active value of true.
                    return pickerItems;
                }
            }

 
        /// <summary>
        /// Two thickness scales share one list. The "Joists &amp; Roof Room" and "Joists" entries
        /// give a fine scale from 12mm to 400mm+, with IndexValue 0 to 13. The "Other" entries
        /// restart at IndexValue 0 with a coarse scale of Unknown, As Built, 50mm, 100mm and
        /// 150mm+. The coarse 50mm, 100mm and 150mm+ entries reuse the same _50mm, _100mm and
        /// _150mm EnumValues as the fine ones. EnumValue alone therefore does not show which scale
        /// an entry came from.
        /// </summary>
        public static List<PickerObjectItem> RoofInsulationThicknessCodes
            {
                get
                {
                    // On the fine scale, SchemaValue repeats the description text: "12mm" gives
                    // "12mm" and "400mm+" gives "400mm+". Unknown uses "NI" and None uses "0".
                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {

                         new PickerObjectItem()
                         {
                            // None is inactive and shares IndexValue 0 with this
                            // Strings.PleaseSelect entry. It falls under the "Roof Insulation
                            // Thickness Joists" Category rather than "Joists & Roof Room", as does
                            // Unknown.
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "Roof Insulation Thickness Joists & Roof Room",
                            EnumValue = 0,
                         },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Roof Insulation Thickness Joists",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode.Unknown,
                            SchemaValue = "NI"
                          }, 
                           new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "None",
                                Active = false ,
                                Category = "Roof Insulation Thickness Joists",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode.None,
                               SchemaValue = "0"
                            }, 
                          new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "12mm",
                            Category = "Roof Insulation Thickness Joists & Roof Room",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._12mm,
                            SchemaValue = "12mm"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "25mm",
                           
                            Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._25mm,
                            SchemaValue = "25mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "50mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                               EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._50mm,
                             SchemaValue = "50mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "75mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._75mm,
                               SchemaValue = "75mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 6,
                                Description = "100mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._100mm,
                               SchemaValue = "100mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 7,
                                Description = "150mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._150mm,
                               SchemaValue = "150mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 8,
                                Description = "200mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._200mm,
                               SchemaValue = "200mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 9,
                                Description = "250mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._250mm,
                            SchemaValue = "250mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 10,
                                Description = "270mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._270mm,
                              SchemaValue = "270mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 11,
                                Description = "300mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._300mm,
                             SchemaValue = "300mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 12,
                                Description = "350mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                             
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._350mm,
                                SchemaValue = "350mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 13,
                                Description = "400mm+",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._400mm,
                                SchemaValue = "400mm+"
                            },
                         new PickerObjectItem()
                         {
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "Roof Insulation Thickness Other",
                            EnumValue = 0,
                         },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Roof Insulation Thickness Other",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode.Unknown,
                          },
                           new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "As Built",
                                Category = "Roof Insulation Thicknes Other",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode.As_Built,
                                SchemaValue = "AB"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "50mm",
                               
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._50mm,
                                
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "100mm",
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._100mm,

                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "150mm+",
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode._150mm,

                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "Not Applicable",
                                Category = "Roof Insulation Thickness None & & Roof Room",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofInsulationThicknessCode.Not_Applicable,
                            },
                       };
                    // Of the coarse-scale entries after the second Strings.PleaseSelect entry,
                    // only As Built sets a SchemaValue ("AB"). Not Applicable closes the list with
                    // IndexValue 0 under its own Category.
                    return pickerItems;
                }
            }
  

        /// <summary>
        /// Unlike the other roof lists, this one has no Strings.PleaseSelect entry, and every entry
        /// shares the single Category "Roof Room Insulation". IndexValue runs from 1 to 5 without
        /// repeats.
        /// </summary>
        public static List<PickerObjectItem> RoofRoomInsulationCodes
        {
            get
            {

                // No Insulation is the only inactive entry. Its EnumValue is
                // RoofRoomInsulationCode.None, although its text reads "No Insulation".
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                 {
                     new PickerObjectItem()
                          {
                            // SchemaValue runs "0", "AB", "1", "2" for IndexValue 1 to 4. All
                            // Elements, at 5, sets none.
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomInsulationCode.Unknown,
                          SchemaValue = "0"
                          },
                     new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "As Built",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomInsulationCode.As_Built,
                            SchemaValue = "AB"
                          },
                     new PickerObjectItem()
                          {
                            IndexValue = 3,
                            Description = "No Insulation",
                           Active = false ,
                          Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomInsulationCode.None,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 4,
                            Description = "Flat Ceiling Only",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomInsulationCode.Flat_Ceiling_Only,
                            SchemaValue = "2"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "All Elements",
                                Category = "Roof Room Insulation",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofRoomInsulationCode.All_Elements,
                            },
     };
                // In this list, list position and IndexValue differ by one. Unknown sits at
                // position 0 with IndexValue 1, and All Elements sits at position 4 with
                // IndexValue 5.
                return pickerItems;
            }
        }

        /// <summary>
        /// Holds a coarse 50mm, 100mm and 150mm scale with Unknown and As Built under "Roof Room
        /// Sloping Thickness". Not Applicable stands alone under "Roof Room Sloping Thickness
        /// None". EnumValues come from RoofsEnums.RoofRoomSlopingThickness, not from
        /// RoofInsulationThicknessCode.
        /// </summary>
        public static List<PickerObjectItem> RoofRoomSlopingThicknessCodes
        {
            get
            {
                // SchemaValue here is a digit that matches IndexValue: 50mm is 3 and "3", 100mm is
                // 4 and "4", 150mm is 5 and "5". RoofInsulationThicknessCodes instead uses
                // millimetre text. Unknown, As Built and Not Applicable set no SchemaValue.
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {

                         new PickerObjectItem()
                         {
                            // The Strings.PleaseSelect entry takes EnumValue 0 and IndexValue 0.
                            // Not Applicable at the end also takes IndexValue 0, under its
                            // separate Category.
                            IndexValue = 0,
                            Description = Strings.PleaseSelect,
                            Category = "Roof Room Sloping Thickness",
                            EnumValue = 0,
                         },
                          new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Roof Room Sloping Thickness",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness.Unknown,

                          }, 
                           new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "As Built" ,
                                Category = "Roof Room Sloping Thickness",
                                EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness.AsBuilt,
                            },
                             new PickerObjectItem()
                         {
                            IndexValue = 3,
                            Description = "50mm",
                            Category = "Roof Room Sloping Thickness",
                            EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness._50mm,
                          SchemaValue = "3"
                         },
                         new PickerObjectItem()
                         {
                            IndexValue = 4,
                            Description = "100mm", 
                            Category = "Roof Room Sloping Thickness",
                             EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness._100mm,
                          SchemaValue = "4"
                         },

                         new PickerObjectItem()
                         {
                            IndexValue = 5,
                            Description = "150mm",
                          Category = "Roof Room Sloping Thickness",
                             EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness._150mm,
                          SchemaValue = "5"
                         },
                         new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "Not Applicable",
                                Category = "Roof Room Sloping Thickness None",
                             EnumValue = (int)MyEnums.RoofsEnums.RoofRoomSlopingThickness.Not_Applicable,
                            }, 
                       };
                // Every entry here keeps the default Active value of true.
                return pickerItems;
            }
        }

    }
}
