/*
 * Holds a document's number, date and city as strings, each starting empty rather than null.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("A2C6EC2C-A8FA-4343-BB68-06C4A09137E6")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralDocument : _BentralDocument
    {
		public string number { get; set; }= "";
		public string date { get; set; } = "";

        public string city { get; set; } = "";
    }
}
