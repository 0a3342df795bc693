/*
 * Defines the XML shape of a property survey sent to and received from the floor plan service, for
 * use with XmlSerializer, which maps each public property to the element named in its XmlElement
 * attribute. A PlanUpData root holds the property details, a list of floors, wall details by
 * building part and totals for the whole property. Each floor holds its rooms and its own totals,
 * and each room holds its size text and its certificate measurements. The EPCTotalsInformation
 * type serves both at the root and per floor. No class has logic or validation, so any ranges, or
 * agreement between levels, depend on the code that fills them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RSAP.PlanUpService
{
    /// <summary>
    /// Root of the survey document. [Serializable] affects runtime serialization only;
    /// XmlSerializer ignores it and needs only the implicit public parameterless constructor and
    /// the public get/set properties that every class here has.
    /// </summary>
    [Serializable]
    public class PlanUpData
    {
        [XmlElement("FILENAME")]
        public string FileName
        {
            get;
            set;
        }

        [XmlElement("FILEID")]
        public long FileId
        {
            get;
            set;
        }

        [XmlElement("PROPINFO")]
        public PropertyInformation PropertyInfo
        {
            get;
            set;
        }

        /// <summary>
        /// A List with XmlElement and no XmlArray is written flat: each FloorInformation becomes
        /// its own FLOOR element directly under the root, with no wrapping element. On reading,
        /// every FLOOR sibling is added to this list in document order.
        /// </summary>
        [XmlElement("FLOOR")]
        public List<FloorInformation> FloorInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Value-type members such as this int have no null state, so XmlSerializer always writes
        /// them, 0 included, and a missing element leaves 0 after reading.
        /// </summary>
        [XmlElement("GREENDEAL")]
        public int GreenDeal
        {
            get;
            set;
        }

        [XmlElement("WALLTYPES")]
        public WallTypesInformation WallTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Totals for the whole property; FloorInformation carries the same type again per floor
        /// under FLOOREPC, and nothing here keeps the two levels in step.
        /// </summary>
        [XmlElement("EPCTOTALS")]
        public EPCTotalsInformation EPCTotals
        {
            get;
            set;
        }
    }

    [Serializable]
    public class PropertyInformation
    {
        [XmlElement("ADDRESS")]
        public string Address
        {
            get;
            set;
        }

        [XmlElement("TOWN")]
        public string Town
        {
            get;
            set;
        }

        [XmlElement("POSTCODE")]
        public string Postcode
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer writes and parses decimal and double members with XmlConvert, which
        /// formats invariantly, so the text uses a dot as the decimal separator whatever the device
        /// culture.
        /// </summary>
        [XmlElement("PRICE")]
        [DefaultValue("0")]
        public decimal Price
        {
            get;
            set;
        }

        /// <summary>
        /// DefaultValue only tells XmlSerializer to leave the element out when the member equals
        /// the declared default on writing; it does not set that value when reading or
        /// constructing.
        /// </summary>
        [XmlElement("TYPE")]
        [DefaultValue("")]
        public string Type
        {
            get;
            set;
        }

        [XmlElement("BEDROOMS")]
        [DefaultValue("0")]
        public int Bedrooms
        {
            get;
            set;
        }

        /// <summary>
        /// Also flattened: each bullet is its own BULLETS element, so three bullets give three
        /// sibling BULLETS elements rather than one element with children.
        /// </summary>
        [XmlElement("BULLETS")]
        [DefaultValue("")]
        public List<string> Bullets
        {
            get;
            set;
        }

        [XmlElement("ROOMS")]
        [DefaultValue("0")]
        public int Rooms
        {
            get;
            set;
        }
    }

    [Serializable]
    public class FloorInformation
    {
        /// <summary>
        /// Element names match case-sensitively, so this member reads only a lowercase id element;
        /// an ID element would be skipped as unknown and FloorId would stay 0.
        /// </summary>
        [XmlElement("id")]
        public int FloorId
        {
            get;
            set;
        }

        [XmlElement("FLOORTITLE")]
        public string FloorTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Each room is a ROOM element placed directly inside its FLOOR element, kept in document
        /// order.
        /// </summary>
        [XmlElement("ROOM")]
        public List<RoomInformation> Rooms
        {
            get;
            set;
        }

        [XmlElement("FLOOREPC")]
        public FloorEPCInformation FloorEPC
        {
            get;
            set;
        }
    }

    [Serializable]
    public class RoomInformation
    {
        [XmlElement("id")]
        public int RoomId
        {
            get;
            set;
        }

        [XmlElement("ROOMTITLE")]
        public string RoomTitle
        {
            get;
            set;
        }

        [XmlElement("ROOMTYPE")]
        public int RoomType
        {
            get;
            set;
        }

        /// <summary>
        /// Room dimensions are carried as text, so SIZE involves no number parsing; the numeric
        /// measurements used for the certificate are in RoomEPC.
        /// </summary>
        [XmlElement("SIZE")]
        public RoomsSize RoomSize
        {
            get;
            set;
        }

        [XmlElement("ROOMHEADING")]
        public string RoomHeading
        {
            get;
            set;
        }

        /// <summary>
        /// An array with XmlElement is flattened too: each string is a separate CONTENTS element.
        /// On reading, the serializer gathers the items and assigns the resulting array.
        /// </summary>
        [XmlElement("CONTENTS")]
        public string[] Contents
        {
            get;
            set;
        }

        [XmlElement("ROOMPOS")]
        public string RoomPos
        {
            get;
            set;
        }

        [XmlElement("ROOMEPC")]
        public RoomEPCInfo RoomEPC
        {
            get;
            set;
        }
    }

    [Serializable]
    public class RoomsSize
    {
        [XmlElement("SIZETEXT")]
        public string SizeText
        {
            get;
            set;
        }

        [XmlElement("LENGTH")]
        public string RoomLength
        {
            get;
            set;
        }

        [XmlElement("WIDTH")]
        public string RoomWidth
        {
            get;
            set;
        }
    }

    [Serializable]
    public class RoomEPCInfo
    {
        /// <summary>
        /// Here EXTENSION is plain text, while under FLOOREPC the same element name holds
        /// structured ExtensionInformation entries; the parent element decides which shape applies.
        /// </summary>
        [XmlElement("EXTENSION")]
        public string Extension
        {
            get;
            set;
        }

        [XmlElement("INTERNALAREA")]
        public double InternalArea
        {
            get;
            set;
        }

        [XmlElement("INTWALLAREA")]
        public double InternalWallArea
        {
            get;
            set;
        }

        [XmlElement("CEILINGHEIGHT")]
        public double CeilingHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Each wall length is its own WALLSIZES element, so a four-walled room gives four
        /// WALLSIZES siblings inside ROOMEPC, in list order.
        /// </summary>
        [XmlElement("WALLSIZES")]
        public List<double> WallSizes
        {
            get;
            set;
        }
    }

    [Serializable]
    public class FloorEPCInformation
    {
        /// <summary>
        /// Repeated EXTENSION elements under FLOOREPC, one ExtensionInformation each, read back in
        /// document order.
        /// </summary>
        [XmlElement("EXTENSION")]
        public List<ExtensionInformation> Extensions
        {
            get;
            set;
        }

        [XmlElement("EPCTOTALS")]
        public EPCTotalsInformation EPCTotals
        {
            get;
            set;
        }
    }

    [Serializable]
    public class ExtensionInformation
    {
        /// <summary>
        /// Lowercase element name, matched exactly, as with id on floors and rooms.
        /// </summary>
        [XmlElement("type")]
        public string ExtensionType
        {
            get;
            set;
        }

        [XmlElement("AREA")]
        public double Area
        {
            get;
            set;
        }

        [XmlElement("ROOMINROOF")]
        public double RoomInRoof
        {
            get;
            set;
        }

        [XmlElement("HEIGHT")]
        public double Height
        {
            get;
            set;
        }

        [XmlElement("PERIMETERS")]
        public PermimeterInformation Perimeters
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Perimeter lengths grouped by kind of boundary. Only values are carried and nothing is
    /// computed, so TotalHeatloss is whatever the sender supplies, not a sum of the other members.
    /// </summary>
    [Serializable]
    public class PermimeterInformation
    {
        [XmlElement("TOTALHEATLOSS")]
        public double TotalHeatloss
        {
            get;
            set;
        }

        [XmlElement("HEATLOSS")]
        public double Heatloss
        {
            get;
            set;
        }

        [XmlElement("PARTYWALL")]
        public double PartyWall
        {
            get;
            set;
        }

        [XmlElement("ALTERNATIVE")]
        public double Alternative
        {
            get;
            set;
        }

        [XmlElement("HEATEDCORRIDOR")]
        public double HeatedCorridor
        {
            get;
            set;
        }

        [XmlElement("UHCORRALTWALL")]
        public double UHCorrAltWall
        {
            get;
            set;
        }

        [XmlElement("GLAZED")]
        public double Glazed
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Wall details per building part, each under a fixed element name (MAIN, EXT1 to EXT4, NSCON,
    /// ALTERNATIVE) rather than in a list, so this class fixes the number of parts. Reference
    /// members left null are omitted on writing.
    /// </summary>
    [Serializable]
    public class WallTypesInformation
    {
        [XmlElement("MAIN")]
        public WallInfo MainBuilding
        {
            get;
            set;
        }

        [XmlElement("EXT1")]
        public WallInfo Ext1
        {
            get;
            set;
        }

        [XmlElement("EXT2")]
        public WallInfo Ext2
        {
            get;
            set;
        }

        [XmlElement("EXT3")]
        public WallInfo Ext3
        {
            get;
            set;
        }

        [XmlElement("EXT4")]
        public WallInfo Ext4
        {
            get;
            set;
        }

        [XmlElement("NSCON")]
        public WallInfo NSCon
        {
            get;
            set;
        }

        /// <summary>
        /// ALTERNATIVE here is a WallInfo element, unlike the numeric ALTERNATIVE inside
        /// PERIMETERS; element names need only be unique within their parent.
        /// </summary>
        [XmlElement("ALTERNATIVE")]
        public WallInfo Alternative
        {
            get;
            set;
        }
    }

    [Serializable]
    public class WallInfo
    {
        /// <summary>
        /// Construction and Insulation are integer codes whose meanings this class does not define;
        /// they pass through unchanged.
        /// </summary>
        [XmlElement("CONSTRUCTION")]
        public int Construction
        {
            get;
            set;
        }

        [XmlElement("INSULATION")]
        public int Insulation
        {
            get;
            set;
        }

        [XmlElement("AREA")]
        public double Area
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Groups the certificate counts by category. Each category is a separate class, so element
    /// names such as SINGLE and DOUBLE can recur across categories without clashing.
    /// </summary>
    [Serializable]
    public class EPCTotalsInformation
    {
        [XmlElement("HABITABLE")]
        public HabitableInfo Habitable
        {
            get;
            set;
        }

        [XmlElement("LIGHTING")]
        public LightingInfo Lighting
        {
            get;
            set;
        }

        /// <summary>
        /// The XML name RADS differs from the property name; only the attribute's name counts in
        /// the document.
        /// </summary>
        [XmlElement("RADS")]
        public RadiatorsInfo Radiators
        {
            get;
            set;
        }

        [XmlElement("FIREPLACES")]
        public FireplacesInfo Fireplaces
        {
            get;
            set;
        }

        [XmlElement("OTHERHEATING")]
        public OtherHeatingInfo OtherHeating
        {
            get;
            set;
        }

        [XmlElement("WINDOWS")]
        public WindowsInfo Windows
        {
            get;
            set;
        }

        [XmlElement("DOORS")]
        public DoorsInfo Doors
        {
            get;
            set;
        }

        [XmlElement("BATHSANDSHOWERS")]
        public BathsAndShowersInfo BathsAndShowers
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Heated is stored apart from Total; nothing here checks that it stays at or below Total.
    /// </summary>
    [Serializable]
    public class HabitableInfo
    {
        [XmlElement("TOTAL")]
        public int Total
        {
            get;
            set;
        }

        [XmlElement("HEATED")]
        public int Heated
        {
            get;
            set;
        }
    }

    [Serializable]
    public class LightingInfo
    {
        [XmlElement("STANDARD")]
        public int StandardLights
        {
            get;
            set;
        }

        [XmlElement("LOWENERGY")]
        public int LowEnergyLights
        {
            get;
            set;
        }
    }

    [Serializable]
    public class RadiatorsInfo
    {
        [XmlElement("SINGLE")]
        public int SingleRadiators
        {
            get;
            set;
        }

        [XmlElement("DOUBLE")]
        public int DoubleRadiators
        {
            get;
            set;
        }

        [XmlElement("HEATEDTOWELRAILS")]
        public int HeatedTowelRails
        {
            get;
            set;
        }

        [XmlElement("TRVS")]
        public int TRVs
        {
            get;
            set;
        }
    }

    [Serializable]
    public class FireplacesInfo
    {
        [XmlElement("OPEN")]
        public int OpenFireplaces
        {
            get;
            set;
        }

        [XmlElement("CLOSED")]
        public int ClosedFireplaces
        {
            get;
            set;
        }

        [XmlElement("GASFIRE")]
        public int GasFires
        {
            get;
            set;
        }

        [XmlElement("STOVE")]
        public int Stoves
        {
            get;
            set;
        }

        [XmlElement("FIXEDELECTRIC")]
        public int FixedElectricFires
        {
            get;
            set;
        }

        [XmlElement("OPENFIREINGRATE")]
        public int OpenFiresInGrates
        {
            get;
            set;
        }

        [XmlElement("OPENFIREINGRATEWITHBOILER")]
        public int OpenFiresInGratesWithBoiler
        {
            get;
            set;
        }

        [XmlElement("CLOSEDROOMHEATER")]
        public int ClosedRoomHeaters
        {
            get;
            set;
        }

        [XmlElement("CLOSEDROOMHEATERWITHBOILER")]
        public int ClosedRoomHeaterWithBoilers
        {
            get;
            set;
        }
    }

    [Serializable]
    public class OtherHeatingInfo
    {
        [XmlElement("STORAGE")]
        public int Storage
        {
            get;
            set;
        }

        [XmlElement("WARMAIR")]
        public int WarmAir
        {
            get;
            set;
        }

        [XmlElement("ELECTRIC")]
        public int Electric
        {
            get;
            set;
        }

        [XmlElement("WATEROIL")]
        public int WaterOil
        {
            get;
            set;
        }

        [XmlElement("OTHERTRVS")]
        public int OtherTRVs
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Window counts by glazing type and by draught-proofing state; nothing checks that the two
    /// groupings add up to the same number of windows.
    /// </summary>
    [Serializable]
    public class WindowsInfo
    {
        [XmlElement("SINGLE")]
        public int SingleGlazed
        {
            get;
            set;
        }

        [XmlElement("DOUBLE")]
        public int DoubleGlazed
        {
            get;
            set;
        }

        [XmlElement("TRIPLE")]
        public int TripleGlazed
        {
            get;
            set;
        }

        [XmlElement("SECONDARY")]
        public int Secondary
        {
            get;
            set;
        }

        [XmlElement("DRAFTPROOFED")]
        public int DraftProofed
        {
            get;
            set;
        }

        [XmlElement("NOTDRAFTPROOFED")]
        public int NotDraftProofed
        {
            get;
            set;
        }

        [XmlElement("DRAFTPROOFINGIGNORED")]
        public int DraftProofingIgnored
        {
            get;
            set;
        }
    }

    [Serializable]
    public class DoorsInfo
    {
        [XmlElement("HALF")]
        public int HalfDoor
        {
            get;
            set;
        }

        [XmlElement("SINGLE")]
        public int SingleDoor
        {
            get;
            set;
        }

        [XmlElement("DOUBLE")]
        public int DoubleDoor
        {
            get;
            set;
        }

        [XmlElement("PART")]
        public int PartDoor
        {
            get;
            set;
        }

        [XmlElement("SECONDARY")]
        public int SecondaryDoor
        {
            get;
            set;
        }

        [XmlElement("DRAFTPROOFED")]
        public int DraftProofed
        {
            get;
            set;
        }

        [XmlElement("NOTDRAFTPROOFED")]
        public int NotDraftProofed
        {
            get;
            set;
        }

        [XmlElement("DRAFTPROOFINGIGNORED")]
        public int DraftProofingIgnored
        {
            get;
            set;
        }

        [XmlElement("INSULATED")]
        public int Insulated
        {
            get;
            set;
        }

        /// <summary>
        /// TotalOpenings is stored as supplied, not derived from the other door counts.
        /// </summary>
        [XmlElement("TOTALOPENINGS")]
        public int TotalOpenings
        {
            get;
            set;
        }
    }

    [Serializable]
    public class BathsAndShowersInfo
    {
        [XmlElement("ROOMCOUNT")]
        public int RoomCount
        {
            get;
            set;
        }

        /// <summary>
        /// The element name MIXERSINCUBICLES and the member name MixersinCubicle differ in case;
        /// only the attribute's name matters for the XML.
        /// </summary>
        [XmlElement("MIXERSINCUBICLES")]
        public int MixersinCubicle
        {
            get;
            set;
        }

        [XmlElement("MIXERSOVERBATHS")]
        public int MixersOverBaths
        {
            get;
            set;
        }
    }
}
