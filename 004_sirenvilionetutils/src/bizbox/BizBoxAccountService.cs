using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using si.renvilio.net.utils.general;

namespace si.renvilio.net.utils.bizbox {

    /// <summary>
    /// Bizbox API account service
    /// </summary>
    [ComVisible(true)]
    [Guid("B2D53376-0172-49C7-AD82-6D31D9D874CC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BizBoxAccountService : _BizBoxAccountService {

        /// <summary>
        /// [MEMBER]
        /// 
        /// Bizbox API URL
        /// </summary>
        private string bizboxApiUrl = "";

        /// <summary>
        /// [CONSTANT]
        /// 
        /// Bizbox API URL for TEST
        /// </summary>
        public const string BIZBOX_URL_TEST = "https://demo.zzi.si/eStoritveRest/EStoritveRest";

        /// <summary>
        /// [CONSTANT]
        /// 
        /// Bizbox API URL for PROD
        /// </summary>
        public const string BIZBOX_URL_PROD = "https://ws.zzi.si/eStoritveRest/EStoritveRest";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BizBoxAccountService(){
        }

        /// <summary>
        /// Constructor with base URL
        /// </summary>
        /// <param name="baseUrl">base URL</param>
        public BizBoxAccountService(string baseUrl) {
            this.bizboxApiUrl = baseUrl;
        }

        /// <summary>
        /// Set base URL.
        /// </summary>
        public string BaseUrl {
            get {
                return bizboxApiUrl;
            }
            set {
                bizboxApiUrl = value;
            }
        }

        /// <summary>
        /// Get BizBox API URL for TEST.
        /// </summary>
        public string BizBoxUrlTest {
            get {
                return BIZBOX_URL_TEST;
            }
        }

        /// <summary>
        /// Get BizBox API URL for PROD.
        /// </summary>
        public string BizBoxUrlProd {
            get {
                return BIZBOX_URL_PROD;
            }
        }

        /// <summary>
        /// Bizbox API user login
        /// </summary>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <returns>BizBoxResponseStringModel</returns>
        public BizBoxResponseStringModel Login(string userName, string password) {
            return Task.Run(() => LoginAsync(userName, password)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Bizbox API user login with async request
        /// </summary>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <returns>BizBoxResponseStringModel</returns>
        public async Task<BizBoxResponseStringModel> LoginAsync(string userName, string password) {
            string commandPath = "/login";

            BizBoxResponseStringModel response = new BizBoxResponseStringModel();

            if(userName == null || password == null) {
                response.isInputValid = false;
                response.success = false;
                if (userName == null)
                    response.errorMessage += "userName je zahtevan podatek" + Environment.NewLine;
                if(password == null)
                    response.errorMessage += "password je zahtevan podatek" + Environment.NewLine;
                return response;
            }

            response.isInputValid = true;

            // get url
            UriBuilder uriBuild = new UriBuilder(bizboxApiUrl + commandPath);

            // get query params
            System.Collections.Generic.Dictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
            queryParams.Add("userName", userName);
            queryParams.Add("password", password);
            uriBuild.Query = HttpService.GenerateQueryString(queryParams);

            // create new http service
            HttpOptionsModel httpOptions = new HttpOptionsModel();
            httpOptions.baseUrl = bizboxApiUrl;
            HttpService httpService = new HttpService(httpOptions);

            // open http service
            httpService.Open();

            // create request with no body - body parameters are sent on URL query
            HttpRequestModel httpRequest = new HttpRequestModel() {
                url = uriBuild.ToString(),
                method = HttpMethodEnum.POSTTEXT,
                bodyString = ""
            };

            // create header
            httpRequest.requestHeaders = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
            httpRequest.requestHeaders.Add("Accept", new System.Collections.Generic.List<string> { "text/plain" });

            // send request
            HttpResponseModel httpResponse = await httpService.ExecuteRequest(httpRequest);
            
            // convert respone result
            response.success = httpResponse.success;
            response.errorCode = ((int)httpResponse.statusCode).ToString();
            response.errorMessage = httpResponse.statusLine;
            if (response.success)
                response.data = httpResponse.contentString;

            // return model
            return response;

        }

    }
}
