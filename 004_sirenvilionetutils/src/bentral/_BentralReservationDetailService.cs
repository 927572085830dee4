/*
 * Describes one service line of a reservation detail to COM clients through late-bound IDispatch
 * calls, each member reached by the DispId shown.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("B9FFC5CF-CDB7-40D8-888D-CB267E484306")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDetailService
    {
        [DispId(10)]
        string service { get; set; }
        [DispId(20)]
        string description { get; set; }
        [DispId(500)]
        string quantityUnit { get; set; }
        [DispId(510)]
        int quantity { get; set; }
        [DispId(520)]
        int night { get; set; }
        /// <summary>
        /// Declared decimal here, while _BentralReservationSaveService declares amount as double,
        /// so moving a value between the two needs a conversion.
        /// </summary>
        [DispId(530)]
        decimal amount { get; set; }
    }
}
