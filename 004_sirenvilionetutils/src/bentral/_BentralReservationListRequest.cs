/*
 * Carries the input for _BentralService.ReservationListGet. It holds string and integer filter
 * values and a set of boolean include switches, all settable by COM clients. ToQueryString is its
 * only method and returns a string.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("36643C6F-6BB9-4A3A-B901-6AA0C2AED4B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationListRequest
    {
        [DispId(10)]
        string from { get; set; }
        [DispId(20)]
        string to { get; set; }
        [DispId(30)]
        string status { get; set; }
        /// <summary>
        /// The integers limit and offset sit beside the string filters from, to and status.
        /// </summary>
        [DispId(40)]
        int limit { get; set; }
        [DispId(50)]
        int offset { get; set; }
        /// <summary>
        /// Each include flag has a matching member on _BentralReservationListData, from id through
        /// updated.
        /// </summary>
        [DispId(60)]
        bool includeId { get; set; }
        [DispId(70)]
        bool includeSource { get; set; }
        [DispId(80)]
        bool includeProperty { get; set; }
        [DispId(90)]
        bool includeStatus { get; set; }
        [DispId(100)]
        bool includeArrival { get; set; }
        [DispId(110)]
        bool includeDeparture { get; set; }
        [DispId(120)]
        bool includeGuest { get; set; }
        [DispId(130)]
        bool includeUnits { get; set; }
        [DispId(140)]
        bool includeCreated { get; set; }
        [DispId(150)]
        bool includeUpdated { get; set; }

        /// <summary>
        /// Placed at DispId 1000, apart from the property range, like the methods on the other
        /// Bentral types.
        /// </summary>
        [DispId(1000)]
        string ToQueryString();
    }
}
