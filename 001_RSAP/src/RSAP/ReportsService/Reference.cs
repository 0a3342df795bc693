namespace RSAP.ReportsService {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StandardChargeBreakDown", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class StandardChargeBreakDown : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double CommunityField;
        
        private double ElectricityField;
        
        private double GasField;
        
        private double OtherField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Community {
            get {
                return this.CommunityField;
            }
            set {
                if ((this.CommunityField.Equals(value) != true)) {
                    this.CommunityField = value;
                    this.RaisePropertyChanged("Community");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Electricity {
            get {
                return this.ElectricityField;
            }
            set {
                if ((this.ElectricityField.Equals(value) != true)) {
                    this.ElectricityField = value;
                    this.RaisePropertyChanged("Electricity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Gas {
            get {
                return this.GasField;
            }
            set {
                if ((this.GasField.Equals(value) != true)) {
                    this.GasField = value;
                    this.RaisePropertyChanged("Gas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Months", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Months : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double M1Field;
        
        private double M10Field;
        
        private double M11Field;
        
        private double M12Field;
        
        private double M2Field;
        
        private double M3Field;
        
        private double M4Field;
        
        private double M5Field;
        
        private double M6Field;
        
        private double M7Field;
        
        private double M8Field;
        
        private double M9Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M1 {
            get {
                return this.M1Field;
            }
            set {
                if ((this.M1Field.Equals(value) != true)) {
                    this.M1Field = value;
                    this.RaisePropertyChanged("M1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M10 {
            get {
                return this.M10Field;
            }
            set {
                if ((this.M10Field.Equals(value) != true)) {
                    this.M10Field = value;
                    this.RaisePropertyChanged("M10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M11 {
            get {
                return this.M11Field;
            }
            set {
                if ((this.M11Field.Equals(value) != true)) {
                    this.M11Field = value;
                    this.RaisePropertyChanged("M11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M12 {
            get {
                return this.M12Field;
            }
            set {
                if ((this.M12Field.Equals(value) != true)) {
                    this.M12Field = value;
                    this.RaisePropertyChanged("M12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M2 {
            get {
                return this.M2Field;
            }
            set {
                if ((this.M2Field.Equals(value) != true)) {
                    this.M2Field = value;
                    this.RaisePropertyChanged("M2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M3 {
            get {
                return this.M3Field;
            }
            set {
                if ((this.M3Field.Equals(value) != true)) {
                    this.M3Field = value;
                    this.RaisePropertyChanged("M3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M4 {
            get {
                return this.M4Field;
            }
            set {
                if ((this.M4Field.Equals(value) != true)) {
                    this.M4Field = value;
                    this.RaisePropertyChanged("M4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M5 {
            get {
                return this.M5Field;
            }
            set {
                if ((this.M5Field.Equals(value) != true)) {
                    this.M5Field = value;
                    this.RaisePropertyChanged("M5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M6 {
            get {
                return this.M6Field;
            }
            set {
                if ((this.M6Field.Equals(value) != true)) {
                    this.M6Field = value;
                    this.RaisePropertyChanged("M6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M7 {
            get {
                return this.M7Field;
            }
            set {
                if ((this.M7Field.Equals(value) != true)) {
                    this.M7Field = value;
                    this.RaisePropertyChanged("M7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M8 {
            get {
                return this.M8Field;
            }
            set {
                if ((this.M8Field.Equals(value) != true)) {
                    this.M8Field = value;
                    this.RaisePropertyChanged("M8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double M9 {
            get {
                return this.M9Field;
            }
            set {
                if ((this.M9Field.Equals(value) != true)) {
                    this.M9Field = value;
                    this.RaisePropertyChanged("M9");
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
