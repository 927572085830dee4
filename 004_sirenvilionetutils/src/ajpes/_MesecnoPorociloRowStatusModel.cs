/*
 * Declares the dispatch interface of a per-row error record. Its four members and DispIds match
 * KnjigaGostovRowStatusModel, so clients can read both the same way.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("C2933E70-960B-45EC-9878-4AC6A16B392B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _MesecnoPorociloRowStatusModel {
        [DispId(10)]
        int rowId { set; get; }

        [DispId(20)]
        string errorMessage { set; get; }

        [DispId(30)]
        int errorId { set; get; }

        [DispId(40)]
        string errorText { set; get; }

    }
}
