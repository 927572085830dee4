/*
 * Wraps Newtonsoft.Json serialization and deserialization with one set of options, built fresh on
 * every call.
 */
using System;

using Newtonsoft.Json;

namespace si.renvilio.net.utils.json
{
  public static class JsonSvc
  {
    public static string SerializeObject( object val )
    {
      string res = JsonConvert.SerializeObject( val, getJsonSettings() );
      return res;
    }

    public static TEntity DeserializeObject<TEntity>( string data )
    {
      TEntity res = JsonConvert.DeserializeObject<TEntity>( data, getJsonSettings() );
      return res;
    }

    /// <summary>
    /// Unknown JSON members are ignored and dates use one fixed UTC pattern. The Error callback
    /// prints the message and marks it handled, so a bad member is skipped instead of throwing and
    /// the caller gets a partly filled object.
    /// </summary>
    private static JsonSerializerSettings getJsonSettings() => new JsonSerializerSettings()
    {
      MissingMemberHandling = MissingMemberHandling.Ignore,
      ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
      DateFormatString = "yyyy-MM-ddTHH:mm:ss.fffffffZ",
      DateTimeZoneHandling = DateTimeZoneHandling.Utc,
      Error = ( _, args ) =>
      {
        string errorMessage = args.ErrorContext.Error.Message;
        Console.WriteLine( "JSON ERROR: " + errorMessage );
        args.ErrorContext.Handled = true;
      }
    };
  }
}
