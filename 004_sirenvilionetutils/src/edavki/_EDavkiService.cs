/*
 * Declares the IDispatch COM contract for an eDavki session: after configuration and login,
 * callers list received or deposited documents, with or without attachment details, list one
 * document's attachments by number and save one attachment to a path and file name. Setup and
 * transfer calls return bool, and list calls return model arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.edavki
{
    /// <summary>
    /// Set the certificate, then Login; lastError holds the last failure.
    /// </summary>
    [ComVisible(true)]
    [Guid("9050FB68-73C0-45BF-A042-992EA870B0F7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EDavkiService
    {
        /// <summary>
        /// Read-only through COM, so only the implementing object can set it.
        /// </summary>
        [DispId(10)]
        string lastError { get; }
        [DispId(100)]
        bool SetEDavkiUrl(string url);
        [DispId(110)]
        bool SetCertificate(string thumbprint);
        [DispId(120)]
        bool Login(int taxNumber, string taxType);
        [DispId(130)]
        bool Logout();
        [DispId(140)]
        EDavkiDocumentInfoModel[] PrejetiDokumentiList(int maxStarostDni);
        [DispId(150)]
        EDavkiDocumentInfoModel[] PrejetiDokumentiInPrilogeList(int maxStarostDni);
        [DispId(160)]
        EDavkiDocumentInfoModel[] VlozeniDokumentiList(int maxStarostDni);
        [DispId(170)]
        EDavkiDocumentInfoModel[] VlozeniDokumentiInPrilogeList(int maxStarostDni);
        [DispId(180)]
        EDavkiDocumentAttachementInfoModel[] PrilogeDokumentaList(string documentNumber);
        [DispId(190)]
        bool PrenesiPrilogo(string path, string fileName, string documentNumber, string attachementId);
    }
}
