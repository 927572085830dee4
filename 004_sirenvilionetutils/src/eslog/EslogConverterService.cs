/*
 * Converts a file by uploading it to a remote HTTP converter and saving the bytes it returns. The
 * constructor settles the proxy once: settings from a proxy.config file in the directory
 * InfoService reports if that file exists, otherwise the system default proxy for the converter
 * address. ConvertESlog16FileTo20File reads the input file, zbsConvert posts it as multipart form
 * data and returns the response body, and the caller's output path receives those bytes.
 */
using Newtonsoft.Json;
using si.renvilio.net.utils.general;
using System;
using System.IO;
using System.Net.Http;
using System.Web;

namespace si.renvilio.net.utils.eslog
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D5DCC60C-5CD8-4CBA-B9B7-5ED422E555D2")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EslogConverterService : _EslogConverterService
    {
        /// <summary>
        /// The base address comes from the EslogConverterUrl app setting when present, else a
        /// built-in default; zbsConvert appends the endpoint path.
        /// </summary>
        private static readonly string zbsConverterUrl = System.Configuration.ConfigurationManager.AppSettings["EslogConverterUrl"] ?? "https://www.pretvornik-eracun.si/";
        private static readonly string zbsProductVersion = "1.20.0921.39231";
        private static readonly string zbsAppID = "YOUR_ZBS_APP_ID";

        private string currentDirectory = "";

        private static readonly string proxyConfigFile = "proxy.config";
        private string proxyConfigPath = "";

        private Uri proxyUri = null;
        private ProxyConfigModel proxyConfig = null;

        public EslogConverterService()
        {
            this.currentDirectory = new InfoService().GetCurrentDirectory();
            this.proxyConfigPath = Path.Combine(this.currentDirectory, proxyConfigFile);

            if (File.Exists(this.proxyConfigPath))
            {
                this.proxyConfig = new ProxyConfigModel();
                this.proxyConfig.LoadFromFile(this.proxyConfigPath);
            }
            else
            {
                // GetProxy returns the destination itself when no proxy applies, so an equal URI
                // means a direct connection and proxyUri is reset to null.
                this.proxyUri = System.Net.WebRequest.DefaultWebProxy.GetProxy(new Uri(zbsConverterUrl));
                if (this.proxyUri.AbsoluteUri == new Uri(zbsConverterUrl).AbsoluteUri) this.proxyUri = null;
            }
        }

        /// <summary>
        /// Returns true or throws: file read and write errors and any non-200 reply propagate to
        /// the caller, and the output file is written only after a successful reply.
        /// </summary>
        public bool ConvertESlog16FileTo20File(string eslog16, string eslog20)
        {
            byte[] esLog16Bytes = File.ReadAllBytes(eslog16);
            byte[] esLog20Bytes = this.zbsConvert(esLog16Bytes, Path.GetFileName(eslog16), true);

            File.WriteAllBytes(eslog20, esLog20Bytes);

            return true;
        }

        /// <summary>
        /// Blocks on the async HttpClient calls with .Result, so network failures surface wrapped
        /// in an AggregateException, while a non-200 status throws an Exception whose message is
        /// the response body.
        /// </summary>
        private byte[] zbsConvert(byte[] fileBytes, string fileName, bool withComments)
        {
            byte[] result = null;

            var clientHandler = new HttpClientHandler();
            // Proxy choice in order: proxy.config settings, then the system proxy found in the
            // constructor; with neither, the handler keeps its default proxy behaviour.
            if (this.proxyConfig != null)
            {
                clientHandler.Proxy = new System.Net.WebProxy
                {
                    Address = new Uri(this.proxyConfig.address),
                    UseDefaultCredentials = this.proxyConfig.defaultCredentials
                };

                // An explicit username and password are used only when the file turns default
                // credentials off.
                if (!this.proxyConfig.defaultCredentials)
                {
                    clientHandler.Proxy.Credentials = new System.Net.NetworkCredential(this.proxyConfig.username, this.proxyConfig.password);
                }
            }
            else if(this.proxyUri != null)
            {
                clientHandler.Proxy = new System.Net.WebProxy
                {
                    Address = this.proxyUri,
                    UseDefaultCredentials = true
                };
            }

            using (var httpClient = new HttpClient(clientHandler))
            {
                using (var multipartFormDataContent = new MultipartFormDataContent())
                {
                    multipartFormDataContent.Add(new ByteArrayContent(fileBytes), "formFile", fileName);
                    // bool.ToString sends True or False; the next two fields carry the app id and
                    // product version constants.
                    multipartFormDataContent.Add(new StringContent(withComments.ToString()), "addComments");
                    multipartFormDataContent.Add(new StringContent(zbsAppID), "mehString");
                    multipartFormDataContent.Add(new StringContent(zbsProductVersion), "version");

                    // Trimming trailing slashes keeps exactly one slash before the path, so a base
                    // with or without a final / gives the same .../api/Data/ESlogConvert address.
                    Uri endPointUrl = new Uri(zbsConverterUrl.TrimEnd('/') + "/api/Data/ESlogConvert", UriKind.Absolute);

                    using (var response = httpClient.PostAsync(endPointUrl.ToString(), multipartFormDataContent).Result)
                    {
                        // Only 200 OK counts as success; any other status, including other 2xx
                        // codes, throws.
                        if (response.StatusCode != System.Net.HttpStatusCode.OK)
                        {
                            throw new Exception(response.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            result = response.Content.ReadAsByteArrayAsync().Result;
                        }
                    }
                }
            }

            return result;
        }
    }
}
