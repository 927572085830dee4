/*
 * The dispatch interface of EcrPublicConfig, the terminal's network address.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("D2C054F5-4FEF-4DB3-A2D1-0DB641F64CF2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EcrConfigModel
    {
        [DispId(10)]
        string networkIp { get; set; }
        [DispId(20)]
        int networkPort { get; set; }
    }
}
