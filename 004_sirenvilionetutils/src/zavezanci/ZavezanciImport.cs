/*
 * Copies every row of table zall from an Access .mdb file into a freshly recreated SQL Server
 * table, tempZavezanci, for COM callers. Setup must run before Run: it stores the file path and
 * server details and builds both connection strings, using Windows authentication or the given
 * user and password. Run reads the whole source table into memory over ODBC, drops and recreates
 * the target table on one connection, then bulk-loads the rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.zavezanci
{
    [ComVisible(true)]
    [Guid("D2801DB3-68B3-4050-8168-58077F3DEBBE")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ZavezanciImport : _ZavezanciImport
    {
        private string odbcConnectionString;
        private string fileName;
        private string sqlConnectionString;
        private string sqlName;
        private bool sqlIntegrated;
        private string sqlUser;
        private string sqlPass;
        
        public ZavezanciImport()
        {
        }

        /// <summary>
        /// sqlDatabase defaults to Renvilio. Calling Setup again replaces both connection strings
        /// before the next Run.
        /// </summary>
        public void Setup(string fileName, string sqlName, string sqlDatabase = "Renvilio", bool sqlIntegrated = true, string sqlUser = "", string sqlPass = "")
        {
            this.fileName = fileName;
            this.sqlName = sqlName;
            this.sqlIntegrated = sqlIntegrated;
            this.sqlUser = sqlUser;
            this.sqlPass = sqlPass;

            odbcConnectionString = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + this.fileName + ";Uid=Admin;Pwd=;";
            if (sqlIntegrated)
                sqlConnectionString = "Data Source=" + this.sqlName + ";Initial Catalog=" + sqlDatabase + ";Integrated Security=true;Persist Security Info=True;";
            else
                sqlConnectionString = "Data Source=" + this.sqlName + ";Initial Catalog=" + sqlDatabase + ";Integrated Security=false;User Id=" + this.sqlUser + ";Password=" + this.sqlPass + ";Persist Security Info=True;";
        }

        public void Run()
        {
            importToTemp();
        }

        private void importToTemp()
        {
            DataTable dataTable = new DataTable();

            using (OdbcConnection conn = new OdbcConnection(odbcConnectionString))
            {
                conn.Open();
                using (OdbcDataAdapter adapter = new OdbcDataAdapter("select * from zall", conn))
                {
                    // The whole source table is buffered in the DataTable, so memory use grows
                    // with its row count.
                    adapter.Fill(dataTable);
                }
                conn.Close();
            }

            var con = new SqlConnection(sqlConnectionString);
            con.Open();
            // Dropping and then creating gives an empty table with the fixed schema on every run,
            // so rows from an earlier import are lost.
            var cmd = new SqlCommand(sqlCheckTempZavezanci(), con);
            cmd.ExecuteNonQuery();
            var cmd2 = new SqlCommand(sqlCreateTempZavezanci(), con);
            cmd2.ExecuteNonQuery();
            // SqlBulkCopy opens its own connection from the string and takes a table lock for the
            // load. With no column mappings it pairs columns by ordinal position, so the order of
            // zall's columns has to line up with the table created below.
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConnectionString, SqlBulkCopyOptions.TableLock)
            {
                DestinationTableName = "tempZavezanci"
            })
            {
                bulkCopy.WriteToServer(dataTable);
            }
            dataTable.Dispose();
            con.Close();
            con.Dispose();
            con = null;
            GC.Collect();
        }

        private string sqlCheckTempZavezanci()
        {
            // object_id makes the drop conditional, so the first run against a database without
            // the table does not fail.
            return @"if (object_id('tempZavezanci') is not null) drop table tempZavezanci";
        }

        /// <summary>
        /// Thirteen columns: an identity ID followed by twelve nullable varchar columns.
        /// Bulk-copied strings longer than a column's size make WriteToServer fail.
        /// </summary>
        private string sqlCreateTempZavezanci()
        {
            return @"create table tempZavezanci (
	[ID] [int] IDENTITY(1,1) NOT NULL, 
	[Davcna][varchar](8) NULL, 
	[Maticna] [varchar](15) NULL, 
	[Naziv] [varchar](150) NULL, 
	[Naslov] [varchar](150) NULL, 
	[Kraj] [varchar](100) NULL, 
	[Dejavnost] [varchar](10) NULL, 
	[Vrsta] [varchar](5) NULL, 
	[Ddv] [varchar](10) NULL, 
	[Banka] [varchar](50) NULL, 
	[Trr] [varchar](50) NULL, 
	[VrstaRacuna] [varchar](255) NULL, 
	[NeporavnaneObveznosti] [varchar](255) NULL)";
        }

        private string sqlDropTempZavezanci()
        {
            return "drop table tempZavezanci";
        }
    }
}
