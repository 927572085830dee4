using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [GuidAttribute("4C09160E-D843-4443-A8ED-ACA5FA16E590")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralRate : _BentralRate
    {
        /// <summary>
        /// Prices per occupancy; each rate starts with an empty list and is filled through SetRate.
        /// </summary>
        public List<BentralPriceOccupancy> prices { get; set; } = new List<BentralPriceOccupancy>();
        public string currency { get; set; } = "";
        public string policy { get; set; } = "";
        public int minLengthStay { get; set; } = 0;
        public int minAdvance { get; set; } = 0;
        public bool closeOnArrival { get; set; } = false;
        public bool closeOnDeparture { get; set; } = false;
        /// <summary>
        /// Starts as an empty array, not null, so COM callers can read it without a null check.
        /// </summary>
        public string[] channels { get; set; } = new string[0];


        /// <summary>
        /// Delete price data object from the current list
        /// </summary>
        /// <param name="priceData">BentralPriceOccupancy object</param>
        /// <returns>boolean</returns>
        public bool DelPrice(BentralPriceOccupancy priceData)
        {
            try
            {
                this.prices.Remove(priceData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns price data objects from the current list as an array
        /// </summary>
        /// <returns>BentralPriceOccupancy[]</returns>
        public BentralPriceOccupancy[] GetPriceList()
        {
            return this.prices.ToArray();
        }

        /// <summary>
        /// Returns the number of price data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetPriceCount()
        {
            return this.prices.Count;
        }

        /// <summary>
        /// Add price entry to the current list.
        /// Return: added price data object
        /// </summary>
        /// <param name="priceData">BentralPriceOccupancy</param>
        /// <returns>BentralPriceOccupancy</returns>
        public BentralPriceOccupancy SetRate(BentralPriceOccupancy priceData)
        {
            // SetRate adds to prices; it appends and accepts duplicates, like the other Set
            // helpers.
            this.prices.Add(priceData);
            return priceData;
        }

    }
}
