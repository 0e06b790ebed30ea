namespace RENBEBEX.PrinoNex.RENBEBEXMappingService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RENBEBEXMappingSoapClient : System.ServiceModel.ClientBase<RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap>, RENBEBEX.PrinoNex.Interfaces.Services.SoapClients.IMappingSoapClient, RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap {
        
        public RENBEBEXMappingSoapClient() {
        }
        
        public RENBEBEXMappingSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RENBEBEXMappingSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RENBEBEXMappingSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RENBEBEXMappingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLResponse RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap.CreateKML(RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest request) {
            return base.Channel.CreateKML(request);
        }
        
        public string CreateKML(string kml_string, string authKey) {
            RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest inValue = new RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest();
            inValue.Body = new RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequestBody();
            inValue.Body.kml_string = kml_string;
            inValue.Body.authKey = authKey;
            RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLResponse retVal = ((RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap)(this)).CreateKML(inValue);
            return retVal.Body.CreateKMLResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLResponse> RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap.CreateKMLAsync(RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest request) {
            return base.Channel.CreateKMLAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLResponse> CreateKMLAsync(string kml_string, string authKey) {
            RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest inValue = new RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequest();
            inValue.Body = new RENBEBEX.PrinoNex.RENBEBEXMappingService.CreateKMLRequestBody();
            inValue.Body.kml_string = kml_string;
            inValue.Body.authKey = authKey;
            return ((RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap)(this)).CreateKMLAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceResponse RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap.TestService(RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest request) {
            return base.Channel.TestService(request);
        }
        
        public string TestService(string InputNumber) {
            RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest inValue = new RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest();
            inValue.Body = new RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequestBody();
            inValue.Body.InputNumber = InputNumber;
            RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceResponse retVal = ((RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap)(this)).TestService(inValue);
            return retVal.Body.TestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceResponse> RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap.TestServiceAsync(RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest request) {
            return base.Channel.TestServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceResponse> TestServiceAsync(string InputNumber) {
            RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest inValue = new RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequest();
            inValue.Body = new RENBEBEX.PrinoNex.RENBEBEXMappingService.TestServiceRequestBody();
            inValue.Body.InputNumber = InputNumber;
            return ((RENBEBEX.PrinoNex.RENBEBEXMappingService.RENBEBEXMappingSoap)(this)).TestServiceAsync(inValue);
        }
    }
}
