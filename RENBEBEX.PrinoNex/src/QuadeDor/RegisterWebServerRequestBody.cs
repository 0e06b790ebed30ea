namespace QuadeDor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://renbebex.example/")]
    public class RegisterWebServerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sCompanyCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sMachineName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sOSVersion;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public long lProcessorCount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string sUICulture;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sOSFullName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public long lGBMemory;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string sAPIKey;
        
        public RegisterWebServerRequestBody() {
        }
        
        public RegisterWebServerRequestBody(string sCompanyCode, string sMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey) {
            this.sCompanyCode = sCompanyCode;
            this.sMachineName = sMachineName;
            this.sOSVersion = sOSVersion;
            this.lProcessorCount = lProcessorCount;
            this.sUICulture = sUICulture;
            this.sOSFullName = sOSFullName;
            this.lGBMemory = lGBMemory;
            this.sAPIKey = sAPIKey;
        }
    }
}
