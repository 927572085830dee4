/*
 * Log entry that WCF serializes as a data contract with all five properties as members, so the
 * server can send it through the panel's log callbacks.
 */
using System;
using System.Runtime.Serialization;
using brivatia.online.sync.common.enums;

namespace brivatia.online.sync.common.logs
{
    /// <summary>One log entry, kept locally or pushed by the server.</summary>
    [DataContract]
    public class SEventLogEntry
    {
        [DataMember] public DateTime Created { get; set; }
        [DataMember] public ELogLevel Level { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public string Exception { get; set; }
        [DataMember] public string Source { get; set; }
    }
}
