/*
 * Reading EpcValues yields a copy of the struct, so set its fields on a local and assign it back.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class EpcResults
    {
        public MelnemexRdSAP.EPCValues EpcValues { get; set; }
        public OtherResults OtherResults { get; set;}
        public bool Success { get; set; }
        public string ErrorString { get; set; }
    }
}
