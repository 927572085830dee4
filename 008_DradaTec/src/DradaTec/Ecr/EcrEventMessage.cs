/*
 * COM-visible event record that pairs an event type name with an arbitrary payload; COM clients
 * reach it only through _EcrEventMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("B1463802-9493-4465-B061-4B3CD3AF072A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcrEventMessage : _EcrEventMessage
    {
        public string eventType { get; set; }
        public object data { get; set; }

    }
}
