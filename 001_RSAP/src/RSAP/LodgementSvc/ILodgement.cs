namespace RSAP.LodgementSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LodgementSvc.ILodgement")]
    public interface ILodgement {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILodgement/MelnemexLodgement", ReplyAction="http://tempuri.org/ILodgement/MelnemexLodgementResponse")]
        System.IAsyncResult BeginMelnemexLodgement(LodgementRequest LodgementData, System.AsyncCallback callback, object asyncState);
        
        LodgementResult EndMelnemexLodgement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILodgement/MelnemexLodge", ReplyAction="http://tempuri.org/ILodgement/MelnemexLodgeResponse")]
        System.IAsyncResult BeginMelnemexLodge(LodgementSvc.MelnemexRequestClass LodgementData, System.AsyncCallback callback, object asyncState);
        
        LodgementResult EndMelnemexLodge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ILodgement/Upload", ReplyAction="http://tempuri.org/ILodgement/UploadResponse")]
        System.IAsyncResult BeginUpload(UploadRequest LodgementData, System.AsyncCallback callback, object asyncState);
        
        UploadResult EndUpload(System.IAsyncResult result);
    }
}
