using RENBEBEX.DAL.Gateway;
using QuadeDor;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;
using Microsoft.Extensions.Configuration;

namespace QuadeDor
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://registration.example/")]
    public class RecordActivityRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string sCompanyCode;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string sMachineName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string sAPIKey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public QuadeDor.ActivityLog[] aActivityLog;

        public RecordActivityRequestBody()
        {
        }

        public RecordActivityRequestBody(string sCompanyCode, string sMachineName, string sAPIKey, QuadeDor.ActivityLog[] aActivityLog)
        {
            this.sCompanyCode = sCompanyCode;
            this.sMachineName = sMachineName;
            this.sAPIKey = sAPIKey;
            this.aActivityLog = aActivityLog;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://registration.example/")]
    public class UpdateWebUserRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string sCompanyCode;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string sMachineName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string sUserID;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string sUserName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string sAPIKey;

        public UpdateWebUserRequestBody()
        {
        }

        public UpdateWebUserRequestBody(string sCompanyCode, string sMachineName, string sUserID, string sUserName, string sAPIKey)
        {
            this.sCompanyCode = sCompanyCode;
            this.sMachineName = sMachineName;
            this.sUserID = sUserID;
            this.sUserName = sUserName;
            this.sAPIKey = sAPIKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://registration.example/")]
    public class UpdateFeatureUsageRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string sCompanyCode;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string sMachineName;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public long lFeatureID;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public long lUsed;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string sFeatureUsage;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 5)]
        public string sAPIKey;

        public UpdateFeatureUsageRequestBody()
        {
        }

        public UpdateFeatureUsageRequestBody(string sCompanyCode, string sMachineName, long lFeatureID, long lUsed, string sFeatureUsage, string sAPIKey)
        {
            this.sCompanyCode = sCompanyCode;
            this.sMachineName = sMachineName;
            this.lFeatureID = lFeatureID;
            this.lUsed = lUsed;
            this.sFeatureUsage = sFeatureUsage;
            this.sAPIKey = sAPIKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public class RegisterServiceSoapClient : ClientBase<RegisterServiceSoap>, RegisterServiceSoap, IRegisterSoapClient, System.IDisposable
    {

        private static void ConfigureEndpoint(ServiceEndpoint serviceEndpoint, ClientCredentials clientCredentials)
        {
            if (serviceEndpoint.Address.Uri.Scheme == "https")
            {
                serviceEndpoint.Binding = new BasicHttpsBinding(BasicHttpsSecurityMode.Transport);
            }
        }


        public RegisterServiceSoapClient(EndpointConfiguration endpointConfiguration) :
            base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(Endpoint, ClientCredentials);
        }

        public RegisterServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) :
            base(GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(Endpoint, ClientCredentials);
        }

        public RegisterServiceSoapClient(EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress) :
            base(GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(Endpoint, ClientCredentials);
        }

        public RegisterServiceSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress) { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.ActivateMP5Response> QuadeDor.RegisterServiceSoap.ActivateMP5Async(QuadeDor.ActivateMP5Request request)
        {
            return base.Channel.ActivateMP5Async(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.ActivateMP5Response> ActivateMP5Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode)
        {
            QuadeDor.ActivateMP5Request inValue = new QuadeDor.ActivateMP5Request();
            inValue.Body = new QuadeDor.ActivateMP5RequestBody();
            inValue.Body.sName = sName;
            inValue.Body.sOrganisation = sOrganisation;
            inValue.Body.sCountry = sCountry;
            inValue.Body.sEmailAddress = sEmailAddress;
            inValue.Body.sPhoneNunber = sPhoneNunber;
            inValue.Body.sMobile = sMobile;
            inValue.Body.sRegistrationCode = sRegistrationCode;
            inValue.Body.sCompanyCode = sCompanyCode;
            return ((QuadeDor.RegisterServiceSoap)(this)).ActivateMP5Async(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.ActivateMP5_v2Response> QuadeDor.RegisterServiceSoap.ActivateMP5_v2Async(QuadeDor.ActivateMP5_v2Request request)
        {
            return base.Channel.ActivateMP5_v2Async(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.ActivateMP5_v2Response> ActivateMP5_v2Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser)
        {
            QuadeDor.ActivateMP5_v2Request inValue = new QuadeDor.ActivateMP5_v2Request();
            inValue.Body = new QuadeDor.ActivateMP5_v2RequestBody();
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
            return ((QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v2Async(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.ActivateMP5_v3Response> QuadeDor.RegisterServiceSoap.ActivateMP5_v3Async(QuadeDor.ActivateMP5_v3Request request)
        {
            return base.Channel.ActivateMP5_v3Async(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.ActivateMP5_v3Response> ActivateMP5_v3Async(string sName, string sOrganisation, string sCountry, string sEmailAddress, string sPhoneNunber, string sMobile, string sRegistrationCode, string sCompanyCode, string sComputerName, string sWinVer, string sAppVer, string sWinUser)
        {
            QuadeDor.ActivateMP5_v3Request inValue = new QuadeDor.ActivateMP5_v3Request();
            inValue.Body = new QuadeDor.ActivateMP5_v3RequestBody();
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
            return ((QuadeDor.RegisterServiceSoap)(this)).ActivateMP5_v3Async(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.RegisterWebServerResponse> QuadeDor.RegisterServiceSoap.RegisterWebServerAsync(QuadeDor.RegisterWebServerRequest request)
        {
            return base.Channel.RegisterWebServerAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.RegisterWebServerResponse> RegisterWebServerAsync(string sCompanyCode, string sMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey)
        {
            QuadeDor.RegisterWebServerRequest inValue = new QuadeDor.RegisterWebServerRequest();
            inValue.Body = new QuadeDor.RegisterWebServerRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            return ((QuadeDor.RegisterServiceSoap)(this)).RegisterWebServerAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RegisterWebServerWithVersionResponse> QuadeDor.RegisterServiceSoap.RegisterWebServerWithVersionAsync(RegisterWebServerWithVersionRequest request)
        {
            return base.Channel.RegisterWebServerWithVersionAsync(request);
        }

        public System.Threading.Tasks.Task<RegisterWebServerWithVersionResponse> RegisterWebServerWithVersionAsync(string sCompanyCode, string sMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey, string appVersion)
        {
            RegisterWebServerWithVersionRequest inValue = new RegisterWebServerWithVersionRequest();
            inValue.Body = new RegisterWebServerWithVersionRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sOSVersion = sOSVersion;
            inValue.Body.lProcessorCount = lProcessorCount;
            inValue.Body.sUICulture = sUICulture;
            inValue.Body.sOSFullName = sOSFullName;
            inValue.Body.lGBMemory = lGBMemory;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.appVersion = appVersion;
            return ((RegisterServiceSoap)this).RegisterWebServerWithVersionAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.WebServerLicenceCheckResponse> QuadeDor.RegisterServiceSoap.WebServerLicenceCheckAsync(QuadeDor.WebServerLicenceCheckRequest request)
        {
            return base.Channel.WebServerLicenceCheckAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.WebServerLicenceCheckResponse> WebServerLicenceCheckAsync(string sCompanyCode, string sMachineName, string sPreviousMachineName, string sOSVersion, long lProcessorCount, string sUICulture, string sOSFullName, long lGBMemory, string sAPIKey, QuadeDor.ActivityLog[] aActivityLog)
        {
            QuadeDor.WebServerLicenceCheckRequest inValue = new QuadeDor.WebServerLicenceCheckRequest();
            inValue.Body = new QuadeDor.WebServerLicenceCheckRequestBody();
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
            return ((QuadeDor.RegisterServiceSoap)(this)).WebServerLicenceCheckAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.RecordActivityResponse> QuadeDor.RegisterServiceSoap.RecordActivityAsync(QuadeDor.RecordActivityRequest request)
        {
            return base.Channel.RecordActivityAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.RecordActivityResponse> RecordActivityAsync(string sCompanyCode, string sMachineName, string sAPIKey, QuadeDor.ActivityLog[] aActivityLog)
        {
            QuadeDor.RecordActivityRequest inValue = new QuadeDor.RecordActivityRequest();
            inValue.Body = new QuadeDor.RecordActivityRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sAPIKey = sAPIKey;
            inValue.Body.aActivityLog = aActivityLog;
            return ((QuadeDor.RegisterServiceSoap)(this)).RecordActivityAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.UpdateWebUserResponse> QuadeDor.RegisterServiceSoap.UpdateWebUserAsync(QuadeDor.UpdateWebUserRequest request)
        {
            return base.Channel.UpdateWebUserAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.UpdateWebUserResponse> UpdateWebUserAsync(string sCompanyCode, string sMachineName, string sUserID, string sUserName, string sAPIKey)
        {
            QuadeDor.UpdateWebUserRequest inValue = new QuadeDor.UpdateWebUserRequest();
            inValue.Body = new QuadeDor.UpdateWebUserRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.sUserID = sUserID;
            inValue.Body.sUserName = sUserName;
            inValue.Body.sAPIKey = sAPIKey;
            return ((QuadeDor.RegisterServiceSoap)(this)).UpdateWebUserAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.UpdateFeatureUsageResponse> QuadeDor.RegisterServiceSoap.UpdateFeatureUsageAsync(QuadeDor.UpdateFeatureUsageRequest request)
        {
            return base.Channel.UpdateFeatureUsageAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.UpdateFeatureUsageResponse> UpdateFeatureUsageAsync(string sCompanyCode, string sMachineName, long lFeatureID, long lUsed, string sFeatureUsage, string sAPIKey)
        {
            QuadeDor.UpdateFeatureUsageRequest inValue = new QuadeDor.UpdateFeatureUsageRequest();
            inValue.Body = new QuadeDor.UpdateFeatureUsageRequestBody();
            inValue.Body.sCompanyCode = sCompanyCode;
            inValue.Body.sMachineName = sMachineName;
            inValue.Body.lFeatureID = lFeatureID;
            inValue.Body.lUsed = lUsed;
            inValue.Body.sFeatureUsage = sFeatureUsage;
            inValue.Body.sAPIKey = sAPIKey;
            return ((QuadeDor.RegisterServiceSoap)(this)).UpdateFeatureUsageAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuadeDor.ServiceCheckResponse> QuadeDor.RegisterServiceSoap.ServiceCheckAsync(QuadeDor.ServiceCheckRequest request)
        {
            return base.Channel.ServiceCheckAsync(request);
        }

        public System.Threading.Tasks.Task<QuadeDor.ServiceCheckResponse> ServiceCheckAsync(int sInput)
        {
            QuadeDor.ServiceCheckRequest inValue = new QuadeDor.ServiceCheckRequest();
            inValue.Body = new QuadeDor.ServiceCheckRequestBody();
            inValue.Body.sInput = sInput;
            return ((QuadeDor.RegisterServiceSoap)(this)).ServiceCheckAsync(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.RegisterServiceSoap))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.RegisterServiceSoap12))
            {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.RegisterServiceSoap))
            {
                return new System.ServiceModel.EndpointAddress("http://localhost:1158/RegService.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.RegisterServiceSoap12))
            {
                return new System.ServiceModel.EndpointAddress("http://localhost:1158/RegService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        public enum EndpointConfiguration
        {

            RegisterServiceSoap,

            RegisterServiceSoap12,
        }

        public RegisterServiceSoapClient(string endpointAddress)
            : this(EndpointConfiguration.RegisterServiceSoap, endpointAddress)
        {
        }

        /// <summary>
        /// Registers the web server using the newer API with an app version.
        /// Returns the service's result string.
        /// </summary>
        public async Task<string> RegisterServerAsync(
            string companyCode,
            string machineName,
            string osVersion,
            long processors,
            string osCulture,
            string osName,
            long memoryGB,
            string apiKey,
            string appVersion)
        {
            var response = await this.RegisterWebServerWithVersionAsync(
                    sCompanyCode: companyCode,
                    sMachineName: machineName,
                    sOSVersion: osVersion,
                    lProcessorCount: processors,
                    sUICulture: osCulture,
                    sOSFullName: osName,
                    lGBMemory: memoryGB,
                    sAPIKey: apiKey,
                    appVersion: appVersion)
                .ConfigureAwait(false);

            return response.Body.RegisterWebServerWithVersionResult;
        }

        public async Task UpdateUsageAsync(
            string companyCode,
            string machineName,
            long featureId,
            long numberUsed,
            string featureUsage,
            string apiKey)
        {
            // Intentionally ignore result
            var _ = await this.UpdateFeatureUsageAsync(
                    sCompanyCode: companyCode,
                    sMachineName: machineName,
                    lFeatureID: featureId,
                    lUsed: numberUsed,
                    sFeatureUsage: featureUsage,
                    sAPIKey: apiKey)
                .ConfigureAwait(false);
        }


    }
}
