/*
 * A COM-visible record of two code strings and a name, exposed to late-bound clients only through
 * its IDispatch interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("88678AE9-5F11-493E-B246-4D16F1ABE83F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantDrzavModel : _SifrantDrzavModel {
        public SifrantDrzavModel() { }
        /// <summary>
        /// The third argument is stored in the name property, so DispId 30 returns it. No length or
        /// null check is made on either code.
        /// </summary>
        public SifrantDrzavModel(string code, string code3, string sloName) {
            this.code = code;
            this.code3 = code3;
            this.name = sloName;
        }
        public string code { get; set; }
        public string code3 { get; set; }
        public string name { get; set; }
    }

    [ComVisible(true)]
    [Guid("9CA0018E-E511-498D-9210-50240CE5F417")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantDrzavModel {
        [DispId(10)]
        string code { set; get; }

        [DispId(20)]
        string code3 { set; get; }

        [DispId(30)]
        string name { set; get; }

    }
}
