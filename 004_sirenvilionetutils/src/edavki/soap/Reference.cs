#pragma warning disable 1591

namespace si.renvilio.net.utils.eDavki.soap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForPeriodRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime periodFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime periodTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool useTemplate;
        
        public GetNewDocumentForPeriodRequestBody()
        {
        }
        
        public GetNewDocumentForPeriodRequestBody(string handle, string documentType, System.DateTime periodFrom, System.DateTime periodTo, bool useTemplate)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.periodFrom = periodFrom;
            this.periodTo = periodTo;
            this.useTemplate = useTemplate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime documentDate;
        
        public GetNewDocumentForDateRequestBody()
        {
        }
        
        public GetNewDocumentForDateRequestBody(string handle, string documentType, System.DateTime documentDate)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.documentDate = documentDate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateAndSubTypeRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime documentDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string subType;
        
        public GetNewDocumentForDateAndSubTypeRequestBody()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeRequestBody(string handle, string documentType, System.DateTime documentDate, string subType)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.documentDate = documentDate;
            this.subType = subType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime documentDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string subType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string startMonthYear;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string endMonthYear;
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody()
        {
        }
        
        public GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.documentDate = documentDate;
            this.subType = subType;
            this.startMonthYear = startMonthYear;
            this.endMonthYear = endMonthYear;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentForREKRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime documentDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string subType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string startMonthYear;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string endMonthYear;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool isAverage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool isInvalid;
        
        public GetNewDocumentForREKRequestBody()
        {
        }
        
        public GetNewDocumentForREKRequestBody(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear, bool isAverage, bool isInvalid)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.documentDate = documentDate;
            this.subType = subType;
            this.startMonthYear = startMonthYear;
            this.endMonthYear = endMonthYear;
            this.isAverage = isAverage;
            this.isInvalid = isInvalid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentDisplayTransformRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int version;
        
        public GetDocumentDisplayTransformRequestBody()
        {
        }
        
        public GetDocumentDisplayTransformRequestBody(string handle, string documentType, int version)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentDisplayTransformResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string displayTransformURL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string displayTransformHashSHA1;
        
        public GetDocumentDisplayTransformResponseBody()
        {
        }
        
        public GetDocumentDisplayTransformResponseBody(string displayTransformURL, string displayTransformHashSHA1)
        {
            this.displayTransformURL = displayTransformURL;
            this.displayTransformHashSHA1 = displayTransformHashSHA1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentLargeTransformRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int version;
        
        public GetDocumentLargeTransformRequestBody()
        {
        }
        
        public GetDocumentLargeTransformRequestBody(string handle, string documentType, int version)
        {
            this.handle = handle;
            this.documentType = documentType;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UpdatePrefilledDocumentDataRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        public UpdatePrefilledDocumentDataRequestBody()
        {
        }
        
        public UpdatePrefilledDocumentDataRequestBody(string handle, string docXml)
        {
            this.handle = handle;
            this.docXml = docXml;
        }
    }
}

#pragma warning restore 1591
