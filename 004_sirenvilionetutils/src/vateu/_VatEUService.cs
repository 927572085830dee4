/*
 * Dispatch interface for an EU VAT lookup. The number is given either as a country code plus
 * number or as one full string, and both calls return the same result model.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vateu
{
    [ComVisible(true)]
    [Guid("41366ADA-EAB4-49DA-927E-21CCADC088DD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _VatEUService
    {
        [DispId(100)]
        VatEUModel VatEUGetByCountryAndVat(string countryCode, string vatNumber);
        [DispId(110)]
        VatEUModel VatEUGetByFullVat(string vatNumber);
    }
}
