namespace si.renvilio.net.utils.eDavki.soap {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LoginUsingClientCertificateRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int taxNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string taxPayerType;
        
        public LoginUsingClientCertificateRequestBody() {
        }
        
        public LoginUsingClientCertificateRequestBody(int taxNumber, string taxPayerType) {
            this.taxNumber = taxNumber;
            this.taxPayerType = taxPayerType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class LoginUsingServerCertificateRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string loginRequest;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int taxNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string taxPayerType;
        
        public LoginUsingServerCertificateRequestBody() {
        }
        
        public LoginUsingServerCertificateRequestBody(string loginRequest, int taxNumber, string taxPayerType) {
            this.loginRequest = loginRequest;
            this.taxNumber = taxNumber;
            this.taxPayerType = taxPayerType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetNewDocumentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int version;
        
        public GetNewDocumentRequestBody() {
        }
        
        public GetNewDocumentRequestBody(string handle, string documentType, int version) {
            this.handle = handle;
            this.documentType = documentType;
            this.version = version;
        }
    }
}
