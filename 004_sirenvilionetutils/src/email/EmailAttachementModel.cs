/*
 * COM-visible attachment entry; EmailService builds an Attachment from fullPath alone, so that
 * path must name a readable file, and name is not read there.
 */
using System;

namespace si.renvilio.net.utils.email
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("3ED497F2-6864-48A1-AA25-4103D64089C2")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EmailAttachementModel : _EmailAttachementModel
    {
        public string name { get; set; }
        public string fullPath { get; set; }
    }
}
