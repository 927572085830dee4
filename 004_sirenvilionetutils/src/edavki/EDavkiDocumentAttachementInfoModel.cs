/*
 * Holds, for COM clients, one document attachment's id, type, file name and MIME type as plain
 * settable strings.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.edavki
{
    [ComVisible(true), Guid("91605EFE-F836-4234-8277-860138FBD338"), ClassInterface(ClassInterfaceType.None)]
    public class EDavkiDocumentAttachementInfoModel : _EDavkiDocumentAttachementInfoModel
    {
        public string id { get; set; }

        public string type { get; set; }

        public string fileName { get; set; }

        public string mimeType { get; set; }
    }
}
