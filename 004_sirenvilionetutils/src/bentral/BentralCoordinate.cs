/*
 * Carries a latitude and longitude pair as doubles, both 0 until set.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("4E7BD7AC-F721-46A0-970C-809AF9BD387E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralCoordinate : _BentralCoordinate
    {
		public double lat { get; set; }
		public double lon { get; set; }
    }
}
