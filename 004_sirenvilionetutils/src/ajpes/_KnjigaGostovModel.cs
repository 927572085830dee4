/*
 * Declares the dispatch interface of a row model. It carries identifying and personal fields, a
 * document, arrival and departure dates, a status, a tax-excuse id and a tourist tax, then a row
 * id, a success flag and a getter for row-status records.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("14B91BC8-89F3-47C9-9ACE-81E5F411F3A8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _KnjigaGostovModel {
        [DispId(10)]
        int object_identifier { set; get; }

        [DispId(20)]
        int guest_number { set; get; }

        [DispId(30)]
        string first_name { set; get; }

        [DispId(40)]
        string last_name { set; get; }

        [DispId(50)]
        string gender { set; get; }

        [DispId(60)]
        DateTime birthday { set; get; }

        [DispId(70)]
        string country_code { set; get; }

        [DispId(80)]
        string document_type { set; get; }

        [DispId(90)]
        string identification_document { set; get; }

        [DispId(100)]
        DateTime date_of_arrival { set; get; }

        [DispId(110)]
        DateTime date_of_departure { set; get; }

        [DispId(120)]
        int status { set; get; }

        [DispId(130)]
        int tax_excuse { set; get; }

        [DispId(140)]
        double tourist_tax { set; get; }

        /// <summary>
        /// Members from DispId 500 up are kept apart from the data fields at 10 to 140, so data
        /// fields can be added without renumbering.
        /// </summary>
        [DispId(500)]
        int rowId { set; get; }

        [DispId(510)]
        bool success { set; get; }

        /// <summary>
        /// Returns KnjigaGostovRowStatusModel records, each with a row id and error details,
        /// marshaled as a SafeArray for COM clients.
        /// </summary>
        [DispId(600)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        KnjigaGostovRowStatusModel[] getStatus();

    }
}
