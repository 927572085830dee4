using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes
{
    /// <summary>
    /// Summary of one sent monthly report packet, exposed to COM callers through the _MesecnoPorociloStatusModel interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("D0FE5787-93CB-4407-89FC-4C1728E25678")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MesecnoPorociloStatusModel : _MesecnoPorociloStatusModel
    {
        public string packetId { get; set; }
        public DateTime packetDate { get; set; }
        public int successCount { get; set; }
        public int failedCount { get; set; }
        public string source { get; set; }
    }
}
