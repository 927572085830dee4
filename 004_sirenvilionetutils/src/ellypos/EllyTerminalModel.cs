using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    /// <summary>
    /// 
    /// Model terminala
    /// 
    /// </summary>
    [ComVisible(true), Guid("CA7E0031-35FA-45FB-8438-1A48422547F9"), ClassInterface(ClassInterfaceType.None)]
    public class EllyTerminalModel : _EllyTerminalModel
    {
        /// <summary>
        /// 
        /// Identifikator namestitve terminala
        /// 
        /// </summary>
        public string terminalId { get; set; } = "";

        /// <summary>
        /// 
        /// Ime terminala
        /// 
        /// </summary>
        public string name { get; set; } = "";

        /// <summary>
        /// 
        /// Lokacija namestitve terminala
        /// 
        /// </summary>
        public string location { get; set; } = "";
    }
}
