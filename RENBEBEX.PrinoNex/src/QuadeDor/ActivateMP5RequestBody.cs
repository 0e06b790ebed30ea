namespace QuadeDor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://renbebex.example/")]
    public class ActivateMP5RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sOrganisation;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sCountry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sEmailAddress;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string sPhoneNunber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sMobile;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string sRegistrationCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string sCompanyCode;
        
        public ActivateMP5RequestBody() {
        }
        
        public ActivateMP5RequestBody(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode) {
            this.sName = sName;
            this.sOrganisation = sOrganisation;
            this.sCountry = sCountry;
            this.sEmailAddress = sEmailAddress;
            this.sPhoneNunber = sPhoneNunber;
            this.sMobile = sMobile;
            this.sRegistrationCode = sRegistrationCode;
            this.sCompanyCode = sCompanyCode;
        }
    }
}
