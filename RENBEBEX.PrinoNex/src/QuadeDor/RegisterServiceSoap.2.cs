namespace RENBEBEX.PrinoNex.QuadeDor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.example/", ConfigurationName="QuadeDor.RegisterServiceSoap")]
    public interface RegisterServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5", ReplyAction="*")]
        ActivateMP5Response ActivateMP5(ActivateMP5Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5Response> ActivateMP5Async(ActivateMP5Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5_v2", ReplyAction="*")]
        ActivateMP5_v2Response ActivateMP5_v2(ActivateMP5_v2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5_v2", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5_v2Response> ActivateMP5_v2Async(ActivateMP5_v2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5_v3", ReplyAction="*")]
        ActivateMP5_v3Response ActivateMP5_v3(ActivateMP5_v3Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ActivateMP5_v3", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateMP5_v3Response> ActivateMP5_v3Async(ActivateMP5_v3Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/RegisterWebServer", ReplyAction="*")]
        RegisterWebServerResponse RegisterWebServer(RegisterWebServerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/RegisterWebServer", ReplyAction="*")]
        System.Threading.Tasks.Task<RegisterWebServerResponse> RegisterWebServerAsync(RegisterWebServerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/WebServerLicenceCheck", ReplyAction="*")]
        WebServerLicenceCheckResponse WebServerLicenceCheck(WebServerLicenceCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/WebServerLicenceCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<WebServerLicenceCheckResponse> WebServerLicenceCheckAsync(WebServerLicenceCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/RecordActivity", ReplyAction="*")]
        RecordActivityResponse RecordActivity(RecordActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/RecordActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<RecordActivityResponse> RecordActivityAsync(RecordActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/UpdateWebUser", ReplyAction="*")]
        UpdateWebUserResponse UpdateWebUser(UpdateWebUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/UpdateWebUser", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateWebUserResponse> UpdateWebUserAsync(UpdateWebUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/UpdateFeatureUsage", ReplyAction="*")]
        UpdateFeatureUsageResponse UpdateFeatureUsage(UpdateFeatureUsageRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/UpdateFeatureUsage", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateFeatureUsageResponse> UpdateFeatureUsageAsync(UpdateFeatureUsageRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ServiceCheck", ReplyAction="*")]
        ServiceCheckResponse ServiceCheck(ServiceCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/ServiceCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceCheckResponse> ServiceCheckAsync(ServiceCheckRequest request);
    }
}
