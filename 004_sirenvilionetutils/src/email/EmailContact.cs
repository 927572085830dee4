/*
 * Carries one address and an optional display name. EmailSend turns it into a MailAddress and uses
 * the name only when it is non-empty.
 */
namespace si.renvilio.net.utils.email
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("3F4FF5B3-C3CF-4769-9ED4-FC62C3275705"), ClassInterface(ClassInterfaceType.None)]
    public class EmailContact : _EmailContact
    {
        public string emailAddress { get; set; }
        public string friendlyName { get; set; }
    }
}
