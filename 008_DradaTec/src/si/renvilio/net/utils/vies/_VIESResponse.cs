/*
 * The dispatch interface of VIESResponse, the result of a VAT number check.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vies
{
  /// <summary>
  /// countryCode and vatNumber keep DispIds 10 and 20 as in _VIESRequest, but the trader properties
  /// move: traderName is 50 there and 80 here, and each Match partner sits 50 higher, e.g.
  /// traderNameMatch 130.
  /// </summary>
  [ComVisible( true )]
  [Guid( "9B1C7638-6C33-4601-AFB8-0D4EF0DA3C1D" )]
  [InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
  public interface _VIESResponse
  {
    [DispId( 10 )]
    string countryCode { get; set; }
    [DispId( 20 )]
    string vatNumber { get; set; }
    /// <summary>
    /// Reaches COM clients as an OLE DATE value through IDispatch.
    /// </summary>
    [DispId( 30 )]
    DateTime requestDate { get; set; }
    [DispId( 40 )]
    bool valid { get; set; }
    [DispId( 50 )]
    string requestIdentifier { get; set; }
    [DispId( 60 )]
    string name { get; set; }
    [DispId( 70 )]
    string address { get; set; }
    [DispId( 80 )]
    string traderName { get; set; }
    [DispId( 90 )]
    string traderStreet { get; set; }
    [DispId( 100 )]
    string traderPostalCode { get; set; }
    [DispId( 110 )]
    string traderCity { get; set; }
    [DispId( 120 )]
    string traderCompanyType { get; set; }
    [DispId( 130 )]
    string traderNameMatch { get; set; }
    [DispId( 140 )]
    string traderStreetMatch { get; set; }
    [DispId( 150 )]
    string traderPostalCodeMatch { get; set; }
    [DispId( 160 )]
    string traderCityMatch { get; set; }
    [DispId( 170 )]
    string traderCompanyTypeMatch { get; set; }
    [DispId( 180 )]
    bool isError { get; set; }
    [DispId( 190 )]
    string errorMessage { get; set; }
  }
}
