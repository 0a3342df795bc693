/*
 * Gathers a dwelling's renewable and special energy items: a wind turbine, a photovoltaic part,
 * special features with energy saved and used, and an additional generation figure. ReNewable
 * creates its four parts in its constructor, and its Copy calls each part's Copy, so the whole
 * group clones in one call. Special holds an array of SpecialFeatures and copies it element by
 * element.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class WindTurbine
    {
        public WindTurbine()
        {
        }

        public WindTurbine Copy()
        {
            WindTurbine n = new WindTurbine();
            n.Inlcude = Inlcude;
            n.WNumber = WNumber;
            n.WRDiameter = WRDiameter;
            n.WHeight = WHeight;
            return n;
        }

        public Boolean Inlcude { get; set; }
        public int WNumber { get; set; }
        /// <summary>
        /// WRDiameter and WHeight are strings, not numbers, so any arithmetic on them needs parsing
        /// first.
        /// </summary>
        public String WRDiameter { get; set; }
        public String WHeight { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class ReNewable
    {
        /// <summary>
        /// The parts are created here because Copy calls WindTurbine.Copy, Photovoltaic.Copy,
        /// Special.Copy and AAEGeneration.Copy with no null checks. If any of them is set to null,
        /// Copy throws NullReferenceException.
        /// </summary>
        public ReNewable()
        {
            WindTurbine = new WindTurbine();
            Photovoltaic = new Photovoltaic();
            Special = new Special();
            AAEGeneration = new AAEGeneration();
        }

        public ReNewable Copy()
        {
            ReNewable n = new ReNewable();
            n.WindTurbine = WindTurbine.Copy();
            n.Photovoltaic = Photovoltaic.Copy();
            n.Special = Special.Copy();
            n.AAEGeneration = AAEGeneration.Copy();
            return n;
        }

        public WindTurbine WindTurbine { get; set; }
        public Photovoltaic Photovoltaic { get; set; }
        public Special Special { get; set; }
        public AAEGeneration AAEGeneration { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Special
    {
        public Special()
        {
        }

        /// <summary>
        /// Builds a new array of the same length and fills it with each element's own Copy, so the
        /// copy's array and its SpecialFeatures objects are separate from the source's. For
        /// example, a three-element array yields a new three-element array holding three new
        /// objects. A null SpecialF stays null in the copy, and an empty array gives an empty
        /// array.
        /// </summary>
        public Special Copy()
        {
            Special n = new Special();
            n.Include = Include;
            if (SpecialF != null)
            {
                n.SpecialF = new SpecialFeatures[SpecialF.Length];
                for (int i = 0; i < SpecialF.Length; i++)
                {
                    // Each element must be non-null, because a null entry makes this call throw
                    // NullReferenceException.
                    n.SpecialF[i] = SpecialF[i].Copy();
                }
            }

            n.Description = Description;
            n.EnergySaved = EnergySaved;
            n.FuelSaved = FuelSaved;
            n.EnergyUsed = EnergyUsed;
            n.FuelUsed = FuelUsed;
            return n;
        }

        public Boolean Include { get; set; }
        public SpecialFeatures[] SpecialF { get; set; }
        public String Description { get; set; }
        public Double EnergySaved { get; set; }
        public String FuelSaved { get; set; }
        public Double EnergyUsed { get; set; }
        public String FuelUsed { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class SpecialFeatures
    {
        public SpecialFeatures()
        {
        }

        /// <summary>
        /// All members are flags, numbers and strings, including the twelve values M1 to M12, so
        /// assigning each one gives a fully independent copy. ID is carried over unchanged.
        /// </summary>
        public SpecialFeatures Copy()
        {
            SpecialFeatures n = new SpecialFeatures();
            n.Include = Include;
            n.ID = ID;
            n.Description = Description;
            n.EnergySaved = EnergySaved;
            n.FuelSaved = FuelSaved;
            n.EnergyUsed = EnergyUsed;
            n.FuelUsed = FuelUsed;
            n.IncludeMonthly = IncludeMonthly;
            n.MakeEmissionsOnly = MakeEmissionsOnly;
            n.EmissionsAmount = EmissionsAmount;
            n.EmissionsAmountCreated = EmissionsAmountCreated;
            n.M1 = M1;
            n.M2 = M2;
            n.M3 = M3;
            n.M4 = M4;
            n.M5 = M5;
            n.M6 = M6;
            n.M7 = M7;
            n.M8 = M8;
            n.M9 = M9;
            n.M10 = M10;
            n.M11 = M11;
            n.M12 = M12;

            return n;
        }

        public Boolean Include { get; set; }
        public int ID { get; set; }
        public String Description { get; set; }
        public Double EnergySaved { get; set; }
        public String FuelSaved { get; set; }
        public Double EnergyUsed { get; set; }
        public String FuelUsed { get; set; }
        public Boolean IncludeMonthly { get; set; }
        public Boolean MakeEmissionsOnly { get; set; }
        public Double EmissionsAmount { get; set; }
        public Double EmissionsAmountCreated { get; set; }
        public Double M1 { get; set; }
        public Double M2 { get; set; }
        public Double M3 { get; set; }
        public Double M4 { get; set; }
        public Double M5 { get; set; }
        public Double M6 { get; set; }
        public Double M7 { get; set; }
        public Double M8 { get; set; }
        public Double M9 { get; set; }
        public Double M10 { get; set; }
        public Double M11 { get; set; }
        public Double M12 { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class AAEGeneration
    {
        public AAEGeneration()
        {
        }

        public AAEGeneration Copy()
        {
            AAEGeneration n = new AAEGeneration();
            n.Inlcude = Inlcude;
            n.EGenerated = EGenerated;
            n.TotalArea = TotalArea;
            return n;
        }

        /// <summary>
        /// The property name is spelled Inlcude, and XmlSerializer uses property names as element
        /// names by default, so renaming it changes the XML output.
        /// </summary>
        public Boolean Inlcude { get; set; }
        public double EGenerated { get; set; }
        public String TotalArea { get; set; }
    }
}
