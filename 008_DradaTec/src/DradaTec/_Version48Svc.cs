/*
 * The dispatch interface COM clients use to ask Version48Svc for the library version.
 */
using System.Runtime.InteropServices;

namespace DradaTec
{
  [ComVisible( true )]
  [Guid( "C74EC20C-66BE-4226-96D4-412F4523581D" )]
  [InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
  public interface _Version48Svc
  {
    [DispId( 10 )]
    string GetVersion();
  }
}
