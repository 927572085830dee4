/*
 * Serializes and deserializes objects with Newtonsoft.Json through two static wrappers that build
 * fresh settings on every call. The settings ignore unknown JSON members and reference loops,
 * write dates in UTC with seven fractional-second digits, and absorb errors instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using si.renvilio.net.utils.other;
using System;

namespace si.renvilio.net.utils.json
{
    public class JsonService : AssemblyResourceLoaderBase
    {
        public static string SerializeObject(object val)
        {
            return JsonConvert.SerializeObject(val, getJsonSettings());
        }

        public static TEntity DeserializeObject<TEntity>(string data)
        {
            return JsonConvert.DeserializeObject<TEntity>(data, getJsonSettings());
        }

        private static JsonSerializerSettings getJsonSettings()
        {
            var settings = new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                DateFormatString = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.fffffffZ",
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                Error = (_, args) =>
                {
                    var message = args.ErrorContext.Error.Message;
                    Console.WriteLine("JSON ERROR: " + message);
                    // Marking the error handled makes the serializer skip the failing member and
                    // continue, so the caller gets a partial result instead of that exception. The
                    // message reaches only the console.
                    args.ErrorContext.Handled = true;
                }
            };

            return settings;
        }
    }
}
