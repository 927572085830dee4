namespace si.renvilio.net.utils.eDavki.soap {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class PrepareDocumentRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool ignoreNonCriticalErrors;
        
        public PrepareDocumentRequestBody() {
        }
        
        public PrepareDocumentRequestBody(string handle, string signedDocXml, bool ignoreNonCriticalErrors) {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
        }
    }
}
