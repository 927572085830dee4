/*
 * The dispatch interface COM clients use to capture a signature through MelnonoInkMain.
 */
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ink
{
  [ComVisible( true )]
  [Guid( "89CA11DB-1810-445D-A0D2-1DFA71936E66" )]
  [InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
  public interface _MelnonoInkMain
  {
    [DispId( 10 )]
    int Mode( int mode = 0 );
    [DispId( 20 )]
    bool RunSignature( string jpgFileNameAndPath );
    [DispId( 30 )]
    void LockIfExists( bool locked );
  }
}
