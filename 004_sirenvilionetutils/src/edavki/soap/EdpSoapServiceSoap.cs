#pragma warning disable 1591

namespace si.renvilio.net.utils.eDavki.soap {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://beta.edavki.durs.si/WebServices/SoapPortal-1", ConfigurationName="eDavki.soap.EdpSoapServiceSoap")]
    public interface EdpSoapServiceSoap {
        
        // CODEGEN: Generating message contract since the operation LoginUsingClientCertificate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/LoginUsingClientCertificate", ReplyAction="*")]
        LoginUsingClientCertificateResponse LoginUsingClientCertificate(LoginUsingClientCertificateRequest request);
        
        // CODEGEN: Generating message contract since the operation LoginUsingClientCertificate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/LoginUsingClientCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginUsingClientCertificateResponse> LoginUsingClientCertificateAsync(LoginUsingClientCertificateRequest request);
        
        // CODEGEN: Generating message contract since the operation LoginUsingServerCertificate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/LoginUsingServerCertificate", ReplyAction="*")]
        LoginUsingServerCertificateResponse LoginUsingServerCertificate(LoginUsingServerCertificateRequest request);
        
        // CODEGEN: Generating message contract since the operation LoginUsingServerCertificate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/LoginUsingServerCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginUsingServerCertificateResponse> LoginUsingServerCertificateAsync(LoginUsingServerCertificateRequest request);
        
        // CODEGEN: Generating message contract since the operation Logout is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/Logout", ReplyAction="*")]
        LogoutResponse Logout(LogoutRequest request);
        
        // CODEGEN: Generating message contract since the operation Logout is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/Logout", ReplyAction="*")]
        System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(LogoutRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocument", ReplyAction="*")]
        GetNewDocumentResponse GetNewDocument(GetNewDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentResponse> GetNewDocumentAsync(GetNewDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForPeriod", ReplyAction="*")]
        GetNewDocumentForPeriodResponse GetNewDocumentForPeriod(GetNewDocumentForPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForPeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentForPeriodResponse> GetNewDocumentForPeriodAsync(GetNewDocumentForPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDate", ReplyAction="*")]
        GetNewDocumentForDateResponse GetNewDocumentForDate(GetNewDocumentForDateRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDate", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentForDateResponse> GetNewDocumentForDateAsync(GetNewDocumentForDateRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDateAndSubType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDateAndSubType", ReplyAction="*")]
        GetNewDocumentForDateAndSubTypeResponse GetNewDocumentForDateAndSubType(GetNewDocumentForDateAndSubTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDateAndSubType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDateAndSubType", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeResponse> GetNewDocumentForDateAndSubTypeAsync(GetNewDocumentForDateAndSubTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDateAndSubTypeAndMonthYear is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDateAndSubTypeAndMonthYear", ReplyAction="*")]
        GetNewDocumentForDateAndSubTypeAndMonthYearResponse GetNewDocumentForDateAndSubTypeAndMonthYear(GetNewDocumentForDateAndSubTypeAndMonthYearRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForDateAndSubTypeAndMonthYear is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForDateAndSubTypeAndMonthYear", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeAndMonthYearResponse> GetNewDocumentForDateAndSubTypeAndMonthYearAsync(GetNewDocumentForDateAndSubTypeAndMonthYearRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForREK is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForREK", ReplyAction="*")]
        GetNewDocumentForREKResponse GetNewDocumentForREK(GetNewDocumentForREKRequest request);
        
        // CODEGEN: Generating message contract since the operation GetNewDocumentForREK is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetNewDocumentForREK", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewDocumentForREKResponse> GetNewDocumentForREKAsync(GetNewDocumentForREKRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDisplayTransform is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDisplayTransform", ReplyAction="*")]
        GetDocumentDisplayTransformResponse GetDocumentDisplayTransform(GetDocumentDisplayTransformRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDisplayTransform is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDisplayTransform", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentDisplayTransformResponse> GetDocumentDisplayTransformAsync(GetDocumentDisplayTransformRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentLargeTransform is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentLargeTransform", ReplyAction="*")]
        GetDocumentLargeTransformResponse GetDocumentLargeTransform(GetDocumentLargeTransformRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentLargeTransform is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentLargeTransform", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentLargeTransformResponse> GetDocumentLargeTransformAsync(GetDocumentLargeTransformRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdatePrefilledDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UpdatePrefilledDocumentData", ReplyAction="*")]
        UpdatePrefilledDocumentDataResponse UpdatePrefilledDocumentData(UpdatePrefilledDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdatePrefilledDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UpdatePrefilledDocumentData", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePrefilledDocumentDataResponse> UpdatePrefilledDocumentDataAsync(UpdatePrefilledDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation CheckDocumentErrors is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CheckDocumentErrors", ReplyAction="*")]
        CheckDocumentErrorsResponse CheckDocumentErrors(CheckDocumentErrorsRequest request);
        
        // CODEGEN: Generating message contract since the operation CheckDocumentErrors is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CheckDocumentErrors", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckDocumentErrorsResponse> CheckDocumentErrorsAsync(CheckDocumentErrorsRequest request);
        
        // CODEGEN: Generating message contract since the operation CheckDocumentErrorsWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CheckDocumentErrorsWithAttachment", ReplyAction="*")]
        CheckDocumentErrorsWithAttachmentResponse CheckDocumentErrorsWithAttachment(CheckDocumentErrorsWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation CheckDocumentErrorsWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CheckDocumentErrorsWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckDocumentErrorsWithAttachmentResponse> CheckDocumentErrorsWithAttachmentAsync(CheckDocumentErrorsWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation CalculateDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CalculateDocumentData", ReplyAction="*")]
        CalculateDocumentDataResponse CalculateDocumentData(CalculateDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation CalculateDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CalculateDocumentData", ReplyAction="*")]
        System.Threading.Tasks.Task<CalculateDocumentDataResponse> CalculateDocumentDataAsync(CalculateDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation CalculateDocumentDataWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CalculateDocumentDataWithAttachment", ReplyAction="*")]
        CalculateDocumentDataWithAttachmentResponse CalculateDocumentDataWithAttachment(CalculateDocumentDataWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation CalculateDocumentDataWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/CalculateDocumentDataWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<CalculateDocumentDataWithAttachmentResponse> CalculateDocumentDataWithAttachmentAsync(CalculateDocumentDataWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation ReCalculateDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/ReCalculateDocumentData", ReplyAction="*")]
        ReCalculateDocumentDataResponse ReCalculateDocumentData(ReCalculateDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation ReCalculateDocumentData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/ReCalculateDocumentData", ReplyAction="*")]
        System.Threading.Tasks.Task<ReCalculateDocumentDataResponse> ReCalculateDocumentDataAsync(ReCalculateDocumentDataRequest request);
        
        // CODEGEN: Generating message contract since the operation ReCalculateDocumentDataWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/ReCalculateDocumentDataWithAttachment", ReplyAction="*")]
        ReCalculateDocumentDataWithAttachmentResponse ReCalculateDocumentDataWithAttachment(ReCalculateDocumentDataWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation ReCalculateDocumentDataWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/ReCalculateDocumentDataWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<ReCalculateDocumentDataWithAttachmentResponse> ReCalculateDocumentDataWithAttachmentAsync(ReCalculateDocumentDataWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositDocumentWithAttachment", ReplyAction="*")]
        DepositDocumentWithAttachmentResponse DepositDocumentWithAttachment(DepositDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositDocumentWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<DepositDocumentWithAttachmentResponse> DepositDocumentWithAttachmentAsync(DepositDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositDocument", ReplyAction="*")]
        DepositDocumentResponse DepositDocument(DepositDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DepositDocumentResponse> DepositDocumentAsync(DepositDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocument", ReplyAction="*")]
        GetDepositedDocumentResponse GetDepositedDocument(GetDepositedDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDepositedDocumentResponse> GetDepositedDocumentAsync(GetDepositedDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositExternallyReceivedDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositExternallyReceivedDocument", ReplyAction="*")]
        DepositExternallyReceivedDocumentResponse DepositExternallyReceivedDocument(DepositExternallyReceivedDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DepositExternallyReceivedDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DepositExternallyReceivedDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DepositExternallyReceivedDocumentResponse> DepositExternallyReceivedDocumentAsync(DepositExternallyReceivedDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentList", ReplyAction="*")]
        GetReceivedDocumentListResponse GetReceivedDocumentList(GetReceivedDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceivedDocumentListResponse> GetReceivedDocumentListAsync(GetReceivedDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByReferenceEdpNumber is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByReferenceEdpNumber", ReplyAction="*")]
        GetReceivedDocumentListByReferenceEdpNumberResponse GetReceivedDocumentListByReferenceEdpNumber(GetReceivedDocumentListByReferenceEdpNumberRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByReferenceEdpNumber is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByReferenceEdpNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceivedDocumentListByReferenceEdpNumberResponse> GetReceivedDocumentListByReferenceEdpNumberAsync(GetReceivedDocumentListByReferenceEdpNumberRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByPeriod", ReplyAction="*")]
        GetReceivedDocumentListByPeriodResponse GetReceivedDocumentListByPeriod(GetReceivedDocumentListByPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByPeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodResponse> GetReceivedDocumentListByPeriodAsync(GetReceivedDocumentListByPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByDocumentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByDocumentType", ReplyAction="*")]
        GetReceivedDocumentListByDocumentTypeResponse GetReceivedDocumentListByDocumentType(GetReceivedDocumentListByDocumentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByDocumentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByDocumentType", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceivedDocumentListByDocumentTypeResponse> GetReceivedDocumentListByDocumentTypeAsync(GetReceivedDocumentListByDocumentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByPeriodAndDocumentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByPeriodAndDocumentType", ReplyAction="*")]
        GetReceivedDocumentListByPeriodAndDocumentTypeResponse GetReceivedDocumentListByPeriodAndDocumentType(GetReceivedDocumentListByPeriodAndDocumentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetReceivedDocumentListByPeriodAndDocumentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetReceivedDocumentListByPeriodAndDocumentType", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodAndDocumentTypeResponse> GetReceivedDocumentListByPeriodAndDocumentTypeAsync(GetReceivedDocumentListByPeriodAndDocumentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentList", ReplyAction="*")]
        GetDepositedDocumentListResponse GetDepositedDocumentList(GetDepositedDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDepositedDocumentListResponse> GetDepositedDocumentListAsync(GetDepositedDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentListByPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentListByPeriod", ReplyAction="*")]
        GetDepositedDocumentListByPeriodResponse GetDepositedDocumentListByPeriod(GetDepositedDocumentListByPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentListByPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentListByPeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDepositedDocumentListByPeriodResponse> GetDepositedDocumentListByPeriodAsync(GetDepositedDocumentListByPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentList", ReplyAction="*")]
        GetDocumentAttachmentListResponse GetDocumentAttachmentList(GetDocumentAttachmentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentAttachmentListResponse> GetDocumentAttachmentListAsync(GetDocumentAttachmentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentAllowedFileTypesList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentAllowedFileTypesList", ReplyAction="*")]
        GetDocumentAttachmentAllowedFileTypesListResponse GetDocumentAttachmentAllowedFileTypesList(GetDocumentAttachmentAllowedFileTypesListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentAllowedFileTypesList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentAllowedFileTypesList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentAttachmentAllowedFileTypesListResponse> GetDocumentAttachmentAllowedFileTypesListAsync(GetDocumentAttachmentAllowedFileTypesListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentTypesList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentTypesList", ReplyAction="*")]
        GetDocumentAttachmentTypesListResponse GetDocumentAttachmentTypesList(GetDocumentAttachmentTypesListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentAttachmentTypesList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentAttachmentTypesList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentAttachmentTypesListResponse> GetDocumentAttachmentTypesListAsync(GetDocumentAttachmentTypesListRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadAndDepositDocumentAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadAndDepositDocumentAsync", ReplyAction="*")]
        UploadAndDepositDocumentAsyncResponse UploadAndDepositDocumentAsync(UploadAndDepositDocumentAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadAndDepositDocumentAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadAndDepositDocumentAsync", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncResponse> UploadAndDepositDocumentAsyncAsync(UploadAndDepositDocumentAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadAndDepositDocumentAsyncEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadAndDepositDocumentAsyncEx", ReplyAction="*")]
        UploadAndDepositDocumentAsyncExResponse UploadAndDepositDocumentAsyncEx(UploadAndDepositDocumentAsyncExRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadAndDepositDocumentAsyncEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadAndDepositDocumentAsyncEx", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncExResponse> UploadAndDepositDocumentAsyncExAsync(UploadAndDepositDocumentAsyncExRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentStatus", ReplyAction="*")]
        GetDepositedDocumentStatusResponse GetDepositedDocumentStatus(GetDepositedDocumentStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDepositedDocumentStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDepositedDocumentStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDepositedDocumentStatusResponse> GetDepositedDocumentStatusAsync(GetDepositedDocumentStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDetails", ReplyAction="*")]
        GetDocumentDetailsResponse GetDocumentDetails(GetDocumentDetailsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDetails is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentDetailsResponse> GetDocumentDetailsAsync(GetDocumentDetailsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetStatusAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetStatusAsync", ReplyAction="*")]
        GetStatusAsyncResponse GetStatusAsync(GetStatusAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation GetStatusAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetStatusAsync", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatusAsyncResponse> GetStatusAsyncAsync(GetStatusAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation GetErrorsAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetErrorsAsync", ReplyAction="*")]
        GetErrorsAsyncResponse GetErrorsAsync(GetErrorsAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation GetErrorsAsync is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetErrorsAsync", ReplyAction="*")]
        System.Threading.Tasks.Task<GetErrorsAsyncResponse> GetErrorsAsyncAsync(GetErrorsAsyncRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentEdpId is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentEdpId", ReplyAction="*")]
        GetDocumentEdpIdResponse GetDocumentEdpId(GetDocumentEdpIdRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentEdpId is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentEdpId", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentEdpIdResponse> GetDocumentEdpIdAsync(GetDocumentEdpIdRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTemporaryDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetTemporaryDocumentList", ReplyAction="*")]
        GetTemporaryDocumentListResponse GetTemporaryDocumentList(GetTemporaryDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTemporaryDocumentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetTemporaryDocumentList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTemporaryDocumentListResponse> GetTemporaryDocumentListAsync(GetTemporaryDocumentListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTemporaryDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetTemporaryDocument", ReplyAction="*")]
        GetTemporaryDocumentResponse GetTemporaryDocument(GetTemporaryDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTemporaryDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetTemporaryDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTemporaryDocumentResponse> GetTemporaryDocumentAsync(GetTemporaryDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadAttachment", ReplyAction="*")]
        DownloadAttachmentResponse DownloadAttachment(DownloadAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<DownloadAttachmentResponse> DownloadAttachmentAsync(DownloadAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadInternalAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadInternalAttachment", ReplyAction="*")]
        DownloadInternalAttachmentResponse DownloadInternalAttachment(DownloadInternalAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadInternalAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadInternalAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<DownloadInternalAttachmentResponse> DownloadInternalAttachmentAsync(DownloadInternalAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation SaveDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/SaveDocumentWithAttachment", ReplyAction="*")]
        SaveDocumentWithAttachmentResponse SaveDocumentWithAttachment(SaveDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation SaveDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/SaveDocumentWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveDocumentWithAttachmentResponse> SaveDocumentWithAttachmentAsync(SaveDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation SaveDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/SaveDocument", ReplyAction="*")]
        SaveDocumentResponse SaveDocument(SaveDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation SaveDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/SaveDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveDocumentResponse> SaveDocumentAsync(SaveDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DeleteTemporaryDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DeleteTemporaryDocument", ReplyAction="*")]
        DeleteTemporaryDocumentResponse DeleteTemporaryDocument(DeleteTemporaryDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation DeleteTemporaryDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DeleteTemporaryDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTemporaryDocumentResponse> DeleteTemporaryDocumentAsync(DeleteTemporaryDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation PrepareDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/PrepareDocument", ReplyAction="*")]
        PrepareDocumentResponse PrepareDocument(PrepareDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation PrepareDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/PrepareDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<PrepareDocumentResponse> PrepareDocumentAsync(PrepareDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation PrepareDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/PrepareDocumentWithAttachment", ReplyAction="*")]
        PrepareDocumentWithAttachmentResponse PrepareDocumentWithAttachment(PrepareDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation PrepareDocumentWithAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/PrepareDocumentWithAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<PrepareDocumentWithAttachmentResponse> PrepareDocumentWithAttachmentAsync(PrepareDocumentWithAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadInternalAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadInternalAttachment", ReplyAction="*")]
        UploadInternalAttachmentResponse UploadInternalAttachment(UploadInternalAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadInternalAttachment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadInternalAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadInternalAttachmentResponse> UploadInternalAttachmentAsync(UploadInternalAttachmentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetGroupOfServicesForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetGroupOfServicesForG2G", ReplyAction="*")]
        GetGroupOfServicesForG2GResponse GetGroupOfServicesForG2G(GetGroupOfServicesForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetGroupOfServicesForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetGroupOfServicesForG2G", ReplyAction="*")]
        System.Threading.Tasks.Task<GetGroupOfServicesForG2GResponse> GetGroupOfServicesForG2GAsync(GetGroupOfServicesForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetListOfServicesForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetListOfServicesForG2G", ReplyAction="*")]
        GetListOfServicesForG2GResponse GetListOfServicesForG2G(GetListOfServicesForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetListOfServicesForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetListOfServicesForG2G", ReplyAction="*")]
        System.Threading.Tasks.Task<GetListOfServicesForG2GResponse> GetListOfServicesForG2GAsync(GetListOfServicesForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetServiceForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetServiceForG2G", ReplyAction="*")]
        GetServiceForG2GResponse GetServiceForG2G(GetServiceForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetServiceForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetServiceForG2G", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServiceForG2GResponse> GetServiceForG2GAsync(GetServiceForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDisplayTransformForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDisplayTransformForG2G", ReplyAction="*")]
        GetDocumentDisplayTransformForG2GResponse GetDocumentDisplayTransformForG2G(GetDocumentDisplayTransformForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDocumentDisplayTransformForG2G is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetDocumentDisplayTransformForG2G", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDocumentDisplayTransformForG2GResponse> GetDocumentDisplayTransformForG2GAsync(GetDocumentDisplayTransformForG2GRequest request);
        
        // CODEGEN: Generating message contract since the operation InsertDocumentG2P is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/InsertDocumentG2P", ReplyAction="*")]
        InsertDocumentG2PResponse InsertDocumentG2P(InsertDocumentG2PRequest request);
        
        // CODEGEN: Generating message contract since the operation InsertDocumentG2P is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/InsertDocumentG2P", ReplyAction="*")]
        System.Threading.Tasks.Task<InsertDocumentG2PResponse> InsertDocumentG2PAsync(InsertDocumentG2PRequest request);
        
        // CODEGEN: Generating message contract since the operation InsertDocumentG2PEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/InsertDocumentG2PEx", ReplyAction="*")]
        InsertDocumentG2PExResponse InsertDocumentG2PEx(InsertDocumentG2PExRequest request);
        
        // CODEGEN: Generating message contract since the operation InsertDocumentG2PEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/InsertDocumentG2PEx", ReplyAction="*")]
        System.Threading.Tasks.Task<InsertDocumentG2PExResponse> InsertDocumentG2PExAsync(InsertDocumentG2PExRequest request);
        
        // CODEGEN: Generating message contract since the operation GetServiceG2P is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetServiceG2P", ReplyAction="*")]
        GetServiceG2PResponse GetServiceG2P(GetServiceG2PRequest request);
        
        // CODEGEN: Generating message contract since the operation GetServiceG2P is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/GetServiceG2P", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServiceG2PResponse> GetServiceG2PAsync(GetServiceG2PRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadSelfProhibitions is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadSelfProhibitions", ReplyAction="*")]
        DownloadSelfProhibitionsResponse DownloadSelfProhibitions(DownloadSelfProhibitionsRequest request);
        
        // CODEGEN: Generating message contract since the operation DownloadSelfProhibitions is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/DownloadSelfProhibitions", ReplyAction="*")]
        System.Threading.Tasks.Task<DownloadSelfProhibitionsResponse> DownloadSelfProhibitionsAsync(DownloadSelfProhibitionsRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadEVrocanjePackage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadEVrocanjePackage", ReplyAction="*")]
        UploadEVrocanjePackageResponse UploadEVrocanjePackage(UploadEVrocanjePackageRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadEVrocanjePackage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/UploadEVrocanjePackage", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadEVrocanjePackageResponse> UploadEVrocanjePackageAsync(UploadEVrocanjePackageRequest request);
        
        // CODEGEN: Generating message contract since the operation TestChangeDocumentStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/TestChangeDocumentStatus", ReplyAction="*")]
        TestChangeDocumentStatusResponse TestChangeDocumentStatus(TestChangeDocumentStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation TestChangeDocumentStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://beta.edavki.durs.si/WebServices/SoapPortal-1/TestChangeDocumentStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<TestChangeDocumentStatusResponse> TestChangeDocumentStatusAsync(TestChangeDocumentStatusRequest request);
    }
}
