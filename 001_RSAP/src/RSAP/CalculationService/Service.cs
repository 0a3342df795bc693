using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RSAP.CalculationService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MelnemexRdSAP.Recommendation_Details", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public struct MelnemexRdSAPRecommendation_Details : System.ComponentModel.INotifyPropertyChanged {
        
        private string DescField;
        
        private string IDField;
        
        private RSAP.CalculationService.Measure RecommendationField;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc {
            get {
                return this.DescField;
            }
            set {
                if ((object.ReferenceEquals(this.DescField, value) != true)) {
                    this.DescField = value;
                    this.RaisePropertyChanged("Desc");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RSAP.CalculationService.Measure Recommendation {
            get {
                return this.RecommendationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecommendationField, value) != true)) {
                    this.RecommendationField = value;
                    this.RaisePropertyChanged("Recommendation");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler ev = this.PropertyChanged;
            if ((ev != null))
            {
                ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpcResults", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public class EpcResults : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RSAP.CalculationService.MelnemexRdSAPEPCValues EpcValuesField;
        
        private string ErrorStringField;
        
        private RSAP.CalculationService.OtherResults OtherResultsField;
        
        private bool SuccessField;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RSAP.CalculationService.MelnemexRdSAPEPCValues EpcValues {
            get {
                return this.EpcValuesField;
            }
            set {
                if ((this.EpcValuesField.Equals(value) != true)) {
                    this.EpcValuesField = value;
                    this.RaisePropertyChanged("EpcValues");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorStringField, value) != true)) {
                    this.ErrorStringField = value;
                    this.RaisePropertyChanged("ErrorString");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RSAP.CalculationService.OtherResults OtherResults {
            get {
                return this.OtherResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherResultsField, value) != true)) {
                    this.OtherResultsField = value;
                    this.RaisePropertyChanged("OtherResults");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler ev = this.PropertyChanged;
            if ((ev != null))
            {
                ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OtherResults", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public class OtherResults : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double AnnualCo2Field;
        
        private double AnnualCostField;
        
        private double AreaField;
        
        private double HeatingField;
        
        private double HotWaterField;
        
        private double OtherField;
        
        private double PenergyUseVField;
        
        private RSAP.CalculationService.RHI RhiField;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualCo2 {
            get {
                return this.AnnualCo2Field;
            }
            set {
                if ((this.AnnualCo2Field.Equals(value) != true)) {
                    this.AnnualCo2Field = value;
                    this.RaisePropertyChanged("AnnualCo2");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualCost {
            get {
                return this.AnnualCostField;
            }
            set {
                if ((this.AnnualCostField.Equals(value) != true)) {
                    this.AnnualCostField = value;
                    this.RaisePropertyChanged("AnnualCost");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Area {
            get {
                return this.AreaField;
            }
            set {
                if ((this.AreaField.Equals(value) != true)) {
                    this.AreaField = value;
                    this.RaisePropertyChanged("Area");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Heating {
            get {
                return this.HeatingField;
            }
            set {
                if ((this.HeatingField.Equals(value) != true)) {
                    this.HeatingField = value;
                    this.RaisePropertyChanged("Heating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double HotWater {
            get {
                return this.HotWaterField;
            }
            set {
                if ((this.HotWaterField.Equals(value) != true)) {
                    this.HotWaterField = value;
                    this.RaisePropertyChanged("HotWater");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Other {
            get {
                return this.OtherField;
            }
            set {
                if ((this.OtherField.Equals(value) != true)) {
                    this.OtherField = value;
                    this.RaisePropertyChanged("Other");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double PenergyUseV {
            get {
                return this.PenergyUseVField;
            }
            set {
                if ((this.PenergyUseVField.Equals(value) != true)) {
                    this.PenergyUseVField = value;
                    this.RaisePropertyChanged("PenergyUseV");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RSAP.CalculationService.RHI Rhi {
            get {
                return this.RhiField;
            }
            set {
                if ((object.ReferenceEquals(this.RhiField, value) != true)) {
                    this.RhiField = value;
                    this.RaisePropertyChanged("Rhi");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler ev = this.PropertyChanged;
            if ((ev != null))
            {
                ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MelnemexRdSAP.EPCValues", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public struct MelnemexRdSAPEPCValues : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<RSAP.CalculationService.MelnemexRdSAPRecommendation_Details> AltRecommendationsField;
        
        private double EEnRatingField;
        
        private double ESAPRatingField;
        
        private double EnRatingField;
        
        private string ErrorStringField;
        
        private double PEnRatingField;
        
        private double PSAPRatingField;
        
        private System.Collections.ObjectModel.ObservableCollection<RSAP.CalculationService.MelnemexRdSAPRecommendation_Details> RecommendationsField;
        
        private double SAPRatingField;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RSAP.CalculationService.MelnemexRdSAPRecommendation_Details> AltRecommendations {
            get {
                return this.AltRecommendationsField;
            }
            set {
                if ((object.ReferenceEquals(this.AltRecommendationsField, value) != true)) {
                    this.AltRecommendationsField = value;
                    this.RaisePropertyChanged("AltRecommendations");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double EEnRating {
            get {
                return this.EEnRatingField;
            }
            set {
                if ((this.EEnRatingField.Equals(value) != true)) {
                    this.EEnRatingField = value;
                    this.RaisePropertyChanged("EEnRating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ESAPRating {
            get {
                return this.ESAPRatingField;
            }
            set {
                if ((this.ESAPRatingField.Equals(value) != true)) {
                    this.ESAPRatingField = value;
                    this.RaisePropertyChanged("ESAPRating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double EnRating {
            get {
                return this.EnRatingField;
            }
            set {
                if ((this.EnRatingField.Equals(value) != true)) {
                    this.EnRatingField = value;
                    this.RaisePropertyChanged("EnRating");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorStringField, value) != true)) {
                    this.ErrorStringField = value;
                    this.RaisePropertyChanged("ErrorString");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double PEnRating {
            get {
                return this.PEnRatingField;
            }
            set {
                if ((this.PEnRatingField.Equals(value) != true)) {
                    this.PEnRatingField = value;
                    this.RaisePropertyChanged("PEnRating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double PSAPRating {
            get {
                return this.PSAPRatingField;
            }
            set {
                if ((this.PSAPRatingField.Equals(value) != true)) {
                    this.PSAPRatingField = value;
                    this.RaisePropertyChanged("PSAPRating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RSAP.CalculationService.MelnemexRdSAPRecommendation_Details> Recommendations {
            get {
                return this.RecommendationsField;
            }
            set {
                if ((object.ReferenceEquals(this.RecommendationsField, value) != true)) {
                    this.RecommendationsField = value;
                    this.RaisePropertyChanged("Recommendations");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SAPRating {
            get {
                return this.SAPRatingField;
            }
            set {
                if ((this.SAPRatingField.Equals(value) != true)) {
                    this.SAPRatingField = value;
                    this.RaisePropertyChanged("SAPRating");
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler ev = this.PropertyChanged;
            if ((ev != null))
            {
                ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
