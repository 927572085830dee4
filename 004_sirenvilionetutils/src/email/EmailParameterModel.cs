/*
 * COM-visible placeholder pair: EmailTemplateRepository replaces each [%code%] in the template
 * with value after turning its line breaks into </br>.
 */
using System;

namespace si.renvilio.net.utils.email
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D2B8177C-6318-48A8-9B47-1508F8B9DF56")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EmailParameterModel : _EmailParameterModel
    {
        public string code { get; set; }
        public string value { get; set; }
    }
}
