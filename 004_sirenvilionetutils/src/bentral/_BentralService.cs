/*
 * Gives COM clients one entry point to the Bentral calls. apiUrl and apiKey are settable
 * properties and sit apart from the operations. Property operations use DispIds in the 1000s and
 * reservation operations use the 1500s. Each operation takes a request interface, a plain id
 * string or both. Each returns a response interface.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("E9260157-BFEF-402A-8F5A-A13E5252C97F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralService
    {
        /// <summary>
        /// Both connection settings are plain read-write properties, and no operation takes them as
        /// arguments.
        /// </summary>
        [DispId(5)]
        string apiUrl { get; set; } 
        [DispId(10)]
        string apiKey { get; set; }
        #region Property
        #region PropertyList
        /// <summary>
        /// Takes no arguments, unlike every other operation here.
        /// </summary>
        [DispId(1000)]
        _BentralPropertyListResponse PropertyListGet();
        #endregion
        #region PropertyDetail
        [DispId(1010)]
        _BentralPropertyDetailResponse PropertyDetailGet(_BentralPropertyDetailRequest request);
        #endregion
        #region PropertyUnitList
        [DispId(1020)]
        _BentralPropertyUnitListResponse PropertyUnitListGet(_BentralPropertyUnitListRequest request);
        #endregion
        #region PropertyUnitDetail
        [DispId(1030)]
        _BentralPropertyUnitDetailResponse PropertyUnitDetailGet(_BentralPropertyUnitDetailRequest request);
        #endregion
        #endregion
        #region Reservation
        #region ReservationList
        [DispId(1500)]
        _BentralReservationListResponse ReservationListGet(_BentralReservationListRequest request);
        #endregion
        #region ReservationDetail
        /// <summary>
        /// Identified by a plain string id rather than a request object.
        /// </summary>
        [DispId(1510)]
        _BentralReservationDetailResponse ReservationDetailGet(string reservationId);
        #endregion
        #region ReservationInsert
        /// <summary>
        /// Takes the same _BentralReservationSave type as ReservationUpdate and returns the same
        /// response type.
        /// </summary>
        [DispId(1520)]
        _BentralReservationSaveResponse ReservationInsert(_BentralReservationSave reservation);
        #endregion
        #region ReservationUpdate
        /// <summary>
        /// Takes the target id separately from the model, since _BentralReservationSave has no id
        /// member.
        /// </summary>
        [DispId(1530)]
        _BentralReservationSaveResponse ReservationUpdate(string reservationId, _BentralReservationSave model);
        #endregion
        #region ReservationDelete
        [DispId(1540)]
        _BentralReservationDeleteResponse ReservationDelete(string reservationId);
        #endregion
        #endregion
    }
}
