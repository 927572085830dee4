/*
 * Describes one certificate's identifying fields to COM clients as read-write strings. The
 * snake_case names are the names those clients see.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.certificate
{
    [ComVisible(true)]
    [Guid("6F243D48-85C0-4497-8B2A-BD108D147B98")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CertificateModel
    {
        [DispId(10)]
        string friendly_name { get; set; }
        [DispId(20)]
        string serial_number { get; set; }
        /// <summary>
        /// LoadCertificate on _CertificateService takes a value of this same name.
        /// </summary>
        [DispId(30)]
        string thumbprint { get; set; }
        [DispId(40)]
        string issuer_common_name { get; set; }
        [DispId(50)]
        string issuer_organization { get; set; }
        [DispId(60)]
        string subject_common_name { get; set; }
        [DispId(70)]
        string subject_organization { get; set; }
    }
}
