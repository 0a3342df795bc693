namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Solar_gains2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Solar_gains2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Months Box74_mField;

        private Months Box75_mField;

        private Months Box76_mField;

        private Months Box77_mField;

        private Months Box78_mField;

        private Months Box79_mField;

        private Months Box80_mField;

        private Months Box81_mField;

        private Months Box82_mField;

        private Months Box83_mField;

        private Months Box84_mField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box74_m {
            get {
                return this.Box74_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box74_mField, value) != true)) {
                    this.Box74_mField = value;
                    this.RaisePropertyChanged("Box74_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box75_m {
            get {
                return this.Box75_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box75_mField, value) != true)) {
                    this.Box75_mField = value;
                    this.RaisePropertyChanged("Box75_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box76_m {
            get {
                return this.Box76_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box76_mField, value) != true)) {
                    this.Box76_mField = value;
                    this.RaisePropertyChanged("Box76_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box77_m {
            get {
                return this.Box77_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box77_mField, value) != true)) {
                    this.Box77_mField = value;
                    this.RaisePropertyChanged("Box77_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box78_m {
            get {
                return this.Box78_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box78_mField, value) != true)) {
                    this.Box78_mField = value;
                    this.RaisePropertyChanged("Box78_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box79_m {
            get {
                return this.Box79_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box79_mField, value) != true)) {
                    this.Box79_mField = value;
                    this.RaisePropertyChanged("Box79_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box80_m {
            get {
                return this.Box80_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box80_mField, value) != true)) {
                    this.Box80_mField = value;
                    this.RaisePropertyChanged("Box80_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box81_m {
            get {
                return this.Box81_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box81_mField, value) != true)) {
                    this.Box81_mField = value;
                    this.RaisePropertyChanged("Box81_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box82_m {
            get {
                return this.Box82_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box82_mField, value) != true)) {
                    this.Box82_mField = value;
                    this.RaisePropertyChanged("Box82_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box83_m {
            get {
                return this.Box83_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box83_mField, value) != true)) {
                    this.Box83_mField = value;
                    this.RaisePropertyChanged("Box83_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box84_m {
            get {
                return this.Box84_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box84_mField, value) != true)) {
                    this.Box84_mField = value;
                    this.RaisePropertyChanged("Box84_m");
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
