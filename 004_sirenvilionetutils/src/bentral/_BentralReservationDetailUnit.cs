/*
 * Describes one booked unit of a reservation detail to late-bound COM clients. It combines the
 * unit's own descriptive fields with the stay-specific values that follow them.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("079C25BE-8697-435F-BB52-3D169864B6D6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDetailUnit
    {
        [DispId(10)]
        string id { get; set; }
        [DispId(20)]
        string type { get; set; }
        [DispId(30)]
        string label { get; set; }
        [DispId(40)]
        string name { get; set; }
        [DispId(50)]
        int capacityBasic { get; set; }
        [DispId(60)]
        int capacityAdditional { get; set; }
        [DispId(70)]
        int classOfficial { get; set; }
        [DispId(80)]
        string classType { get; set; }
        [DispId(90)]
        string view { get; set; }
        /// <summary>
        /// The ids 10 to 90 above match those in _BentralReservationListDataUnit for the same
        /// names. The stay-specific members start at 200, which leaves room between the two groups.
        /// </summary>
        [DispId(200)]
        string description { get; set; }
        [DispId(210)]
        string from { get; set; }
        [DispId(220)]
        string to { get; set; }
        [DispId(230)]
        int person { get; set; }
        [DispId(240)]
        decimal amount { get; set; }
    }
}
