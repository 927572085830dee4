using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible payment part holding the offered methods and the one selected.
    /// </summary>
    [Guid("5CA8FCD0-9656-4FF8-8CCA-F61CF104FB4C")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralDynamic : _BentralDynamic
    {
        /**
         * <summary>Spremlnjivka tipa string za hranjenje tipa obračuna</summary>
         */
        public string type { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa string za hranjenje način plačila</summary>
         */
		public List<string> method { get; set; } = new List<string>();
        /**
         * <summary>Spremlnjivka tipa string za hranjenje način plačila</summary>
         */
		public string methodSelected { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa string za hranjenje datum plačila</summary>
         */
		public string date { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa number za hranjenje vrednost tega obračuna</summary>
         */
		public double amount { get; set; } = 0.0;

        /// <summary>
        /// Removes only the first equal string and returns true even if no match was found.
        /// </summary>
        public bool DelMethod(string data)
        {
            try
            {
                method.Remove(data);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a copy for COM clients, which cannot enumerate List&lt;string&gt;.
        /// </summary>
        public string[] GetMethodList()
        {
            return method.ToArray();
        }

        public int GetMethodCount()
        {
            return method.Count;
        }

        /// <summary>
        /// Does not check that the value is unique or non-null.
        /// </summary>
        public string SetMethod(string data)
        {
            method.Add(data);
            return data;
        }
    }
}
