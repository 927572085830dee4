/*
 * Describes one service of a unit: its name, description, exists and mandatory flags, and a list
 * of prices managed by add, remove, count and array-copy methods over the same price list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("09F48E60-B2A3-4589-B37A-C88E531A9A09")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyUnitDetailService : _BentralPropertyUnitDetailService
    {
        public string service { get; set; } = "";
		public string description { get; set; } = "";
		public bool exists { get; set; } = false;
		public bool mandatory { get; set; } = false;
		public List<BentralPriceServiceModel> price { get; set; } = new List<BentralPriceServiceModel>();

        /// <summary>
        /// BentralPriceServiceModel has no Equals override. A price with identical type, amount,
        /// currency and unit, but held in a different instance, is not removed, and the result is
        /// still true.
        /// </summary>
        public bool DelPrice(BentralPriceServiceModel priceData)
        {
            try
            {
                price.Remove(priceData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralPriceServiceModel[] GetPriceList()
        {
            return price.ToArray();
        }
        public int GetPriceCount()
        {
            return price.Count;
        }

        public BentralPriceServiceModel SetPrice(BentralPriceServiceModel priceData)
        {
            price.Add(priceData);
            return priceData;
        }
    }
}
