namespace QuadeDor {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://regservice.example/")]
    public class WebServerLicenceCheckRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sCompanyCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sMachineName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sPreviousMachineName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sOSVersion;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long lProcessorCount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sUICulture;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string sOSFullName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public long lGBMemory;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string sAPIKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ActivityLog[] aActivityLog;

        public WebServerLicenceCheckRequestBody() {
        }
        
        public WebServerLicenceCheckRequestBody(string sCompanyCode, string sMachineName, string sPreviousMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey, ActivityLog[] aActivityLog) {
            this.sCompanyCode = sCompanyCode;
            this.sMachineName = sMachineName;
            this.sPreviousMachineName = sPreviousMachineName;
            this.sOSVersion = sOSVersion;
            this.lProcessorCount = lProcessorCount;
            this.sUICulture = sUICulture;
            this.sOSFullName = sOSFullName;
            this.lGBMemory = lGBMemory;
            this.sAPIKey = sAPIKey;
            this.aActivityLog = aActivityLog;
        }
    }
}
