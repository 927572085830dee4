/*
 * Describes one unit booking sent with a reservation save, exposed to COM as read-write
 * properties.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("67CC2D27-16C6-47B4-9A22-D3BF8701827C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationSaveUnit
    {
        [DispId(10)]
        string id { get; set; } 
        [DispId(20)]
        string description { get; set; } 
        [DispId(30)]
        string from { get; set; } 
        [DispId(40)]
        string to { get; set; } 
        [DispId(50)]
        int person { get; set; }
        /// <summary>
        /// Declared double, matching _BentralReservationSaveService.amount but not the decimal
        /// amount on the detail unit.
        /// </summary>
        [DispId(60)]
        double amount { get; set; }
    }
}
