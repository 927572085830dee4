/*
 * Looks up an EU VAT number over HTTP and maps the JSON reply to a VatEUModel. Both public entry
 * points trim their input and end in loadFromService. That method builds the URL from the VatEUUrl
 * app setting or a built-in default, sends a GET, and copies six fields from the JSON object. Any
 * exception during the request or parsing yields an empty model with success false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Web.Script.Serialization;

namespace si.renvilio.net.utils.vateu
{
    [ComVisible(true)]
    [Guid("8C4D3951-D069-4B4B-8B16-5089F2F22EA4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VatEUService : _VatEUService
    {
        public VatEUModel VatEUGetByCountryAndVat(string countryCode, string vatNumber)
        {
            // Null arguments throw here, outside loadFromService's try, so they reach the caller.
            countryCode = countryCode.Trim();
            vatNumber = vatNumber.Trim();
            return loadFromService(countryCode, vatNumber);
        }

        public VatEUModel VatEUGetByFullVat(string vatNumber)
        {
            vatNumber = vatNumber.Trim();

            // Input shorter than four characters after trimming returns without a request. For
            // example, "SI12345678" splits into "SI" and "12345678".
            if (string.IsNullOrEmpty(vatNumber) || vatNumber.Length < 4)
                return new VatEUModel { success = false };

            string countryCode = vatNumber.Substring(0,2);
            string vatCode = vatNumber.Substring(2);
            return VatEUGetByCountryAndVat(countryCode, vatCode);
        }

        private VatEUModel loadFromService(string countryCode, string vatNumber)
        {
            VatEUModel result = new VatEUModel();

            try
            {
                // Both codes go into the path as given, for example
                // {base}/ZavezanciEU/SI/12345678.
                string url = $"{System.Configuration.ConfigurationManager.AppSettings["VatEUUrl"] ?? "http://ddveu.example"}/ZavezanciEU/{countryCode}/{vatNumber}";
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";

                var response = request.GetResponse();
                string data;
                using (var dataStream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(dataStream))
                    {
                        data = reader.ReadToEnd();
                    }
                }

                response.Close();

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var resultBase = serializer.Deserialize<dynamic>(data);
                Dictionary<string, dynamic> resultArray = resultBase;

                // A key missing from the reply throws and lands in the catch, which discards any
                // fields already copied.
                result.success = Convert.ToBoolean(resultArray["success"]);
                result.valid = Convert.ToBoolean(resultArray["valid"]);
                result.memberStateCode = Convert.ToString(resultArray["memberStateCode"]);
                result.vatNumber = Convert.ToString(resultArray["vatNumber"]);
                result.name = Convert.ToString(resultArray["name"]);
                result.address = Convert.ToString(resultArray["address"]);
            }
            catch
            {
                result = new VatEUModel { success = false };
            }

            return result;
        }
    }
}
