namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actual_costs_10b2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Actual_costs_10b2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box340aField;
        
        private double Box340aPField;
        
        private double Box340bField;
        
        private double Box340bPField;
        
        private double Box340cField;
        
        private double Box340cPField;
        
        private double Box340dField;
        
        private double Box340dPField;
        
        private double Box340eField;
        
        private double Box340ePField;
        
        private double Box341Field;
        
        private double Box341PField;
        
        private double Box342aField;
        
        private double Box342aPField;
        
        private double Box342bField;
        
        private double Box342bPField;
        
        private double Box342cField;
        
        private double Box342cPField;
        
        private double Box342dField;
        
        private double Box342dPField;
        
        private double Box342eField;
        
        private double Box342ePField;
        
        private double Box343Field;
        
        private double Box344Field;
        
        private double Box345Field;
        
        private double Box345PField;
        
        private double Box346Field;
        
        private double Box346PField;
        
        private double Box347Field;
        
        private double Box347PField;
        
        private double Box348Field;
        
        private double Box348PField;
        
        private double Box349Field;
        
        private double Box349PField;
        
        private double Box349WaterField;
        
        private double Box350Field;
        
        private double Box350PField;
        
        private double Box351Field;
        
        private double Box355Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340a {
            get {
                return this.Box340aField;
            }
            set {
                if ((this.Box340aField.Equals(value) != true)) {
                    this.Box340aField = value;
                    this.RaisePropertyChanged("Box340a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340aP {
            get {
                return this.Box340aPField;
            }
            set {
                if ((this.Box340aPField.Equals(value) != true)) {
                    this.Box340aPField = value;
                    this.RaisePropertyChanged("Box340aP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340b {
            get {
                return this.Box340bField;
            }
            set {
                if ((this.Box340bField.Equals(value) != true)) {
                    this.Box340bField = value;
                    this.RaisePropertyChanged("Box340b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340bP {
            get {
                return this.Box340bPField;
            }
            set {
                if ((this.Box340bPField.Equals(value) != true)) {
                    this.Box340bPField = value;
                    this.RaisePropertyChanged("Box340bP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340c {
            get {
                return this.Box340cField;
            }
            set {
                if ((this.Box340cField.Equals(value) != true)) {
                    this.Box340cField = value;
                    this.RaisePropertyChanged("Box340c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340cP {
            get {
                return this.Box340cPField;
            }
            set {
                if ((this.Box340cPField.Equals(value) != true)) {
                    this.Box340cPField = value;
                    this.RaisePropertyChanged("Box340cP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340d {
            get {
                return this.Box340dField;
            }
            set {
                if ((this.Box340dField.Equals(value) != true)) {
                    this.Box340dField = value;
                    this.RaisePropertyChanged("Box340d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340dP {
            get {
                return this.Box340dPField;
            }
            set {
                if ((this.Box340dPField.Equals(value) != true)) {
                    this.Box340dPField = value;
                    this.RaisePropertyChanged("Box340dP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340e {
            get {
                return this.Box340eField;
            }
            set {
                if ((this.Box340eField.Equals(value) != true)) {
                    this.Box340eField = value;
                    this.RaisePropertyChanged("Box340e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box340eP {
            get {
                return this.Box340ePField;
            }
            set {
                if ((this.Box340ePField.Equals(value) != true)) {
                    this.Box340ePField = value;
                    this.RaisePropertyChanged("Box340eP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box341 {
            get {
                return this.Box341Field;
            }
            set {
                if ((this.Box341Field.Equals(value) != true)) {
                    this.Box341Field = value;
                    this.RaisePropertyChanged("Box341");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box341P {
            get {
                return this.Box341PField;
            }
            set {
                if ((this.Box341PField.Equals(value) != true)) {
                    this.Box341PField = value;
                    this.RaisePropertyChanged("Box341P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342a {
            get {
                return this.Box342aField;
            }
            set {
                if ((this.Box342aField.Equals(value) != true)) {
                    this.Box342aField = value;
                    this.RaisePropertyChanged("Box342a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342aP {
            get {
                return this.Box342aPField;
            }
            set {
                if ((this.Box342aPField.Equals(value) != true)) {
                    this.Box342aPField = value;
                    this.RaisePropertyChanged("Box342aP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342b {
            get {
                return this.Box342bField;
            }
            set {
                if ((this.Box342bField.Equals(value) != true)) {
                    this.Box342bField = value;
                    this.RaisePropertyChanged("Box342b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342bP {
            get {
                return this.Box342bPField;
            }
            set {
                if ((this.Box342bPField.Equals(value) != true)) {
                    this.Box342bPField = value;
                    this.RaisePropertyChanged("Box342bP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342c {
            get {
                return this.Box342cField;
            }
            set {
                if ((this.Box342cField.Equals(value) != true)) {
                    this.Box342cField = value;
                    this.RaisePropertyChanged("Box342c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342cP {
            get {
                return this.Box342cPField;
            }
            set {
                if ((this.Box342cPField.Equals(value) != true)) {
                    this.Box342cPField = value;
                    this.RaisePropertyChanged("Box342cP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342d {
            get {
                return this.Box342dField;
            }
            set {
                if ((this.Box342dField.Equals(value) != true)) {
                    this.Box342dField = value;
                    this.RaisePropertyChanged("Box342d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342dP {
            get {
                return this.Box342dPField;
            }
            set {
                if ((this.Box342dPField.Equals(value) != true)) {
                    this.Box342dPField = value;
                    this.RaisePropertyChanged("Box342dP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342e {
            get {
                return this.Box342eField;
            }
            set {
                if ((this.Box342eField.Equals(value) != true)) {
                    this.Box342eField = value;
                    this.RaisePropertyChanged("Box342e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box342eP {
            get {
                return this.Box342ePField;
            }
            set {
                if ((this.Box342ePField.Equals(value) != true)) {
                    this.Box342ePField = value;
                    this.RaisePropertyChanged("Box342eP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box343 {
            get {
                return this.Box343Field;
            }
            set {
                if ((this.Box343Field.Equals(value) != true)) {
                    this.Box343Field = value;
                    this.RaisePropertyChanged("Box343");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box344 {
            get {
                return this.Box344Field;
            }
            set {
                if ((this.Box344Field.Equals(value) != true)) {
                    this.Box344Field = value;
                    this.RaisePropertyChanged("Box344");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box345 {
            get {
                return this.Box345Field;
            }
            set {
                if ((this.Box345Field.Equals(value) != true)) {
                    this.Box345Field = value;
                    this.RaisePropertyChanged("Box345");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box345P {
            get {
                return this.Box345PField;
            }
            set {
                if ((this.Box345PField.Equals(value) != true)) {
                    this.Box345PField = value;
                    this.RaisePropertyChanged("Box345P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box346 {
            get {
                return this.Box346Field;
            }
            set {
                if ((this.Box346Field.Equals(value) != true)) {
                    this.Box346Field = value;
                    this.RaisePropertyChanged("Box346");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box346P {
            get {
                return this.Box346PField;
            }
            set {
                if ((this.Box346PField.Equals(value) != true)) {
                    this.Box346PField = value;
                    this.RaisePropertyChanged("Box346P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box347 {
            get {
                return this.Box347Field;
            }
            set {
                if ((this.Box347Field.Equals(value) != true)) {
                    this.Box347Field = value;
                    this.RaisePropertyChanged("Box347");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box347P {
            get {
                return this.Box347PField;
            }
            set {
                if ((this.Box347PField.Equals(value) != true)) {
                    this.Box347PField = value;
                    this.RaisePropertyChanged("Box347P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box348 {
            get {
                return this.Box348Field;
            }
            set {
                if ((this.Box348Field.Equals(value) != true)) {
                    this.Box348Field = value;
                    this.RaisePropertyChanged("Box348");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box348P {
            get {
                return this.Box348PField;
            }
            set {
                if ((this.Box348PField.Equals(value) != true)) {
                    this.Box348PField = value;
                    this.RaisePropertyChanged("Box348P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box349 {
            get {
                return this.Box349Field;
            }
            set {
                if ((this.Box349Field.Equals(value) != true)) {
                    this.Box349Field = value;
                    this.RaisePropertyChanged("Box349");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box349P {
            get {
                return this.Box349PField;
            }
            set {
                if ((this.Box349PField.Equals(value) != true)) {
                    this.Box349PField = value;
                    this.RaisePropertyChanged("Box349P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box349Water {
            get {
                return this.Box349WaterField;
            }
            set {
                if ((this.Box349WaterField.Equals(value) != true)) {
                    this.Box349WaterField = value;
                    this.RaisePropertyChanged("Box349Water");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box350 {
            get {
                return this.Box350Field;
            }
            set {
                if ((this.Box350Field.Equals(value) != true)) {
                    this.Box350Field = value;
                    this.RaisePropertyChanged("Box350");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box350P {
            get {
                return this.Box350PField;
            }
            set {
                if ((this.Box350PField.Equals(value) != true)) {
                    this.Box350PField = value;
                    this.RaisePropertyChanged("Box350P");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box351 {
            get {
                return this.Box351Field;
            }
            set {
                if ((this.Box351Field.Equals(value) != true)) {
                    this.Box351Field = value;
                    this.RaisePropertyChanged("Box351");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box355 {
            get {
                return this.Box355Field;
            }
            set {
                if ((this.Box355Field.Equals(value) != true)) {
                    this.Box355Field = value;
                    this.RaisePropertyChanged("Box355");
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
