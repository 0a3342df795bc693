using static RSAP.MyEnums.StandardEnums;
using System.Collections.Generic;
using static RSAP.Pickers.PickerController;


namespace RSAP.Pickers
{
    public class RoofsPickers
    {
            public static List<PickerObjectItem> RoofConstructionCodes
            {
                get
                {
                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                     new PickerObjectItem()
                        {
                        IndexValue = 0,
                        Description = "Park Home Roof",
                        Active = false,
                        Category = "Roof Construction ParkHome",
                        EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.ParkHome,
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
                         EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.None,
                         SchemaValue = "0"
                         },
                     new PickerObjectItem()
                         {
                         IndexValue = 2,
                         Description = "Pitched (slates or tiles), access to loft",
                        Category = "Roof Construction",
                         EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.PitchedTiledWithAccess,
                         SchemaValue = "4"
                         },
                      new PickerObjectItem()
                        {
                        IndexValue = 3,
                        Description = "Pitched (slates or tiles), no access to loft",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.PitchedTiledWithNoAccess,
                        SchemaValue = "5"
                        },
                      new PickerObjectItem()
                         {
                         IndexValue = 4,
                         Description = "Pitched (thatch)",
                         Category = "Roof Construction",
                         EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.PitchedThatched,
                         SchemaValue = "6"
                         },
                      new PickerObjectItem()
                        {
                        IndexValue = 5,
                        Description = "Flat",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.Flat,
                        SchemaValue = "1"
                        },
                      new PickerObjectItem()
                        {
                        IndexValue = 6,
                        Description = "Pitched Roof, Sloping Ceiling",
                        Category = "Roof Construction",
                        EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.PitchedSlopingCeiling,
                        SchemaValue = "8"
                        },
                      new PickerObjectItem()
                        {
                        IndexValue = 7,
                        Description = "Same dwelling above",
                       Category = "Roof Construction NoRoofRoom",
                        EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.SameDwellingAbove,
                        SchemaValue = "7"
                        },
                       new PickerObjectItem()
                          {
                          IndexValue = 8,
                          Description = "Another dwelling above",
                          Category = "Roof Construction NoRoofRoom",
                          EnumValue = (int)MyEnums.RoofEnums.RoofConstructionTypes.AnotherDwellingAbove,
                          SchemaValue = "3"
                           }
                     };
                    return pickerItems;
                }

            }

            public static List<PickerObjectItem> RoofInsulationCodes
            {
                get
                {

                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {
                         new PickerObjectItem()
                         {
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
                            EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.NoInsulation,
                          SchemaValue = "5"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "Rafters",
                            Category = "Pitched Roof Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.Rafters,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 3,
                            Description = "Joists",
                            Category = "Pitched Roof Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.Joists,
                            SchemaValue = "2"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "Flat Roof Insulation",
                            Category = "Flat Roof Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.FlatRoofThickness,
                            SchemaValue = "6"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "Sloping Ceiling Insulation",
                                Category = "Sloping Roof Insulation",
                                EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.SlopingCeilings,
                                SchemaValue = "7"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 6,
                                Description = "Unknown",
                                Category = "All Roof Insulation",
                                EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.Unknown,
                                SchemaValue = "4"
                            },                        
                                   new PickerObjectItem()
                        {
                            IndexValue = 0,
                            Description = "Not Applicable",
                            Category = "No Roof Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofLocationTypes.NoRoof,
                        },
     };
                    return pickerItems;
                }
            }

 
        public static List<PickerObjectItem> RoofInsulationThicknessCodes
            {
                get
                {
                    List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {

                         new PickerObjectItem()
                         {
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
                            EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Unknown,
                            SchemaValue = "NI"
                          }, 
                           new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "None",
                                Active = false ,
                                Category = "Roof Insulation Thickness Joists",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.None,
                               SchemaValue = "0"
                            }, 
                          new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "12mm",
                            Category = "Roof Insulation Thickness Joists & Roof Room",
                            EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm12,
                            SchemaValue = "12mm"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "25mm",
                           
                            Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm25,
                            SchemaValue = "25mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "50mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                               EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm50,
                             SchemaValue = "50mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "75mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm75,
                               SchemaValue = "75mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 6,
                                Description = "100mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm100,
                               SchemaValue = "100mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 7,
                                Description = "150mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm150,
                               SchemaValue = "150mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 8,
                                Description = "200mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm200,
                               SchemaValue = "200mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 9,
                                Description = "250mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm250,
                            SchemaValue = "250mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 10,
                                Description = "270mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm270,
                              SchemaValue = "270mm"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 11,
                                Description = "300mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm300,
                             SchemaValue = "300mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 12,
                                Description = "350mm",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                             
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm350,
                                SchemaValue = "350mm"
                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 13,
                                Description = "400mm+",
                                Category = "Roof Insulation Thickness Joists & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm400,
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
                            EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Unknown,
                          },
                           new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "As Built",
                                Category = "Roof Insulation Thicknes Other",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.AsBuilt,
                                SchemaValue = "AB"
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 3,
                                Description = "50mm",
                               
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm50,
                                
                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 4,
                                Description = "100mm",
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm100,

                            },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "150mm+",
                                Category = "Roof Insulation Thickness Other",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.Mm150,

                            },
                             new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "Not Applicable",
                                Category = "Roof Insulation Thickness None & & Roof Room",
                                EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.NotApplicable,
                            },
                       };
                    return pickerItems;
                }
            }
  

        public static List<PickerObjectItem> RoofRoomInsulationCodes
        {
            get
            {

                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                 {
                     new PickerObjectItem()
                          {
                            IndexValue = 1,
                            Description = "Unknown",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomLocationTypes.Unknown,
                          SchemaValue = "0"
                          },
                     new PickerObjectItem()
                          {
                            IndexValue = 2,
                            Description = "As Built",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomLocationTypes.AsBuilt,
                            SchemaValue = "AB"
                          },
                     new PickerObjectItem()
                          {
                            IndexValue = 3,
                            Description = "No Insulation",
                           Active = false ,
                          Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomLocationTypes.NoInsulation,
                            SchemaValue = "1"
                          },
                          new PickerObjectItem()
                          {
                            IndexValue = 4,
                            Description = "Flat Ceiling Only",
                            Category = "Roof Room Insulation",
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomLocationTypes.FlatCeilingOnly,
                            SchemaValue = "2"
                          },
                            new PickerObjectItem()
                            {
                                IndexValue = 5,
                                Description = "All Elements",
                                Category = "Roof Room Insulation",
                                EnumValue = (int)MyEnums.RoofEnums.RoofRoomLocationTypes.AllElements,
                            },
     };
                return pickerItems;
            }
        }

        public static List<PickerObjectItem> RoofRoomSlopingThicknessCodes
        {
            get
            {
                List<PickerObjectItem> pickerItems = new List<PickerObjectItem>
                     {

                         new PickerObjectItem()
                         {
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
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomSlopingThicknessTypes.Unknown,

                          }, 
                           new PickerObjectItem()
                            {
                                IndexValue = 2,
                                Description = "As Built" ,
                                Category = "Roof Room Sloping Thickness",
                                EnumValue = (int)MyEnums.RoofEnums.RoofRoomSlopingThicknessTypes.AsBuilt,
                            },
                             new PickerObjectItem()
                         {
                            IndexValue = 3,
                            Description = "50mm",
                            Category = "Roof Room Sloping Thickness",
                            EnumValue = (int)MyEnums.RoofEnums.RoofRoomSlopingThicknessTypes.Mm50,
                          SchemaValue = "3"
                         },
                         new PickerObjectItem()
                         {
                            IndexValue = 4,
                            Description = "100mm", 
                            Category = "Roof Room Sloping Thickness",
                             EnumValue = (int)MyEnums.RoofEnums.RoofRoomSlopingThicknessTypes.Mm100,
                          SchemaValue = "4"
                         },

                         new PickerObjectItem()
                         {
                            IndexValue = 5,
                            Description = "150mm",
                          Category = "Roof Room Sloping Thickness",
                             EnumValue = (int)MyEnums.RoofEnums.RoofRoomSlopingThicknessTypes.Mm150,
                          SchemaValue = "5"
                         },
                         new PickerObjectItem()
                            {
                                IndexValue = 0,
                                Description = "Not Applicable",
                                Category = "Roof Room Sloping Thickness None",
                             EnumValue = (int)MyEnums.RoofEnums.InsulationThicknessTypes.NotApplicable,
                            }, 
                       };
                return pickerItems;
            }
        }

    }
}
