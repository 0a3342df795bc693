namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Water_heating2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Water_heating2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box42Field;
        
        private double Box43Field;
        
        private double Box44Field;
        
        private Months Box44_mField;
        
        private double Box45Field;
        
        private Months Box45_mField;
        
        private Months Box46_mField;
        
        private double Box47Field;
        
        private double Box48Field;
        
        private double Box49Field;
        
        private double Box50Field;
        
        private double Box51Field;
        
        private double Box52Field;
        
        private double Box53Field;
        
        private double Box54Field;
        
        private double Box55Field;
        
        private Months Box56_mField;
        
        private Months Box57_mField;
        
        private double Box58Field;
        
        private Months Box59_mField;
        
        private double Box60Field;
        
        private Months Box61_mField;
        
        private Months Box62_mField;
        
        private Months Box63_mField;
        
        private double Box64Field;
        
        private double Box64ImmField;
        
        private Months Box64_mField;
        
        private Months Box64_mImmField;
        
        private Months Box65_mField;
        
        private FGHRS2012 FGHRSField;
        
        private Solar_Water2012 SolarField;
        
        private WWHRS2012 WWHRSField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box42 {
            get {
                return this.Box42Field;
            }
            set {
                if ((this.Box42Field.Equals(value) != true)) {
                    this.Box42Field = value;
                    this.RaisePropertyChanged("Box42");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box43 {
            get {
                return this.Box43Field;
            }
            set {
                if ((this.Box43Field.Equals(value) != true)) {
                    this.Box43Field = value;
                    this.RaisePropertyChanged("Box43");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box44 {
            get {
                return this.Box44Field;
            }
            set {
                if ((this.Box44Field.Equals(value) != true)) {
                    this.Box44Field = value;
                    this.RaisePropertyChanged("Box44");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box44_m {
            get {
                return this.Box44_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box44_mField, value) != true)) {
                    this.Box44_mField = value;
                    this.RaisePropertyChanged("Box44_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box45 {
            get {
                return this.Box45Field;
            }
            set {
                if ((this.Box45Field.Equals(value) != true)) {
                    this.Box45Field = value;
                    this.RaisePropertyChanged("Box45");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box45_m {
            get {
                return this.Box45_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box45_mField, value) != true)) {
                    this.Box45_mField = value;
                    this.RaisePropertyChanged("Box45_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box46_m {
            get {
                return this.Box46_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box46_mField, value) != true)) {
                    this.Box46_mField = value;
                    this.RaisePropertyChanged("Box46_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box47 {
            get {
                return this.Box47Field;
            }
            set {
                if ((this.Box47Field.Equals(value) != true)) {
                    this.Box47Field = value;
                    this.RaisePropertyChanged("Box47");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box48 {
            get {
                return this.Box48Field;
            }
            set {
                if ((this.Box48Field.Equals(value) != true)) {
                    this.Box48Field = value;
                    this.RaisePropertyChanged("Box48");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box49 {
            get {
                return this.Box49Field;
            }
            set {
                if ((this.Box49Field.Equals(value) != true)) {
                    this.Box49Field = value;
                    this.RaisePropertyChanged("Box49");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box50 {
            get {
                return this.Box50Field;
            }
            set {
                if ((this.Box50Field.Equals(value) != true)) {
                    this.Box50Field = value;
                    this.RaisePropertyChanged("Box50");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box51 {
            get {
                return this.Box51Field;
            }
            set {
                if ((this.Box51Field.Equals(value) != true)) {
                    this.Box51Field = value;
                    this.RaisePropertyChanged("Box51");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box52 {
            get {
                return this.Box52Field;
            }
            set {
                if ((this.Box52Field.Equals(value) != true)) {
                    this.Box52Field = value;
                    this.RaisePropertyChanged("Box52");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box53 {
            get {
                return this.Box53Field;
            }
            set {
                if ((this.Box53Field.Equals(value) != true)) {
                    this.Box53Field = value;
                    this.RaisePropertyChanged("Box53");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box54 {
            get {
                return this.Box54Field;
            }
            set {
                if ((this.Box54Field.Equals(value) != true)) {
                    this.Box54Field = value;
                    this.RaisePropertyChanged("Box54");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box55 {
            get {
                return this.Box55Field;
            }
            set {
                if ((this.Box55Field.Equals(value) != true)) {
                    this.Box55Field = value;
                    this.RaisePropertyChanged("Box55");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box56_m {
            get {
                return this.Box56_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box56_mField, value) != true)) {
                    this.Box56_mField = value;
                    this.RaisePropertyChanged("Box56_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box57_m {
            get {
                return this.Box57_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box57_mField, value) != true)) {
                    this.Box57_mField = value;
                    this.RaisePropertyChanged("Box57_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box58 {
            get {
                return this.Box58Field;
            }
            set {
                if ((this.Box58Field.Equals(value) != true)) {
                    this.Box58Field = value;
                    this.RaisePropertyChanged("Box58");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box59_m {
            get {
                return this.Box59_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box59_mField, value) != true)) {
                    this.Box59_mField = value;
                    this.RaisePropertyChanged("Box59_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box60 {
            get {
                return this.Box60Field;
            }
            set {
                if ((this.Box60Field.Equals(value) != true)) {
                    this.Box60Field = value;
                    this.RaisePropertyChanged("Box60");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box61_m {
            get {
                return this.Box61_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box61_mField, value) != true)) {
                    this.Box61_mField = value;
                    this.RaisePropertyChanged("Box61_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box62_m {
            get {
                return this.Box62_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box62_mField, value) != true)) {
                    this.Box62_mField = value;
                    this.RaisePropertyChanged("Box62_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box63_m {
            get {
                return this.Box63_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box63_mField, value) != true)) {
                    this.Box63_mField = value;
                    this.RaisePropertyChanged("Box63_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box64 {
            get {
                return this.Box64Field;
            }
            set {
                if ((this.Box64Field.Equals(value) != true)) {
                    this.Box64Field = value;
                    this.RaisePropertyChanged("Box64");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box64Imm {
            get {
                return this.Box64ImmField;
            }
            set {
                if ((this.Box64ImmField.Equals(value) != true)) {
                    this.Box64ImmField = value;
                    this.RaisePropertyChanged("Box64Imm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box64_m {
            get {
                return this.Box64_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box64_mField, value) != true)) {
                    this.Box64_mField = value;
                    this.RaisePropertyChanged("Box64_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box64_mImm {
            get {
                return this.Box64_mImmField;
            }
            set {
                if ((object.ReferenceEquals(this.Box64_mImmField, value) != true)) {
                    this.Box64_mImmField = value;
                    this.RaisePropertyChanged("Box64_mImm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Months Box65_m {
            get {
                return this.Box65_mField;
            }
            set {
                if ((object.ReferenceEquals(this.Box65_mField, value) != true)) {
                    this.Box65_mField = value;
                    this.RaisePropertyChanged("Box65_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FGHRS2012 FGHRS {
            get {
                return this.FGHRSField;
            }
            set {
                if ((object.ReferenceEquals(this.FGHRSField, value) != true)) {
                    this.FGHRSField = value;
                    this.RaisePropertyChanged("FGHRS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Solar_Water2012 Solar {
            get {
                return this.SolarField;
            }
            set {
                if ((object.ReferenceEquals(this.SolarField, value) != true)) {
                    this.SolarField = value;
                    this.RaisePropertyChanged("Solar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WWHRS2012 WWHRS {
            get {
                return this.WWHRSField;
            }
            set {
                if ((object.ReferenceEquals(this.WWHRSField, value) != true)) {
                    this.WWHRSField = value;
                    this.RaisePropertyChanged("WWHRS");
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
