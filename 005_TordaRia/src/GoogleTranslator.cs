/*
 * Translates text between a fixed set of languages through the Google Cloud Translation v2 REST
 * endpoint, and exposes this to COM callers through an IDispatch interface. Translate builds a GET
 * URL from the text and two integer language IDs, sends it, reads the whole response body and cuts
 * the first translated string out of the JSON by hand.
 */
using System;
using System.Configuration;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace TordaRia
{
    /// <summary>
    /// Dispatch-only interface, so late-bound COM clients can call Translate by name or by DispId
    /// 1.
    /// </summary>
    [ComVisible(true)]
    [Guid("8598AC2A-CB26-42E0-82DC-6DDEFA3D75B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGoogleTranslator
    {
        [DispId(1)]
        string Translate(string text, int origin, int target);
    }

    [ComVisible(true)]
    [Guid("63ED1238-C86B-4BFE-B926-982D57C6063A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CGoogleTranslator : IGoogleTranslator
    {
        /// <summary>
        /// Language IDs that callers pass as origin and target; getLanguage maps each one to the
        /// code sent in the URL.
        /// </summary>
        public const int Albanian = 1;
        public const int Slovenian = 2;
        public const int SerbCyrillic = 3;
        public const int Serbian = 4;
        public const int English = 5;
        public const int Croatian = 6;


        string apikey = "YOUR_API_KEY";

        /// <summary>
        /// COM activation needs this public parameterless constructor.
        /// </summary>
        public CGoogleTranslator()
        {

        }

        /// <summary>
        /// Errors from GetResponse, such as a WebException for an error status, are not caught and
        /// reach the caller.
        /// </summary>
        public string Translate(string text, int origin, int target)
        {
            string url = composeUrl(text, origin, target);
            HttpWebRequest request = getRequest(url);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            string html = htmlFromResponse(response);
            string translated = getContent(html);

            return translated;
        }

        /// <summary>
        /// The text is percent-escaped and a null text becomes an empty query, while the language
        /// codes are inserted without escaping.
        /// </summary>
        private string composeUrl(string text, int origin, int target)
        {
            string apikey = "YOUR_API_KEY";
            // appSettings key GoogleTranslateUrl points the call at another address.
            string url = (ConfigurationManager.AppSettings["GoogleTranslateUrl"] ?? "https://translation.googleapis.com/language/translate/v2") + "?"
                    + "target=" + getLanguage(target) + "&"
                    + "source=" + getLanguage(origin) + "&"
                    + "format=text&"
                    + "q=" + Uri.EscapeDataString(text ?? "") + "&"
                    + "key="+apikey;
            return url;
        }
        private HttpWebRequest getRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            // Lets the server send a gzip-compressed body, which is decompressed before it is
            // read.
            request.AutomaticDecompression = DecompressionMethods.GZip;
            return request;
        }
        private string htmlFromResponse(HttpWebResponse response)
        {
            string html = "";
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    html = reader.ReadToEnd();
                }
            }
            return html;
        }
        private string getContent(string html)
        {
            
            // Takes the text between the first pair of unescaped quotes after the first "translatedText"
            // key and decodes its escapes, so only the first translation is returned. For example, "translatedText":
            // "Mirëdita" gives Mirëdita.
            int startIndex = html.IndexOf("\"translatedText\":");
            html = html.Substring(startIndex+ "\"translatedText\":".Length);
            startIndex = html.IndexOf("\"");
            html = html.Substring(startIndex+1);
            int endIndex = 0;
            // A backslash also skips the character after it, so an escaped quote does not end the
            // value; for a\"b" the loop stops at index 4 and Regex.Unescape turns a\"b into a"b.
            while (endIndex < html.Length && html[endIndex] != '"')
                endIndex += html[endIndex] == '\\' ? 2 : 1;
            // Math.Min clamps the end when a trailing backslash has stepped past the last
            // character.
            html = html.Substring(0, Math.Min(endIndex, html.Length));
            return Regex.Unescape(html);
        }

        private string getLanguage(int l)
        {
            string language;
            switch (l)
            {
                case Albanian:
                    language = "sq";
                    break;
                case Slovenian:
                    language = "sl";
                    break;
                case Serbian:
                    language = "sh";
                    break;
                case SerbCyrillic:
                    language = "sr";
                    break;
                case English:
                    language = "en";
                    break;
                case Croatian:
                    language = "hr";
                    break;
                // Any other ID yields the literal "error", which composeUrl still places in the
                // URL.
                default:
                    language = "error";
                    break;
            }
            return language;
        }
    }
}
