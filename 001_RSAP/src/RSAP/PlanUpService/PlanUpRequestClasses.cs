/*
 * Builds the two request bodies sent to the floor plan service: OpenRequest carries the app name,
 * property id, address, town, postcode and green deal value, and UploadRequest carries only the
 * app name and property id. Each setter stores the value in a private backing field and then
 * raises PropertyChanged with the property's name, so bound views can follow changes.
 * XmlSerializer skips the private fields and reads and writes through the public properties, using
 * the lowercase element names in the attributes. Neither class has XmlRoot, so when one is
 * serialized directly the root element takes the class name.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace RSAP.PlanUpService
{
    public class OpenRequest : INotifyPropertyChanged
    {
        private string appnameField;

        private string propertyidField;

        private string addressField;

        private string townField;

        private string postcodeField;

        private int greendealField;

        [System.Xml.Serialization.XmlElement("appname")]
        public string appname
        {
            get
            {
                return this.appnameField;
            }
            set
            {
                // Strings are compared by reference, not content, so assigning an equal string
                // held in a different instance still stores it and raises PropertyChanged.
                if ((object.ReferenceEquals(this.appnameField, value) != true))
                {
                    this.appnameField = value;
                    this.RaisePropertyChanged("appname");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("propertyid")]
        public string propertyid
        {
            get
            {
                return this.propertyidField;
            }
            set
            {
                if ((object.ReferenceEquals(this.propertyidField, value) != true))
                {
                    this.propertyidField = value;
                    this.RaisePropertyChanged("propertyid");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("address")]
        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.addressField, value) != true))
                {
                    this.addressField = value;
                    this.RaisePropertyChanged("address");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("town")]
        public string town
        {
            get
            {
                return this.townField;
            }
            set
            {
                if ((object.ReferenceEquals(this.townField, value) != true))
                {
                    this.townField = value;
                    this.RaisePropertyChanged("town");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("postcode")]
        public string postcode
        {
            get
            {
                return this.postcodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.postcodeField, value) != true))
                {
                    this.postcodeField = value;
                    this.RaisePropertyChanged("postcode");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("greendeal")]
        public int greendeal
        {
            get
            {
                return this.greendealField;
            }
            set
            {
                if ((this.greendealField.Equals(value) != true))
                {
                    this.greendealField = value;
                    this.RaisePropertyChanged("greendeal");
                }
            }
        }

        /// <summary>
        /// Raised after a setter has stored a new value; the argument carries the member name,
        /// which matches the property and its XML element.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the event field is null and nothing is raised.
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Same pattern as OpenRequest, with only the two identifying members; it has its own
    /// PropertyChanged event and RaisePropertyChanged method, not shared ones.
    /// </summary>
    public class UploadRequest : INotifyPropertyChanged
    {
        private string appnameField;

        private string propertyidField;

        [System.Xml.Serialization.XmlElement("appname")]
        public string appname
        {
            get
            {
                return this.appnameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.appnameField, value) != true))
                {
                    this.appnameField = value;
                    this.RaisePropertyChanged("appname");
                }
            }
        }

        [System.Xml.Serialization.XmlElement("propertyid")]
        public string propertyid
        {
            get
            {
                return this.propertyidField;
            }
            set
            {
                if ((object.ReferenceEquals(this.propertyidField, value) != true))
                {
                    this.propertyidField = value;
                    this.RaisePropertyChanged("propertyid");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
