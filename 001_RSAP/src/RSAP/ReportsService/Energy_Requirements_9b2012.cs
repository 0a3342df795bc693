namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Energy_Requirements_9b2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Energy_Requirements_9b2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box301Field;
        
        private double Box302Field;
        
        private double Box303aField;
        
        private double Box303aWField;
        
        private double Box303bField;
        
        private double Box303bWField;
        
        private double Box303cField;
        
        private double Box303cWField;
        
        private double Box303dField;
        
        private double Box303dWField;
        
        private double Box303eField;
        
        private double Box303eWField;
        
        private double Box304aField;
        
        private double Box304bField;
        
        private double Box304cField;
        
        private double Box304dField;
        
        private double Box304eField;
        
        private double Box305Field;
        
        private double Box305aField;
        
        private double Box306Field;
        
        private double Box306WField;
        
        private double Box307aField;
        
        private double Box307bField;
        
        private double Box307cField;
        
        private double Box307dField;
        
        private double Box307eField;
        
        private double Box308Field;
        
        private double Box309Field;
        
        private double Box310aField;
        
        private double Box310aWField;
        
        private double Box310bField;
        
        private double Box310bWField;
        
        private double Box310cField;
        
        private double Box310cWField;
        
        private double Box310dField;
        
        private double Box310dWField;
        
        private double Box310eField;
        
        private double Box310eWField;
        
        private double Box311Field;
        
        private double Box312Field;
        
        private double Box313Field;
        
        private double Box313WField;
        
        private double Box314Field;
        
        private double Box315Field;
        
        private double Box330aField;
        
        private double Box330bField;
        
        private double Box330gField;
        
        private double Box331Field;
        
        private double Box332Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box301 {
            get {
                return this.Box301Field;
            }
            set {
                if ((this.Box301Field.Equals(value) != true)) {
                    this.Box301Field = value;
                    this.RaisePropertyChanged("Box301");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box302 {
            get {
                return this.Box302Field;
            }
            set {
                if ((this.Box302Field.Equals(value) != true)) {
                    this.Box302Field = value;
                    this.RaisePropertyChanged("Box302");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303a {
            get {
                return this.Box303aField;
            }
            set {
                if ((this.Box303aField.Equals(value) != true)) {
                    this.Box303aField = value;
                    this.RaisePropertyChanged("Box303a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303aW {
            get {
                return this.Box303aWField;
            }
            set {
                if ((this.Box303aWField.Equals(value) != true)) {
                    this.Box303aWField = value;
                    this.RaisePropertyChanged("Box303aW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303b {
            get {
                return this.Box303bField;
            }
            set {
                if ((this.Box303bField.Equals(value) != true)) {
                    this.Box303bField = value;
                    this.RaisePropertyChanged("Box303b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303bW {
            get {
                return this.Box303bWField;
            }
            set {
                if ((this.Box303bWField.Equals(value) != true)) {
                    this.Box303bWField = value;
                    this.RaisePropertyChanged("Box303bW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303c {
            get {
                return this.Box303cField;
            }
            set {
                if ((this.Box303cField.Equals(value) != true)) {
                    this.Box303cField = value;
                    this.RaisePropertyChanged("Box303c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303cW {
            get {
                return this.Box303cWField;
            }
            set {
                if ((this.Box303cWField.Equals(value) != true)) {
                    this.Box303cWField = value;
                    this.RaisePropertyChanged("Box303cW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303d {
            get {
                return this.Box303dField;
            }
            set {
                if ((this.Box303dField.Equals(value) != true)) {
                    this.Box303dField = value;
                    this.RaisePropertyChanged("Box303d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303dW {
            get {
                return this.Box303dWField;
            }
            set {
                if ((this.Box303dWField.Equals(value) != true)) {
                    this.Box303dWField = value;
                    this.RaisePropertyChanged("Box303dW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303e {
            get {
                return this.Box303eField;
            }
            set {
                if ((this.Box303eField.Equals(value) != true)) {
                    this.Box303eField = value;
                    this.RaisePropertyChanged("Box303e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box303eW {
            get {
                return this.Box303eWField;
            }
            set {
                if ((this.Box303eWField.Equals(value) != true)) {
                    this.Box303eWField = value;
                    this.RaisePropertyChanged("Box303eW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box304a {
            get {
                return this.Box304aField;
            }
            set {
                if ((this.Box304aField.Equals(value) != true)) {
                    this.Box304aField = value;
                    this.RaisePropertyChanged("Box304a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box304b {
            get {
                return this.Box304bField;
            }
            set {
                if ((this.Box304bField.Equals(value) != true)) {
                    this.Box304bField = value;
                    this.RaisePropertyChanged("Box304b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box304c {
            get {
                return this.Box304cField;
            }
            set {
                if ((this.Box304cField.Equals(value) != true)) {
                    this.Box304cField = value;
                    this.RaisePropertyChanged("Box304c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box304d {
            get {
                return this.Box304dField;
            }
            set {
                if ((this.Box304dField.Equals(value) != true)) {
                    this.Box304dField = value;
                    this.RaisePropertyChanged("Box304d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box304e {
            get {
                return this.Box304eField;
            }
            set {
                if ((this.Box304eField.Equals(value) != true)) {
                    this.Box304eField = value;
                    this.RaisePropertyChanged("Box304e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box305 {
            get {
                return this.Box305Field;
            }
            set {
                if ((this.Box305Field.Equals(value) != true)) {
                    this.Box305Field = value;
                    this.RaisePropertyChanged("Box305");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box305a {
            get {
                return this.Box305aField;
            }
            set {
                if ((this.Box305aField.Equals(value) != true)) {
                    this.Box305aField = value;
                    this.RaisePropertyChanged("Box305a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box306 {
            get {
                return this.Box306Field;
            }
            set {
                if ((this.Box306Field.Equals(value) != true)) {
                    this.Box306Field = value;
                    this.RaisePropertyChanged("Box306");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box306W {
            get {
                return this.Box306WField;
            }
            set {
                if ((this.Box306WField.Equals(value) != true)) {
                    this.Box306WField = value;
                    this.RaisePropertyChanged("Box306W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box307a {
            get {
                return this.Box307aField;
            }
            set {
                if ((this.Box307aField.Equals(value) != true)) {
                    this.Box307aField = value;
                    this.RaisePropertyChanged("Box307a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box307b {
            get {
                return this.Box307bField;
            }
            set {
                if ((this.Box307bField.Equals(value) != true)) {
                    this.Box307bField = value;
                    this.RaisePropertyChanged("Box307b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box307c {
            get {
                return this.Box307cField;
            }
            set {
                if ((this.Box307cField.Equals(value) != true)) {
                    this.Box307cField = value;
                    this.RaisePropertyChanged("Box307c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box307d {
            get {
                return this.Box307dField;
            }
            set {
                if ((this.Box307dField.Equals(value) != true)) {
                    this.Box307dField = value;
                    this.RaisePropertyChanged("Box307d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box307e {
            get {
                return this.Box307eField;
            }
            set {
                if ((this.Box307eField.Equals(value) != true)) {
                    this.Box307eField = value;
                    this.RaisePropertyChanged("Box307e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box308 {
            get {
                return this.Box308Field;
            }
            set {
                if ((this.Box308Field.Equals(value) != true)) {
                    this.Box308Field = value;
                    this.RaisePropertyChanged("Box308");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box309 {
            get {
                return this.Box309Field;
            }
            set {
                if ((this.Box309Field.Equals(value) != true)) {
                    this.Box309Field = value;
                    this.RaisePropertyChanged("Box309");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310a {
            get {
                return this.Box310aField;
            }
            set {
                if ((this.Box310aField.Equals(value) != true)) {
                    this.Box310aField = value;
                    this.RaisePropertyChanged("Box310a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310aW {
            get {
                return this.Box310aWField;
            }
            set {
                if ((this.Box310aWField.Equals(value) != true)) {
                    this.Box310aWField = value;
                    this.RaisePropertyChanged("Box310aW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310b {
            get {
                return this.Box310bField;
            }
            set {
                if ((this.Box310bField.Equals(value) != true)) {
                    this.Box310bField = value;
                    this.RaisePropertyChanged("Box310b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310bW {
            get {
                return this.Box310bWField;
            }
            set {
                if ((this.Box310bWField.Equals(value) != true)) {
                    this.Box310bWField = value;
                    this.RaisePropertyChanged("Box310bW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310c {
            get {
                return this.Box310cField;
            }
            set {
                if ((this.Box310cField.Equals(value) != true)) {
                    this.Box310cField = value;
                    this.RaisePropertyChanged("Box310c");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310cW {
            get {
                return this.Box310cWField;
            }
            set {
                if ((this.Box310cWField.Equals(value) != true)) {
                    this.Box310cWField = value;
                    this.RaisePropertyChanged("Box310cW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310d {
            get {
                return this.Box310dField;
            }
            set {
                if ((this.Box310dField.Equals(value) != true)) {
                    this.Box310dField = value;
                    this.RaisePropertyChanged("Box310d");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310dW {
            get {
                return this.Box310dWField;
            }
            set {
                if ((this.Box310dWField.Equals(value) != true)) {
                    this.Box310dWField = value;
                    this.RaisePropertyChanged("Box310dW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310e {
            get {
                return this.Box310eField;
            }
            set {
                if ((this.Box310eField.Equals(value) != true)) {
                    this.Box310eField = value;
                    this.RaisePropertyChanged("Box310e");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box310eW {
            get {
                return this.Box310eWField;
            }
            set {
                if ((this.Box310eWField.Equals(value) != true)) {
                    this.Box310eWField = value;
                    this.RaisePropertyChanged("Box310eW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box311 {
            get {
                return this.Box311Field;
            }
            set {
                if ((this.Box311Field.Equals(value) != true)) {
                    this.Box311Field = value;
                    this.RaisePropertyChanged("Box311");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box312 {
            get {
                return this.Box312Field;
            }
            set {
                if ((this.Box312Field.Equals(value) != true)) {
                    this.Box312Field = value;
                    this.RaisePropertyChanged("Box312");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box313 {
            get {
                return this.Box313Field;
            }
            set {
                if ((this.Box313Field.Equals(value) != true)) {
                    this.Box313Field = value;
                    this.RaisePropertyChanged("Box313");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box313W {
            get {
                return this.Box313WField;
            }
            set {
                if ((this.Box313WField.Equals(value) != true)) {
                    this.Box313WField = value;
                    this.RaisePropertyChanged("Box313W");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box314 {
            get {
                return this.Box314Field;
            }
            set {
                if ((this.Box314Field.Equals(value) != true)) {
                    this.Box314Field = value;
                    this.RaisePropertyChanged("Box314");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box315 {
            get {
                return this.Box315Field;
            }
            set {
                if ((this.Box315Field.Equals(value) != true)) {
                    this.Box315Field = value;
                    this.RaisePropertyChanged("Box315");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box330a {
            get {
                return this.Box330aField;
            }
            set {
                if ((this.Box330aField.Equals(value) != true)) {
                    this.Box330aField = value;
                    this.RaisePropertyChanged("Box330a");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box330b {
            get {
                return this.Box330bField;
            }
            set {
                if ((this.Box330bField.Equals(value) != true)) {
                    this.Box330bField = value;
                    this.RaisePropertyChanged("Box330b");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box330g {
            get {
                return this.Box330gField;
            }
            set {
                if ((this.Box330gField.Equals(value) != true)) {
                    this.Box330gField = value;
                    this.RaisePropertyChanged("Box330g");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box331 {
            get {
                return this.Box331Field;
            }
            set {
                if ((this.Box331Field.Equals(value) != true)) {
                    this.Box331Field = value;
                    this.RaisePropertyChanged("Box331");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box332 {
            get {
                return this.Box332Field;
            }
            set {
                if ((this.Box332Field.Equals(value) != true)) {
                    this.Box332Field = value;
                    this.RaisePropertyChanged("Box332");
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
