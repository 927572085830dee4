using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible per-night price tied to a guest count; persons defaults to 0.
    /// </summary>
    [Guid("82C580C4-CA70-4842-AAB9-1E1703ACE22D")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPriceOccupancy : _BentralPriceOccupancy
    {
        /**
         * <summary>Spremlnjivka tipa <see cref="decimal"/> za hranjenje vrednost sobe na nocitev</summary>
         */
		public decimal amount { get; set; } = 0.0m;
        /**
         * <summary>Spremlnjivka tipa <see cref="int"/> za hranjenje stevilo gostov, na katere se vezuje cena</summary>
         */
		public int persons { get; set; } = 0;
    }
}
