/*
 * Declares two late-bound COM interfaces through which COM clients set and read a VAT line's rate
 * and amounts and a set of invoice fields, using fixed dispatch ids.
 */
namespace si.renvilio.furs
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Runtime.InteropServices;

    /// <summary>
    /// These interfaces are IDispatch only, so callers reach members by DispId; changing an id or
    /// the Guid breaks existing clients.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A180D251-4457-4B75-A4A5-DAB8DDCFBCD1")]
    public interface _SFurs_VAT
    {
        [DispId(1)]
        double tax_rate { get; set; }

        [DispId(2)]
        double taxable_amount { get; set; }

        [DispId(3)]
        double tax_amount { get; set; }


    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("02331CC1-E160-4A1A-B9D9-473700F782DB")]
    public interface _SFurs_ZOI
    {
        [DispId(1)]
        string tax_number { get; set; }

        [DispId(2)]
        DateTime invoice_date { get; set; }

        [DispId(3)]
        string invoice_number { get; set; }

        [DispId(4)]
        string business_premise_id { get; set; }

        [DispId(5)]
        string electronic_device_id { get; set; }

        [DispId(6)]
        double invoice_amount { get; set; }

        /// <summary>
        /// ToString gets its own dispatch id so late-bound callers can invoke it.
        /// </summary>
        [DispId(7)]
        String ToString();
    }

}
