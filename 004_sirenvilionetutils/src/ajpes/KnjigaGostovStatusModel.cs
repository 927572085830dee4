using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes
{
    /// <summary>
    /// Summary of one sent guest book packet, exposed to COM callers through the _KnjigaGostovStatusModel interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("0463E5C5-4BF8-475B-822E-1FD0D47BB0A9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class KnjigaGostovStatusModel : _KnjigaGostovStatusModel
    {
        public string packetId { get; set; }
        public DateTime packetDate { get; set; }
        public int successCount { get; set; }
        public int failedCount { get; set; }
        public string source { get; set; }
    }
}
