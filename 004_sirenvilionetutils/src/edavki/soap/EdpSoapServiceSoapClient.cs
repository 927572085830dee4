namespace si.renvilio.net.utils.eDavki.soap
{
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EdpSoapServiceSoapClient : System.ServiceModel.ClientBase<EdpSoapServiceSoap>, EdpSoapServiceSoap
    {
        
        public EdpSoapServiceSoapClient()
        {
        }
        
        public EdpSoapServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public EdpSoapServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public EdpSoapServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public EdpSoapServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginUsingClientCertificateResponse EdpSoapServiceSoap.LoginUsingClientCertificate(LoginUsingClientCertificateRequest request)
        {
            return base.Channel.LoginUsingClientCertificate(request);
        }
        
        public string LoginUsingClientCertificate(int taxNumber, string taxPayerType)
        {
            LoginUsingClientCertificateRequest request = new LoginUsingClientCertificateRequest();
            request.Body = new LoginUsingClientCertificateRequestBody();
            request.Body.taxNumber = taxNumber;
            request.Body.taxPayerType = taxPayerType;
            LoginUsingClientCertificateResponse response = ((EdpSoapServiceSoap)(this)).LoginUsingClientCertificate(request);
            return response.Body.LoginUsingClientCertificateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginUsingClientCertificateResponse> EdpSoapServiceSoap.LoginUsingClientCertificateAsync(LoginUsingClientCertificateRequest request)
        {
            return base.Channel.LoginUsingClientCertificateAsync(request);
        }
        
        public System.Threading.Tasks.Task<LoginUsingClientCertificateResponse> LoginUsingClientCertificateAsync(int taxNumber, string taxPayerType)
        {
            LoginUsingClientCertificateRequest request = new LoginUsingClientCertificateRequest();
            request.Body = new LoginUsingClientCertificateRequestBody();
            request.Body.taxNumber = taxNumber;
            request.Body.taxPayerType = taxPayerType;
            return ((EdpSoapServiceSoap)(this)).LoginUsingClientCertificateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginUsingServerCertificateResponse EdpSoapServiceSoap.LoginUsingServerCertificate(LoginUsingServerCertificateRequest request)
        {
            return base.Channel.LoginUsingServerCertificate(request);
        }
        
        public string LoginUsingServerCertificate(string loginRequest, int taxNumber, string taxPayerType)
        {
            LoginUsingServerCertificateRequest request = new LoginUsingServerCertificateRequest();
            request.Body = new LoginUsingServerCertificateRequestBody();
            request.Body.loginRequest = loginRequest;
            request.Body.taxNumber = taxNumber;
            request.Body.taxPayerType = taxPayerType;
            LoginUsingServerCertificateResponse response = ((EdpSoapServiceSoap)(this)).LoginUsingServerCertificate(request);
            return response.Body.LoginUsingServerCertificateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginUsingServerCertificateResponse> EdpSoapServiceSoap.LoginUsingServerCertificateAsync(LoginUsingServerCertificateRequest request)
        {
            return base.Channel.LoginUsingServerCertificateAsync(request);
        }
        
        public System.Threading.Tasks.Task<LoginUsingServerCertificateResponse> LoginUsingServerCertificateAsync(string loginRequest, int taxNumber, string taxPayerType)
        {
            LoginUsingServerCertificateRequest request = new LoginUsingServerCertificateRequest();
            request.Body = new LoginUsingServerCertificateRequestBody();
            request.Body.loginRequest = loginRequest;
            request.Body.taxNumber = taxNumber;
            request.Body.taxPayerType = taxPayerType;
            return ((EdpSoapServiceSoap)(this)).LoginUsingServerCertificateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoutResponse EdpSoapServiceSoap.Logout(LogoutRequest request)
        {
            return base.Channel.Logout(request);
        }
        
        public void Logout(string handle)
        {
            LogoutRequest request = new LogoutRequest();
            request.Body = new LogoutRequestBody();
            request.Body.handle = handle;
            ((EdpSoapServiceSoap)(this)).Logout(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LogoutResponse> EdpSoapServiceSoap.LogoutAsync(LogoutRequest request)
        {
            return base.Channel.LogoutAsync(request);
        }
        
        public System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(string handle)
        {
            LogoutRequest request = new LogoutRequest();
            request.Body = new LogoutRequestBody();
            request.Body.handle = handle;
            return ((EdpSoapServiceSoap)(this)).LogoutAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentResponse EdpSoapServiceSoap.GetNewDocument(GetNewDocumentRequest request)
        {
            return base.Channel.GetNewDocument(request);
        }
        
        public string GetNewDocument(string handle, string documentType, int version)
        {
            GetNewDocumentRequest request = new GetNewDocumentRequest();
            request.Body = new GetNewDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            GetNewDocumentResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocument(request);
            return response.Body.GetNewDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentResponse> EdpSoapServiceSoap.GetNewDocumentAsync(GetNewDocumentRequest request)
        {
            return base.Channel.GetNewDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentResponse> GetNewDocumentAsync(string handle, string documentType, int version)
        {
            GetNewDocumentRequest request = new GetNewDocumentRequest();
            request.Body = new GetNewDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentForPeriodResponse EdpSoapServiceSoap.GetNewDocumentForPeriod(GetNewDocumentForPeriodRequest request)
        {
            return base.Channel.GetNewDocumentForPeriod(request);
        }
        
        public string GetNewDocumentForPeriod(string handle, string documentType, System.DateTime periodFrom, System.DateTime periodTo, bool useTemplate)
        {
            GetNewDocumentForPeriodRequest request = new GetNewDocumentForPeriodRequest();
            request.Body = new GetNewDocumentForPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.periodFrom = periodFrom;
            request.Body.periodTo = periodTo;
            request.Body.useTemplate = useTemplate;
            GetNewDocumentForPeriodResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocumentForPeriod(request);
            return response.Body.GetNewDocumentForPeriodResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentForPeriodResponse> EdpSoapServiceSoap.GetNewDocumentForPeriodAsync(GetNewDocumentForPeriodRequest request)
        {
            return base.Channel.GetNewDocumentForPeriodAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentForPeriodResponse> GetNewDocumentForPeriodAsync(string handle, string documentType, System.DateTime periodFrom, System.DateTime periodTo, bool useTemplate)
        {
            GetNewDocumentForPeriodRequest request = new GetNewDocumentForPeriodRequest();
            request.Body = new GetNewDocumentForPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.periodFrom = periodFrom;
            request.Body.periodTo = periodTo;
            request.Body.useTemplate = useTemplate;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentForPeriodAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentForDateResponse EdpSoapServiceSoap.GetNewDocumentForDate(GetNewDocumentForDateRequest request)
        {
            return base.Channel.GetNewDocumentForDate(request);
        }
        
        public string GetNewDocumentForDate(string handle, string documentType, System.DateTime documentDate)
        {
            GetNewDocumentForDateRequest request = new GetNewDocumentForDateRequest();
            request.Body = new GetNewDocumentForDateRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            GetNewDocumentForDateResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocumentForDate(request);
            return response.Body.GetNewDocumentForDateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentForDateResponse> EdpSoapServiceSoap.GetNewDocumentForDateAsync(GetNewDocumentForDateRequest request)
        {
            return base.Channel.GetNewDocumentForDateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentForDateResponse> GetNewDocumentForDateAsync(string handle, string documentType, System.DateTime documentDate)
        {
            GetNewDocumentForDateRequest request = new GetNewDocumentForDateRequest();
            request.Body = new GetNewDocumentForDateRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentForDateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentForDateAndSubTypeResponse EdpSoapServiceSoap.GetNewDocumentForDateAndSubType(GetNewDocumentForDateAndSubTypeRequest request)
        {
            return base.Channel.GetNewDocumentForDateAndSubType(request);
        }
        
        public string GetNewDocumentForDateAndSubType(string handle, string documentType, System.DateTime documentDate, string subType)
        {
            GetNewDocumentForDateAndSubTypeRequest request = new GetNewDocumentForDateAndSubTypeRequest();
            request.Body = new GetNewDocumentForDateAndSubTypeRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            GetNewDocumentForDateAndSubTypeResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocumentForDateAndSubType(request);
            return response.Body.GetNewDocumentForDateAndSubTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeResponse> EdpSoapServiceSoap.GetNewDocumentForDateAndSubTypeAsync(GetNewDocumentForDateAndSubTypeRequest request)
        {
            return base.Channel.GetNewDocumentForDateAndSubTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeResponse> GetNewDocumentForDateAndSubTypeAsync(string handle, string documentType, System.DateTime documentDate, string subType)
        {
            GetNewDocumentForDateAndSubTypeRequest request = new GetNewDocumentForDateAndSubTypeRequest();
            request.Body = new GetNewDocumentForDateAndSubTypeRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentForDateAndSubTypeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentForDateAndSubTypeAndMonthYearResponse EdpSoapServiceSoap.GetNewDocumentForDateAndSubTypeAndMonthYear(GetNewDocumentForDateAndSubTypeAndMonthYearRequest request)
        {
            return base.Channel.GetNewDocumentForDateAndSubTypeAndMonthYear(request);
        }
        
        public string GetNewDocumentForDateAndSubTypeAndMonthYear(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear)
        {
            GetNewDocumentForDateAndSubTypeAndMonthYearRequest request = new GetNewDocumentForDateAndSubTypeAndMonthYearRequest();
            request.Body = new GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            request.Body.startMonthYear = startMonthYear;
            request.Body.endMonthYear = endMonthYear;
            GetNewDocumentForDateAndSubTypeAndMonthYearResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocumentForDateAndSubTypeAndMonthYear(request);
            return response.Body.GetNewDocumentForDateAndSubTypeAndMonthYearResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeAndMonthYearResponse> EdpSoapServiceSoap.GetNewDocumentForDateAndSubTypeAndMonthYearAsync(GetNewDocumentForDateAndSubTypeAndMonthYearRequest request)
        {
            return base.Channel.GetNewDocumentForDateAndSubTypeAndMonthYearAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentForDateAndSubTypeAndMonthYearResponse> GetNewDocumentForDateAndSubTypeAndMonthYearAsync(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear)
        {
            GetNewDocumentForDateAndSubTypeAndMonthYearRequest request = new GetNewDocumentForDateAndSubTypeAndMonthYearRequest();
            request.Body = new GetNewDocumentForDateAndSubTypeAndMonthYearRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            request.Body.startMonthYear = startMonthYear;
            request.Body.endMonthYear = endMonthYear;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentForDateAndSubTypeAndMonthYearAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNewDocumentForREKResponse EdpSoapServiceSoap.GetNewDocumentForREK(GetNewDocumentForREKRequest request)
        {
            return base.Channel.GetNewDocumentForREK(request);
        }
        
        public string GetNewDocumentForREK(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear, bool isAverage, bool isInvalid)
        {
            GetNewDocumentForREKRequest request = new GetNewDocumentForREKRequest();
            request.Body = new GetNewDocumentForREKRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            request.Body.startMonthYear = startMonthYear;
            request.Body.endMonthYear = endMonthYear;
            request.Body.isAverage = isAverage;
            request.Body.isInvalid = isInvalid;
            GetNewDocumentForREKResponse response = ((EdpSoapServiceSoap)(this)).GetNewDocumentForREK(request);
            return response.Body.GetNewDocumentForREKResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewDocumentForREKResponse> EdpSoapServiceSoap.GetNewDocumentForREKAsync(GetNewDocumentForREKRequest request)
        {
            return base.Channel.GetNewDocumentForREKAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewDocumentForREKResponse> GetNewDocumentForREKAsync(string handle, string documentType, System.DateTime documentDate, string subType, string startMonthYear, string endMonthYear, bool isAverage, bool isInvalid)
        {
            GetNewDocumentForREKRequest request = new GetNewDocumentForREKRequest();
            request.Body = new GetNewDocumentForREKRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentDate = documentDate;
            request.Body.subType = subType;
            request.Body.startMonthYear = startMonthYear;
            request.Body.endMonthYear = endMonthYear;
            request.Body.isAverage = isAverage;
            request.Body.isInvalid = isInvalid;
            return ((EdpSoapServiceSoap)(this)).GetNewDocumentForREKAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentDisplayTransformResponse EdpSoapServiceSoap.GetDocumentDisplayTransform(GetDocumentDisplayTransformRequest request)
        {
            return base.Channel.GetDocumentDisplayTransform(request);
        }
        
        public string GetDocumentDisplayTransform(string handle, string documentType, int version, out string displayTransformHashSHA1)
        {
            GetDocumentDisplayTransformRequest request = new GetDocumentDisplayTransformRequest();
            request.Body = new GetDocumentDisplayTransformRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            GetDocumentDisplayTransformResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentDisplayTransform(request);
            displayTransformHashSHA1 = response.Body.displayTransformHashSHA1;
            return response.Body.displayTransformURL;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentDisplayTransformResponse> EdpSoapServiceSoap.GetDocumentDisplayTransformAsync(GetDocumentDisplayTransformRequest request)
        {
            return base.Channel.GetDocumentDisplayTransformAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentDisplayTransformResponse> GetDocumentDisplayTransformAsync(string handle, string documentType, int version)
        {
            GetDocumentDisplayTransformRequest request = new GetDocumentDisplayTransformRequest();
            request.Body = new GetDocumentDisplayTransformRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            return ((EdpSoapServiceSoap)(this)).GetDocumentDisplayTransformAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentLargeTransformResponse EdpSoapServiceSoap.GetDocumentLargeTransform(GetDocumentLargeTransformRequest request)
        {
            return base.Channel.GetDocumentLargeTransform(request);
        }
        
        public string GetDocumentLargeTransform(string handle, string documentType, int version)
        {
            GetDocumentLargeTransformRequest request = new GetDocumentLargeTransformRequest();
            request.Body = new GetDocumentLargeTransformRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            GetDocumentLargeTransformResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentLargeTransform(request);
            return response.Body.largeTransformURL;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentLargeTransformResponse> EdpSoapServiceSoap.GetDocumentLargeTransformAsync(GetDocumentLargeTransformRequest request)
        {
            return base.Channel.GetDocumentLargeTransformAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentLargeTransformResponse> GetDocumentLargeTransformAsync(string handle, string documentType, int version)
        {
            GetDocumentLargeTransformRequest request = new GetDocumentLargeTransformRequest();
            request.Body = new GetDocumentLargeTransformRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            return ((EdpSoapServiceSoap)(this)).GetDocumentLargeTransformAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdatePrefilledDocumentDataResponse EdpSoapServiceSoap.UpdatePrefilledDocumentData(UpdatePrefilledDocumentDataRequest request)
        {
            return base.Channel.UpdatePrefilledDocumentData(request);
        }
        
        public string UpdatePrefilledDocumentData(string handle, string docXml)
        {
            UpdatePrefilledDocumentDataRequest request = new UpdatePrefilledDocumentDataRequest();
            request.Body = new UpdatePrefilledDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            UpdatePrefilledDocumentDataResponse response = ((EdpSoapServiceSoap)(this)).UpdatePrefilledDocumentData(request);
            return response.Body.UpdatePrefilledDocumentDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdatePrefilledDocumentDataResponse> EdpSoapServiceSoap.UpdatePrefilledDocumentDataAsync(UpdatePrefilledDocumentDataRequest request)
        {
            return base.Channel.UpdatePrefilledDocumentDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdatePrefilledDocumentDataResponse> UpdatePrefilledDocumentDataAsync(string handle, string docXml)
        {
            UpdatePrefilledDocumentDataRequest request = new UpdatePrefilledDocumentDataRequest();
            request.Body = new UpdatePrefilledDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            return ((EdpSoapServiceSoap)(this)).UpdatePrefilledDocumentDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDocumentErrorsResponse EdpSoapServiceSoap.CheckDocumentErrors(CheckDocumentErrorsRequest request)
        {
            return base.Channel.CheckDocumentErrors(request);
        }
        
        public string CheckDocumentErrors(string handle, string docXml)
        {
            CheckDocumentErrorsRequest request = new CheckDocumentErrorsRequest();
            request.Body = new CheckDocumentErrorsRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            CheckDocumentErrorsResponse response = ((EdpSoapServiceSoap)(this)).CheckDocumentErrors(request);
            return response.Body.CheckDocumentErrorsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckDocumentErrorsResponse> EdpSoapServiceSoap.CheckDocumentErrorsAsync(CheckDocumentErrorsRequest request)
        {
            return base.Channel.CheckDocumentErrorsAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckDocumentErrorsResponse> CheckDocumentErrorsAsync(string handle, string docXml)
        {
            CheckDocumentErrorsRequest request = new CheckDocumentErrorsRequest();
            request.Body = new CheckDocumentErrorsRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            return ((EdpSoapServiceSoap)(this)).CheckDocumentErrorsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDocumentErrorsWithAttachmentResponse EdpSoapServiceSoap.CheckDocumentErrorsWithAttachment(CheckDocumentErrorsWithAttachmentRequest request)
        {
            return base.Channel.CheckDocumentErrorsWithAttachment(request);
        }
        
        public string CheckDocumentErrorsWithAttachment(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            CheckDocumentErrorsWithAttachmentRequest request = new CheckDocumentErrorsWithAttachmentRequest();
            request.Body = new CheckDocumentErrorsWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            CheckDocumentErrorsWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).CheckDocumentErrorsWithAttachment(request);
            return response.Body.CheckDocumentErrorsWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckDocumentErrorsWithAttachmentResponse> EdpSoapServiceSoap.CheckDocumentErrorsWithAttachmentAsync(CheckDocumentErrorsWithAttachmentRequest request)
        {
            return base.Channel.CheckDocumentErrorsWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckDocumentErrorsWithAttachmentResponse> CheckDocumentErrorsWithAttachmentAsync(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            CheckDocumentErrorsWithAttachmentRequest request = new CheckDocumentErrorsWithAttachmentRequest();
            request.Body = new CheckDocumentErrorsWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            return ((EdpSoapServiceSoap)(this)).CheckDocumentErrorsWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateDocumentDataResponse EdpSoapServiceSoap.CalculateDocumentData(CalculateDocumentDataRequest request)
        {
            return base.Channel.CalculateDocumentData(request);
        }
        
        public string CalculateDocumentData(string handle, string docXml)
        {
            CalculateDocumentDataRequest request = new CalculateDocumentDataRequest();
            request.Body = new CalculateDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            CalculateDocumentDataResponse response = ((EdpSoapServiceSoap)(this)).CalculateDocumentData(request);
            return response.Body.CalculateDocumentDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateDocumentDataResponse> EdpSoapServiceSoap.CalculateDocumentDataAsync(CalculateDocumentDataRequest request)
        {
            return base.Channel.CalculateDocumentDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateDocumentDataResponse> CalculateDocumentDataAsync(string handle, string docXml)
        {
            CalculateDocumentDataRequest request = new CalculateDocumentDataRequest();
            request.Body = new CalculateDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            return ((EdpSoapServiceSoap)(this)).CalculateDocumentDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateDocumentDataWithAttachmentResponse EdpSoapServiceSoap.CalculateDocumentDataWithAttachment(CalculateDocumentDataWithAttachmentRequest request)
        {
            return base.Channel.CalculateDocumentDataWithAttachment(request);
        }
        
        public string CalculateDocumentDataWithAttachment(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            CalculateDocumentDataWithAttachmentRequest request = new CalculateDocumentDataWithAttachmentRequest();
            request.Body = new CalculateDocumentDataWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            CalculateDocumentDataWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).CalculateDocumentDataWithAttachment(request);
            return response.Body.CalculateDocumentDataWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateDocumentDataWithAttachmentResponse> EdpSoapServiceSoap.CalculateDocumentDataWithAttachmentAsync(CalculateDocumentDataWithAttachmentRequest request)
        {
            return base.Channel.CalculateDocumentDataWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateDocumentDataWithAttachmentResponse> CalculateDocumentDataWithAttachmentAsync(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            CalculateDocumentDataWithAttachmentRequest request = new CalculateDocumentDataWithAttachmentRequest();
            request.Body = new CalculateDocumentDataWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            return ((EdpSoapServiceSoap)(this)).CalculateDocumentDataWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReCalculateDocumentDataResponse EdpSoapServiceSoap.ReCalculateDocumentData(ReCalculateDocumentDataRequest request)
        {
            return base.Channel.ReCalculateDocumentData(request);
        }
        
        public string ReCalculateDocumentData(string handle, string docXml)
        {
            ReCalculateDocumentDataRequest request = new ReCalculateDocumentDataRequest();
            request.Body = new ReCalculateDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            ReCalculateDocumentDataResponse response = ((EdpSoapServiceSoap)(this)).ReCalculateDocumentData(request);
            return response.Body.ReCalculateDocumentDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReCalculateDocumentDataResponse> EdpSoapServiceSoap.ReCalculateDocumentDataAsync(ReCalculateDocumentDataRequest request)
        {
            return base.Channel.ReCalculateDocumentDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<ReCalculateDocumentDataResponse> ReCalculateDocumentDataAsync(string handle, string docXml)
        {
            ReCalculateDocumentDataRequest request = new ReCalculateDocumentDataRequest();
            request.Body = new ReCalculateDocumentDataRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            return ((EdpSoapServiceSoap)(this)).ReCalculateDocumentDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReCalculateDocumentDataWithAttachmentResponse EdpSoapServiceSoap.ReCalculateDocumentDataWithAttachment(ReCalculateDocumentDataWithAttachmentRequest request)
        {
            return base.Channel.ReCalculateDocumentDataWithAttachment(request);
        }
        
        public string ReCalculateDocumentDataWithAttachment(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            ReCalculateDocumentDataWithAttachmentRequest request = new ReCalculateDocumentDataWithAttachmentRequest();
            request.Body = new ReCalculateDocumentDataWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            ReCalculateDocumentDataWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).ReCalculateDocumentDataWithAttachment(request);
            return response.Body.ReCalculateDocumentDataWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReCalculateDocumentDataWithAttachmentResponse> EdpSoapServiceSoap.ReCalculateDocumentDataWithAttachmentAsync(ReCalculateDocumentDataWithAttachmentRequest request)
        {
            return base.Channel.ReCalculateDocumentDataWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<ReCalculateDocumentDataWithAttachmentResponse> ReCalculateDocumentDataWithAttachmentAsync(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            ReCalculateDocumentDataWithAttachmentRequest request = new ReCalculateDocumentDataWithAttachmentRequest();
            request.Body = new ReCalculateDocumentDataWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            return ((EdpSoapServiceSoap)(this)).ReCalculateDocumentDataWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DepositDocumentWithAttachmentResponse EdpSoapServiceSoap.DepositDocumentWithAttachment(DepositDocumentWithAttachmentRequest request)
        {
            return base.Channel.DepositDocumentWithAttachment(request);
        }
        
        public string DepositDocumentWithAttachment(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID)
        {
            DepositDocumentWithAttachmentRequest request = new DepositDocumentWithAttachmentRequest();
            request.Body = new DepositDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            DepositDocumentWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).DepositDocumentWithAttachment(request);
            return response.Body.DepositDocumentWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DepositDocumentWithAttachmentResponse> EdpSoapServiceSoap.DepositDocumentWithAttachmentAsync(DepositDocumentWithAttachmentRequest request)
        {
            return base.Channel.DepositDocumentWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DepositDocumentWithAttachmentResponse> DepositDocumentWithAttachmentAsync(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID)
        {
            DepositDocumentWithAttachmentRequest request = new DepositDocumentWithAttachmentRequest();
            request.Body = new DepositDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).DepositDocumentWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DepositDocumentResponse EdpSoapServiceSoap.DepositDocument(DepositDocumentRequest request)
        {
            return base.Channel.DepositDocument(request);
        }
        
        public string DepositDocument(string handle, string signedDocXml, bool ignoreNonCriticalErrors, string documentID)
        {
            DepositDocumentRequest request = new DepositDocumentRequest();
            request.Body = new DepositDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            DepositDocumentResponse response = ((EdpSoapServiceSoap)(this)).DepositDocument(request);
            return response.Body.DepositDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DepositDocumentResponse> EdpSoapServiceSoap.DepositDocumentAsync(DepositDocumentRequest request)
        {
            return base.Channel.DepositDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DepositDocumentResponse> DepositDocumentAsync(string handle, string signedDocXml, bool ignoreNonCriticalErrors, string documentID)
        {
            DepositDocumentRequest request = new DepositDocumentRequest();
            request.Body = new DepositDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).DepositDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDepositedDocumentResponse EdpSoapServiceSoap.GetDepositedDocument(GetDepositedDocumentRequest request)
        {
            return base.Channel.GetDepositedDocument(request);
        }
        
        public string GetDepositedDocument(string handle, string documentNumber, out string docXml)
        {
            GetDepositedDocumentRequest request = new GetDepositedDocumentRequest();
            request.Body = new GetDepositedDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            GetDepositedDocumentResponse response = ((EdpSoapServiceSoap)(this)).GetDepositedDocument(request);
            docXml = response.Body.docXml;
            return response.Body.GetDepositedDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDepositedDocumentResponse> EdpSoapServiceSoap.GetDepositedDocumentAsync(GetDepositedDocumentRequest request)
        {
            return base.Channel.GetDepositedDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDepositedDocumentResponse> GetDepositedDocumentAsync(string handle, string documentNumber)
        {
            GetDepositedDocumentRequest request = new GetDepositedDocumentRequest();
            request.Body = new GetDepositedDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            return ((EdpSoapServiceSoap)(this)).GetDepositedDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DepositExternallyReceivedDocumentResponse EdpSoapServiceSoap.DepositExternallyReceivedDocument(DepositExternallyReceivedDocumentRequest request)
        {
            return base.Channel.DepositExternallyReceivedDocument(request);
        }
        
        public string DepositExternallyReceivedDocument(string handle, string signedDocXml)
        {
            DepositExternallyReceivedDocumentRequest request = new DepositExternallyReceivedDocumentRequest();
            request.Body = new DepositExternallyReceivedDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            DepositExternallyReceivedDocumentResponse response = ((EdpSoapServiceSoap)(this)).DepositExternallyReceivedDocument(request);
            return response.Body.DepositExternallyReceivedDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DepositExternallyReceivedDocumentResponse> EdpSoapServiceSoap.DepositExternallyReceivedDocumentAsync(DepositExternallyReceivedDocumentRequest request)
        {
            return base.Channel.DepositExternallyReceivedDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DepositExternallyReceivedDocumentResponse> DepositExternallyReceivedDocumentAsync(string handle, string signedDocXml)
        {
            DepositExternallyReceivedDocumentRequest request = new DepositExternallyReceivedDocumentRequest();
            request.Body = new DepositExternallyReceivedDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            return ((EdpSoapServiceSoap)(this)).DepositExternallyReceivedDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReceivedDocumentListResponse EdpSoapServiceSoap.GetReceivedDocumentList(GetReceivedDocumentListRequest request)
        {
            return base.Channel.GetReceivedDocumentList(request);
        }
        
        public string GetReceivedDocumentList(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo)
        {
            GetReceivedDocumentListRequest request = new GetReceivedDocumentListRequest();
            request.Body = new GetReceivedDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            GetReceivedDocumentListResponse response = ((EdpSoapServiceSoap)(this)).GetReceivedDocumentList(request);
            return response.Body.GetReceivedDocumentListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceivedDocumentListResponse> EdpSoapServiceSoap.GetReceivedDocumentListAsync(GetReceivedDocumentListRequest request)
        {
            return base.Channel.GetReceivedDocumentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReceivedDocumentListResponse> GetReceivedDocumentListAsync(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo)
        {
            GetReceivedDocumentListRequest request = new GetReceivedDocumentListRequest();
            request.Body = new GetReceivedDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            return ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReceivedDocumentListByReferenceEdpNumberResponse EdpSoapServiceSoap.GetReceivedDocumentListByReferenceEdpNumber(GetReceivedDocumentListByReferenceEdpNumberRequest request)
        {
            return base.Channel.GetReceivedDocumentListByReferenceEdpNumber(request);
        }
        
        public string GetReceivedDocumentListByReferenceEdpNumber(string handle, string refEdpNumber, string typeFormEnum)
        {
            GetReceivedDocumentListByReferenceEdpNumberRequest request = new GetReceivedDocumentListByReferenceEdpNumberRequest();
            request.Body = new GetReceivedDocumentListByReferenceEdpNumberRequestBody();
            request.Body.handle = handle;
            request.Body.refEdpNumber = refEdpNumber;
            request.Body.typeFormEnum = typeFormEnum;
            GetReceivedDocumentListByReferenceEdpNumberResponse response = ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByReferenceEdpNumber(request);
            return response.Body.GetReceivedDocumentListByReferenceEdpNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceivedDocumentListByReferenceEdpNumberResponse> EdpSoapServiceSoap.GetReceivedDocumentListByReferenceEdpNumberAsync(GetReceivedDocumentListByReferenceEdpNumberRequest request)
        {
            return base.Channel.GetReceivedDocumentListByReferenceEdpNumberAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReceivedDocumentListByReferenceEdpNumberResponse> GetReceivedDocumentListByReferenceEdpNumberAsync(string handle, string refEdpNumber, string typeFormEnum)
        {
            GetReceivedDocumentListByReferenceEdpNumberRequest request = new GetReceivedDocumentListByReferenceEdpNumberRequest();
            request.Body = new GetReceivedDocumentListByReferenceEdpNumberRequestBody();
            request.Body.handle = handle;
            request.Body.refEdpNumber = refEdpNumber;
            request.Body.typeFormEnum = typeFormEnum;
            return ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByReferenceEdpNumberAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReceivedDocumentListByPeriodResponse EdpSoapServiceSoap.GetReceivedDocumentListByPeriod(GetReceivedDocumentListByPeriodRequest request)
        {
            return base.Channel.GetReceivedDocumentListByPeriod(request);
        }
        
        public string GetReceivedDocumentListByPeriod(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo)
        {
            GetReceivedDocumentListByPeriodRequest request = new GetReceivedDocumentListByPeriodRequest();
            request.Body = new GetReceivedDocumentListByPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            GetReceivedDocumentListByPeriodResponse response = ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByPeriod(request);
            return response.Body.GetReceivedDocumentListByPeriodResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodResponse> EdpSoapServiceSoap.GetReceivedDocumentListByPeriodAsync(GetReceivedDocumentListByPeriodRequest request)
        {
            return base.Channel.GetReceivedDocumentListByPeriodAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodResponse> GetReceivedDocumentListByPeriodAsync(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo)
        {
            GetReceivedDocumentListByPeriodRequest request = new GetReceivedDocumentListByPeriodRequest();
            request.Body = new GetReceivedDocumentListByPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            return ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByPeriodAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReceivedDocumentListByDocumentTypeResponse EdpSoapServiceSoap.GetReceivedDocumentListByDocumentType(GetReceivedDocumentListByDocumentTypeRequest request)
        {
            return base.Channel.GetReceivedDocumentListByDocumentType(request);
        }
        
        public string GetReceivedDocumentListByDocumentType(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus)
        {
            GetReceivedDocumentListByDocumentTypeRequest request = new GetReceivedDocumentListByDocumentTypeRequest();
            request.Body = new GetReceivedDocumentListByDocumentTypeRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            GetReceivedDocumentListByDocumentTypeResponse response = ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByDocumentType(request);
            return response.Body.GetReceivedDocumentListByDocumentTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceivedDocumentListByDocumentTypeResponse> EdpSoapServiceSoap.GetReceivedDocumentListByDocumentTypeAsync(GetReceivedDocumentListByDocumentTypeRequest request)
        {
            return base.Channel.GetReceivedDocumentListByDocumentTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReceivedDocumentListByDocumentTypeResponse> GetReceivedDocumentListByDocumentTypeAsync(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus)
        {
            GetReceivedDocumentListByDocumentTypeRequest request = new GetReceivedDocumentListByDocumentTypeRequest();
            request.Body = new GetReceivedDocumentListByDocumentTypeRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByDocumentTypeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReceivedDocumentListByPeriodAndDocumentTypeResponse EdpSoapServiceSoap.GetReceivedDocumentListByPeriodAndDocumentType(GetReceivedDocumentListByPeriodAndDocumentTypeRequest request)
        {
            return base.Channel.GetReceivedDocumentListByPeriodAndDocumentType(request);
        }
        
        public string GetReceivedDocumentListByPeriodAndDocumentType(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus)
        {
            GetReceivedDocumentListByPeriodAndDocumentTypeRequest request = new GetReceivedDocumentListByPeriodAndDocumentTypeRequest();
            request.Body = new GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            GetReceivedDocumentListByPeriodAndDocumentTypeResponse response = ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByPeriodAndDocumentType(request);
            return response.Body.GetReceivedDocumentListByPeriodAndDocumentTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodAndDocumentTypeResponse> EdpSoapServiceSoap.GetReceivedDocumentListByPeriodAndDocumentTypeAsync(GetReceivedDocumentListByPeriodAndDocumentTypeRequest request)
        {
            return base.Channel.GetReceivedDocumentListByPeriodAndDocumentTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReceivedDocumentListByPeriodAndDocumentTypeResponse> GetReceivedDocumentListByPeriodAndDocumentTypeAsync(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus)
        {
            GetReceivedDocumentListByPeriodAndDocumentTypeRequest request = new GetReceivedDocumentListByPeriodAndDocumentTypeRequest();
            request.Body = new GetReceivedDocumentListByPeriodAndDocumentTypeRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).GetReceivedDocumentListByPeriodAndDocumentTypeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDepositedDocumentListResponse EdpSoapServiceSoap.GetDepositedDocumentList(GetDepositedDocumentListRequest request)
        {
            return base.Channel.GetDepositedDocumentList(request);
        }
        
        public string GetDepositedDocumentList(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus)
        {
            GetDepositedDocumentListRequest request = new GetDepositedDocumentListRequest();
            request.Body = new GetDepositedDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            GetDepositedDocumentListResponse response = ((EdpSoapServiceSoap)(this)).GetDepositedDocumentList(request);
            return response.Body.GetDepositedDocumentListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDepositedDocumentListResponse> EdpSoapServiceSoap.GetDepositedDocumentListAsync(GetDepositedDocumentListRequest request)
        {
            return base.Channel.GetDepositedDocumentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDepositedDocumentListResponse> GetDepositedDocumentListAsync(string handle, System.DateTime depositDateFrom, System.DateTime depositDateTo, string documentType, string documentStatus)
        {
            GetDepositedDocumentListRequest request = new GetDepositedDocumentListRequest();
            request.Body = new GetDepositedDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.depositDateFrom = depositDateFrom;
            request.Body.depositDateTo = depositDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).GetDepositedDocumentListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDepositedDocumentListByPeriodResponse EdpSoapServiceSoap.GetDepositedDocumentListByPeriod(GetDepositedDocumentListByPeriodRequest request)
        {
            return base.Channel.GetDepositedDocumentListByPeriod(request);
        }
        
        public string GetDepositedDocumentListByPeriod(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus)
        {
            GetDepositedDocumentListByPeriodRequest request = new GetDepositedDocumentListByPeriodRequest();
            request.Body = new GetDepositedDocumentListByPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            GetDepositedDocumentListByPeriodResponse response = ((EdpSoapServiceSoap)(this)).GetDepositedDocumentListByPeriod(request);
            return response.Body.GetDepositedDocumentListByPeriodResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDepositedDocumentListByPeriodResponse> EdpSoapServiceSoap.GetDepositedDocumentListByPeriodAsync(GetDepositedDocumentListByPeriodRequest request)
        {
            return base.Channel.GetDepositedDocumentListByPeriodAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDepositedDocumentListByPeriodResponse> GetDepositedDocumentListByPeriodAsync(string handle, System.DateTime periodDateFrom, System.DateTime periodDateTo, string documentType, string documentStatus)
        {
            GetDepositedDocumentListByPeriodRequest request = new GetDepositedDocumentListByPeriodRequest();
            request.Body = new GetDepositedDocumentListByPeriodRequestBody();
            request.Body.handle = handle;
            request.Body.periodDateFrom = periodDateFrom;
            request.Body.periodDateTo = periodDateTo;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).GetDepositedDocumentListByPeriodAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentAttachmentListResponse EdpSoapServiceSoap.GetDocumentAttachmentList(GetDocumentAttachmentListRequest request)
        {
            return base.Channel.GetDocumentAttachmentList(request);
        }
        
        public string GetDocumentAttachmentList(string handle, string documentNumber)
        {
            GetDocumentAttachmentListRequest request = new GetDocumentAttachmentListRequest();
            request.Body = new GetDocumentAttachmentListRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            GetDocumentAttachmentListResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentList(request);
            return response.Body.GetDocumentAttachmentListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentAttachmentListResponse> EdpSoapServiceSoap.GetDocumentAttachmentListAsync(GetDocumentAttachmentListRequest request)
        {
            return base.Channel.GetDocumentAttachmentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentAttachmentListResponse> GetDocumentAttachmentListAsync(string handle, string documentNumber)
        {
            GetDocumentAttachmentListRequest request = new GetDocumentAttachmentListRequest();
            request.Body = new GetDocumentAttachmentListRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            return ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentAttachmentAllowedFileTypesListResponse EdpSoapServiceSoap.GetDocumentAttachmentAllowedFileTypesList(GetDocumentAttachmentAllowedFileTypesListRequest request)
        {
            return base.Channel.GetDocumentAttachmentAllowedFileTypesList(request);
        }
        
        public FileExtensionAndMimeType[] GetDocumentAttachmentAllowedFileTypesList(string handle, string documentType)
        {
            GetDocumentAttachmentAllowedFileTypesListRequest request = new GetDocumentAttachmentAllowedFileTypesListRequest();
            request.Body = new GetDocumentAttachmentAllowedFileTypesListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            GetDocumentAttachmentAllowedFileTypesListResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentAllowedFileTypesList(request);
            return response.Body.GetDocumentAttachmentAllowedFileTypesListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentAttachmentAllowedFileTypesListResponse> EdpSoapServiceSoap.GetDocumentAttachmentAllowedFileTypesListAsync(GetDocumentAttachmentAllowedFileTypesListRequest request)
        {
            return base.Channel.GetDocumentAttachmentAllowedFileTypesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentAttachmentAllowedFileTypesListResponse> GetDocumentAttachmentAllowedFileTypesListAsync(string handle, string documentType)
        {
            GetDocumentAttachmentAllowedFileTypesListRequest request = new GetDocumentAttachmentAllowedFileTypesListRequest();
            request.Body = new GetDocumentAttachmentAllowedFileTypesListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            return ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentAllowedFileTypesListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentAttachmentTypesListResponse EdpSoapServiceSoap.GetDocumentAttachmentTypesList(GetDocumentAttachmentTypesListRequest request)
        {
            return base.Channel.GetDocumentAttachmentTypesList(request);
        }
        
        public FileNameAndValueType[] GetDocumentAttachmentTypesList(string handle, string documentType)
        {
            GetDocumentAttachmentTypesListRequest request = new GetDocumentAttachmentTypesListRequest();
            request.Body = new GetDocumentAttachmentTypesListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            GetDocumentAttachmentTypesListResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentTypesList(request);
            return response.Body.GetDocumentAttachmentTypesListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentAttachmentTypesListResponse> EdpSoapServiceSoap.GetDocumentAttachmentTypesListAsync(GetDocumentAttachmentTypesListRequest request)
        {
            return base.Channel.GetDocumentAttachmentTypesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentAttachmentTypesListResponse> GetDocumentAttachmentTypesListAsync(string handle, string documentType)
        {
            GetDocumentAttachmentTypesListRequest request = new GetDocumentAttachmentTypesListRequest();
            request.Body = new GetDocumentAttachmentTypesListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            return ((EdpSoapServiceSoap)(this)).GetDocumentAttachmentTypesListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadAndDepositDocumentAsyncResponse EdpSoapServiceSoap.UploadAndDepositDocumentAsync(UploadAndDepositDocumentAsyncRequest request)
        {
            return base.Channel.UploadAndDepositDocumentAsync(request);
        }
        
        public string UploadAndDepositDocumentAsync(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID)
        {
            UploadAndDepositDocumentAsyncRequest request = new UploadAndDepositDocumentAsyncRequest();
            request.Body = new UploadAndDepositDocumentAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            UploadAndDepositDocumentAsyncResponse response = ((EdpSoapServiceSoap)(this)).UploadAndDepositDocumentAsync(request);
            return response.Body.UploadAndDepositDocumentAsyncResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncResponse> EdpSoapServiceSoap.UploadAndDepositDocumentAsyncAsync(UploadAndDepositDocumentAsyncRequest request)
        {
            return base.Channel.UploadAndDepositDocumentAsyncAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncResponse> UploadAndDepositDocumentAsyncAsync(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors, string documentID)
        {
            UploadAndDepositDocumentAsyncRequest request = new UploadAndDepositDocumentAsyncRequest();
            request.Body = new UploadAndDepositDocumentAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).UploadAndDepositDocumentAsyncAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadAndDepositDocumentAsyncExResponse EdpSoapServiceSoap.UploadAndDepositDocumentAsyncEx(UploadAndDepositDocumentAsyncExRequest request)
        {
            return base.Channel.UploadAndDepositDocumentAsyncEx(request);
        }
        
        public string UploadAndDepositDocumentAsyncEx(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, string attachmentContentType, bool ignoreNonCriticalErrors, string documentID)
        {
            UploadAndDepositDocumentAsyncExRequest request = new UploadAndDepositDocumentAsyncExRequest();
            request.Body = new UploadAndDepositDocumentAsyncExRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.attachmentContentType = attachmentContentType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            UploadAndDepositDocumentAsyncExResponse response = ((EdpSoapServiceSoap)(this)).UploadAndDepositDocumentAsyncEx(request);
            return response.Body.UploadAndDepositDocumentAsyncExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncExResponse> EdpSoapServiceSoap.UploadAndDepositDocumentAsyncExAsync(UploadAndDepositDocumentAsyncExRequest request)
        {
            return base.Channel.UploadAndDepositDocumentAsyncExAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadAndDepositDocumentAsyncExResponse> UploadAndDepositDocumentAsyncExAsync(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, string attachmentContentType, bool ignoreNonCriticalErrors, string documentID)
        {
            UploadAndDepositDocumentAsyncExRequest request = new UploadAndDepositDocumentAsyncExRequest();
            request.Body = new UploadAndDepositDocumentAsyncExRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.attachmentContentType = attachmentContentType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).UploadAndDepositDocumentAsyncExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDepositedDocumentStatusResponse EdpSoapServiceSoap.GetDepositedDocumentStatus(GetDepositedDocumentStatusRequest request)
        {
            return base.Channel.GetDepositedDocumentStatus(request);
        }
        
        public string GetDepositedDocumentStatus(string handle, string documentNumber)
        {
            GetDepositedDocumentStatusRequest request = new GetDepositedDocumentStatusRequest();
            request.Body = new GetDepositedDocumentStatusRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            GetDepositedDocumentStatusResponse response = ((EdpSoapServiceSoap)(this)).GetDepositedDocumentStatus(request);
            return response.Body.GetDepositedDocumentStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDepositedDocumentStatusResponse> EdpSoapServiceSoap.GetDepositedDocumentStatusAsync(GetDepositedDocumentStatusRequest request)
        {
            return base.Channel.GetDepositedDocumentStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDepositedDocumentStatusResponse> GetDepositedDocumentStatusAsync(string handle, string documentNumber)
        {
            GetDepositedDocumentStatusRequest request = new GetDepositedDocumentStatusRequest();
            request.Body = new GetDepositedDocumentStatusRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            return ((EdpSoapServiceSoap)(this)).GetDepositedDocumentStatusAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentDetailsResponse EdpSoapServiceSoap.GetDocumentDetails(GetDocumentDetailsRequest request)
        {
            return base.Channel.GetDocumentDetails(request);
        }
        
        public string GetDocumentDetails(string handle, string documentNumber)
        {
            GetDocumentDetailsRequest request = new GetDocumentDetailsRequest();
            request.Body = new GetDocumentDetailsRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            GetDocumentDetailsResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentDetails(request);
            return response.Body.GetDocumentDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentDetailsResponse> EdpSoapServiceSoap.GetDocumentDetailsAsync(GetDocumentDetailsRequest request)
        {
            return base.Channel.GetDocumentDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentDetailsResponse> GetDocumentDetailsAsync(string handle, string documentNumber)
        {
            GetDocumentDetailsRequest request = new GetDocumentDetailsRequest();
            request.Body = new GetDocumentDetailsRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            return ((EdpSoapServiceSoap)(this)).GetDocumentDetailsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatusAsyncResponse EdpSoapServiceSoap.GetStatusAsync(GetStatusAsyncRequest request)
        {
            return base.Channel.GetStatusAsync(request);
        }
        
        public string GetStatusAsync(string handle, string ticket)
        {
            GetStatusAsyncRequest request = new GetStatusAsyncRequest();
            request.Body = new GetStatusAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            GetStatusAsyncResponse response = ((EdpSoapServiceSoap)(this)).GetStatusAsync(request);
            return response.Body.GetStatusAsyncResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetStatusAsyncResponse> EdpSoapServiceSoap.GetStatusAsyncAsync(GetStatusAsyncRequest request)
        {
            return base.Channel.GetStatusAsyncAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetStatusAsyncResponse> GetStatusAsyncAsync(string handle, string ticket)
        {
            GetStatusAsyncRequest request = new GetStatusAsyncRequest();
            request.Body = new GetStatusAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            return ((EdpSoapServiceSoap)(this)).GetStatusAsyncAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetErrorsAsyncResponse EdpSoapServiceSoap.GetErrorsAsync(GetErrorsAsyncRequest request)
        {
            return base.Channel.GetErrorsAsync(request);
        }
        
        public string GetErrorsAsync(string handle, string ticket)
        {
            GetErrorsAsyncRequest request = new GetErrorsAsyncRequest();
            request.Body = new GetErrorsAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            GetErrorsAsyncResponse response = ((EdpSoapServiceSoap)(this)).GetErrorsAsync(request);
            return response.Body.GetErrorsAsyncResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetErrorsAsyncResponse> EdpSoapServiceSoap.GetErrorsAsyncAsync(GetErrorsAsyncRequest request)
        {
            return base.Channel.GetErrorsAsyncAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetErrorsAsyncResponse> GetErrorsAsyncAsync(string handle, string ticket)
        {
            GetErrorsAsyncRequest request = new GetErrorsAsyncRequest();
            request.Body = new GetErrorsAsyncRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            return ((EdpSoapServiceSoap)(this)).GetErrorsAsyncAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentEdpIdResponse EdpSoapServiceSoap.GetDocumentEdpId(GetDocumentEdpIdRequest request)
        {
            return base.Channel.GetDocumentEdpId(request);
        }
        
        public string GetDocumentEdpId(string handle, string ticket)
        {
            GetDocumentEdpIdRequest request = new GetDocumentEdpIdRequest();
            request.Body = new GetDocumentEdpIdRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            GetDocumentEdpIdResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentEdpId(request);
            return response.Body.GetDocumentEdpIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentEdpIdResponse> EdpSoapServiceSoap.GetDocumentEdpIdAsync(GetDocumentEdpIdRequest request)
        {
            return base.Channel.GetDocumentEdpIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentEdpIdResponse> GetDocumentEdpIdAsync(string handle, string ticket)
        {
            GetDocumentEdpIdRequest request = new GetDocumentEdpIdRequest();
            request.Body = new GetDocumentEdpIdRequestBody();
            request.Body.handle = handle;
            request.Body.ticket = ticket;
            return ((EdpSoapServiceSoap)(this)).GetDocumentEdpIdAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTemporaryDocumentListResponse EdpSoapServiceSoap.GetTemporaryDocumentList(GetTemporaryDocumentListRequest request)
        {
            return base.Channel.GetTemporaryDocumentList(request);
        }
        
        public string GetTemporaryDocumentList(string handle, string documentType, string documentStatus)
        {
            GetTemporaryDocumentListRequest request = new GetTemporaryDocumentListRequest();
            request.Body = new GetTemporaryDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            GetTemporaryDocumentListResponse response = ((EdpSoapServiceSoap)(this)).GetTemporaryDocumentList(request);
            return response.Body.GetTemporaryDocumentListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTemporaryDocumentListResponse> EdpSoapServiceSoap.GetTemporaryDocumentListAsync(GetTemporaryDocumentListRequest request)
        {
            return base.Channel.GetTemporaryDocumentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTemporaryDocumentListResponse> GetTemporaryDocumentListAsync(string handle, string documentType, string documentStatus)
        {
            GetTemporaryDocumentListRequest request = new GetTemporaryDocumentListRequest();
            request.Body = new GetTemporaryDocumentListRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).GetTemporaryDocumentListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTemporaryDocumentResponse EdpSoapServiceSoap.GetTemporaryDocument(GetTemporaryDocumentRequest request)
        {
            return base.Channel.GetTemporaryDocument(request);
        }
        
        public string GetTemporaryDocument(string handle, string documentID)
        {
            GetTemporaryDocumentRequest request = new GetTemporaryDocumentRequest();
            request.Body = new GetTemporaryDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentID = documentID;
            GetTemporaryDocumentResponse response = ((EdpSoapServiceSoap)(this)).GetTemporaryDocument(request);
            return response.Body.GetTemporaryDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTemporaryDocumentResponse> EdpSoapServiceSoap.GetTemporaryDocumentAsync(GetTemporaryDocumentRequest request)
        {
            return base.Channel.GetTemporaryDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTemporaryDocumentResponse> GetTemporaryDocumentAsync(string handle, string documentID)
        {
            GetTemporaryDocumentRequest request = new GetTemporaryDocumentRequest();
            request.Body = new GetTemporaryDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).GetTemporaryDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadAttachmentResponse EdpSoapServiceSoap.DownloadAttachment(DownloadAttachmentRequest request)
        {
            return base.Channel.DownloadAttachment(request);
        }
        
        public string DownloadAttachment(string handle, string documentNumber, string attachmentID, out string mimeType, out byte[] fileData)
        {
            DownloadAttachmentRequest request = new DownloadAttachmentRequest();
            request.Body = new DownloadAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.attachmentID = attachmentID;
            DownloadAttachmentResponse response = ((EdpSoapServiceSoap)(this)).DownloadAttachment(request);
            mimeType = response.Body.mimeType;
            fileData = response.Body.fileData;
            return response.Body.DownloadAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadAttachmentResponse> EdpSoapServiceSoap.DownloadAttachmentAsync(DownloadAttachmentRequest request)
        {
            return base.Channel.DownloadAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DownloadAttachmentResponse> DownloadAttachmentAsync(string handle, string documentNumber, string attachmentID)
        {
            DownloadAttachmentRequest request = new DownloadAttachmentRequest();
            request.Body = new DownloadAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.attachmentID = attachmentID;
            return ((EdpSoapServiceSoap)(this)).DownloadAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadInternalAttachmentResponse EdpSoapServiceSoap.DownloadInternalAttachment(DownloadInternalAttachmentRequest request)
        {
            return base.Channel.DownloadInternalAttachment(request);
        }
        
        public string DownloadInternalAttachment(string handle, string documentNumber, string internalAttachmentId, out string mimeType, out byte[] fileData)
        {
            DownloadInternalAttachmentRequest request = new DownloadInternalAttachmentRequest();
            request.Body = new DownloadInternalAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.internalAttachmentId = internalAttachmentId;
            DownloadInternalAttachmentResponse response = ((EdpSoapServiceSoap)(this)).DownloadInternalAttachment(request);
            mimeType = response.Body.mimeType;
            fileData = response.Body.fileData;
            return response.Body.DownloadInternalAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadInternalAttachmentResponse> EdpSoapServiceSoap.DownloadInternalAttachmentAsync(DownloadInternalAttachmentRequest request)
        {
            return base.Channel.DownloadInternalAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DownloadInternalAttachmentResponse> DownloadInternalAttachmentAsync(string handle, string documentNumber, string internalAttachmentId)
        {
            DownloadInternalAttachmentRequest request = new DownloadInternalAttachmentRequest();
            request.Body = new DownloadInternalAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.internalAttachmentId = internalAttachmentId;
            return ((EdpSoapServiceSoap)(this)).DownloadInternalAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveDocumentWithAttachmentResponse EdpSoapServiceSoap.SaveDocumentWithAttachment(SaveDocumentWithAttachmentRequest request)
        {
            return base.Channel.SaveDocumentWithAttachment(request);
        }
        
        public string SaveDocumentWithAttachment(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            SaveDocumentWithAttachmentRequest request = new SaveDocumentWithAttachmentRequest();
            request.Body = new SaveDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            SaveDocumentWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).SaveDocumentWithAttachment(request);
            return response.Body.SaveDocumentWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveDocumentWithAttachmentResponse> EdpSoapServiceSoap.SaveDocumentWithAttachmentAsync(SaveDocumentWithAttachmentRequest request)
        {
            return base.Channel.SaveDocumentWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveDocumentWithAttachmentResponse> SaveDocumentWithAttachmentAsync(string handle, string docXml, byte[] attachment, string attachmentFileName, string attachmentMimeType)
        {
            SaveDocumentWithAttachmentRequest request = new SaveDocumentWithAttachmentRequest();
            request.Body = new SaveDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            return ((EdpSoapServiceSoap)(this)).SaveDocumentWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveDocumentResponse EdpSoapServiceSoap.SaveDocument(SaveDocumentRequest request)
        {
            return base.Channel.SaveDocument(request);
        }
        
        public string SaveDocument(string handle, string docXml)
        {
            SaveDocumentRequest request = new SaveDocumentRequest();
            request.Body = new SaveDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            SaveDocumentResponse response = ((EdpSoapServiceSoap)(this)).SaveDocument(request);
            return response.Body.SaveDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveDocumentResponse> EdpSoapServiceSoap.SaveDocumentAsync(SaveDocumentRequest request)
        {
            return base.Channel.SaveDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveDocumentResponse> SaveDocumentAsync(string handle, string docXml)
        {
            SaveDocumentRequest request = new SaveDocumentRequest();
            request.Body = new SaveDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.docXml = docXml;
            return ((EdpSoapServiceSoap)(this)).SaveDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTemporaryDocumentResponse EdpSoapServiceSoap.DeleteTemporaryDocument(DeleteTemporaryDocumentRequest request)
        {
            return base.Channel.DeleteTemporaryDocument(request);
        }
        
        public void DeleteTemporaryDocument(string handle, string documentID)
        {
            DeleteTemporaryDocumentRequest request = new DeleteTemporaryDocumentRequest();
            request.Body = new DeleteTemporaryDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentID = documentID;
            ((EdpSoapServiceSoap)(this)).DeleteTemporaryDocument(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteTemporaryDocumentResponse> EdpSoapServiceSoap.DeleteTemporaryDocumentAsync(DeleteTemporaryDocumentRequest request)
        {
            return base.Channel.DeleteTemporaryDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteTemporaryDocumentResponse> DeleteTemporaryDocumentAsync(string handle, string documentID)
        {
            DeleteTemporaryDocumentRequest request = new DeleteTemporaryDocumentRequest();
            request.Body = new DeleteTemporaryDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.documentID = documentID;
            return ((EdpSoapServiceSoap)(this)).DeleteTemporaryDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareDocumentResponse EdpSoapServiceSoap.PrepareDocument(PrepareDocumentRequest request)
        {
            return base.Channel.PrepareDocument(request);
        }
        
        public string PrepareDocument(string handle, string signedDocXml, bool ignoreNonCriticalErrors)
        {
            PrepareDocumentRequest request = new PrepareDocumentRequest();
            request.Body = new PrepareDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            PrepareDocumentResponse response = ((EdpSoapServiceSoap)(this)).PrepareDocument(request);
            return response.Body.PrepareDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PrepareDocumentResponse> EdpSoapServiceSoap.PrepareDocumentAsync(PrepareDocumentRequest request)
        {
            return base.Channel.PrepareDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<PrepareDocumentResponse> PrepareDocumentAsync(string handle, string signedDocXml, bool ignoreNonCriticalErrors)
        {
            PrepareDocumentRequest request = new PrepareDocumentRequest();
            request.Body = new PrepareDocumentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            return ((EdpSoapServiceSoap)(this)).PrepareDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareDocumentWithAttachmentResponse EdpSoapServiceSoap.PrepareDocumentWithAttachment(PrepareDocumentWithAttachmentRequest request)
        {
            return base.Channel.PrepareDocumentWithAttachment(request);
        }
        
        public string PrepareDocumentWithAttachment(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors)
        {
            PrepareDocumentWithAttachmentRequest request = new PrepareDocumentWithAttachmentRequest();
            request.Body = new PrepareDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            PrepareDocumentWithAttachmentResponse response = ((EdpSoapServiceSoap)(this)).PrepareDocumentWithAttachment(request);
            return response.Body.PrepareDocumentWithAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PrepareDocumentWithAttachmentResponse> EdpSoapServiceSoap.PrepareDocumentWithAttachmentAsync(PrepareDocumentWithAttachmentRequest request)
        {
            return base.Channel.PrepareDocumentWithAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<PrepareDocumentWithAttachmentResponse> PrepareDocumentWithAttachmentAsync(string handle, string signedDocXml, byte[] attachment, string attachmentFileName, string attachmentMimeType, bool ignoreNonCriticalErrors)
        {
            PrepareDocumentWithAttachmentRequest request = new PrepareDocumentWithAttachmentRequest();
            request.Body = new PrepareDocumentWithAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.signedDocXml = signedDocXml;
            request.Body.attachment = attachment;
            request.Body.attachmentFileName = attachmentFileName;
            request.Body.attachmentMimeType = attachmentMimeType;
            request.Body.ignoreNonCriticalErrors = ignoreNonCriticalErrors;
            return ((EdpSoapServiceSoap)(this)).PrepareDocumentWithAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadInternalAttachmentResponse EdpSoapServiceSoap.UploadInternalAttachment(UploadInternalAttachmentRequest request)
        {
            return base.Channel.UploadInternalAttachment(request);
        }
        
        public int UploadInternalAttachment(string handle, byte[] internalAttachmentData, string mimeType, string fileName, out string fileHash)
        {
            UploadInternalAttachmentRequest request = new UploadInternalAttachmentRequest();
            request.Body = new UploadInternalAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.internalAttachmentData = internalAttachmentData;
            request.Body.mimeType = mimeType;
            request.Body.fileName = fileName;
            UploadInternalAttachmentResponse response = ((EdpSoapServiceSoap)(this)).UploadInternalAttachment(request);
            fileHash = response.Body.fileHash;
            return response.Body.UploadInternalAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadInternalAttachmentResponse> EdpSoapServiceSoap.UploadInternalAttachmentAsync(UploadInternalAttachmentRequest request)
        {
            return base.Channel.UploadInternalAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadInternalAttachmentResponse> UploadInternalAttachmentAsync(string handle, byte[] internalAttachmentData, string mimeType, string fileName)
        {
            UploadInternalAttachmentRequest request = new UploadInternalAttachmentRequest();
            request.Body = new UploadInternalAttachmentRequestBody();
            request.Body.handle = handle;
            request.Body.internalAttachmentData = internalAttachmentData;
            request.Body.mimeType = mimeType;
            request.Body.fileName = fileName;
            return ((EdpSoapServiceSoap)(this)).UploadInternalAttachmentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGroupOfServicesForG2GResponse EdpSoapServiceSoap.GetGroupOfServicesForG2G(GetGroupOfServicesForG2GRequest request)
        {
            return base.Channel.GetGroupOfServicesForG2G(request);
        }
        
        public string GetGroupOfServicesForG2G(string handle, string language, string typeOfRequest)
        {
            GetGroupOfServicesForG2GRequest request = new GetGroupOfServicesForG2GRequest();
            request.Body = new GetGroupOfServicesForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            GetGroupOfServicesForG2GResponse response = ((EdpSoapServiceSoap)(this)).GetGroupOfServicesForG2G(request);
            return response.Body.GetGroupOfServicesForG2GResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetGroupOfServicesForG2GResponse> EdpSoapServiceSoap.GetGroupOfServicesForG2GAsync(GetGroupOfServicesForG2GRequest request)
        {
            return base.Channel.GetGroupOfServicesForG2GAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetGroupOfServicesForG2GResponse> GetGroupOfServicesForG2GAsync(string handle, string language, string typeOfRequest)
        {
            GetGroupOfServicesForG2GRequest request = new GetGroupOfServicesForG2GRequest();
            request.Body = new GetGroupOfServicesForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            return ((EdpSoapServiceSoap)(this)).GetGroupOfServicesForG2GAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetListOfServicesForG2GResponse EdpSoapServiceSoap.GetListOfServicesForG2G(GetListOfServicesForG2GRequest request)
        {
            return base.Channel.GetListOfServicesForG2G(request);
        }
        
        public string GetListOfServicesForG2G(string handle, string language, string typeOfRequest, string groupId)
        {
            GetListOfServicesForG2GRequest request = new GetListOfServicesForG2GRequest();
            request.Body = new GetListOfServicesForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            request.Body.groupId = groupId;
            GetListOfServicesForG2GResponse response = ((EdpSoapServiceSoap)(this)).GetListOfServicesForG2G(request);
            return response.Body.GetListOfServicesForG2GResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetListOfServicesForG2GResponse> EdpSoapServiceSoap.GetListOfServicesForG2GAsync(GetListOfServicesForG2GRequest request)
        {
            return base.Channel.GetListOfServicesForG2GAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetListOfServicesForG2GResponse> GetListOfServicesForG2GAsync(string handle, string language, string typeOfRequest, string groupId)
        {
            GetListOfServicesForG2GRequest request = new GetListOfServicesForG2GRequest();
            request.Body = new GetListOfServicesForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            request.Body.groupId = groupId;
            return ((EdpSoapServiceSoap)(this)).GetListOfServicesForG2GAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServiceForG2GResponse EdpSoapServiceSoap.GetServiceForG2G(GetServiceForG2GRequest request)
        {
            return base.Channel.GetServiceForG2G(request);
        }
        
        public string GetServiceForG2G(string handle, string language, string typeOfRequest, string groupId, string serviceId)
        {
            GetServiceForG2GRequest request = new GetServiceForG2GRequest();
            request.Body = new GetServiceForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            request.Body.groupId = groupId;
            request.Body.serviceId = serviceId;
            GetServiceForG2GResponse response = ((EdpSoapServiceSoap)(this)).GetServiceForG2G(request);
            return response.Body.GetServiceForG2GResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServiceForG2GResponse> EdpSoapServiceSoap.GetServiceForG2GAsync(GetServiceForG2GRequest request)
        {
            return base.Channel.GetServiceForG2GAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServiceForG2GResponse> GetServiceForG2GAsync(string handle, string language, string typeOfRequest, string groupId, string serviceId)
        {
            GetServiceForG2GRequest request = new GetServiceForG2GRequest();
            request.Body = new GetServiceForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.language = language;
            request.Body.typeOfRequest = typeOfRequest;
            request.Body.groupId = groupId;
            request.Body.serviceId = serviceId;
            return ((EdpSoapServiceSoap)(this)).GetServiceForG2GAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentDisplayTransformForG2GResponse EdpSoapServiceSoap.GetDocumentDisplayTransformForG2G(GetDocumentDisplayTransformForG2GRequest request)
        {
            return base.Channel.GetDocumentDisplayTransformForG2G(request);
        }
        
        public string GetDocumentDisplayTransformForG2G(string handle, string documentType, int version, string xsltName, out string displayTransformHashSHA1)
        {
            GetDocumentDisplayTransformForG2GRequest request = new GetDocumentDisplayTransformForG2GRequest();
            request.Body = new GetDocumentDisplayTransformForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            request.Body.xsltName = xsltName;
            GetDocumentDisplayTransformForG2GResponse response = ((EdpSoapServiceSoap)(this)).GetDocumentDisplayTransformForG2G(request);
            displayTransformHashSHA1 = response.Body.displayTransformHashSHA1;
            return response.Body.displayTransformURL;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentDisplayTransformForG2GResponse> EdpSoapServiceSoap.GetDocumentDisplayTransformForG2GAsync(GetDocumentDisplayTransformForG2GRequest request)
        {
            return base.Channel.GetDocumentDisplayTransformForG2GAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentDisplayTransformForG2GResponse> GetDocumentDisplayTransformForG2GAsync(string handle, string documentType, int version, string xsltName)
        {
            GetDocumentDisplayTransformForG2GRequest request = new GetDocumentDisplayTransformForG2GRequest();
            request.Body = new GetDocumentDisplayTransformForG2GRequestBody();
            request.Body.handle = handle;
            request.Body.documentType = documentType;
            request.Body.version = version;
            request.Body.xsltName = xsltName;
            return ((EdpSoapServiceSoap)(this)).GetDocumentDisplayTransformForG2GAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertDocumentG2PResponse EdpSoapServiceSoap.InsertDocumentG2P(InsertDocumentG2PRequest request)
        {
            return base.Channel.InsertDocumentG2P(request);
        }
        
        public string InsertDocumentG2P(string document)
        {
            InsertDocumentG2PRequest request = new InsertDocumentG2PRequest();
            request.Body = new InsertDocumentG2PRequestBody();
            request.Body.document = document;
            InsertDocumentG2PResponse response = ((EdpSoapServiceSoap)(this)).InsertDocumentG2P(request);
            return response.Body.InsertDocumentG2PResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InsertDocumentG2PResponse> EdpSoapServiceSoap.InsertDocumentG2PAsync(InsertDocumentG2PRequest request)
        {
            return base.Channel.InsertDocumentG2PAsync(request);
        }
        
        public System.Threading.Tasks.Task<InsertDocumentG2PResponse> InsertDocumentG2PAsync(string document)
        {
            InsertDocumentG2PRequest request = new InsertDocumentG2PRequest();
            request.Body = new InsertDocumentG2PRequestBody();
            request.Body.document = document;
            return ((EdpSoapServiceSoap)(this)).InsertDocumentG2PAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertDocumentG2PExResponse EdpSoapServiceSoap.InsertDocumentG2PEx(InsertDocumentG2PExRequest request)
        {
            return base.Channel.InsertDocumentG2PEx(request);
        }
        
        public string InsertDocumentG2PEx(string documentType, string documentId, string correlationId, string document)
        {
            InsertDocumentG2PExRequest request = new InsertDocumentG2PExRequest();
            request.Body = new InsertDocumentG2PExRequestBody();
            request.Body.documentType = documentType;
            request.Body.documentId = documentId;
            request.Body.correlationId = correlationId;
            request.Body.document = document;
            InsertDocumentG2PExResponse response = ((EdpSoapServiceSoap)(this)).InsertDocumentG2PEx(request);
            return response.Body.InsertDocumentG2PExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InsertDocumentG2PExResponse> EdpSoapServiceSoap.InsertDocumentG2PExAsync(InsertDocumentG2PExRequest request)
        {
            return base.Channel.InsertDocumentG2PExAsync(request);
        }
        
        public System.Threading.Tasks.Task<InsertDocumentG2PExResponse> InsertDocumentG2PExAsync(string documentType, string documentId, string correlationId, string document)
        {
            InsertDocumentG2PExRequest request = new InsertDocumentG2PExRequest();
            request.Body = new InsertDocumentG2PExRequestBody();
            request.Body.documentType = documentType;
            request.Body.documentId = documentId;
            request.Body.correlationId = correlationId;
            request.Body.document = document;
            return ((EdpSoapServiceSoap)(this)).InsertDocumentG2PExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServiceG2PResponse EdpSoapServiceSoap.GetServiceG2P(GetServiceG2PRequest request)
        {
            return base.Channel.GetServiceG2P(request);
        }
        
        public string GetServiceG2P(string document)
        {
            GetServiceG2PRequest request = new GetServiceG2PRequest();
            request.Body = new GetServiceG2PRequestBody();
            request.Body.document = document;
            GetServiceG2PResponse response = ((EdpSoapServiceSoap)(this)).GetServiceG2P(request);
            return response.Body.GetServiceG2PResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServiceG2PResponse> EdpSoapServiceSoap.GetServiceG2PAsync(GetServiceG2PRequest request)
        {
            return base.Channel.GetServiceG2PAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServiceG2PResponse> GetServiceG2PAsync(string document)
        {
            GetServiceG2PRequest request = new GetServiceG2PRequest();
            request.Body = new GetServiceG2PRequestBody();
            request.Body.document = document;
            return ((EdpSoapServiceSoap)(this)).GetServiceG2PAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadSelfProhibitionsResponse EdpSoapServiceSoap.DownloadSelfProhibitions(DownloadSelfProhibitionsRequest request)
        {
            return base.Channel.DownloadSelfProhibitions(request);
        }
        
        public byte[] DownloadSelfProhibitions(string handle, System.DateTime packageDate, int packageType)
        {
            DownloadSelfProhibitionsRequest request = new DownloadSelfProhibitionsRequest();
            request.Body = new DownloadSelfProhibitionsRequestBody();
            request.Body.handle = handle;
            request.Body.packageDate = packageDate;
            request.Body.packageType = packageType;
            DownloadSelfProhibitionsResponse response = ((EdpSoapServiceSoap)(this)).DownloadSelfProhibitions(request);
            return response.Body.fileData;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadSelfProhibitionsResponse> EdpSoapServiceSoap.DownloadSelfProhibitionsAsync(DownloadSelfProhibitionsRequest request)
        {
            return base.Channel.DownloadSelfProhibitionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<DownloadSelfProhibitionsResponse> DownloadSelfProhibitionsAsync(string handle, System.DateTime packageDate, int packageType)
        {
            DownloadSelfProhibitionsRequest request = new DownloadSelfProhibitionsRequest();
            request.Body = new DownloadSelfProhibitionsRequestBody();
            request.Body.handle = handle;
            request.Body.packageDate = packageDate;
            request.Body.packageType = packageType;
            return ((EdpSoapServiceSoap)(this)).DownloadSelfProhibitionsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadEVrocanjePackageResponse EdpSoapServiceSoap.UploadEVrocanjePackage(UploadEVrocanjePackageRequest request)
        {
            return base.Channel.UploadEVrocanjePackage(request);
        }
        
        public void UploadEVrocanjePackage(string handle, byte[] fileData)
        {
            UploadEVrocanjePackageRequest request = new UploadEVrocanjePackageRequest();
            request.Body = new UploadEVrocanjePackageRequestBody();
            request.Body.handle = handle;
            request.Body.fileData = fileData;
            ((EdpSoapServiceSoap)(this)).UploadEVrocanjePackage(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadEVrocanjePackageResponse> EdpSoapServiceSoap.UploadEVrocanjePackageAsync(UploadEVrocanjePackageRequest request)
        {
            return base.Channel.UploadEVrocanjePackageAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadEVrocanjePackageResponse> UploadEVrocanjePackageAsync(string handle, byte[] fileData)
        {
            UploadEVrocanjePackageRequest request = new UploadEVrocanjePackageRequest();
            request.Body = new UploadEVrocanjePackageRequestBody();
            request.Body.handle = handle;
            request.Body.fileData = fileData;
            return ((EdpSoapServiceSoap)(this)).UploadEVrocanjePackageAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestChangeDocumentStatusResponse EdpSoapServiceSoap.TestChangeDocumentStatus(TestChangeDocumentStatusRequest request)
        {
            return base.Channel.TestChangeDocumentStatus(request);
        }
        
        public void TestChangeDocumentStatus(string handle, string documentNumber, string documentStatus)
        {
            TestChangeDocumentStatusRequest request = new TestChangeDocumentStatusRequest();
            request.Body = new TestChangeDocumentStatusRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.documentStatus = documentStatus;
            ((EdpSoapServiceSoap)(this)).TestChangeDocumentStatus(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TestChangeDocumentStatusResponse> EdpSoapServiceSoap.TestChangeDocumentStatusAsync(TestChangeDocumentStatusRequest request)
        {
            return base.Channel.TestChangeDocumentStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<TestChangeDocumentStatusResponse> TestChangeDocumentStatusAsync(string handle, string documentNumber, string documentStatus)
        {
            TestChangeDocumentStatusRequest request = new TestChangeDocumentStatusRequest();
            request.Body = new TestChangeDocumentStatusRequestBody();
            request.Body.handle = handle;
            request.Body.documentNumber = documentNumber;
            request.Body.documentStatus = documentStatus;
            return ((EdpSoapServiceSoap)(this)).TestChangeDocumentStatusAsync(request);
        }
    }
}
