using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace brivatia.online.sync.common.dataaccess
{
    /// <summary>Sql database abstract base.</summary>
    internal abstract class CSqlBase : ISql, IDisposable
    {
        #region vars ************************************************************

        private SqlConnection objSqlConnection = null;
        private CSqlConnectionString objSqlString = null;
        private bool blnInTransaction = false;
        private string currentDatabase = "";

        #endregion
        #region properties ******************************************************

        public CSqlConnectionString ConnectionString { get { return objSqlString; } }
        public SqlConnection Connection { get { return pSqlConn; } }
        public bool InTransaction { get { return blnInTransaction; } }
        public string CurrentDatabase
        {
            get { return currentDatabase; }
            set
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "use [" + value.Replace("]", "]]") + "]";
                    ExecInt(cmd);
                }
                currentDatabase = value;
            }
        }

        /// <summary>Return the sql connection for use.</summary>
        protected SqlConnection pSqlConn
        {
            get
            {
                if (objSqlConnection == null)
                {
                    mOpen();
                }
                else
                {
                    if (objSqlConnection.State == ConnectionState.Broken || objSqlConnection.State == ConnectionState.Closed)
                    {
                        if (blnInTransaction)
                            throw new Exception("sql001");

                        mClose();
                        mOpen();
                    }
                }

                return objSqlConnection;
            }
        }

        #endregion
        #region constructors ****************************************************

        /// <summary>CSqlBase base constructor.</summary>
        /// <param name="connectionString">Connection str.</param>
        public CSqlBase(CSqlConnectionString connectionString)
        {
            objSqlString = connectionString;
            currentDatabase = objSqlString.Database;
        }

        #endregion
        #region public methods **************************************************

        #region column handling
        /// <summary>Add a new column.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="column">Definition.</param>
        public bool ColumnAdd(string databaseName, string tableName, SSqlColumn column)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pColumnAdd(databaseName, tableName, column);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Remove a column from a table.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Target column name.</param>
        public bool ColumnDelete(string databaseName, string tableName, string columnName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pColumnDelete(databaseName, tableName, columnName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the column exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Target column name.</param>
        public bool ColumnExists(string databaseName, string tableName, string columnName)
        {
            bool outcome = false;

            // build a list of existing columns
            Dictionary<string, SSqlColumn> colExisting = ColumnList(databaseName, tableName);

            //
            //  see if the column we are interested in this call, actually exists
            //
            if (colExisting.ContainsKey(columnName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return the name of the first table identity column.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        public string ColumnIdentityName(string databaseName, string tableName)
        {
            string outcome = string.Empty;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pColumnIdentityName(databaseName, tableName);
                cmd.CommandType = CommandType.Text;
                outcome = ExecDataTableString(cmd);
            }

            return outcome;
        }

        /// <summary>Return a list of columns in provided database\table.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        public Dictionary<string, SSqlColumn> ColumnList(string databaseName, string tableName)
        {
            Dictionary<string, SSqlColumn> listOut = new Dictionary<string, SSqlColumn>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pColumnList(databaseName, tableName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            SSqlColumn colTemp = null;
            foreach (DataRow row in tabOut.Rows)
            {
                colTemp = new SSqlColumn(row);
                listOut.Add(colTemp.Name.ToLower(), colTemp);
            }

            return listOut;
        }

        #endregion
        #region execute handling
        /// <summary>Executes the command which returns no resultset.</summary>
        /// <param name="cmd">Sql command to be executed.</param>
        public int ExecInt(SqlCommand cmd)
        {
            return pExecInt(cmd);
        }

        /// <summary>Return a data table.</summary>
        /// <param name="cmd">Sql command to be executed.</param>
        public DataTable ExecDataTable(SqlCommand cmd)
        {
            return pExecDataTable(cmd);
        }

        /// <summary>Reutrn the outcome as an integer value.</summary>
        /// <param name="cmd">Sql command to be executed.</param>
        public int ExecDataTableInt(SqlCommand cmd)
        {
            return pExecDataTableInt(cmd);
        }

        /// <summary>Reutrn the outcome as an string value.</summary>
        /// <param name="cmd">Sql command to be executed.</param>
        public string ExecDataTableString(SqlCommand cmd)
        {
            return pExecDataTableString(cmd);
        }

        /// <summary>Run command and return integerr value. By default done in dataAdapter.</summary>
        /// <param name="cmd">SqlCommand to run.</param>
        /// <returns></returns>
        protected virtual int pExecDataTableInt(SqlCommand cmd)
        {
            DataTable tabOut = pExecDataTable(cmd);

            if (tabOut.Rows.Count == 0)
                return 0;

            return CSUtils.DbToInt(tabOut.Rows[0][0]);
        }

        /// <summary>Run command and return string value. By default done in dataAdapter.</summary>
        /// <param name="cmd">SqlCommand to run.</param>
        /// <returns></returns>
        protected virtual string pExecDataTableString(SqlCommand cmd)
        {
            DataTable tabOut = pExecDataTable(cmd);

            return CSUtils.DbToStr(tabOut.Rows[0][0]);
        }

        /// <summary>Run command and return dataTable.</summary>
        /// <param name="cmd">SqlCommand to run.</param>
        protected virtual DataTable pExecDataTable(SqlCommand cmd)
        {
            cmd.Connection = pSqlConn;
            cmd.CommandTimeout = objSqlString.CommandTimeout;
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            DataTable tbl = new DataTable();
            sda.Fill(tbl);
            sda.Dispose();
            cmd.Dispose();

            return tbl;
        }

        /// <summary>Run command and return the number of rows affected.</summary>
        /// <param name="cmd">SqlCommand to run.</param>
        protected virtual int pExecInt(SqlCommand cmd)
        {
            cmd.Connection = pSqlConn;
            cmd.CommandTimeout = objSqlString.CommandTimeout;

            return cmd.ExecuteNonQuery();
        }
        #endregion

        #region databse handling

        /// <summary>Execute a database creation command on current connection.</summary>
        /// <param name="databaseName">Target database name.</param>
        public bool DatabaseCreate(string databaseName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseCreate(databaseName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Execute a database deletion command on current connection.</summary>
        /// <param name="databaseName">Target database name.</param>
        public bool DatabaseDelete(string databaseName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseDelete(databaseName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the database exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        public bool DatabaseExists(string databaseName)
        {
            bool outcome = false;

            // build a list of existing databases
            Dictionary<string, SSqlDatabase> dbExisting = DatabaseList();

            //
            //  see if the database we are interested in this call, actually exists
            //
            if (dbExisting.ContainsKey(databaseName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return a list of available databases.</summary>
        public Dictionary<string, SSqlDatabase> DatabaseList()
        {
            Dictionary<string, SSqlDatabase> listOut = new Dictionary<string, SSqlDatabase>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseList();
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            SSqlDatabase dbTemp = null;
            foreach (DataRow row in tabOut.Rows)
            {
                dbTemp = new SSqlDatabase(row);
                listOut.Add(dbTemp.Name.ToLower(), dbTemp);
            }

            return listOut;
        }

        /// <summary>Set auto close state.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="autoClose">AutoClose on\off.</param>
        public bool DatabaseAutoClose(string databaseName, bool autoClose)
        {
            // reset connection to a default database
            // as we cant change the autoclose if the  target database
            // is currently in us ...
            mClose();
            mOpen();

            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseAutoClose(databaseName, autoClose);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            mClose();

            return outcome;
        }

        /// <summary>Determine if the database is in auto close state or not.</summary>
        /// <param name="databaseName">Target database name.</param>
        public bool DatabaseIsAutoClose(string databaseName)
        {
            // reset connection to a default database
            mClose();
            mOpen();

            bool outcome = false;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseIsAutoClose(databaseName);
                cmd.CommandType = CommandType.Text;
                int temp = ExecDataTableInt(cmd);
                outcome = (temp == 0 ? false : true);
            }
            mClose();

            return outcome;
        }

        /// <summary>Set recovery mode.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="full">Recovery mode = Full.</param>
        public bool DatabaseRecoveryMode(string databaseName, bool full)
        {
            // reset connection to a default database
            mClose();
            mOpen();

            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseRecoveryMode(databaseName, full);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            mClose();

            return outcome;
        }

        /// <summary>Shrink database file.</summary>
        /// <param name="databaseName">Target database name.</param>
        public bool DatabaseShrink(string databaseName)
        {
            // reset connection to a default database
            mClose();
            mOpen();

            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseShrink(databaseName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            mClose();

            return outcome;
        }

        /// <summary>Return the number of active users connected to a database.</summary>
        /// <param name="databaseFilter">string used for filtering the databases.</param>
        public int DatabaseActiveUsers(string databaseFilter)
        {
            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseActiveUsers(databaseFilter);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            int outcome = 0;
            foreach (DataRow row in tabOut.Rows)
                outcome = outcome + (int)row["conns"];
            tabOut = null;

            return outcome;
        }

        /// <summary>Bring a database online.</summary>
        /// <param name="databaseName">Database name.</param>
        /// <returns></returns>
        public bool DatabaseBringOnline(string databaseName)
        {
            // reset connection to a default database
            mClose();
            mOpen();

            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseBringOnline(databaseName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            mClose();

            return outcome;
        }

        /// <summary>Take a database offline.</summary>
        /// <param name="databaseName">Database name.</param>
        /// <returns></returns>
        public bool DatabaseTakeOffline(string databaseName)
        {
            // Do not take off databases whose name ends with "s"; false tells the caller it stays online
            if (databaseName.ToLower().EndsWith("s"))
                return false;


            // reset connection to a default database
            mClose();
            mOpen();

            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDatabaseTakeOffline(databaseName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            mClose();

            return outcome;
        }

        /// <summary>Return the state of the databases matching a name pattern.</summary>
        /// <param name="databaseName">Like pattern for the query.</param>
        public Dictionary<string, string> DatabaseState(string databaseName)
        {
            // reset connection to a default database
            mClose();
            mOpen();

            Dictionary<string, string> states = new Dictionary<string, string>();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = this.pDatabaseState(databaseName);
                cmd.CommandType = CommandType.Text;

                DataTable data = new DataTable();
                data = ExecDataTable(cmd);
                foreach (DataRow r in data.Rows)
                {
                    states.Add(r["name"].ToString(), r["state"].ToString());
                }
            }
            mClose();

            return states;
        }
        #endregion

        #region default handling
        /// <summary>Delete a default.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="defaultName">Target default name.</param>
        public bool DefaultDelete(string databaseName, string tableName, string defaultName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDefaultDelete(databaseName, tableName, defaultName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the default exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="defaultName">Target default name.</param>
        public bool DefaultExists(string databaseName, string tableName, string defaultName)
        {
            bool outcome = false;

            // build a list of existing defaults
            List<string> defaultExisting = DefaultList(databaseName, tableName);

            //
            //  see if the default we are interested in this call, actually exists
            //
            if (defaultExisting.Contains(defaultName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Given a column name find if with a default constraint.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Target column name.</param>
        public bool DefaultExistsForColumn(string databaseName, string tableName, string columnName)
        {
            // build a list of existing defaults
            DataTable defaultExisting = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDefaultList(databaseName, tableName);
                cmd.CommandType = CommandType.Text;
                defaultExisting = ExecDataTable(cmd);
            }

            //
            //  see if the column we are interested in this call, has a default constraint
            //
            foreach (DataRow row in defaultExisting.Rows)
            {
                if (CSUtils.DbToStr(row["ColumnName"]).ToLower() == columnName.ToLower())
                    return true;
            }

            return false;
        }

        /// <summary>Return a list of default constraints on a table.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        public List<string> DefaultList(string databaseName, string tableName)
        {
            List<string> listOut = new List<string>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDefaultList(databaseName, tableName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            foreach (DataRow row in tabOut.Rows)
            {
                listOut.Add(CSUtils.DbToStr(row["name"]).ToLower());
            }

            return listOut;
        }

        /// <summary>Return a list of defaults for a column.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Column for which to look for defaults.</param>
        /// <returns></returns>
        public List<string> DefaultListForColumn(string databaseName, string tableName, string columnName)
        {
            List<string> listOut = new List<string>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pDefaultListForColumn(databaseName, tableName, columnName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            foreach (DataRow row in tabOut.Rows)
            {
                listOut.Add(CSUtils.DbToStr(row["name"]).ToLower());
            }

            return listOut;
        }
        #endregion

        #region index handling
        /// <summary>Create index.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        /// <param name="columns">Target columns.</param>
        public bool IndexCreate(string databaseName, string tableName, string indexName, string columns)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pIndexCreate(databaseName, tableName, indexName, columns);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Create unique index.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        /// <param name="columns">Target columns.</param>
        public bool IndexCreateUnique(string databaseName, string tableName, string indexName, string columns)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pIndexCreateUnique(databaseName, tableName, indexName, columns);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Delete an index.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        public bool IndexDelete(string databaseName, string tableName, string indexName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = "use [" + databaseName + "]";
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pIndexDelete(databaseName, tableName, indexName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the index exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="indexName">Target index name.</param>
        public bool IndexExists(string databaseName, string indexName)
        {
            bool outcome = false;

            // build a list of existing indexs
            List<string> indexExisting = IndexList(databaseName);

            //
            //  see if the index we are interested in this call, actually exists
            //
            if (indexExisting.Contains(indexName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return a list of available indexs.</summary>
        public List<string> IndexList(string databaseName)
        {
            List<string> listOut = new List<string>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pIndexList(databaseName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            foreach (DataRow row in tabOut.Rows)
            {
                string name = CSUtils.DbToStr(row["name"]).ToLower();
                if (!listOut.Contains(name))
                    listOut.Add(name);
            }

            return listOut;
        }
        #endregion

        #region procedure handling

        /// <summary>Delete a procedure.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="procedureName">Target procedure name.</param>
        public bool ProcedureDelete(string databaseName, string procedureName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = "use [" + databaseName + "]";
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pProcedureDelete(databaseName, procedureName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the procedure exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="procedureName">Target procedure name.</param>
        public bool ProcedureExists(string databaseName, string procedureName)
        {
            bool outcome = false;

            // build a list of existing procedures
            List<string> procedureExisting = ProcedureList(databaseName);

            //
            //  see if the procedure we are interested in this call, actually exists
            //
            if (procedureExisting.Contains(procedureName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return a list of available procedures.</summary>
        public List<string> ProcedureList(string databaseName)
        {
            List<string> listOut = new List<string>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pProcedureList(databaseName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            foreach (DataRow row in tabOut.Rows)
            {
                listOut.Add(CSUtils.DbToStr(row["name"]).ToLower());
            }

            return listOut;
        }
        #endregion

        #region table handling

        /// <summary>Create a new table.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columns">Target table columns.</param>
        public bool TableCreate(string databaseName, string tableName, SSqlColumn[] columns)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pTableCreate(databaseName, tableName, columns);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Delete a table.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        public bool TableDelete(string databaseName, string tableName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pTableDelete(databaseName, tableName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the table exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        public bool TableExists(string databaseName, string tableName)
        {
            bool outcome = false;

            // build a list of existing tables
            Dictionary<string, SSqlTable> tabExisting = TableList(databaseName);

            //
            //  see if the table we are interested in this call, actually exists
            //
            if (tabExisting.ContainsKey(tableName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return a list of available tables.</summary>
        public Dictionary<string, SSqlTable> TableList(string databaseName)
        {
            Dictionary<string, SSqlTable> listOut = new Dictionary<string, SSqlTable>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pTableList(databaseName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            SSqlTable tabTemp = null;
            foreach (DataRow row in tabOut.Rows)
            {
                tabTemp = new SSqlTable(row);
                listOut.Add(tabTemp.Name.ToLower(), tabTemp);
            }

            return listOut;
        }
        #endregion

        #region transaction handling

        /// <summary>Start a transaction.</summary>
        public bool TransactionBegin()
        {
            if (blnInTransaction)
                return false;

            SqlCommand cmd = new SqlCommand(pTransactionBegin());
            cmd.CommandType = CommandType.Text;
            cmd.Connection = pSqlConn;
            cmd.ExecuteNonQuery();
            blnInTransaction = true;

            return true;
        }

        /// <summary>Commit the active transaction.</summary>
        public bool TransactionCommit()
        {
            if (!blnInTransaction)
                return false;

            SqlCommand cmd = new SqlCommand(pTransactionCommit());
            cmd.CommandType = CommandType.Text;
            cmd.Connection = pSqlConn;
            cmd.ExecuteNonQuery();
            blnInTransaction = false;

            return true;
        }

        /// <summary>Rollback the active transaction.</summary>
        public bool TransactionRollback()
        {
            if (!blnInTransaction)
                return false;

            SqlCommand cmd = new SqlCommand(pTransactionRollback());
            cmd.CommandType = CommandType.Text;
            cmd.Connection = pSqlConn;
            cmd.ExecuteNonQuery();
            blnInTransaction = false;

            return true;
        }
        #endregion

        #region trigger handling

        /// <summary>Delete a trigger.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="triggerName">Target trigger name.</param>
        public bool TriggerDelete(string databaseName, string triggerName)
        {
            bool outcome = true;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = "use [" + databaseName + "]";
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pTriggerDelete(databaseName, triggerName);
                cmd.CommandType = CommandType.Text;
                ExecInt(cmd);
            }

            return outcome;
        }

        /// <summary>Determine if the trigger exists.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="triggerName">Target trigger name.</param>
        public bool TriggerExists(string databaseName, string triggerName)
        {
            bool outcome = false;

            // build a list of existing triggers
            List<string> trigExisting = TriggerList(databaseName);

            //
            //  see if the trigger we are interested in this call, actually exists
            //
            if (trigExisting.Contains(triggerName.ToLower()))
                outcome = true;

            return outcome;
        }

        /// <summary>Return a list of available triggers.</summary>
        public List<string> TriggerList(string databaseName)
        {
            List<string> listOut = new List<string>();

            DataTable tabOut = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = pTriggerList(databaseName);
                cmd.CommandType = CommandType.Text;
                tabOut = ExecDataTable(cmd);
            }

            foreach (DataRow row in tabOut.Rows)
            {
                listOut.Add(CSUtils.DbToStr(row["name"]).ToLower());
            }

            return listOut;
        }
        #endregion

        /// <summary>Free sql resources.</summary>
        public void Dispose()
        {
            mClose();
        }
        #endregion
        #region protected methods ***********************************************

        #region column handling
        /// <summary>Return a add column cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="column">Define.</param>
        protected virtual string pColumnAdd(string databaseName, string tableName, SSqlColumn column)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("alter table [" + databaseName + "].[dbo].[" + tableName + "] ");
            aOut.Append("add [" + column.Name + "] ");
            aOut.Append(CSUtils.SqlTypeFullString(column.UserTypeId, column.MaxLength, column.Precision, column.Scale));
            aOut.Append(" ");
            if (column.Identity)
                aOut.Append("identity(1,1) ");
            if (column.Default != string.Empty)
                aOut.Append("default " + column.Default + " ");
            if (!column.Nullable)
                aOut.Append("not null ");
            else
                aOut.Append("null ");

            return aOut.ToString();
        }

        /// <summary>Return a delete column cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Target column name.</param>
        protected virtual string pColumnDelete(string databaseName, string tableName, string columnName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("alter table [" + databaseName + "].[dbo].[" + tableName + "] ");
            aOut.Append("drop column [" + columnName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list columns cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        protected virtual string pColumnList(string databaseName, string tableName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [sc].[colorder] as [ColumnId],[sc].[name] as [ColumnName], ");
            aOut.Append("[sc].[xusertype] as [ColumnUserTypeId],[sc].[length] as [ColumnMaxLength], ");
            aOut.Append("[sc].[xprec] as [ColumnPrecision],[sc].[xscale] as [ColumnScale], ");
            aOut.Append("[sc].[isnullable] as [ColumnNull] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] as [so] inner join ");
            aOut.Append("[" + databaseName + "].[dbo].[syscolumns] as [sc] on [so].[id] = [sc].[id] ");
            aOut.Append("where [so].[name] = '" + mSqlText(tableName) + "' ");
            aOut.Append("order by [sc].[name]");

            return aOut.ToString();
        }

        /// <summary>Return a column identity name.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        protected virtual string pColumnIdentityName(string databaseName, string tableName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("declare @columnName nvarchar(500) ");
            aOut.Append("declare	@tableid int ");
            aOut.Append("select	@tableid = [id] ");
            aOut.Append("from	[" + databaseName + "].[dbo].[sysobjects] ");
            aOut.Append("where	[xtype] = 'U' ");
            aOut.Append("		and [name] = '" + mSqlText(tableName) + "' ");
            aOut.Append("select	@columnName = [name] ");
            aOut.Append("from	[" + databaseName + "].[dbo].[syscolumns] ");
            aOut.Append("where	[id] = @tableid ");
            aOut.Append("		and[colstat] = 1 ");
            aOut.Append("if(@columnName is null) select '' as [name] ");
            aOut.Append("else select @columnName as [name] ");

            return aOut.ToString();
        }
        #endregion
        #region database handling
        /// <summary>Return a create database cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        protected virtual string pDatabaseCreate(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("create database [" + databaseName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a delete database cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        protected virtual string pDatabaseDelete(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("drop database [" + databaseName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list databases cmd string.</summary>
        protected virtual string pDatabaseList()
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [dbid] as [DatabaseId], ");
            aOut.Append("[name] as [DatabaseName] ");
            aOut.Append("from [master].[dbo].[sysdatabases] ");
            aOut.Append("order by	[name]");

            return aOut.ToString();
        }

        /// <summary>Return a SQL cmd string to set AutoClose state.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="autoClose">AutoClose on\off.</param>
        protected virtual string pDatabaseAutoClose(string databaseName, bool autoClose)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("alter database [" + databaseName + "] set auto_close ");
            if (autoClose)
                aOut.Append("on ");
            else
                aOut.Append("off ");
            aOut.Append("with no_wait");

            return aOut.ToString();
        }

        /// <summary>Return a SQL cmd string to get the state of AutoClose.</summary>
        /// <param name="databaseName">Target database name.</param>
        protected virtual string pDatabaseIsAutoClose(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select databaseproperty('" + mSqlText(databaseName) + "', 'IsAutoClose')");

            return aOut.ToString();
        }

        /// <summary>Return a SQL cmd string to set recovery mode.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="full">Recovery mode = Full.</param>
        protected virtual string pDatabaseRecoveryMode(string databaseName, bool full)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("alter database [" + databaseName + "] set recovery ");

            if (full)
                aOut.Append("full ");
            else
                aOut.Append("simple ");
            aOut.Append("with no_wait");

            return aOut.ToString();
        }

        /// <summary>Return a SQL cmd string to shrink database file.</summary>
        /// <param name="databaseName">Target database name.</param>
        protected virtual string pDatabaseShrink(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("dbcc shrinkdatabase(N'" + mSqlText(databaseName) + "')");

            return aOut.ToString();
        }

        /// <summary>Return the number of active users connected to a database.</summary>
        /// <param name="databaseFilter">string used for filtering the databases.</param>
        protected virtual string pDatabaseActiveUsers(string databaseFilter)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select	[d].[name], count([sp].[loginame]) as [conns] ");
            aOut.Append("from		[master].[sys].[sysprocesses] as [sp] ");
            aOut.Append("			inner join [master].[sys].[databases] as [d] ");
            aOut.Append("			on [sp].[dbid] = [d].[database_id] ");
            aOut.Append("where	[d].[name] like '" + mSqlText(databaseFilter) + "' ");
            aOut.Append("group by	[d].[name] ");

            return aOut.ToString();
        }

        /// <summary>Return a string to bring a database online.</summary>
        /// <param name="databaseName">Target database name.</param>
        private string pDatabaseBringOnline(string databaseName)
        {
            return "alter database [" + databaseName + "] set online";
        }

        /// <summary>Return a string to take a database offline.</summary>
        /// <param name="databaseName">Target database name.</param>
        private string pDatabaseTakeOffline(string databaseName)
        {
            return "alter database [" + databaseName + "] set offline with rollback immediate";
        }

        /// <summary>Return a string to read a database state.</summary>
        /// <param name="databaseName">Target database name.</param>
        private string pDatabaseState(string databaseName)
        {
            return "select name,state_desc as state from master.sys.databases where name like '" + mSqlText(databaseName) + "'";
        }
        #endregion
        #region default handling
        /// <summary>Return a delete default cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="defaultName">Target default name.</param>
        protected virtual string pDefaultDelete(string databaseName, string tableName, string defaultName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("alter table [" + databaseName + "].[dbo].[" + tableName + "] ");
            aOut.Append("drop constraint " + defaultName);

            return aOut.ToString();
        }

        /// <summary>Return a list of defaults cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        protected virtual string pDefaultList(string databaseName, string tableName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [sod].[name],[sc].[name] as [ColumnName] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] as [so] inner join ");
            aOut.Append("[" + databaseName + "].[dbo].[syscolumns] as [sc] on ");
            aOut.Append("[so].[id] = [sc].[id] inner join ");
            aOut.Append("[" + databaseName + "].[dbo].[sysobjects] as [sod] on ");
            aOut.Append("[sc].[cdefault] = [sod].[id] ");
            aOut.Append("where [so].[name] = '" + mSqlText(tableName) + "' ");

            return aOut.ToString();
        }

        /// <summary>Return a list of defaults for a column cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columnName">Target column name.</param>
        protected virtual string pDefaultListForColumn(string databaseName, string tableName, string columnName)
        {

            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [sod].[name],[sc].[name] as [ColumnName] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] as [so] inner join ");
            aOut.Append("[" + databaseName + "].[dbo].[syscolumns] as [sc] on ");
            aOut.Append("[so].[id] = [sc].[id] inner join ");
            aOut.Append("[" + databaseName + "].[dbo].[sysobjects] as [sod] on ");
            aOut.Append("[sc].[cdefault] = [sod].[id] ");
            aOut.Append("where [so].[name] = '" + mSqlText(tableName) + "' and [sc].[name] = '" + mSqlText(columnName) + "' ");

            return aOut.ToString();
        }
        #endregion
        #region index handling
        /// <summary>Return an index cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        /// <param name="columns">Target columns.</param>
        protected virtual string pIndexCreate(string databaseName, string tableName, string indexName, string columns)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("create nonclustered index " + indexName + " on [" + databaseName + "].[dbo].[" + tableName + "] ");
            aOut.Append("(" + columns + ") on [PRIMARY]");

            return aOut.ToString();
        }

        /// <summary>Return an unique index cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        /// <param name="columns">Target columns.</param>
        protected virtual string pIndexCreateUnique(string databaseName, string tableName, string indexName, string columns)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("create unique nonclustered index " + indexName + " on [" + databaseName + "].[dbo].[" + tableName + "] ");
            aOut.Append("(" + columns + ") on [PRIMARY]");

            return aOut.ToString();
        }

        /// <summary>Return a delete index cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="indexName">Target index name.</param>
        protected virtual string pIndexDelete(string databaseName, string tableName, string indexName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("drop index [dbo].[" + tableName + "].[" + indexName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list indexs cmd string.</summary>
        protected virtual string pIndexList(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [name] from [" + databaseName + "].[dbo].[sysindexes]");

            return aOut.ToString();
        }
        #endregion
        #region procedure handling
        /// <summary>Return a delete procedure cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="procedureName">Target procedure name.</param>
        protected virtual string pProcedureDelete(string databaseName, string procedureName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("drop procedure [dbo].[" + procedureName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list procedures cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        protected virtual string pProcedureList(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [name] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] ");
            aOut.Append("where [type] = 'P' ");
            aOut.Append("order by [name] ");

            return aOut.ToString();
        }
        #endregion
        #region table handling
        /// <summary>Return a create table cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        /// <param name="columns">Target table columns.</param>
        protected virtual string pTableCreate(string databaseName, string tableName, SSqlColumn[] columns)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("create table [" + databaseName + "].[dbo].[" + tableName + "] ( ");
            for (int i = 0; i < columns.Length; i++)
            {
                aOut.Append("[" + columns[i].Name + "] ");
                aOut.Append(CSUtils.SqlTypeFullString(columns[i].UserTypeId, columns[i].MaxLength, columns[i].Precision, columns[i].Scale) + " ");
                if (columns[i].Identity)
                    aOut.Append("identity(1,1) ");
                if (columns[i].Default != string.Empty)
                    aOut.Append("default " + columns[i].Default + " ");
                if (!columns[i].Nullable)
                    aOut.Append("not null ");
                else
                    aOut.Append("null ");
                if (i < columns.Length - 1) aOut.Append(",");
            }
            aOut.Append(")");

            return aOut.ToString();
        }

        /// <summary>Return a delete table cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="tableName">Target table name.</param>
        protected virtual string pTableDelete(string databaseName, string tableName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("drop table [" + databaseName + "].[dbo].[" + tableName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list tables cmd string.</summary>
        protected virtual string pTableList(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [id] as [TableId], ");
            aOut.Append("[name] as [TableName] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] ");
            aOut.Append("where [type] = 'U' and ");
            aOut.Append("[name] <> 'dtproperties' ");
            aOut.Append("order by [name]");

            return aOut.ToString();
        }
        #endregion
        #region transaction handling
        protected virtual string pTransactionBegin()
        {
            string aOut = "begin transaction";

            return aOut;
        }

        protected virtual string pTransactionRollback()
        {
            string aOut = "rollback transaction";

            return aOut;
        }

        protected virtual string pTransactionCommit()
        {
            string aOut = "commit transaction";

            return aOut;
        }
        #endregion
        #region trigger handling
        /// <summary>Return a delete trigger cmd string.</summary>
        /// <param name="databaseName">Target database name.</param>
        /// <param name="triggerName">Target trigger name.</param>
        protected virtual string pTriggerDelete(string databaseName, string triggerName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("drop trigger [dbo].[" + triggerName + "]");

            return aOut.ToString();
        }

        /// <summary>Return a list triggers cmd string.</summary>
        protected virtual string pTriggerList(string databaseName)
        {
            StringBuilder aOut = new StringBuilder();
            aOut.Append("select [name] ");
            aOut.Append("from [" + databaseName + "].[dbo].[sysobjects] ");
            aOut.Append("where [type] = 'TR' ");
            aOut.Append("order by [name] ");

            return aOut.ToString();
        }
        #endregion
        #endregion
        #region private methods *************************************************

        /// <summary>Close the connection.</summary>
        private bool mClose()
        {
            if (objSqlConnection == null)
                return true;

            objSqlConnection.Close();
            objSqlConnection = null;
            blnInTransaction = false;

            return true;
        }

        /// <summary>Open the connection.</summary>
        private bool mOpen()
        {
            if (objSqlConnection == null)
                objSqlConnection = new SqlConnection();

            objSqlConnection.ConnectionString = objSqlString.ToString();
            objSqlConnection.Open();

            return true;
        }

        /// <summary>Escape a value for use inside a quoted sql string literal.</summary>
        /// <param name="value">Value to escape.</param>
        private static string mSqlText(string value)
        {
            if (value == null)
                return null;

            return value.Replace("'", "''");
        }
        #endregion
    }
}
