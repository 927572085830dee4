/*
 * Declares the IDispatch COM interface for one reservation, covering id and status, arrival and
 * departure as strings, pet data, and creation and update values. It also holds nested source,
 * property, document, guest and payment objects, plus hidden unit and service lists. Nested
 * objects take ids between the tens (14, 16, 55, 65, 85), so they sit beside related fields
 * without renumbering them. COM callers reach units and services through method blocks at 1000 and
 * 1100.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("11A4F040-6F72-4F14-9A62-5BCDCF9EF307")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDetail {

        [System.Runtime.InteropServices.DispId(10)]
        string id { get; set; }

        [System.Runtime.InteropServices.DispId(14)]
        BentralIdName source { get; set; }

        [System.Runtime.InteropServices.DispId(16)]
        BentralIdName property { get; set; }

        [System.Runtime.InteropServices.DispId(20)]
        string status { get; set; }

        /// <summary>
        /// Arrival, departure, arrival time and the created and updated values are all strings, so
        /// any date parsing or formatting happens outside this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        string arrival { get; set; }

        [System.Runtime.InteropServices.DispId(40)]
        string arrivalTime { get; set; }

        [System.Runtime.InteropServices.DispId(50)]
        string departure { get; set; }
        
        [System.Runtime.InteropServices.DispId(55)]
        BentralDocument doc { get; set; }

        [System.Runtime.InteropServices.DispId(60)]
        string currency { get; set; }
        
        [System.Runtime.InteropServices.DispId(65)]
        BentralGuest guest { get; set; }

        [System.Runtime.InteropServices.DispId(70)]
        int pet { get; set; }

        [System.Runtime.InteropServices.DispId(80)]
        string petDescription { get; set; }

        /// <summary>
        /// units and services have no DispId and are hidden from COM. The Del, list, count and Set
        /// methods at 1000 to 1030 and 1100 to 1130 expose them instead.
        /// </summary>
        [ComVisible(false)]
        List<BentralReservationDetailUnit> units { get; set; }

        [ComVisible(false)]
        List<BentralReservationDetailService> services { get; set; }
        
        [System.Runtime.InteropServices.DispId(85)]
        BentralPayment payment { get; set; }

        [System.Runtime.InteropServices.DispId(90)]
        string created { get; set; }

        [System.Runtime.InteropServices.DispId(100)]
        string updated { get; set; }
 
        [DispId(1000)]
        bool DelUnit(BentralReservationDetailUnit unitData);
        /// <summary>
        /// Returned as a SafeArray of VT_DISPATCH, so a script client can loop over the
        /// reservation's units as COM objects.
        /// </summary>
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationDetailUnit[] GetUnitList();
        [DispId(1020)]
        int GetUnitCount();
        [DispId(1030)]
        BentralReservationDetailUnit SetUnit(BentralReservationDetailUnit unitData);

        [DispId(1100)]
        bool DelService(BentralReservationDetailService serviceData);
        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationDetailService[] GetServiceList();
        [DispId(1120)]
        int GetServiceCount();
        [DispId(1130)]
        BentralReservationDetailService SetService(BentralReservationDetailService serviceData);

    }
}
