using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible reservation. Nested objects start null while lists start empty, so callers must
    /// check source, property, doc, guest and payment before use.
    /// </summary>
    [Guid("3A449B7E-0747-4E98-B776-30F0E6A5D841")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralReservationDetail : _BentralReservationDetail
    {
        public BentralReservationDetail()
        {

        }
		public string id { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralIdName"/> za hranjenje vrednosti izvora rezervacije</summary>
         */
		public BentralIdName source { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralIdName"/> za hranjenje id in imena nepremicnine</summary>
         */
		public BentralIdName property { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje vrednosti rezervacije</summary>
         */
		public string status { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje datum prihoda</summary>
         */
		public string arrival { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje ure prihoda</summary>
         */
		public string arrivalTime { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje datum odhoda</summary>
         */
		public string departure { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralDocument"/> za hranjenje stevilke in datum dokumenta</summary>
         */
		public BentralDocument doc { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje valutne oznake vrednosti</summary>
         */
		public string currency { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralGuest"/> za hranjenje informacij o gostu</summary>
         */
		public BentralGuest guest { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="int"/> za hranjenje vrednosti, ce ima gost hisnega ljubljenceka</summary>
         */
		public int pet { get; set; } = 0;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje opisa vrednosti hisnega ljubljenceka</summary>
         */
		public string petDescription { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralReservationDetailUnit"/> za hranjenje informacij enot</summary>
         */
		public List<BentralReservationDetailUnit> units { get; set; } = new List<BentralReservationDetailUnit>();
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralReservationDetailService"/> za hranjenje informacij storitev</summary>
         */
		public List<BentralReservationDetailService> services { get; set; } = new List<BentralReservationDetailService>();
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralPayment"/> za hranjenje cene gosta</summary>
         */
		public BentralPayment payment { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje datum ustvarjenja te rezervacije</summary>
         */
		public string created { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje datum posodobitve te rezervacije</summary>
         */
		public string updated { get; set; } = "";
        /// <summary>
        /// Returns true even if the unit was not in the list; removal matches by reference.
        /// </summary>
        public bool DelUnit(BentralReservationDetailUnit unitData)
        {
            try
            {
                units.Remove(unitData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a snapshot array for COM clients.
        /// </summary>
        public BentralReservationDetailUnit[] GetUnitList()
        {
            return units.ToArray();
        }
        public int GetUnitCount()
        {
            return units.Count;
        }

        /// <summary>
        /// Appends without deduplication and returns the argument.
        /// </summary>
        public BentralReservationDetailUnit SetUnit(BentralReservationDetailUnit unitData)
        {
            units.Add(unitData);
            return unitData;
        }

        /// <summary>
        /// Returns true even if the service was absent; removal matches by reference.
        /// </summary>
        public bool DelService(BentralReservationDetailService serviceData)
        {
            try
            {
                services.Remove(serviceData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a copy of the services list.
        /// </summary>
        public BentralReservationDetailService[] GetServiceList()
        {
            return services.ToArray();
        }
        public int GetServiceCount()
        {
            return services.Count;
        }

        /// <summary>
        /// Appends and returns the same object.
        /// </summary>
        public BentralReservationDetailService SetService(BentralReservationDetailService serviceData)
        {
            services.Add(serviceData);
            return serviceData;
        }
    }
}
