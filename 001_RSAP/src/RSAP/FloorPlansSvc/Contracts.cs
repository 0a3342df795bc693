/*
 * Data contracts of the floor plans service (IFloorPlans): the job, its images, the preferences,
 * the third-party user details and the security details every call sends. Shared by the app's
 * client and, linked, by the local replacement server in stubs/Services.
 */
namespace RSAP.FloorPlansSvc {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [DataContract(Name="SecurityDetails", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class SecurityDetails {
        
        [DataMember] public string Encryption { get; set; }
        
        [DataMember] public string Transaction { get; set; }
        
        [DataMember] public string Username { get; set; }
        
        [DataMember] public string Password { get; set; }
    }
    
    [DataContract(Name="ThirdPartyDetails", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class ThirdPartyDetails {
        
        [DataMember] public int UserID { get; set; }
        
        [DataMember] public int SoftwareType { get; set; }
        
        [DataMember] public string ThirdPartyID { get; set; }
    }
    
    [DataContract(Name="FloorPlanBaseData", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class FloorPlanBaseData {
        
        [DataMember] public ThirdPartyDetails UserDetails { get; set; }
        
        [DataMember] public string LinkID { get; set; }
        
        [DataMember] public string Reference { get; set; }
        
        [DataMember] public string Notes { get; set; }
        
        [DataMember] public string FileTypes { get; set; }
        
        [DataMember] public int PreferenceNameId { get; set; }
    }
    
    [DataContract(Name="FloorPlanImageData", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class FloorPlanImageData {
        
        [DataMember] public string ImageName { get; set; }
        
        [DataMember] public byte[] ImageData { get; set; }
    }
    
    [DataContract(Name="FloorPlanImage", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class FloorPlanImage {
        
        [DataMember] public int ImageID { get; set; }
        
        [DataMember] public int JobID { get; set; }
        
        [DataMember] public string Filename { get; set; }
        
        [DataMember] public ImageTypes ImageType { get; set; }
        
        [DataContract(Name="FloorPlanImage.ImageTypes", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
        public enum ImageTypes : int {
            [EnumMember] missing = 0,
            [EnumMember] sketch = 1,
            [EnumMember] draft = 2,
            [EnumMember] final = 3,
            [EnumMember] amendment = 4,
        }
    }
    
    [DataContract(Name="FloorPlanPreference", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class FloorPlanPreference {
        
        [DataMember] public int PreferenceID { get; set; }
        
        [DataMember] public string PreferenceName { get; set; }
    }
    
    [DataContract(Name="ResultBase", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class ResultBase {
        
        [DataMember] public bool Success { get; set; }
        
        [DataMember] public string Details { get; set; }
    }
    
    [DataContract(Name="FloorPlanDataResult", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class FloorPlanDataResult : ResultBase {
        
        [DataMember] public int JobID { get; set; }
        
        [DataMember] public string Status { get; set; }
        
        [DataMember] public FloorPlanBaseData FloorPlanBase { get; set; }
        
        [DataMember] public List<FloorPlanImage> ImageList { get; set; }
    }
    
    [DataContract(Name="ImageResult", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class ImageResult : ResultBase {
        
        [DataMember] public List<FloorPlanImageData> ImageData { get; set; }
    }
    
    [DataContract(Name="PreferenceResult", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class PreferenceResult : ResultBase {
        
        [DataMember] public List<FloorPlanPreference> Preferences { get; set; }
    }
    
    [DataContract(Name="ThirdPartyResult", Namespace="http://schemas.datacontract.org/2004/07/FloorPlans")]
    public partial class ThirdPartyResult : ResultBase {
        
        [DataMember] public ThirdPartyDetails UserDetails { get; set; }
    }
}
