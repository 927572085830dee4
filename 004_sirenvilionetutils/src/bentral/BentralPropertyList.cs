/*
 * Holds the same id and name string pair as BentralIdName, exposed to COM under its own GUID
 * through _BentralPropertyList.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A63222E1-9D94-4E2E-9AB6-1E9AC1533B51")]
    [ComVisible(true)]
    public class BentralPropertyList : _BentralPropertyList
    {
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string id { get; set; } = "";
        public string name { get; set; } = "";
    }
}
