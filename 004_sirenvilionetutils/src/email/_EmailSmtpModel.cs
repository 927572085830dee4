/*
 * Dispatch interface for the SMTP settings that mailSendSmtp takes: server and port, a username
 * and password, and a flag for SSL.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.email
{
    [ComVisible(true)]
    [Guid("AB060AD3-BD0A-4B61-9069-2C42C3E80536")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailSmtpModel
    {
        [DispId(10)]
        string server { get; set; }
        [DispId(20)]
        int port { get; set; }
        [DispId(30)]
        string username { get; set; }
        [DispId(40)]
        string password { get; set; }
        [DispId(50)]
        bool enableSsl { get; set; }
    }
}
