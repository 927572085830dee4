/*
 * A COM-visible record of an id, a description and an integer value. COM creates it empty, or the
 * three-argument constructor fills it, and script clients use it only through the IDispatch
 * interface that follows.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("5E74458A-F5E1-46E4-8084-0E37B482B31D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantCasovneOmejitveModel : _SifrantCasovneOmejitveModel {
        public SifrantCasovneOmejitveModel() { }
        /// <summary>
        /// Arguments are stored as given, with no range check on the integers and no null check on
        /// description.
        /// </summary>
        public SifrantCasovneOmejitveModel(int limitId, string description, int value) {
            this.limitId = limitId;
            this.description = description;
            this.value = value;
        }
        public int limitId { get; set; }
        public string description { get; set; }
        public int value { get; set; }

    }

    [ComVisible(true)]
    [Guid("CF21EF5D-2B22-4083-A81C-A09527236B65")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantCasovneOmejitveModel {
        [DispId(10)]
        int limitId { set; get; }

        [DispId(20)]
        string description { set; get; }

        [DispId(30)]
        int value { set; get; }

    }

}
