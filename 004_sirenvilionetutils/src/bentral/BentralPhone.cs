/*
 * Stores a phone number with its type label; both strings stay null until assigned.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("36D55A67-BAB5-405A-AC7A-5CF8CCC82533")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPhone : _BentralPhone
    {
        public string type { get; set; }
		public string number { get; set; }
    }
}
