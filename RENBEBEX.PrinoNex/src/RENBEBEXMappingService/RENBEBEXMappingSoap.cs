namespace RENBEBEX.PrinoNex.RENBEBEXMappingService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.example/", ConfigurationName="RENBEBEXMappingService.RENBEBEXMappingSoap")]
    public interface RENBEBEXMappingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/CreateKML", ReplyAction="*")]
        CreateKMLResponse CreateKML(CreateKMLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/CreateKML", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateKMLResponse> CreateKMLAsync(CreateKMLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/TestService", ReplyAction="*")]
        TestServiceResponse TestService(TestServiceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://services.example/TestService", ReplyAction="*")]
        System.Threading.Tasks.Task<TestServiceResponse> TestServiceAsync(TestServiceRequest request);
    }
}
