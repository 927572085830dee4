/*
 * Holds one availability entry: a date string, a status string and a list of rates. The rates are
 * added, removed, counted and copied out through four methods that all work on the same rates
 * list, so COM can reach them as plain arrays and counts where it cannot reach a generic List.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("7E716E29-4576-422E-ADC0-3008C0FF7BAA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralAvailability : _BentralAvailability
    {
        /**
         * <summary>Spremlnjivka tipa string za hranjenje vrednosti datuma</summary>
         */
		public string date { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa string za hranjenje veljavnosti tuje enote</summary>
         */
		public string status { get; set; } = "";
		public List<BentralRate> rates { get; set; } = new List<BentralRate>();

        /// <summary>
        /// Returns true whether or not rateData was found. Only an exception, such as rates having
        /// been set to null, yields false.
        /// </summary>
        public bool DelRate(BentralRate rateData)
        {
            try
            {
                rates.Remove(rateData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralRate[] GetRateList()
        {
            return rates.ToArray();
        }
        public int GetRateCount()
        {
            return rates.Count;
        }

        public BentralRate SetRate(BentralRate rateData)
        {
            rates.Add(rateData);
            return rateData;
        }
    }
}
