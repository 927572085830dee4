/*
 * COM-visible address and display name pair; EmailService turns each into a MailAddress, which
 * throws on an address it cannot parse.
 */
using System;

namespace si.renvilio.net.utils.email
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0E694DA8-AD40-4B59-AC5D-AB08DFBA97BD")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EmailContactModel : _EmailContactModel
    {
        public string address { get; set; }
        public string name { get; set; }
    }
}
