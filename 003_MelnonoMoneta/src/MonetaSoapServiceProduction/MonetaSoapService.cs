namespace MelnonoMoneta.MonetaSoapServiceProduction {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class SaleRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string amount;
        
        public SaleRequestBody() {
        }
        
        public SaleRequestBody(string pin, System.Guid transactionId, string amount) {
            this.pin = pin;
            this.transactionId = transactionId;
            this.amount = amount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaleResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.SaleResponseBody Body;
        
        public SaleResponse() {
        }
        
        public SaleResponse(MelnonoMoneta.MonetaSoapServiceProduction.SaleResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class SaleResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs SaleResult;
        
        public SaleResponseBody() {
        }
        
        public SaleResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs SaleResult) {
            this.SaleResult = SaleResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublicSoapClient : System.ServiceModel.ClientBase<MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap>, MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap {
        
        public PublicSoapClient() {
        }
        
        public PublicSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PublicSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublicSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublicSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTokenResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.GetToken(MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequest request) {
            return base.Channel.GetToken(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TokenObject GetToken(string pin, string amount, string externalReferenceId, bool delayedSale, int delayTimeOut) {
            MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.amount = amount;
            inValue.Body.externalReferenceId = externalReferenceId;
            inValue.Body.delayedSale = delayedSale;
            inValue.Body.delayTimeOut = delayTimeOut;
            MelnonoMoneta.MonetaSoapServiceProduction.GetTokenResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).GetToken(inValue);
            return retVal.Body.GetTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.GetTransactionStatus(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequest request) {
            return base.Channel.GetTransactionStatus(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs GetTransactionStatus(string pin, System.Guid transactionId) {
            MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.transactionId = transactionId;
            MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).GetTransactionStatus(inValue);
            return retVal.Body.GetTransactionStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.CancelTransaction(MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequest request) {
            return base.Channel.CancelTransaction(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs CancelTransaction(string pin, System.Guid transactionId) {
            MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.transactionId = transactionId;
            MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).CancelTransaction(inValue);
            return retVal.Body.CancelTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.ReverseResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.Reverse(MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequest request) {
            return base.Channel.Reverse(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs Reverse(string pin, string referenceId) {
            MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.referenceId = referenceId;
            MelnonoMoneta.MonetaSoapServiceProduction.ReverseResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).Reverse(inValue);
            return retVal.Body.ReverseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.GetTransactionList(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequest request) {
            return base.Channel.GetTransactionList(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionListWs GetTransactionList(string pin, string date) {
            MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.date = date;
            MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).GetTransactionList(inValue);
            return retVal.Body.GetTransactionListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.LogInResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.LogIn(MelnonoMoneta.MonetaSoapServiceProduction.LogInRequest request) {
            return base.Channel.LogIn(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.LogInWs LogIn(string pin) {
            MelnonoMoneta.MonetaSoapServiceProduction.LogInRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.LogInRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.LogInRequestBody();
            inValue.Body.pin = pin;
            MelnonoMoneta.MonetaSoapServiceProduction.LogInResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).LogIn(inValue);
            return retVal.Body.LogInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.ChangePinResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.ChangePin(MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequest request) {
            return base.Channel.ChangePin(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.ChangePinWs ChangePin(string pin, string newPin) {
            MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.newPin = newPin;
            MelnonoMoneta.MonetaSoapServiceProduction.ChangePinResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).ChangePin(inValue);
            return retVal.Body.ChangePinResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.ApproveSale(MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequest request) {
            return base.Channel.ApproveSale(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionStatusWs ApproveSale(string pin, System.Guid transactionId, string amount) {
            MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.transactionId = transactionId;
            inValue.Body.amount = amount;
            MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).ApproveSale(inValue);
            return retVal.Body.ApproveSaleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MelnonoMoneta.MonetaSoapServiceProduction.SaleResponse MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap.Sale(MelnonoMoneta.MonetaSoapServiceProduction.SaleRequest request) {
            return base.Channel.Sale(request);
        }
        
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs Sale(string pin, System.Guid transactionId, string amount) {
            MelnonoMoneta.MonetaSoapServiceProduction.SaleRequest inValue = new MelnonoMoneta.MonetaSoapServiceProduction.SaleRequest();
            inValue.Body = new MelnonoMoneta.MonetaSoapServiceProduction.SaleRequestBody();
            inValue.Body.pin = pin;
            inValue.Body.transactionId = transactionId;
            inValue.Body.amount = amount;
            MelnonoMoneta.MonetaSoapServiceProduction.SaleResponse retVal = ((MelnonoMoneta.MonetaSoapServiceProduction.PublicSoap)(this)).Sale(inValue);
            return retVal.Body.SaleResult;
        }
    }
}
