/*
 * Declares the IDispatch COM contract for one document's metadata, with string fields and an
 * attachments property typed as an EDavkiDocumentAttachementInfoModel array rather than the
 * underscore-prefixed interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.edavki
{
    [ComVisible(true)]
    [Guid("E6C0F80F-27D7-47E0-8A1D-8C1EB1AD9F83")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EDavkiDocumentInfoModel
    {
        [DispId(10)]
        string documentNumber { get; set; }
        [DispId(20)]
        string formType { get; set; }
        [DispId(30)]
        string formVersion { get; set; }
        [DispId(40)]
        string status { get; set; }
        [DispId(50)]
        string depositedTimestamp { get; set; }
        [DispId(60)]
        string requestDocumentId { get; set; }
        [DispId(70)]
        EDavkiDocumentAttachementInfoModel[] attachements { get; set; }
    }
}
