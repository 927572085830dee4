/*
 * Lists certificates as strings and loads one certificate by its thumbprint for COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.certificate
{
    [ComVisible(true)]
    [Guid("DC8CC26C-B0EF-4A08-8CAB-B3E0CD8C7C09")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CertificateService
    {
        [DispId(10)]
        string[] LoadCertificateList();
        [DispId(20)]
        CertificateModel LoadCertificate(string thumbprint);
    }
}
