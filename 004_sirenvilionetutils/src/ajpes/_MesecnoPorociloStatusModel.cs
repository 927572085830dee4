/*
 * Declares the dispatch interface of a status result with a packet id and date, success and
 * failure counts and a source. Its members are numbered the same as those of
 * _KnjigaGostovStatusModel.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("BDF1263D-F714-41FD-82C1-9E6541578248")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _MesecnoPorociloStatusModel {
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
