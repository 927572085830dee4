/*
 * Data contract with no members, so it serializes as an empty element.
 */
using System.Runtime.Serialization;

namespace brivatia.online.sync.common.rtcnotify
{
    [DataContract]
    public class SNotification
    {
    }
}
