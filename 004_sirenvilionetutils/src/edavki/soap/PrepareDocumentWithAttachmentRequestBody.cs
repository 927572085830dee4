namespace si.renvilio.net.utils.eDavki.soap {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class PrepareDocumentWithAttachmentRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool ignoreNonCriticalErrors;
        
        public PrepareDocumentWithAttachmentRequestBody() {
        }
        
        public PrepareDocumentWithAttachmentRequestBody(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors) {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
        }
    }
}
