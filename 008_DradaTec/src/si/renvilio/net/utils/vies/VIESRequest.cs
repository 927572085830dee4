/*
 * Carries the input for a VAT number check. JSON serialization uses these property names as the
 * body keys, so renaming a property changes what is sent. Country code and number start empty, and
 * every optional field starts null.
 */
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vies
{
  [ComVisible( true )]
  [Guid( "2159FDEE-F0EC-428C-8A16-238802F646DF" )]
  [ClassInterface( ClassInterfaceType.None )]
  public class VIESRequest : _VIESRequest
  {
    public string countryCode { get; set; } = "";
    public string vatNumber { get; set; } = "";

    public string requesterMemberStateCode { get; set; } = null;
    public string requesterNumber { get; set; } = null;

    public string traderName { get; set; } = null;
    public string traderStreet { get; set; } = null;
    public string traderPostalCode { get; set; } = null;
    public string traderCity { get; set; } = null;
    public string traderCompanyType { get; set; } = null;
  }
}
