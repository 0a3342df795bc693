namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HeatLoss2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class HeatLoss2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box26HLField;
        
        private double Box27HLField;
        
        private double Box27aHLField;
        
        private double Box28HCField;
        
        private double Box28HLField;
        
        private double Box28aHCField;
        
        private double Box28aHLField;
        
        private double Box28bHCField;
        
        private double Box28bHLField;
        
        private double Box29HCField;
        
        private double Box29HLField;
        
        private double Box29aHCField;
        
        private double Box29aHLField;
        
        private double Box30HCField;
        
        private double Box30HLField;
        
        private double Box31Field;
        
        private double Box32HCField;
        
        private double Box32HLField;
        
        private double Box32aHCField;
        
        private double Box32bHCField;
        
        private double Box32cHCField;
        
        private double Box32dHCField;
        
        private double Box32eHCField;
        
        private double Box33Field;
        
        private double Box34Field;
        
        private double Box35Field;
        
        private double Box36Field;
        
        private double Box37Field;
        
        private Months Box38_mField;
        
        private double Box39Field;
        
        private Months Box39_mField;
        
        private double Box40Field;
        
        private Months Box40_mField;
        
        private Months Box41_mField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box26HL {
            get {
                return this.Box26HLField;
            }
            set {
                if ((this.Box26HLField.Equals(value) != true)) {
                    this.Box26HLField = value;
                    this.RaisePropertyChanged("Box26HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box27HL {
            get {
                return this.Box27HLField;
            }
            set {
                if ((this.Box27HLField.Equals(value) != true)) {
                    this.Box27HLField = value;
                    this.RaisePropertyChanged("Box27HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box27aHL {
            get {
                return this.Box27aHLField;
            }
            set {
                if ((this.Box27aHLField.Equals(value) != true)) {
                    this.Box27aHLField = value;
                    this.RaisePropertyChanged("Box27aHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28HC {
            get {
                return this.Box28HCField;
            }
            set {
                if ((this.Box28HCField.Equals(value) != true)) {
                    this.Box28HCField = value;
                    this.RaisePropertyChanged("Box28HC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28HL {
            get {
                return this.Box28HLField;
            }
            set {
                if ((this.Box28HLField.Equals(value) != true)) {
                    this.Box28HLField = value;
                    this.RaisePropertyChanged("Box28HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28aHC {
            get {
                return this.Box28aHCField;
            }
            set {
                if ((this.Box28aHCField.Equals(value) != true)) {
                    this.Box28aHCField = value;
                    this.RaisePropertyChanged("Box28aHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28aHL {
            get {
                return this.Box28aHLField;
            }
            set {
                if ((this.Box28aHLField.Equals(value) != true)) {
                    this.Box28aHLField = value;
                    this.RaisePropertyChanged("Box28aHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28bHC {
            get {
                return this.Box28bHCField;
            }
            set {
                if ((this.Box28bHCField.Equals(value) != true)) {
                    this.Box28bHCField = value;
                    this.RaisePropertyChanged("Box28bHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box28bHL {
            get {
                return this.Box28bHLField;
            }
            set {
                if ((this.Box28bHLField.Equals(value) != true)) {
                    this.Box28bHLField = value;
                    this.RaisePropertyChanged("Box28bHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box29HC {
            get {
                return this.Box29HCField;
            }
            set {
                if ((this.Box29HCField.Equals(value) != true)) {
                    this.Box29HCField = value;
                    this.RaisePropertyChanged("Box29HC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box29HL {
            get {
                return this.Box29HLField;
            }
            set {
                if ((this.Box29HLField.Equals(value) != true)) {
                    this.Box29HLField = value;
                    this.RaisePropertyChanged("Box29HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box29aHC {
            get {
                return this.Box29aHCField;
            }
            set {
                if ((this.Box29aHCField.Equals(value) != true)) {
                    this.Box29aHCField = value;
                    this.RaisePropertyChanged("Box29aHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box29aHL {
            get {
                return this.Box29aHLField;
            }
            set {
                if ((this.Box29aHLField.Equals(value) != true)) {
                    this.Box29aHLField = value;
                    this.RaisePropertyChanged("Box29aHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box30HC {
            get {
                return this.Box30HCField;
            }
            set {
                if ((this.Box30HCField.Equals(value) != true)) {
                    this.Box30HCField = value;
                    this.RaisePropertyChanged("Box30HC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box30HL {
            get {
                return this.Box30HLField;
            }
            set {
                if ((this.Box30HLField.Equals(value) != true)) {
                    this.Box30HLField = value;
                    this.RaisePropertyChanged("Box30HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box31 {
            get {
                return this.Box31Field;
            }
            set {
                if ((this.Box31Field.Equals(value) != true)) {
                    this.Box31Field = value;
                    this.RaisePropertyChanged("Box31");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32HC {
            get {
                return this.Box32HCField;
            }
            set {
                if ((this.Box32HCField.Equals(value) != true)) {
                    this.Box32HCField = value;
                    this.RaisePropertyChanged("Box32HC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32HL {
            get {
                return this.Box32HLField;
            }
            set {
                if ((this.Box32HLField.Equals(value) != true)) {
                    this.Box32HLField = value;
                    this.RaisePropertyChanged("Box32HL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32aHC {
            get {
                return this.Box32aHCField;
            }
            set {
                if ((this.Box32aHCField.Equals(value) != true)) {
                    this.Box32aHCField = value;
                    this.RaisePropertyChanged("Box32aHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32bHC {
            get {
                return this.Box32bHCField;
            }
            set {
                if ((this.Box32bHCField.Equals(value) != true)) {
                    this.Box32bHCField = value;
                    this.RaisePropertyChanged("Box32bHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32cHC {
            get {
                return this.Box32cHCField;
            }
            set {
                if ((this.Box32cHCField.Equals(value) != true)) {
                    this.Box32cHCField = value;
                    this.RaisePropertyChanged("Box32cHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32dHC {
            get {
                return this.Box32dHCField;
            }
            set {
                if ((this.Box32dHCField.Equals(value) != true)) {
                    this.Box32dHCField = value;
                    this.RaisePropertyChanged("Box32dHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box32eHC {
            get {
                return this.Box32eHCField;
            }
            set {
                if ((this.Box32eHCField.Equals(value) != true)) {
                    this.Box32eHCField = value;
                    this.RaisePropertyChanged("Box32eHC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box33 {
            get {
                return this.Box33Field;
            }
            set {
                if ((this.Box33Field.Equals(value) != true)) {
                    this.Box33Field = value;
                    this.RaisePropertyChanged("Box33");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box34 {
            get {
                return this.Box34Field;
            }
            set {
                if ((this.Box34Field.Equals(value) != true)) {
                    this.Box34Field = value;
                    this.RaisePropertyChanged("Box34");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box35 {
            get {
                return this.Box35Field;
            }
            set {
                if ((this.Box35Field.Equals(value) != true)) {
                    this.Box35Field = value;
                    this.RaisePropertyChanged("Box35");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box36 {
            get {
                return this.Box36Field;
            }
            set {
                if ((this.Box36Field.Equals(value) != true)) {
                    this.Box36Field = value;
                    this.RaisePropertyChanged("Box36");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box37 {
            get {
                return this.Box37Field;
            }
            set {
                if ((this.Box37Field.Equals(value) != true)) {
                    this.Box37Field = value;
                    this.RaisePropertyChanged("Box37");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box38_m {
            get {
                return this.Box38_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box38_mField, value) != true)) {
                    this.Box38_mField = value;
                    this.RaisePropertyChanged("Box38_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box39 {
            get {
                return this.Box39Field;
            }
            set {
                if ((this.Box39Field.Equals(value) != true)) {
                    this.Box39Field = value;
                    this.RaisePropertyChanged("Box39");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box39_m {
            get {
                return this.Box39_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box39_mField, value) != true)) {
                    this.Box39_mField = value;
                    this.RaisePropertyChanged("Box39_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box40 {
            get {
                return this.Box40Field;
            }
            set {
                if ((this.Box40Field.Equals(value) != true)) {
                    this.Box40Field = value;
                    this.RaisePropertyChanged("Box40");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box40_m {
            get {
                return this.Box40_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box40_mField, value) != true)) {
                    this.Box40_mField = value;
                    this.RaisePropertyChanged("Box40_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box41_m {
            get {
                return this.Box41_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box41_mField, value) != true)) {
                    this.Box41_mField = value;
                    this.RaisePropertyChanged("Box41_m");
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
