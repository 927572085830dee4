/*
 * Declares the dispatch interface of a status result: a packet id and date, success and failure
 * counts, and a source string. Its members and DispIds mirror _MesecnoPorociloStatusModel exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("976DCBA6-BD79-45AB-AF98-2296EBE0A876")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _KnjigaGostovStatusModel {
        [DispId(10)]
        string packetId { set; get; }

        [DispId(20)]
        DateTime packetDate { set; get; }

        [DispId(30)]
        int successCount { set; get; }

        [DispId(40)]
        int failedCount { set; get; }

        [DispId(50)]
        string source { set; get; }

    }
}
