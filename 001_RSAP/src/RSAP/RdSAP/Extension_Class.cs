/*
 * One building part of a survey: the main building at index 0, then each extension, with
 * its storeys, walls, roof, floor and room in roof.
 */
using System;
using System.Collections.ObjectModel;

namespace RSAP.RdSAP
{
    public class Extension_Class : ModelBase
    {
        bool _altPresent;
        public bool AltPresent { get => _altPresent; set => Set(ref _altPresent, value); }
        int _altShelteredWall;
        public int AltShelteredWall { get => _altShelteredWall; set => Set(ref _altShelteredWall, value); }
        double _altWallArea;
        public double AltWallArea { get => _altWallArea; set => Set(ref _altWallArea, value); }
        int _altWallConstruction;
        public int AltWallConstruction { get => _altWallConstruction; set => Set(ref _altWallConstruction, value); }
        int _altWallDryLined;
        public int AltWallDryLined { get => _altWallDryLined; set => Set(ref _altWallDryLined, value); }
        int _altWallInsulationThickness;
        public int AltWallInsulationThickness { get => _altWallInsulationThickness; set => Set(ref _altWallInsulationThickness, value); }
        int _altWallInsulationType;
        public int AltWallInsulationType { get => _altWallInsulationType; set => Set(ref _altWallInsulationType, value); }
        double _altWallThickness;
        public double AltWallThickness { get => _altWallThickness; set => Set(ref _altWallThickness, value); }
        bool _altWallThicknessMeasured;
        public bool AltWallThicknessMeasured { get => _altWallThicknessMeasured; set => Set(ref _altWallThicknessMeasured, value); }
        double _altWallUValue;
        public double AltWallUValue { get => _altWallUValue; set => Set(ref _altWallUValue, value); }
        bool _altWallUValueKnown;
        public bool AltWallUValueKnown { get => _altWallUValueKnown; set => Set(ref _altWallUValueKnown, value); }
        bool _dryLining;
        public bool DryLining { get => _dryLining; set => Set(ref _dryLining, value); }
        int _flatRoofInsulationThickness;
        public int FlatRoofInsulationThickness { get => _flatRoofInsulationThickness; set => Set(ref _flatRoofInsulationThickness, value); }
        int _floorConstruction;
        public int FloorConstruction { get => _floorConstruction; set => Set(ref _floorConstruction, value); }
        int _floorInsulation;
        public int FloorInsulation { get => _floorInsulation; set => Set(ref _floorInsulation, value); }
        int _floorInsulationThickness;
        public int FloorInsulationThickness { get => _floorInsulationThickness; set => Set(ref _floorInsulationThickness, value); }
        double _floorUValue;
        public double FloorUValue { get => _floorUValue; set => Set(ref _floorUValue, value); }
        bool _floorUValueKnown;
        public bool FloorUValueKnown { get => _floorUValueKnown; set => Set(ref _floorUValueKnown, value); }
        string _identifier;
        public string Identifier { get => _identifier; set => Set(ref _identifier, value); }
        int _lowestFloor;
        public int LowestFloor { get => _lowestFloor; set => Set(ref _lowestFloor, value); }
        int _partyWallConstruction;
        public int PartyWallConstruction { get => _partyWallConstruction; set => Set(ref _partyWallConstruction, value); }
        int _propAge;
        public int PropAge { get => _propAge; set => Set(ref _propAge, value); }
        int _rafterInsulationThickness;
        public int RafterInsulationThickness { get => _rafterInsulationThickness; set => Set(ref _rafterInsulationThickness, value); }
        int _roofAge;
        public int RoofAge { get => _roofAge; set => Set(ref _roofAge, value); }
        int _roofConstruction;
        public int RoofConstruction { get => _roofConstruction; set => Set(ref _roofConstruction, value); }
        int _roofInsulation;
        public int RoofInsulation { get => _roofInsulation; set => Set(ref _roofInsulation, value); }
        int _roofInsulationThickness;
        public int RoofInsulationThickness { get => _roofInsulationThickness; set => Set(ref _roofInsulationThickness, value); }
        bool _roofRoom;
        public bool RoofRoom { get => _roofRoom; set => Set(ref _roofRoom, value); }
        double _roofRoomFloor_Area;
        public double RoofRoomFloor_Area { get => _roofRoomFloor_Area; set => Set(ref _roofRoomFloor_Area, value); }
        bool _roofRoom_Edit;
        public bool RoofRoom_Edit { get => _roofRoom_Edit; set => Set(ref _roofRoom_Edit, value); }
        ObservableCollection<Extension_Class.Roof_Area> _roofRoom_FlatCeiling;
        public ObservableCollection<Extension_Class.Roof_Area> RoofRoom_FlatCeiling { get => _roofRoom_FlatCeiling; set => Set(ref _roofRoom_FlatCeiling, value); }
        ObservableCollection<Extension_Class.Roof_Area> _roofRoom_GableWall;
        public ObservableCollection<Extension_Class.Roof_Area> RoofRoom_GableWall { get => _roofRoom_GableWall; set => Set(ref _roofRoom_GableWall, value); }
        int _roofRoom_Insulation;
        public int RoofRoom_Insulation { get => _roofRoom_Insulation; set => Set(ref _roofRoom_Insulation, value); }
        ObservableCollection<Extension_Class.Roof_Area> _roofRoom_Slope;
        public ObservableCollection<Extension_Class.Roof_Area> RoofRoom_Slope { get => _roofRoom_Slope; set => Set(ref _roofRoom_Slope, value); }
        ObservableCollection<Extension_Class.Roof_Area> _roofRoom_StudWall;
        public ObservableCollection<Extension_Class.Roof_Area> RoofRoom_StudWall { get => _roofRoom_StudWall; set => Set(ref _roofRoom_StudWall, value); }
        int _roofRoom_Tickness;
        public int RoofRoom_Tickness { get => _roofRoom_Tickness; set => Set(ref _roofRoom_Tickness, value); }
        double _roofUValue;
        public double RoofUValue { get => _roofUValue; set => Set(ref _roofUValue, value); }
        bool _roofUValueKnown;
        public bool RoofUValueKnown { get => _roofUValueKnown; set => Set(ref _roofUValueKnown, value); }
        bool _roomRoofConnected;
        public bool RoomRoofConnected { get => _roomRoofConnected; set => Set(ref _roomRoofConnected, value); }
        int _roomRoofInsulationAtSlope;
        public int RoomRoofInsulationAtSlope { get => _roomRoofInsulationAtSlope; set => Set(ref _roomRoofInsulationAtSlope, value); }
        ObservableCollection<Extension_Class.Storey_Details> _storey;
        public ObservableCollection<Extension_Class.Storey_Details> Storey { get => _storey; set => Set(ref _storey, value); }
        int _storeys;
        public int Storeys { get => _storeys; set => Set(ref _storeys, value); }
        int _wallConstruction;
        public int WallConstruction { get => _wallConstruction; set => Set(ref _wallConstruction, value); }
        int _wallInsulation;
        public int WallInsulation { get => _wallInsulation; set => Set(ref _wallInsulation, value); }
        int _wallInsulationThickness;
        public int WallInsulationThickness { get => _wallInsulationThickness; set => Set(ref _wallInsulationThickness, value); }
        double _wallThickness;
        public double WallThickness { get => _wallThickness; set => Set(ref _wallThickness, value); }
        bool _wallThicknessMeasured;
        public bool WallThicknessMeasured { get => _wallThicknessMeasured; set => Set(ref _wallThicknessMeasured, value); }
        double _wallUValue;
        public double WallUValue { get => _wallUValue; set => Set(ref _wallUValue, value); }
        bool _wallUValueKnown;
        public bool WallUValueKnown { get => _wallUValueKnown; set => Set(ref _wallUValueKnown, value); }

        public class Roof_Area : ModelBase
        {
            double _area;
            public double Area { get => _area; set => Set(ref _area, value); }
            double _u_Value;
            public double U_Value { get => _u_Value; set => Set(ref _u_Value, value); }
        }

        public class Storey_Details : ModelBase
        {
            double _area;
            public double Area { get => _area; set => Set(ref _area, value); }
            double _height;
            public double Height { get => _height; set => Set(ref _height, value); }
            string _name;
            public string Name { get => _name; set => Set(ref _name, value); }
            double _partyWall;
            public double PartyWall { get => _partyWall; set => Set(ref _partyWall, value); }
            double _perimeter;
            public double Perimeter { get => _perimeter; set => Set(ref _perimeter, value); }
        }
    }
}
