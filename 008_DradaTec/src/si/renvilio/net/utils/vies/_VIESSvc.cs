/*
 * The dispatch interface COM clients use to check a VAT number through VIESSvc.
 */
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vies
{
  [ComVisible( true )]
  [Guid( "E423F373-08ED-43B9-9C36-F73C1812A80B" )]
  [InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
  public interface _VIESSvc
  {
    [DispId( 10 )]
    VIESResponse CheckVAT( VIESRequest request );
  }
}
