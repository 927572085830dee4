/*
 * Declares a read-only, dispatch-only COM view of a transaction's receipt fields, all exposed as
 * strings, plus ToString.
 */
using System;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// Clients bind through this Guid and the DispIds, so both must stay fixed.
    /// </summary>
    [ComVisible(true)]  
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("53A81087-60D1-4377-A174-BE1180DF721F")]
    public interface IMonetaReceiptData
    {

        [DispId(1)]
        String IssuerName { get; }

        [DispId(2)]
        String LastAccess { get;}

        [DispId(3)]
        String MpCode { get; }

        [DispId(4)]
        String CardType {get;  }

        [DispId(5)]
        String Vcn { get;  }

        [DispId(6)]
        String Tid { get;  }

        [DispId(7)]
        String AcquirerName { get; }

        [DispId(8)]
        String RefId { get;  }

        [DispId(9)]
        String Amount { get; }

        [DispId(10)]
        String Status { get; }

        /// <summary>
        /// ToString is redeclared so that dispatch callers can invoke it as member 11.
        /// </summary>
        [DispId(11)]
        String ToString();

    }


}
