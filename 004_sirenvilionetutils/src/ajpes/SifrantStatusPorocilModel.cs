/*
 * A COM-visible record that pairs an integer status id with a description. COM clients see only
 * the dispatch interface, because the class declares no class interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("5156A896-4466-4C0C-A4F0-332610CACD53")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantStatusPorocilModel : _SifrantStatusPorocilModel {
        public SifrantStatusPorocilModel() { }
        /// <summary>
        /// Both values are stored unchanged. The parameterless constructor above leaves statusId at
        /// 0 and description null.
        /// </summary>
        public SifrantStatusPorocilModel(int statusId, string description) {
            this.statusId = statusId;
            this.description = description;
        }
        public int statusId { get; set; }
        public string description { get; set; }
    }

    [ComVisible(true)]
    [Guid("7CB563F0-0CEB-490E-BB1D-7D8A6DFD276E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantStatusPorocilModel {
        [DispId(10)]
        int statusId { set; get; }

        [DispId(20)]
        string description { set; get; }

    }

}
