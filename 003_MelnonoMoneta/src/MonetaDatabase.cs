/*
 * Stores payment transactions as rows of table MonetaTransaction in SQL Server. CreateIfNotExists
 * first builds the database over a server-level connection, then the table over a connection bound
 * to that database. Every other call opens its own connection for one statement. Select reads rows
 * into MonetaTransaction objects by column position, and Execute writes one object through named
 * parameters. Both rely on the column order in COLUMNS, which the INSERT list, the parameter names
 * and the reader ordinals all follow.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// Keeps the Moneta transactions in table MonetaTransaction of a SQL Server database.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2B9EAE9E-629F-433B-B9CC-C7CE79C27E29")]
    public class MonetaDatabase : IMonetaDatabase
    {
        /// <summary>
        /// Order matters here. Execute pairs these names with its value array by index, Select
        /// reads the same ordinals, and InsertTransaction cuts the leading "Id, " off this string.
        /// </summary>
        private const String COLUMNS = "Id, TransactionId, Status, Token, TokenId, Amount, RefId, Vcn, MpCode, CardType, SerialNumber, LastAccess, "
            + "IssuerName, AcquirerName, Tid, TaxNumber, LoyaltyProgramId, MPO, ErrorCode, ErrorDescription, MelnonoStevilkaRacuna";

        /// <summary>
        /// Connection string as given, used only to check for and create the database.
        /// </summary>
        private readonly String serverConnString;
        private readonly String dbName;
        /// <summary>
        /// The same string with the initial catalog set to dbName; every table statement runs on
        /// it.
        /// </summary>
        private readonly String connString;

        internal MonetaDatabase(String db_conn_string, String db_name) {
            serverConnString = db_conn_string;
            dbName = db_name;
            connString = new SqlConnectionStringBuilder(db_conn_string) { InitialCatalog = db_name }.ConnectionString;
        }

        /// <summary>Creates the database and its table where they are missing; returns how many it created.</summary>
        public int CreateIfNotExists() {
            // Counts the objects created: 0 when both already exist, 2 on a server that has
            // neither.
            int created = 0;
            using (var con = new SqlConnection(serverConnString)) {
                con.Open();
                var check = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", con);
                check.Parameters.AddWithValue("@name", dbName);
                if (Convert.ToInt32(check.ExecuteScalar()) == 0) {
                    new SqlCommand("CREATE DATABASE [" + dbName + "]", con).ExecuteNonQuery();
                    created++;
                }
            }
            // The table check runs on the database connection, so it sees only the tables of
            // dbName.
            using (var con = new SqlConnection(connString)) {
                con.Open();
                var check = new SqlCommand("SELECT COUNT(*) FROM sys.tables WHERE name = @name", con);
                check.Parameters.AddWithValue("@name", "MonetaTransaction");
                if (Convert.ToInt32(check.ExecuteScalar()) == 0) {
                    new SqlCommand("CREATE TABLE MonetaTransaction (Id int IDENTITY(1,1) PRIMARY KEY, TransactionId uniqueidentifier NOT NULL, "
                        + "Status int NOT NULL, Token nvarchar(100), TokenId nvarchar(100), Amount nvarchar(20), RefId nvarchar(100), "
                        + "Vcn nvarchar(50), MpCode nvarchar(50), CardType nvarchar(50), SerialNumber int, LastAccess datetime, "
                        + "IssuerName nvarchar(100), AcquirerName nvarchar(100), Tid int, TaxNumber nvarchar(50), "
                        + "LoyaltyProgramId nvarchar(50), MPO nvarchar(50), ErrorCode int, ErrorDescription nvarchar(400), "
                        + "MelnonoStevilkaRacuna nvarchar(50))", con).ExecuteNonQuery();
                    created++;
                }
            }
            return created;
        }

        public MonetaTransaction GetLastTransaction(String MPO) {
            // Newest first by identity, so row 0 is the transaction inserted last for that point
            // of sale; no match gives null.
            var list = Select("WHERE MPO = @MPO ORDER BY Id DESC", "@MPO", MPO);
            return list.Count > 0 ? list[0] : null;
        }

        public MonetaTransaction GetTransaction(Guid transaction_id) {
            var list = Select("WHERE TransactionId = @TransactionId", "@TransactionId", transaction_id);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>The transactions of one point of sale last touched on the day of t.</summary>
        public MonetaTransaction[] getTransactions(DateTime t, String MPO) {
            // Half-open day range. A t of 15:30 covers from that day's midnight up to, but not
            // including, the next midnight.
            return Select("WHERE MPO = @MPO AND LastAccess >= @from AND LastAccess < @to ORDER BY Id",
                "@MPO", MPO, "@from", t.Date, "@to", t.Date.AddDays(1)).ToArray();
        }

        /// <summary>Stores a new transaction and gives it back with its Id.</summary>
        public MonetaTransaction InsertTransaction(MonetaTransaction t) {
            // Substring(4) drops "Id, " from the column list, so SQL Server assigns Id itself.
            Execute("INSERT INTO MonetaTransaction (" + COLUMNS.Substring(4) + ") VALUES (@TransactionId, @Status, @Token, @TokenId, "
                + "@Amount, @RefId, @Vcn, @MpCode, @CardType, @SerialNumber, @LastAccess, @IssuerName, @AcquirerName, @Tid, "
                + "@TaxNumber, @LoyaltyProgramId, @MPO, @ErrorCode, @ErrorDescription, @MelnonoStevilkaRacuna)", t);
            // Reads the row back by TransactionId to return it with the Id the insert gave it.
            return GetTransaction(t.TransactionId);
        }

        public Boolean UpdateTransaction(MonetaTransaction t) {
            // True only when exactly one row has this Id; no match gives false.
            return Execute("UPDATE MonetaTransaction SET TransactionId = @TransactionId, Status = @Status, Token = @Token, "
                + "TokenId = @TokenId, Amount = @Amount, RefId = @RefId, Vcn = @Vcn, MpCode = @MpCode, CardType = @CardType, "
                + "SerialNumber = @SerialNumber, LastAccess = @LastAccess, IssuerName = @IssuerName, AcquirerName = @AcquirerName, "
                + "Tid = @Tid, TaxNumber = @TaxNumber, LoyaltyProgramId = @LoyaltyProgramId, MPO = @MPO, ErrorCode = @ErrorCode, "
                + "ErrorDescription = @ErrorDescription, MelnonoStevilkaRacuna = @MelnonoStevilkaRacuna WHERE Id = @Id", t) == 1;
        }

        private int Execute(String sql, MonetaTransaction t) {
            using (var con = new SqlConnection(connString)) {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                // Same order as COLUMNS; the status enum is stored as its int value.
                object[] values = { t.Id, t.TransactionId, (int)t.StatusTransaction, t.Token, t.TokenId, t.Amount, t.Ref_id, t.Vcn,
                    t.Mp_code, t.Card_type, t.Serial_number, t.Last_access, t.Issuer_name, t.Acquirer_name, t.Tid, t.Tax_number,
                    t.Loyalty_program_id, t.MPO, t.Error_code, t.Error_description, t.MelnonoStevilkaRacuna };
                String[] names = COLUMNS.Split(',');
                for (int i = 0; i < names.Length; i++) {
                    // Split leaves a space before most names, hence the Trim. A null value becomes
                    // DBNull, because a parameter whose value is null counts as not supplied.
                    cmd.Parameters.AddWithValue("@" + names[i].Trim(), values[i] ?? DBNull.Value);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        private List<MonetaTransaction> Select(String where, params object[] parameters) {
            var list = new List<MonetaTransaction>();
            using (var con = new SqlConnection(connString)) {
                con.Open();
                var cmd = new SqlCommand("SELECT " + COLUMNS + " FROM MonetaTransaction " + where, con);
                // Parameters arrive as name, value pairs, so ("@MPO", x) fills indexes 0 and 1.
                for (int i = 0; i < parameters.Length; i += 2) {
                    cmd.Parameters.AddWithValue((String)parameters[i], parameters[i + 1]);
                }
                using (var r = cmd.ExecuteReader()) {
                    while (r.Read()) {
                        // String columns go through Text so that NULL becomes null; the other
                        // columns are read directly by their type.
                        list.Add(new MonetaTransaction {
                            Id = r.GetInt32(0), TransactionId = r.GetGuid(1), StatusTransaction = (MonetaTransaction.Status)r.GetInt32(2),
                            Token = Text(r, 3), TokenId = Text(r, 4), Amount = Text(r, 5), Ref_id = Text(r, 6), Vcn = Text(r, 7),
                            Mp_code = Text(r, 8), Card_type = Text(r, 9), Serial_number = r.GetInt32(10), Last_access = r.GetDateTime(11),
                            Issuer_name = Text(r, 12), Acquirer_name = Text(r, 13), Tid = r.GetInt32(14), Tax_number = Text(r, 15),
                            Loyalty_program_id = Text(r, 16), MPO = Text(r, 17), Error_code = r.GetInt32(18),
                            Error_description = Text(r, 19), MelnonoStevilkaRacuna = Text(r, 20)
                        });
                    }
                }
            }
            return list;
        }

        private static String Text(SqlDataReader r, int i) {
            // NULL maps to null, where GetString would throw.
            return r.IsDBNull(i) ? null : r.GetString(i);
        }
    }
}
