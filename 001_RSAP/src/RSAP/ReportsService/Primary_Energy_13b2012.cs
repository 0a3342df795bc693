namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Primary_Energy_13b2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Primary_Energy_13b2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box361Field;
        
        private double Box361WField;
        
        private double Box362Field;
        
        private double Box362WField;
        
        private double Box363Field;
        
        private double Box363EField;
        
        private double Box363EWField;
        
        private double Box363EnField;
        
        private double Box363EnWField;
        
        private double Box363WField;
        
        private double Box364Field;
        
        private double Box364EField;
        
        private double Box364EWField;
        
        private double Box364EnField;
        
        private double Box364EnWField;
        
        private double Box364WField;
        
        private double Box365Field;
        
        private double Box365EField;
        
        private double Box365EWField;
        
        private double Box365EnField;
        
        private double Box365EnWField;
        
        private double Box365WField;
        
        private double Box366Field;
        
        private double Box366EField;
        
        private double Box366EWField;
        
        private double Box366EnField;
        
        private double Box366EnWField;
        
        private double Box366WField;
        
        private double Box367Field;
        
        private double Box367WField;
        
        private double Box367_EField;
        
        private double Box367_EWField;
        
        private double Box367aField;
        
        private double Box367aWField;
        
        private double Box367bField;
        
        private double Box367bWField;
        
        private double Box367cField;
        
        private double Box367cWField;
        
        private double Box367dField;
        
        private double Box367dWField;
        
        private double Box367eField;
        
        private double Box367eWField;
        
        private double Box368Field;
        
        private double Box368EField;
        
        private double Box368EWField;
        
        private double Box368WField;
        
        private double Box369Field;
        
        private double Box369EField;
        
        private double Box369EWField;
        
        private double Box369WField;
        
        private double Box370Field;
        
        private double Box370EField;
        
        private double Box370EWField;
        
        private double Box370WField;
        
        private double Box371Field;
        
        private double Box371EField;
        
        private double Box371EWField;
        
        private double Box371WField;
        
        private double Box372Field;
        
        private double Box372EField;
        
        private double Box372EWField;
        
        private double Box372WField;
        
        private double Box373Field;
        
        private double Box374Field;
        
        private double Box374EField;
        
        private double Box375Field;
        
        private double Box375EField;
        
        private double Box376Field;
        
        private double Box377Field;
        
        private double Box377EField;
        
        private double Box378Field;
        
        private double Box378EField;
        
        private double Box379Field;
        
        private double Box379EField;
        
        private double Box383Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box361 {
            get {
                return this.Box361Field;
            }
            set {
                if ((this.Box361Field.Equals(value) != true)) {
                    this.Box361Field = value;
                    this.RaisePropertyChanged("Box361");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box361W {
            get {
                return this.Box361WField;
            }
            set {
                if ((this.Box361WField.Equals(value) != true)) {
                    this.Box361WField = value;
                    this.RaisePropertyChanged("Box361W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box362 {
            get {
                return this.Box362Field;
            }
            set {
                if ((this.Box362Field.Equals(value) != true)) {
                    this.Box362Field = value;
                    this.RaisePropertyChanged("Box362");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box362W {
            get {
                return this.Box362WField;
            }
            set {
                if ((this.Box362WField.Equals(value) != true)) {
                    this.Box362WField = value;
                    this.RaisePropertyChanged("Box362W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363 {
            get {
                return this.Box363Field;
            }
            set {
                if ((this.Box363Field.Equals(value) != true)) {
                    this.Box363Field = value;
                    this.RaisePropertyChanged("Box363");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363E {
            get {
                return this.Box363EField;
            }
            set {
                if ((this.Box363EField.Equals(value) != true)) {
                    this.Box363EField = value;
                    this.RaisePropertyChanged("Box363E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363EW {
            get {
                return this.Box363EWField;
            }
            set {
                if ((this.Box363EWField.Equals(value) != true)) {
                    this.Box363EWField = value;
                    this.RaisePropertyChanged("Box363EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363En {
            get {
                return this.Box363EnField;
            }
            set {
                if ((this.Box363EnField.Equals(value) != true)) {
                    this.Box363EnField = value;
                    this.RaisePropertyChanged("Box363En");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363EnW {
            get {
                return this.Box363EnWField;
            }
            set {
                if ((this.Box363EnWField.Equals(value) != true)) {
                    this.Box363EnWField = value;
                    this.RaisePropertyChanged("Box363EnW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box363W {
            get {
                return this.Box363WField;
            }
            set {
                if ((this.Box363WField.Equals(value) != true)) {
                    this.Box363WField = value;
                    this.RaisePropertyChanged("Box363W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364 {
            get {
                return this.Box364Field;
            }
            set {
                if ((this.Box364Field.Equals(value) != true)) {
                    this.Box364Field = value;
                    this.RaisePropertyChanged("Box364");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364E {
            get {
                return this.Box364EField;
            }
            set {
                if ((this.Box364EField.Equals(value) != true)) {
                    this.Box364EField = value;
                    this.RaisePropertyChanged("Box364E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364EW {
            get {
                return this.Box364EWField;
            }
            set {
                if ((this.Box364EWField.Equals(value) != true)) {
                    this.Box364EWField = value;
                    this.RaisePropertyChanged("Box364EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364En {
            get {
                return this.Box364EnField;
            }
            set {
                if ((this.Box364EnField.Equals(value) != true)) {
                    this.Box364EnField = value;
                    this.RaisePropertyChanged("Box364En");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364EnW {
            get {
                return this.Box364EnWField;
            }
            set {
                if ((this.Box364EnWField.Equals(value) != true)) {
                    this.Box364EnWField = value;
                    this.RaisePropertyChanged("Box364EnW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box364W {
            get {
                return this.Box364WField;
            }
            set {
                if ((this.Box364WField.Equals(value) != true)) {
                    this.Box364WField = value;
                    this.RaisePropertyChanged("Box364W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365 {
            get {
                return this.Box365Field;
            }
            set {
                if ((this.Box365Field.Equals(value) != true)) {
                    this.Box365Field = value;
                    this.RaisePropertyChanged("Box365");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365E {
            get {
                return this.Box365EField;
            }
            set {
                if ((this.Box365EField.Equals(value) != true)) {
                    this.Box365EField = value;
                    this.RaisePropertyChanged("Box365E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365EW {
            get {
                return this.Box365EWField;
            }
            set {
                if ((this.Box365EWField.Equals(value) != true)) {
                    this.Box365EWField = value;
                    this.RaisePropertyChanged("Box365EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365En {
            get {
                return this.Box365EnField;
            }
            set {
                if ((this.Box365EnField.Equals(value) != true)) {
                    this.Box365EnField = value;
                    this.RaisePropertyChanged("Box365En");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365EnW {
            get {
                return this.Box365EnWField;
            }
            set {
                if ((this.Box365EnWField.Equals(value) != true)) {
                    this.Box365EnWField = value;
                    this.RaisePropertyChanged("Box365EnW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box365W {
            get {
                return this.Box365WField;
            }
            set {
                if ((this.Box365WField.Equals(value) != true)) {
                    this.Box365WField = value;
                    this.RaisePropertyChanged("Box365W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366 {
            get {
                return this.Box366Field;
            }
            set {
                if ((this.Box366Field.Equals(value) != true)) {
                    this.Box366Field = value;
                    this.RaisePropertyChanged("Box366");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366E {
            get {
                return this.Box366EField;
            }
            set {
                if ((this.Box366EField.Equals(value) != true)) {
                    this.Box366EField = value;
                    this.RaisePropertyChanged("Box366E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366EW {
            get {
                return this.Box366EWField;
            }
            set {
                if ((this.Box366EWField.Equals(value) != true)) {
                    this.Box366EWField = value;
                    this.RaisePropertyChanged("Box366EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366En {
            get {
                return this.Box366EnField;
            }
            set {
                if ((this.Box366EnField.Equals(value) != true)) {
                    this.Box366EnField = value;
                    this.RaisePropertyChanged("Box366En");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366EnW {
            get {
                return this.Box366EnWField;
            }
            set {
                if ((this.Box366EnWField.Equals(value) != true)) {
                    this.Box366EnWField = value;
                    this.RaisePropertyChanged("Box366EnW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box366W {
            get {
                return this.Box366WField;
            }
            set {
                if ((this.Box366WField.Equals(value) != true)) {
                    this.Box366WField = value;
                    this.RaisePropertyChanged("Box366W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367 {
            get {
                return this.Box367Field;
            }
            set {
                if ((this.Box367Field.Equals(value) != true)) {
                    this.Box367Field = value;
                    this.RaisePropertyChanged("Box367");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367W {
            get {
                return this.Box367WField;
            }
            set {
                if ((this.Box367WField.Equals(value) != true)) {
                    this.Box367WField = value;
                    this.RaisePropertyChanged("Box367W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367_E {
            get {
                return this.Box367_EField;
            }
            set {
                if ((this.Box367_EField.Equals(value) != true)) {
                    this.Box367_EField = value;
                    this.RaisePropertyChanged("Box367_E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367_EW {
            get {
                return this.Box367_EWField;
            }
            set {
                if ((this.Box367_EWField.Equals(value) != true)) {
                    this.Box367_EWField = value;
                    this.RaisePropertyChanged("Box367_EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367a {
            get {
                return this.Box367aField;
            }
            set {
                if ((this.Box367aField.Equals(value) != true)) {
                    this.Box367aField = value;
                    this.RaisePropertyChanged("Box367a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367aW {
            get {
                return this.Box367aWField;
            }
            set {
                if ((this.Box367aWField.Equals(value) != true)) {
                    this.Box367aWField = value;
                    this.RaisePropertyChanged("Box367aW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367b {
            get {
                return this.Box367bField;
            }
            set {
                if ((this.Box367bField.Equals(value) != true)) {
                    this.Box367bField = value;
                    this.RaisePropertyChanged("Box367b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367bW {
            get {
                return this.Box367bWField;
            }
            set {
                if ((this.Box367bWField.Equals(value) != true)) {
                    this.Box367bWField = value;
                    this.RaisePropertyChanged("Box367bW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367c {
            get {
                return this.Box367cField;
            }
            set {
                if ((this.Box367cField.Equals(value) != true)) {
                    this.Box367cField = value;
                    this.RaisePropertyChanged("Box367c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367cW {
            get {
                return this.Box367cWField;
            }
            set {
                if ((this.Box367cWField.Equals(value) != true)) {
                    this.Box367cWField = value;
                    this.RaisePropertyChanged("Box367cW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367d {
            get {
                return this.Box367dField;
            }
            set {
                if ((this.Box367dField.Equals(value) != true)) {
                    this.Box367dField = value;
                    this.RaisePropertyChanged("Box367d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367dW {
            get {
                return this.Box367dWField;
            }
            set {
                if ((this.Box367dWField.Equals(value) != true)) {
                    this.Box367dWField = value;
                    this.RaisePropertyChanged("Box367dW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367e {
            get {
                return this.Box367eField;
            }
            set {
                if ((this.Box367eField.Equals(value) != true)) {
                    this.Box367eField = value;
                    this.RaisePropertyChanged("Box367e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box367eW {
            get {
                return this.Box367eWField;
            }
            set {
                if ((this.Box367eWField.Equals(value) != true)) {
                    this.Box367eWField = value;
                    this.RaisePropertyChanged("Box367eW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box368 {
            get {
                return this.Box368Field;
            }
            set {
                if ((this.Box368Field.Equals(value) != true)) {
                    this.Box368Field = value;
                    this.RaisePropertyChanged("Box368");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box368E {
            get {
                return this.Box368EField;
            }
            set {
                if ((this.Box368EField.Equals(value) != true)) {
                    this.Box368EField = value;
                    this.RaisePropertyChanged("Box368E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box368EW {
            get {
                return this.Box368EWField;
            }
            set {
                if ((this.Box368EWField.Equals(value) != true)) {
                    this.Box368EWField = value;
                    this.RaisePropertyChanged("Box368EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box368W {
            get {
                return this.Box368WField;
            }
            set {
                if ((this.Box368WField.Equals(value) != true)) {
                    this.Box368WField = value;
                    this.RaisePropertyChanged("Box368W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box369 {
            get {
                return this.Box369Field;
            }
            set {
                if ((this.Box369Field.Equals(value) != true)) {
                    this.Box369Field = value;
                    this.RaisePropertyChanged("Box369");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box369E {
            get {
                return this.Box369EField;
            }
            set {
                if ((this.Box369EField.Equals(value) != true)) {
                    this.Box369EField = value;
                    this.RaisePropertyChanged("Box369E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box369EW {
            get {
                return this.Box369EWField;
            }
            set {
                if ((this.Box369EWField.Equals(value) != true)) {
                    this.Box369EWField = value;
                    this.RaisePropertyChanged("Box369EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box369W {
            get {
                return this.Box369WField;
            }
            set {
                if ((this.Box369WField.Equals(value) != true)) {
                    this.Box369WField = value;
                    this.RaisePropertyChanged("Box369W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box370 {
            get {
                return this.Box370Field;
            }
            set {
                if ((this.Box370Field.Equals(value) != true)) {
                    this.Box370Field = value;
                    this.RaisePropertyChanged("Box370");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box370E {
            get {
                return this.Box370EField;
            }
            set {
                if ((this.Box370EField.Equals(value) != true)) {
                    this.Box370EField = value;
                    this.RaisePropertyChanged("Box370E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box370EW {
            get {
                return this.Box370EWField;
            }
            set {
                if ((this.Box370EWField.Equals(value) != true)) {
                    this.Box370EWField = value;
                    this.RaisePropertyChanged("Box370EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box370W {
            get {
                return this.Box370WField;
            }
            set {
                if ((this.Box370WField.Equals(value) != true)) {
                    this.Box370WField = value;
                    this.RaisePropertyChanged("Box370W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box371 {
            get {
                return this.Box371Field;
            }
            set {
                if ((this.Box371Field.Equals(value) != true)) {
                    this.Box371Field = value;
                    this.RaisePropertyChanged("Box371");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box371E {
            get {
                return this.Box371EField;
            }
            set {
                if ((this.Box371EField.Equals(value) != true)) {
                    this.Box371EField = value;
                    this.RaisePropertyChanged("Box371E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box371EW {
            get {
                return this.Box371EWField;
            }
            set {
                if ((this.Box371EWField.Equals(value) != true)) {
                    this.Box371EWField = value;
                    this.RaisePropertyChanged("Box371EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box371W {
            get {
                return this.Box371WField;
            }
            set {
                if ((this.Box371WField.Equals(value) != true)) {
                    this.Box371WField = value;
                    this.RaisePropertyChanged("Box371W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box372 {
            get {
                return this.Box372Field;
            }
            set {
                if ((this.Box372Field.Equals(value) != true)) {
                    this.Box372Field = value;
                    this.RaisePropertyChanged("Box372");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box372E {
            get {
                return this.Box372EField;
            }
            set {
                if ((this.Box372EField.Equals(value) != true)) {
                    this.Box372EField = value;
                    this.RaisePropertyChanged("Box372E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box372EW {
            get {
                return this.Box372EWField;
            }
            set {
                if ((this.Box372EWField.Equals(value) != true)) {
                    this.Box372EWField = value;
                    this.RaisePropertyChanged("Box372EW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box372W {
            get {
                return this.Box372WField;
            }
            set {
                if ((this.Box372WField.Equals(value) != true)) {
                    this.Box372WField = value;
                    this.RaisePropertyChanged("Box372W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box373 {
            get {
                return this.Box373Field;
            }
            set {
                if ((this.Box373Field.Equals(value) != true)) {
                    this.Box373Field = value;
                    this.RaisePropertyChanged("Box373");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box374 {
            get {
                return this.Box374Field;
            }
            set {
                if ((this.Box374Field.Equals(value) != true)) {
                    this.Box374Field = value;
                    this.RaisePropertyChanged("Box374");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box374E {
            get {
                return this.Box374EField;
            }
            set {
                if ((this.Box374EField.Equals(value) != true)) {
                    this.Box374EField = value;
                    this.RaisePropertyChanged("Box374E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box375 {
            get {
                return this.Box375Field;
            }
            set {
                if ((this.Box375Field.Equals(value) != true)) {
                    this.Box375Field = value;
                    this.RaisePropertyChanged("Box375");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box375E {
            get {
                return this.Box375EField;
            }
            set {
                if ((this.Box375EField.Equals(value) != true)) {
                    this.Box375EField = value;
                    this.RaisePropertyChanged("Box375E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box376 {
            get {
                return this.Box376Field;
            }
            set {
                if ((this.Box376Field.Equals(value) != true)) {
                    this.Box376Field = value;
                    this.RaisePropertyChanged("Box376");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box377 {
            get {
                return this.Box377Field;
            }
            set {
                if ((this.Box377Field.Equals(value) != true)) {
                    this.Box377Field = value;
                    this.RaisePropertyChanged("Box377");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box377E {
            get {
                return this.Box377EField;
            }
            set {
                if ((this.Box377EField.Equals(value) != true)) {
                    this.Box377EField = value;
                    this.RaisePropertyChanged("Box377E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box378 {
            get {
                return this.Box378Field;
            }
            set {
                if ((this.Box378Field.Equals(value) != true)) {
                    this.Box378Field = value;
                    this.RaisePropertyChanged("Box378");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box378E {
            get {
                return this.Box378EField;
            }
            set {
                if ((this.Box378EField.Equals(value) != true)) {
                    this.Box378EField = value;
                    this.RaisePropertyChanged("Box378E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box379 {
            get {
                return this.Box379Field;
            }
            set {
                if ((this.Box379Field.Equals(value) != true)) {
                    this.Box379Field = value;
                    this.RaisePropertyChanged("Box379");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box379E {
            get {
                return this.Box379EField;
            }
            set {
                if ((this.Box379EField.Equals(value) != true)) {
                    this.Box379EField = value;
                    this.RaisePropertyChanged("Box379E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box383 {
            get {
                return this.Box383Field;
            }
            set {
                if ((this.Box383Field.Equals(value) != true)) {
                    this.Box383Field = value;
                    this.RaisePropertyChanged("Box383");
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
