namespace si.renvilio.net.utils.eDavki.soap {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetDocumentDisplayTransformForG2GRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int version;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string xsltName;
        
        public GetDocumentDisplayTransformForG2GRequestBody() {
        }
        
        public GetDocumentDisplayTransformForG2GRequestBody(string handle, string documentType, int version, string xsltName) {
            this.handle = handle;
            this.documentType = documentType;
            this.version = version;
            this.xsltName = xsltName;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetDocumentDisplayTransformForG2GResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string displayTransformURL;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string displayTransformHashSHA1;
        
        public GetDocumentDisplayTransformForG2GResponseBody() {
        }
        
        public GetDocumentDisplayTransformForG2GResponseBody(string displayTransformURL, string displayTransformHashSHA1) {
            this.displayTransformURL = displayTransformURL;
            this.displayTransformHashSHA1 = displayTransformHashSHA1;
        }
    }
}
