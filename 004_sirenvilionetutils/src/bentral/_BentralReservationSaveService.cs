/*
 * Describes one extra service line sent with a reservation save, as read-write COM properties.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("3821EA86-5FD6-4596-A2D0-B27FEB1C23EB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationSaveService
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
        /// Declared double, while the detail-side service line uses decimal for the same name.
        /// </summary>
        [DispId(530)]
        double amount { get; set; }
    }
}
