/*
 * Dispatch interface for a mail address with a display name, used for emailFrom and for each
 * recipient that emailToAdd adds.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.email
{
    [ComVisible(true)]
    [Guid("9CA7EC73-0641-4D67-9C2C-0F17EF65C019")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailContactModel
    {
        [DispId(10)]
        string address { get; set; }
        [DispId(20)]
        string name { get; set; }
    }
}
