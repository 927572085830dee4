/*
 * Gives ReservationInsert and ReservationUpdate on _BentralService the reservation to write.
 * Scalar fields and the nested BentralDocument, BentralGuest and BentralPayment objects are plain
 * COM properties. The units and services lists are hidden from COM, so clients reach them through
 * the Del, Get, Count and Set methods. Units use DispIds 1000 to 1030 and services use 1100 to
 * 1130.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("33FF0248-A649-495E-8A73-ADC6454CB02A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationSave
    {
        [DispId(10)]
        string propertyId { get; set; }
        [DispId(20)]
        string status { get; set; }
        [DispId(30)]
        string arrival { get; set; }
        [DispId(40)]
        string arrivalTime { get; set; }
        [DispId(50)]
        string departure { get; set; }
        [DispId(55)]
        BentralDocument doc { get; set; }
        [DispId(60)]
        string currency { get; set; }
        [DispId(65)]
        BentralGuest guest { get; set; }
        [DispId(70)]
        int pet { get; set; }
        [DispId(80)]
        string petDescription { get; set; }
        /// <summary>
        /// Hidden from COM because generic lists cannot cross IDispatch, so DelUnit, GetUnitList,
        /// GetUnitCount and SetUnit stand in for it.
        /// </summary>
        [ComVisible(false)]
        List<BentralReservationSaveUnit> units { get; set; }
        /// <summary>
        /// Hidden for the same reason as units, so the Service methods at DispIds 1100 to 1130
        /// stand in for it.
        /// </summary>
        [ComVisible(false)]
        List<BentralReservationSaveService> services { get; set; }
        [DispId(90)]
        BentralPayment payment { get; set; }

        [DispId(1000)]
        bool DelUnit(BentralReservationSaveUnit unitData);

        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationSaveUnit[] GetUnitList();

        [DispId(1020)]
        int GetUnitCount();

        [DispId(1030)]
        BentralReservationSaveUnit SetUnit(BentralReservationSaveUnit unitData);

        [DispId(1100)]
        bool DelService(BentralReservationSaveService serviceData);

        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationSaveService[] GetServiceList();

        [DispId(1120)]
        int GetServiceCount();

        [DispId(1130)]
        BentralReservationSaveService SetService(BentralReservationSaveService serviceData);
    }
}
