/*
 * Checks a VAT number against the online validation REST service: the request is serialized to
 * JSON through JsonSvc, POSTed, and the reply deserialized into a VIESResponse. Every failure,
 * whether a thrown exception or a reply without vatNumber, comes back as a response with isError
 * set rather than as an exception. CheckVAT retries once on such a result.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

using si.renvilio.net.utils.json;

namespace si.renvilio.net.utils.vies
{
  //--- https://ec.europa.eu/taxation_customs/vies/rest-api
  //--- POST https://ec.europa.eu/taxation_customs/vies/rest-api/check-vat-number
  //--- Request body: { "countryCode": "", "vatNumber" : "" }
  //--- Response body: { "countryCode": "", "vatNumber" : "", "requestDate" : "", "valid" : "", "requestIdentifier" : "", "name" : "", "address" : "" }

  [ComVisible( true )]
  [Guid( "BF3D4C41-D77C-425F-9C8D-BE9E2804929D" )]
  [ClassInterface( ClassInterfaceType.None )]
  public class VIESSvc : _VIESSvc 
  {
    public VIESResponse CheckVAT( VIESRequest request )
    {
      VIESResponse res = checkVAT( request );
      if ( res.isError ) 
      {
        // The second attempt's result is returned as is, so a caller still sees isError when both
        // attempts fail.
        res = checkVAT( request ); //Sometimes a hick-up, just do it again ..
      }
      return res;
    }

    private VIESResponse checkVAT( VIESRequest request )
    {
      HttpWebRequest webReq = (HttpWebRequest)(WebRequest.Create( ConfigurationManager.AppSettings["VIESCheckVatUrl"] ?? "https://ec.europa.eu/taxation_customs/vies/rest-api//check-vat-number" ));
      webReq.ContentType = "application/json;charset=\"utf-8\"";
      webReq.Accept = "application/json";
      webReq.Method = "POST";
      // These ServicePointManager settings are process-wide and affect every later web request in
      // the host, not only this one.
      ServicePointManager.Expect100Continue = true;
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      webReq.ServerCertificateValidationCallback = httpValidateServerCertificate;

      string data = JsonSvc.SerializeObject( request );

      try
      {
        using ( Stream reqStream = webReq.GetRequestStream() )
        {
          using ( StreamWriter sw = new StreamWriter( reqStream ) )
          {
            sw.Write( data );
          }
        }

        using ( WebResponse webResp = webReq.GetResponse() )
        {
          using ( StreamReader sr = new StreamReader( webResp.GetResponseStream() ) )
          {
            string res = sr.ReadToEnd();
            VIESResponse respVal = JsonSvc.DeserializeObject<VIESResponse>( res );
            // A reply that parses but has no vatNumber, such as an error payload, is kept whole in
            // errorMessage.
            if ( respVal.vatNumber == null )
            {
              respVal.isError = true;
              respVal.errorMessage = res;
            }
            else respVal.isError = false;
            return respVal;
          }
        }
      }
      catch ( Exception e )
      {
				// Transport errors and non-success HTTP statuses, which GetResponse raises as
				// exceptions, end up here with only the message kept.
				VIESResponse res = new VIESResponse()
				{
					isError = true,
					errorMessage = e.Message
				};
				return res;
      }
    }

    private bool httpValidateServerCertificate(
      object sender,
      X509Certificate certificate,
      X509Chain chain,
      SslPolicyErrors sslPolicyErrors )
    {
      // Returns true only when the platform found no certificate problems.
      return sslPolicyErrors == SslPolicyErrors.None;
    }
  }
}
