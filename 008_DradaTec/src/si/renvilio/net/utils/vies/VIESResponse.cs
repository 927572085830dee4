/*
 * Holds the result of a VAT number check. JSON deserialization matches reply keys to these
 * property names and leaves the default shown here for any key the reply lacks.
 */
using System;
using System.Net.Mail;

using System.Runtime.InteropServices;

using Newtonsoft.Json;

namespace si.renvilio.net.utils.vies
{
  [ComVisible( true )]
  [Guid( "44207876-C60C-42B4-A2DB-6B6E3D63692A" )]
  [ClassInterface( ClassInterfaceType.None )]
  public class VIESResponse : _VIESResponse
  {
    public string countryCode { get; set; } = null;
    public string vatNumber { get; set; } = null;
    public DateTime requestDate { get; set; } = DateTime.MinValue;
    public bool valid { get; set; } = false;
    public string requestIdentifier { get; set; } = null;
    public string name { get; set; } = null;
    public string address { get; set; } = null;
    public string traderName { get; set; } = null;
    public string traderStreet { get; set; } = null;
    public string traderPostalCode { get; set; } = null;
    public string traderCity { get; set; } = null;
    public string traderCompanyType { get; set; } = null;
    public string traderNameMatch { get; set; } = null;
    public string traderStreetMatch { get; set; } = null;
    public string traderPostalCodeMatch { get; set; } = null;
    public string traderCityMatch { get; set; } = null;
    public string traderCompanyTypeMatch { get; set; } = null;
    /// <summary>
    /// isError and errorMessage are set by VIESSvc rather than read from the reply; errorMessage
    /// holds either an exception message or the raw reply body when no vatNumber came back.
    /// </summary>
    public bool isError { get; set; } = false;
    public string errorMessage { get; set; } = "";
  }

}
