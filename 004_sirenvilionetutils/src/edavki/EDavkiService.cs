/*
 * Wraps a certificate-authenticated SOAP client for the eDavki portal so COM callers can log in,
 * list received and deposited documents with their attachments, and download attachments. The
 * setters fill in the URL and the thumbprint. Login then builds the client and stores the session
 * string, and every later call passes that session back to the client. XML responses are parsed
 * with namespace-bound XPath into model arrays. Each public method catches its own errors, stores
 * the exception text in lastError and returns false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using si.renvilio.net.utils.eDavki.soap;

namespace si.renvilio.net.utils.edavki
{
    /// <summary>
    /// Exposed to COM under a fixed GUID; with ClassInterfaceType.None, clients use the implemented
    /// _EDavkiService interface.
    /// </summary>
    [ComVisible(true), Guid("AA3A16B7-DC2E-486E-B8D6-0C28C0D596CC"), ClassInterface(ClassInterfaceType.None)]
    public class EDavkiService : _EDavkiService
    {
        /// <summary>
        /// Holds the full ToString of the last caught exception. It is overwritten on each failure
        /// and not cleared on success, so it is only meaningful right after a false or null result.
        /// </summary>
        private string _lastError = string.Empty;
        public string lastError { get { return this._lastError; } }

        #region private variables
        /// <summary>
        /// Session returned by LoginUsingClientCertificate. It is empty until Login succeeds and is
        /// passed unchanged to every service call.
        /// </summary>
        private string eDavkiSession = string.Empty;
        private string eDavkiUrl = "https://edavki.durs.si/SoapPortal/EdpSoapService.asmx";
        private string eDavkiThumbprint = string.Empty;
        /// <summary>
        /// Null until Login. Any listing or download called before then throws inside its own try
        /// block and reports failure.
        /// </summary>
        private EdpSoapServiceSoapClient edpClient;
        #endregion

        #region public methods
        /// <summary>
        /// Takes effect only at the next Login, which reads eDavkiUrl when it builds the endpoint.
        /// </summary>
        public bool SetEDavkiUrl(string url)
        {
            this.eDavkiUrl = url;

            return true;
        }
        public bool SetCertificate(string thumbprint)
        {
            // Stored upper-cased for the lookup in LoadCertificateX509. A null thumbprint throws
            // here instead of returning false.
            this.eDavkiThumbprint = thumbprint.ToUpper();
            return true;
        }
        public bool Login(int taxNumber, string taxType)
        {
            try
            {
                // izberi certificate
                var certs = new si.renvilio.net.utils.certificate.CertificateService();
                string[] lista = certs.LoadCertificateList();
                // If no certificate is found, Login returns false without setting lastError.
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = certs.LoadCertificateX509(this.eDavkiThumbprint);
                if (cert == null)
                    return false;

                // odpri edpClient
                var binding = new System.ServiceModel.BasicHttpBinding();
                // Transport mode means HTTPS, with the client certificate used as the credential
                // for the connection.
                binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Certificate;
                // 52428800 bytes is 50 × 1024 × 1024. For a buffered BasicHttpBinding,
                // MaxBufferSize must equal MaxReceivedMessageSize, so both are set to the same
                // value.
                binding.MaxReceivedMessageSize = 52428800; // 50MB
                binding.MaxBufferSize = 52428800; // 50MB
                System.ServiceModel.EndpointAddress ea = new System.ServiceModel.EndpointAddress(eDavkiUrl);
                // Any previous client is closed before it is replaced, so repeated logins do not
                // leave channels open.
                this.closeClient();
                this.edpClient = new EdpSoapServiceSoapClient(binding, ea);
                // The certificate must be attached before the first call, because the channel
                // opens with it.
                this.edpClient.ClientCredentials.ClientCertificate.Certificate = cert;

                // poskusi login
                this.eDavkiSession = this.edpClient.LoginUsingClientCertificate(taxNumber, taxType);
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return false;
            }

            return true;
        }
        public bool Logout()
        {
            try
            {
                // Only the server call is made; edpClient and eDavkiSession are left as they are.
                this.edpClient.Logout(this.eDavkiSession);
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return false;
            }

            return true;
        }
        public EDavkiDocumentInfoModel[] PrejetiDokumentiList(int maxStarostDni)
        {
            try
            {
                // The window runs from maxStarostDni days before now up to now; for example, 30
                // gives the last 30 days.
                string xml = this.edpClient.GetReceivedDocumentList(this.eDavkiSession, DateTime.Now.AddDays(-maxStarostDni), DateTime.Now);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                // Prefix g must be bound to the response namespace, or the XPath in
                // loadDocumentInfoXml matches nothing and an empty array is returned.
                nsmgr.AddNamespace("g", xmlNSDocumentInfo);
                XmlNode root = doc.DocumentElement;

                List<EDavkiDocumentInfoModel> lst = loadDocumentInfoXml(root, nsmgr);
                return lst.ToArray();
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return null;
            }
        }
        public EDavkiDocumentInfoModel[] PrejetiDokumentiInPrilogeList(int maxStarostDni)
        {
            try
            {
                var dokumenti = this.PrejetiDokumentiList(maxStarostDni);
                // If PrejetiDokumentiList failed, it returned null. The foreach then throws, and
                // lastError is replaced by that exception.
                foreach (var dok in dokumenti)
                {
                    // One service call is made per document. A failed attachment lookup leaves
                    // that document's attachements null, while the rest of the list is still
                    // returned.
                    dok.attachements = this.PrilogeDokumentaList(dok.documentNumber);
                }
                return dokumenti;
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return null;
            }
        }
        public EDavkiDocumentInfoModel[] VlozeniDokumentiList(int maxStarostDni)
        {
            try
            {
                // Uses the same date window as the received list; the last two arguments are fixed
                // literals.
                string xml = this.edpClient.GetDepositedDocumentList(this.eDavkiSession, DateTime.Now.AddDays(-maxStarostDni), DateTime.Now,
                    "DisplayAll", "-1");

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("g", xmlNSDocumentInfo);
                XmlNode root = doc.DocumentElement;

                List<EDavkiDocumentInfoModel> lst = loadDocumentInfoXml(root, nsmgr);
                return lst.ToArray();
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return null;
            }
        }
        public EDavkiDocumentInfoModel[] VlozeniDokumentiInPrilogeList(int maxStarostDni)
        {
            try
            {
                // Same pattern as PrejetiDokumentiInPrilogeList, with one attachment request per
                // deposited document.
                var dokumenti = this.VlozeniDokumentiList(maxStarostDni);
                foreach (var dok in dokumenti)
                {
                    dok.attachements = this.PrilogeDokumentaList(dok.documentNumber);
                }
                return dokumenti;
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return null;
            }
        }
        public EDavkiDocumentAttachementInfoModel[] PrilogeDokumentaList(string documentNumber)
        {
            try
            {
                string xml = this.edpClient.GetDocumentAttachmentList(this.eDavkiSession, documentNumber);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                var nsmgr = new XmlNamespaceManager(doc.NameTable);
                // Attachment lists use their own schema namespace, so here the prefix is bound to
                // xmlNSDocumentAttachementInfo.
                nsmgr.AddNamespace("g", xmlNSDocumentAttachementInfo);
                XmlNode root = doc.DocumentElement;

                List<EDavkiDocumentAttachementInfoModel> lst = loadDocumentAttachementInfoXml(root, nsmgr);
                return lst.ToArray();
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return null;
            }
        }
        public bool PrenesiPrilogo(string path, string fileName, string documentNumber, string attachementId)
        {
            try
            {
                string mimeType = "";
                byte[] content = new byte[0];

                string filename = this.edpClient.DownloadAttachment(this.eDavkiSession, documentNumber, attachementId, out mimeType, out content);

                // The content is written under the caller's fileName inside path, and
                // WriteAllBytes overwrites any existing file of that name.
                string fullName = System.IO.Path.Combine(path, fileName);
                System.IO.File.WriteAllBytes(fullName, content);
            }
            catch (Exception ex)
            {
                this._lastError = ex.ToString();
                return false;
            }

            return true;
        }

        #endregion

        #region private methods
        /// <summary>
        /// The paths start at the document root, so only a DocumentList root yields entries. Each
        /// DocumentInfo becomes one model, and any missing subelement becomes an empty string.
        /// </summary>
        static private List<EDavkiDocumentInfoModel> loadDocumentInfoXml(XmlNode root, XmlNamespaceManager nsm)
        {
            List<EDavkiDocumentInfoModel> lst = new List<EDavkiDocumentInfoModel>();

            var dokumenti = root.SelectNodes("/g:DocumentList/g:DocumentInfo", nsm);
            foreach (XmlNode dok in dokumenti)
            {
                EDavkiDocumentInfoModel info = new EDavkiDocumentInfoModel();
                info.documentNumber = getSubNodeText(dok, "g:documentNumber", nsm);
                info.formType = getSubNodeText(dok, "g:form/g:type", nsm);
                info.formVersion = getSubNodeText(dok, "g:form/g:version", nsm);
                info.status = getSubNodeText(dok, "g:status", nsm);
                info.depositedTimestamp = getSubNodeText(dok, "g:depositedTimestamp", nsm);
                info.requestDocumentId = getSubNodeText(dok, "g:requestDocumentId", nsm);

                lst.Add(info);
            }

            return lst;
        }
        static private List<EDavkiDocumentAttachementInfoModel> loadDocumentAttachementInfoXml(XmlNode root, XmlNamespaceManager nsm)
        {
            List<EDavkiDocumentAttachementInfoModel> lst = new List<EDavkiDocumentAttachementInfoModel>();

            // Same shape for attachment lists: one model per DocumentAttachment under a
            // DocumentAttachmentInfo root.
            var priloge = root.SelectNodes("/g:DocumentAttachmentInfo/g:DocumentAttachment", nsm);
            foreach (XmlNode pri in priloge)
            {
                EDavkiDocumentAttachementInfoModel info = new EDavkiDocumentAttachementInfoModel();
                info.id = getSubNodeText(pri, "g:Id", nsm);
                info.type = getSubNodeText(pri, "g:Type", nsm);
                info.fileName = getSubNodeText(pri, "g:FileName", nsm);
                info.mimeType = getSubNodeText(pri, "g:MimeType", nsm);

                lst.Add(info);
            }

            return lst;
        }
        /// <summary>
        /// Close shuts the channel down gracefully. If it throws, for example on a faulted channel,
        /// Abort tears it down so Login can still create a new client.
        /// </summary>
        private void closeClient()
        {
            if (this.edpClient == null)
                return;
            try
            {
                this.edpClient.Close();
            }
            catch (Exception)
            {
                this.edpClient.Abort();
            }
        }
        /// <summary>
        /// Returns an empty string rather than null for a missing subelement, so the model fields
        /// filled here are never null.
        /// </summary>
        static private string getSubNodeText(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            XmlNode subNode = node.SelectSingleNode(xpath, nsm);
            if (subNode == null)
                return string.Empty;

            return subNode.InnerText;
        }
        /// <summary>
        /// Namespace URIs that the g prefix is bound to; they must exactly match the namespaces in
        /// the service's XML responses.
        /// </summary>
        private const string xmlNSDocumentInfo = "http://edavki.durs.si/WebServices/SoapPortal/Schemas/DocumentInfo_1.xsd";
        private const string xmlNSDocumentAttachementInfo = "http://edavki.durs.si/WebServices/SoapPortal/Schemas/DocumentAttachmentInfo_1.xsd";
        #endregion
    }
}
