using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace RSAP.ReportsService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CO2_Emissions_12a2012", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
    public class CO2_Emissions_12a2012 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<RSAP.ReportsService.CO2_Emissions_12a2012.AppendixQ_Items> AppendixQ_ItemField;
        
        private double Box261Field;
        private double Box261EField;
        
        private double Box262Field;
        private double Box262EField;
        
        private double Box263Field;
        private double Box263EField;
        
        private double Box264Field;
        private double Box264EField;
        private double Box264EImmField;
        private double Box264ImmField;
        
        private double Box265Field;
        
        private double Box266Field;
        private double Box266EField;
        
        private double Box267Field;
        private double Box267EField;
        
        private double Box268Field;
        private double Box268EField;
        
        private int Box269_CountField;
        private System.Collections.ObjectModel.ObservableCollection<double> Box269_EFactorsField;
        private System.Collections.ObjectModel.ObservableCollection<double> Box269_EmissionsField;
        private double Box272Field;
        
        private double Box273Field;
        
        private double Box274Field;
        
        private double CFField;
        
        private string EIBandField;
        
        private double EIValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public  System.Collections.ObjectModel.ObservableCollection<RSAP.ReportsService.CO2_Emissions_12a2012.AppendixQ_Items> AppendixQ_Item {
            get {
                return this.AppendixQ_ItemField;
            }
            set {
                if ((object.ReferenceEquals(this.AppendixQ_ItemField, value) != true)) {
                    this.AppendixQ_ItemField = value;
                    this.RaisePropertyChanged("AppendixQ_Item");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box261 {
            get {
                return this.Box261Field;
            }
            set {
                if ((this.Box261Field.Equals(value) != true)) {
                    this.Box261Field = value;
                    this.RaisePropertyChanged("Box261");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box261E {
            get {
                return this.Box261EField;
            }
            set {
                if ((this.Box261EField.Equals(value) != true)) {
                    this.Box261EField = value;
                    this.RaisePropertyChanged("Box261E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box262 {
            get {
                return this.Box262Field;
            }
            set {
                if ((this.Box262Field.Equals(value) != true)) {
                    this.Box262Field = value;
                    this.RaisePropertyChanged("Box262");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box262E {
            get {
                return this.Box262EField;
            }
            set {
                if ((this.Box262EField.Equals(value) != true)) {
                    this.Box262EField = value;
                    this.RaisePropertyChanged("Box262E");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box263 {
            get {
                return this.Box263Field;
            }
            set {
                if ((this.Box263Field.Equals(value) != true)) {
                    this.Box263Field = value;
                    this.RaisePropertyChanged("Box263");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box263E {
            get {
                return this.Box263EField;
            }
            set {
                if ((this.Box263EField.Equals(value) != true)) {
                    this.Box263EField = value;
                    this.RaisePropertyChanged("Box263E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box264 {
            get {
                return this.Box264Field;
            }
            set {
                if ((this.Box264Field.Equals(value) != true)) {
                    this.Box264Field = value;
                    this.RaisePropertyChanged("Box264");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box264E {
            get {
                return this.Box264EField;
            }
            set {
                if ((this.Box264EField.Equals(value) != true)) {
                    this.Box264EField = value;
                    this.RaisePropertyChanged("Box264E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box264EImm {
            get {
                return this.Box264EImmField;
            }
            set {
                if ((this.Box264EImmField.Equals(value) != true)) {
                    this.Box264EImmField = value;
                    this.RaisePropertyChanged("Box264EImm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box264Imm {
            get {
                return this.Box264ImmField;
            }
            set {
                if ((this.Box264ImmField.Equals(value) != true)) {
                    this.Box264ImmField = value;
                    this.RaisePropertyChanged("Box264Imm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box265 {
            get {
                return this.Box265Field;
            }
            set {
                if ((this.Box265Field.Equals(value) != true)) {
                    this.Box265Field = value;
                    this.RaisePropertyChanged("Box265");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box266 {
            get {
                return this.Box266Field;
            }
            set {
                if ((this.Box266Field.Equals(value) != true)) {
                    this.Box266Field = value;
                    this.RaisePropertyChanged("Box266");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box266E {
            get {
                return this.Box266EField;
            }
            set {
                if ((this.Box266EField.Equals(value) != true)) {
                    this.Box266EField = value;
                    this.RaisePropertyChanged("Box266E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box267 {
            get {
                return this.Box267Field;
            }
            set {
                if ((this.Box267Field.Equals(value) != true)) {
                    this.Box267Field = value;
                    this.RaisePropertyChanged("Box267");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box267E {
            get {
                return this.Box267EField;
            }
            set {
                if ((this.Box267EField.Equals(value) != true)) {
                    this.Box267EField = value;
                    this.RaisePropertyChanged("Box267E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box268 {
            get {
                return this.Box268Field;
            }
            set {
                if ((this.Box268Field.Equals(value) != true)) {
                    this.Box268Field = value;
                    this.RaisePropertyChanged("Box268");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box268E {
            get {
                return this.Box268EField;
            }
            set {
                if ((this.Box268EField.Equals(value) != true)) {
                    this.Box268EField = value;
                    this.RaisePropertyChanged("Box268E");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Box269_Count {
            get {
                return this.Box269_CountField;
            }
            set {
                if ((this.Box269_CountField.Equals(value) != true)) {
                    this.Box269_CountField = value;
                    this.RaisePropertyChanged("Box269_Count");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public  System.Collections.ObjectModel.ObservableCollection<double> Box269_EFactors {
            get {
                return this.Box269_EFactorsField;
            }
            set {
                if ((object.ReferenceEquals(this.Box269_EFactorsField, value) != true)) {
                    this.Box269_EFactorsField = value;
                    this.RaisePropertyChanged("Box269_EFactors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public  System.Collections.ObjectModel.ObservableCollection<double> Box269_Emissions {
            get {
                return this.Box269_EmissionsField;
            }
            set {
                if ((object.ReferenceEquals(this.Box269_EmissionsField, value) != true)) {
                    this.Box269_EmissionsField = value;
                    this.RaisePropertyChanged("Box269_Emissions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box272 {
            get {
                return this.Box272Field;
            }
            set {
                if ((this.Box272Field.Equals(value) != true)) {
                    this.Box272Field = value;
                    this.RaisePropertyChanged("Box272");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box273 {
            get {
                return this.Box273Field;
            }
            set {
                if ((this.Box273Field.Equals(value) != true)) {
                    this.Box273Field = value;
                    this.RaisePropertyChanged("Box273");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Box274 {
            get {
                return this.Box274Field;
            }
            set {
                if ((this.Box274Field.Equals(value) != true)) {
                    this.Box274Field = value;
                    this.RaisePropertyChanged("Box274");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CF {
            get {
                return this.CFField;
            }
            set {
                if ((this.CFField.Equals(value) != true)) {
                    this.CFField = value;
                    this.RaisePropertyChanged("CF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EIBand {
            get {
                return this.EIBandField;
            }
            set {
                if ((object.ReferenceEquals(this.EIBandField, value) != true)) {
                    this.EIBandField = value;
                    this.RaisePropertyChanged("EIBand");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double EIValue {
            get {
                return this.EIValueField;
            }
            set {
                if ((this.EIValueField.Equals(value) != true)) {
                    this.EIValueField = value;
                    this.RaisePropertyChanged("EIValue");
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
        [System.Runtime.Serialization.DataContractAttribute(Name="CO2_Emissions_12a2012.AppendixQ_Items", Namespace="http://schemas.datacontract.org/2004/07/Reports")]
        public class AppendixQ_Items : object, System.ComponentModel.INotifyPropertyChanged {
            
            private double Energy_Saved_EFField;
            
            private double Energy_Saved_EmissionsField;
            
            private double Energy_Used_EFField;
            
            private double Energy_Used_EmissionsField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Energy_Saved_EF {
                get {
                    return this.Energy_Saved_EFField;
                }
                set {
                    if ((this.Energy_Saved_EFField.Equals(value) != true)) {
                        this.Energy_Saved_EFField = value;
                        this.RaisePropertyChanged("Energy_Saved_EF");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Energy_Saved_Emissions {
                get {
                    return this.Energy_Saved_EmissionsField;
                }
                set {
                    if ((this.Energy_Saved_EmissionsField.Equals(value) != true)) {
                        this.Energy_Saved_EmissionsField = value;
                        this.RaisePropertyChanged("Energy_Saved_Emissions");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Energy_Used_EF {
                get {
                    return this.Energy_Used_EFField;
                }
                set {
                    if ((this.Energy_Used_EFField.Equals(value) != true)) {
                        this.Energy_Used_EFField = value;
                        this.RaisePropertyChanged("Energy_Used_EF");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double Energy_Used_Emissions {
                get {
                    return this.Energy_Used_EmissionsField;
                }
                set {
                    if ((this.Energy_Used_EmissionsField.Equals(value) != true)) {
                        this.Energy_Used_EmissionsField = value;
                        this.RaisePropertyChanged("Energy_Used_Emissions");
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
