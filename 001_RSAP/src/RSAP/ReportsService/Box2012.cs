namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Box2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Box2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Actual_costs_10a2012 Actual_costs_10aField;
        
        private Actual_costs_10b2012 Actual_costs_10bField;
        
        private AssessmentLZC_2012 AssessmentLZC2012Field;
        
        private CO2_Emissions_12a2012 CO2_Emissions_12aField;
        
        private CO2_Emissions_12b2012 CO2_Emissions_12bField;
        
        private Dimensions2012 DimensionsField;
        
        private Energy_Requirements_9a2012 Energy_Requirements_9aField;
        
        private Energy_Requirements_9b2012 Energy_Requirements_9bField;
        
        private Fabric_Energy_Efficiency2012 Fabric_Energy_EfficiencyField;
        
        private Fuel_costs_10a2012 Fuel_costs_10aField;
        
        private Fuel_costs_10b2012 Fuel_costs_10bField;
        
        private HeatLoss2012 HeatLossField;
        
        private Internal_gains2012 Internal_gainsField;
        
        private Mean_Int_Temp2012 Mean_Int_TempField;
        
        private Primary_Energy_13a2012 Primary_Energy_13aField;
        
        private Primary_Energy_13b2012 Primary_Energy_13bField;
        
        private Renewable2012 RenewableField;
        
        private SAP_rating_11a2012 SAP_rating_11aField;
        
        private SAP_rating_11b2012 SAP_rating_11bField;
        
        private Solar_gains2012 Solar_gainsField;
        
        private Space_cooling_requirement2012 Space_cooling_requirementField;
        
        private Space_heating_requirement2012 Space_heating_requirementField;
        
        private Ventilation2012 VentilationField;
        
        private Water_heating2012 Water_heatingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actual_costs_10a2012 Actual_costs_10a {
            get {
                return this.Actual_costs_10aField;
            }
            set {
                if ((object.ReferenceEquals(this.Actual_costs_10aField, value) != true)) {
                    this.Actual_costs_10aField = value;
                    this.RaisePropertyChanged("Actual_costs_10a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actual_costs_10b2012 Actual_costs_10b {
            get {
                return this.Actual_costs_10bField;
            }
            set {
                if ((object.ReferenceEquals(this.Actual_costs_10bField, value) != true)) {
                    this.Actual_costs_10bField = value;
                    this.RaisePropertyChanged("Actual_costs_10b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssessmentLZC_2012 AssessmentLZC2012 {
            get {
                return this.AssessmentLZC2012Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssessmentLZC2012Field, value) != true)) {
                    this.AssessmentLZC2012Field = value;
                    this.RaisePropertyChanged("AssessmentLZC2012");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CO2_Emissions_12a2012 CO2_Emissions_12a {
            get {
                return this.CO2_Emissions_12aField;
            }
            set {
                if ((object.ReferenceEquals(this.CO2_Emissions_12aField, value) != true)) {
                    this.CO2_Emissions_12aField = value;
                    this.RaisePropertyChanged("CO2_Emissions_12a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CO2_Emissions_12b2012 CO2_Emissions_12b {
            get {
                return this.CO2_Emissions_12bField;
            }
            set {
                if ((object.ReferenceEquals(this.CO2_Emissions_12bField, value) != true)) {
                    this.CO2_Emissions_12bField = value;
                    this.RaisePropertyChanged("CO2_Emissions_12b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dimensions2012 Dimensions {
            get {
                return this.DimensionsField;
            }
            set {
                if ((object.ReferenceEquals(this.DimensionsField, value) != true)) {
                    this.DimensionsField = value;
                    this.RaisePropertyChanged("Dimensions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Energy_Requirements_9a2012 Energy_Requirements_9a {
            get {
                return this.Energy_Requirements_9aField;
            }
            set {
                if ((object.ReferenceEquals(this.Energy_Requirements_9aField, value) != true)) {
                    this.Energy_Requirements_9aField = value;
                    this.RaisePropertyChanged("Energy_Requirements_9a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Energy_Requirements_9b2012 Energy_Requirements_9b {
            get {
                return this.Energy_Requirements_9bField;
            }
            set {
                if ((object.ReferenceEquals(this.Energy_Requirements_9bField, value) != true)) {
                    this.Energy_Requirements_9bField = value;
                    this.RaisePropertyChanged("Energy_Requirements_9b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fabric_Energy_Efficiency2012 Fabric_Energy_Efficiency {
            get {
                return this.Fabric_Energy_EfficiencyField;
            }
            set {
                if ((object.ReferenceEquals(this.Fabric_Energy_EfficiencyField, value) != true)) {
                    this.Fabric_Energy_EfficiencyField = value;
                    this.RaisePropertyChanged("Fabric_Energy_Efficiency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fuel_costs_10a2012 Fuel_costs_10a {
            get {
                return this.Fuel_costs_10aField;
            }
            set {
                if ((object.ReferenceEquals(this.Fuel_costs_10aField, value) != true)) {
                    this.Fuel_costs_10aField = value;
                    this.RaisePropertyChanged("Fuel_costs_10a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fuel_costs_10b2012 Fuel_costs_10b {
            get {
                return this.Fuel_costs_10bField;
            }
            set {
                if ((object.ReferenceEquals(this.Fuel_costs_10bField, value) != true)) {
                    this.Fuel_costs_10bField = value;
                    this.RaisePropertyChanged("Fuel_costs_10b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HeatLoss2012 HeatLoss {
            get {
                return this.HeatLossField;
            }
            set {
                if ((object.ReferenceEquals(this.HeatLossField, value) != true)) {
                    this.HeatLossField = value;
                    this.RaisePropertyChanged("HeatLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Internal_gains2012 Internal_gains {
            get {
                return this.Internal_gainsField;
            }
            set {
                if ((object.ReferenceEquals(this.Internal_gainsField, value) != true)) {
                    this.Internal_gainsField = value;
                    this.RaisePropertyChanged("Internal_gains");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Mean_Int_Temp2012 Mean_Int_Temp {
            get {
                return this.Mean_Int_TempField;
            }
            set {
                if ((object.ReferenceEquals(this.Mean_Int_TempField, value) != true)) {
                    this.Mean_Int_TempField = value;
                    this.RaisePropertyChanged("Mean_Int_Temp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Primary_Energy_13a2012 Primary_Energy_13a {
            get {
                return this.Primary_Energy_13aField;
            }
            set {
                if ((object.ReferenceEquals(this.Primary_Energy_13aField, value) != true)) {
                    this.Primary_Energy_13aField = value;
                    this.RaisePropertyChanged("Primary_Energy_13a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Primary_Energy_13b2012 Primary_Energy_13b {
            get {
                return this.Primary_Energy_13bField;
            }
            set {
                if ((object.ReferenceEquals(this.Primary_Energy_13bField, value) != true)) {
                    this.Primary_Energy_13bField = value;
                    this.RaisePropertyChanged("Primary_Energy_13b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Renewable2012 Renewable {
            get {
                return this.RenewableField;
            }
            set {
                if ((object.ReferenceEquals(this.RenewableField, value) != true)) {
                    this.RenewableField = value;
                    this.RaisePropertyChanged("Renewable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SAP_rating_11a2012 SAP_rating_11a {
            get {
                return this.SAP_rating_11aField;
            }
            set {
                if ((object.ReferenceEquals(this.SAP_rating_11aField, value) != true)) {
                    this.SAP_rating_11aField = value;
                    this.RaisePropertyChanged("SAP_rating_11a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SAP_rating_11b2012 SAP_rating_11b {
            get {
                return this.SAP_rating_11bField;
            }
            set {
                if ((object.ReferenceEquals(this.SAP_rating_11bField, value) != true)) {
                    this.SAP_rating_11bField = value;
                    this.RaisePropertyChanged("SAP_rating_11b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Solar_gains2012 Solar_gains {
            get {
                return this.Solar_gainsField;
            }
            set {
                if ((object.ReferenceEquals(this.Solar_gainsField, value) != true)) {
                    this.Solar_gainsField = value;
                    this.RaisePropertyChanged("Solar_gains");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Space_cooling_requirement2012 Space_cooling_requirement {
            get {
                return this.Space_cooling_requirementField;
            }
            set {
                if ((object.ReferenceEquals(this.Space_cooling_requirementField, value) != true)) {
                    this.Space_cooling_requirementField = value;
                    this.RaisePropertyChanged("Space_cooling_requirement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Space_heating_requirement2012 Space_heating_requirement {
            get {
                return this.Space_heating_requirementField;
            }
            set {
                if ((object.ReferenceEquals(this.Space_heating_requirementField, value) != true)) {
                    this.Space_heating_requirementField = value;
                    this.RaisePropertyChanged("Space_heating_requirement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Ventilation2012 Ventilation {
            get {
                return this.VentilationField;
            }
            set {
                if ((object.ReferenceEquals(this.VentilationField, value) != true)) {
                    this.VentilationField = value;
                    this.RaisePropertyChanged("Ventilation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Water_heating2012 Water_heating {
            get {
                return this.Water_heatingField;
            }
            set {
                if ((object.ReferenceEquals(this.Water_heatingField, value) != true)) {
                    this.Water_heatingField = value;
                    this.RaisePropertyChanged("Water_heating");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
