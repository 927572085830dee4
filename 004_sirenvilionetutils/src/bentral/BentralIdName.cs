/*
 * Holds an id and a name as strings for COM clients, which reach it through the _BentralIdName
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("28B72237-1521-4DBA-B4F7-B54660C608F1")]
    [ComVisible(true)]
    public class BentralIdName : _BentralIdName
    {
        /// <summary>
        /// Both properties start as empty strings, not null.
        /// </summary>
        public string id { get; set; } = "";
        public string name { get; set; } = "";
    }
}
