using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible guest data; phone starts null.
    /// </summary>
    [Guid("2F9443B1-3009-414F-922A-957B8BA6E57A")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralGuest : _BentralGuest
    {
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje imena in priimka gosta</summary>
         */
		public string name { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> kodo drzave naslova gosta</summary>
         */
		public string country { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje ISO2 kode jezika</summary>
         */
		public string lang { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="BentralPhone"/> za hranjenje tefelonske stevilke gosta</summary>
         */
		public BentralPhone phone { get; set; } = null;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje elektronski posti gosta</summary>
         */
		public string email { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje opombe v rezervaciji</summary>
         */
		public string note { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="int"/> za hranjenje stevila odraslih v rezervaciji</summary>
         */
		public int adults { get; set; } = -1;
        /**
         * <summary>Spremlnjivka tipa <see cref="int"/> za hranjenje stevila otrok v rezervaciji</summary>
         */
		public int children { get; set; } = -1;
        /**
         * <summary>Spremlnjivka tipa array int32 za hranjenje starosti otrok v rezervaciji</summary>
         */
		public List<int> childrenAges { get; set; } = new List<int>();

        /// <summary>
        /// Clears all ages at once; there is no way to remove a single age.
        /// </summary>
        public bool DelChildrenAges()
        {
            try
            {
                childrenAges.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a copy of the ages list.
        /// </summary>
        public int[] GetChildrenAgesList()
        {
            return childrenAges.ToArray();
        }
        public int GetChildrenAgesListCount()
        {
            return childrenAges.Count;
        }
        /// <summary>
        /// Adds one age without checking its range or whether it matches children; the count can
        /// differ from children.
        /// </summary>
        public int SetChildrenAges(int data)
        {
            childrenAges.Add(data);
            return data;
        }
    }
}
