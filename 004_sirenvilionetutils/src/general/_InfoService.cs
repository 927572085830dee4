using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.general
{
    [ComVisible(true)]
    [Guid("4D943AE0-3D32-4E42-9A9F-3F24ECAD3FF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _InfoService
    {
        [DispId(100)]
        string GetCurrentDirectory();
        [DispId(110)]
        string GetAssemblyVersion();
        [DispId(120)]
        string GetFileVersion();
    }
}
