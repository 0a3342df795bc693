namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ventilation2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Ventilation2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box10Field;
        
        private double Box11Field;
        
        private double Box12Field;
        
        private double Box13Field;
        
        private double Box14Field;
        
        private double Box15Field;
        
        private double Box16Field;
        
        private double Box17Field;
        
        private double Box18Field;
        
        private double Box19Field;
        
        private double Box20Field;
        
        private double Box21Field;
        
        private double Box22Field;
        
        private Months Box22_mField;
        
        private double Box22aField;
        
        private Months Box22a_mField;
        
        private double Box22bField;
        
        private Months Box22b_mField;
        
        private double Box23aField;
        
        private double Box23bField;
        
        private double Box23cField;
        
        private Months Box24a_mField;
        
        private Months Box24b_mField;
        
        private Months Box24c_mField;
        
        private Months Box24d_mField;
        
        private Months Box25_mField;
        
        private double Box6aField;
        
        private double Box6bField;
        
        private double Box7aField;
        
        private double Box7bField;
        
        private double Box7cField;
        
        private double Box8Field;
        
        private double Box9Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box10 {
            get {
                return this.Box10Field;
            }
            set {
                if ((this.Box10Field.Equals(value) != true)) {
                    this.Box10Field = value;
                    this.RaisePropertyChanged("Box10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box11 {
            get {
                return this.Box11Field;
            }
            set {
                if ((this.Box11Field.Equals(value) != true)) {
                    this.Box11Field = value;
                    this.RaisePropertyChanged("Box11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box12 {
            get {
                return this.Box12Field;
            }
            set {
                if ((this.Box12Field.Equals(value) != true)) {
                    this.Box12Field = value;
                    this.RaisePropertyChanged("Box12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box13 {
            get {
                return this.Box13Field;
            }
            set {
                if ((this.Box13Field.Equals(value) != true)) {
                    this.Box13Field = value;
                    this.RaisePropertyChanged("Box13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box14 {
            get {
                return this.Box14Field;
            }
            set {
                if ((this.Box14Field.Equals(value) != true)) {
                    this.Box14Field = value;
                    this.RaisePropertyChanged("Box14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box15 {
            get {
                return this.Box15Field;
            }
            set {
                if ((this.Box15Field.Equals(value) != true)) {
                    this.Box15Field = value;
                    this.RaisePropertyChanged("Box15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box16 {
            get {
                return this.Box16Field;
            }
            set {
                if ((this.Box16Field.Equals(value) != true)) {
                    this.Box16Field = value;
                    this.RaisePropertyChanged("Box16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box17 {
            get {
                return this.Box17Field;
            }
            set {
                if ((this.Box17Field.Equals(value) != true)) {
                    this.Box17Field = value;
                    this.RaisePropertyChanged("Box17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box18 {
            get {
                return this.Box18Field;
            }
            set {
                if ((this.Box18Field.Equals(value) != true)) {
                    this.Box18Field = value;
                    this.RaisePropertyChanged("Box18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box19 {
            get {
                return this.Box19Field;
            }
            set {
                if ((this.Box19Field.Equals(value) != true)) {
                    this.Box19Field = value;
                    this.RaisePropertyChanged("Box19");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box20 {
            get {
                return this.Box20Field;
            }
            set {
                if ((this.Box20Field.Equals(value) != true)) {
                    this.Box20Field = value;
                    this.RaisePropertyChanged("Box20");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box21 {
            get {
                return this.Box21Field;
            }
            set {
                if ((this.Box21Field.Equals(value) != true)) {
                    this.Box21Field = value;
                    this.RaisePropertyChanged("Box21");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box22 {
            get {
                return this.Box22Field;
            }
            set {
                if ((this.Box22Field.Equals(value) != true)) {
                    this.Box22Field = value;
                    this.RaisePropertyChanged("Box22");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box22_m {
            get {
                return this.Box22_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box22_mField, value) != true)) {
                    this.Box22_mField = value;
                    this.RaisePropertyChanged("Box22_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box22a {
            get {
                return this.Box22aField;
            }
            set {
                if ((this.Box22aField.Equals(value) != true)) {
                    this.Box22aField = value;
                    this.RaisePropertyChanged("Box22a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box22a_m {
            get {
                return this.Box22a_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box22a_mField, value) != true)) {
                    this.Box22a_mField = value;
                    this.RaisePropertyChanged("Box22a_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box22b {
            get {
                return this.Box22bField;
            }
            set {
                if ((this.Box22bField.Equals(value) != true)) {
                    this.Box22bField = value;
                    this.RaisePropertyChanged("Box22b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box22b_m {
            get {
                return this.Box22b_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box22b_mField, value) != true)) {
                    this.Box22b_mField = value;
                    this.RaisePropertyChanged("Box22b_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box23a {
            get {
                return this.Box23aField;
            }
            set {
                if ((this.Box23aField.Equals(value) != true)) {
                    this.Box23aField = value;
                    this.RaisePropertyChanged("Box23a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box23b {
            get {
                return this.Box23bField;
            }
            set {
                if ((this.Box23bField.Equals(value) != true)) {
                    this.Box23bField = value;
                    this.RaisePropertyChanged("Box23b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box23c {
            get {
                return this.Box23cField;
            }
            set {
                if ((this.Box23cField.Equals(value) != true)) {
                    this.Box23cField = value;
                    this.RaisePropertyChanged("Box23c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box24a_m {
            get {
                return this.Box24a_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box24a_mField, value) != true)) {
                    this.Box24a_mField = value;
                    this.RaisePropertyChanged("Box24a_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box24b_m {
            get {
                return this.Box24b_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box24b_mField, value) != true)) {
                    this.Box24b_mField = value;
                    this.RaisePropertyChanged("Box24b_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box24c_m {
            get {
                return this.Box24c_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box24c_mField, value) != true)) {
                    this.Box24c_mField = value;
                    this.RaisePropertyChanged("Box24c_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box24d_m {
            get {
                return this.Box24d_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box24d_mField, value) != true)) {
                    this.Box24d_mField = value;
                    this.RaisePropertyChanged("Box24d_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box25_m {
            get {
                return this.Box25_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box25_mField, value) != true)) {
                    this.Box25_mField = value;
                    this.RaisePropertyChanged("Box25_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box6a {
            get {
                return this.Box6aField;
            }
            set {
                if ((this.Box6aField.Equals(value) != true)) {
                    this.Box6aField = value;
                    this.RaisePropertyChanged("Box6a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box6b {
            get {
                return this.Box6bField;
            }
            set {
                if ((this.Box6bField.Equals(value) != true)) {
                    this.Box6bField = value;
                    this.RaisePropertyChanged("Box6b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box7a {
            get {
                return this.Box7aField;
            }
            set {
                if ((this.Box7aField.Equals(value) != true)) {
                    this.Box7aField = value;
                    this.RaisePropertyChanged("Box7a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box7b {
            get {
                return this.Box7bField;
            }
            set {
                if ((this.Box7bField.Equals(value) != true)) {
                    this.Box7bField = value;
                    this.RaisePropertyChanged("Box7b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box7c {
            get {
                return this.Box7cField;
            }
            set {
                if ((this.Box7cField.Equals(value) != true)) {
                    this.Box7cField = value;
                    this.RaisePropertyChanged("Box7c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box8 {
            get {
                return this.Box8Field;
            }
            set {
                if ((this.Box8Field.Equals(value) != true)) {
                    this.Box8Field = value;
                    this.RaisePropertyChanged("Box8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box9 {
            get {
                return this.Box9Field;
            }
            set {
                if ((this.Box9Field.Equals(value) != true)) {
                    this.Box9Field = value;
                    this.RaisePropertyChanged("Box9");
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
