namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Space_heating_requirement2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Space_heating_requirement2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Months Box94_mField;
        
        private Months Box95_mField;
        
        private Months Box96_mField;
        
        private Months Box97_mField;
        
        private double Box98Field;
        
        private Months Box98_mField;
        
        private double Box99Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box94_m {
            get {
                return this.Box94_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box94_mField, value) != true)) {
                    this.Box94_mField = value;
                    this.RaisePropertyChanged("Box94_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box95_m {
            get {
                return this.Box95_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box95_mField, value) != true)) {
                    this.Box95_mField = value;
                    this.RaisePropertyChanged("Box95_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box96_m {
            get {
                return this.Box96_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box96_mField, value) != true)) {
                    this.Box96_mField = value;
                    this.RaisePropertyChanged("Box96_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box97_m {
            get {
                return this.Box97_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box97_mField, value) != true)) {
                    this.Box97_mField = value;
                    this.RaisePropertyChanged("Box97_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box98 {
            get {
                return this.Box98Field;
            }
            set {
                if ((this.Box98Field.Equals(value) != true)) {
                    this.Box98Field = value;
                    this.RaisePropertyChanged("Box98");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box98_m {
            get {
                return this.Box98_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box98_mField, value) != true)) {
                    this.Box98_mField = value;
                    this.RaisePropertyChanged("Box98_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box99 {
            get {
                return this.Box99Field;
            }
            set {
                if ((this.Box99Field.Equals(value) != true)) {
                    this.Box99Field = value;
                    this.RaisePropertyChanged("Box99");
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
