/*
 * Holds one server message string in an internal class without COM attributes.
 */
namespace si.renvilio.net.utils.bentral
{
    class BentralServerMessage
    {
        public string message { get; set; }
    }
}
