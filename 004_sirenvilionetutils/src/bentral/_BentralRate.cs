/*
 * Declares the IDispatch COM interface for a rate, with currency, policy, minimum stay and advance
 * values, arrival and departure closure flags, and channels. Its per-occupancy price list is
 * hidden from COM and reached through methods at DispIds 1000 to 1030.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("C6FE6BEA-7B21-4BC4-95EF-444BB685774B")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralRate {

        [ComVisible(false)]
        List<BentralPriceOccupancy> prices { get; set; }

        [DispId(10)]
        string currency { get; set; }

        [DispId(20)]
        string policy { get; set; }

        [DispId(30)]
        int minLengthStay { get; set; }

        [DispId(40)]
        int minAdvance { get; set; }

        [DispId(50)]
        bool closeOnArrival { get; set; }

        [DispId(60)]
        bool closeOnDeparture { get; set; }

        /// <summary>
        /// channels is a string array exposed directly as a property, whereas prices can only be
        /// reached from COM through the method block below.
        /// </summary>
        [DispId(70)]
        string[] channels { get; set; }

        [DispId(1000)]
        bool DelPrice(BentralPriceOccupancy priceData);
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralPriceOccupancy[] GetPriceList();
        [DispId(1020)]
        int GetPriceCount();
        /// <summary>
        /// SetRate fills the Set slot at +30 of the price block and takes and returns the
        /// BentralPriceOccupancy element type of prices.
        /// </summary>
        [DispId(1030)]
        BentralPriceOccupancy SetRate(BentralPriceOccupancy priceData);

    }
}
