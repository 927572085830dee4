/*
 * Declares the dispatch-only COM contract for a payment engine driven by late-bound clients. Three
 * Construct variants take a database connection string and name, an MPO and either a certificate
 * path, a certificate with password, or a service endpoint. Sale, storno, refresh, clear and
 * finish calls act on a current transaction. Other calls read transactions either through the Db
 * members or through the MPC members.
 */
using System;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// Clients resolve members by this Guid and these DispIds, so renumbering breaks existing
    /// callers.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2343F3C3-0EB5-4936-A80C-E2DD856BC92C")]
    public interface IMonetaEngine
    {

        [DispId(1)]
        Boolean ChangePin(String new_pin);

        [DispId(2)]
        Boolean ClearCurrentTransaction();

        [DispId(3)]
        Boolean FinishCurrentTransaction(String MelnonoStevilkaRacuna);

        [DispId(4)]
        MonetaTransaction GetCurrentTransaction();

        [DispId(5)]
        MonetaTransaction GetTransactionDb(String transaction_id);

        [DispId(6)]
        MonetaTransaction getTransactionMPC(String transaction_id);

        [DispId(7)]
        MonetaTransaction[] GetTransactionsDb(DateTime t, String MPO);

        [DispId(8)]
        MonetaTransaction[] GetTransactionsMPC(DateTime t, String MPO);

        [DispId(9)]
        Boolean RefreshCurrentTransaction();

        [DispId(10)]
        String StartNormalSale(double amount, String external_ref_id);

        [DispId(11)]
        Boolean StornoCurrentTransaction();

        [DispId(12)]
        Boolean StornoTransactionMPC(String transactionId);

        /// <summary>
        /// The trailing logpath and pin parameters carry defaults, so callers may omit them.
        /// </summary>
        [DispId(13)]
        String ConstructByPath(String db_conn_string, String db_name, String certificate_path, String MPO, String logpath = "", String pin = null);

        [DispId(14)]
        String ConstructByPathPass(String db_conn_string, String db_name, String certificate_path, String certificate_password, String MPO, String logpath = "", String pin = null);

        [DispId(15)]
        String Construct(String db_conn_string, String db_name, String MPO, String monetaEndpoint, String logpath = "", String pin = null);

        [DispId(16)]
        String checkTLSVersion();
    }
}
