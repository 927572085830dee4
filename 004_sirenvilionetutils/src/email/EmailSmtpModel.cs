/*
 * COM-visible SMTP settings with defaults of an empty server, port 587, empty credentials and SSL
 * off; mailSendSmtp applies credentials only when username is not empty.
 */
using System;

namespace si.renvilio.net.utils.email
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("4527C39B-5294-42D7-A3DD-20AE724B81FE")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EmailSmtpModel : _EmailSmtpModel
    {
        public string server { get; set; } = "";
        public int port { get; set; } = 587;
        public string username { get; set; } = "";
        public string password { get; set; } = "";
        public bool enableSsl { get; set; } = false;
    }
}
