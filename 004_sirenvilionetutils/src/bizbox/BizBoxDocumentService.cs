/*
 * Sends a document to a BizBox transform endpoint and returns the converted text in a
 * BizBoxResponseStringModel. The instance holds the API base URL and the user guid. Each Async
 * method validates its inputs, builds a POST to /documents/transform with guid, eAddress and
 * docFormatOut query parameters, sends the body Base64-encoded and decodes the Base64 reply.
 * Synchronous wrappers block on those tasks for COM callers. The file variants read the input from
 * disk and write the result back in UTF-8 or in a chosen encoding.
 */
using si.renvilio.net.utils.general;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace si.renvilio.net.utils.bizbox
{
    [Guid("F7F4D49C-85B0-49C9-93A4-2B421CB36D8B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BizBoxDocumentService : _BizBoxDocumentService
    {


        /// <summary>
        /// Values meant for documentFormat, which is sent as docFormatOut.
        /// </summary>
        public const string DOCTYPE_ESLOG_2_0 = "ESLOG.2_0";
        public const string DOCTYPE_ESLOG_1_6 = "ESLOG.E";
        public const string DOCTYPE_UBL_2_1 = "UBL.2_1";

        private string bizboxApiUrl = "";
        private string bizboxGuid = "";

		/// <summary>
		/// COM creates the object through this public parameterless constructor. The URL and guid
		/// then start empty and are set through BaseUrl and UserGuid.
		/// </summary>
		public BizBoxDocumentService()
        {
        }

		public BizBoxDocumentService(string baseUrl, string userGuid)
        {
            this.bizboxApiUrl = baseUrl;
            this.bizboxGuid = userGuid;
        }

        /**
         * <summary>Property for setting and getting request base url</summary>
         */
		public string BaseUrl { get { return bizboxApiUrl; } set { bizboxApiUrl = value; }  }
        public string UserGuid { get { return bizboxGuid; } set { bizboxGuid = value; }  }

        /// <summary>
        /// Constants are not part of the COM interface, so these getters give COM callers the same
        /// three format values.
        /// </summary>
        public string DocumentTypeEslog20 { get { return DOCTYPE_ESLOG_2_0; } }
        public string DocumentTypeEslog16 { get { return DOCTYPE_ESLOG_1_6; } }
        public string DocumentTypeUbl21 { get { return DOCTYPE_UBL_2_1; } }

        /// <summary>
        /// Synchronous wrapper for COM callers, which cannot await a Task; Task.Run keeps the
        /// request's continuations off the caller's context so blocking here does not deadlock on a
        /// UI thread.
        /// </summary>
        public BizBoxResponseStringModel TransformEslog(string eAddress, string documentFormat, string body)
        {
            // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it in
            // an AggregateException.
            return Task.Run(() => TransformEslogAsync(eAddress, documentFormat, body)).GetAwaiter().GetResult();

        }

		public async Task<BizBoxResponseStringModel> TransformEslogAsync(string eAddress, string documentFormat, string body)
        {
            string commandPath = "/documents/transform";

            BizBoxResponseStringModel response = new BizBoxResponseStringModel();
            // Only null counts as missing, so empty strings pass. The default constructor leaves
            // bizboxGuid empty, not null, so the guid fails here only after UserGuid is set to
            // null. body is not checked here, and a null body throws from Encoding.GetBytes
            // further down.
            if(bizboxGuid == null || eAddress == null || documentFormat == null)
            {
                response.isInputValid = false;
                response.success = false;
                // errorMessage starts null and += treats null as empty, so each missing value adds
                // its own line. With both eAddress and documentFormat null, the message has two
                // lines.
                if (bizboxGuid == null) response.errorMessage += "userGuid je zahtevan podatek" + Environment.NewLine;
                if (eAddress == null) response.errorMessage += "eAddress je zahtevan podatek" + Environment.NewLine;
                if (documentFormat == null) response.errorMessage += "Format je zahtevan podatek" + Environment.NewLine;
                return response;

            }

            response.isInputValid = true;
			// The path is appended to BaseUrl by plain string concatenation. Setting Query
			// afterwards replaces any query string the base URL carried.
			UriBuilder uriBuild = new UriBuilder(bizboxApiUrl + commandPath);
			Dictionary<string, string> queryParams = new Dictionary<string, string>();
			queryParams.Add("guid", bizboxGuid);
            queryParams.Add("eAddress", eAddress);
            queryParams.Add("docFormatOut", documentFormat);

			uriBuild.Query = HttpService.GenerateQueryString(queryParams);

			HttpOptionsModel httpOptions = new HttpOptionsModel();
			httpOptions.baseUrl = bizboxApiUrl;
			// A new HttpService is built from the base URL and opened on every call before the
			// request is sent.
			HttpService httpService = new HttpService(httpOptions);
			httpService.Open();

			// The body travels as Base64 of its UTF-8 bytes; for example, the text Ab becomes
			// QWI=.
			HttpRequestModel httpRequest = new HttpRequestModel
			{
				url = uriBuild.ToString(),
				method = HttpMethodEnum.POSTTEXT,
				bodyString = Convert.ToBase64String(Encoding.UTF8.GetBytes(body))
			};
			httpRequest.requestHeaders = new Dictionary<string, List<string>>();
			httpRequest.requestHeaders.Add("Accept", new List<string> { "text/plain" });

			HttpResponseModel httpResponse = await httpService.ExecuteRequest(httpRequest);
            response.success = httpResponse.success;
            // errorCode holds the numeric HTTP status as text, such as 200 or 400. errorMessage is
            // overwritten with the status line even on success, which replaces nothing here
            // because validation passed.
            response.errorCode = ((int)httpResponse.statusCode).ToString();
            response.errorMessage = httpResponse.statusLine;
            // On success the content is Base64 and is decoded back to UTF-8 text; content that is
            // not valid Base64 throws FormatException. On failure the content is passed through as
            // is.
            if (httpResponse.success) response.data = Encoding.UTF8.GetString(System.Convert.FromBase64String(httpResponse.contentString));
            else response.data = httpResponse.contentString;

            return response;
		}


        /// <summary>
        /// Same synchronous blocking as TransformEslog, around the variant that decodes the reply
        /// with a chosen code page.
        /// </summary>
        public BizBoxResponseStringModel TransformEslogCP(int codePage, string eAddress, string documentFormat, string body)
        {
            return Task.Run(() => TransformEslogCPAsync(codePage, eAddress, documentFormat, body)).GetAwaiter().GetResult();
        }


        public async Task<BizBoxResponseStringModel> TransformEslogCPAsync(int codePage, string eAddress, string documentFormat, string body)
        {
            string commandPath = "/documents/transform";

            BizBoxResponseStringModel response = new BizBoxResponseStringModel();
            if (bizboxGuid == null || eAddress == null || documentFormat == null)
            {
                response.isInputValid = false;
                response.success = false;
                if (bizboxGuid == null) response.errorMessage += "userGuid je zahtevan podatek" + Environment.NewLine;
                if (eAddress == null) response.errorMessage += "eAddress je zahtevan podatek" + Environment.NewLine;
                if (documentFormat == null) response.errorMessage += "Format je zahtevan podatek" + Environment.NewLine;
                return response;

            }

            response.isInputValid = true;
            UriBuilder uriBuild = new UriBuilder(bizboxApiUrl + commandPath);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            queryParams.Add("guid", bizboxGuid);
            queryParams.Add("eAddress", eAddress);
            queryParams.Add("docFormatOut", documentFormat);

            uriBuild.Query = HttpService.GenerateQueryString(queryParams);

            HttpOptionsModel httpOptions = new HttpOptionsModel();
            httpOptions.baseUrl = bizboxApiUrl;
            HttpService httpService = new HttpService(httpOptions);
            httpService.Open();

            HttpRequestModel httpRequest = new HttpRequestModel
            {
                url = uriBuild.ToString(),
                method = HttpMethodEnum.POSTTEXT,
                bodyString = Convert.ToBase64String(Encoding.UTF8.GetBytes(body))
            };
            httpRequest.requestHeaders = new Dictionary<string, List<string>>();
            httpRequest.requestHeaders.Add("Accept", new List<string> { "text/plain" });

            HttpResponseModel httpResponse = await httpService.ExecuteRequest(httpRequest);
            response.success = httpResponse.success;
            response.errorCode = ((int)httpResponse.statusCode).ToString();
            response.errorMessage = httpResponse.statusLine;
            // Only the reply decoding differs from TransformEslogAsync. The request is still sent
            // as UTF-8, while the decoded Base64 reply bytes are read with
            // Encoding.GetEncoding(codePage), for example 1250. An unknown or unsupported code
            // page throws.
            if (httpResponse.success) response.data = Encoding.GetEncoding(codePage).GetString(System.Convert.FromBase64String(httpResponse.contentString));
            else response.data = httpResponse.contentString;

            return response;
        }

        public BizBoxResponseStringModel TransformEslogFile(string emailAddress, string documentFormat, string inputFile, string outputFile)
        {
            // The input file is read as UTF-8. File errors, such as a missing path, throw to the
            // caller instead of producing a response.
            string bodyString = Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(inputFile));

            BizBoxResponseStringModel response = TransformEslog(emailAddress, documentFormat, bodyString);
            if(response != null && response.success)
            {
                // The result is written as UTF-8 and data is cleared, so on success the response
                // carries only the status. On failure no file is written and data keeps the error
                // content.
                System.IO.File.WriteAllBytes(outputFile, Encoding.UTF8.GetBytes(response.data));
                response.data = "";
            }

            return response;
        }

        /// <summary>
        /// codePage here is an encoding name, not a number. The request goes through the plain
        /// UTF-8 TransformEslog, so the reply is first decoded as UTF-8 and only re-encoded on
        /// output.
        /// </summary>
        public BizBoxResponseStringModel TransformEslogFileCP(string codePage, string emailAddress, string documentFormat, string inputFile, string outputFile)
        {
            string bodyString = Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(inputFile));

            BizBoxResponseStringModel response = TransformEslog(emailAddress, documentFormat, bodyString);
            if (response != null && response.success)
            {
                Encoding srcEnc = Encoding.UTF8;
                Encoding distEnc = Encoding.GetEncoding(codePage); // iso-8859-2 or win-1250
                byte[] srcBytes = srcEnc.GetBytes(response.data);
                // Encoding.Convert re-encodes the UTF-8 bytes into the target code page.
                // Characters the target cannot represent are replaced through that encoding's
                // fallback.
                byte[] dstBytes =  Encoding.Convert(srcEnc, distEnc, srcBytes);
                System.IO.File.WriteAllBytes(outputFile, dstBytes);
                response.data = "";
            }

            return response;
        }
    }



}
