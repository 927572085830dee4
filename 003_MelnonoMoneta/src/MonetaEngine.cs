/*
 * Drives card payments for one point of sale against the Moneta SOAP service and mirrors them into
 * MonetaDatabase. One of the Construct methods must run first: Setup attaches a trace listener,
 * builds the SOAP client, logs in when a PIN is given and prepares the database. A sale then goes
 * through StartNormalSale, then RefreshCurrentTransaction as often as needed, then
 * FinishCurrentTransaction or StornoCurrentTransaction, all on the transaction held in current.
 * Public calls wrap their work in Run, so errors are logged and come back as null or false.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using MelnonoMoneta.logging;
using MelnonoMoneta.MonetaSoapServiceProduction;

namespace MelnonoMoneta
{
    /// <summary>
    /// Takes Moneta payments for one point of sale (MPO): starts a sale at the Moneta service, follows
    /// it and keeps each transaction in the database.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CFFCD244-2F4F-4731-B069-E9153D6459CE")]
    public class MonetaEngine : IMonetaEngine
    {
        private PublicSoapClient client;
        private MonetaDatabase db;
        /// <summary>
        /// The sale that StartNormalSale stored. Refresh, finish and storno act on it, and while it
        /// is null they fail inside Run and return false.
        /// </summary>
        private MonetaTransaction current;
        /// <summary>
        /// Sent with every service call. Setup sets it, and ChangePin replaces it once the service
        /// accepts the new one.
        /// </summary>
        private String pin;
        private String mpo;
        /// <summary>
        /// Shared by all engines and keyed by log path, so Trace.Listeners, which is process-wide,
        /// holds at most one listener per path.
        /// </summary>
        private static readonly Dictionary<String, CTraceListenerFile> listeners = new Dictionary<String, CTraceListenerFile>();

        public String Construct(String db_conn_string, String db_name, String MPO, String monetaEndpoint, String logpath = "", String pin = null) {
            return Setup(db_conn_string, db_name, MPO, monetaEndpoint, null, null, logpath, pin);
        }

        /// <summary>The endpoint is the appSettings key MonetaEndpoint.</summary>
        public String ConstructByPath(String db_conn_string, String db_name, String certificate_path, String MPO, String logpath = "", String pin = null) {
            return Setup(db_conn_string, db_name, MPO, ConfigurationManager.AppSettings["MonetaEndpoint"], certificate_path, null, logpath, pin);
        }

        public String ConstructByPathPass(String db_conn_string, String db_name, String certificate_path, String certificate_password, String MPO, String logpath = "", String pin = null) {
            return Setup(db_conn_string, db_name, MPO, ConfigurationManager.AppSettings["MonetaEndpoint"], certificate_path, certificate_password, logpath, pin);
        }

        /// <summary>Returns "OK", or the error's text.</summary>
        private String Setup(String db_conn_string, String db_name, String MPO, String endpoint, String certificate_path, String certificate_password, String logpath, String pin) {
            lock (listeners) {
                // Engines given the same path reuse the listener already registered for it.
                if (!listeners.ContainsKey(logpath)) {
                    listeners.Add(logpath, new CTraceListenerFile(logpath));
                    Trace.Listeners.Add(listeners[logpath]);
                }
            }
            try {
                GTrace.LogI("Construct MPO=" + MPO + " endpoint=" + endpoint);
                this.mpo = MPO;
                this.pin = pin;
                // An endpoint that starts with https, in any letter case, gets transport security;
                // any other endpoint gets none.
                var binding = new BasicHttpBinding(endpoint.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                if (certificate_path != null) {
                    binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                }
                client = new PublicSoapClient(binding, new EndpointAddress(endpoint));
                if (certificate_path != null) {
                    // The certificate is loaded from the file with the password, which is null
                    // when ConstructByPath is used.
                    client.ClientCredentials.ClientCertificate.Certificate = new X509Certificate2(certificate_path, certificate_password);
                }
                if (pin != null) {
                    // Login runs only when a PIN is given. If the service returns an error code,
                    // its description is returned and the database is not set up.
                    LogInWs login = client.LogIn(pin);
                    if (login.errorCode != 0) {
                        return login.errorDescription;
                    }
                }
                db = new MonetaDatabase(db_conn_string, db_name);
                // Creates the database and the table on first use; running it again changes
                // nothing.
                db.CreateIfNotExists();
                return "OK";
            }
            catch (Exception e) {
                GTrace.LogE(e.ToString());
                // The caller gets the exception message in place of "OK", and the full text goes
                // to the log.
                return e.Message;
            }
        }

        /// <summary>Asks the service for a token for the amount and stores the new pending transaction; returns the token.</summary>
        public String StartNormalSale(double amount, String external_ref_id) {
            return Run(() => {
                // Two decimals with a dot in any culture, so 12.5 becomes "12.50".
                String sum = amount.ToString("0.00", CultureInfo.InvariantCulture);
                TokenObject token = client.GetToken(pin, sum, external_ref_id, false, 0);
                if (token.errorCode != 0) {
                    GTrace.LogE("GetToken: " + token.errorDescription);
                    return null;
                }
                // current becomes the stored row, which carries its database Id for later updates.
                current = db.InsertTransaction(new MonetaTransaction {
                    TransactionId = token.transactionId, StatusTransaction = MonetaTransaction.Status.Pending, Token = token.token,
                    TokenId = token.tokenId, Amount = sum, Ref_id = external_ref_id, Last_access = DateTime.Now, MPO = mpo,
                    Error_code = token.errorCode, Error_description = token.errorDescription
                });
                return token.token;
            }, null);
        }

        /// <summary>Takes the current transaction's state from the service and stores it.</summary>
        public Boolean RefreshCurrentTransaction() {
            return Run(() => {
                // current is filled from the service's status reply, then written back to the
                // database by its Id.
                current.Fill(client.GetTransactionStatus(pin, current.TransactionId));
                return db.UpdateTransaction(current);
            }, false);
        }

        public MonetaTransaction GetCurrentTransaction() {
            return current;
        }

        /// <summary>Stores the invoice number with the current transaction.</summary>
        public Boolean FinishCurrentTransaction(String MelnonoStevilkaRacuna) {
            return Run(() => {
                // Only the invoice number changes; every other column is written back as current
                // holds it.
                current.MelnonoStevilkaRacuna = MelnonoStevilkaRacuna;
                return db.UpdateTransaction(current);
            }, false);
        }

        public Boolean ClearCurrentTransaction() {
            // Drops only the in-memory reference; the database row stays as stored.
            current = null;
            return true;
        }

        public Boolean StornoCurrentTransaction() {
            return Run(() => Cancelled(client.CancelTransaction(pin, current.TransactionId), current.TransactionIdAsString(), current), false);
        }

        public Boolean StornoTransactionMPC(String transactionId) {
            // Arguments evaluate left to right, so Reverse runs at the service before the id is
            // parsed for the database lookup.
            return Run(() => Cancelled(client.Reverse(pin, transactionId), transactionId, db.GetTransaction(Guid.Parse(transactionId))), false);
        }

        /// <summary>Stores the cancelled state with the transaction, where the database has it.</summary>
        private Boolean Cancelled(TransactionCancellationWs result, String transactionId, MonetaTransaction t) {
            // A service error code gives false and leaves the database as it was.
            if (result.errorCode != 0) {
                GTrace.LogE("Storno " + transactionId + ": " + result.errorDescription);
                return false;
            }
            // With no database row the cancel still counts as success. When there is a row, only
            // its status value changes before it is written back.
            if (t != null) {
                t.StatusTransaction = (MonetaTransaction.Status)result.status;
                db.UpdateTransaction(t);
            }
            return true;
        }

        public MonetaTransaction GetTransactionDb(String transaction_id) {
            return Run(() => db.GetTransaction(Guid.Parse(transaction_id)), null);
        }

        public MonetaTransaction[] GetTransactionsDb(DateTime t, String MPO) {
            return Run(() => db.getTransactions(t, MPO), null);
        }

        public MonetaTransaction getTransactionMPC(String transaction_id) {
            // Built from the service reply alone and tagged with this engine's MPO; nothing is
            // stored.
            return Run(() => new MonetaTransaction(client.GetTransactionStatus(pin, Guid.Parse(transaction_id)), mpo), null);
        }

        /// <summary>
        /// The service's transactions of the day of t; the service knows the point of sale by the PIN. Each has the MPO
        /// of its database row, or MPO where the database has none.
        /// </summary>
        public MonetaTransaction[] GetTransactionsMPC(DateTime t, String MPO) {
            // The date is sent as yyyy-MM-dd. Each entry takes its MPO from its database row,
            // falling back to the argument: a row with MPO "A" keeps "A", and a transaction the
            // database lacks gets the MPO passed in.
            return Run(() => client.GetTransactionList(pin, t.ToString("yyyy-MM-dd")).transactions
                .Select(d => new MonetaTransaction(d, db.GetTransaction(d.transactionId)?.MPO ?? MPO)).ToArray(), null);
        }

        public Boolean ChangePin(String new_pin) {
            return Run(() => {
                ChangePinWs result = client.ChangePin(pin, new_pin);
                if (result.errorCode != 0) {
                    GTrace.LogE("ChangePin: " + result.errorDescription);
                    return false;
                }
                // The PIN changes locally only after the service accepts it, so a failure keeps
                // the old one.
                pin = new_pin;
                return true;
            }, false);
        }

        public String checkTLSVersion() {
            // Reports ServicePointManager's process-wide protocol flags as text.
            return ServicePointManager.SecurityProtocol.ToString();
        }

        /// <summary>Runs a job; on an error logs it and returns failed.</summary>
        private T Run<T>(Func<T> job, T failed) {
            try {
                // Any exception is logged with its stack trace and replaced by failed, so the
                // caller gets that value instead of the exception.
                return job();
            }
            catch (Exception e) {
                GTrace.LogE(e.ToString());
                return failed;
            }
        }
    }
}
