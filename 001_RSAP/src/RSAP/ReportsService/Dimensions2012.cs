namespace RSAP.ReportsService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dimensions2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class Dimensions2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double Box4Field;
        
        private double Box5Field;
        
        private System.Collections.ObjectModel.ObservableCollection<RSAP.ReportsService.Dimensions2012.FloorDims> DimsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box4 {
            get {
                return this.Box4Field;
            }
            set {
                if ((this.Box4Field.Equals(value) != true)) {
                    this.Box4Field = value;
                    this.RaisePropertyChanged("Box4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box5 {
            get {
                return this.Box5Field;
            }
            set {
                if ((this.Box5Field.Equals(value) != true)) {
                    this.Box5Field = value;
                    this.RaisePropertyChanged("Box5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RSAP.ReportsService.Dimensions2012.FloorDims> Dims {
            get {
                return this.DimsField;
            }
            set {
                if ((object.ReferenceEquals(this.DimsField, value) != true)) {
                    this.DimsField = value;
                    this.RaisePropertyChanged("Dims");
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Dimensions2012.FloorDims", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
        public class FloorDims : object, System.ComponentModel.INotifyPropertyChanged {
            
            private double AreaField;
            
            private double HeightField;
            
            private double VolumeField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Area {
                get {
                    return this.AreaField;
                }
                set {
                    if ((this.AreaField.Equals(value) != true)) {
                        this.AreaField = value;
                        this.RaisePropertyChanged("Area");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Height {
                get {
                    return this.HeightField;
                }
                set {
                    if ((this.HeightField.Equals(value) != true)) {
                        this.HeightField = value;
                        this.RaisePropertyChanged("Height");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Volume {
                get {
                    return this.VolumeField;
                }
                set {
                    if ((this.VolumeField.Equals(value) != true)) {
                        this.VolumeField = value;
                        this.RaisePropertyChanged("Volume");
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
}
