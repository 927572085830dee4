namespace MelnonoMoneta.MonetaSoapServiceProduction {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mpay.si/mgw/ekanali/public/2007/03/29", ConfigurationName="MonetaSoapServiceProduction.PublicSoap")]
    public interface PublicSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/GetToken", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTokenResponse GetToken(MelnonoMoneta.MonetaSoapServiceProduction.GetTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/GetTransactionStatus", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusResponse GetTransactionStatus(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/CancelTransaction", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionResponse CancelTransaction(MelnonoMoneta.MonetaSoapServiceProduction.CancelTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/Reverse", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.ReverseResponse Reverse(MelnonoMoneta.MonetaSoapServiceProduction.ReverseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/GetTransactionList", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListResponse GetTransactionList(MelnonoMoneta.MonetaSoapServiceProduction.GetTransactionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/LogIn", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.LogInResponse LogIn(MelnonoMoneta.MonetaSoapServiceProduction.LogInRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/ChangePin", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.ChangePinResponse ChangePin(MelnonoMoneta.MonetaSoapServiceProduction.ChangePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/ApproveSale", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleResponse ApproveSale(MelnonoMoneta.MonetaSoapServiceProduction.ApproveSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mpay.si/mgw/ekanali/public/2007/03/29/Sale", ReplyAction="*")]
        MelnonoMoneta.MonetaSoapServiceProduction.SaleResponse Sale(MelnonoMoneta.MonetaSoapServiceProduction.SaleRequest request);
    }
}
