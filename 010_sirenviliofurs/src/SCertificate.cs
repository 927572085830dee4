/*
 * Holds descriptive text about a certificate (issuer and subject names and organizations, friendly
 * name, serial number, thumbprint) as a COM-visible value object with no logic of its own. Every
 * field starts as an empty string and changes only through its property setter.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// properties through _SCertificate, which the class implements.
    /// </summary>
    [ComVisible(true), Guid("E5D5437B-031C-4191-A5F8-722537D45E6F"), ClassInterface(ClassInterfaceType.None)]
    public class SCertificate : _SCertificate {
        // Fields
        private string _issuer_common_name = string.Empty;
        /// <summary>
        /// Because of the empty-string defaults, an unfilled instance reads back "" rather than
        /// null for every property, though a setter can still store null.
        /// </summary>
        private string _issuer_organization = string.Empty;
        private string _subject_common_name = string.Empty;
        private string _subject_organization = string.Empty;
        private string _friendly_name = string.Empty;
        private string _serial_number = string.Empty;
        private string _thumbprint = string.Empty;

        // Methods
        public SCertificate() {
        }

        // Properties
        public string issuer_common_name {
            get {
                return this._issuer_common_name;
            }
            set {
                this._issuer_common_name = value;
            }
        }

        public string issuer_organization {
            get {
                return this._issuer_organization;
            }
            set {
                this._issuer_organization = value;
            }
        }

        public string subject_common_name {
            get {
                return this._subject_common_name;
            }
            set {
                this._subject_common_name = value;
            }
        }

        public string subject_organization {
            get {
                return this._subject_organization;
            }
            set {
                this._subject_organization = value;
            }
        }

        public string friendly_name {
            get {
                return this._friendly_name;
            }
            set {
                this._friendly_name = value;
            }
        }

        public string serial_number {
            get {
                return this._serial_number;
            }
            set {
                this._serial_number = value;
            }
        }

        /// <summary>
        /// Nothing here computes or checks the thumbprint or serial number; they hold whatever text
        /// the caller assigns.
        /// </summary>
        public string thumbprint {
            get {
                return this._thumbprint;
            }
            set {
                this._thumbprint = value;
            }
        }
    }
}
