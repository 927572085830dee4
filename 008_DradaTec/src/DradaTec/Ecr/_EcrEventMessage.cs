/*
 * The dispatch interface of EcrEventMessage, one queued terminal reply.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("AC6BE1B5-0C38-4630-A2DE-EF3645736CE7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EcrEventMessage
    {
        [DispId(10)]
        string eventType { get; set; }
        [DispId(20)]
        object data { get; set; }
    }
}
