namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Internal_gains2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Internal_gains2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Months Box66_mField;
        
        private Months Box67_mField;
        
        private Months Box68_mField;
        
        private Months Box69_mField;
        
        private Months Box70_mField;
        
        private Months Box71_mField;
        
        private Months Box72_mField;
        
        private Months Box72a_mField;
        
        private Months Box73_mField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box66_m {
            get {
                return this.Box66_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box66_mField, value) != true)) {
                    this.Box66_mField = value;
                    this.RaisePropertyChanged("Box66_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box67_m {
            get {
                return this.Box67_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box67_mField, value) != true)) {
                    this.Box67_mField = value;
                    this.RaisePropertyChanged("Box67_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box68_m {
            get {
                return this.Box68_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box68_mField, value) != true)) {
                    this.Box68_mField = value;
                    this.RaisePropertyChanged("Box68_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box69_m {
            get {
                return this.Box69_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box69_mField, value) != true)) {
                    this.Box69_mField = value;
                    this.RaisePropertyChanged("Box69_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box70_m {
            get {
                return this.Box70_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box70_mField, value) != true)) {
                    this.Box70_mField = value;
                    this.RaisePropertyChanged("Box70_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box71_m {
            get {
                return this.Box71_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box71_mField, value) != true)) {
                    this.Box71_mField = value;
                    this.RaisePropertyChanged("Box71_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box72_m {
            get {
                return this.Box72_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box72_mField, value) != true)) {
                    this.Box72_mField = value;
                    this.RaisePropertyChanged("Box72_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box72a_m {
            get {
                return this.Box72a_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box72a_mField, value) != true)) {
                    this.Box72a_mField = value;
                    this.RaisePropertyChanged("Box72a_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box73_m {
            get {
                return this.Box73_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box73_mField, value) != true)) {
                    this.Box73_mField = value;
                    this.RaisePropertyChanged("Box73_m");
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
