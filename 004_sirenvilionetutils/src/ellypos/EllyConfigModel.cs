/*
 * COM-visible settings bag holding a base URL, a timeout in seconds, terminal and ecr identifiers
 * and an ecr secret; it only stores values and checks none of them.
 */
using System;

namespace si.renvilio.net.utils.ellypos
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("78625553-FB56-49EC-BE35-AD614FA13687")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EllyConfigModel : _EllyConfigModel
    {
        public string baseUrl { get; set; }
        public int timeoutSeconds { get; set; }
        public string terminalIdentifier { get; set; }
        public string ecrIdentifier { get; set; }
        public string ecrSecret { get; set; }
    }
}
