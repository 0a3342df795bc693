/*
 * Data contracts of the calculation service that the client (CalculationService1Client) names:
 * the survey as the service takes it, the occupancy assessment, a recommendation's measure, the
 * XML result and the XxxCompletedEventArgs of each operation.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using Model = RSAP.RdSAP.Survey_Class;

namespace RSAP.CalculationService
{
    /// <summary>
    /// The survey as the calculation service takes it: the app's survey (same data contract name and
    /// namespace, so SurveyFunctions.ConvertSurvey reads a survey's bytes back as this type) with the
    /// assessor's details the service puts in the report.
    /// </summary>
    [DataContract(Name = "Survey_Class", Namespace = "http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
    public class Survey_Class
    {
        [DataMember] public Model.Addendums_Class Addendums { get; set; }
        [DataMember] public Model.Age_Class Age { get; set; }
        [DataMember] public AssessorDetails Assessor_Details { get; set; }
        [DataMember] public Model.Conservatory_Class Conservatory { get; set; }
        [DataMember] public Model.EpcQuestionsClass EpcQuestions { get; set; }
        [DataMember] public ObservableCollection<RdSAP.Extension_Class> Extensions { get; set; }
        [DataMember] public Model.Flat_Class Flat_Maisonette { get; set; }
        [DataMember] public Model.General_Class General { get; set; }
        [DataMember] public Model.Info_Class Info { get; set; }
        [DataMember] public Model.Legionella LegionellaData { get; set; }
        [DataMember] public ObservableCollection<RdSAP.Heating_Class> MainHeating { get; set; }
        [DataMember] public Model.Windows_Class Openings { get; set; }
        [DataMember] public Model.OtherDetails_Class OtherDetails { get; set; }
        [DataMember] public Model.Renewable_Class Renewable { get; set; }
        [DataMember] public Model.Retrofit RetrofitData { get; set; }
        [DataMember] public Model.SecondaryHeating_Class SecondaryHeating { get; set; }
        [DataMember] public Model.SpecialFeaturesClass SpecialFeatures { get; set; }
        [DataMember] public Model.WaterHeating_Class WaterHeating { get; set; }

        [DataContract(Name = "Survey_Class.AssessorDetails", Namespace = "http://schemas.datacontract.org/2004/07/RSAP.RdSAP")]
        public class AssessorDetails
        {
            [DataMember] public string AssessorNO { get; set; }
        }
    }

    [DataContract(Name = "OccupancyClass", Namespace = "http://schemas.datacontract.org/2004/07/CalculationService")]
    public class OccupancyClass
    {
    }

    [DataContract(Name = "Measure", Namespace = "http://schemas.datacontract.org/2004/07/CalculationService")]
    public class Measure
    {
        [DataMember] public string Description { get; set; }
        [DataMember] public double SAPChange { get; set; }
        [DataMember] public double CO2Change { get; set; }
        [DataMember] public double CostChange { get; set; }
    }

    [DataContract(Name = "ReturnResult", Namespace = "http://schemas.datacontract.org/2004/07/CalculationService")]
    public class ReturnResult
    {
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public bool Success { get; set; }
        [DataMember] public string Xml { get; set; }
    }

    public class CompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public T Result { get { RaiseExceptionIfNecessary(); return (T)results[0]; } }
    }

    public class RdSapCalculationForResultsCompletedEventArgs : CompletedEventArgs<EpcResults>
    {
        public RdSapCalculationForResultsCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class OaCalculationForXmlUsingSurveyCompletedEventArgs : CompletedEventArgs<ReturnResult>
    {
        public OaCalculationForXmlUsingSurveyCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class RdSapCalculationForXmlUsingSurveyCompletedEventArgs : CompletedEventArgs<ReturnResult>
    {
        public RdSapCalculationForXmlUsingSurveyCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class GdipCalculationForXmlCompletedEventArgs : CompletedEventArgs<ReturnResult>
    {
        public GdipCalculationForXmlCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class OaCalculationForXmlCompletedEventArgs : CompletedEventArgs<ReturnResult>
    {
        public OaCalculationForXmlCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class RdSapCalculationCompletedEventArgs : CompletedEventArgs<MelnemexRdSAPEPCValues>
    {
        public RdSapCalculationCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class RdSapCalculationForXmlCompletedEventArgs : CompletedEventArgs<ReturnResult>
    {
        public RdSapCalculationForXmlCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }
}
