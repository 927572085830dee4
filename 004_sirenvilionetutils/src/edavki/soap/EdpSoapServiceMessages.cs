#pragma warning disable 1591

namespace si.renvilio.net.utils.eDavki.soap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginUsingClientCertificateRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginUsingClientCertificate", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LoginUsingClientCertificateRequestBody Body;
        
        public LoginUsingClientCertificateRequest()
        {
        }
        
        public LoginUsingClientCertificateRequest(LoginUsingClientCertificateRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginUsingClientCertificateResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginUsingClientCertificateResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LoginUsingClientCertificateResponseBody Body;
        
        public LoginUsingClientCertificateResponse()
        {
        }
        
        public LoginUsingClientCertificateResponse(LoginUsingClientCertificateResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LoginUsingClientCertificateResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LoginUsingClientCertificateResult;
        
        public LoginUsingClientCertificateResponseBody()
        {
        }
        
        public LoginUsingClientCertificateResponseBody(string LoginUsingClientCertificateResult)
        {
            this.LoginUsingClientCertificateResult = LoginUsingClientCertificateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginUsingServerCertificateRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginUsingServerCertificate", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LoginUsingServerCertificateRequestBody Body;
        
        public LoginUsingServerCertificateRequest()
        {
        }
        
        public LoginUsingServerCertificateRequest(LoginUsingServerCertificateRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginUsingServerCertificateResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginUsingServerCertificateResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LoginUsingServerCertificateResponseBody Body;
        
        public LoginUsingServerCertificateResponse()
        {
        }
        
        public LoginUsingServerCertificateResponse(LoginUsingServerCertificateResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LoginUsingServerCertificateResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LoginUsingServerCertificateResult;
        
        public LoginUsingServerCertificateResponseBody()
        {
        }
        
        public LoginUsingServerCertificateResponseBody(string LoginUsingServerCertificateResult)
        {
            this.LoginUsingServerCertificateResult = LoginUsingServerCertificateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogoutRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Logout", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LogoutRequestBody Body;
        
        public LogoutRequest()
        {
        }
        
        public LogoutRequest(LogoutRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LogoutRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        public LogoutRequestBody()
        {
        }
        
        public LogoutRequestBody(string handle)
        {
            this.handle = handle;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogoutResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LogoutResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public LogoutResponseBody Body;
        
        public LogoutResponse()
        {
        }
        
        public LogoutResponse(LogoutResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LogoutResponseBody
    {
        
        public LogoutResponseBody()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentRequestBody Body;
        
        public GetNewDocumentRequest()
        {
        }
        
        public GetNewDocumentRequest(GetNewDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentResponseBody Body;
        
        public GetNewDocumentResponse()
        {
        }
        
        public GetNewDocumentResponse(GetNewDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentResult;
        
        public GetNewDocumentResponseBody()
        {
        }
        
        public GetNewDocumentResponseBody(string GetNewDocumentResult)
        {
            this.GetNewDocumentResult = GetNewDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForPeriodRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForPeriod", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForPeriodRequestBody Body;
        
        public GetNewDocumentForPeriodRequest()
        {
        }
        
        public GetNewDocumentForPeriodRequest(GetNewDocumentForPeriodRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForPeriodResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForPeriodResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForPeriodResponseBody Body;
        
        public GetNewDocumentForPeriodResponse()
        {
        }
        
        public GetNewDocumentForPeriodResponse(GetNewDocumentForPeriodResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForPeriodResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentForPeriodResult;
        
        public GetNewDocumentForPeriodResponseBody()
        {
        }
        
        public GetNewDocumentForPeriodResponseBody(string GetNewDocumentForPeriodResult)
        {
            this.GetNewDocumentForPeriodResult = GetNewDocumentForPeriodResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDate", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateRequestBody Body;
        
        public GetNewDocumentForDateRequest()
        {
        }
        
        public GetNewDocumentForDateRequest(GetNewDocumentForDateRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDateResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateResponseBody Body;
        
        public GetNewDocumentForDateResponse()
        {
        }
        
        public GetNewDocumentForDateResponse(GetNewDocumentForDateResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentForDateResult;
        
        public GetNewDocumentForDateResponseBody()
        {
        }
        
        public GetNewDocumentForDateResponseBody(string GetNewDocumentForDateResult)
        {
            this.GetNewDocumentForDateResult = GetNewDocumentForDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateAndSubTypeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDateAndSubType", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateAndSubTypeRequestBody Body;
        
        public GetNewDocumentForDateAndSubTypeRequest()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeRequest(GetNewDocumentForDateAndSubTypeRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateAndSubTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDateAndSubTypeResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateAndSubTypeResponseBody Body;
        
        public GetNewDocumentForDateAndSubTypeResponse()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeResponse(GetNewDocumentForDateAndSubTypeResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateAndSubTypeResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentForDateAndSubTypeResult;
        
        public GetNewDocumentForDateAndSubTypeResponseBody()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeResponseBody(string GetNewDocumentForDateAndSubTypeResult)
        {
            this.GetNewDocumentForDateAndSubTypeResult = GetNewDocumentForDateAndSubTypeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateAndSubTypeAndMonthYearRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDateAndSubTypeAndMonthYear", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody Body;
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearRequest()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearRequest(GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForDateAndSubTypeAndMonthYearResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForDateAndSubTypeAndMonthYearResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForDateAndSubTypeAndMonthYearResponseBody Body;
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearResponse()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearResponse(GetNewDocumentForDateAndSubTypeAndMonthYearResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateAndSubTypeAndMonthYearResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentForDateAndSubTypeAndMonthYearResult;
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearResponseBody()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearResponseBody(string GetNewDocumentForDateAndSubTypeAndMonthYearResult)
        {
            this.GetNewDocumentForDateAndSubTypeAndMonthYearResult = GetNewDocumentForDateAndSubTypeAndMonthYearResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForREKRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForREK", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForREKRequestBody Body;
        
        public GetNewDocumentForREKRequest()
        {
        }
        
        public GetNewDocumentForREKRequest(GetNewDocumentForREKRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNewDocumentForREKResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewDocumentForREKResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetNewDocumentForREKResponseBody Body;
        
        public GetNewDocumentForREKResponse()
        {
        }
        
        public GetNewDocumentForREKResponse(GetNewDocumentForREKResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForREKResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetNewDocumentForREKResult;
        
        public GetNewDocumentForREKResponseBody()
        {
        }
        
        public GetNewDocumentForREKResponseBody(string GetNewDocumentForREKResult)
        {
            this.GetNewDocumentForREKResult = GetNewDocumentForREKResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDisplayTransformRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDisplayTransform", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDisplayTransformRequestBody Body;
        
        public GetDocumentDisplayTransformRequest()
        {
        }
        
        public GetDocumentDisplayTransformRequest(GetDocumentDisplayTransformRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDisplayTransformResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDisplayTransformResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDisplayTransformResponseBody Body;
        
        public GetDocumentDisplayTransformResponse()
        {
        }
        
        public GetDocumentDisplayTransformResponse(GetDocumentDisplayTransformResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentLargeTransformRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentLargeTransform", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentLargeTransformRequestBody Body;
        
        public GetDocumentLargeTransformRequest()
        {
        }
        
        public GetDocumentLargeTransformRequest(GetDocumentLargeTransformRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentLargeTransformResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentLargeTransformResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentLargeTransformResponseBody Body;
        
        public GetDocumentLargeTransformResponse()
        {
        }
        
        public GetDocumentLargeTransformResponse(GetDocumentLargeTransformResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentLargeTransformResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string largeTransformURL;
        
        public GetDocumentLargeTransformResponseBody()
        {
        }
        
        public GetDocumentLargeTransformResponseBody(string largeTransformURL)
        {
            this.largeTransformURL = largeTransformURL;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdatePrefilledDocumentDataRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePrefilledDocumentData", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UpdatePrefilledDocumentDataRequestBody Body;
        
        public UpdatePrefilledDocumentDataRequest()
        {
        }
        
        public UpdatePrefilledDocumentDataRequest(UpdatePrefilledDocumentDataRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdatePrefilledDocumentDataResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePrefilledDocumentDataResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UpdatePrefilledDocumentDataResponseBody Body;
        
        public UpdatePrefilledDocumentDataResponse()
        {
        }
        
        public UpdatePrefilledDocumentDataResponse(UpdatePrefilledDocumentDataResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UpdatePrefilledDocumentDataResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UpdatePrefilledDocumentDataResult;
        
        public UpdatePrefilledDocumentDataResponseBody()
        {
        }
        
        public UpdatePrefilledDocumentDataResponseBody(string UpdatePrefilledDocumentDataResult)
        {
            this.UpdatePrefilledDocumentDataResult = UpdatePrefilledDocumentDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckDocumentErrorsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDocumentErrors", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CheckDocumentErrorsRequestBody Body;
        
        public CheckDocumentErrorsRequest()
        {
        }
        
        public CheckDocumentErrorsRequest(CheckDocumentErrorsRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckDocumentErrorsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDocumentErrorsResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CheckDocumentErrorsResponseBody Body;
        
        public CheckDocumentErrorsResponse()
        {
        }
        
        public CheckDocumentErrorsResponse(CheckDocumentErrorsResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class CheckDocumentErrorsResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CheckDocumentErrorsResult;
        
        public CheckDocumentErrorsResponseBody()
        {
        }
        
        public CheckDocumentErrorsResponseBody(string CheckDocumentErrorsResult)
        {
            this.CheckDocumentErrorsResult = CheckDocumentErrorsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckDocumentErrorsWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDocumentErrorsWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CheckDocumentErrorsWithAttachmentRequestBody Body;
        
        public CheckDocumentErrorsWithAttachmentRequest()
        {
        }
        
        public CheckDocumentErrorsWithAttachmentRequest(CheckDocumentErrorsWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckDocumentErrorsWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDocumentErrorsWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CheckDocumentErrorsWithAttachmentResponseBody Body;
        
        public CheckDocumentErrorsWithAttachmentResponse()
        {
        }
        
        public CheckDocumentErrorsWithAttachmentResponse(CheckDocumentErrorsWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class CheckDocumentErrorsWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CheckDocumentErrorsWithAttachmentResult;
        
        public CheckDocumentErrorsWithAttachmentResponseBody()
        {
        }
        
        public CheckDocumentErrorsWithAttachmentResponseBody(string CheckDocumentErrorsWithAttachmentResult)
        {
            this.CheckDocumentErrorsWithAttachmentResult = CheckDocumentErrorsWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateDocumentDataRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateDocumentData", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CalculateDocumentDataRequestBody Body;
        
        public CalculateDocumentDataRequest()
        {
        }
        
        public CalculateDocumentDataRequest(CalculateDocumentDataRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateDocumentDataResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateDocumentDataResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CalculateDocumentDataResponseBody Body;
        
        public CalculateDocumentDataResponse()
        {
        }
        
        public CalculateDocumentDataResponse(CalculateDocumentDataResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class CalculateDocumentDataResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CalculateDocumentDataResult;
        
        public CalculateDocumentDataResponseBody()
        {
        }
        
        public CalculateDocumentDataResponseBody(string CalculateDocumentDataResult)
        {
            this.CalculateDocumentDataResult = CalculateDocumentDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateDocumentDataWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateDocumentDataWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CalculateDocumentDataWithAttachmentRequestBody Body;
        
        public CalculateDocumentDataWithAttachmentRequest()
        {
        }
        
        public CalculateDocumentDataWithAttachmentRequest(CalculateDocumentDataWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateDocumentDataWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateDocumentDataWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public CalculateDocumentDataWithAttachmentResponseBody Body;
        
        public CalculateDocumentDataWithAttachmentResponse()
        {
        }
        
        public CalculateDocumentDataWithAttachmentResponse(CalculateDocumentDataWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class CalculateDocumentDataWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CalculateDocumentDataWithAttachmentResult;
        
        public CalculateDocumentDataWithAttachmentResponseBody()
        {
        }
        
        public CalculateDocumentDataWithAttachmentResponseBody(string CalculateDocumentDataWithAttachmentResult)
        {
            this.CalculateDocumentDataWithAttachmentResult = CalculateDocumentDataWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReCalculateDocumentDataRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReCalculateDocumentData", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public ReCalculateDocumentDataRequestBody Body;
        
        public ReCalculateDocumentDataRequest()
        {
        }
        
        public ReCalculateDocumentDataRequest(ReCalculateDocumentDataRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReCalculateDocumentDataResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReCalculateDocumentDataResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public ReCalculateDocumentDataResponseBody Body;
        
        public ReCalculateDocumentDataResponse()
        {
        }
        
        public ReCalculateDocumentDataResponse(ReCalculateDocumentDataResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class ReCalculateDocumentDataResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReCalculateDocumentDataResult;
        
        public ReCalculateDocumentDataResponseBody()
        {
        }
        
        public ReCalculateDocumentDataResponseBody(string ReCalculateDocumentDataResult)
        {
            this.ReCalculateDocumentDataResult = ReCalculateDocumentDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReCalculateDocumentDataWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReCalculateDocumentDataWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public ReCalculateDocumentDataWithAttachmentRequestBody Body;
        
        public ReCalculateDocumentDataWithAttachmentRequest()
        {
        }
        
        public ReCalculateDocumentDataWithAttachmentRequest(ReCalculateDocumentDataWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReCalculateDocumentDataWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReCalculateDocumentDataWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public ReCalculateDocumentDataWithAttachmentResponseBody Body;
        
        public ReCalculateDocumentDataWithAttachmentResponse()
        {
        }
        
        public ReCalculateDocumentDataWithAttachmentResponse(ReCalculateDocumentDataWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class ReCalculateDocumentDataWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReCalculateDocumentDataWithAttachmentResult;
        
        public ReCalculateDocumentDataWithAttachmentResponseBody()
        {
        }
        
        public ReCalculateDocumentDataWithAttachmentResponseBody(string ReCalculateDocumentDataWithAttachmentResult)
        {
            this.ReCalculateDocumentDataWithAttachmentResult = ReCalculateDocumentDataWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositDocumentWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositDocumentWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositDocumentWithAttachmentRequestBody Body;
        
        public DepositDocumentWithAttachmentRequest()
        {
        }
        
        public DepositDocumentWithAttachmentRequest(DepositDocumentWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositDocumentWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositDocumentWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositDocumentWithAttachmentResponseBody Body;
        
        public DepositDocumentWithAttachmentResponse()
        {
        }
        
        public DepositDocumentWithAttachmentResponse(DepositDocumentWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DepositDocumentWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DepositDocumentWithAttachmentResult;
        
        public DepositDocumentWithAttachmentResponseBody()
        {
        }
        
        public DepositDocumentWithAttachmentResponseBody(string DepositDocumentWithAttachmentResult)
        {
            this.DepositDocumentWithAttachmentResult = DepositDocumentWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositDocumentRequestBody Body;
        
        public DepositDocumentRequest()
        {
        }
        
        public DepositDocumentRequest(DepositDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositDocumentResponseBody Body;
        
        public DepositDocumentResponse()
        {
        }
        
        public DepositDocumentResponse(DepositDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DepositDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DepositDocumentResult;
        
        public DepositDocumentResponseBody()
        {
        }
        
        public DepositDocumentResponseBody(string DepositDocumentResult)
        {
            this.DepositDocumentResult = DepositDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentRequestBody Body;
        
        public GetDepositedDocumentRequest()
        {
        }
        
        public GetDepositedDocumentRequest(GetDepositedDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentResponseBody Body;
        
        public GetDepositedDocumentResponse()
        {
        }
        
        public GetDepositedDocumentResponse(GetDepositedDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositExternallyReceivedDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositExternallyReceivedDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositExternallyReceivedDocumentRequestBody Body;
        
        public DepositExternallyReceivedDocumentRequest()
        {
        }
        
        public DepositExternallyReceivedDocumentRequest(DepositExternallyReceivedDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DepositExternallyReceivedDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DepositExternallyReceivedDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DepositExternallyReceivedDocumentResponseBody Body;
        
        public DepositExternallyReceivedDocumentResponse()
        {
        }
        
        public DepositExternallyReceivedDocumentResponse(DepositExternallyReceivedDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DepositExternallyReceivedDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DepositExternallyReceivedDocumentResult;
        
        public DepositExternallyReceivedDocumentResponseBody()
        {
        }
        
        public DepositExternallyReceivedDocumentResponseBody(string DepositExternallyReceivedDocumentResult)
        {
            this.DepositExternallyReceivedDocumentResult = DepositExternallyReceivedDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListRequestBody Body;
        
        public GetReceivedDocumentListRequest()
        {
        }
        
        public GetReceivedDocumentListRequest(GetReceivedDocumentListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListResponseBody Body;
        
        public GetReceivedDocumentListResponse()
        {
        }
        
        public GetReceivedDocumentListResponse(GetReceivedDocumentListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetReceivedDocumentListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReceivedDocumentListResult;
        
        public GetReceivedDocumentListResponseBody()
        {
        }
        
        public GetReceivedDocumentListResponseBody(string GetReceivedDocumentListResult)
        {
            this.GetReceivedDocumentListResult = GetReceivedDocumentListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByReferenceEdpNumberRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByReferenceEdpNumber", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByReferenceEdpNumberRequestBody Body;
        
        public GetReceivedDocumentListByReferenceEdpNumberRequest()
        {
        }
        
        public GetReceivedDocumentListByReferenceEdpNumberRequest(GetReceivedDocumentListByReferenceEdpNumberRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByReferenceEdpNumberResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByReferenceEdpNumberResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByReferenceEdpNumberResponseBody Body;
        
        public GetReceivedDocumentListByReferenceEdpNumberResponse()
        {
        }
        
        public GetReceivedDocumentListByReferenceEdpNumberResponse(GetReceivedDocumentListByReferenceEdpNumberResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetReceivedDocumentListByReferenceEdpNumberResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReceivedDocumentListByReferenceEdpNumberResult;
        
        public GetReceivedDocumentListByReferenceEdpNumberResponseBody()
        {
        }
        
        public GetReceivedDocumentListByReferenceEdpNumberResponseBody(string GetReceivedDocumentListByReferenceEdpNumberResult)
        {
            this.GetReceivedDocumentListByReferenceEdpNumberResult = GetReceivedDocumentListByReferenceEdpNumberResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByPeriodRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByPeriod", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByPeriodRequestBody Body;
        
        public GetReceivedDocumentListByPeriodRequest()
        {
        }
        
        public GetReceivedDocumentListByPeriodRequest(GetReceivedDocumentListByPeriodRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByPeriodResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByPeriodResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByPeriodResponseBody Body;
        
        public GetReceivedDocumentListByPeriodResponse()
        {
        }
        
        public GetReceivedDocumentListByPeriodResponse(GetReceivedDocumentListByPeriodResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetReceivedDocumentListByPeriodResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReceivedDocumentListByPeriodResult;
        
        public GetReceivedDocumentListByPeriodResponseBody()
        {
        }
        
        public GetReceivedDocumentListByPeriodResponseBody(string GetReceivedDocumentListByPeriodResult)
        {
            this.GetReceivedDocumentListByPeriodResult = GetReceivedDocumentListByPeriodResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByDocumentTypeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByDocumentType", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByDocumentTypeRequestBody Body;
        
        public GetReceivedDocumentListByDocumentTypeRequest()
        {
        }
        
        public GetReceivedDocumentListByDocumentTypeRequest(GetReceivedDocumentListByDocumentTypeRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByDocumentTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByDocumentTypeResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByDocumentTypeResponseBody Body;
        
        public GetReceivedDocumentListByDocumentTypeResponse()
        {
        }
        
        public GetReceivedDocumentListByDocumentTypeResponse(GetReceivedDocumentListByDocumentTypeResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetReceivedDocumentListByDocumentTypeResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReceivedDocumentListByDocumentTypeResult;
        
        public GetReceivedDocumentListByDocumentTypeResponseBody()
        {
        }
        
        public GetReceivedDocumentListByDocumentTypeResponseBody(string GetReceivedDocumentListByDocumentTypeResult)
        {
            this.GetReceivedDocumentListByDocumentTypeResult = GetReceivedDocumentListByDocumentTypeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByPeriodAndDocumentTypeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByPeriodAndDocumentType", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody Body;
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeRequest()
        {
        }
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeRequest(GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReceivedDocumentListByPeriodAndDocumentTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReceivedDocumentListByPeriodAndDocumentTypeResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetReceivedDocumentListByPeriodAndDocumentTypeResponseBody Body;
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeResponse()
        {
        }
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeResponse(GetReceivedDocumentListByPeriodAndDocumentTypeResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetReceivedDocumentListByPeriodAndDocumentTypeResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReceivedDocumentListByPeriodAndDocumentTypeResult;
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeResponseBody()
        {
        }
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeResponseBody(string GetReceivedDocumentListByPeriodAndDocumentTypeResult)
        {
            this.GetReceivedDocumentListByPeriodAndDocumentTypeResult = GetReceivedDocumentListByPeriodAndDocumentTypeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentListRequestBody Body;
        
        public GetDepositedDocumentListRequest()
        {
        }
        
        public GetDepositedDocumentListRequest(GetDepositedDocumentListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentListResponseBody Body;
        
        public GetDepositedDocumentListResponse()
        {
        }
        
        public GetDepositedDocumentListResponse(GetDepositedDocumentListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDepositedDocumentListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDepositedDocumentListResult;
        
        public GetDepositedDocumentListResponseBody()
        {
        }
        
        public GetDepositedDocumentListResponseBody(string GetDepositedDocumentListResult)
        {
            this.GetDepositedDocumentListResult = GetDepositedDocumentListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentListByPeriodRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentListByPeriod", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentListByPeriodRequestBody Body;
        
        public GetDepositedDocumentListByPeriodRequest()
        {
        }
        
        public GetDepositedDocumentListByPeriodRequest(GetDepositedDocumentListByPeriodRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentListByPeriodResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentListByPeriodResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentListByPeriodResponseBody Body;
        
        public GetDepositedDocumentListByPeriodResponse()
        {
        }
        
        public GetDepositedDocumentListByPeriodResponse(GetDepositedDocumentListByPeriodResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDepositedDocumentListByPeriodResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDepositedDocumentListByPeriodResult;
        
        public GetDepositedDocumentListByPeriodResponseBody()
        {
        }
        
        public GetDepositedDocumentListByPeriodResponseBody(string GetDepositedDocumentListByPeriodResult)
        {
            this.GetDepositedDocumentListByPeriodResult = GetDepositedDocumentListByPeriodResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentListRequestBody Body;
        
        public GetDocumentAttachmentListRequest()
        {
        }
        
        public GetDocumentAttachmentListRequest(GetDocumentAttachmentListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentListResponseBody Body;
        
        public GetDocumentAttachmentListResponse()
        {
        }
        
        public GetDocumentAttachmentListResponse(GetDocumentAttachmentListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDocumentAttachmentListResult;
        
        public GetDocumentAttachmentListResponseBody()
        {
        }
        
        public GetDocumentAttachmentListResponseBody(string GetDocumentAttachmentListResult)
        {
            this.GetDocumentAttachmentListResult = GetDocumentAttachmentListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentAllowedFileTypesListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentAllowedFileTypesList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentAllowedFileTypesListRequestBody Body;
        
        public GetDocumentAttachmentAllowedFileTypesListRequest()
        {
        }
        
        public GetDocumentAttachmentAllowedFileTypesListRequest(GetDocumentAttachmentAllowedFileTypesListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentAllowedFileTypesListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentAllowedFileTypesListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentAllowedFileTypesListResponseBody Body;
        
        public GetDocumentAttachmentAllowedFileTypesListResponse()
        {
        }
        
        public GetDocumentAttachmentAllowedFileTypesListResponse(GetDocumentAttachmentAllowedFileTypesListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentAllowedFileTypesListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public FileExtensionAndMimeType[] GetDocumentAttachmentAllowedFileTypesListResult;
        
        public GetDocumentAttachmentAllowedFileTypesListResponseBody()
        {
        }
        
        public GetDocumentAttachmentAllowedFileTypesListResponseBody(FileExtensionAndMimeType[] GetDocumentAttachmentAllowedFileTypesListResult)
        {
            this.GetDocumentAttachmentAllowedFileTypesListResult = GetDocumentAttachmentAllowedFileTypesListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentTypesListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentTypesList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentTypesListRequestBody Body;
        
        public GetDocumentAttachmentTypesListRequest()
        {
        }
        
        public GetDocumentAttachmentTypesListRequest(GetDocumentAttachmentTypesListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentAttachmentTypesListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentAttachmentTypesListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentAttachmentTypesListResponseBody Body;
        
        public GetDocumentAttachmentTypesListResponse()
        {
        }
        
        public GetDocumentAttachmentTypesListResponse(GetDocumentAttachmentTypesListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentTypesListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public FileNameAndValueType[] GetDocumentAttachmentTypesListResult;
        
        public GetDocumentAttachmentTypesListResponseBody()
        {
        }
        
        public GetDocumentAttachmentTypesListResponseBody(FileNameAndValueType[] GetDocumentAttachmentTypesListResult)
        {
            this.GetDocumentAttachmentTypesListResult = GetDocumentAttachmentTypesListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadAndDepositDocumentAsyncRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadAndDepositDocumentAsync", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadAndDepositDocumentAsyncRequestBody Body;
        
        public UploadAndDepositDocumentAsyncRequest()
        {
        }
        
        public UploadAndDepositDocumentAsyncRequest(UploadAndDepositDocumentAsyncRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadAndDepositDocumentAsyncResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadAndDepositDocumentAsyncResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadAndDepositDocumentAsyncResponseBody Body;
        
        public UploadAndDepositDocumentAsyncResponse()
        {
        }
        
        public UploadAndDepositDocumentAsyncResponse(UploadAndDepositDocumentAsyncResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadAndDepositDocumentAsyncResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UploadAndDepositDocumentAsyncResult;
        
        public UploadAndDepositDocumentAsyncResponseBody()
        {
        }
        
        public UploadAndDepositDocumentAsyncResponseBody(string UploadAndDepositDocumentAsyncResult)
        {
            this.UploadAndDepositDocumentAsyncResult = UploadAndDepositDocumentAsyncResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadAndDepositDocumentAsyncExRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadAndDepositDocumentAsyncEx", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadAndDepositDocumentAsyncExRequestBody Body;
        
        public UploadAndDepositDocumentAsyncExRequest()
        {
        }
        
        public UploadAndDepositDocumentAsyncExRequest(UploadAndDepositDocumentAsyncExRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadAndDepositDocumentAsyncExResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadAndDepositDocumentAsyncExResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadAndDepositDocumentAsyncExResponseBody Body;
        
        public UploadAndDepositDocumentAsyncExResponse()
        {
        }
        
        public UploadAndDepositDocumentAsyncExResponse(UploadAndDepositDocumentAsyncExResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadAndDepositDocumentAsyncExResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UploadAndDepositDocumentAsyncExResult;
        
        public UploadAndDepositDocumentAsyncExResponseBody()
        {
        }
        
        public UploadAndDepositDocumentAsyncExResponseBody(string UploadAndDepositDocumentAsyncExResult)
        {
            this.UploadAndDepositDocumentAsyncExResult = UploadAndDepositDocumentAsyncExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentStatusRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentStatus", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentStatusRequestBody Body;
        
        public GetDepositedDocumentStatusRequest()
        {
        }
        
        public GetDepositedDocumentStatusRequest(GetDepositedDocumentStatusRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDepositedDocumentStatusResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDepositedDocumentStatusResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDepositedDocumentStatusResponseBody Body;
        
        public GetDepositedDocumentStatusResponse()
        {
        }
        
        public GetDepositedDocumentStatusResponse(GetDepositedDocumentStatusResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDepositedDocumentStatusResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDepositedDocumentStatusResult;
        
        public GetDepositedDocumentStatusResponseBody()
        {
        }
        
        public GetDepositedDocumentStatusResponseBody(string GetDepositedDocumentStatusResult)
        {
            this.GetDepositedDocumentStatusResult = GetDepositedDocumentStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDetailsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDetails", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDetailsRequestBody Body;
        
        public GetDocumentDetailsRequest()
        {
        }
        
        public GetDocumentDetailsRequest(GetDocumentDetailsRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDetailsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDetailsResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDetailsResponseBody Body;
        
        public GetDocumentDetailsResponse()
        {
        }
        
        public GetDocumentDetailsResponse(GetDocumentDetailsResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentDetailsResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDocumentDetailsResult;
        
        public GetDocumentDetailsResponseBody()
        {
        }
        
        public GetDocumentDetailsResponseBody(string GetDocumentDetailsResult)
        {
            this.GetDocumentDetailsResult = GetDocumentDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetStatusAsyncRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusAsync", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetStatusAsyncRequestBody Body;
        
        public GetStatusAsyncRequest()
        {
        }
        
        public GetStatusAsyncRequest(GetStatusAsyncRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetStatusAsyncResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusAsyncResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetStatusAsyncResponseBody Body;
        
        public GetStatusAsyncResponse()
        {
        }
        
        public GetStatusAsyncResponse(GetStatusAsyncResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetStatusAsyncResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetStatusAsyncResult;
        
        public GetStatusAsyncResponseBody()
        {
        }
        
        public GetStatusAsyncResponseBody(string GetStatusAsyncResult)
        {
            this.GetStatusAsyncResult = GetStatusAsyncResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetErrorsAsyncRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetErrorsAsync", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetErrorsAsyncRequestBody Body;
        
        public GetErrorsAsyncRequest()
        {
        }
        
        public GetErrorsAsyncRequest(GetErrorsAsyncRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetErrorsAsyncResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetErrorsAsyncResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetErrorsAsyncResponseBody Body;
        
        public GetErrorsAsyncResponse()
        {
        }
        
        public GetErrorsAsyncResponse(GetErrorsAsyncResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetErrorsAsyncResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetErrorsAsyncResult;
        
        public GetErrorsAsyncResponseBody()
        {
        }
        
        public GetErrorsAsyncResponseBody(string GetErrorsAsyncResult)
        {
            this.GetErrorsAsyncResult = GetErrorsAsyncResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentEdpIdRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentEdpId", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentEdpIdRequestBody Body;
        
        public GetDocumentEdpIdRequest()
        {
        }
        
        public GetDocumentEdpIdRequest(GetDocumentEdpIdRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentEdpIdResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentEdpIdResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentEdpIdResponseBody Body;
        
        public GetDocumentEdpIdResponse()
        {
        }
        
        public GetDocumentEdpIdResponse(GetDocumentEdpIdResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentEdpIdResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDocumentEdpIdResult;
        
        public GetDocumentEdpIdResponseBody()
        {
        }
        
        public GetDocumentEdpIdResponseBody(string GetDocumentEdpIdResult)
        {
            this.GetDocumentEdpIdResult = GetDocumentEdpIdResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTemporaryDocumentListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTemporaryDocumentList", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetTemporaryDocumentListRequestBody Body;
        
        public GetTemporaryDocumentListRequest()
        {
        }
        
        public GetTemporaryDocumentListRequest(GetTemporaryDocumentListRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTemporaryDocumentListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTemporaryDocumentListResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetTemporaryDocumentListResponseBody Body;
        
        public GetTemporaryDocumentListResponse()
        {
        }
        
        public GetTemporaryDocumentListResponse(GetTemporaryDocumentListResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetTemporaryDocumentListResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetTemporaryDocumentListResult;
        
        public GetTemporaryDocumentListResponseBody()
        {
        }
        
        public GetTemporaryDocumentListResponseBody(string GetTemporaryDocumentListResult)
        {
            this.GetTemporaryDocumentListResult = GetTemporaryDocumentListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTemporaryDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTemporaryDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetTemporaryDocumentRequestBody Body;
        
        public GetTemporaryDocumentRequest()
        {
        }
        
        public GetTemporaryDocumentRequest(GetTemporaryDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTemporaryDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTemporaryDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetTemporaryDocumentResponseBody Body;
        
        public GetTemporaryDocumentResponse()
        {
        }
        
        public GetTemporaryDocumentResponse(GetTemporaryDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetTemporaryDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetTemporaryDocumentResult;
        
        public GetTemporaryDocumentResponseBody()
        {
        }
        
        public GetTemporaryDocumentResponseBody(string GetTemporaryDocumentResult)
        {
            this.GetTemporaryDocumentResult = GetTemporaryDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadAttachmentRequestBody Body;
        
        public DownloadAttachmentRequest()
        {
        }
        
        public DownloadAttachmentRequest(DownloadAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadAttachmentResponseBody Body;
        
        public DownloadAttachmentResponse()
        {
        }
        
        public DownloadAttachmentResponse(DownloadAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadInternalAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadInternalAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadInternalAttachmentRequestBody Body;
        
        public DownloadInternalAttachmentRequest()
        {
        }
        
        public DownloadInternalAttachmentRequest(DownloadInternalAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadInternalAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadInternalAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadInternalAttachmentResponseBody Body;
        
        public DownloadInternalAttachmentResponse()
        {
        }
        
        public DownloadInternalAttachmentResponse(DownloadInternalAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveDocumentWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaveDocumentWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public SaveDocumentWithAttachmentRequestBody Body;
        
        public SaveDocumentWithAttachmentRequest()
        {
        }
        
        public SaveDocumentWithAttachmentRequest(SaveDocumentWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveDocumentWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaveDocumentWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public SaveDocumentWithAttachmentResponseBody Body;
        
        public SaveDocumentWithAttachmentResponse()
        {
        }
        
        public SaveDocumentWithAttachmentResponse(SaveDocumentWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class SaveDocumentWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SaveDocumentWithAttachmentResult;
        
        public SaveDocumentWithAttachmentResponseBody()
        {
        }
        
        public SaveDocumentWithAttachmentResponseBody(string SaveDocumentWithAttachmentResult)
        {
            this.SaveDocumentWithAttachmentResult = SaveDocumentWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaveDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public SaveDocumentRequestBody Body;
        
        public SaveDocumentRequest()
        {
        }
        
        public SaveDocumentRequest(SaveDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaveDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaveDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public SaveDocumentResponseBody Body;
        
        public SaveDocumentResponse()
        {
        }
        
        public SaveDocumentResponse(SaveDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class SaveDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SaveDocumentResult;
        
        public SaveDocumentResponseBody()
        {
        }
        
        public SaveDocumentResponseBody(string SaveDocumentResult)
        {
            this.SaveDocumentResult = SaveDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteTemporaryDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteTemporaryDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DeleteTemporaryDocumentRequestBody Body;
        
        public DeleteTemporaryDocumentRequest()
        {
        }
        
        public DeleteTemporaryDocumentRequest(DeleteTemporaryDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteTemporaryDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteTemporaryDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DeleteTemporaryDocumentResponseBody Body;
        
        public DeleteTemporaryDocumentResponse()
        {
        }
        
        public DeleteTemporaryDocumentResponse(DeleteTemporaryDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DeleteTemporaryDocumentResponseBody
    {
        
        public DeleteTemporaryDocumentResponseBody()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PrepareDocumentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PrepareDocument", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public PrepareDocumentRequestBody Body;
        
        public PrepareDocumentRequest()
        {
        }
        
        public PrepareDocumentRequest(PrepareDocumentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PrepareDocumentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PrepareDocumentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public PrepareDocumentResponseBody Body;
        
        public PrepareDocumentResponse()
        {
        }
        
        public PrepareDocumentResponse(PrepareDocumentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class PrepareDocumentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string PrepareDocumentResult;
        
        public PrepareDocumentResponseBody()
        {
        }
        
        public PrepareDocumentResponseBody(string PrepareDocumentResult)
        {
            this.PrepareDocumentResult = PrepareDocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PrepareDocumentWithAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PrepareDocumentWithAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public PrepareDocumentWithAttachmentRequestBody Body;
        
        public PrepareDocumentWithAttachmentRequest()
        {
        }
        
        public PrepareDocumentWithAttachmentRequest(PrepareDocumentWithAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PrepareDocumentWithAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PrepareDocumentWithAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public PrepareDocumentWithAttachmentResponseBody Body;
        
        public PrepareDocumentWithAttachmentResponse()
        {
        }
        
        public PrepareDocumentWithAttachmentResponse(PrepareDocumentWithAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class PrepareDocumentWithAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string PrepareDocumentWithAttachmentResult;
        
        public PrepareDocumentWithAttachmentResponseBody()
        {
        }
        
        public PrepareDocumentWithAttachmentResponseBody(string PrepareDocumentWithAttachmentResult)
        {
            this.PrepareDocumentWithAttachmentResult = PrepareDocumentWithAttachmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadInternalAttachmentRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadInternalAttachment", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadInternalAttachmentRequestBody Body;
        
        public UploadInternalAttachmentRequest()
        {
        }
        
        public UploadInternalAttachmentRequest(UploadInternalAttachmentRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadInternalAttachmentResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadInternalAttachmentResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadInternalAttachmentResponseBody Body;
        
        public UploadInternalAttachmentResponse()
        {
        }
        
        public UploadInternalAttachmentResponse(UploadInternalAttachmentResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadInternalAttachmentResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UploadInternalAttachmentResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string fileHash;
        
        public UploadInternalAttachmentResponseBody()
        {
        }
        
        public UploadInternalAttachmentResponseBody(int UploadInternalAttachmentResult, string fileHash)
        {
            this.UploadInternalAttachmentResult = UploadInternalAttachmentResult;
            this.fileHash = fileHash;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetGroupOfServicesForG2GRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetGroupOfServicesForG2G", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetGroupOfServicesForG2GRequestBody Body;
        
        public GetGroupOfServicesForG2GRequest()
        {
        }
        
        public GetGroupOfServicesForG2GRequest(GetGroupOfServicesForG2GRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetGroupOfServicesForG2GRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string language;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string typeOfRequest;
        
        public GetGroupOfServicesForG2GRequestBody()
        {
        }
        
        public GetGroupOfServicesForG2GRequestBody(string handle, string language, string typeOfRequest)
        {
            this.handle = handle;
            this.language = language;
            this.typeOfRequest = typeOfRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetGroupOfServicesForG2GResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetGroupOfServicesForG2GResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetGroupOfServicesForG2GResponseBody Body;
        
        public GetGroupOfServicesForG2GResponse()
        {
        }
        
        public GetGroupOfServicesForG2GResponse(GetGroupOfServicesForG2GResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetGroupOfServicesForG2GResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetGroupOfServicesForG2GResult;
        
        public GetGroupOfServicesForG2GResponseBody()
        {
        }
        
        public GetGroupOfServicesForG2GResponseBody(string GetGroupOfServicesForG2GResult)
        {
            this.GetGroupOfServicesForG2GResult = GetGroupOfServicesForG2GResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetListOfServicesForG2GRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetListOfServicesForG2G", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetListOfServicesForG2GRequestBody Body;
        
        public GetListOfServicesForG2GRequest()
        {
        }
        
        public GetListOfServicesForG2GRequest(GetListOfServicesForG2GRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetListOfServicesForG2GRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string language;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string typeOfRequest;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string groupId;
        
        public GetListOfServicesForG2GRequestBody()
        {
        }
        
        public GetListOfServicesForG2GRequestBody(string handle, string language, string typeOfRequest, string groupId)
        {
            this.handle = handle;
            this.language = language;
            this.typeOfRequest = typeOfRequest;
            this.groupId = groupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetListOfServicesForG2GResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetListOfServicesForG2GResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetListOfServicesForG2GResponseBody Body;
        
        public GetListOfServicesForG2GResponse()
        {
        }
        
        public GetListOfServicesForG2GResponse(GetListOfServicesForG2GResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetListOfServicesForG2GResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetListOfServicesForG2GResult;
        
        public GetListOfServicesForG2GResponseBody()
        {
        }
        
        public GetListOfServicesForG2GResponseBody(string GetListOfServicesForG2GResult)
        {
            this.GetListOfServicesForG2GResult = GetListOfServicesForG2GResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetServiceForG2GRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServiceForG2G", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetServiceForG2GRequestBody Body;
        
        public GetServiceForG2GRequest()
        {
        }
        
        public GetServiceForG2GRequest(GetServiceForG2GRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetServiceForG2GRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string language;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string typeOfRequest;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string groupId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string serviceId;
        
        public GetServiceForG2GRequestBody()
        {
        }
        
        public GetServiceForG2GRequestBody(string handle, string language, string typeOfRequest, string groupId, string serviceId)
        {
            this.handle = handle;
            this.language = language;
            this.typeOfRequest = typeOfRequest;
            this.groupId = groupId;
            this.serviceId = serviceId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetServiceForG2GResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServiceForG2GResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetServiceForG2GResponseBody Body;
        
        public GetServiceForG2GResponse()
        {
        }
        
        public GetServiceForG2GResponse(GetServiceForG2GResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetServiceForG2GResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServiceForG2GResult;
        
        public GetServiceForG2GResponseBody()
        {
        }
        
        public GetServiceForG2GResponseBody(string GetServiceForG2GResult)
        {
            this.GetServiceForG2GResult = GetServiceForG2GResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDisplayTransformForG2GRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDisplayTransformForG2G", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDisplayTransformForG2GRequestBody Body;
        
        public GetDocumentDisplayTransformForG2GRequest()
        {
        }
        
        public GetDocumentDisplayTransformForG2GRequest(GetDocumentDisplayTransformForG2GRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentDisplayTransformForG2GResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentDisplayTransformForG2GResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetDocumentDisplayTransformForG2GResponseBody Body;
        
        public GetDocumentDisplayTransformForG2GResponse()
        {
        }
        
        public GetDocumentDisplayTransformForG2GResponse(GetDocumentDisplayTransformForG2GResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InsertDocumentG2PRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InsertDocumentG2P", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public InsertDocumentG2PRequestBody Body;
        
        public InsertDocumentG2PRequest()
        {
        }
        
        public InsertDocumentG2PRequest(InsertDocumentG2PRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class InsertDocumentG2PRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string document;
        
        public InsertDocumentG2PRequestBody()
        {
        }
        
        public InsertDocumentG2PRequestBody(string document)
        {
            this.document = document;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InsertDocumentG2PResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InsertDocumentG2PResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public InsertDocumentG2PResponseBody Body;
        
        public InsertDocumentG2PResponse()
        {
        }
        
        public InsertDocumentG2PResponse(InsertDocumentG2PResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class InsertDocumentG2PResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string InsertDocumentG2PResult;
        
        public InsertDocumentG2PResponseBody()
        {
        }
        
        public InsertDocumentG2PResponseBody(string InsertDocumentG2PResult)
        {
            this.InsertDocumentG2PResult = InsertDocumentG2PResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InsertDocumentG2PExRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InsertDocumentG2PEx", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public InsertDocumentG2PExRequestBody Body;
        
        public InsertDocumentG2PExRequest()
        {
        }
        
        public InsertDocumentG2PExRequest(InsertDocumentG2PExRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class InsertDocumentG2PExRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string correlationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string document;
        
        public InsertDocumentG2PExRequestBody()
        {
        }
        
        public InsertDocumentG2PExRequestBody(string documentType, string documentId, string correlationId, string document)
        {
            this.documentType = documentType;
            this.documentId = documentId;
            this.correlationId = correlationId;
            this.document = document;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InsertDocumentG2PExResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InsertDocumentG2PExResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public InsertDocumentG2PExResponseBody Body;
        
        public InsertDocumentG2PExResponse()
        {
        }
        
        public InsertDocumentG2PExResponse(InsertDocumentG2PExResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class InsertDocumentG2PExResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string InsertDocumentG2PExResult;
        
        public InsertDocumentG2PExResponseBody()
        {
        }
        
        public InsertDocumentG2PExResponseBody(string InsertDocumentG2PExResult)
        {
            this.InsertDocumentG2PExResult = InsertDocumentG2PExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetServiceG2PRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServiceG2P", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetServiceG2PRequestBody Body;
        
        public GetServiceG2PRequest()
        {
        }
        
        public GetServiceG2PRequest(GetServiceG2PRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetServiceG2PRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string document;
        
        public GetServiceG2PRequestBody()
        {
        }
        
        public GetServiceG2PRequestBody(string document)
        {
            this.document = document;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetServiceG2PResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServiceG2PResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public GetServiceG2PResponseBody Body;
        
        public GetServiceG2PResponse()
        {
        }
        
        public GetServiceG2PResponse(GetServiceG2PResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetServiceG2PResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServiceG2PResult;
        
        public GetServiceG2PResponseBody()
        {
        }
        
        public GetServiceG2PResponseBody(string GetServiceG2PResult)
        {
            this.GetServiceG2PResult = GetServiceG2PResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadSelfProhibitionsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadSelfProhibitions", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadSelfProhibitionsRequestBody Body;
        
        public DownloadSelfProhibitionsRequest()
        {
        }
        
        public DownloadSelfProhibitionsRequest(DownloadSelfProhibitionsRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DownloadSelfProhibitionsRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime packageDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int packageType;
        
        public DownloadSelfProhibitionsRequestBody()
        {
        }
        
        public DownloadSelfProhibitionsRequestBody(string handle, System.DateTime packageDate, int packageType)
        {
            this.handle = handle;
            this.packageDate = packageDate;
            this.packageType = packageType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DownloadSelfProhibitionsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadSelfProhibitionsResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public DownloadSelfProhibitionsResponseBody Body;
        
        public DownloadSelfProhibitionsResponse()
        {
        }
        
        public DownloadSelfProhibitionsResponse(DownloadSelfProhibitionsResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class DownloadSelfProhibitionsResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] fileData;
        
        public DownloadSelfProhibitionsResponseBody()
        {
        }
        
        public DownloadSelfProhibitionsResponseBody(byte[] fileData)
        {
            this.fileData = fileData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadEVrocanjePackageRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadEVrocanjePackage", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadEVrocanjePackageRequestBody Body;
        
        public UploadEVrocanjePackageRequest()
        {
        }
        
        public UploadEVrocanjePackageRequest(UploadEVrocanjePackageRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadEVrocanjePackageRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] fileData;
        
        public UploadEVrocanjePackageRequestBody()
        {
        }
        
        public UploadEVrocanjePackageRequestBody(string handle, byte[] fileData)
        {
            this.handle = handle;
            this.fileData = fileData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadEVrocanjePackageResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadEVrocanjePackageResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public UploadEVrocanjePackageResponseBody Body;
        
        public UploadEVrocanjePackageResponse()
        {
        }
        
        public UploadEVrocanjePackageResponse(UploadEVrocanjePackageResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadEVrocanjePackageResponseBody
    {
        
        public UploadEVrocanjePackageResponseBody()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestChangeDocumentStatusRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestChangeDocumentStatus", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public TestChangeDocumentStatusRequestBody Body;
        
        public TestChangeDocumentStatusRequest()
        {
        }
        
        public TestChangeDocumentStatusRequest(TestChangeDocumentStatusRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class TestChangeDocumentStatusRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string documentStatus;
        
        public TestChangeDocumentStatusRequestBody()
        {
        }
        
        public TestChangeDocumentStatusRequestBody(string handle, string documentNumber, string documentStatus)
        {
            this.handle = handle;
            this.documentNumber = documentNumber;
            this.documentStatus = documentStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestChangeDocumentStatusResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestChangeDocumentStatusResponse", Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", Order=0)]
        public TestChangeDocumentStatusResponseBody Body;
        
        public TestChangeDocumentStatusResponse()
        {
        }
        
        public TestChangeDocumentStatusResponse(TestChangeDocumentStatusResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class TestChangeDocumentStatusResponseBody
    {
        
        public TestChangeDocumentStatusResponseBody()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class FileExtensionAndMimeType
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FileExtension;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string MimeType;
        
        public FileExtensionAndMimeType()
        {
        }
        
        public FileExtensionAndMimeType(string FileExtension, string MimeType)
        {
            this.FileExtension = FileExtension;
            this.MimeType = MimeType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class FileNameAndValueType
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Value;
        
        public FileNameAndValueType()
        {
        }
        
        public FileNameAndValueType(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }
}
