namespace si.renvilio.net.utils.eDavki.soap {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class CheckDocumentErrorsRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        public CheckDocumentErrorsRequestBody()
        {
        }
        
        public CheckDocumentErrorsRequestBody(string handle, string docXml)
        {
            this.handle = handle;
            this.docXml = docXml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class CheckDocumentErrorsWithAttachmentRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        public CheckDocumentErrorsWithAttachmentRequestBody()
        {
        }
        
        public CheckDocumentErrorsWithAttachmentRequestBody(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            this.handle = handle;
            this.docXml = docXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class CalculateDocumentDataRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        public CalculateDocumentDataRequestBody()
        {
        }
        
        public CalculateDocumentDataRequestBody(string handle, string docXml)
        {
            this.handle = handle;
            this.docXml = docXml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class CalculateDocumentDataWithAttachmentRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        public CalculateDocumentDataWithAttachmentRequestBody()
        {
        }
        
        public CalculateDocumentDataWithAttachmentRequestBody(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            this.handle = handle;
            this.docXml = docXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class ReCalculateDocumentDataRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        public ReCalculateDocumentDataRequestBody()
        {
        }
        
        public ReCalculateDocumentDataRequestBody(string handle, string docXml)
        {
            this.handle = handle;
            this.docXml = docXml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class ReCalculateDocumentDataWithAttachmentRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] attachment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string attachmentFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string attachmentMimeType;
        
        public ReCalculateDocumentDataWithAttachmentRequestBody()
        {
        }
        
        public ReCalculateDocumentDataWithAttachmentRequestBody(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            this.handle = handle;
            this.docXml = docXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class DepositDocumentWithAttachmentRequestBody
    {
        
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
        
        public DepositDocumentWithAttachmentRequestBody()
        {
        }
        
        public DepositDocumentWithAttachmentRequestBody(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID)
        {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.attachment = attachment;
            this.attachmentFileName = attachmentFileName;
            this.attachmentMimeType = attachmentMimeType;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            this.documentID = documentID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class DepositDocumentRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool ignoreNonCriticalErrors;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string documentID;
        
        public DepositDocumentRequestBody()
        {
        }
        
        public DepositDocumentRequestBody(string handle, string signedDocXml, bool ignoreNonCriticalErrors, string documentID)
        {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
            this.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            this.documentID = documentID;
        }
    }
}
