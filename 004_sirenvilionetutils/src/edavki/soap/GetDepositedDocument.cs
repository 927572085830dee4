using System;

namespace si.renvilio.net.utils.eDavki.soap {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetDepositedDocumentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string documentNumber;
        
        public GetDepositedDocumentRequestBody() {
        }

        public GetDepositedDocumentRequestBody(string handle, string documentNumber) {
            this.handle = handle;
            this.documentNumber = documentNumber;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetDepositedDocumentResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDepositedDocumentResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string docXml;
        
        public GetDepositedDocumentResponseBody() {
        }

        public GetDepositedDocumentResponseBody(string GetDepositedDocumentResult, string docXml) {
            this.GetDepositedDocumentResult = GetDepositedDocumentResult;
            this.docXml = docXml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class DepositExternallyReceivedDocumentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string signedDocXml;
        
        public DepositExternallyReceivedDocumentRequestBody() {
        }

        public DepositExternallyReceivedDocumentRequestBody(string handle, string signedDocXml) {
            this.handle = handle;
            this.signedDocXml = signedDocXml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetReceivedDocumentListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime depositDateFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime depositDateTo;
        
        public GetReceivedDocumentListRequestBody() {
        }

        public GetReceivedDocumentListRequestBody(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo) {
            this.handle = handle;
            this.depositDateFrom = depositDateFrom;
            this.depositDateTo = depositDateTo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetReceivedDocumentListByReferenceEdpNumberRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string refEdpNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string typeFormEnum;
        
        public GetReceivedDocumentListByReferenceEdpNumberRequestBody() {
        }

        public GetReceivedDocumentListByReferenceEdpNumberRequestBody(string handle, string refEdpNumber, string typeFormEnum) {
            this.handle = handle;
            this.refEdpNumber = refEdpNumber;
            this.typeFormEnum = typeFormEnum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetReceivedDocumentListByPeriodRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime periodDateFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime periodDateTo;
        
        public GetReceivedDocumentListByPeriodRequestBody() {
        }

        public GetReceivedDocumentListByPeriodRequestBody(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo) {
            this.handle = handle;
            this.periodDateFrom = periodDateFrom;
            this.periodDateTo = periodDateTo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetReceivedDocumentListByDocumentTypeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime depositDateFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime depositDateTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string documentStatus;
        
        public GetReceivedDocumentListByDocumentTypeRequestBody() {
        }

        public GetReceivedDocumentListByDocumentTypeRequestBody(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus) {
            this.handle = handle;
            this.depositDateFrom = depositDateFrom;
            this.depositDateTo = depositDateTo;
            this.documentType = documentType;
            this.documentStatus = documentStatus;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody {
        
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
        
        public GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody() {
        }

        public GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus) {
            this.handle = handle;
            this.periodDateFrom = periodDateFrom;
            this.periodDateTo = periodDateTo;
            this.documentType = documentType;
            this.documentStatus = documentStatus;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1")]
    public partial class GetDepositedDocumentListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime depositDateFrom;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime depositDateTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string documentType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string documentStatus;
        
        public GetDepositedDocumentListRequestBody() {
        }

        public GetDepositedDocumentListRequestBody(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus) {
            this.handle = handle;
            this.depositDateFrom = depositDateFrom;
            this.depositDateTo = depositDateTo;
            this.documentType = documentType;
            this.documentStatus = documentStatus;
        }
    }
}
