/*
 * Exposes a payment-gateway REST API to COM callers through one HttpIOClient built from the
 * config. Authenticate exchanges the ECR identifier and secret for a bearer token, and the payment
 * and terminal calls attach that token to every request. Each request method clears _lastError,
 * builds the URL from a constant path (with an escaped identifier where the path has a
 * placeholder), and sends the request. On a null, unsuccessful or exception response, it fills
 * _lastError through setLastErrorFromHttp and returns false or null. Calls must go config
 * constructor or Initialize, then Authenticate, then the rest, since the client, config and token
 * are read without checks; payment replies become COM status objects through
 * setPaymentStatusFromResponse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using si.renvilio.net.utils.json;
using si.renvilio.net.utils.http;

using si.renvilio.net.utils.ellypos.ellymodels;


namespace si.renvilio.net.utils.ellypos
{
    /// <summary>
    /// 
    /// Upravljavec za Elly POS protokol na podlagi Rest storitev
    /// 
    /// </summary>
    [ComVisible(true), Guid("24D40602-83AF-4D1C-9196-8C8D523928D1"), ClassInterface(ClassInterfaceType.None)]
    public class EllyService : _EllyService
    {
        /// <summary>
        /// Shared by every request; it is created and opened by the config constructor or by
        /// Initialize and stays null after the default constructor, so one of those must run before
        /// any request.
        /// </summary>
        private HttpIOClient _httpIo;
        /// <summary>
        /// Source of baseUrl, timeoutSeconds, ecrIdentifier and ecrSecret; Initialize replaces it
        /// wholesale.
        /// </summary>
        private _EllyConfigModel _config;
        /// <summary>
        /// Null after a successful request. Set to a new object on every failed request.
        /// </summary>
        private _EllyErrorModel _lastError;

        /// <summary>
        /// Bearer token from the last Authenticate whose reply had a body; the payment and terminal
        /// calls copy its scheme and token onto each request.
        /// </summary>
        private HttpIOToken _httpToken;

        // url endpointi

        private const string authenticateTerminalUrl = "/payment-gateway/auth/rest/terminal/{terminalId}/authenticate";
        /// <summary>
        /// Paths with a {…} placeholder get an escaped identifier put in with string.Replace before
        /// use.
        /// </summary>
        private const string authenticateEcrUrl = "/payment-gateway/auth/rest/ecr/{ecrId}/authenticate";

        /// <summary>
        /// Payment creation posts to the bare collection path; the info, resend, cancel and void
        /// paths key on a transaction id in the path.
        /// </summary>
        private const string paymentStartUrl = "/payment-gateway/ecr/rest/payment";
        private const string paymentInfoUrl = "/payment-gateway/ecr/rest/payment/{ecrTransactionId}";
        private const string paymentResendUrl = "/payment-gateway/ecr/rest/payment/{ecrTransactionId}/resend-notification";
        private const string paymentCancelUrl = "/payment-gateway/ecr/rest/payment/{ecrTransactionId}/cancel";
        private const string paymentVoidUrl = "/payment-gateway/ecr/rest/payment/{ecrTransactionId}/void";

        /// <summary>
        /// Terminal listing takes no identifier.
        /// </summary>
        private const string terminalListUrl = "/payment-gateway/ecr/rest/terminals";

        /// <summary>
        /// Iso-2 koda za jezik prijave
        /// 
        /// </summary>
        public string languageIso2 { get; set; } = "en";

        /// <summary>
        /// Privzet konstruktor
        /// 
        /// </summary>
        public EllyService() { }

        /// <summary>
        /// Konstruktor z inicializacijo
        /// 
        /// </summary>
        /// <param name="config">
        /// 
        /// Konfiguracija za povezavo z storitvijo
        /// 
        /// </param>
        public EllyService(_EllyConfigModel config)
        {
            // Kept for later calls; Authenticate reads ecrIdentifier and ecrSecret from it.
            _config = config;

            // timeoutSeconds becomes a TimeSpan, so a value of 30 gives the client a 30-second
            // timeout.
            var options = new HttpIOClientOptions()
            {
                baseUrl = _config.baseUrl,
                timeout = TimeSpan.FromSeconds(_config.timeoutSeconds),
            };


            _httpIo = new HttpIOClient(options);
            // Opened once here and reused by every call until Initialize replaces it.
            _httpIo.Open();
        }

        /// <summary>
        /// 
        /// Inicializacija povezave s Elly POS storitvijo
        /// 
        /// </summary>
        /// <param name="config">
        /// 
        /// Konfiguracija povezave
        /// 
        /// </param>
        /// <returns>
        /// 
        /// true: uspesna inicializacija
        /// false: neuspesna inicializacija
        /// 
        /// </returns>
        public bool Initialize(EllyConfigModel config)
        {
            // Re-initializing closes the previous client but keeps any earlier token in
            // _httpToken.
            _config = config;

            // Options come from the new config before the old client is closed, so a null config
            // throws here while the previous client is still open.
            var options = new HttpIOClientOptions()
            {
                baseUrl = _config.baseUrl,
                timeout = TimeSpan.FromSeconds(_config.timeoutSeconds),
            };

            // The null-conditional close covers the first Initialize after the default
            // constructor, when no client exists yet.
            _httpIo?.Close();

            _httpIo = new HttpIOClient(options);
            _httpIo.Open();

            // Every path that reaches here returns true; this method has no false branch.
            return true;
        }



        /// <summary>
        /// 
        /// Dostop do zadnje napake
        /// 
        /// </summary>
        public _EllyErrorModel lastError
        {
            get
            {
                // Stays the same object until the next request method clears or replaces it, so it
                // must be read right after the failing call.
                return _lastError;
            }
        }



        /// <summary>
        /// 
        /// Generiraj identifikator
        /// 
        /// </summary>
        /// <returns>
        /// 
        /// Unikaten identifikator
        /// 
        /// </returns>
        public string GenerateIdentifier()
        {
            // A new GUID in its default string form is 36 characters, 32 hex digits plus 4
            // hyphens, the length noted on ecrTransactionId in the request model.
            return Guid.NewGuid().ToString();
        }



        /// <summary>
        /// 
        /// Avtentikacija ECR naprave
        /// 
        /// </summary>
        /// <returns>
        /// 
        /// true: uspesna avtentikacija
        /// false: napaka avtentikacije
        /// 
        /// </returns>
        public bool Authenticate()
        {
            // Cleared first so an error from an earlier call does not survive a successful one.
            _lastError = null;

            // EscapeDataString percent-encodes reserved characters, so an identifier such as a/b
            // becomes a%2Fb and stays one path segment; a null ecrIdentifier throws here instead.
            var url = authenticateEcrUrl.Replace("{ecrId}", Uri.EscapeDataString(_config.ecrIdentifier));

            // Only the secret goes in the body; the identifier travels in the path.
            var requestObject = new EllyAuthRequestModel()
            {
                secret = _config.ecrSecret
            };

            string requestJson = JsonService.SerializeObject(requestObject);


            // The same three read flags are set on every request in this class, and the code after
            // each call reads response.contentEntity as the typed body.
            var request = new HttpIORequest()
            {
                url = url,
                
                body = requestJson,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };


            // No token is attached here, as this call is the one that obtains it.
            var response = _httpIo.HttpPostJson<EllyAuthResponseModel>(request);

            // The null test comes first so the other two checks never touch a missing response;
            // any one of the three counts as failure.
            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return false;
            }


            // A successful reply with no body leaves _httpToken as it was, yet the method still
            // returns true; expiresOn is converted to local time for expiresDate.
            if (response.success && response.contentEntity != null)
            {
                // prenesi dobljen token v nadaljnje zahteve

                _httpToken = new HttpIOToken()
                {
                    scheme = "Bearer",
                    token = response.contentEntity.jwt,
                    expiresDate = response.contentEntity.expiresOn.LocalDateTime
                };
            }


            return true;
        }



        /// <summary>
        /// 
        /// Zacni placilo
        /// 
        /// </summary>
        /// <returns>
        /// 
        /// Status placila v caso uspesne komunikacije
        /// null: Napaka skomunikaciji
        /// 
        /// </returns>
        public EllyPaymentStatusModel PaymentStart(EllyPaymentInfoModel info)
        {
            // Reset so that a null result with no error means success without a body.
            this._lastError = null;

            string url = paymentStartUrl;

            // Both ids come from the caller, and GenerateIdentifier can supply paymentIdentifier.
            // mustAcceptBy is local now plus timeoutSeconds, so 60 gives a deadline one minute
            // after the call. items is set to an empty list, not left null.
            var requestObject = new EllyPaymentRequestModel()
            {
                ecrTransactionId = info.paymentIdentifier,
                terminalId = info.terminalIdentifier,

                referenceNo = info.referenceNumber,

                currency = info.currencyCode,

                amount = info.amount,

                mustAcceptBy = DateTime.Now.AddSeconds(info.timeoutSeconds),

                items = new List<EllyItemModel>()
            };

            // The body is a plain JSON string built before the request object.
            string requestJson = JsonService.SerializeObject(requestObject);

            var request = new HttpIORequest()
            {
                url = url,

                body = requestJson,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            // Read straight from _httpToken, so calling this before a successful Authenticate
            // throws a NullReferenceException.
            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;

            // languageIso2, default en, is sent as Accept-Language; only the start, cancel and
            // void calls send it.
            request.headers = new Dictionary<string, List<string>>()
            {
                { "Accept-Language", new List<string>() { this.languageIso2 } }
            };
            

            var response = _httpIo.HttpPostJson<EllyPaymentResponseModel>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return null;
            }

            // A successful reply with no body gives null from the helper while _lastError stays
            // null, which is how a caller tells it apart from a failure.
            return setPaymentStatusFromResponse(response.contentEntity);
        }



        /// <summary>
        /// 
        /// Pridobi informacije o placilu
        /// 
        /// </summary>
        /// <param name="paymentIdentifier">
        /// 
        /// Identifikator id za transakcijo
        /// 
        /// </param>
        /// <returns>
        /// 
        /// Status o placilu
        /// null: napaka komunikacije
        /// 
        /// </returns>
        public EllyPaymentStatusModel PaymentInfo(string paymentIdentifier)
        {
            this._lastError = null;

            // The id is escaped into the path, so a null paymentIdentifier throws before any
            // request is sent.
            string url = paymentInfoUrl.Replace("{ecrTransactionId}", Uri.EscapeDataString(paymentIdentifier));

            var request = new HttpIORequest()
            {
                url = url,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;

            // Empty header set: this lookup sends no Accept-Language.
            request.headers = new Dictionary<string, List<string>>();


            // Fetched with GET; the reply is mapped the same way as in PaymentStart.
            var response = _httpIo.HttpGet<EllyPaymentResponseModel>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return null;
            }


            return setPaymentStatusFromResponse(response.contentEntity);
        }



        /// <summary>
        /// 
        /// Ponovi posiljanje payment callback
        /// 
        /// </summary>
        /// <param name="paymentIdentifier">
        /// 
        /// Identifikator id placila
        /// 
        /// </param>
        /// <returns>
        /// 
        /// true: uspesno
        /// false: neuspesno
        /// 
        /// </returns>
        public bool PaymentResend(string paymentIdentifier)
        {
            this._lastError = null;

            // Same escaping as PaymentInfo; a null id throws here.
            string url = paymentResendUrl.Replace("{ecrTransactionId}", Uri.EscapeDataString(paymentIdentifier));

            var request = new HttpIORequest()
            {
                url = url,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;

            request.headers = new Dictionary<string, List<string>>();


            // Sent as a GET; only the success flag is used and the reply body is not read.
            var response = _httpIo.HttpGet<EllyPaymentResponseModel>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return false;
            }


            // Always true here, since every failing case returned above.
            return response.success;
        }



        /// <summary>
        /// 
        /// Odpoved placila
        /// 
        /// </summary>
        /// <param name="paymentIdentifier">
        /// 
        /// Identifikator plačila
        /// 
        /// </param>
        /// <returns>
        /// 
        /// true: uspesno
        /// false: neuspesno
        /// 
        /// </returns>
        public bool PaymentCancel(string paymentIdentifier)
        {
            this._lastError = null;

            // Posted with no body; the id in the path selects the payment.
            string url = paymentCancelUrl.Replace("{ecrTransactionId}", Uri.EscapeDataString(paymentIdentifier));

            var request = new HttpIORequest()
            {
                url = url,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;

            request.headers = new Dictionary<string, List<string>>()
            {
                { "Accept-Language", new List<string>() { this.languageIso2 } }
            };


            var response = _httpIo.HttpPostJson<EllyPaymentResponseModel>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return false;
            }


            // Always true here, since every failing case returned above.
            return response.success;
        }



        /// <summary>
        /// 
        /// Zacni postopek stornacije
        /// 
        /// </summary>
        /// <param name="info">
        /// 
        /// nov id za storno, id prvotnega plačila in budilka za stornacijo v sekundah
        /// 
        /// </param>
        /// <returns>
        /// 
        /// true: uspesna stornacija
        /// false: neuspesna stornacija
        /// 
        /// </returns>
        public bool PaymentVoid(EllyPaymentVoidModel info)
        {
            this._lastError = null;

            // The path carries the new identifier while the body carries
            // paymentIdentifierOriginal, the payment being voided.
            var url = paymentVoidUrl.Replace("{ecrTransactionId}", Uri.EscapeDataString(info.paymentIdentifier));

            // slipFormat stays null; mustAcceptBy is local now plus timeoutSeconds, so 30 gives a
            // half-minute window.
            var requestObject = new EllyVoidRequestModel()
            {
                ecrTransactionId = info.paymentIdentifierOriginal,

                mustAcceptBy = DateTime.Now.AddSeconds(info.timeoutSeconds),
            };

            string requestJson = JsonService.SerializeObject(requestObject);

            var request = new HttpIORequest()
            {
                url = url,

                body = requestJson,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;

            request.headers = new Dictionary<string, List<string>>()
            {
                { "Accept-Language", new List<string>() { this.languageIso2 } }
            };


            var response = _httpIo.HttpPostJson<EllyPaymentResponseModel>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return false;
            }


            return response.success;
        }

        


        /// <summary>
        /// 
        /// Seznam terminalov na voljo
        /// 
        /// </summary>
        /// <returns>
        /// 
        /// Enumerator po seznamu terminalov v caso uspeha
        /// null: neuspesna komunikacija
        /// 
        /// </returns>
        public IEnumerable<ellypos.EllyTerminalModel> TerminalList()
        {
            this._lastError = null;

            var request = new HttpIORequest()
            {
                url = terminalListUrl,

                readAsString = true,
                readAsByteArray = false,
                jsonDeserialize = true,
            };

            // Needs a token from Authenticate like the payment calls; no Accept-Language header is
            // set here.
            request.authScheme = _httpToken.scheme;
            request.authToken = _httpToken.token;


            // The body is deserialized straight into terminal models, with no mapping step as for
            // payments.
            var response = _httpIo.HttpGet<IEnumerable<EllyTerminalModel>>(request);

            if (response == null || !response.success || response.isException)
            {
                setLastErrorFromHttp(response);

                return null;
            }

            
            return response.contentEntity;
        }









        // private 

        private void setLastErrorFromHttp(HttpIOResponse response)
        {
            this._lastError = new EllyErrorModel();

            // Three cases, in order: no response, an exception, or an HTTP reply that was not a
            // success.
            if (response == null)
            {
                // Code 0 marks failures that have no HTTP status, in both the null and the
                // exception case.
                this._lastError.errorCode = 0;
                this._lastError.errorDescription = "NULL RESPONSE";

                this._lastError.isError = true;
            }
            else if (response.isException)
            {
                this._lastError.errorCode = 0;
                // The exception's message, not a status line, describes the error here.
                this._lastError.errorDescription = response.exception.Message;

                this._lastError.isError = true;
            }
            else
            {
                // The HTTP status as an integer, so 401 Unauthorized gives errorCode 401, with the
                // status line as the description.
                this._lastError.errorCode = (int)response.statusCode;
                this._lastError.errorDescription = response.statusLine;

                this._lastError.isError = true;

                // The raw reply body is kept only in this case, since the other two have none.
                this._lastError.errorHttpContent = response.contentString;
            }
        }

        /// <summary>
        /// Returns null for a null response body. Null text fields become "" so that COM callers always
        /// get strings.
        /// </summary>
        private EllyPaymentStatusModel setPaymentStatusFromResponse(EllyPaymentResponseModel response)
        {
            if (response == null)
                return null;
            // Ids, currency, amount and status are copied as they are and may stay null; only
            // failureReason, paymentProvider, cardBrand and the slip texts are swapped to "".
            var status = new EllyPaymentStatusModel()
            {
                paymentIdentifier = response.ecrTransactionId,
                terminalIdentifier = response.terminalId,
                referenceNumber = response.referenceNo,
                transactionIdentifier = response.transactionId,

                currencyCode = response.currency,
                amount = response.amount,

                status = response.status,

                failureReason = response.failureReason == null ? "" : response.failureReason,

                paymentProvider = response.paymentProvider == null ? "" : response.paymentProvider,
                cardBrand = response.cardBrand == null ? "" : response.cardBrand,
            };
            
            
            // Written as year-month-day with 24-hour hours, minutes and seconds.
            if (response.mustAcceptBy != null)
                status.mustAcceptBy = response.mustAcceptBy.ToString("yyyy-MM-dd HH:mm:ss");


            // original and copy are checked separately, so one can be filled while the other's
            // text fields are left unset.
            if (response.slip != null && response.slip.original != null)
            {
                status.slipOriginalTextNarrow = response.slip.original.textDataNarrow == null ? "" : response.slip.original.textDataNarrow;
                status.slipOriginalTextWide = response.slip.original.textDataWide == null ? "" : response.slip.original.textDataWide;
            }

            if (response.slip != null && response.slip.copy != null)
            {
                status.slipCopyTextNarrow = response.slip.copy.textDataNarrow == null ? "" : response.slip.copy.textDataNarrow;
                status.slipCopyTextWide = response.slip.copy.textDataWide == null ? "" : response.slip.copy.textDataWide;
            }

            return status;
        } 
    }
}
