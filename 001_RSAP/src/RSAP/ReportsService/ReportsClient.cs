/*
 * The report service: its contract (IReports), the data it takes beside the SAP worksheet
 * (Box2012): the EPR figures (EPR_Data) and the worksheet's additional details, and its
 * event-based client. Each operation answers the created document's path under the document
 * address (Globals.DocumentUrl). RSAP.Services.ReportService holds the app's one client.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RSAP.ReportsService
{
    [DataContract(Name = "EPR_Data", Namespace = "http://schemas.datacontract.org/2004/07/Reports")]
    public class EPR_Data
    {
        [DataMember] public double AnnualCO { get; set; }
        [DataMember] public double AnnualEne { get; set; }
        [DataMember] public string AssessorNameV { get; set; }
        [DataMember] public string AssessorsAccreditationNoV { get; set; }
        [DataMember] public double CO2AmountV { get; set; }
        [DataMember] public int Co2Potential { get; set; }
        [DataMember] public int Co2Rating { get; set; }
        [DataMember] public DateTime DateofAssessmentV { get; set; }
        [DataMember] public bool Draft { get; set; }
        [DataMember] public string EmailAddV { get; set; }
        [DataMember] public ObservableCollection<Measures> MeasureList { get; set; }
        [DataMember] public double PenergyUseV { get; set; }
        [DataMember] public string PhoneNoV { get; set; }
        [DataMember] public string PostCodeV { get; set; }
        [DataMember] public string PropertyAddressV { get; set; }
        [DataMember] public string RDSAPIDv { get; set; }
        [DataMember] public string RSAPScoringToolV { get; set; }
        [DataMember] public int SAPPotential { get; set; }
        [DataMember] public int SAPRating { get; set; }
        [DataMember] public int SHExistingDwellingV { get; set; }
        [DataMember] public int SHImpactofLoftV { get; set; }
        [DataMember] public int SHImpactofcavityV { get; set; }
        [DataMember] public int SHImpactofsolidV { get; set; }
        [DataMember] public double TotalFloorAreaV { get; set; }
        [DataMember] public string UQRNv { get; set; }
        [DataMember] public string VersionV { get; set; }
        [DataMember] public int WHExistingDwellingV { get; set; }

        [DataContract(Name = "EPR_Data.Measures", Namespace = "http://schemas.datacontract.org/2004/07/Reports")]
        public class Measures
        {
            [DataMember] public double CarbonS { get; set; }
            [DataMember] public double CostS { get; set; }
            [DataMember] public double CostScore { get; set; }
            [DataMember] public double IUFv { get; set; }
            [DataMember] public double IndicativeC { get; set; }
            [DataMember] public int Life { get; set; }
            [DataMember] public double LifetimeCS { get; set; }
            [DataMember] public string MeasureType { get; set; }
            [DataMember] public double TCO2 { get; set; }
        }
    }

    [DataContract(Name = "AdditionalDetails", Namespace = "http://schemas.datacontract.org/2004/07/Reports")]
    public class AdditionalDetails
    {
        [DataMember] public AssessorDetails Assessor { get; set; }
        [DataMember] public string CalculationEngine { get; set; }
        [DataMember] public CalculationType CalculationVersion { get; set; }
        [DataMember] public bool PcdfPrices { get; set; }
        [DataMember] public string RdSapid { get; set; }
        [DataMember] public string SoftwareCalculationEngine { get; set; }

        [DataContract(Name = "AdditionalDetails.AssessorDetails", Namespace = "http://schemas.datacontract.org/2004/07/Reports")]
        public class AssessorDetails
        {
            [DataMember] public string FirstName { get; set; }
            [DataMember] public string LastName { get; set; }
            [DataMember] public string MelnemexNumber { get; set; }
        }

        [DataContract(Name = "AdditionalDetails.CalculationType", Namespace = "http://schemas.datacontract.org/2004/07/Reports")]
        public enum CalculationType
        {
            [EnumMember] SapCalculation = 0,
            [EnumMember] RdSapCalculation = 1,
        }
    }

    [ServiceContract(Name = "IReports", Namespace = "http://tempuri.org/")]
    public interface IReports
    {
        [OperationContract] Task<string> Create_EPRAsync(EPR_Data data, string transactionId, string encript);
        [OperationContract] Task<string> Create_SAP_ReportAsync(Box2012 worksheet, AdditionalDetails details);
    }

    public class ReportCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public ReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { RaiseExceptionIfNecessary(); return (string)results[0]; } }
    }

    public class Create_EPRCompletedEventArgs : ReportCompletedEventArgs
    {
        public Create_EPRCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class Create_SAP_ReportCompletedEventArgs : ReportCompletedEventArgs
    {
        public Create_SAP_ReportCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class ReportsClient : ClientBase<IReports>
    {
        public ReportsClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<Create_EPRCompletedEventArgs> Create_EPRCompleted;
        public event EventHandler<Create_SAP_ReportCompletedEventArgs> Create_SAP_ReportCompleted;

        static object[] Results(Task<string> t) => t.IsFaulted ? null : new object[] { t.Result };

        public void Create_EPRAsync(EPR_Data data, string transactionId, string encript) =>
            Channel.Create_EPRAsync(data, transactionId, encript).ContinueWith(t =>
                Create_EPRCompleted?.Invoke(this, new Create_EPRCompletedEventArgs(Results(t), t.Exception?.InnerException, false, null)));

        public void Create_SAP_ReportAsync(Box2012 worksheet, AdditionalDetails details) =>
            Channel.Create_SAP_ReportAsync(worksheet, details).ContinueWith(t =>
                Create_SAP_ReportCompleted?.Invoke(this, new Create_SAP_ReportCompletedEventArgs(Results(t), t.Exception?.InnerException, false, null)));
    }
}
