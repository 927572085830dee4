/*
 * Describes a unit as it appears inside a reservation list entry, as plain read-write COM
 * properties.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("E6299586-BB11-424B-B1F4-1B703E8CCB31")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationListDataUnit
    {
        /// <summary>
        /// These nine names and DispIds match the first nine members of
        /// _BentralReservationDetailUnit.
        /// </summary>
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
    }
}
