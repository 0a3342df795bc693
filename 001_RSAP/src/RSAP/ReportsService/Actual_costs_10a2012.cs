namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actual_costs_10a2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Actual_costs_10a2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box240Field;
        
        private double Box240PField;
        
        private double Box241Field;
        
        private double Box241PField;
        
        private double Box242Field;
        
        private double Box242PField;
        
        private double Box243Field;
        
        private double Box244Field;
        
        private double Box245Field;
        
        private double Box245PField;
        
        private double Box246Field;
        
        private double Box246PField;
        
        private double Box247Field;
        
        private double Box247ImmField;
        
        private double Box247PField;
        
        private double Box247PImmField;
        
        private double Box248Field;
        
        private double Box248PField;
        
        private double Box249Field;
        
        private double Box249PField;
        
        private double Box249WaterField;
        
        private double Box250Field;
        
        private double Box250PField;
        
        private double Box250aField;
        
        private double Box250bField;
        
        private double Box250cField;
        
        private double Box250eField;
        
        private double Box251Field;
        
        private double Box255Field;
        
        private double HeatingCostField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box240 {
            get {
                return this.Box240Field;
            }
            set {
                if ((this.Box240Field.Equals(value) != true)) {
                    this.Box240Field = value;
                    this.RaisePropertyChanged("Box240");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box240P {
            get {
                return this.Box240PField;
            }
            set {
                if ((this.Box240PField.Equals(value) != true)) {
                    this.Box240PField = value;
                    this.RaisePropertyChanged("Box240P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box241 {
            get {
                return this.Box241Field;
            }
            set {
                if ((this.Box241Field.Equals(value) != true)) {
                    this.Box241Field = value;
                    this.RaisePropertyChanged("Box241");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box241P {
            get {
                return this.Box241PField;
            }
            set {
                if ((this.Box241PField.Equals(value) != true)) {
                    this.Box241PField = value;
                    this.RaisePropertyChanged("Box241P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box242 {
            get {
                return this.Box242Field;
            }
            set {
                if ((this.Box242Field.Equals(value) != true)) {
                    this.Box242Field = value;
                    this.RaisePropertyChanged("Box242");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box242P {
            get {
                return this.Box242PField;
            }
            set {
                if ((this.Box242PField.Equals(value) != true)) {
                    this.Box242PField = value;
                    this.RaisePropertyChanged("Box242P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box243 {
            get {
                return this.Box243Field;
            }
            set {
                if ((this.Box243Field.Equals(value) != true)) {
                    this.Box243Field = value;
                    this.RaisePropertyChanged("Box243");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box244 {
            get {
                return this.Box244Field;
            }
            set {
                if ((this.Box244Field.Equals(value) != true)) {
                    this.Box244Field = value;
                    this.RaisePropertyChanged("Box244");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box245 {
            get {
                return this.Box245Field;
            }
            set {
                if ((this.Box245Field.Equals(value) != true)) {
                    this.Box245Field = value;
                    this.RaisePropertyChanged("Box245");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box245P {
            get {
                return this.Box245PField;
            }
            set {
                if ((this.Box245PField.Equals(value) != true)) {
                    this.Box245PField = value;
                    this.RaisePropertyChanged("Box245P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box246 {
            get {
                return this.Box246Field;
            }
            set {
                if ((this.Box246Field.Equals(value) != true)) {
                    this.Box246Field = value;
                    this.RaisePropertyChanged("Box246");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box246P {
            get {
                return this.Box246PField;
            }
            set {
                if ((this.Box246PField.Equals(value) != true)) {
                    this.Box246PField = value;
                    this.RaisePropertyChanged("Box246P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box247 {
            get {
                return this.Box247Field;
            }
            set {
                if ((this.Box247Field.Equals(value) != true)) {
                    this.Box247Field = value;
                    this.RaisePropertyChanged("Box247");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box247Imm {
            get {
                return this.Box247ImmField;
            }
            set {
                if ((this.Box247ImmField.Equals(value) != true)) {
                    this.Box247ImmField = value;
                    this.RaisePropertyChanged("Box247Imm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box247P {
            get {
                return this.Box247PField;
            }
            set {
                if ((this.Box247PField.Equals(value) != true)) {
                    this.Box247PField = value;
                    this.RaisePropertyChanged("Box247P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box247PImm {
            get {
                return this.Box247PImmField;
            }
            set {
                if ((this.Box247PImmField.Equals(value) != true)) {
                    this.Box247PImmField = value;
                    this.RaisePropertyChanged("Box247PImm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box248 {
            get {
                return this.Box248Field;
            }
            set {
                if ((this.Box248Field.Equals(value) != true)) {
                    this.Box248Field = value;
                    this.RaisePropertyChanged("Box248");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box248P {
            get {
                return this.Box248PField;
            }
            set {
                if ((this.Box248PField.Equals(value) != true)) {
                    this.Box248PField = value;
                    this.RaisePropertyChanged("Box248P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box249 {
            get {
                return this.Box249Field;
            }
            set {
                if ((this.Box249Field.Equals(value) != true)) {
                    this.Box249Field = value;
                    this.RaisePropertyChanged("Box249");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box249P {
            get {
                return this.Box249PField;
            }
            set {
                if ((this.Box249PField.Equals(value) != true)) {
                    this.Box249PField = value;
                    this.RaisePropertyChanged("Box249P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box249Water {
            get {
                return this.Box249WaterField;
            }
            set {
                if ((this.Box249WaterField.Equals(value) != true)) {
                    this.Box249WaterField = value;
                    this.RaisePropertyChanged("Box249Water");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250 {
            get {
                return this.Box250Field;
            }
            set {
                if ((this.Box250Field.Equals(value) != true)) {
                    this.Box250Field = value;
                    this.RaisePropertyChanged("Box250");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250P {
            get {
                return this.Box250PField;
            }
            set {
                if ((this.Box250PField.Equals(value) != true)) {
                    this.Box250PField = value;
                    this.RaisePropertyChanged("Box250P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250a {
            get {
                return this.Box250aField;
            }
            set {
                if ((this.Box250aField.Equals(value) != true)) {
                    this.Box250aField = value;
                    this.RaisePropertyChanged("Box250a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250b {
            get {
                return this.Box250bField;
            }
            set {
                if ((this.Box250bField.Equals(value) != true)) {
                    this.Box250bField = value;
                    this.RaisePropertyChanged("Box250b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250c {
            get {
                return this.Box250cField;
            }
            set {
                if ((this.Box250cField.Equals(value) != true)) {
                    this.Box250cField = value;
                    this.RaisePropertyChanged("Box250c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box250e {
            get {
                return this.Box250eField;
            }
            set {
                if ((this.Box250eField.Equals(value) != true)) {
                    this.Box250eField = value;
                    this.RaisePropertyChanged("Box250e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box251 {
            get {
                return this.Box251Field;
            }
            set {
                if ((this.Box251Field.Equals(value) != true)) {
                    this.Box251Field = value;
                    this.RaisePropertyChanged("Box251");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box255 {
            get {
                return this.Box255Field;
            }
            set {
                if ((this.Box255Field.Equals(value) != true)) {
                    this.Box255Field = value;
                    this.RaisePropertyChanged("Box255");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double HeatingCost {
            get {
                return this.HeatingCostField;
            }
            set {
                if ((this.HeatingCostField.Equals(value) != true)) {
                    this.HeatingCostField = value;
                    this.RaisePropertyChanged("HeatingCost");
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
