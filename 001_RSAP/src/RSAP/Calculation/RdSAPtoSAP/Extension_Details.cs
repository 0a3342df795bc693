/*
 * What RdSAP_TO_SAP notes about the building parts while it converts a survey: which extensions
 * exist and have rooms in the roof, their age bands, exposed areas and storeys, the overhang
 * (exposed floor) areas, the EPC floor descriptions of floors above other dwellings, and flags
 * set on the way (conservatory, heating swap, secondary heating, flat corridor, CPSU).
 */
namespace RSAP.Calculation.RdSAPtoSAP
{
    public class Extension_Details
    {
        public Age_Details Ages { get; set; } = new Age_Details();
        public Exposed_Details Exposed { get; set; } = new Exposed_Details();
        public EPCFloors[] EPCFloors { get; set; } = new EPCFloors[0];

        public bool Ext1 { get; set; }
        public bool Ext2 { get; set; }
        public bool Ext3 { get; set; }
        public bool Ext4 { get; set; }
        public bool Ext1Roof { get; set; }
        public bool Ext2Roof { get; set; }
        public bool Ext3Roof { get; set; }
        public bool Ext4Roof { get; set; }
        public int NoofExt { get; set; }

        public double MArea { get; set; }
        public double E1Area { get; set; }
        public double E2Area { get; set; }
        public double E3Area { get; set; }
        public double E4Area { get; set; }
        public int MStoreys { get; set; }
        public int E1Storeys { get; set; }
        public int E2Storeys { get; set; }
        public int E3Storeys { get; set; }
        public int E4Storeys { get; set; }

        public int HabRooms { get; set; }
        public int HeatHabRooms { get; set; }

        public bool Cons { get; set; }
        public bool DoneHeatingSwap { get; set; }
        public bool IncSecondary { get; set; }
        public bool IncFlatCorridor { get; set; }
        public bool IsCPSU { get; set; }

        /// <summary>Age bands (as text) of each building part and of its room in the roof.</summary>
        public class Age_Details
        {
            public string MAge { get; set; }
            public string MRoofAge { get; set; }
            public string E1Age { get; set; }
            public string E1RoofAge { get; set; }
            public string E2Age { get; set; }
            public string E2RoofAge { get; set; }
            public string E3Age { get; set; }
            public string E3RoofAge { get; set; }
            public string E4Age { get; set; }
            public string E4RoofAge { get; set; }
        }

        /// <summary>
        /// Per building part: how far upper floors extend beyond the floors below them (A1 from the
        /// surveyed dimensions, A2 from the scaled ones), and whether an exposed floor (overhang)
        /// is to be added.
        /// </summary>
        public class Exposed_Details
        {
            public double A1_M { get; set; }
            public double A2_M { get; set; }
            public bool Include_M { get; set; }
            public double A1_E1 { get; set; }
            public double A2_E1 { get; set; }
            public bool Include_E1 { get; set; }
            public double A1_E2 { get; set; }
            public double A2_E2 { get; set; }
            public bool Include_E2 { get; set; }
            public double A1_E3 { get; set; }
            public double A2_E3 { get; set; }
            public bool Include_E3 { get; set; }
            public double A1_E4 { get; set; }
            public double A2_E4 { get; set; }
            public bool Include_E4 { get; set; }
        }
    }

    /// <summary>The EPC description of a floor that has another dwelling or the same dwelling below.</summary>
    public class EPCFloors
    {
        public double Area { get; set; }
        public string Desc { get; set; }
        public int Ext { get; set; }
    }
}
