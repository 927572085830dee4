using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible image; both fields default to null.
    /// </summary>
    [Guid("F046B6D7-982C-4CD2-B906-37C1A8CE3924")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralImage : _BentralImage
    {
        /**
         * <summary>Spremlnjivka tipa <see cref="String"/> za hranjenje spletnega url naslova slike</summary>
         */
		public string url { get; set; }
        /**
         * <summary>Spremlnjivka tipa <see cref="String"/> za hranjenje opisa slike</summary>
         */
		public string description { get; set; } 
    }
}
