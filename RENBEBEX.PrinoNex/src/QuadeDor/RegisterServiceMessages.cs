// The message contracts of the registration service (RegisterServiceSoap.cs) and the request and
// response bodies no other file holds, in svcutil's form; written from the client in ACT-procedures.cs.
namespace QuadeDor
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class RegisterWebServerWithVersionRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string sCompanyCode;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
        public string sMachineName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string sOSVersion;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public long lProcessorCount;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string sUICulture;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 5)]
        public string sOSFullName;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public long lGBMemory;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 7)]
        public string sAPIKey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 8)]
        public string appVersion;

        public RegisterWebServerWithVersionRequestBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class ServiceCheckRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int sInput;

        public ServiceCheckRequestBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class ActivateMP5ResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string ActivateMP5Result;

        public ActivateMP5ResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5Request
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5RequestBody Body;

        public ActivateMP5Request()
        {
        }

        public ActivateMP5Request(QuadeDor.ActivateMP5RequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5Response", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5ResponseBody Body;

        public ActivateMP5Response()
        {
        }

        public ActivateMP5Response(QuadeDor.ActivateMP5ResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class ActivateMP5_v2ResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string ActivateMP5_v2Result;

        public ActivateMP5_v2ResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5_v2Request
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5_v2", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5_v2RequestBody Body;

        public ActivateMP5_v2Request()
        {
        }

        public ActivateMP5_v2Request(QuadeDor.ActivateMP5_v2RequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5_v2Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5_v2Response", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5_v2ResponseBody Body;

        public ActivateMP5_v2Response()
        {
        }

        public ActivateMP5_v2Response(QuadeDor.ActivateMP5_v2ResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class ActivateMP5_v3ResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string ActivateMP5_v3Result;

        public ActivateMP5_v3ResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5_v3Request
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5_v3", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5_v3RequestBody Body;

        public ActivateMP5_v3Request()
        {
        }

        public ActivateMP5_v3Request(QuadeDor.ActivateMP5_v3RequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ActivateMP5_v3Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateMP5_v3Response", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ActivateMP5_v3ResponseBody Body;

        public ActivateMP5_v3Response()
        {
        }

        public ActivateMP5_v3Response(QuadeDor.ActivateMP5_v3ResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class RegisterWebServerResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string RegisterWebServerResult;

        public RegisterWebServerResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterWebServerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RegisterWebServer", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RegisterWebServerRequestBody Body;

        public RegisterWebServerRequest()
        {
        }

        public RegisterWebServerRequest(QuadeDor.RegisterWebServerRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterWebServerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RegisterWebServerResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RegisterWebServerResponseBody Body;

        public RegisterWebServerResponse()
        {
        }

        public RegisterWebServerResponse(QuadeDor.RegisterWebServerResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class RegisterWebServerWithVersionResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string RegisterWebServerWithVersionResult;

        public RegisterWebServerWithVersionResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterWebServerWithVersionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RegisterWebServerWithVersion", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RegisterWebServerWithVersionRequestBody Body;

        public RegisterWebServerWithVersionRequest()
        {
        }

        public RegisterWebServerWithVersionRequest(QuadeDor.RegisterWebServerWithVersionRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterWebServerWithVersionResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RegisterWebServerWithVersionResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RegisterWebServerWithVersionResponseBody Body;

        public RegisterWebServerWithVersionResponse()
        {
        }

        public RegisterWebServerWithVersionResponse(QuadeDor.RegisterWebServerWithVersionResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class WebServerLicenceCheckResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string WebServerLicenceCheckResult;

        public WebServerLicenceCheckResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class WebServerLicenceCheckRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "WebServerLicenceCheck", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.WebServerLicenceCheckRequestBody Body;

        public WebServerLicenceCheckRequest()
        {
        }

        public WebServerLicenceCheckRequest(QuadeDor.WebServerLicenceCheckRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class WebServerLicenceCheckResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "WebServerLicenceCheckResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.WebServerLicenceCheckResponseBody Body;

        public WebServerLicenceCheckResponse()
        {
        }

        public WebServerLicenceCheckResponse(QuadeDor.WebServerLicenceCheckResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class RecordActivityResponseBody
    {
        public RecordActivityResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RecordActivityRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RecordActivity", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RecordActivityRequestBody Body;

        public RecordActivityRequest()
        {
        }

        public RecordActivityRequest(QuadeDor.RecordActivityRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RecordActivityResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RecordActivityResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.RecordActivityResponseBody Body;

        public RecordActivityResponse()
        {
        }

        public RecordActivityResponse(QuadeDor.RecordActivityResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class UpdateWebUserResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string UpdateWebUserResult;

        public UpdateWebUserResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UpdateWebUserRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UpdateWebUser", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.UpdateWebUserRequestBody Body;

        public UpdateWebUserRequest()
        {
        }

        public UpdateWebUserRequest(QuadeDor.UpdateWebUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UpdateWebUserResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UpdateWebUserResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.UpdateWebUserResponseBody Body;

        public UpdateWebUserResponse()
        {
        }

        public UpdateWebUserResponse(QuadeDor.UpdateWebUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class UpdateFeatureUsageResponseBody
    {
        public UpdateFeatureUsageResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UpdateFeatureUsageRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UpdateFeatureUsage", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.UpdateFeatureUsageRequestBody Body;

        public UpdateFeatureUsageRequest()
        {
        }

        public UpdateFeatureUsageRequest(QuadeDor.UpdateFeatureUsageRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UpdateFeatureUsageResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UpdateFeatureUsageResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.UpdateFeatureUsageResponseBody Body;

        public UpdateFeatureUsageResponse()
        {
        }

        public UpdateFeatureUsageResponse(QuadeDor.UpdateFeatureUsageResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://regservice.example/")]
    public partial class ServiceCheckResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string ServiceCheckResult;

        public ServiceCheckResponseBody()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ServiceCheckRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ServiceCheck", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ServiceCheckRequestBody Body;

        public ServiceCheckRequest()
        {
        }

        public ServiceCheckRequest(QuadeDor.ServiceCheckRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class ServiceCheckResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "ServiceCheckResponse", Namespace = "http://regservice.example/", Order = 0)]
        public QuadeDor.ServiceCheckResponseBody Body;

        public ServiceCheckResponse()
        {
        }

        public ServiceCheckResponse(QuadeDor.ServiceCheckResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
