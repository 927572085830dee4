/*
 * A COM-visible record of a string code and a description. COM creates it empty, or the
 * two-argument constructor fills it, and clients read it through its IDispatch interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("A0C67821-FA65-4351-88EB-73D1ED314129")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantTipDokumentaModel : _SifrantTipDokumentaModel {
        public SifrantTipDokumentaModel() { }
        public SifrantTipDokumentaModel(string code, string description) {
            this.code = code;
            this.description = description;
        }
        public string code { get; set; }
        public string description { get; set; }
    }

    [ComVisible(true)]
    [Guid("28CE0EC2-C127-4536-81A8-EDD9406FEEEA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantTipDokumentaModel {
        /// <summary>
        /// Unlike the integer-keyed records here, code is a string, so a COM client passes and
        /// reads it as text.
        /// </summary>
        [DispId(10)]
        string code { set; get; }

        [DispId(20)]
        string description { set; get; }
    }
}
