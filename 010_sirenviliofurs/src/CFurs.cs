/*
 * Certificates are read from the current user's personal store into a thumbprint cache, and one of
 * them is made active. That certificate then signs the ZOI, signs premise and invoice requests
 * with an XML signature, and authenticates the TLS connection. A request goes from Envelope
 * through Sign (echo skips this), Post and Answer. The response types read the reply with the
 * namespace manager that Envelope built. Most public methods run through Try, which clears
 * LastError and turns any exception into null or false; Refused copies a refusal into LastError
 * but the response is still returned.
 */
namespace si.renvilio.furs {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography.Xml;
    using System.Text;
    using System.Xml;
    using QRCoder;

    /// <summary>
    /// Main FURS class: settings, certificate choice, ZOI, QR images and the signed SOAP requests
    /// (echo, business premise, invoice) sent over TLS with the active certificate as client
    /// certificate. Failures return null or false and leave their text in LastError.
    /// </summary>
    [ComVisible(true), Guid("F3FDB651-C53B-4373-8F4D-69911DD9D29A"), ClassInterface(ClassInterfaceType.None)]
    public class CFurs : _CFurs {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string FuNs = "http://www.fu.gov.si/";
        /// <summary>
        /// Sign puts this URI into SignedInfo; the static constructor maps it to
        /// CFursSignatureSHA256.
        /// </summary>
        private const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private const string TestUrl = "https://blagajne-test.fu.gov.si:9002/v1/cash_registers";
        private const string ProductionUrl = "https://blagajne.fu.gov.si:9003/v1/cash_registers";

        /// <summary>
        /// Keyed by upper-case thumbprint, so lookups through Find ignore case; a later certificate
        /// with the same thumbprint replaces an earlier one.
        /// </summary>
        private Dictionary<string, X509Certificate2> _certificates = new Dictionary<string, X509Certificate2>();
        /// <summary>
        /// Null until CertificateActivate succeeds; ActiveKey and Post throw while it is null, so
        /// every signing and request call needs it set first.
        /// </summary>
        private X509Certificate2 _active = null;
        private string _furs_url = string.Empty;
        /// <summary>
        /// Cleared at the start of each Try, and set by a failing Try, by Refused and by a failed
        /// CertificateActivate.
        /// </summary>
        private string _last_error = string.Empty;

        static CFurs() {
            // Runs once before the class is first used; SignedXml resolves the SignatureMethod URI
            // through CryptoConfig, so with this entry it uses CFursSignatureSHA256 when Sign
            // signs and FursInvoiceValidate checks.
            CryptoConfig.AddAlgorithm(typeof(CFursSignatureSHA256), RsaSha256);
        }

        // Settings ------------------------------------------------------
        public bool furs_test_mode { get; set; }
        /// <summary>
        /// When empty, the FURS test or production address by furs_test_mode.
        /// </summary>
        public string furs_url {
            // A null or empty _furs_url gives the test address when furs_test_mode is true and
            // production otherwise; assigning an empty string restores this default.
            get { return string.IsNullOrEmpty(_furs_url) ? (furs_test_mode ? TestUrl : ProductionUrl) : _furs_url; }
            set { _furs_url = value; }
        }
        public string file_path { get; set; } = string.Empty;
        /// <summary>
        /// When true, Post adds TLS 1.2 to ServicePointManager.SecurityProtocol before each
        /// request; that setting is process-wide and stays after the call.
        /// </summary>
        public bool furs_new_tls { get; set; }
        public string furs_version {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        // Certificates --------------------------------------------------
        public bool CertificateListRefresh() {
            return Try(() => {
                // Cleared first so certificates removed from the store drop out; on an exception
                // Try returns false with the message in LastError.
                _certificates.Clear();
                // The constructor with only a location opens the current user's personal (My)
                // store.
                X509Store store = new X509Store(StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 x509 in store.Certificates)
                    _certificates[x509.Thumbprint.ToUpper()] = x509;
                store.Close();
                return true;
            });
        }

        /// <summary>
        /// Empty until the cache is filled by CertificateListRefresh or by Find's first lookup.
        /// </summary>
        public string[] CertificateListThumbprints() {
            return new List<string>(_certificates.Keys).ToArray();
        }

        /// <summary>
        /// Returns null for an unknown thumbprint without setting LastError, because this method
        /// does not go through Try.
        /// </summary>
        public SCertificate CertificateLoad(string thumbprint) {
            X509Certificate2 x509 = Find(thumbprint);
            if (x509 == null)
                return null;
            SCertificate certificate = new SCertificate();
            certificate.issuer_common_name = NamePart(x509.IssuerName.Name, "CN=");
            certificate.issuer_organization = NamePart(x509.IssuerName.Name, "O=");
            certificate.subject_common_name = NamePart(x509.SubjectName.Name, "CN=");
            certificate.subject_organization = NamePart(x509.SubjectName.Name, "O=");
            // Subject CN, or O when CN is empty, then issuer CN or O in brackets, e.g. "A (B)".
            certificate.friendly_name = (string.IsNullOrEmpty(certificate.subject_common_name) ? certificate.subject_organization : certificate.subject_common_name)
                + " (" + (string.IsNullOrEmpty(certificate.issuer_common_name) ? certificate.issuer_organization : certificate.issuer_common_name) + ")";
            certificate.serial_number = x509.SerialNumber;
            certificate.thumbprint = x509.Thumbprint;
            return certificate;
        }

        public bool CertificateActivate(string thumbprint) {
            X509Certificate2 x509 = Find(thumbprint);
            // A certificate without a private key cannot sign or serve as TLS client certificate;
            // on failure the previous active certificate stays, and success leaves LastError as it
            // was.
            if (x509 == null || !x509.HasPrivateKey) {
                _last_error = "Certificate " + thumbprint + (x509 == null ? " not found" : " has no private key");
                return false;
            }
            _active = x509;
            return true;
        }

        // ZOI and QR ----------------------------------------------------
        public string CalculateZOI(SFurs_ZOI invoice_zoi) {
            return Try(() => {
                // Signs the ASCII text of invoice_zoi with RSA PKCS#1 v1.5 over SHA-256, then
                // hashes the signature with MD5; Hex turns those 16 bytes into 32 lower-case
                // digits.
                byte[] signature = ActiveKey().SignData(Encoding.ASCII.GetBytes(invoice_zoi.ToString()), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (MD5 md5 = MD5.Create())
                    return Hex(md5.ComputeHash(signature));
            });
        }

        public Bitmap GenerateQR(SFurs_QRCode qr_code_info) {
            return Try(() => Qr(qr_code_info.GetQRCodeText()));
        }

        /// <summary>
        /// A white image of the size of a FURS QR code.
        /// </summary>
        public Bitmap GenerateQRBlank() {
            return Try(() => {
                // The 60 digits only fix the symbol size at level M and four pixels per module;
                // the pattern is then painted white.
                Bitmap bitmap = Qr(new string('0', 60));
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                return bitmap;
            });
        }

        public bool GenerateQRFile(SFurs_QRCode qr_code_info, string file_and_path) {
            // A failed GenerateQR gives null and Save returns false before its own Try runs, so
            // LastError still holds GenerateQR's message.
            return Save(GenerateQR(qr_code_info), file_and_path);
        }

        public bool GenerateQRFileBlank(string file_and_path) {
            return Save(GenerateQRBlank(), file_and_path);
        }

        // Requests ------------------------------------------------------
        public SFurs_EchoResponse FursEcho(SFurs_EchoRequest request) {
            // Echo is not signed, but it still goes through Post, which needs an active
            // certificate as TLS client certificate.
            return Try(() => {
                XmlNamespaceManager nsmgr;
                XmlDocument answer = Post(Envelope(request, out nsmgr), "/echo");
                return new SFurs_EchoResponse(Answer(answer, "EchoResponse"), nsmgr);
            });
        }

        public SFurs_BusinessPremiseResponse FursBusinessPremise(SFurs_BusinessPremiseRequest request) {
            return Try(() => {
                XmlNamespaceManager nsmgr;
                XmlDocument document = Envelope(request, out nsmgr);
                // Signed only after the envelope is complete; any later change to the signed
                // element would no longer match its digest.
                Sign(document, request.id);
                SFurs_BusinessPremiseResponse response = new SFurs_BusinessPremiseResponse(Answer(Post(document, "/invoices/register"), "BusinessPremiseResponse"), nsmgr);
                // A refusal sets LastError while the response is still returned, so a non-null
                // result can carry an error.
                Refused(response.error);
                return response;
            });
        }

        public SFurs_InvoiceResponse FursInvoice(SFurs_InvoiceRequest request) {
            return Try(() => {
                XmlNamespaceManager nsmgr;
                XmlDocument document = Envelope(request, out nsmgr);
                Sign(document, request.id);
                // Same flow as FursBusinessPremise, but with SOAPAction /invoices and an
                // InvoiceResponse element expected in the reply.
                SFurs_InvoiceResponse response = new SFurs_InvoiceResponse(Answer(Post(document, "/invoices"), "InvoiceResponse"), nsmgr);
                Refused(response.error);
                return response;
            });
        }

        /// <summary>
        /// Builds and signs the invoice request as FursInvoice would send it, checks the signature,
        /// and returns the signed XML without sending it.
        /// </summary>
        public string FursInvoiceValidate(SFurs_InvoiceRequest request) {
            return Try(() => {
                XmlNamespaceManager nsmgr;
                XmlDocument document = Envelope(request, out nsmgr);
                Sign(document, request.id);
                XmlElement signature = (XmlElement)document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
                // Built on the signature's parent, as Sign built it on the signed element, so
                // SignedInfo is canonicalized in the same namespace context.
                SignedXml check = new SignedXml((XmlElement)signature.ParentNode);
                check.LoadXml(signature);
                // With verifySignatureOnly true, only the digests and the signature value are
                // checked against the public key, not the certificate chain.
                if (!check.CheckSignature(_active, true))
                    throw new CryptographicException("Signature does not verify");
                return document.OuterXml;
            });
        }

        // Diagnostics ---------------------------------------------------
        public string LastError() {
            // Empty after a successful call through Try; text set by CertificateActivate or
            // Refused stays until the next Try starts.
            return _last_error;
        }

        public string TestOID(string oid) {
            return Try(() => new Oid(oid).FriendlyName);
        }

        /// <summary>
        /// Signs a fixed text with RSA-SHA256 and the active key, verifies it with the public key,
        /// and returns the signature in Base64.
        /// </summary>
        public string TestSHA256() {
            return Try(() => {
                byte[] data = Encoding.ASCII.GetBytes("FURS SHA256 test");
                byte[] signature = ActiveKey().SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // Verifying with the certificate's public key shows that the private key from the
                // store belongs to this certificate.
                if (!_active.GetRSAPublicKey().VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    throw new CryptographicException("RSA-SHA256 signature does not verify");
                return Convert.ToBase64String(signature);
            });
        }

        public string TestZOI(SFurs_ZOI invoice_zoi) {
            string zoi = CalculateZOI(invoice_zoi);
            // Null when CalculateZOI fails, with the reason in LastError; otherwise the signed
            // text, a line break and the ZOI.
            return zoi == null ? null : invoice_zoi.ToString() + Environment.NewLine + zoi;
        }

        // Helpers -------------------------------------------------------
        private T Try<T>(Func<T> job) {
            // Cleared first so LastError describes only this call; an exception becomes
            // default(T), which is null for object results and false for bool ones.
            _last_error = string.Empty;
            try {
                return job();
            } catch (Exception e) {
                _last_error = e.Message;
                return default(T);
            }
        }

        /// <summary>
        /// A refusal still returns the response; its error is also the last error.
        /// </summary>
        private void Refused(SFurs_Error error) {
            // Example: code C and message M give "C: M"; with no error, LastError stays as Try
            // cleared it.
            if (error != null)
                _last_error = error.error_code + ": " + error.error_message;
        }

        private X509Certificate2 Find(string thumbprint) {
            // Fills the cache on first use; if the store is empty, this refresh runs again on
            // every lookup.
            if (_certificates.Count < 1)
                CertificateListRefresh();
            X509Certificate2 x509;
            return thumbprint != null && _certificates.TryGetValue(thumbprint.ToUpper(), out x509) ? x509 : null;
        }

        /// <summary>
        /// Example: name "CN=A, O=B" with key "O=" gives "B"; with "CN=" the rest "A, O=B" is cut
        /// at the first comma to "A"; if the key is absent the result is empty.
        /// </summary>
        private static string NamePart(string name, string key) {
            int index = name.IndexOf(key);
            if (index < 0)
                return string.Empty;
            string part = name.Substring(index + key.Length);
            index = part.IndexOf(",");
            return index > -1 ? part.Substring(0, index) : part;
        }

        private RSA ActiveKey() {
            if (_active == null)
                throw new InvalidOperationException("No active certificate");
            return _active.GetRSAPrivateKey();
        }

        /// <summary>
        /// Two lower-case digits per byte, e.g. {0x0A, 0xFF} gives "0aff".
        /// </summary>
        private static string Hex(byte[] bytes) {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in bytes)
                hex.Append(b.ToString("x2"));
            return hex.ToString();
        }

        /// <summary>
        /// Uses error correction level M and four pixels per module; generator, data and code are
        /// disposed here, and the returned bitmap belongs to the caller.
        /// </summary>
        private static Bitmap Qr(string text) {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
            using (QRCode code = new QRCode(data))
                return code.GetGraphic(4);
        }

        private bool Save(Bitmap bitmap, string file_and_path) {
            // A null bitmap returns false without touching LastError, which then keeps the message
            // of the call that failed to make it.
            if (bitmap == null)
                return false;
            return Try(() => {
                // Disposes the bitmap it was given, even when writing fails, and always writes PNG
                // whatever the file extension.
                using (bitmap)
                    bitmap.Save(file_and_path, ImageFormat.Png);
                return true;
            });
        }

        private static XmlDocument Envelope(IFurs_Base content, out XmlNamespaceManager nsmgr) {
            XmlDocument document = new XmlDocument();
            nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace("soapenv", SoapNs);
            nsmgr.AddNamespace("fu", FuNs);
            document.AppendChild(new SFurs_Soap(content).ToXml(document, nsmgr));
            return document;
        }

        /// <summary>
        /// Enveloped XML signature of the element with the given Id, placed as its last child.
        /// </summary>
        private void Sign(XmlDocument document, string id) {
            // Built on the signed element, so that SignedInfo is canonicalized with the namespaces
            // that are in scope where the signature is placed.
            XmlElement element = new SignedXml(document).GetIdElement(document, id);
            // GetIdElement gives null when no element carries the id, and SignedXml then throws
            // ArgumentNullException, which the caller's Try turns into a null result.
            SignedXml signed = new SignedXml(element);
            signed.SigningKey = ActiveKey();
            signed.SignedInfo.SignatureMethod = RsaSha256;
            Reference reference = new Reference("#" + id);
            reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            // The signature ends up inside the element it signs, so the enveloped transform leaves
            // it out of the digest; without it the digest could not match.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signed.AddReference(reference);
            signed.KeyInfo = new KeyInfo();
            signed.KeyInfo.AddClause(new KeyInfoX509Data(_active));
            signed.ComputeSignature();
            // GetXml returns an element owned by another document, so it has to be imported before
            // it can be appended here.
            element.AppendChild(document.ImportNode(signed.GetXml(), true));
        }

        private XmlDocument Post(XmlDocument document, string soap_action) {
            // Checked here as well because echo reaches Post without going through Sign.
            if (_active == null)
                throw new InvalidOperationException("No active certificate");
            if (furs_new_tls)
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            // The SOAP action goes only into the header; every request is posted to the same
            // furs_url.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(furs_url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", soap_action);
            request.ClientCertificates.Add(_active);
            // UTF-8 without a byte order mark, to match the charset given in ContentType.
            byte[] body = new UTF8Encoding(false).GetBytes(document.OuterXml);
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            XmlDocument answer = new XmlDocument();
            // An HTTP error status makes GetResponse throw WebException, so no reply is parsed and
            // Try reports the exception message.
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
                answer.Load(stream);
            return answer;
        }

        private static XmlElement Answer(XmlDocument answer, string name) {
            // Searches the whole reply for the first element of that name in the fu namespace; if
            // it is missing, the message names the root, e.g. "No InvoiceResponse in the answer:
            // Envelope".
            XmlElement element = answer.GetElementsByTagName(name, FuNs)[0] as XmlElement;
            if (element == null)
                throw new InvalidDataException("No " + name + " in the answer: " + answer.DocumentElement.LocalName);
            return element;
        }
    }
}
