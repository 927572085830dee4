/*
 * Keeps one open guest book batch and one open monthly report batch, each used in the order Zacni,
 * Dodaj, Poslji, Odgovor, Zakljuci. Credentials and the activated certificate are stored first and
 * read by Send on every call. Send builds the XML request through Write, posts it, and returns the
 * parsed answer. Poslji then copies each row's errors back onto the stored row objects through
 * Read. Code lists go through the same Send with no rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using si.renvilio.net.utils.certificate;

namespace si.renvilio.net.utils.ajpes {
    /// <summary>
    /// AJPES eTurizem client: guest book and monthly report batches and the service's code lists.
    /// Each call is an XML POST over HTTPS with the credentials and the activated certificate as the
    /// client certificate: &lt;request operation="..."&gt; with username, password and one &lt;row&gt;
    /// per model (an element per field). The answer is &lt;response&gt; with the packet &lt;status&gt;
    /// and an &lt;error&gt; per row fault, or &lt;row&gt;s of a code list; a refused call answers
    /// &lt;fault&gt;, which is thrown to the caller.
    /// </summary>
    [ComVisible(true)]
    [Guid("173864F1-92DB-4E15-B425-BD0140A0DA3B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AjpesTurizemService : _AjpesTurizemService {
        private readonly CertificateService certificateService = new CertificateService();
        /// <summary>
        /// Stays null until CertifikatAktiviraj succeeds; while null, requests go out without a
        /// client certificate.
        /// </summary>
        private X509Certificate2 certificate;
        private string username, password;
        /// <summary>
        /// Null means no guest book batch is open; Dodaj and Poslji test this.
        /// </summary>
        private List<KnjigaGostovModel> knjigaGostov;
        private List<MesecnoPorociloModel> mesecnoPorocilo;

        /// <summary>
        /// Read by Send on each call, so switching it changes the endpoint for the next request.
        /// </summary>
        public bool AjpesTestMode { get; set; }

        public void AjpesUsernamePassword(string username, string password) {
            this.username = username;
            this.password = password;
        }

        public string[] CertifikatList() => certificateService.LoadCertificateList();

        public CertificateModel CertifikatLoad(string thumbprint) => certificateService.LoadCertificate(thumbprint);

        /// <summary>
        /// A failed load also clears any certificate activated earlier, so later calls go without
        /// one.
        /// </summary>
        public bool CertifikatAktiviraj(string thumbprint) {
            try {
                certificate = certificateService.LoadCertificateX509(thumbprint);
            } catch (Exception) {
                certificate = null;
            }
            return certificate != null;
        }

        /// <summary>
        /// Replaces any open batch, so rows added before this call are dropped.
        /// </summary>
        public bool KnjigaGostovZacni() {
            knjigaGostov = new List<KnjigaGostovModel>();
            return true;
        }

        public bool KnjigaGostovDodaj(KnjigaGostovModel vrstica) => Add(knjigaGostov, vrstica);

        /// <summary>
        /// Returns null when no batch is open. Errors from Send, such as a fault answer, reach the
        /// caller before any row is updated.
        /// </summary>
        public KnjigaGostovStatusModel KnjigaGostovPoslji() {
            if (knjigaGostov == null)
                return null;
            XElement answer = Send("knjigaGostov", knjigaGostov);
            KnjigaGostovRowStatusModel[] errors = answer.Elements("error").Select(Read<KnjigaGostovRowStatusModel>).ToArray();
            foreach (KnjigaGostovModel row in knjigaGostov) {
                // Example: rows with rowId 1 and 2 and one error for rowId 2 leave row 1 with
                // success true and row 2 with success false and one status.
                row.knjigaGostovStatusList = errors.Where(e => e.rowId == row.rowId).ToList();
                row.success = row.knjigaGostovStatusList.Count == 0;
            }
            return Read<KnjigaGostovStatusModel>(answer.Element("status"));
        }

        /// <summary>
        /// The array is new, but it holds the same row objects that Poslji updated.
        /// </summary>
        public KnjigaGostovModel[] KnjigaGostovOdgovor() => knjigaGostov?.ToArray();

        public bool KnjigaGostovZakljuci() {
            // Returns false when no batch was open, so a repeated close is reported.
            bool open = knjigaGostov != null;
            knjigaGostov = null;
            return open;
        }

        /// <summary>
        /// Works like the guest book batch, with its own list, so both batches can be open at once.
        /// </summary>
        public bool MesecnoPorociloZacni() {
            mesecnoPorocilo = new List<MesecnoPorociloModel>();
            return true;
        }

        public bool MesecnoPorociloDodaj(MesecnoPorociloModel vrstica) => Add(mesecnoPorocilo, vrstica);

        /// <summary>
        /// Same matching by rowId as the guest book send, using the monthly error model.
        /// </summary>
        public MesecnoPorociloStatusModel MesecnoPorociloPoslji() {
            if (mesecnoPorocilo == null)
                return null;
            XElement answer = Send("mesecnoPorocilo", mesecnoPorocilo);
            MesecnoPorociloRowStatusModel[] errors = answer.Elements("error").Select(Read<MesecnoPorociloRowStatusModel>).ToArray();
            foreach (MesecnoPorociloModel row in mesecnoPorocilo) {
                row.mesecnoPorociloStatusList = errors.Where(e => e.rowId == row.rowId).ToList();
                row.success = row.mesecnoPorociloStatusList.Count == 0;
            }
            return Read<MesecnoPorociloStatusModel>(answer.Element("status"));
        }

        public MesecnoPorociloModel[] MesecnoPorociloOdgovor() => mesecnoPorocilo?.ToArray();

        public bool MesecnoPorociloZakljuci() {
            bool open = mesecnoPorocilo != null;
            mesecnoPorocilo = null;
            return open;
        }

        /// <summary>
        /// Each code list request sends no rows and reads one model per answer row.
        /// </summary>
        public SifrantDrzavModel[] GetSifrantDrzav() => Sifrant<SifrantDrzavModel>("sifrantDrzav");

        public SifrantOprostitevTakseModel[] GetSifrantOprostitveTakse() => Sifrant<SifrantOprostitevTakseModel>("sifrantOprostitevTakse");

        public SifrantTipDokumentaModel[] GetSifrantTipDokumenta() => Sifrant<SifrantTipDokumentaModel>("sifrantTipDokumenta");

        public SifrantNapakModel[] GetSifrantNapak() => Sifrant<SifrantNapakModel>("sifrantNapak");

        public SifrantStatusPorocilModel[] GetSifrantStatusPorocil() => Sifrant<SifrantStatusPorocilModel>("sifrantStatusPorocil");

        public SifrantCasovneOmejitveModel[] GetSifrantCasovnihOmejitev() => Sifrant<SifrantCasovneOmejitveModel>("sifrantCasovneOmejitve");

        /// <summary>
        /// Adds a row to an open batch; a row without rowId gets its position, so that the answer's
        /// errors can be matched to it.
        /// </summary>
        private static bool Add<T>(List<T> batch, T row) where T : class {
            // Returns false when no batch is open or the row is null, and the row is not added.
            if (batch == null || row == null)
                return false;
            // dynamic binds at run time, so a model type without a settable rowId property throws
            // here.
            dynamic model = row;
            // Example: two rows added with rowId 0 get 1 and 2, while a row that arrives with
            // rowId 5 keeps 5.
            if (model.rowId == 0)
                model.rowId = batch.Count + 1;
            batch.Add(row);
            return true;
        }

        private T[] Sifrant<T>(string operation) where T : new() =>
            Send(operation, new object[0]).Elements("row").Select(Read<T>).ToArray();

        private XElement Send(string operation, IEnumerable<object> rows) {
            // An app setting overrides the built-in address for each mode.
            string url = AjpesTestMode
                ? ConfigurationManager.AppSettings["AjpesTestUrl"] ?? "https://wwwt.ajpes.si/wsrno/eTurizem/wsETurizemPorocanje.asmx"
                : ConfigurationManager.AppSettings["AjpesUrl"] ?? "https://www.ajpes.si/wsrno/eTurizem/wsETurizemPorocanje.asmx";
            // rows.Select(Write) adds one row element per model after the credentials.
            XElement xml = new XElement("request", new XAttribute("operation", operation),
                new XElement("username", username), new XElement("password", password), rows.Select(Write));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            if (certificate != null)
                request.ClientCertificates.Add(certificate);
            // Uses UTF-8 without a byte order mark and no indentation, to match the declared
            // charset.
            byte[] body = new UTF8Encoding(false).GetBytes(xml.ToString(SaveOptions.DisableFormatting));
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            WebResponse response;
            try {
                response = request.GetResponse();
            } catch (WebException e) when (e.Response != null) {
                response = e.Response;
            }
            XElement answer;
            using (response)
            using (Stream stream = response.GetResponseStream())
                answer = XElement.Load(stream);
            // A fault answer becomes a WebException that carries errorId, errorText and
            // errorMessage.
            if (answer.Name == "fault")
                throw new WebException($"AJPES {answer.Element("errorId")?.Value}: {answer.Element("errorText")?.Value} ({answer.Element("errorMessage")?.Value})");
            return answer;
        }

        /// <summary>
        /// A row element with one child per plain field of the model; success and the status lists
        /// are the answer's, not the row's.
        /// </summary>
        private static XElement Write(object model) =>
            new XElement("row", model.GetType().GetProperties()
                .Where(p => p.Name != "success" && (p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
                .Select(p => {
                    // Null values become empty elements, because Convert.ToString of null returns
                    // an empty string.
                    object value = p.GetValue(model);
                    // DateTime is written in the sortable pattern yyyy-MM-ddTHH:mm:ss. Other
                    // values use invariant culture, so decimals use a dot.
                    return new XElement(p.Name, value is DateTime date
                        ? date.ToString("s", CultureInfo.InvariantCulture)
                        : Convert.ToString(value, CultureInfo.InvariantCulture));
                }));

        private static T Read<T>(XElement element) where T : new() {
            T model = new T();
            foreach (XElement field in element.Elements()) {
                // Child elements are matched to properties by local name; an element with no
                // matching property is skipped.
                PropertyInfo property = typeof(T).GetProperty(field.Name.LocalName);
                // Conversion uses invariant culture. Text that does not parse for the property
                // type, such as an empty errorId, throws a FormatException.
                property?.SetValue(model, Convert.ChangeType(field.Value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            return model;
        }
    }
}
