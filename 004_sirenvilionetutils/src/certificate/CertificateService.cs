/*
 * Reads client certificates either from the current user's X509 store or from a password-protected
 * file, and returns them as CertificateModel objects or as the X509Certificate2 itself.
 * LoadCertificateList fills a dictionary keyed by upper-cased thumbprint. LoadCertificate and
 * LoadCertificateX509 look certificates up in that dictionary, calling LoadCertificateList first
 * only when it is empty, so with an empty store the store is read again on every lookup. The
 * file-based methods do not use the dictionary. Issuer and subject common name and organization
 * are picked out of the distinguished-name strings by plain text search, and the same parsing
 * appears in both model-building methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace si.renvilio.net.utils.certificate {

    /// <summary>
    /// Certificate service class.
    /// </summary>
    [ComVisible(true)]
    [Guid("1A04EE65-F5DF-4124-8011-E33CA6694493")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CertificateService : _CertificateService {
        
        // in-memory certificate list
        private Dictionary<string, X509Certificate2> _certificateDictionary = new Dictionary<string, X509Certificate2>();

        /// <summary>
        /// Load thumbprints (list) of installed client certificates
        /// </summary>
        /// <returns>list of installed certificates (thumbprint)</returns>
        public string[] LoadCertificateList() {

            // list stack
            List<string> certificateList = new List<string>();

            // clear certificate dictionary
            _certificateDictionary.Clear();

            // load X509 store
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            // Read-only access is enough because certificates are only listed here.
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = store.Certificates;
            // Keys and returned strings are upper-cased, so a lower-case thumbprint still matches
            // once LoadCertificate upper-cases it; Dictionary.Add throws if the same upper-cased
            // thumbprint occurs twice in the collection.
            foreach (X509Certificate2 x509 in certCollection) {
                _certificateDictionary.Add(x509.Thumbprint.ToUpper(), x509);
                certificateList.Add(x509.Thumbprint.ToUpper());
            }
            // The dictionary keeps the certificate objects after the store is closed, and later
            // lookups reuse them until the next LoadCertificateList clears and refills it.
            store.Close();

            // return stack
            return certificateList.ToArray();

        }

        /// <summary>
        /// Load certificate by thumbprint
        /// </summary>
        /// <param name="thumbprint">certificate thumbprint</param>
        /// <returns>certificate</returns>
        public CertificateModel LoadCertificate(string thumbprint) {

            // check if loaded
            if (_certificateDictionary.Count < 1) 
                LoadCertificateList();

            // make sure in upper case
            thumbprint = thumbprint.ToUpper();

            // return variable
            CertificateModel certificate = null;

            // look in collection
            if (_certificateDictionary.ContainsKey(thumbprint)) {

                // found
                X509Certificate2 foundCertificate = _certificateDictionary[thumbprint];
                // Fields not found below keep the model's empty-string defaults, and the
                // friendly-name step relies on that when it falls back from common name to
                // organization.
                certificate = new CertificateModel();

                // make x509 certificate english friencly
                // issuer
                int index;
                // Takes the text after the first "CN=" up to the next comma, so "CN=Test CA,
                // O=Example, C=SI" gives issuer_common_name "Test CA"; with no comma the rest of
                // the string is taken, and a value that itself contains a comma keeps only the
                // part before it.
                string issuer = foundCertificate.IssuerName.Name;
                index = issuer.IndexOf("CN=");
                if (index > -1) {
                    string cn = issuer.Substring(index + 3);
                    index = cn.IndexOf(",");
                    if (index > -1)
                        cn = cn.Substring(0, index);
                    certificate.issuer_common_name = cn;
                }
                // Searches the whole issuer string again from the start; in the example above "O="
                // is found and "Example" is kept.
                index = issuer.IndexOf("O=");
                if (index > -1) {
                    string o = issuer.Substring(index + 2);
                    index = o.IndexOf(",");
                    if (index > -1)
                        o = o.Substring(0, index);
                    certificate.issuer_organization = o;
                }

                // subject
                string subject = foundCertificate.SubjectName.Name;
                // Uses the same parsing for the subject to fill subject_common_name and
                // subject_organization.
                index = subject.IndexOf("CN=");
                if (index > -1) {
                    string cn = subject.Substring(index + 3);
                    index = cn.IndexOf(",");
                    if (index > -1)
                        cn = cn.Substring(0, index);
                    certificate.subject_common_name = cn;
                }
                index = subject.IndexOf("O=");
                if (index > -1) {
                    string o = subject.Substring(index + 2);
                    index = o.IndexOf(",");
                    if (index > -1)
                        o = o.Substring(0, index);
                    certificate.subject_organization = o;
                }

                // friendly name
                certificate.friendly_name = string.IsNullOrEmpty(certificate.subject_common_name) ? certificate.subject_organization : certificate.subject_common_name;
                // Builds the subject CN, or the subject O when the CN is empty, followed by the
                // issuer CN or O in parentheses: a subject O of "Example" and an issuer CN of
                // "Test CA" give "Example (Test CA)"; with all four fields empty the result is "
                // ()".
                certificate.friendly_name += " (";
                certificate.friendly_name += string.IsNullOrEmpty(certificate.issuer_common_name) ? certificate.issuer_organization : certificate.issuer_common_name;
                certificate.friendly_name += ")";

                // make new model
                certificate.serial_number = foundCertificate.SerialNumber;
                // Copies the thumbprint as the certificate reports it, not in the upper-cased form
                // used for the dictionary key.
                certificate.thumbprint = foundCertificate.Thumbprint;

            }

            // return null if no certificate
            return certificate;

        }

        /// <summary>
        /// Load certificate from file
        /// </summary>
        /// <param name="path">file path</param>
        /// <param name="file">file name</param>
        /// <param name="pass">pfx password</param>
        /// <returns>certificate</returns>
        public CertificateModel LoadCertificateFromFile(string path, string file, string pass) {

            // Loads the file with its password on every call without touching the dictionary; a
            // bad path or wrong password makes the constructor throw.
            X509Certificate2 foundCertificate = new X509Certificate2(Path.Combine(path, file), pass);

            CertificateModel certificate = new CertificateModel();

            // make x509 certificate english friencly
            // issuer
            int index;
            // Repeats the issuer, subject and friendly-name parsing from LoadCertificate, so any
            // change there needs to be made here too.
            string issuer = foundCertificate.IssuerName.Name;
            index = issuer.IndexOf("CN=");
            if (index > -1) {
                string cn = issuer.Substring(index + 3);
                index = cn.IndexOf(",");
                if (index > -1)
                    cn = cn.Substring(0, index);
                certificate.issuer_common_name = cn;
            }
            index = issuer.IndexOf("O=");
            if (index > -1) {
                string o = issuer.Substring(index + 2);
                index = o.IndexOf(",");
                if (index > -1)
                    o = o.Substring(0, index);
                certificate.issuer_organization = o;
            }

            // subject
            string subject = foundCertificate.SubjectName.Name;
            index = subject.IndexOf("CN=");
            if (index > -1) {
                string cn = subject.Substring(index + 3);
                index = cn.IndexOf(",");
                if (index > -1)
                    cn = cn.Substring(0, index);
                certificate.subject_common_name = cn;
            }
            index = subject.IndexOf("O=");
            if (index > -1) {
                string o = subject.Substring(index + 2);
                index = o.IndexOf(",");
                if (index > -1)
                    o = o.Substring(0, index);
                certificate.subject_organization = o;
            }

            // friendly name
            certificate.friendly_name = string.IsNullOrEmpty(certificate.subject_common_name) ? certificate.subject_organization : certificate.subject_common_name;
            certificate.friendly_name += " (";
            certificate.friendly_name += string.IsNullOrEmpty(certificate.issuer_common_name) ? certificate.issuer_organization : certificate.issuer_common_name;
            certificate.friendly_name += ")";

            // make new model
            certificate.serial_number = foundCertificate.SerialNumber;
            certificate.thumbprint = foundCertificate.Thumbprint;
            // Reset releases the loaded certificate once its values are copied into the model,
            // which keeps no reference to it.
            foundCertificate.Reset();

            // Unlike LoadCertificate, this path has no null result; failures surface as exceptions
            // instead.
            return certificate;

        }

        /// <summary>
        /// Laod certificate with X509 wrapper C# object
        /// </summary>
        /// <param name="thumbprint">certificate thumbprint</param>
        /// <returns>X509 certificate object wrapper</returns>
        public X509Certificate2 LoadCertificateX509(string thumbprint) {

            // check if loaded
            if (_certificateDictionary.Count < 1) 
                LoadCertificateList();

            // make sure in upper case
            thumbprint = thumbprint.ToUpper();

            // look in collection
            if (_certificateDictionary.ContainsKey(thumbprint)) {

                // found certificate
                X509Certificate2 foundCertificate = _certificateDictionary[thumbprint];

                // return found certificate
                return foundCertificate;
            } else
                return null;

        }

        /// <summary>
        /// Load certificate from file as native X509 object.
        /// </summary>
        /// <param name="path">file path</param>
        /// <param name="file">file name</param>
        /// <param name="pass">pfx password</param>
        /// <returns>certificate</returns>
        public X509Certificate2 LoadCertificateX509FromFile(string path, string file, string pass) {

            // Returns the loaded certificate without caching it, so the caller holds it apart from
            // the dictionary.
            X509Certificate2 foundCertificate = new X509Certificate2(Path.Combine(path, file), pass);

            return foundCertificate;

        }

    }
}
