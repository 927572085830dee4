/*
 * Holds SQL Server connection settings whose defaults are integrated security with an empty server
 * and database, and turns them into a SqlClient connection string.
 */
using System.Data.SqlClient;

namespace brivatia.online.sync.common.dataaccess
{
    /// <summary>Connection settings rendered as a SqlClient connection string by ToString.</summary>
    public class CSqlConnectionString
    {
        public string Server { get; set; } = "";
        public string Database { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public bool Integrated { get; set; } = true;
        /// <summary>
        /// CommandTimeout is not written into the string by ToString, so any code that wants it
        /// must apply it to commands itself.
        /// </summary>
        public int CommandTimeout { get; set; } = 60;

        public override string ToString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = Server;
            // An empty Database leaves Initial Catalog out, so SQL Server uses the login's default
            // database.
            if (Database != string.Empty) builder.InitialCatalog = Database;
            builder.IntegratedSecurity = Integrated;
            // When Integrated is true, UserName and Password are ignored. For example, Server
            // "srv" with Database "db" gives "Data Source=srv;Initial Catalog=db;Integrated
            // Security=True".
            if (!Integrated)
            {
                builder.UserID = UserName;
                builder.Password = Password;
            }
            return builder.ToString();
        }
    }
}
