namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Mean_Int_Temp2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Mean_Int_Temp2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box85Field;
        
        private Months Box86_mField;
        
        private Months Box87_mField;
        
        private Months Box88_mField;
        
        private Months Box89_mField;
        
        private Months Box90_mField;
        
        private double Box91Field;
        
        private Months Box92_mField;
        
        private Months Box93_mField;
        
        private Months Box93a_mField;
        
        private double Box93bField;
        
        private Months Box93c_mField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box85 {
            get {
                return this.Box85Field;
            }
            set {
                if ((this.Box85Field.Equals(value) != true)) {
                    this.Box85Field = value;
                    this.RaisePropertyChanged("Box85");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box86_m {
            get {
                return this.Box86_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box86_mField, value) != true)) {
                    this.Box86_mField = value;
                    this.RaisePropertyChanged("Box86_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box87_m {
            get {
                return this.Box87_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box87_mField, value) != true)) {
                    this.Box87_mField = value;
                    this.RaisePropertyChanged("Box87_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box88_m {
            get {
                return this.Box88_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box88_mField, value) != true)) {
                    this.Box88_mField = value;
                    this.RaisePropertyChanged("Box88_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box89_m {
            get {
                return this.Box89_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box89_mField, value) != true)) {
                    this.Box89_mField = value;
                    this.RaisePropertyChanged("Box89_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box90_m {
            get {
                return this.Box90_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box90_mField, value) != true)) {
                    this.Box90_mField = value;
                    this.RaisePropertyChanged("Box90_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box91 {
            get {
                return this.Box91Field;
            }
            set {
                if ((this.Box91Field.Equals(value) != true)) {
                    this.Box91Field = value;
                    this.RaisePropertyChanged("Box91");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box92_m {
            get {
                return this.Box92_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box92_mField, value) != true)) {
                    this.Box92_mField = value;
                    this.RaisePropertyChanged("Box92_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box93_m {
            get {
                return this.Box93_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box93_mField, value) != true)) {
                    this.Box93_mField = value;
                    this.RaisePropertyChanged("Box93_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box93a_m {
            get {
                return this.Box93a_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box93a_mField, value) != true)) {
                    this.Box93a_mField = value;
                    this.RaisePropertyChanged("Box93a_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box93b {
            get {
                return this.Box93bField;
            }
            set {
                if ((this.Box93bField.Equals(value) != true)) {
                    this.Box93bField = value;
                    this.RaisePropertyChanged("Box93b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box93c_m {
            get {
                return this.Box93c_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box93c_mField, value) != true)) {
                    this.Box93c_mField = value;
                    this.RaisePropertyChanged("Box93c_m");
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
