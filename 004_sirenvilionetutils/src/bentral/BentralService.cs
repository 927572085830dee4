/*
 * Wraps a REST API reached at urlBase, sending apiKey in an X-API-KEY header, and exposes it to
 * COM callers through the _BentralService interface. Each public method builds its own
 * HttpIOClient with the same options, opens it, sends one request, closes it and copies the
 * outcome into a response object. The only state the methods share is urlBase and apiKey, so both
 * must be set before a call. If the client cannot open, no request is sent and the response
 * reports failure. HTTP failures are reported with the status code and status line.
 */
using si.renvilio.net.utils.http;
using si.renvilio.net.utils.json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Authentication;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("D0D62061-07ED-4E68-BB79-F6E58479EED1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralService : _BentralService
    {
        /// <summary>
        /// This is given to each new client as baseUrl, and the relative paths below are passed as
        /// the request url. Each method reads it when the call starts, so a change through apiUrl
        /// only affects calls made after it.
        /// </summary>
        private string urlBase = "https://api.bentral.com/v1/";
        private const string urlProperties = "properties";
        private const string urlRegistrations = "reservations";

        public string apiUrl { get { return urlBase; } set { urlBase = value; } }

        /// <summary>
        /// This is sent unchanged as the X-API-KEY header on every request, and it is not checked
        /// here, so an unset key still goes out.
        /// </summary>
        public string apiKey { get; set; }

        public BentralService()
        {

        }

        /// <summary>
        /// Sends a GET to properties and expects a JSON array, which the client turns into
        /// BentralPropertyList items.
        /// </summary>
        public _BentralPropertyListResponse PropertyListGet()
        {
            string url = urlProperties;
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            // Only TLS 1.1 or 1.2 is allowed, with a 10-second timeout. The same settings are
            // repeated in every method, so a change must be made in each of them.
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            // The failure response uses errorCode "400" even though no HTTP exchange took place,
            // so callers cannot tell it apart from a real 400 by the code alone.
            if (!client.Open())
                return new BentralPropertyListResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var request = new HttpIORequest();
            request.url = url;
            request.headers = new Dictionary<string, List<string>>();
            request.headers.Add("X-API-KEY", new List<string>() { apiKey });
            // The typed HttpGet gives back the parsed body as contentEntity, together with
            // success, statusCode and statusLine, which are the only parts of the response used
            // below.
            var getResponseIO = client.HttpGet<BentralPropertyList[]>(request);
            // The client is closed before the result is built. This works because everything
            // needed has already been read into getResponseIO.
            client.Close();
            BentralPropertyListResponse result = new BentralPropertyListResponse();
            result.isSuccess = getResponseIO.success;
            // On failure list is left unset and errorCode holds the status as text, so a 404
            // becomes "404".
            if (getResponseIO.success)
                result.list = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        public _BentralPropertyDetailResponse PropertyDetailGet(_BentralPropertyDetailRequest request)
        {
            // The output of ToQueryString becomes a path segment after a slash, unlike
            // ReservationListGet, which puts it after a question mark. Here the request object
            // decides which property is addressed.
            string url = $"{urlProperties}/{request.ToQueryString()}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralPropertyDetailResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var requestIO = new HttpIORequest();
            requestIO.url = url;
            requestIO.headers = new Dictionary<string, List<string>>();
            requestIO.headers.Add("X-API-KEY", new List<string>() { apiKey });
            var getResponseIO = client.HttpGet<BentralPropertyDetail>(requestIO);
            client.Close();
            BentralPropertyDetailResponse result = new BentralPropertyDetailResponse();
            result.isSuccess = getResponseIO.success;
            if (getResponseIO.success)
                result.data = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        /// <summary>
        /// This builds its URL the same way as PropertyDetailGet, so the resource that is returned
        /// depends entirely on what the request type's ToQueryString produces. The body is parsed
        /// as an array.
        /// </summary>
        public _BentralPropertyUnitListResponse PropertyUnitListGet(_BentralPropertyUnitListRequest request)
        {
            string url = $"{urlProperties}/{request.ToQueryString()}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralPropertyUnitListResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var requestIO = new HttpIORequest();
            requestIO.url = url;
            requestIO.headers = new Dictionary<string, List<string>>();
            requestIO.headers.Add("X-API-KEY", new List<string>() { apiKey });
            var getResponseIO = client.HttpGet<BentralPropertyUnitList[]>(requestIO);
            client.Close();
            BentralPropertyUnitListResponse result = new BentralPropertyUnitListResponse();
            result.isSuccess = getResponseIO.success;
            if (getResponseIO.success)
                result.list = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        /// <summary>
        /// This follows the same pattern as the other property calls, but a successful body is
        /// parsed as a single BentralPropertyUnitDetail and stored in data.
        /// </summary>
        public _BentralPropertyUnitDetailResponse PropertyUnitDetailGet(_BentralPropertyUnitDetailRequest request)
        {
            string url = $"{urlProperties}/{request.ToQueryString()}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralPropertyUnitDetailResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var requestIO = new HttpIORequest();
            requestIO.url = url;
            requestIO.headers = new Dictionary<string, List<string>>();
            requestIO.headers.Add("X-API-KEY", new List<string>() { apiKey });
            var getResponseIO = client.HttpGet<BentralPropertyUnitDetail>(requestIO);
            client.Close();
            BentralPropertyUnitDetailResponse result = new BentralPropertyUnitDetailResponse();
            result.isSuccess = getResponseIO.success;
            if (getResponseIO.success)
                result.data = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        public _BentralReservationListResponse ReservationListGet(_BentralReservationListRequest request)
        {
            // The request's ToQueryString output is added after "reservations?" as a query string,
            // so it filters the reservation collection rather than naming a path.
            string url = $"{urlRegistrations}?{request.ToQueryString()}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralReservationListResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var requestIO = new HttpIORequest();
            requestIO.url = url;
            requestIO.headers = new Dictionary<string, List<string>>();
            requestIO.headers.Add("X-API-KEY", new List<string>() { apiKey });
            // The body is parsed as one BentralReservationList object, not as an array, so any
            // paging or wrapping fields reach the caller inside data.
            var getResponseIO = client.HttpGet<BentralReservationList>(requestIO);
            client.Close();
            BentralReservationListResponse result = new BentralReservationListResponse();
            result.isSuccess = getResponseIO.success;
            if (getResponseIO.success)
                result.data = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        public _BentralReservationDetailResponse ReservationDetailGet(string reservationId)
        {
            // The reservationId is put into the path exactly as given, without encoding, so the
            // caller must pass a value that is valid in a URL segment.
            string url = $"{urlRegistrations}/{reservationId}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralReservationDetailResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var request = new HttpIORequest();
            request.url = url;
            request.headers = new Dictionary<string, List<string>>();
            request.headers.Add("X-API-KEY", new List<string>() { apiKey });
            var getResponseIO = client.HttpGet<BentralReservationDetail>(request);
            client.Close();
            BentralReservationDetailResponse result = new BentralReservationDetailResponse();
            result.isSuccess = getResponseIO.success;
            if (getResponseIO.success)
                result.data = getResponseIO.contentEntity;
            else
            {
                result.errorCode = getResponseIO.statusCode.ToString();
                result.errorMessage = getResponseIO.statusLine;
            }
            return result;
        }

        /// <summary>
        /// POSTs the serialized model to reservations. On success, the returned ids are read from
        /// the raw response text.
        /// </summary>
        public _BentralReservationSaveResponse ReservationInsert(_BentralReservationSave model)
        {
            string url = urlRegistrations;
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralReservationSaveResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var request = new HttpIORequest();
            request.url = url;
            request.headers = new Dictionary<string, List<string>>();
            request.headers.Add("X-API-KEY", new List<string>() { apiKey });
            // Turning off the client's own deserialization lets the raw contentString be parsed
            // here. That is needed because success and error bodies have different shapes.
            request.jsonDeserialize = false;
            request.body = JsonService.SerializeObject(model);
            var postIO = client.HttpPostJson<object>(request);
            client.Close();
            BentralReservationSaveResponse result = new BentralReservationSaveResponse();
            result.isSuccess = postIO.success;
            if (result.isSuccess)
                result.reservationId = JsonService.DeserializeObject<string[]>(postIO.contentString);
            else
            {
                result.errorCode = postIO.statusCode.ToString();
                result.errorMessage = postIO.statusLine;

                // An error body is read as a BentralServerMessage, and its message goes into
                // errorContent. The null-conditional leaves errorContent null if the body does not
                // parse to an object.
                if (!string.IsNullOrEmpty(postIO.contentString))
                {
                    BentralServerMessage msg = null;
                    msg = JsonService.DeserializeObject<BentralServerMessage>(postIO.contentString);
                    result.errorContent = msg?.message;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends a PATCH with the serialized model to reservations/{reservationId}. The success
        /// body is parsed into reservationId the same way as in ReservationInsert. Unlike
        /// ReservationInsert, the failure branch does not read the body into errorContent.
        /// </summary>
        public _BentralReservationSaveResponse ReservationUpdate(
            string reservationId,
            _BentralReservationSave model)
        {
            string url = $"{urlRegistrations}/{reservationId}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralReservationSaveResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };

            var request = new HttpIORequest();
            request.url = url;
            request.headers = new Dictionary<string, List<string>>();
            request.headers.Add("X-API-KEY", new List<string>() { apiKey });
            request.jsonDeserialize = false;
            request.body = JsonService.SerializeObject(model);
            var postIO = client.HttpPatchJson<object>(request);
            client.Close();
            BentralReservationSaveResponse result = new BentralReservationSaveResponse();
            result.isSuccess = postIO.success;

            if (result.isSuccess)
                result.reservationId = JsonService.DeserializeObject<string[]>(postIO.contentString);
            else
            {
                result.errorCode = postIO.statusCode.ToString();
                result.errorMessage = postIO.statusLine;
            }
            return result;
        }

        /// <summary>
        /// Sends a DELETE to reservations/{reservationId} and reports two things: isSuccess for the
        /// HTTP outcome, and isDeleted for what the server message says.
        /// </summary>
        public _BentralReservationDeleteResponse ReservationDelete(
            string reservationId)
        {
            string url = $"{urlRegistrations}/{reservationId}";
            HttpIOClientOptions op = new HttpIOClientOptions();
            op.baseUrl = urlBase;
            op.sslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
            op.timeout = new TimeSpan(0, 0, 10);
            HttpIOClient client = new HttpIOClient(op);
            if (!client.Open())
                return new BentralReservationDeleteResponse()
                {
                    isSuccess = false,
                    errorCode = "400",
                    errorMessage = "Cannot open connection!"
                };
            var request = new HttpIORequest();
            request.url = url;
            request.headers = new Dictionary<string, List<string>>();
            request.headers.Add("X-API-KEY", new List<string>() { apiKey });
            request.jsonDeserialize = false;
            var deleteIO = client.HttpDelete<object>(request);
            client.Close();
            BentralReservationDeleteResponse result = new BentralReservationDeleteResponse();
            result.isSuccess = deleteIO.success;

            if (result.isSuccess)
            {
                BentralServerMessage msg = null;
                // On success a JSON body with a message field is assumed. An empty body or a
                // missing message leaves isDeleted false.
                msg = JsonService.DeserializeObject<BentralServerMessage>(deleteIO.contentString);
                // The match ignores case. For example, "Reservation deleted Successfully" sets
                // isDeleted to true, while a 2xx reply whose message lacks that word leaves it
                // false even though isSuccess is true.
                result.isDeleted = false;
                if (msg?.message != null && msg.message.ToLower().Contains("successfully"))
                    result.isDeleted = true;
            }

            else
            {
                // On failure isDeleted keeps its default, and the body is not read.
                result.errorCode = deleteIO.statusCode.ToString();
                result.errorMessage = deleteIO.statusLine;
            }
            return result;
        }
    }
}
