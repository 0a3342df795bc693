namespace RSAP.MyEnums
{
    /// <summary>
    /// A heating system's data source (Heating_Class.DataSource, coded as HeatingPickers.HeatingDataSources) read as
    /// "from SAP tables?": Yes = SAP tables, No = PCDF, Not_Applicable = no heating.
    /// </summary>
    public enum YesNoNa
    {
        Not_Applicable = 0,
        No = 1,
        Yes = 2,
    }
}
