// The message and data types of the PublicSoap client (MonetaSoapService.cs), in its generated style;
// the fields of the data types follow IMonetaTransaction.
namespace MelnonoMoneta.MonetaSoapServiceProduction {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetToken", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequestBody Body;
        
        public GetTokenRequest() {
        }
        
        public GetTokenRequest(MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTokenRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string externalReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool delayedSale;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int delayTimeOut;
        
        public GetTokenRequestBody() {
        }
        
        public GetTokenRequestBody(string pin, string amount, string externalReferenceId, bool delayedSale, int delayTimeOut) {
            this.pin = pin;
            this.amount = amount;
            this.externalReferenceId = externalReferenceId;
            this.delayedSale = delayedSale;
            this.delayTimeOut = delayTimeOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTokenResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTokenResponseBody Body;
        
        public GetTokenResponse() {
        }
        
        public GetTokenResponse(MelnonoMoneta.MonetaSoapServiceProduction.GetTokenResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTokenResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TokenObject GetTokenResult;
        
        public GetTokenResponseBody() {
        }
        
        public GetTokenResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TokenObject GetTokenResult) {
            this.GetTokenResult = GetTokenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTransactionStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionStatus", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequestBody Body;
        
        public GetTransactionStatusRequest() {
        }
        
        public GetTransactionStatusRequest(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTransactionStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid transactionId;
        
        public GetTransactionStatusRequestBody() {
        }
        
        public GetTransactionStatusRequestBody(string pin, System.Guid transactionId) {
            this.pin = pin;
            this.transactionId = transactionId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTransactionStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionStatusResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusResponseBody Body;
        
        public GetTransactionStatusResponse() {
        }
        
        public GetTransactionStatusResponse(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTransactionStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs GetTransactionStatusResult;
        
        public GetTransactionStatusResponseBody() {
        }
        
        public GetTransactionStatusResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs GetTransactionStatusResult) {
            this.GetTransactionStatusResult = GetTransactionStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CancelTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelTransaction", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequestBody Body;
        
        public CancelTransactionRequest() {
        }
        
        public CancelTransactionRequest(MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class CancelTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid transactionId;
        
        public CancelTransactionRequestBody() {
        }
        
        public CancelTransactionRequestBody(string pin, System.Guid transactionId) {
            this.pin = pin;
            this.transactionId = transactionId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CancelTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelTransactionResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionResponseBody Body;
        
        public CancelTransactionResponse() {
        }
        
        public CancelTransactionResponse(MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class CancelTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs CancelTransactionResult;
        
        public CancelTransactionResponseBody() {
        }
        
        public CancelTransactionResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs CancelTransactionResult) {
            this.CancelTransactionResult = CancelTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReverseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Reverse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequestBody Body;
        
        public ReverseRequest() {
        }
        
        public ReverseRequest(MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ReverseRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string referenceId;
        
        public ReverseRequestBody() {
        }
        
        public ReverseRequestBody(string pin, string referenceId) {
            this.pin = pin;
            this.referenceId = referenceId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReverseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReverseResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ReverseResponseBody Body;
        
        public ReverseResponse() {
        }
        
        public ReverseResponse(MelnonoMoneta.MonetaSoapServiceProduction.ReverseResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ReverseResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs ReverseResult;
        
        public ReverseResponseBody() {
        }
        
        public ReverseResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionCancellationWs ReverseResult) {
            this.ReverseResult = ReverseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTransactionListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionList", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequestBody Body;
        
        public GetTransactionListRequest() {
        }
        
        public GetTransactionListRequest(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTransactionListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string date;
        
        public GetTransactionListRequestBody() {
        }
        
        public GetTransactionListRequestBody(string pin, string date) {
            this.pin = pin;
            this.date = date;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTransactionListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionListResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListResponseBody Body;
        
        public GetTransactionListResponse() {
        }
        
        public GetTransactionListResponse(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class GetTransactionListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionListWs GetTransactionListResult;
        
        public GetTransactionListResponseBody() {
        }
        
        public GetTransactionListResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionListWs GetTransactionListResult) {
            this.GetTransactionListResult = GetTransactionListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogInRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LogIn", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.LogInRequestBody Body;
        
        public LogInRequest() {
        }
        
        public LogInRequest(MelnonoMoneta.MonetaSoapServiceProduction.LogInRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class LogInRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        public LogInRequestBody() {
        }
        
        public LogInRequestBody(string pin) {
            this.pin = pin;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LogInResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.LogInResponseBody Body;
        
        public LogInResponse() {
        }
        
        public LogInResponse(MelnonoMoneta.MonetaSoapServiceProduction.LogInResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class LogInResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.LogInWs LogInResult;
        
        public LogInResponseBody() {
        }
        
        public LogInResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.LogInWs LogInResult) {
            this.LogInResult = LogInResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ChangePinRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangePin", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequestBody Body;
        
        public ChangePinRequest() {
        }
        
        public ChangePinRequest(MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ChangePinRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string newPin;
        
        public ChangePinRequestBody() {
        }
        
        public ChangePinRequestBody(string pin, string newPin) {
            this.pin = pin;
            this.newPin = newPin;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ChangePinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangePinResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ChangePinResponseBody Body;
        
        public ChangePinResponse() {
        }
        
        public ChangePinResponse(MelnonoMoneta.MonetaSoapServiceProduction.ChangePinResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ChangePinResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ChangePinWs ChangePinResult;
        
        public ChangePinResponseBody() {
        }
        
        public ChangePinResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.ChangePinWs ChangePinResult) {
            this.ChangePinResult = ChangePinResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApproveSaleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ApproveSale", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequestBody Body;
        
        public ApproveSaleRequest() {
        }
        
        public ApproveSaleRequest(MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ApproveSaleRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string amount;
        
        public ApproveSaleRequestBody() {
        }
        
        public ApproveSaleRequestBody(string pin, System.Guid transactionId, string amount) {
            this.pin = pin;
            this.transactionId = transactionId;
            this.amount = amount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ApproveSaleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ApproveSaleResponse", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleResponseBody Body;
        
        public ApproveSaleResponse() {
        }
        
        public ApproveSaleResponse(MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    public class ApproveSaleResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionStatusWs ApproveSaleResult;
        
        public ApproveSaleResponseBody() {
        }
        
        public ApproveSaleResponseBody(MelnonoMoneta.MonetaSoapServiceProduction.TransactionStatusWs ApproveSaleResult) {
            this.ApproveSaleResult = ApproveSaleResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SaleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Sale", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.SaleRequestBody Body;
        
        public SaleRequest() {
        }
        
        public SaleRequest(MelnonoMoneta.MonetaSoapServiceProduction.SaleRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenObject", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class TokenObject : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string tokenId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionDetailsWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class TransactionDetailsWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string tokenId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string refId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string vcn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string mpCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string cardType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int serialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.DateTime lastAccess;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string issuerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string acquirerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public int tid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string taxNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string loyaltyProgramId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionStatusWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class TransactionStatusWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionCancellationWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class TransactionCancellationWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid transactionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionListWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class TransactionListWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MelnonoMoneta.MonetaSoapServiceProduction.TransactionDetailsWs[] transactions;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogInWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class LogInWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string errorDescription;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangePinWs", Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29")]
    [System.SerializableAttribute()]
    public partial class ChangePinWs : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int errorCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string errorDescription;
    }
}
