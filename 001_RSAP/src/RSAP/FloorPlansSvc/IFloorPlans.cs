namespace RSAP.FloorPlansSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FloorPlansSvc.IFloorPlans")]
    public interface IFloorPlans {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/CreateJob", ReplyAction="http://tempuri.org/IFloorPlans/CreateJobResponse")]
        System.IAsyncResult BeginCreateJob(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ResultBase EndCreateJob(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/AddImage", ReplyAction="http://tempuri.org/IFloorPlans/AddImageResponse")]
        System.IAsyncResult BeginAddImage(FloorPlanBaseData myPlanData, System.Collections.Generic.List<FloorPlanImageData> planImages, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ResultBase EndAddImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/GetDetails", ReplyAction="http://tempuri.org/IFloorPlans/GetDetailsResponse")]
        System.IAsyncResult BeginGetDetails(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        FloorPlanDataResult EndGetDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/DownloadImagesByType", ReplyAction="http://tempuri.org/IFloorPlans/DownloadImagesByTypeResponse")]
        System.IAsyncResult BeginDownloadImagesByType(FloorPlanBaseData myPlanData, FloorPlanImage.ImageTypes imageType, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ImageResult EndDownloadImagesByType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/UpdateThirdPartyID", ReplyAction="http://tempuri.org/IFloorPlans/UpdateThirdPartyIDResponse")]
        System.IAsyncResult BeginUpdateThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ResultBase EndUpdateThirdPartyID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/GetThirdPartyID", ReplyAction="http://tempuri.org/IFloorPlans/GetThirdPartyIDResponse")]
        System.IAsyncResult BeginGetThirdPartyID(ThirdPartyDetails userDetails, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ThirdPartyResult EndGetThirdPartyID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/DownloadImage", ReplyAction="http://tempuri.org/IFloorPlans/DownloadImageResponse")]
        System.IAsyncResult BeginDownloadImage(FloorPlanBaseData myPlanData, FloorPlanImage myImageData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        ImageResult EndDownloadImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFloorPlans/GetPreferences", ReplyAction="http://tempuri.org/IFloorPlans/GetPreferencesResponse")]
        System.IAsyncResult BeginGetPreferences(FloorPlanBaseData myPlanData, SecurityDetails securityData, System.AsyncCallback callback, object asyncState);
        
        PreferenceResult EndGetPreferences(System.IAsyncResult result);
    }
}
