namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SAP_rating_11b2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class SAP_rating_11b2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box356Field;
        
        private double Box357Field;
        
        private double Box358Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box356 {
            get {
                return this.Box356Field;
            }
            set {
                if ((this.Box356Field.Equals(value) != true)) {
                    this.Box356Field = value;
                    this.RaisePropertyChanged("Box356");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box357 {
            get {
                return this.Box357Field;
            }
            set {
                if ((this.Box357Field.Equals(value) != true)) {
                    this.Box357Field = value;
                    this.RaisePropertyChanged("Box357");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box358 {
            get {
                return this.Box358Field;
            }
            set {
                if ((this.Box358Field.Equals(value) != true)) {
                    this.Box358Field = value;
                    this.RaisePropertyChanged("Box358");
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
