/*
 * Groups a payment's part number, a list of BentralDynamic entries and a total. The entries are
 * managed by add, remove, count and array-copy methods over the same dynamics list. Nothing here
 * derives total from the entries' amounts; it is set on its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("70A03552-D09B-4394-BB1C-70E1AC139829")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPayment : _BentralPayment
    {
        public int part { get; set; } = 0;
		public List<BentralDynamic> dynamics { get; set; } = new List<BentralDynamic>();
        /**
         * <summary>Spremlnjivka tipa <see cref="double"/>vrednosti ponudbe</summary>
         */
		public double total { get; set; } = 0.0;

        /// <summary>
        /// BentralDynamic has no Equals override, so only the very instance passed in is removed,
        /// and only its first occurrence. The result is true even when no match was found.
        /// </summary>
        public bool DelDynamic(BentralDynamic dynamicData)
        {
            try
            {
                dynamics.Remove(dynamicData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralDynamic[] GetDynamicList()
        {
            return dynamics.ToArray();
        }

        public int GetDynamicCount()
        {
            return dynamics.Count;
        }

        public BentralDynamic SetDynamic(BentralDynamic dynamicData)
        {
            dynamics.Add(dynamicData);
            return dynamicData;
        }
    }
}
