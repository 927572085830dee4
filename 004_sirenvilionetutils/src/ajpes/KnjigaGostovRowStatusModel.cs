/*
 * A COM-visible data holder for a row number, an error message, an error id and an error text. COM
 * clients reach it only through the IDispatch interface below, because ClassInterfaceType.None
 * gives the class no interface of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("475863B0-50B5-4AC2-B8C1-648C2FB5EBEC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class KnjigaGostovRowStatusModel : _KnjigaGostovRowStatusModel {
        /// <summary>
        /// COM needs this public parameterless constructor to create the object; the ints then stay
        /// 0 and the strings stay null.
        /// </summary>
        public KnjigaGostovRowStatusModel() { }
        public KnjigaGostovRowStatusModel(int rowId, string errorMessage, int errorId, string errorText) {
            this.rowId = rowId;
            this.errorMessage = errorMessage;
            this.errorId = errorId;
            this.errorText = errorText;
        }
        public int rowId { get; set; }
        public string errorMessage { get; set; }
        public int errorId { get; set; }
        public string errorText { get; set; }

    }

    [ComVisible(true)]
    [Guid("F11C86D4-FF1F-43A2-9FF4-8BB49899F0A8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _KnjigaGostovRowStatusModel {
        /// <summary>
        /// DispIds step by ten. Late-bound clients call members by these numbers, so renumbering
        /// one changes what existing callers reach.
        /// </summary>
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
