namespace RENBEBEX.PrinoNex.QuadeDor {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RegisterServiceSoapClient : System.ServiceModel.ClientBase<RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap>, RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap, RENBEBEX.PrinoNex.Interfaces.Services.SoapClients.IRegisterSoapClient {
        
        public RegisterServiceSoapClient() {
        }
        
        public RegisterServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RegisterServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegisterServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegisterServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Response RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request request) {
            return base.Channel.ActivateMP5(request);
        }
        
        public string ActivateMP5(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Response retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5(inValue);
            return retVal.Body.ActivateMP5Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Response> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5Async(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request request) {
            return base.Channel.ActivateMP5Async(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Response> ActivateMP5Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Response RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5_v2(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request request) {
            return base.Channel.ActivateMP5_v2(request);
        }
        
        public string ActivateMP5_v2(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sComputerName = sComputerName;
            inValue.Body.sWinVer = sWinVer;
            inValue.Body.sAppVer = sAppVer;
            inValue.Body.sWinUser = sWinUser;
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Response retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v2(inValue);
            return retVal.Body.ActivateMP5_v2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Response> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5_v2Async(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request request) {
            return base.Channel.ActivateMP5_v2Async(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Response> ActivateMP5_v2Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v2RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sComputerName = sComputerName;
            inValue.Body.sWinVer = sWinVer;
            inValue.Body.sAppVer = sAppVer;
            inValue.Body.sWinUser = sWinUser;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Response RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5_v3(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request request) {
            return base.Channel.ActivateMP5_v3(request);
        }
        
        public string ActivateMP5_v3(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sComputerName = sComputerName;
            inValue.Body.sWinVer = sWinVer;
            inValue.Body.sAppVer = sAppVer;
            inValue.Body.sWinUser = sWinUser;
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Response retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v3(inValue);
            return retVal.Body.ActivateMP5_v3Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Response> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ActivateMP5_v3Async(RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request request) {
            return base.Channel.ActivateMP5_v3Async(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Response> ActivateMP5_v3Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser) {
            RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request inValue = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3Request();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ActivateMP5_v3RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sComputerName = sComputerName;
            inValue.Body.sWinVer = sWinVer;
            inValue.Body.sAppVer = sAppVer;
            inValue.Body.sWinUser = sWinUser;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.RegisterWebServer(RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest request) {
            return base.Channel.RegisterWebServer(request);
        }
        
        public string RegisterWebServer(string sCompanyCode, string sMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).RegisterWebServer(inValue);
            return retVal.Body.RegisterWebServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.RegisterWebServerAsync(RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest request) {
            return base.Channel.RegisterWebServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerResponse> RegisterWebServerAsync(string sCompanyCode, string sMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.RegisterWebServerRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).RegisterWebServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.WebServerLicenceCheck(RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest request) {
            return base.Channel.WebServerLicenceCheck(request);
        }
        
        public string WebServerLicenceCheck(string sCompanyCode, string sMachineName, string sPreviousMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey, RENBEBEX.PrinoNex.QuadeDor.ActivityLog[] aActivityLog) {
            RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sPreviousMachineName = sPreviousMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.aActivityLog = aActivityLog;
            RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).WebServerLicenceCheck(inValue);
            return retVal.Body.WebServerLicenceCheckResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.WebServerLicenceCheckAsync(RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest request) {
            return base.Channel.WebServerLicenceCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckResponse> WebServerLicenceCheckAsync(string sCompanyCode, string sMachineName, string sPreviousMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey, RENBEBEX.PrinoNex.QuadeDor.ActivityLog[] aActivityLog) {
            RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.WebServerLicenceCheckRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sPreviousMachineName = sPreviousMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.aActivityLog = aActivityLog;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).WebServerLicenceCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.RecordActivityResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.RecordActivity(RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest request) {
            return base.Channel.RecordActivity(request);
        }
        
        public void RecordActivity(string sCompanyCode, string sMachineName, string sAPIKey, RENBEBEX.PrinoNex.QuadeDor.ActivityLog[] aActivityLog) {
            RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.aActivityLog = aActivityLog;
            RENBEBEX.PrinoNex.QuadeDor.RecordActivityResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).RecordActivity(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.RecordActivityResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.RecordActivityAsync(RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest request) {
            return base.Channel.RecordActivityAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.RecordActivityResponse> RecordActivityAsync(string sCompanyCode, string sMachineName, string sAPIKey, RENBEBEX.PrinoNex.QuadeDor.ActivityLog[] aActivityLog) {
            RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.RecordActivityRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.aActivityLog = aActivityLog;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).RecordActivityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.UpdateWebUser(RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest request) {
            return base.Channel.UpdateWebUser(request);
        }
        
        public string UpdateWebUser(string sCompanyCode, string sMachineName, string sUserID, string sUserName, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sUserID = sUserID;
            inValue.Body.sUserName = sUserName;
            inValue.Body.sAPIKey = sAPIKey;
            RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).UpdateWebUser(inValue);
            return retVal.Body.UpdateWebUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.UpdateWebUserAsync(RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest request) {
            return base.Channel.UpdateWebUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserResponse> UpdateWebUserAsync(string sCompanyCode, string sMachineName, string sUserID, string sUserName, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.UpdateWebUserRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sUserID = sUserID;
            inValue.Body.sUserName = sUserName;
            inValue.Body.sAPIKey = sAPIKey;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).UpdateWebUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.UpdateFeatureUsage(RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest request) {
            return base.Channel.UpdateFeatureUsage(request);
        }
        
        public void UpdateFeatureUsage(string sCompanyCode, string sMachineName, long lFeatureID, long lUsed, string sFeatureUsage, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.lFeatureID = lFeatureID;
            inValue.Body.lUsed = lUsed;
            inValue.Body.sFeatureUsage = sFeatureUsage;
            inValue.Body.sAPIKey = sAPIKey;
            RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).UpdateFeatureUsage(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.UpdateFeatureUsageAsync(RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest request) {
            return base.Channel.UpdateFeatureUsageAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageResponse> UpdateFeatureUsageAsync(string sCompanyCode, string sMachineName, long lFeatureID, long lUsed, string sFeatureUsage, string sAPIKey) {
            RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.UpdateFeatureUsageRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.lFeatureID = lFeatureID;
            inValue.Body.lUsed = lUsed;
            inValue.Body.sFeatureUsage = sFeatureUsage;
            inValue.Body.sAPIKey = sAPIKey;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).UpdateFeatureUsageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RENBEBEX.PrinoNex.QuadeDor.ServiceCheckResponse RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ServiceCheck(RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest request) {
            return base.Channel.ServiceCheck(request);
        }
        
        public string ServiceCheck(int sInput) {
            RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequestBody();
            inValue.Body.sInput = sInput;
            RENBEBEX.PrinoNex.QuadeDor.ServiceCheckResponse retVal = ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ServiceCheck(inValue);
            return retVal.Body.ServiceCheckResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ServiceCheckResponse> RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap.ServiceCheckAsync(RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest request) {
            return base.Channel.ServiceCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<RENBEBEX.PrinoNex.QuadeDor.ServiceCheckResponse> ServiceCheckAsync(int sInput) {
            RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest inValue = new RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequest();
            inValue.Body = new RENBEBEX.PrinoNex.QuadeDor.ServiceCheckRequestBody();
            inValue.Body.sInput = sInput;
            return ((RENBEBEX.PrinoNex.QuadeDor.RegisterServiceSoap)(this)).ServiceCheckAsync(inValue);
        }
    }
}
