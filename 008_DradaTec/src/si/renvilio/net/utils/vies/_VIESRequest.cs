/*
 * The dispatch interface of VIESRequest, the input of a VAT number check.
 */
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vies
{
  /// <summary>
  /// Read and written by COM clients through IDispatch; the five trader properties reappear in
  /// _VIESResponse, which adds a Match property for each of them.
  /// </summary>
  [ComVisible( true )]
  [Guid( "95AA94E6-FDCD-43D0-8935-7EFCC2B45D94" )]
  [InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
  public interface _VIESRequest
  {
    [DispId( 10 )]
    string countryCode { get; set; }
    [DispId( 20 )]
    string vatNumber { get; set; }
    [DispId( 30 )]
    string requesterMemberStateCode { get; set; }
    [DispId( 40 )]
    string requesterNumber { get; set; }
    [DispId( 50 )]
    string traderName { get; set; }
    [DispId( 60 )]
    string traderStreet { get; set; }
    [DispId( 70 )]
    string traderPostalCode { get; set; }
    [DispId( 80 )]
    string traderCity { get; set; }
    [DispId( 90 )]
    string traderCompanyType { get; set; }
  }
}
