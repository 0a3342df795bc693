/*
 * Defines the data model for a project of dwellings (site details, building fabric, openings,
 * services and stored results) as plain property classes that XmlSerializer can read and write
 * under the "Dwelling" XML namespace. Project holds full Dwelling objects and also Blocks, and a
 * Block refers to its dwellings only through Block_Dwellings records of ID, Name and Reference.
 * Every class has a Copy method that builds a new instance and copies members downward. It calls
 * Copy on nested objects and on each element of arrays and lists, so a cloned Project or Dwelling
 * gets its own element objects rather than references to the source's. Copy tests arrays and lists
 * for null, but it dereferences single nested objects without a check, so those must be set before
 * cloning.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    /// <summary>
    /// Root record for one dwelling. The XmlType namespace places it and every class below in the
    /// "Dwelling" XML namespace when serialized, and the parameterless constructor is what
    /// XmlSerializer calls when it builds an instance.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Dwelling
    {
        /// <summary>
        /// Creates each nested object and the Dims, Doors, Windows and RoofLights lists, so a new
        /// Dwelling can be cloned and appended to straight away. The fabric arrays (Floors, Walls,
        /// Roofs and their party and internal counterparts) and Lodgement are not created here and
        /// stay null until assigned, so code that reads them must allow for null.
        /// </summary>
        public Dwelling()
        {
            this.Address = new Address();
            this.TMP = new TMP();
            this.Dims = new List<Dimensions>();
            this.Thermal = new Thermal();
            this.Doors = new List<Door>();
            this.Windows = new List<Window>();
            this.RoofLights = new List<RoofLight>();
            this.Ventilation = new Ventilation();
            this.MainHeating = new MainHeating();
            // MainHeating2 gets its own MainHeating instance rather than sharing MainHeating's, so
            // editing one leaves the other unchanged.
            this.MainHeating2 = new MainHeating();
            this.SecHeating = new SecHeating();
            this.Water = new Water();
            this.Renewable = new ReNewable();
            this.OverHeating = new OverHeating();
            this.Validation = new Validation();
            this.Cooling = new CoolingSystem();
        }
        #region Site and transaction
        /// <summary>
        /// XmlElement with no arguments uses the property name as the element name, and the same
        /// holds for every element below.
        /// </summary>
        [XmlElement()]
        public string Name { get; set; }
        [XmlElement()]
        public int ID { get; set; }
        [XmlElement()]
        public string Reference { get; set; }
        [XmlElement()]
        public string SAPOnly { get; set; }
        [XmlElement()]
        public string Overheat { get; set; }
        [XmlElement()]
        public string Status { get; set; }
        /// <summary>
        /// When never assigned, a DateTime holds DateTime.MinValue rather than null, and Copy
        /// carries that value across.
        /// </summary>
        [XmlElement()]
        public System.DateTime DateAssessment { get; set; }
        [XmlElement()]
        public System.DateTime DateCertificate { get; set; }
        [XmlElement()]
        public string Transaction { get; set; }
        [XmlElement()]
        public string RPD { get; set; }
        /// <summary>
        /// Nested object created by the constructor and cloned by Copy through TMP.Copy.
        /// </summary>
        [XmlElement()]
        public TMP TMP { get; set; }
        /// <summary>
        /// Replaced by a separate Address instance in each clone, so editing the clone's address
        /// leaves the source untouched.
        /// </summary>
        [XmlElement()]
        public Address Address { get; set; }
        [XmlElement()]
        public string UPRN { get; set; }
        #endregion
        #region Property information
        [XmlElement()]
        public string PropertyType { get; set; }
        [XmlElement()]
        public string BuildForm { get; set; }
        [XmlElement()]
        public string FlatType { get; set; }
        [XmlElement()]
        public int YearBuilt { get; set; }
        [XmlElement()]
        public string Location { get; set; }
        [XmlElement()]
        public int ShelteredSides { get; set; }
        [XmlElement()]
        public string Terrain { get; set; }
        [XmlElement()]
        public string Orientation { get; set; }
        [XmlElement()]
        public string AirCon { get; set; }
        [XmlElement()]
        public string Conservatory { get; set; }
        [XmlElement()]
        public double LowEnergyLight { get; set; }
        [XmlElement()]
        public int LELOutlets { get; set; }
        [XmlElement()]
        public int LELLights { get; set; }
        [XmlElement()]
        public string EPCLanguage { get; set; }
        [XmlElement()]
        public string SmokeArea { get; set; }
        [XmlElement()]
        public string Overshading { get; set; }
        [XmlElement()]
        public bool LessThan125Litre { get; set; }
        #endregion
        #region 1A Dimensions and Thermal Bridging
        //Storeys in the dwelling
        [XmlElement()]
        public int Storeys { get; set; }
        //Storeys being assessed.  Differs from 'Storeys' if block will have dwellings with different storeys at the same position    
        [XmlElement()]
        public int MaxStoreys { get; set; }
        //False for a flat that has a flat above it, 	True for a detached, semi detached or terraced house, or flat with no flat above.  For GMEV only.
        [XmlElement()]
        public bool TrueRoof { get; set; }
        //Living area of the dwelling.  If LivingFraction not specified then will equal the ground floor area		
        [XmlElement()]
        public double LivingArea { get; set; }
        //Living area as a fraction of the total floor area.  If LivingFration not specified then will equal 1
        [XmlElement()]
        public double LivingFraction { get; set; }
        //Heating Schedules: 'good' method, Living fraction is specified for heating.
        [XmlElement()]
        public bool LivingFractionSpecified { get; set; }
        //Array of the dimensions for this property
        [XmlArray()]
        public List<Dimensions> Dims { get; set; }
        //The number of floors
        [XmlElement()]
        public int NoofFloors { get; set; }
        //Areas are Gross areas, so no roof windows or curtains on windows.
        //Needed as the formulae are different from the net area calculations.
        [XmlElement()]
        public bool GrossAreas { get; set; }
        #endregion
        #region 1B Building fabric
        /// <summary>
        /// Holds the thermal bridging settings, which are either manual entries or stored reference
        /// values. The arrays declared after it in this region are left null by the constructor,
        /// and their NoofX counts are plain fields that nothing here keeps equal to the array
        /// lengths.
        /// </summary>
        [XmlElement()]
        public Thermal Thermal { get; set; }
        //Floors
        [XmlArray()]
        public Opaques[] Floors { get; set; }
        //Number of Party Floors
        [XmlElement()]
        public int NoofPFloors { get; set; }
        //Party floors
        [XmlArray()]
        public PartyElements[] PFloors { get; set; }
        //Number of Internal Floors
        [XmlElement()]
        public int NoofIFloors { get; set; }
        //Internal floors
        [XmlArray()]
        public PartyElements[] IFloors { get; set; }

        //Walls
        //Number of Walls
        [XmlElement()]
        public int NoofWalls { get; set; }
        //Walls
        [XmlArray()]
        public Opaques[] Walls { get; set; }
        //Number of Party walls
        [XmlElement()]
        public int NoofPWalls { get; set; }
        //Party elements
        [XmlArray()]
        public PartyWall[] PWalls { get; set; }
        //Number of Internal walls
        [XmlElement()]
        public int NoofIWalls { get; set; }
        //Internal walls
        [XmlArray()]
        public PartyElements[] IWalls { get; set; }

        //Roofs
        //Number of Roofs
        [XmlElement()]
        public int NoofRoofs { get; set; }
        //Roofs
        [XmlArray()]
        public Opaques[] Roofs { get; set; }
        //Number of Party ceilings
        [XmlElement()]
        public int NoofPCeilings { get; set; }
        //Party ceiling
        [XmlArray()]
        public PartyElements[] PCeilings { get; set; }
        //Number of internal ceilings
        [XmlElement()]
        public int NoofICeilings { get; set; }
        //Internal ceiling
        [XmlArray()]
        public PartyElements[] ICeilings { get; set; }


        //Doors
        [XmlElement()]
        public int NoofDoors { get; set; }
        /// <summary>
        /// NoofDoors is stored separately from Doors.Count, and nothing in this class keeps the two
        /// in step. Copy appends door copies into the list the new instance's constructor made, so
        /// a null source list becomes an empty list in the clone.
        /// </summary>
        [XmlArray()]
        public List<Door> Doors { get; set; }

        //Windows
        [XmlElement()]
        public int NoofWindows { get; set; }
        /// <summary>
        /// Copy replaces this list outright with List.ConvertAll, so a null Windows gives a null
        /// list in the clone rather than the empty one the constructor made.
        /// </summary>
        [XmlArray()]
        public List<Window> Windows { get; set; }

        //Roof Lights
        [XmlElement()]
        public int NoofRoofLights { get; set; }
        /// <summary>
        /// Treated like Doors by Copy: the copies are appended to the constructor's list, so null
        /// becomes empty.
        /// </summary>
        [XmlArray()]
        public List<RoofLight> RoofLights { get; set; }
        #endregion
        #region 2 Ventilation
        /// <summary>
        /// Ventilation and Cooling are both created by the constructor and cloned by Copy through
        /// their own Copy methods.
        /// </summary>
        [XmlElement()]
        public Ventilation Ventilation { get; set; }
        [XmlElement()]
        public CoolingSystem Cooling { get; set; }
        #endregion
        #region 3 Space and water heating
        /// <summary>
        /// Primary heating system. It is always present because the constructor creates it.
        /// </summary>
        [XmlElement()]
        public MainHeating MainHeating { get; set; }
        /// <summary>
        /// Second heating system. The constructor always creates it and Copy always clones it,
        /// whether or not IncludeMainHeating2 is set.
        /// </summary>
        [XmlElement()]
        public MainHeating MainHeating2 { get; set; }
        /// <summary>
        /// Stored and copied as a plain flag. Nothing in this class removes or empties MainHeating2
        /// when the flag is false.
        /// </summary>
        [XmlElement()]
        public bool IncludeMainHeating2 { get; set; }

        /// <summary>
        /// Stored and copied unchanged. Nothing here checks its range against the two flags that
        /// follow.
        /// </summary>
        [XmlElement()]
        public double HeatFractionSec { get; set; }
        [XmlElement()]
        public bool Include_SecMain_Heat_Separat_Part { get; set; }
        [XmlElement()]
        public bool Include_SecMain_Heat_Whole { get; set; }

        /// <summary>
        /// Created by the constructor and cloned by Copy through SecHeating.Copy.
        /// </summary>
        [XmlElement()]
        public SecHeating SecHeating { get; set; }
        /// <summary>
        /// Created by the constructor and cloned by Copy through Water.Copy.
        /// </summary>
        [XmlElement()]
        public Water Water { get; set; }
        #endregion
        #region Renewables and renewable heating
        /// <summary>
        /// Created by the constructor and cloned by Copy through ReNewable.Copy.
        /// </summary>
        [XmlElement()]
        public ReNewable Renewable { get; set; }
        #endregion
        #region Overheating
        /// <summary>
        /// Created by the constructor and cloned by Copy through OverHeating.Copy.
        /// </summary>
        [XmlElement()]
        public OverHeating OverHeating { get; set; }
        #endregion
        #region Validation
        /// <summary>
        /// Created by the constructor and cloned by Copy through Validation.Copy.
        /// </summary>
        [XmlElement()]
        public Validation Validation { get; set; }
        #endregion
        #region Space/Water heat demands for each month
        /// <summary>
        /// Array of stored monthly records. The constructor leaves it null, and Copy clones it
        /// element by element only when it is set.
        /// </summary>
        [XmlArray()]
        public Lodgement[] Lodgement { get; set; }

        #endregion
        /// <summary>
        /// Plain counter. Copy carries it over, so a clone starts with the source's count.
        /// </summary>
        [XmlElement()]
        public int LodgementAttempts { get; set; }
        #region RER and teri for heat pump, not the building
        /// <summary>
        /// Flag copied unchanged. Nothing in this class reads it.
        /// </summary>
        [XmlElement()]
        public bool WaterOnlyHeatPump { get; set; }
        #endregion
        /// <summary>
        /// Builds an independent clone: value and string fields are assigned directly, nested
        /// objects through their own Copy, and arrays and lists element by element. Single nested
        /// objects such as TMP, Address, Thermal, Ventilation and the heating objects are copied
        /// without a null check, so they must be set. The arrays and lists are checked, and a null
        /// array stays null. A null Dims, Doors or RoofLights list becomes an empty list, and a
        /// null Windows list stays null.
        /// </summary>
        public Dwelling Copy()
        {
            // Running the constructor gives the clone fresh nested objects and empty lists before
            // any field is assigned. The nested objects are then replaced by copies, and the lists
            // receive appended copies.
            Dwelling dwell = new Dwelling();
            dwell.Name = this.Name;
            dwell.ID = this.ID;
            dwell.Reference = this.Reference;
            dwell.SAPOnly = this.SAPOnly;
            dwell.Overheat = this.Overheat;
            dwell.Status = this.Status;
            dwell.DateAssessment = this.DateAssessment;
            dwell.DateCertificate = this.DateCertificate;
            dwell.Transaction = this.Transaction;
            dwell.RPD = this.RPD;
            // No null check here or on the other nested objects below, so each one must be set
            // before Copy is called.
            dwell.TMP = this.TMP.Copy();
            dwell.Address = this.Address.Copy();
            dwell.UPRN = this.UPRN;
            dwell.PropertyType = this.PropertyType;
            dwell.BuildForm = this.BuildForm;
            dwell.FlatType = this.FlatType;
            dwell.YearBuilt = this.YearBuilt;
            dwell.Location = this.Location;
            dwell.ShelteredSides = this.ShelteredSides;
            dwell.Terrain = this.Terrain;
            dwell.Orientation = this.Orientation;
            dwell.AirCon = this.AirCon;
            dwell.Conservatory = this.Conservatory;
            dwell.LowEnergyLight = this.LowEnergyLight;
            dwell.LELOutlets = this.LELOutlets;
            dwell.LELLights = this.LELLights;
            dwell.EPCLanguage = this.EPCLanguage;
            dwell.SmokeArea = this.SmokeArea;
            dwell.Overshading = this.Overshading;
            dwell.LessThan125Litre = this.LessThan125Litre;
            dwell.Storeys = this.Storeys;
            dwell.MaxStoreys = this.MaxStoreys;
            dwell.TrueRoof = this.TrueRoof;
            dwell.LivingArea = this.LivingArea;
            dwell.LivingFraction = this.LivingFraction;
            dwell.LivingFractionSpecified = this.LivingFractionSpecified;
            dwell.NoofFloors = this.NoofFloors;
            dwell.GrossAreas = this.GrossAreas;
            dwell.Thermal = this.Thermal.Copy();
            dwell.NoofPFloors = this.NoofPFloors;
            dwell.NoofIFloors = this.NoofIFloors;
            dwell.NoofWalls = this.NoofWalls;
            dwell.NoofPWalls = this.NoofPWalls;
            // Array.ConvertAll gives a new array of the same length holding PartyWall.Copy
            // results, matching the explicit loops used for the other arrays. A null source leaves
            // the clone's PWalls null.
            dwell.PWalls = this.PWalls == null ? null : Array.ConvertAll(this.PWalls, p => p.Copy());
            dwell.NoofIWalls = this.NoofIWalls;
            dwell.NoofRoofs = this.NoofRoofs;
            dwell.NoofPCeilings = this.NoofPCeilings;
            dwell.NoofICeilings = this.NoofICeilings;
            dwell.NoofDoors = this.NoofDoors;
            dwell.NoofWindows = this.NoofWindows;
            // ConvertAll produces a new list, replacing the one the constructor created. Each
            // element is cloned through Window.Copy, so editing a window in the clone leaves the
            // source unchanged.
            dwell.Windows = this.Windows == null ? null : this.Windows.ConvertAll(w => w.Copy());
            dwell.NoofRoofLights = this.NoofRoofLights;
            dwell.Ventilation = this.Ventilation.Copy();
            dwell.Cooling = this.Cooling.Copy();
            dwell.MainHeating = this.MainHeating.Copy();
            dwell.MainHeating2 = this.MainHeating2.Copy();
            dwell.IncludeMainHeating2 = this.IncludeMainHeating2;
            dwell.HeatFractionSec = this.HeatFractionSec;
            dwell.Include_SecMain_Heat_Separat_Part = this.Include_SecMain_Heat_Separat_Part;
            dwell.Include_SecMain_Heat_Whole = this.Include_SecMain_Heat_Whole;
            dwell.SecHeating = this.SecHeating.Copy();
            dwell.Water = this.Water.Copy();
            dwell.Renewable = this.Renewable.Copy();
            dwell.OverHeating = this.OverHeating.Copy();
            dwell.Validation = this.Validation.Copy();
            dwell.LodgementAttempts = this.LodgementAttempts;
            dwell.WaterOnlyHeatPump = this.WaterOnlyHeatPump;

            // Dims are appended to the clone's existing empty list rather than assigned. If the
            // source list is null, the clone keeps an empty list, not null.
            if (this.Dims != null)
            {
                // The bound i <= Count - 1 works like i < Count. For an empty list Count - 1 is
                // -1, so the body never runs.
                for (int i = 0; i <= this.Dims.Count - 1; i++)
                {
                    // Dimensions.Copy also clones that entry's nested Dims object, so each entry
                    // must have its Dims set.
                    dwell.Dims.Add(this.Dims[i].Copy());
                }
            }

            //Floors
            if (this.Floors != null)
            {
                // The new array has the source's length, and each element is written at the same
                // index, so positions line up with the source. An empty source array gives an
                // empty array, not null.
                dwell.Floors = new Opaques[this.Floors.Length];
                for (int i = 0; i <= this.Floors.Length - 1; i++)
                {
                    dwell.Floors[i] = this.Floors[i].Copy();
                }
            }
            // Party and internal floors use PartyElements.Copy. A null array is skipped, so the
            // clone's array also stays null.
            if (this.PFloors != null)
            {
                dwell.PFloors = new PartyElements[this.PFloors.Length];
                for (int i = 0; i <= this.PFloors.Length - 1; i++)
                {
                    dwell.PFloors[i] = this.PFloors[i].Copy();
                }
            }
            if (this.IFloors != null)
            {
                dwell.IFloors = new PartyElements[this.IFloors.Length];
                for (int i = 0; i <= this.IFloors.Length - 1; i++)
                {
                    dwell.IFloors[i] = this.IFloors[i].Copy();
                }
            }
            //Walls
            if (this.Walls != null)
            {
                // Each wall is an Opaques whose Copy also clones its nested Dims.
                dwell.Walls = new Opaques[this.Walls.Length];
                for (int i = 0; i <= this.Walls.Length - 1; i++)
                {
                    dwell.Walls[i] = this.Walls[i].Copy();
                }
            }
            if (this.IWalls != null)
            {
                dwell.IWalls = new PartyElements[this.IWalls.Length];
                for (int i = 0; i <= this.IWalls.Length - 1; i++)
                {
                    dwell.IWalls[i] = this.IWalls[i].Copy();
                }
            }

            // Roofs are copied like Floors and Walls. The party and internal ceiling arrays below
            // follow the same pattern.
            if (this.Roofs != null)
            {
                dwell.Roofs = new Opaques[this.Roofs.Length];
                for (int i = 0; i <= this.Roofs.Length - 1; i++)
                {
                    dwell.Roofs[i] = this.Roofs[i].Copy();
                }
            }
            if (this.PCeilings != null)
            {
                dwell.PCeilings = new PartyElements[this.PCeilings.Length];
                for (int i = 0; i <= this.PCeilings.Length - 1; i++)
                {
                    dwell.PCeilings[i] = this.PCeilings[i].Copy();
                }
            }
            if (this.ICeilings != null)
            {
                dwell.ICeilings = new PartyElements[this.ICeilings.Length];
                for (int i = 0; i <= this.ICeilings.Length - 1; i++)
                {
                    dwell.ICeilings[i] = this.ICeilings[i].Copy();
                }
            }
            //Doors
            if (this.Doors != null)
            {
                for (int i = 0; i <= this.Doors.Count - 1; i++)
                {
                    dwell.Doors.Add(this.Doors[i].Copy());
                }
            }

            if (this.RoofLights != null)
            {
                for (int i = 0; i <= this.RoofLights.Count - 1; i++)
                {
                    dwell.RoofLights.Add(this.RoofLights[i].Copy());
                }
            }
            // Lodgement copies are written at matching indices. A null source leaves the clone's
            // Lodgement null, because the constructor never creates it.
            if (this.Lodgement != null)
            {
                dwell.Lodgement = new Lodgement[this.Lodgement.Length];
                for (int i = 0; i <= this.Lodgement.Length - 1; i++)
                {
                    dwell.Lodgement[i] = this.Lodgement[i].Copy();
                }
            }
            return dwell;
        }
    }
    /// <summary>
    /// A group of dwellings, kept as lightweight references rather than full Dwelling objects. The
    /// TFA, average and Compliance values are stored as given and are not computed in this class.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Block
    {
        /// <summary>
        /// Leaves Dwellings null.
        /// </summary>
        public Block()
        {
        }
        public string Name { get; set; }

        // Array of dwellings id/name objects
        public Block_Dwellings[] Dwellings { get; set; }
        /// <summary>
        /// Stored value. Copy carries it over unchanged, along with AveDER, AveTER and Compliance.
        /// </summary>
        public double TFA { get; set; }
        public double AveDER { get; set; }
        public double AveTER { get; set; }
        public string Compliance { get; set; }

        /// <summary>
        /// Clones the Name and the four stored values directly and clones the Dwellings array
        /// element by element. A null array stays null.
        /// </summary>
        public Block Copy()
        {
            Block bl = new Block();
            bl.Name = this.Name;

            if (this.Dwellings != null)
            {
                // Each Block_Dwellings is cloned into a new array at the same index, so the clone
                // and the source share no reference entries.
                bl.Dwellings = new Block_Dwellings[this.Dwellings.Length];
                for (int i = 0; i <= this.Dwellings.Length - 1; i++)
                {
                    bl.Dwellings[i] = this.Dwellings[i].Copy();
                }
            }
            bl.TFA = this.TFA;
            bl.AveDER = this.AveDER;
            bl.AveTER = this.AveTER;
            bl.Compliance = this.Compliance;

            return bl;
        }

    }
    /// <summary>
    /// Reference from a Block to a dwelling, made of its ID, Name and Reference. Copy duplicates
    /// all three.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Block_Dwellings
    {
        public Block_Dwellings()
        {
        }
        public int ID { get; set; }
        public string Name { get; set; }
        public string Reference { get; set; }
        public Block_Dwellings Copy()
        {
            Block_Dwellings dw = new Block_Dwellings();
            dw.ID = this.ID;
            dw.Name = this.Name;
            dw.Reference = this.Reference;
            return dw;
        }
    }
    /// <summary>
    /// Three-value record held by Dwelling. Copy assigns each member directly, since all three are
    /// strings or doubles.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class TMP
    {
        public TMP()
        {
        }
        public string Type { get; set; }
        public string Indicative { get; set; }
        public double UserDefined { get; set; }
        public TMP Copy()
        {
            TMP tm = new TMP();
            tm.Type = this.Type;
            tm.Indicative = this.Indicative;
            tm.UserDefined = this.UserDefined;
            return tm;
        }
    }
    /// <summary>
    /// Top-level container for a set of Dwellings and Blocks with project details. NoOfDwells and
    /// NoofBlocks are stored separately from the array lengths, and nothing here keeps them equal.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Project
    {
        /// <summary>
        /// Leaves every member null or zero, including Address and Client, which Copy dereferences.
        /// They must be assigned before a Project is cloned.
        /// </summary>
        public Project()
        {
        }
        public string Name { get; set; }
        public int NoOfDwells { get; set; }
        /// <summary>
        /// Each element is a full Dwelling, which Copy clones through Dwelling.Copy. A Block does
        /// not hold Dwelling objects and refers to them only by ID, Name and Reference.
        /// </summary>
        public Dwelling[] Dwellings { get; set; }
        public string Reference { get; set; }
        public Address Address { get; set; }
        public Client Client { get; set; }
        public string SaveFileName { get; set; }


        //For storing existing values if the xml is not updated
        //Number of blocks
        public int NoofBlocks { get; set; }
        //Blocks
        public Block[] Blocks { get; set; }
        /// <summary>
        /// Builds an independent clone of the project. The Dwellings and Blocks arrays are cloned
        /// element by element when they are set, and Address and Client are cloned without a null
        /// check.
        /// </summary>
        public Project Copy()
        {
            Project proj = new Project();
            proj.Name = this.Name;
            proj.NoOfDwells = this.NoOfDwells;

            if (this.Dwellings != null)
            {
                proj.Dwellings = new Dwelling[this.Dwellings.Length];
                for (int i = 0; i <= this.Dwellings.Length - 1; i++)
                {
                    // Each element goes through Dwelling.Copy, so every dwelling in the array must
                    // meet that method's requirement that its nested objects are set.
                    proj.Dwellings[i] = this.Dwellings[i].Copy();
                }
            }
            proj.Reference = this.Reference;
            // Neither Address nor Client is checked for null, and Client.Copy in turn clones the
            // client's own Address.
            proj.Address = this.Address.Copy();
            proj.Client = this.Client.Copy();
            proj.SaveFileName = this.SaveFileName;
            proj.NoofBlocks = this.NoofBlocks;
            // A null Blocks array stays null. Otherwise each Block is cloned at the same index.
            if (this.Blocks != null)
            {
                proj.Blocks = new Block[this.Blocks.Length];
                for (int i = 0; i <= this.Blocks.Length - 1; i++)
                {
                    proj.Blocks[i] = this.Blocks[i].Copy();
                }
            }
            return proj;
        }
    }
    /// <summary>
    /// Has no explicit constructor, so the compiler supplies the public parameterless one that
    /// XmlSerializer and Dwelling's constructor use.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PostCost { get; set; }
        /// <summary>
        /// All members are strings, so assigning each one gives a clone that edits do not carry
        /// back to the source.
        /// </summary>
        public Address Copy()
        {
            Address ad = new Address();
            ad.Line1 = this.Line1;
            ad.Line2 = this.Line2;
            ad.Line3 = this.Line3;
            ad.City = this.City;
            ad.Country = this.Country;
            ad.PostCost = this.PostCost;
            return ad;
        }
    }
    /// <summary>
    /// Contact record for the project. The constructor leaves its Address null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Client
    {
        public Client()
        {
        }
        public string Name { get; set; }
        public Address Address { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// Clones the nested Address without a null check, so Address must be set before Copy is
        /// called. The strings are assigned directly.
        /// </summary>
        public Client Copy()
        {
            Client cl = new Client();
            cl.Name = this.Name;
            cl.Address = this.Address.Copy();
            cl.Phone = this.Phone;
            cl.Fax = this.Fax;
            cl.Email = this.Email;
            return cl;
        }
    }
    /// <summary>
    /// One dimensions entry in Dwelling.Dims. The constructor leaves the nested Dims null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Dimensions
    {
        public Dimensions()
        {
        }

        public int Extension { get; set; }
        public string Basement { get; set; }
        public double Area { get; set; }
        public int Type { get; set; }
        public int Floor { get; set; }
        public double Height { get; set; }
        public double Perimeter { get; set; }
        public double PartyWall { get; set; }
        public Dims Dims { get; set; }
        /// <summary>
        /// Copies the numeric and string fields directly and clones the nested Dims. That call has
        /// no null check, so Dims must be set first.
        /// </summary>
        public Dimensions Copy()
        {
            Dimensions di = new Dimensions();
            di.Extension = this.Extension;
            di.Basement = this.Basement;
            di.Area = this.Area;
            di.Type = this.Type;
            di.Floor = this.Floor;
            di.Height = this.Height;
            di.Perimeter = this.Perimeter;
            di.PartyWall = this.PartyWall;
            di.Dims = this.Dims.Copy();
            return di;
        }

    }
    /// <summary>
    /// Holds a list of WWHRS_Systems records plus an inclusion flag and a TotalRooms value. The
    /// constructor leaves Systems null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class WWHRSSystem
    {
        public WWHRSSystem()
        {
        }
        public bool Include { get; set; }
        public List<WWHRS_Systems> Systems { get; set; }
        public double TotalRooms { get; set; }
        bool StorageCombined { get; set; }
        /// <summary>
        /// Copies Include and TotalRooms and rebuilds Systems only when it is set. A null list
        /// stays null, and an empty list gives a new empty list.
        /// </summary>
        public WWHRSSystem Copy()
        {
            WWHRSSystem sy = new WWHRSSystem();
            sy.Include = this.Include;
            if (this.Systems != null)
            {
                sy.Systems = new List<WWHRS_Systems>();
                for (int i = 0; i <= this.Systems.Count - 1; i++)
                {
                    // Each record is cloned through WWHRS_Systems.Copy, so editing the clone's
                    // entries leaves the source unchanged.
                    sy.Systems.Add(this.Systems[i].Copy());
                }
            }
            sy.TotalRooms = this.TotalRooms;
            return sy;
        }
    }
    /// <summary>
    /// One record within WWHRSSystem.Systems. Copy assigns all four fields directly.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class WWHRS_Systems
    {
        public WWHRS_Systems()
        {
        }
        public string SystemsRef { get; set; }
        public double DedicatedStorage { get; set; }
        public int WithBath { get; set; }
        public int WithNoBath { get; set; }
        public WWHRS_Systems Copy()
        {
            WWHRS_Systems ws = new WWHRS_Systems();
            ws.SystemsRef = this.SystemsRef;
            ws.DedicatedStorage = this.DedicatedStorage;
            ws.WithBath = this.WithBath;
            ws.WithNoBath = this.WithNoBath;
            return ws;
        }

    }
    /// <summary>
    /// Opaque fabric element used for Dwelling's Floors, Walls and Roofs arrays. It holds area,
    /// U_Value and a nested Dims, which the constructor leaves null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Opaques
    {
        public Opaques()
        {
        }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Construction { get; set; }
        public double Area { get; set; }
        public double U_Value { get; set; }
        public double Ru { get; set; }
        public bool Curtain { get; set; }
        public double K { get; set; }
        public Dims Dims { get; set; }
        public string EPCDesc { get; set; }
        public double EPCUValue { get; set; }
        public bool UvalueKnown { get; set; }
        public string LoftInsulation { get; set; }
        public int ExtensionNo { get; set; }
        /// <summary>
        /// Copies every value and string field directly and clones the nested Dims. That call has
        /// no null check, so Dims must be set first.
        /// </summary>
        public Opaques Copy()
        {
            Opaques op = new Opaques();
            op.Name = this.Name;
            op.Type = this.Type;
            op.Construction = this.Construction;
            op.Area = this.Area;
            op.U_Value = this.U_Value;
            op.Ru = this.Ru;
            op.Curtain = this.Curtain;
            op.K = this.K;
            op.Dims = this.Dims.Copy();
            op.EPCDesc = this.EPCDesc;
            op.EPCUValue = this.EPCUValue;
            op.UvalueKnown = this.UvalueKnown;
            op.LoftInsulation = this.LoftInsulation;
            op.ExtensionNo = this.ExtensionNo;

            return op;
        }
    }
    /// <summary>
    /// Element type of Dwelling.PWalls. It has a subset of Opaques' fields, without Ru, Curtain,
    /// the EPC fields or LoftInsulation.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class PartyWall
    {
        public PartyWall()
        {
        }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Construction { get; set; }
        public double Area { get; set; }
        public double U_Value { get; set; }
        public double K { get; set; }
        public Dims Dims { get; set; }
        public int ExtensionNo { get; set; }
        /// <summary>
        /// Copies the fields directly and clones the nested Dims without a null check.
        /// </summary>
        public PartyWall Copy()
        {
            PartyWall pw = new PartyWall();
            pw.Name = this.Name;
            pw.Type = this.Type;
            pw.Construction = this.Construction;
            pw.Area = this.Area;
            pw.U_Value = this.U_Value;
            pw.K = this.K;
            pw.Dims = this.Dims.Copy();
            pw.ExtensionNo = this.ExtensionNo;
            return pw;

        }
    }
    /// <summary>
    /// Element type for party floors, internal floors, internal walls and party and internal
    /// ceilings. It carries only Name, Construction, Area, K and a nested Dims.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class PartyElements
    {
        public PartyElements()
        {
        }
        public string Name { get; set; }
        public string Construction { get; set; }
        public double Area { get; set; }
        public double K { get; set; }
        public Dims Dims { get; set; }
        /// <summary>
        /// Clones the nested Dims without a null check. The other four fields are assigned
        /// directly.
        /// </summary>
        public PartyElements Copy()
        {
            PartyElements pw = new PartyElements();
            pw.Name = this.Name;
            pw.Construction = this.Construction;
            pw.Area = this.Area;
            pw.K = this.K;
            pw.Dims = this.Dims.Copy();
            return pw;
        }


    }
    /// <summary>
    /// Glazed opening held in Dwelling.Windows. All members are strings, doubles or ints.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Window
    {
        public Window()
        {
        }
        public string Name { get; set; }
        public string Location { get; set; }
        public string UValueSource { get; set; }
        public string Orientation { get; set; }
        public string Overshading { get; set; }
        public string GlazingType { get; set; }
        public string AirGap { get; set; }
        public string FrameType { get; set; }
        public string ThermalBreak { get; set; }
        public double Area { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>
        /// Stored and copied as given. Nothing in this class multiplies Area by it.
        /// </summary>
        public int Count { get; set; }
        public double OverhangWidth { get; set; }
        public double OverhangDepth { get; set; }
        public string CurtainType { get; set; }
        public double FractionClosed { get; set; }
        public double g { get; set; }
        public double FF { get; set; }
        public double U { get; set; }
        public string OpeningType { get; set; }
        /// <summary>
        /// Every member is a value type or a string, so assigning each one yields a clone
        /// independent of the source.
        /// </summary>
        public Window Copy()
        {
            Window wi = new Window();
            wi.Name = this.Name;
            wi.Location = this.Location;
            wi.UValueSource = this.UValueSource;
            wi.Orientation = this.Orientation;
            wi.Overshading = this.Overshading;
            wi.GlazingType = this.GlazingType;
            wi.AirGap = this.AirGap;
            wi.FrameType = this.FrameType;
            wi.ThermalBreak = this.ThermalBreak;
            wi.Area = this.Area;
            wi.Width = this.Width;
            wi.Height = this.Height;
            wi.Count = this.Count;
            wi.OverhangWidth = this.OverhangWidth;
            wi.OverhangDepth = this.OverhangDepth;
            wi.CurtainType = this.CurtainType;
            wi.FractionClosed = this.FractionClosed;
            wi.g = this.g;
            wi.FF = this.FF;
            wi.U = this.U;
            wi.OpeningType = this.OpeningType;
            return wi;
        }
    }
    /// <summary>
    /// Door held in Dwelling.Doors. It mirrors Window but adds DoorType and drops the overhang,
    /// curtain and FractionClosed fields.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Door
    {
        public Door()
        {
        }
        public string Name { get; set; }
        public string Location { get; set; }
        public string UValueSource { get; set; }
        public string DoorType { get; set; }
        public string Orientation { get; set; }
        public string Overshading { get; set; }
        public string GlazingType { get; set; }
        public string AirGap { get; set; }
        public string FrameType { get; set; }
        public string ThermalBreak { get; set; }
        public double Area { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public int Count { get; set; }
        public double g { get; set; }
        public double FF { get; set; }
        public double U { get; set; }
        public string OpeningType { get; set; }
        /// <summary>
        /// Member-wise copy of value and string fields, so the clone shares nothing that could be
        /// edited in place.
        /// </summary>
        public Door Copy()
        {
            Door wi = new Door();
            wi.Name = this.Name;
            wi.Location = this.Location;
            wi.UValueSource = this.UValueSource;
            wi.DoorType = this.DoorType;
            wi.Orientation = this.Orientation;
            wi.Overshading = this.Overshading;
            wi.GlazingType = this.GlazingType;
            wi.AirGap = this.AirGap;
            wi.FrameType = this.FrameType;
            wi.ThermalBreak = this.ThermalBreak;
            wi.Area = this.Area;
            wi.Width = this.Width;
            wi.Height = this.Height;
            wi.Count = this.Count;
            wi.g = this.g;
            wi.FF = this.FF;
            wi.U = this.U;
            wi.OpeningType = this.OpeningType;
            return wi;
        }
    }
    /// <summary>
    /// Thermal bridging settings: the manual flags select whether HtbValue and YValue are user
    /// entries. It also holds a CustomApproved flag array, which the constructor leaves null.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class Thermal
    {
        public Thermal()
        {
        }
        //YES means manual entry
        public bool ManualHtb { get; set; }
        //The user entered value in W/K
        public double HtbValue { get; set; }
        public string ConstDetails { get; set; }
        //YES means manual entry
        public bool ManualY { get; set; }
        //The user entered value is kW/m2K
        public double YValue { get; set; }
        //For users to record if they have got approval for a fabric constructino from a particular source
        public bool[] CustomApproved { get; set; }
        /// <summary>
        /// Free-text reference. Copy carries it over unchanged.
        /// </summary>
        public string Reference { get; set; }
        /// <summary>
        /// Copies the scalar members directly and duplicates the CustomApproved array, so the clone
        /// never shares that array with the source.
        /// </summary>
        public Thermal Copy()
        {
            Thermal th = new Thermal();
            th.ManualHtb = this.ManualHtb;
            th.HtbValue = this.HtbValue;
            th.ConstDetails = this.ConstDetails;
            th.ManualY = this.ManualY;
            th.YValue = this.YValue;
            // A null array stays null in the clone. Otherwise a new array of the same length is
            // filled.
            if (this.CustomApproved != null)
            {
                th.CustomApproved = new bool[this.CustomApproved.Length];
                // CopyTo with start index 0 copies every flag into the new array of equal length,
                // so later edits to one array don't affect the other.
                this.CustomApproved.CopyTo(th.CustomApproved, 0);
            }
            th.Reference = this.Reference;
            return th;
        }
    }
    /// <summary>
    /// Roof light held in Dwelling.RoofLights. It has Window's fields plus Pitch.
    /// </summary>
    [XmlTypeAttribute(Namespace = "Dwelling")]
    public class RoofLight
    {
        public RoofLight()
        {
        }
        public string Name { get; set; }
        public string Location { get; set; }
        public string UValueSource { get; set; }
        public double Pitch { get; set; }
        public string Orientation { get; set; }
        public string Overshading { get; set; }
        public string GlazingType { get; set; }
        public string AirGap { get; set; }
        public string FrameType { get; set; }
        public string ThermalBreak { get; set; }
        public double Area { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public int Count { get; set; }
        public double OverhangWidth { get; set; }
        public double OverhangDepth { get; set; }
        public string CurtainType { get; set; }
        public double FractionClosed { get; set; }
        public double g { get; set; }
        public double FF { get; set; }
        public double U { get; set; }
        public string OpeningType { get; set; }
        /// <summary>
        /// Member-wise copy including Pitch. All members are value types or strings, so the clone
        /// is independent of the source.
        /// </summary>
        public RoofLight Copy()
        {
            RoofLight rl = new RoofLight();
            rl.Name = this.Name;
            rl.Location = this.Location;
            rl.UValueSource = this.UValueSource;
            rl.Pitch = this.Pitch;
            rl.Orientation = this.Orientation;
            rl.Overshading = this.Overshading;
            rl.GlazingType = this.GlazingType;
            rl.AirGap = this.AirGap;
            rl.FrameType = this.FrameType;
            rl.ThermalBreak = this.ThermalBreak;
            rl.Area = this.Area;
            rl.Width = this.Width;
            rl.Height = this.Height;
            rl.Count = this.Count;
            rl.OverhangWidth = this.OverhangWidth;
            rl.OverhangDepth = this.OverhangDepth;
            rl.CurtainType = this.CurtainType;
            rl.FractionClosed = this.FractionClosed;
            rl.g = this.g;
            rl.FF = this.FF;
            rl.U = this.U;
            rl.OpeningType = this.OpeningType;
            return rl;
        }
    }
}
