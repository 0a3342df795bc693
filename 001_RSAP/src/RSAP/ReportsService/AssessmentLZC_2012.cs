namespace RSAP.ReportsService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssessmentLZC_2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class AssessmentLZC_2012 : System.ComponentModel.INotifyPropertyChanged {
        
        private double NField;
        
        private double ZC1Field;
        
        private double ZC2Field;
        
        private double ZC3Field;
        
        private double ZC4Field;
        
        private double ZC5Field;
        
        private double ZC6Field;
        
        private double ZC7Field;
        
        private double ZC8Field;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double N {
            get {
                return this.NField;
            }
            set {
                if ((this.NField.Equals(value) != true)) {
                    this.NField = value;
                    this.RaisePropertyChanged("N");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC1 {
            get {
                return this.ZC1Field;
            }
            set {
                if ((this.ZC1Field.Equals(value) != true)) {
                    this.ZC1Field = value;
                    this.RaisePropertyChanged("ZC1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC2 {
            get {
                return this.ZC2Field;
            }
            set {
                if ((this.ZC2Field.Equals(value) != true)) {
                    this.ZC2Field = value;
                    this.RaisePropertyChanged("ZC2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC3 {
            get {
                return this.ZC3Field;
            }
            set {
                if ((this.ZC3Field.Equals(value) != true)) {
                    this.ZC3Field = value;
                    this.RaisePropertyChanged("ZC3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC4 {
            get {
                return this.ZC4Field;
            }
            set {
                if ((this.ZC4Field.Equals(value) != true)) {
                    this.ZC4Field = value;
                    this.RaisePropertyChanged("ZC4");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC5 {
            get {
                return this.ZC5Field;
            }
            set {
                if ((this.ZC5Field.Equals(value) != true)) {
                    this.ZC5Field = value;
                    this.RaisePropertyChanged("ZC5");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC6 {
            get {
                return this.ZC6Field;
            }
            set {
                if ((this.ZC6Field.Equals(value) != true)) {
                    this.ZC6Field = value;
                    this.RaisePropertyChanged("ZC6");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC7 {
            get {
                return this.ZC7Field;
            }
            set {
                if ((this.ZC7Field.Equals(value) != true)) {
                    this.ZC7Field = value;
                    this.RaisePropertyChanged("ZC7");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZC8 {
            get {
                return this.ZC8Field;
            }
            set {
                if ((this.ZC8Field.Equals(value) != true)) {
                    this.ZC8Field = value;
                    this.RaisePropertyChanged("ZC8");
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
