namespace QuadeDor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://regservice.example/", ConfigurationName="QuadeDor.RegisterServiceSoap")]
    public interface RegisterServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/ActivateMP5", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5Response> ActivateMP5Async(ActivateMP5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/ActivateMP5_v2", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5_v2Response> ActivateMP5_v2Async(ActivateMP5_v2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/ActivateMP5_v3", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5_v3Response> ActivateMP5_v3Async(ActivateMP5_v3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/RegisterWebServer", ReplyAction="*")]
        System.Threading.Tasks.Task<RegisterWebServerResponse> RegisterWebServerAsync(RegisterWebServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/RegisterWebServerWithVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<RegisterWebServerWithVersionResponse> RegisterWebServerWithVersionAsync(RegisterWebServerWithVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/WebServerLicenceCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<WebServerLicenceCheckResponse> WebServerLicenceCheckAsync(WebServerLicenceCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/RecordActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<RecordActivityResponse> RecordActivityAsync(RecordActivityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/UpdateWebUser", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateWebUserResponse> UpdateWebUserAsync(UpdateWebUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/UpdateFeatureUsage", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateFeatureUsageResponse> UpdateFeatureUsageAsync(UpdateFeatureUsageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://regservice.example/ServiceCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceCheckResponse> ServiceCheckAsync(ServiceCheckRequest request);
    }
}
