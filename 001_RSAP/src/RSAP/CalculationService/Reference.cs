namespace RSAP.CalculationService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OA_XML_Info", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public partial class OA_XML_Info : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int WallInsulationLocationField;
        
        private int WallTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallInsulationLocation {
            get {
                return this.WallInsulationLocationField;
            }
            set {
                if ((this.WallInsulationLocationField.Equals(value) != true)) {
                    this.WallInsulationLocationField = value;
                    this.RaisePropertyChanged("WallInsulationLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallType {
            get {
                return this.WallTypeField;
            }
            set {
                if ((this.WallTypeField.Equals(value) != true)) {
                    this.WallTypeField = value;
                    this.RaisePropertyChanged("WallType");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RHI", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public partial class RHI : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double CavityInsulationField;
        
        private double LoftInsulationField;
        
        private double SolidInsulationField;
        
        private double SpaceHeatingExistingField;
        
        private double WaterHeatingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CavityInsulation {
            get {
                return this.CavityInsulationField;
            }
            set {
                if ((this.CavityInsulationField.Equals(value) != true)) {
                    this.CavityInsulationField = value;
                    this.RaisePropertyChanged("CavityInsulation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LoftInsulation {
            get {
                return this.LoftInsulationField;
            }
            set {
                if ((this.LoftInsulationField.Equals(value) != true)) {
                    this.LoftInsulationField = value;
                    this.RaisePropertyChanged("LoftInsulation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SolidInsulation {
            get {
                return this.SolidInsulationField;
            }
            set {
                if ((this.SolidInsulationField.Equals(value) != true)) {
                    this.SolidInsulationField = value;
                    this.RaisePropertyChanged("SolidInsulation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SpaceHeatingExisting {
            get {
                return this.SpaceHeatingExistingField;
            }
            set {
                if ((this.SpaceHeatingExistingField.Equals(value) != true)) {
                    this.SpaceHeatingExistingField = value;
                    this.RaisePropertyChanged("SpaceHeatingExisting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WaterHeating {
            get {
                return this.WaterHeatingField;
            }
            set {
                if ((this.WaterHeatingField.Equals(value) != true)) {
                    this.WaterHeatingField = value;
                    this.RaisePropertyChanged("WaterHeating");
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
