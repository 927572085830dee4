/*
 * Declares the dispatch interface of a row model with an object identifier, year, month, status
 * and three integer counts, plus a row id, a success flag and a getter for row-status records.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("7F850619-97D3-4539-A4F6-CC9E8911F110")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _MesecnoPorociloModel {
        [DispId(10)]
        int object_identifier { set; get; }

        [DispId(20)]
        int year { set; get; }

        [DispId(30)]
        int month { set; get; }

        [DispId(40)]
        int status { set; get; }

        [DispId(50)]
        int additional_bed_count { set; get; }

        [DispId(60)]
        int units_sold { set; get; }

        [DispId(70)]
        int opened_days { set; get; }

        [DispId(500)]
        int rowId { set; get; }

        [DispId(510)]
        bool success { set; get; }

        /// <summary>
        /// Returns MesecnoPorociloRowStatusModel records as a SafeArray, using the same DispId 600
        /// as the other row model's getStatus.
        /// </summary>
        [DispId(600)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        MesecnoPorociloRowStatusModel[] getStatus();

    }
}
