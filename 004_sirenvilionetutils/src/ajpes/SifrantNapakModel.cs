/*
 * A COM-visible pair of an integer error id and its description, reachable by COM clients through
 * the dispatch interface below.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("3D1705E0-3AFA-4A3D-A123-440AE92F0D41")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantNapakModel : _SifrantNapakModel {
        public SifrantNapakModel() { }
        public SifrantNapakModel(int errorId, string description) {
            this.errorId = errorId;
            this.description = description;
        }
        public int errorId { get; set; }
        public string description { get; set; }

    }

    [ComVisible(true)]
    [Guid("D80DA78C-468E-4118-A8D9-BA8BC738B307")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantNapakModel {
        /// <summary>
        /// These DispIds are fixed so late-bound callers keep reaching the same member; renumbering
        /// them changes what existing calls do.
        /// </summary>
        [DispId(10)]
        int errorId { set; get; }

        [DispId(20)]
        string description { set; get; }

    }
}
