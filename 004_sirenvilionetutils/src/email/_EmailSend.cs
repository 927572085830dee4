/*
 * Exposes sending to COM. Set tempPath, then call SendGenerateOnly to get the file path, or
 * SendWithExecute to also open the file.
 */
namespace si.renvilio.net.utils.email
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("B097F038-15B2-42C8-A94C-F4F544BCC20C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailSend
    {
        [DispId(10)]
        string tempPath { get; set; }

        [DispId(50)]
        bool SendWithExecute(_EmailMessage emailMessage);

        [DispId(52)]
        string SendGenerateOnly(_EmailMessage emailMessage);
    }
}
