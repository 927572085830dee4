using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible title in one language; both fields default to empty strings.
    /// </summary>
    [Guid("01E418D0-C17D-482C-9AFF-BD8D6F699173")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralName : _BentralName
    {
        /**
         * <summary>Property tipa string za hranjenje jezika</summary>
         */
        public string language { get; set; } = "";
        /**
         * <summary>Property tipa string za zapisovanje/branje naslova v izbranimu jeziku</summary>
         */
		public string title { get; set; } = "";
    }
}
