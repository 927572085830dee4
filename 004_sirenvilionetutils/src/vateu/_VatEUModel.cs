/*
 * Dispatch interface for a VAT number lookup result. It has two separate flags, success and valid,
 * which can differ. It also has the member state code, the number, the name and the address.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vateu
{
    [ComVisible(true)]
    [Guid("5518B787-7DEF-4E7C-8170-7294C5935112")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _VatEUModel
    {
        [DispId(10)]
        bool success { get; set; }
        [DispId(20)]
        bool valid { get; set; }
        [DispId(30)]
        string memberStateCode { get; set; }
        [DispId(40)]
        string vatNumber { get; set; }
        [DispId(50)]
        string name { get; set; }
        [DispId(60)]
        string address { get; set; }
    }
}
