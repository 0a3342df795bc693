namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Energy_Requirements_9a2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Energy_Requirements_9a2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box201Field;
        
        private double Box202Field;
        
        private double Box203Field;
        
        private double Box204Field;
        
        private double Box205Field;
        
        private double Box206Field;
        
        private double Box206UncorrectedField;
        
        private double Box207Field;
        
        private double Box207UncorrectedField;
        
        private double Box208Field;
        
        private double Box209Field;
        
        private Months Box210_mField;
        
        private double Box211Field;
        
        private double Box211_correctedField;
        
        private double Box211_factorField;
        
        private Months Box211_mField;
        
        private Months Box212_mField;
        
        private double Box213Field;
        
        private double Box213_correctedField;
        
        private double Box213_factorField;
        
        private Months Box213_mField;
        
        private Months Box214_mField;
        
        private double Box215Field;
        
        private double Box215_correctedField;
        
        private double Box215_factorField;
        
        private Months Box215_mField;
        
        private double Box216Field;
        
        private double Box216UncorrectedField;
        
        private Months Box217_mField;
        
        private Months Box217_mImmField;
        
        private Months Box218_mField;
        
        private double Box219Field;
        
        private double Box219ImmField;
        
        private double Box219Imm_correctedField;
        
        private double Box219Imm_factorField;
        
        private double Box219_correctedField;
        
        private double Box219_factorField;
        
        private Months Box219_mField;
        
        private Months Box219_mImmField;
        
        private Months Box220_mField;
        
        private double Box221Field;
        
        private Months Box221_mField;
        
        private double Box230aField;
        
        private double Box230bField;
        
        private double Box230cField;
        
        private double Box230dField;
        
        private double Box230eField;
        
        private double Box230fField;
        
        private double Box230gField;
        
        private double Box230hField;
        
        private double Box231Field;
        
        private double Box231_correctedField;
        
        private double Box231_factorField;
        
        private double Box232Field;
        
        private double Box232_correctedField;
        
        private double Box232_factorField;
        
        private double Box232aField;
        
        private double Box232a_correctedField;
        
        private double Box232a_factorField;
        
        private double Box232bField;
        
        private double Box232b_correctedField;
        
        private double Box232b_factorField;
        
        private double Box232cField;
        
        private double Box232c_correctedField;
        
        private double Box232c_factorField;
        
        private double Box232eField;
        
        private double Box232e_correctedField;
        
        private double Box232e_factorField;
        
        private double Box235Field;
        
        private double Box235aField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box201 {
            get {
                return this.Box201Field;
            }
            set {
                if ((this.Box201Field.Equals(value) != true)) {
                    this.Box201Field = value;
                    this.RaisePropertyChanged("Box201");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box202 {
            get {
                return this.Box202Field;
            }
            set {
                if ((this.Box202Field.Equals(value) != true)) {
                    this.Box202Field = value;
                    this.RaisePropertyChanged("Box202");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box203 {
            get {
                return this.Box203Field;
            }
            set {
                if ((this.Box203Field.Equals(value) != true)) {
                    this.Box203Field = value;
                    this.RaisePropertyChanged("Box203");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box204 {
            get {
                return this.Box204Field;
            }
            set {
                if ((this.Box204Field.Equals(value) != true)) {
                    this.Box204Field = value;
                    this.RaisePropertyChanged("Box204");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box205 {
            get {
                return this.Box205Field;
            }
            set {
                if ((this.Box205Field.Equals(value) != true)) {
                    this.Box205Field = value;
                    this.RaisePropertyChanged("Box205");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box206 {
            get {
                return this.Box206Field;
            }
            set {
                if ((this.Box206Field.Equals(value) != true)) {
                    this.Box206Field = value;
                    this.RaisePropertyChanged("Box206");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box206Uncorrected {
            get {
                return this.Box206UncorrectedField;
            }
            set {
                if ((this.Box206UncorrectedField.Equals(value) != true)) {
                    this.Box206UncorrectedField = value;
                    this.RaisePropertyChanged("Box206Uncorrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box207 {
            get {
                return this.Box207Field;
            }
            set {
                if ((this.Box207Field.Equals(value) != true)) {
                    this.Box207Field = value;
                    this.RaisePropertyChanged("Box207");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box207Uncorrected {
            get {
                return this.Box207UncorrectedField;
            }
            set {
                if ((this.Box207UncorrectedField.Equals(value) != true)) {
                    this.Box207UncorrectedField = value;
                    this.RaisePropertyChanged("Box207Uncorrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box208 {
            get {
                return this.Box208Field;
            }
            set {
                if ((this.Box208Field.Equals(value) != true)) {
                    this.Box208Field = value;
                    this.RaisePropertyChanged("Box208");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box209 {
            get {
                return this.Box209Field;
            }
            set {
                if ((this.Box209Field.Equals(value) != true)) {
                    this.Box209Field = value;
                    this.RaisePropertyChanged("Box209");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box210_m {
            get {
                return this.Box210_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box210_mField, value) != true)) {
                    this.Box210_mField = value;
                    this.RaisePropertyChanged("Box210_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box211 {
            get {
                return this.Box211Field;
            }
            set {
                if ((this.Box211Field.Equals(value) != true)) {
                    this.Box211Field = value;
                    this.RaisePropertyChanged("Box211");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box211_corrected {
            get {
                return this.Box211_correctedField;
            }
            set {
                if ((this.Box211_correctedField.Equals(value) != true)) {
                    this.Box211_correctedField = value;
                    this.RaisePropertyChanged("Box211_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box211_factor {
            get {
                return this.Box211_factorField;
            }
            set {
                if ((this.Box211_factorField.Equals(value) != true)) {
                    this.Box211_factorField = value;
                    this.RaisePropertyChanged("Box211_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box211_m {
            get {
                return this.Box211_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box211_mField, value) != true)) {
                    this.Box211_mField = value;
                    this.RaisePropertyChanged("Box211_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box212_m {
            get {
                return this.Box212_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box212_mField, value) != true)) {
                    this.Box212_mField = value;
                    this.RaisePropertyChanged("Box212_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box213 {
            get {
                return this.Box213Field;
            }
            set {
                if ((this.Box213Field.Equals(value) != true)) {
                    this.Box213Field = value;
                    this.RaisePropertyChanged("Box213");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box213_corrected {
            get {
                return this.Box213_correctedField;
            }
            set {
                if ((this.Box213_correctedField.Equals(value) != true)) {
                    this.Box213_correctedField = value;
                    this.RaisePropertyChanged("Box213_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box213_factor {
            get {
                return this.Box213_factorField;
            }
            set {
                if ((this.Box213_factorField.Equals(value) != true)) {
                    this.Box213_factorField = value;
                    this.RaisePropertyChanged("Box213_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box213_m {
            get {
                return this.Box213_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box213_mField, value) != true)) {
                    this.Box213_mField = value;
                    this.RaisePropertyChanged("Box213_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box214_m {
            get {
                return this.Box214_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box214_mField, value) != true)) {
                    this.Box214_mField = value;
                    this.RaisePropertyChanged("Box214_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box215 {
            get {
                return this.Box215Field;
            }
            set {
                if ((this.Box215Field.Equals(value) != true)) {
                    this.Box215Field = value;
                    this.RaisePropertyChanged("Box215");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box215_corrected {
            get {
                return this.Box215_correctedField;
            }
            set {
                if ((this.Box215_correctedField.Equals(value) != true)) {
                    this.Box215_correctedField = value;
                    this.RaisePropertyChanged("Box215_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box215_factor {
            get {
                return this.Box215_factorField;
            }
            set {
                if ((this.Box215_factorField.Equals(value) != true)) {
                    this.Box215_factorField = value;
                    this.RaisePropertyChanged("Box215_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box215_m {
            get {
                return this.Box215_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box215_mField, value) != true)) {
                    this.Box215_mField = value;
                    this.RaisePropertyChanged("Box215_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box216 {
            get {
                return this.Box216Field;
            }
            set {
                if ((this.Box216Field.Equals(value) != true)) {
                    this.Box216Field = value;
                    this.RaisePropertyChanged("Box216");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box216Uncorrected {
            get {
                return this.Box216UncorrectedField;
            }
            set {
                if ((this.Box216UncorrectedField.Equals(value) != true)) {
                    this.Box216UncorrectedField = value;
                    this.RaisePropertyChanged("Box216Uncorrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box217_m {
            get {
                return this.Box217_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box217_mField, value) != true)) {
                    this.Box217_mField = value;
                    this.RaisePropertyChanged("Box217_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box217_mImm {
            get {
                return this.Box217_mImmField;
            }
            set {
                if ((object.ReferenceEquals(this.Box217_mImmField, value) != true)) {
                    this.Box217_mImmField = value;
                    this.RaisePropertyChanged("Box217_mImm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box218_m {
            get {
                return this.Box218_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box218_mField, value) != true)) {
                    this.Box218_mField = value;
                    this.RaisePropertyChanged("Box218_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219 {
            get {
                return this.Box219Field;
            }
            set {
                if ((this.Box219Field.Equals(value) != true)) {
                    this.Box219Field = value;
                    this.RaisePropertyChanged("Box219");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219Imm {
            get {
                return this.Box219ImmField;
            }
            set {
                if ((this.Box219ImmField.Equals(value) != true)) {
                    this.Box219ImmField = value;
                    this.RaisePropertyChanged("Box219Imm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219Imm_corrected {
            get {
                return this.Box219Imm_correctedField;
            }
            set {
                if ((this.Box219Imm_correctedField.Equals(value) != true)) {
                    this.Box219Imm_correctedField = value;
                    this.RaisePropertyChanged("Box219Imm_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219Imm_factor {
            get {
                return this.Box219Imm_factorField;
            }
            set {
                if ((this.Box219Imm_factorField.Equals(value) != true)) {
                    this.Box219Imm_factorField = value;
                    this.RaisePropertyChanged("Box219Imm_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219_corrected {
            get {
                return this.Box219_correctedField;
            }
            set {
                if ((this.Box219_correctedField.Equals(value) != true)) {
                    this.Box219_correctedField = value;
                    this.RaisePropertyChanged("Box219_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box219_factor {
            get {
                return this.Box219_factorField;
            }
            set {
                if ((this.Box219_factorField.Equals(value) != true)) {
                    this.Box219_factorField = value;
                    this.RaisePropertyChanged("Box219_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box219_m {
            get {
                return this.Box219_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box219_mField, value) != true)) {
                    this.Box219_mField = value;
                    this.RaisePropertyChanged("Box219_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box219_mImm {
            get {
                return this.Box219_mImmField;
            }
            set {
                if ((object.ReferenceEquals(this.Box219_mImmField, value) != true)) {
                    this.Box219_mImmField = value;
                    this.RaisePropertyChanged("Box219_mImm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box220_m {
            get {
                return this.Box220_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box220_mField, value) != true)) {
                    this.Box220_mField = value;
                    this.RaisePropertyChanged("Box220_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box221 {
            get {
                return this.Box221Field;
            }
            set {
                if ((this.Box221Field.Equals(value) != true)) {
                    this.Box221Field = value;
                    this.RaisePropertyChanged("Box221");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box221_m {
            get {
                return this.Box221_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box221_mField, value) != true)) {
                    this.Box221_mField = value;
                    this.RaisePropertyChanged("Box221_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230a {
            get {
                return this.Box230aField;
            }
            set {
                if ((this.Box230aField.Equals(value) != true)) {
                    this.Box230aField = value;
                    this.RaisePropertyChanged("Box230a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230b {
            get {
                return this.Box230bField;
            }
            set {
                if ((this.Box230bField.Equals(value) != true)) {
                    this.Box230bField = value;
                    this.RaisePropertyChanged("Box230b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230c {
            get {
                return this.Box230cField;
            }
            set {
                if ((this.Box230cField.Equals(value) != true)) {
                    this.Box230cField = value;
                    this.RaisePropertyChanged("Box230c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230d {
            get {
                return this.Box230dField;
            }
            set {
                if ((this.Box230dField.Equals(value) != true)) {
                    this.Box230dField = value;
                    this.RaisePropertyChanged("Box230d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230e {
            get {
                return this.Box230eField;
            }
            set {
                if ((this.Box230eField.Equals(value) != true)) {
                    this.Box230eField = value;
                    this.RaisePropertyChanged("Box230e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230f {
            get {
                return this.Box230fField;
            }
            set {
                if ((this.Box230fField.Equals(value) != true)) {
                    this.Box230fField = value;
                    this.RaisePropertyChanged("Box230f");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230g {
            get {
                return this.Box230gField;
            }
            set {
                if ((this.Box230gField.Equals(value) != true)) {
                    this.Box230gField = value;
                    this.RaisePropertyChanged("Box230g");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box230h {
            get {
                return this.Box230hField;
            }
            set {
                if ((this.Box230hField.Equals(value) != true)) {
                    this.Box230hField = value;
                    this.RaisePropertyChanged("Box230h");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box231 {
            get {
                return this.Box231Field;
            }
            set {
                if ((this.Box231Field.Equals(value) != true)) {
                    this.Box231Field = value;
                    this.RaisePropertyChanged("Box231");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box231_corrected {
            get {
                return this.Box231_correctedField;
            }
            set {
                if ((this.Box231_correctedField.Equals(value) != true)) {
                    this.Box231_correctedField = value;
                    this.RaisePropertyChanged("Box231_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box231_factor {
            get {
                return this.Box231_factorField;
            }
            set {
                if ((this.Box231_factorField.Equals(value) != true)) {
                    this.Box231_factorField = value;
                    this.RaisePropertyChanged("Box231_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232 {
            get {
                return this.Box232Field;
            }
            set {
                if ((this.Box232Field.Equals(value) != true)) {
                    this.Box232Field = value;
                    this.RaisePropertyChanged("Box232");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232_corrected {
            get {
                return this.Box232_correctedField;
            }
            set {
                if ((this.Box232_correctedField.Equals(value) != true)) {
                    this.Box232_correctedField = value;
                    this.RaisePropertyChanged("Box232_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232_factor {
            get {
                return this.Box232_factorField;
            }
            set {
                if ((this.Box232_factorField.Equals(value) != true)) {
                    this.Box232_factorField = value;
                    this.RaisePropertyChanged("Box232_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232a {
            get {
                return this.Box232aField;
            }
            set {
                if ((this.Box232aField.Equals(value) != true)) {
                    this.Box232aField = value;
                    this.RaisePropertyChanged("Box232a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232a_corrected {
            get {
                return this.Box232a_correctedField;
            }
            set {
                if ((this.Box232a_correctedField.Equals(value) != true)) {
                    this.Box232a_correctedField = value;
                    this.RaisePropertyChanged("Box232a_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232a_factor {
            get {
                return this.Box232a_factorField;
            }
            set {
                if ((this.Box232a_factorField.Equals(value) != true)) {
                    this.Box232a_factorField = value;
                    this.RaisePropertyChanged("Box232a_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232b {
            get {
                return this.Box232bField;
            }
            set {
                if ((this.Box232bField.Equals(value) != true)) {
                    this.Box232bField = value;
                    this.RaisePropertyChanged("Box232b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232b_corrected {
            get {
                return this.Box232b_correctedField;
            }
            set {
                if ((this.Box232b_correctedField.Equals(value) != true)) {
                    this.Box232b_correctedField = value;
                    this.RaisePropertyChanged("Box232b_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232b_factor {
            get {
                return this.Box232b_factorField;
            }
            set {
                if ((this.Box232b_factorField.Equals(value) != true)) {
                    this.Box232b_factorField = value;
                    this.RaisePropertyChanged("Box232b_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232c {
            get {
                return this.Box232cField;
            }
            set {
                if ((this.Box232cField.Equals(value) != true)) {
                    this.Box232cField = value;
                    this.RaisePropertyChanged("Box232c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232c_corrected {
            get {
                return this.Box232c_correctedField;
            }
            set {
                if ((this.Box232c_correctedField.Equals(value) != true)) {
                    this.Box232c_correctedField = value;
                    this.RaisePropertyChanged("Box232c_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232c_factor {
            get {
                return this.Box232c_factorField;
            }
            set {
                if ((this.Box232c_factorField.Equals(value) != true)) {
                    this.Box232c_factorField = value;
                    this.RaisePropertyChanged("Box232c_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232e {
            get {
                return this.Box232eField;
            }
            set {
                if ((this.Box232eField.Equals(value) != true)) {
                    this.Box232eField = value;
                    this.RaisePropertyChanged("Box232e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232e_corrected {
            get {
                return this.Box232e_correctedField;
            }
            set {
                if ((this.Box232e_correctedField.Equals(value) != true)) {
                    this.Box232e_correctedField = value;
                    this.RaisePropertyChanged("Box232e_corrected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box232e_factor {
            get {
                return this.Box232e_factorField;
            }
            set {
                if ((this.Box232e_factorField.Equals(value) != true)) {
                    this.Box232e_factorField = value;
                    this.RaisePropertyChanged("Box232e_factor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box235 {
            get {
                return this.Box235Field;
            }
            set {
                if ((this.Box235Field.Equals(value) != true)) {
                    this.Box235Field = value;
                    this.RaisePropertyChanged("Box235");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box235a {
            get {
                return this.Box235aField;
            }
            set {
                if ((this.Box235aField.Equals(value) != true)) {
                    this.Box235aField = value;
                    this.RaisePropertyChanged("Box235a");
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
