/*
 * Holds the row id and error details for one monthly report row, filled either through the
 * four-argument constructor or through the settable properties.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    /// <summary>
    /// Error detail for one monthly report row, exposed through its dispatch interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("2F9C443F-7874-4218-8B5A-CE231702A59C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MesecnoPorociloRowStatusModel : _MesecnoPorociloRowStatusModel {
        /// <summary>
        /// COM clients can only create this class through a public parameterless constructor.
        /// </summary>
        public MesecnoPorociloRowStatusModel() { }
        /// <summary>
        /// Each argument is stored unchanged, with no checks, so null strings stay null.
        /// </summary>
        public MesecnoPorociloRowStatusModel(int rowId, string errorMessage, int errorId, string errorText) {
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
}
