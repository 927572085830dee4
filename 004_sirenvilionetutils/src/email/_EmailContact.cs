/*
 * Declares the late-bound COM contract for a contact. The DispIds fix the dispatch numbers that
 * callers resolve by name.
 */
namespace si.renvilio.net.utils.email
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("91860C74-2F6B-4F46-A892-E0AFCFDFBEEF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailContact
    {
        [DispId(10)]
        string emailAddress { get; set; }
        [DispId(11)]
        string friendlyName { get; set; }
    }
}
