/*
 * Declares the IDispatch COM contract for attachment metadata: id, type, file name and MIME type,
 * each under a fixed DispId spaced by ten.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.edavki
{
    [ComVisible(true)]
    [Guid("AADC83CD-326D-4C14-84D9-48DB7C050948")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EDavkiDocumentAttachementInfoModel
    {
        [DispId(10)]
        string id { get; set; }
        [DispId(20)]
        string type { get; set; }
        [DispId(30)]
        string fileName { get; set; }
        [DispId(40)]
        string mimeType { get; set; }
    }
}
