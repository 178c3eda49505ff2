/*
 * Declares the XML-serializable data types and the wrapped SOAP request and response used to call
 * a trip data service, all in one XML namespace so that element names match what the service
 * sends. LastImportRequest carries a source id, and LastImportResponse brings back a nullable
 * time. LocationContract derives from LocationBaseContract, so it can stand wherever the base type
 * is expected.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
namespace EPOD.TripService {
    
    // Data and message types the generated TripDataServiceSoap contract names; only the members
    // the program reads are kept.
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class OperationResult {
        
        /// <summary>
        /// Order fixes the element sequence, so Success is written and read before Message. Once
        /// one member carries Order, XmlSerializer requires it on every element member and throws
        /// otherwise.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public bool Success { get; set; }
        
        [XmlElementAttribute(Order=1)]
        public string Message { get; set; }
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DocumentStatus {
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TripContract {
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TripVehicleContract {
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VehicleContract {
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class LocationBaseContract {
    }
    
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class LocationContract : LocationBaseContract {
    }
    
    [MessageContractAttribute(WrapperName="LastImport", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LastImportRequest {
        
        /// <summary>
        /// The public field becomes a body element inside the LastImport wrapper, and its name is
        /// the element name, so renaming it changes what the service receives.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int sourceID;
    }
    
    [MessageContractAttribute(WrapperName="LastImportResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LastImportResponse {
        
        /// <summary>
        /// With IsNullable a null value is written as an element marked nil instead of being left
        /// out, and a nil element reads back as null.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastImportResult;
    }
}
