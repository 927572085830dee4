/*
 * Holds, for COM clients, a document's number, form type and version, status, deposit timestamp
 * and request id, all as strings, plus an array of EDavkiDocumentAttachementInfoModel entries for
 * its attachments.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.edavki
{
    [ComVisible(true), Guid("4739A1A4-8A42-40E7-99F7-F57081F69934"), ClassInterface(ClassInterfaceType.None)]
    public class EDavkiDocumentInfoModel : _EDavkiDocumentInfoModel
    {
        // podatki

        public string documentNumber { get; set; }

        public string formType { get; set; }

        public string formVersion { get; set; }

        public string status { get; set; }

        /// <summary>
        /// Kept as text; nothing here parses or checks it.
        /// </summary>
        public string depositedTimestamp { get; set; }

        public string requestDocumentId { get; set; }

        // lista prilog dani kot objekti

        public EDavkiDocumentAttachementInfoModel[] attachements { get; set; }
    }
}
