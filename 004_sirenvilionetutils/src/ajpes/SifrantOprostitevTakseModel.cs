/*
 * A COM-visible record of an integer id and a description, exposed through the IDispatch interface
 * that follows.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("28F5711B-8CF8-4A73-B5AC-B98B1C704378")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SifrantOprostitevTakseModel : _SifrantOprostitevTakseModel {
        public SifrantOprostitevTakseModel() { }
        /// <summary>
        /// The parameter names differ from the property names: the first argument goes to idTax and
        /// the second to description, with no checks.
        /// </summary>
        public SifrantOprostitevTakseModel(int idTakse, string opis) {
            this.idTax = idTakse;
            this.description = opis;
        }
        public int idTax { get; set; }
        public string description { get; set; }
    }

    [ComVisible(true)]
    [Guid("3E54E2CA-EA24-4EEC-8C9F-D6EF62F4D402")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SifrantOprostitevTakseModel {
        [DispId(10)]
        int idTax { set; get; }

        [DispId(20)]
        string description { set; get; }
    }
}
