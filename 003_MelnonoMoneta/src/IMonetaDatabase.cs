/*
 * Declares the dispatch-only COM contract for storing MonetaTransaction records: creating the
 * store, reading by MPO, by Guid or by date and MPO, and inserting or updating.
 */
using System;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// Late-bound callers bind through this Guid and the DispIds, so changing either breaks
    /// existing clients.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("39374DAE-0DE3-453D-A703-26E1DF7DA686")]
    public interface IMonetaDatabase { 
        

        [DispId(1)]
        int CreateIfNotExists();

        [DispId(2)]
        MonetaTransaction GetLastTransaction(String MPO);

        [DispId(3)]
        MonetaTransaction GetTransaction(Guid transaction_id);

        [DispId(4)]
        MonetaTransaction[] getTransactions(DateTime t, String MPO);

        [DispId(5)]
        MonetaTransaction InsertTransaction(MonetaTransaction t);

        [DispId(6)]
        Boolean UpdateTransaction(MonetaTransaction t);
    }
}
