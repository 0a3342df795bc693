namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SAP_rating_11a2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class SAP_rating_11a2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box256Field;
        
        private double Box257Field;
        
        private double Box258Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box256 {
            get {
                return this.Box256Field;
            }
            set {
                if ((this.Box256Field.Equals(value) != true)) {
                    this.Box256Field = value;
                    this.RaisePropertyChanged("Box256");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box257 {
            get {
                return this.Box257Field;
            }
            set {
                if ((this.Box257Field.Equals(value) != true)) {
                    this.Box257Field = value;
                    this.RaisePropertyChanged("Box257");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box258 {
            get {
                return this.Box258Field;
            }
            set {
                if ((this.Box258Field.Equals(value) != true)) {
                    this.Box258Field = value;
                    this.RaisePropertyChanged("Box258");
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
