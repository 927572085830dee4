/*
 * Holds the text fields that CertificateService fills for one certificate: the common name and
 * organization from both the issuer and the subject, the serial number, the thumbprint and a
 * combined friendly name.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.certificate {

    /// <summary>
    /// Certificate model
    /// </summary>
    [ComVisible(true)]
    [Guid("F0CA15B4-2711-4836-986B-85D558AE47F9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CertificateModel : _CertificateModel {

        /// <summary>
        /// Certificate friendly name
        /// </summary>
        public string friendly_name {
            get { return _friendly_name; }
            set { _friendly_name = value; }
        }
        /// <summary>
        /// CertificateService builds this from the subject name, followed by the issuer name in
        /// parentheses.
        /// </summary>
        private string _friendly_name = string.Empty;

        /// <summary>
        /// Certificate serial number
        /// </summary>
        public string serial_number {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        private string _serial_number = string.Empty;

        /// <summary>
        /// Certificate thumbprint
        /// </summary>
        public string thumbprint {
            get { return _thumbprint; }
            set { _thumbprint = value; }
        }
        /// <summary>
        /// Stores the thumbprint exactly as the certificate reports it, while CertificateService
        /// upper-cases the argument before looking a certificate up.
        /// </summary>
        private string _thumbprint = string.Empty;

        /// <summary>
        /// Certificate issuer common name
        /// </summary>
        public string issuer_common_name {
            get { return _issuer_common_name; }
            set { _issuer_common_name = value; }
        }
        /// <summary>
        /// Each backing field starts as an empty string, so a name part not found in the
        /// distinguished name reads as empty rather than null unless a caller assigns null.
        /// </summary>
        private string _issuer_common_name = string.Empty;

        /// <summary>
        /// Certificate issuer organization
        /// </summary>
        public string issuer_organization {
            get { return _issuer_organization; }
            set { _issuer_organization = value; }
        }
        private string _issuer_organization = string.Empty;

        /// <summary>
        /// Certificate subject common name
        /// </summary>
        public string subject_common_name {
            get { return _subject_common_name; }
            set { _subject_common_name = value; }
        }
        private string _subject_common_name = string.Empty;

        /// <summary>
        /// Certificate subject organization
        /// </summary>
        public string subject_organization {
            get { return _subject_organization; }
            set { _subject_organization = value; }
        }
        private string _subject_organization = string.Empty;

    }

}
