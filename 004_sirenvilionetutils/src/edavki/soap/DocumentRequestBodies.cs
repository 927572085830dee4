namespace si.renvilio.net.utils.eDavki.soap {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDepositedDocumentListByPeriodRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime periodDateFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime periodDateTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string documentStatus;

        public GetDepositedDocumentListByPeriodRequestBody() {
        }
        
        public GetDepositedDocumentListByPeriodRequestBody(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus) {
            this.handle = handle;
            this.periodDateFrom = periodDateFrom;
            this.periodDateTo = periodDateTo;
            this.documentType = documentType;
            this.documentStatus = documentStatus;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentNumber;

        public GetDocumentAttachmentListRequestBody() {
        }
        
        public GetDocumentAttachmentListRequestBody(string handle, string documentNumber) {
            this.handle = handle;
            this.documentNumber = documentNumber;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentAllowedFileTypesListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;

        public GetDocumentAttachmentAllowedFileTypesListRequestBody() {
        }
        
        public GetDocumentAttachmentAllowedFileTypesListRequestBody(string handle, string documentType) {
            this.handle = handle;
            this.documentType = documentType;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentAttachmentTypesListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentType;
        
        public GetDocumentAttachmentTypesListRequestBody() {
        }
        
        public GetDocumentAttachmentTypesListRequestBody(string handle, string documentType) {
            this.handle = handle;
            this.documentType = documentType;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadAndDepositDocumentAsyncRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool ignoreNonCriticalErrors;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string documentID;

        public UploadAndDepositDocumentAsyncRequestBody() {
        }
        
        public UploadAndDepositDocumentAsyncRequestBody(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID) {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            this.documentID = documentID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class UploadAndDepositDocumentAsyncExRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string attachmentContentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool ignoreNonCriticalErrors;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string documentID;

        public UploadAndDepositDocumentAsyncExRequestBody() {
        }
        
        public UploadAndDepositDocumentAsyncExRequestBody(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, string attachmentContentType, bool ignoreNonCriticalErrors, string documentID) {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
            this.attachmentContentType = attachmentContentType;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            this.documentID = documentID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDepositedDocumentStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentNumber;

        public GetDepositedDocumentStatusRequestBody() {
        }
        
        public GetDepositedDocumentStatusRequestBody(string handle, string documentNumber) {
            this.handle = handle;
            this.documentNumber = documentNumber;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public class GetDocumentDetailsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentNumber;

        public GetDocumentDetailsRequestBody() {
        }
        
        public GetDocumentDetailsRequestBody(string handle, string documentNumber) {
            this.handle = handle;
            this.documentNumber = documentNumber;
        }
    }
}
