/*
 * Builds SQL Server schema statements for databases, tables, columns, views, indexes, triggers and
 * stored procedures, and reads catalog metadata back into model objects. Every statement and query
 * goes through the single SqlIO held by the instance. Statements that spell out the database in
 * their text mostly use the SqlIO calls without a database argument. Those that do not, such as
 * ColumnList and the view, index, trigger and procedure drops, pass the database name to SqlIO
 * separately. List methods return collections keyed or filled by name, lowercased when
 * caseInsensitive is true, and the Exists methods lowercase their argument the same way before
 * looking it up. DatabaseInfo and TableInfo chain the list and load methods to assemble a fuller
 * model.
 */
using si.renvilio.tablelink.misc;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace si.renvilio.tablelink.data
{
    /// <summary>
    /// Keeps no state besides the SqlIO reference and the inTransaction flag. Each method builds
    /// its SQL text from scratch and hands execution to SqlIO, returning its boolean or result
    /// table as the outcome.
    /// </summary>
    class SqlStructure : IDisposable
    {
        //
        // Constructor
        //

        public SqlStructure(SqlIO sqlIO)
        {
            // Every query and statement of the class goes through this reference. Dispose does not
            // release it, so whoever passed it in keeps ownership.
            this.sqlIO = sqlIO;
        }

        #region support data
        //
        // Data
        //

        /// <summary>
        /// Support for connecting with databases
        /// </summary>
        public SqlIO sqlIO { get; set; }

        /// <summary>
        /// Are we in transaction?
        /// </summary>
        public bool inTransaction { get; private set; } = false;
        #endregion

        //
        //
        //
        // Public methods
        //
        //
        //

        #region general
        /// <summary>
        /// Extract database, tables and views
        /// </summary>
        /// <returns></returns>
        public SqlDatabaseModel DatabaseInfo(string databaseName)
        {
            // Load database
            SqlDatabaseModel database = DatabaseLoad(databaseName, true);
            // Get list of tables
            Dictionary<string, SqlTableModel> tables = TableList(databaseName, true);
            // For each of tables, do
            foreach (string tableName in tables.Keys)
            {
                // Load table
                SqlTableModel table = TableLoad(databaseName, tableName, true);
                // TableLoad returns null unless its lookup finds exactly one row, and such a table
                // is left out. The key is the lowercased name from TableList, while the stored
                // model keeps the server's casing, because TableLoad reads the name straight from
                // the row.
                if (table != null)
                    database.tables.Add(tableName, table);
            }
            // Views
            database.views = ViewList(databaseName, true);
            // Each table costs one extra TableLoad query. The tables here carry only id and name;
            // their columns and indexes dictionaries stay empty, because only TableInfo fills
            // those.
            return database;
        }

        /// <summary>
        /// Extract table, columns and indexes
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public SqlTableModel TableInfo(string databaseName, string tableName)
        {
            // Load table
            SqlTableModel table = TableLoad(databaseName, tableName, true);
            // Load columns
            table.columns = ColumnList(databaseName, tableName, true);
            // Get list of indexes
            table.indexes = IndexList(databaseName, tableName, true);
            // For each of index, do
            foreach (SqlIndexModel index in table.indexes.Values)
            {
                // Load index columns
                index.columns = IndexColumnsLoad(databaseName, tableName, index.name, true);
            }
            // Index columns are fetched one query per index after IndexList, because
            // IndexColumnsLoad filters on the names IndexList returned. With n indexes this method
            // runs n + 3 queries. Column keys are lowercased, since true is passed, while index
            // keys keep the server's casing.
            return table;
        }
        #endregion

        #region column
        /// <summary>
        /// Add column at the end of table
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool ColumnAdd(string databaseName, string tableName, SqlColumnModel column)
        {
            // Example: for column qty with identity false, defaultValue 0 and nullable false, the
            // text becomes alter table [shop].[dbo].[orders] add [qty] <type> default 0 not null,
            // with the type text from Utils.SqlTypeFullString.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("alter table ");
            // database & table
            sql.Append("[" + databaseName + "].[dbo].[" + tableName + "] ");
            // add column
            sql.Append("add ");
            // column
            sql.Append("[" + column.name + "] ");
            // Utils.SqlTypeFullString turns the user type id plus length, precision and scale into
            // the type clause. ColumnUpdate and TableCreate make the same call, so all three write
            // types the same way.
            sql.Append(Utils.SqlTypeFullString(column.userTypeId, column.maxLength, column.precision, column.scale));
            sql.Append(" ");
            // Identity is fixed at seed 1 and increment 1, because the model carries no seed or
            // increment.
            if (column.identity)
                sql.Append("identity(1,1) ");
            // defaultValue goes into the text verbatim, so it must already be a valid SQL
            // expression, with quotes around string literals. Any value other than the empty
            // string adds the clause.
            if (column.defaultValue != string.Empty)
                sql.Append("default " + column.defaultValue + " ");
            // Nullability is written out in both branches, so the column never falls back to the
            // session's ANSI null default.
            if (column.nullable == false)
                sql.Append("not null ");
            else
                sql.Append("null ");
            // Execute command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                // No database argument is needed, because the three-part name already targets the
                // database. ExecNoCount's boolean is returned unchanged.
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Add constraint at existing column
        /// This is used to fix allowNulls field
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool ColumnAddConstraint(string databaseName, string tableName, SqlColumnModel column, string defaultValue)
        {
            // Adds a named default constraint to an existing column, so later inserts that omit
            // the column get the default. The defaultValue parameter supplies the expression, not
            // column.defaultValue.
            bool retVal = false;
            // constraint name
            string constraintName = "DF_" + tableName + "_" + column.name + "_fix";
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("alter table ");
            // database & table
            sql.Append("[" + databaseName + "].[dbo].[" + tableName + "] ");
            // The name follows DF_<table>_<column>_fix, so table orders and column qty give
            // DF_orders_qty_fix. The name is unbracketed, and a second call for the same pair asks
            // for an object name that already exists.
            sql.Append("add constraint " + constraintName + " ");
            // The expression is inserted verbatim and must be valid SQL, for example 0 or a quoted
            // string literal.
            sql.Append("default " + defaultValue + " ");
            sql.Append("for [" + column.name + "]");
            // Execute command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                // ExecNoCount runs without a database argument, because the three-part table name
                // carries the database.
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Execute delete of column in table
        /// </summary>
        /// <returns></returns>
        public bool ColumnDelete(string databaseName, string tableName, string columnName)
        {
            // Drops the column by its bracketed name. SQL Server refuses the drop while the column
            // is still referenced, for example by a default constraint or an index.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("alter table ");
            // database & table
            sql.Append("[" + databaseName + "].[dbo].[" + tableName + "] ");
            // column name
            sql.Append("drop column [" + columnName + "]");
            // Execute command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Check if column with this name exists in database.table
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool ColumnExists(string databaseName, string tableName, string columnName, bool caseInsensitive = true)
        {
            // Lowercasing here pairs with ColumnList, which lowercases its keys under the same
            // flag. So Qty and qty both find a column named qty; with the flag false the casing
            // must match exactly.
            if (caseInsensitive)
                columnName = columnName.ToLower();
            Dictionary<string, SqlColumnModel> columns = ColumnList(databaseName, tableName, caseInsensitive);
            if (!columns.ContainsKey(columnName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Check if column with this name exists in database.table
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="userTypeId"></param>
        /// <param name="maxLength"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool ColumnExists(string databaseName, string tableName, string columnName, int userTypeId, int maxLength, bool caseInsensitive = true)
        {
            // Does the same lookup as the other overload, then compares only the type id and max
            // length. A column that differs in precision, scale, nullability or identity still
            // counts as a match.
            if (caseInsensitive)
                columnName = columnName.ToLower();
            Dictionary<string, SqlColumnModel> columns = ColumnList(databaseName, tableName, caseInsensitive);
            if (!columns.ContainsKey(columnName))
                return false;
            else
            {
                SqlColumnModel column = columns[columnName];
                // Both values come from the model SqlColumnModel built from the user_type_id and
                // max_length columns of ColumnList's query, so the caller must pass them in the
                // same form.
                if (column.userTypeId != userTypeId)
                    return false;
                else if (column.maxLength != maxLength)
                    return false;
                else
                    return true;
            }
        }
        /// <summary>
        /// Execute update for column
        /// </summary>
        /// <param name="database_name"></param>
        /// <param name="table_name"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool ColumnUpdate(string database_name, string table_name, SqlColumnModel column)
        {
            // Issues alter column with type, identity, default and nullability clauses built as in
            // ColumnAdd. The column is found by column.name, so this changes a definition but
            // cannot rename a column.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("alter table ");
            // database & table
            sql.Append("[" + database_name + "].[dbo].[" + table_name + "] ");
            sql.Append("alter column ");
            // column
            sql.Append("[" + column.name + "] ");
            sql.Append(Utils.SqlTypeFullString(column.userTypeId, column.maxLength, column.precision, column.scale));
            sql.Append(" ");
            if (column.identity)
                sql.Append("identity(1,1) ");
            if (column.defaultValue != string.Empty)
                sql.Append("default " + column.defaultValue + " ");
            
            // A null or not null clause is written in every case, so the model's nullable flag
            // replaces whatever the existing column had.
            if (column.nullable == false)
                sql.Append("not null ");
            else
                sql.Append("null ");
            // Execute command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Get list of columns in the table
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="tableName">Table name</param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public Dictionary<string, SqlColumnModel> ColumnList(string databaseName, string tableName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            // columns from all tables
            sql.Append("select		[sc].[column_id], ");
            sql.Append("				[sc].[name] as [column_name], ");
            sql.Append("				[sc].[user_type_id] as [column_user_type_id], ");
            sql.Append("				[sc].[max_length] as [column_max_length], ");
            sql.Append("				[sc].[precision] as [column_precision], ");
            sql.Append("				[sc].[scale] as [column_scale], ");
            sql.Append("				[sc].[is_identity] as [column_identity], ");
            sql.Append("				[sc].[is_nullable] as [column_null], ");
            // object_definition returns the default's expression text as the server stores it,
            // often wrapped in parentheses such as ((0)). It returns NULL when default_object_id
            // is 0, meaning the column has no default.
            sql.Append("             object_definition([sc].[default_object_id]) as [default_value] ");
            sql.Append("from			[sys].[objects] as [so] ");
            sql.Append("				inner join [sys].[columns] as [sc] ");
            sql.Append("				on [so].[object_id] = [sc].[object_id] ");
            // sys.objects is matched by name only, with no schema or type filter. A view with the
            // given name matches too, and same-named objects in several schemas all contribute
            // their columns.
            sql.Append("where		[so].[name] = @tableName ");
            // Rows come back in the table's column order, which is the order they are added to the
            // dictionary.
            sql.Append("order by		[sc].[column_id] ");
            // Result
            Dictionary<string, SqlColumnModel> columns = new Dictionary<string, SqlColumnModel>();
            DataTable dataTable = new DataTable();
            SqlColumnModel column;
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@tableName", tableName);
                // The query text names no database, so databaseName is passed to ExecDatatable
                // alongside the command.
                dataTable = sqlIO.ExecDatatable(databaseName, command);
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                column = new SqlColumnModel(databaseName, tableName, dr);
                if (caseInsensitive)
                    column.name = column.name.ToLower();
                // Dictionary.Add throws ArgumentException on a repeated key. Two columns whose
                // names differ only in case, once lowercased, or same-named columns from two
                // matched objects make this method throw.
                columns.Add(column.name, column);
            }
            return columns;
        }
        #endregion

        #region database
        /// <summary>
        /// Create database
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        public bool DatabaseCreate(string databaseName)
        {
            // Only the name is given, so file locations, sizes and options come from the server
            // defaults and the model database.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("create database [" + databaseName + "]");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // done
            return retVal;
        }

        /// <summary>
        /// Delete database
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <returns></returns>
        public bool DatabaseDelete(string databaseName)
        {
            // SQL Server refuses to drop a database while other sessions are using it or while
            // this connection's current database is that one.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("drop database [" + databaseName + "]");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Check if database exists
        /// Check if database with that name is available in database list
        /// </summary>
        /// <param name="databaseName">Name of database we are checking</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns>true = database exists</returns>
        public bool DatabaseExists(string databaseName, bool caseInsensitive = true)
        {
            // Lowercasing pairs with DatabaseList's lowercased keys. The full database list is
            // fetched again on every call.
            if (caseInsensitive)
                databaseName = databaseName.ToLower();
            return DatabaseList(caseInsensitive).ContainsKey(databaseName);
        }

        /// <summary>
        /// Full list of databases on server
        /// </summary>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public Dictionary<string, SqlDatabaseModel> DatabaseList(bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            // list of databases
            sql.Append("select	[database_id], ");
            sql.Append("			[name] as [database_name] ");
            // master.sys.databases is addressed by its three-part name, so ExecDatatable runs
            // without a database argument and the result does not depend on the connection's
            // current database.
            sql.Append("from		[master].[sys].[databases] ");
            sql.Append("order by [name] ");
            // Result
            Dictionary<string, SqlDatabaseModel> databases = new Dictionary<string, SqlDatabaseModel>();
            DataTable DataTable = new DataTable();
            // command
            SqlDatabaseModel database;
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                DataTable = sqlIO.ExecDatatable(command);
            }
            foreach(DataRow dr in DataTable.Rows)
            {
                database = new SqlDatabaseModel(dr);
                if (caseInsensitive)
                    database.name = database.name.ToLower();
                // With caseInsensitive set, two names differing only in case become the same key,
                // and Dictionary.Add throws.
                databases.Add(database.name, database);
            }
            return databases;
        }

        /// <summary>
        /// Load key data for database
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns>null = not found</returns>
        public SqlDatabaseModel DatabaseLoad(string databaseName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            // database informations
            sql.Append("select	[database_id], ");
            sql.Append("			[name] as [database_name] ");
            sql.Append("from		[master].[sys].[databases] ");
            // The name goes in as a parameter and is compared exactly under the server's
            // collation, so any case folding depends on that collation.
            sql.Append("where    [name] = @databaseName");
            // result
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@databaseName", databaseName);
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Any row count other than one, including zero for a missing database, yields null, so
            // callers must check before using the model.
            if (DataTable.Rows.Count != 1)
                return null;
            else
            {
                SqlDatabaseModel database = new SqlDatabaseModel(DataTable.Rows[0]);
                return database;
            }
        }

        /// <summary>
        /// set database auto close option on/off
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="autoClose"></param>
        /// <returns></returns>
        public bool DatabaseAutoClose(string databaseName, bool autoClose)
        {
            // With auto_close on, the server shuts the database down after the last user
            // disconnects and reopens it on the next access.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            // alter database
            sql.Append("alter database [" + databaseName + "] ");
            // The statement ends with no_wait, so it fails at once instead of waiting when the
            // change cannot complete immediately, for example because other connections are using
            // the database.
            sql.Append("set auto_close ");
            // what should we set
            if (autoClose)
                sql.Append("on ");
            else
                sql.Append("off ");
            // with no wait
            sql.Append("with no_wait");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// set recovery mode to full or simple
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="full"></param>
        /// <returns></returns>
        public bool DatabaseRecoveryMode(string databaseName, bool full)
        {
            // Full recovery keeps log records until a log backup, while simple truncates the log
            // at checkpoints. bulk_logged cannot be chosen through this flag.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            // alter database
            sql.Append("alter database [" + databaseName + "] ");
            // As in DatabaseAutoClose, with no_wait makes the change fail at once instead of
            // waiting for other connections to leave.
            sql.Append("set recovery ");
            // what should we set
            if (full)
                sql.Append("full ");
            else
                sql.Append("simple ");
            // with no wait
            sql.Append("with no_wait");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                // command
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }

        /// <summary>
        /// Shrink database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public bool DatabaseShrink(string databaseName)
        {
            // The name reaches dbcc shrinkdatabase as an N'...' string literal rather than a
            // bracketed identifier. Single quotes are doubled and null becomes an empty string, so
            // a'b becomes N'a''b'.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("dbcc shrinkdatabase(N'" + (databaseName ?? "").Replace("'", "''") + "')");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                // dbcc names its target database in the literal, so no database argument is passed
                // to ExecNoCount.
                retVal = sqlIO.ExecNoCount(command);
            }
            // Done
            return retVal;
        }
        #endregion

        #region table
        /// <summary>
        /// Create table with columns
        /// Execute creation on table
        /// </summary>
        /// <param name="columns">Columns</param>
        /// <returns></returns>
        public bool TableCreate(string databaseName, string tableName, SqlColumnModel[] columns)
        {            
            // Example: columns id (identity, not nullable) and name (nullable, no default) give
            // create table [db].[dbo].[t] ( [id] <type> identity(1,1) not null ,[name] <type> null
            // ).
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("create table ");
            sql.Append("[" + databaseName + "].[dbo].[" + tableName + "] ");
            sql.Append("( ");
            // A comma goes between columns, never after the last one. An empty array leaves the
            // parentheses empty, and SQL Server rejects a table with no columns.
            for(int i = 0; i < columns.Length; i++)
            {
                sql.Append("[" + columns[i].name + "] ");
                sql.Append(Utils.SqlTypeFullString(columns[i].userTypeId, columns[i].maxLength, columns[i].precision, columns[i].scale) + " ");
                if (columns[i].identity)
                    sql.Append("identity(1,1) ");
                // string.IsNullOrEmpty means a null defaultValue also skips the default clause. A
                // non-empty value is inserted verbatim as an expression.
                if (!string.IsNullOrEmpty(columns[i].defaultValue))
                    sql.Append("default " + columns[i].defaultValue + " ");
                if (columns[i].nullable == false)
                    sql.Append("not null ");
                else
                    sql.Append("null ");
                // Add next column
                if (i < columns.Length - 1)
                    sql.Append(",");
            }
            sql.Append(")");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                // The three-part name carries the database, so ExecNoCount gets no database
                // argument.
                retVal = sqlIO.ExecNoCount(command);
            }
            return retVal;
        }

        /// <summary>
        /// Delete table
        /// Execute deletion
        /// </summary>
        /// <returns></returns>
        public bool TableDelete(string databaseName, string tableName)
        {
            // Dropping a table also removes its indexes, triggers and constraints. SQL Server
            // refuses the drop while a foreign key in another table references it.
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("drop table ");
            sql.Append("[" + databaseName + "].[dbo].[" + tableName + "]");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            return retVal;
        }

        /// <summary>
        /// Check if table exist in database
        /// </summary>
        /// <param name="caseInsensitive">if true = lowercase everything</param>
        /// <returns>true = table exists</returns>
        public bool TableExists(string databaseName, string tableName, bool caseInsensitive = true)
        {
            // Lowercasing pairs with TableList's keys under the same flag. The whole table list is
            // fetched on each call.
            if (caseInsensitive)
                tableName = tableName.ToLower();
            return TableList(databaseName, caseInsensitive).ContainsKey(tableName);
        }

        /// <summary>
        /// Rename table
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableNameOld"></param>
        /// <param name="tableNameNew"></param>
        /// <returns></returns>
        public bool TableRename(string databaseName, string tableNameOld, string tableNameNew)
        {
            // The text starts with a bare sp_rename call, with no exec keyword. SQL Server allows
            // that only when the call is the first statement of the batch, so nothing may be
            // prepended to it.
            bool retVal = false;
            // alter table
            // SP_RENAME reference: https://docs.microsoft.com/en-us/sql/relational-databases/system-stored-procedures/sp-rename-transact-sql?redirectedfrom=MSDN&view=sql-server-2017
            StringBuilder sql = new StringBuilder();
            sql.Append("sp_rename ");
            // Both arguments are string literals, so quotes inside each name are doubled and null
            // becomes empty. For example, database db and old name a'b give '[db].[dbo].[a''b]'.
            sql.Append("'[" + (databaseName ?? "").Replace("'", "''") + "].[dbo].[" + (tableNameOld ?? "").Replace("'", "''") + "]', ");
            sql.Append("'[" + (databaseName ?? "").Replace("'", "''") + "].[dbo].[" + (tableNameNew ?? "").Replace("'", "''") + "]'");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(command);
            }
            return retVal;
        }

        /// <summary>
        /// Get list of tables in database
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns></returns>
        public Dictionary<string, SqlTableModel> TableList(string databaseName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[object_id] as [table_id], ");
            sql.Append("			[name] as [table_name] ");
            // sys.tables of the named database is addressed by three-part name, so ExecDatatable
            // needs no database argument. There is no schema filter, so tables from every schema
            // are listed.
            sql.Append("from		[" + databaseName + "].[sys].[tables] ");
            sql.Append("order by	[name] ");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            Dictionary<string, SqlTableModel> tables = new Dictionary<string, SqlTableModel>();
            foreach (DataRow dr in DataTable.Rows)
            {
                SqlTableModel table = new SqlTableModel(databaseName, dr);
                if (caseInsensitive)
                    table.name = table.name.ToLower();
                // Dictionary.Add throws when two tables share a name across schemas, or when their
                // names differ only in case and lowercasing is on.
                tables.Add(table.name, table);
            }
            return tables;
        }

        /// <summary>
        /// Load table informations
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="tableName">Table name</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns>null = not found</returns>
        public SqlTableModel TableLoad(string databaseName, string tableName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[object_id] as [table_id], ");
            sql.Append("			[name] as [table_name] ");
            sql.Append("from		[" + databaseName + "].[sys].[tables] ");
            // Only the name is matched, so a name present in two schemas returns two rows, and the
            // row-count check below turns that into null.
            sql.Append("where   	[name] = @tableName");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@tableName", tableName);
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Zero or several rows yield null. The returned model keeps the name as stored on the
            // server.
            if (DataTable.Rows.Count != 1)
                return null;
            else
            {
                SqlTableModel table = new SqlTableModel(databaseName, DataTable.Rows[0]);
                return table;
            }
        }
        #endregion

        #region view
        /// <summary>
        /// Execute deletion on view
        /// </summary>
        /// <returns></returns>
        public bool ViewDelete(string databaseName, string viewName)
        {
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("drop view ");
            // Only schema and view are named, because drop view takes no database prefix. The
            // database reaches SqlIO through the databaseName argument instead.
            sql.Append("[dbo].[" + viewName + "]");
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(databaseName, command);
            }
            return retVal;
        }

        /// <summary>
        /// Exists view in database
        /// </summary>
        /// <param name="viewName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool ViewExists(string databaseName, string viewName, bool caseInsensitive = true)
        {
            // Lowercasing pairs with ViewList's keys under the same flag, and the full view list
            // is fetched on each call.
            if (caseInsensitive)
                viewName = viewName.ToLower();
            return ViewList(databaseName, caseInsensitive).ContainsKey(viewName);
        }

        /// <summary>
        /// Get list of views in database
        /// </summary>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public Dictionary<string, SqlViewModel> ViewList(string databaseName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[object_id] as [view_id], ");
            sql.Append("			[name] as [view_name] ");
            // Addressed by three-part name, so no database argument is needed. Views from every
            // schema are included.
            sql.Append("from		[" + databaseName + "].[sys].[views] ");
            sql.Append("order by	[name] ");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            Dictionary<string, SqlViewModel> views = new Dictionary<string, SqlViewModel>();
            foreach (DataRow dr in DataTable.Rows)
            {
                SqlViewModel view = new SqlViewModel(databaseName, dr);
                if (caseInsensitive)
                    view.name = view.name.ToLower();
                // A repeated name, such as one differing only in case once lowercased, makes
                // Dictionary.Add throw.
                views.Add(view.name, view);
            }
            return views;
        }

        /// <summary>
        /// Load view informations
        /// </summary>
        /// <returns></returns>
        public SqlViewModel ViewLoad(string databaseName, string viewName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[object_id] as [view_id], ");
            sql.Append("			[name] as [view_name] ");
            sql.Append("from		[" + databaseName + "].[sys].[views] ");
            // The view name is a parameter, compared under the database's collation. The models
            // built here keep the server's casing.
            sql.Append("where    [name] = @viewName");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@viewName", viewName);
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Zero or several matching rows give null, so callers must test the result.
            if (DataTable.Rows.Count != 1)
                return null;
            else
            {
                SqlViewModel view = new SqlViewModel(databaseName, DataTable.Rows[0]);
                return view;
            }
        }
        #endregion

        #region index
        /// <summary>
        /// Execute index creation in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IndexCreate(string databaseName, string tableName, SqlIndexModel index)
        {
            // Example: a unique index ix_a on columns a and b gives create unique nonclustered
            // index ix_a on [db].[dbo].[t] (a,b) on [PRIMARY]. Without unique, the text holds a
            // double space, which SQL ignores.
            bool retVal = false;
            // unique index
            string unique = index.isUnique ? "unique" : "";
            // columns
            string columns = "";
            // Names are joined unbracketed, each followed by a comma, and Trim then strips the
            // trailing one. Each entry contributes only its columnName, in list order. An empty
            // list leaves () in the statement.
            foreach (SqlIndexColumnModel column in index.columns)
                columns += column.columnName + ",";
            columns = columns.Trim(new char[] { ',' });
            // Create
            StringBuilder sql = new StringBuilder();
            sql.Append("create " + unique + " nonclustered index " + index.name + " on ");
            sql.Append("[" + databaseName + "].[dbo].["+tableName+"] ");
            // The index is placed on the PRIMARY filegroup, with no other storage options.
            sql.Append("("+ columns + ") on [PRIMARY]");
            // execute
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                // The three-part name and the databaseName argument both point at the same
                // database.
                retVal = sqlIO.ExecNoCount(databaseName, command);
            }
            return retVal;
        }

        /// <summary>
        /// Execute index deletion in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="indexName"></param>
        /// <returns></returns>
        public bool IndexDelete(string databaseName, string tableName, string indexName)
        {
            // drop index uses the table.index form under schema dbo, with no database prefix, so
            // the database goes to ExecNoCount as an argument.
            bool retVal = false;
            // Delete
            string sql = "drop index [dbo].[" + tableName + "].[" + indexName + "]";
            // execute
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                retVal = sqlIO.ExecNoCount(databaseName, command);
            }
            return retVal;
        }

        /// <summary>
        /// Check if index exist in specified database and table
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="indexName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool IndexExists(string databaseName, string tableName, string indexName, bool caseInsensitive = true)
        {
            // Uses IndexListString, which lowercases names under the flag, while IndexList keeps
            // the server's casing in its keys.
            if (caseInsensitive)
                indexName = indexName.ToLower();
            List<string> indexList = IndexListString(databaseName, tableName, caseInsensitive);
            return indexList.Contains(indexName);
        }

        /// <summary>
        /// Get list of indexes in specified table
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="tableName">Table name</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns></returns>
        public Dictionary<string, SqlIndexModel> IndexList(string databaseName, string tableName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[i].[object_id], ");
            sql.Append("			[i].[index_id], ");
            sql.Append("			[i].[name], ");
            sql.Append("			[i].[type], ");
            sql.Append("			[i].[is_unique] ");
            sql.Append("from		[" + databaseName + "].[sys].[tables] as [t] ");
            sql.Append("			inner join [" + databaseName + "].[sys].[indexes] as [i] ");
            sql.Append("			on	[t].[object_id] = [i].[object_id] ");
            sql.Append("where	[t].[name] = @tbl ");
            // A heap's row in sys.indexes has a NULL name, so this filter leaves only named
            // indexes, such as primary keys, unique constraints and ordinary indexes.
            sql.Append("			and [i].[name] is not null ");
            sql.Append("order by	[index_id] ");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@tbl", tableName);
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            Dictionary<string, SqlIndexModel> indexes = new Dictionary<string, SqlIndexModel>();
            foreach (DataRow dr in DataTable.Rows)
            {
                SqlIndexModel index = new SqlIndexModel(databaseName, tableName, dr);
                // Keys are the names exactly as the server returns them, without lowercasing. A
                // repeated name makes Dictionary.Add throw.
                indexes.Add(index.name, index);
            }
            return indexes;
        }

        /// <summary>
        /// Get list of indexes in specified table
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="tableName">Table name</param>
        /// <param name="caseInsensitive">true = lowercase everything</param>
        /// <returns></returns>
        public List<string> IndexListString(string databaseName, string tableName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[i].[object_id], ");
            sql.Append("			[i].[index_id], ");
            sql.Append("			[i].[name], ");
            sql.Append("			[i].[type], ");
            sql.Append("			[i].[is_unique] ");
            sql.Append("from		[" + databaseName + "].[sys].[tables] as [t] ");
            sql.Append("			inner join [" + databaseName + "].[sys].[indexes] as [i] ");
            sql.Append("			on	[t].[object_id] = [i].[object_id] ");
            sql.Append("where	[t].[name] = @tbl ");
            sql.Append("			and [i].[name] is not null ");
            sql.Append("order by	[index_id] ");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@tbl", tableName);
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            List<string> indexes = new List<string>();
            foreach (DataRow dr in DataTable.Rows)
            {
                SqlIndexModel index = new SqlIndexModel(databaseName, tableName, dr);
                // Names are lowercased under the flag. Being a List, this keeps any duplicates
                // instead of throwing.
                if (caseInsensitive)
                    index.name = index.name.ToLower();
                indexes.Add(index.name);
            }
            return indexes;
        }

        /// <summary>
        /// Fill data for index column
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="tableName"></param>
        /// <param name="indexName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public List<SqlIndexColumnModel> IndexColumnsLoad(string databaseName, string tableName, string indexName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[ic].[object_id], ");
            sql.Append("			[ic].[index_id], ");
            sql.Append("			[ic].[index_column_id], ");
            sql.Append("			[ic].[column_id], ");
            sql.Append("			[ic].[key_ordinal], ");
            sql.Append("			[ic].[is_descending_key], ");
            sql.Append("			[c].[name] as [column_name] ");
            sql.Append("from		[" + databaseName + "].[sys].[tables] as [t] ");
            sql.Append("			inner join [" + databaseName + "].[sys].[indexes] as [i] ");
            sql.Append("			on	[t].[object_id] = [i].[object_id] ");
            sql.Append("			inner join [" + databaseName + "].[sys].[index_columns] as [ic] ");
            sql.Append("			on	[i].[object_id] = [ic].[object_id] ");
            sql.Append("				and [i].[index_id] = [ic].[index_id] ");
            sql.Append("			inner join [" + databaseName + "].[sys].[columns] as [c] ");
            // The join matches on object_id as well as column_id, because column ids repeat across
            // tables.
            sql.Append("			on	[ic].[column_id] = [c].[column_id] ");
            sql.Append("				and [ic].[object_id] = [c].[object_id] ");
            sql.Append("where	[t].[name] = @tbl ");
            sql.Append("			and [i].[name] = @idx ");
            // index_column_id follows the index definition. sys.index_columns also lists included
            // columns, which come back with key_ordinal 0.
            sql.Append("order by	[ic].[index_column_id] ");
            // query
            DataTable DataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@tbl", tableName);
                command.Parameters.AddWithValue("@idx", indexName);
                // indexName is compared under the database's collation. A lowercased name from
                // IndexListString matches only if that collation ignores case.
                DataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            List<SqlIndexColumnModel> columnList = new List<SqlIndexColumnModel>();
            foreach (DataRow dr in DataTable.Rows)
            {
                SqlIndexColumnModel column = new SqlIndexColumnModel(dr);
                columnList.Add(column);
            }
            return columnList;
        }
        #endregion

        #region trigger
        /// <summary>
        /// Create new trigger
        /// Trigger data should already be in string
        /// </summary>
        /// <param name="databaseName">Name of database</param>
        /// <returns></returns>
        public bool TriggerCreate(string databaseName, string triggerData)
        {
            // triggerData must be the complete create trigger script and is sent as one batch.
            // create trigger has to be the only statement in its batch, so the text cannot hold
            // other statements or go separators.
            return sqlIO.ExecNoCount(databaseName, triggerData);
        }

        /// <summary>
        /// Delete trigger in database
        /// </summary>
        /// <param name="databaseName">Name of database</param>
        /// <param name="triggerName"></param>
        /// <returns></returns>
        public bool TriggerDelete(string databaseName, string triggerName)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("drop trigger ");
            // drop trigger takes no database prefix, so the database goes to ExecNoCount as an
            // argument.
            sql.Append("[dbo].[" + triggerName + "]");
            return sqlIO.ExecNoCount(databaseName, sql.ToString());
        }

        /// <summary>
        /// Check if trigger exists in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="triggerName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool TriggerExists(string databaseName, string triggerName, bool caseInsensitive = true)
        {
            // Lowercasing pairs with TriggerList under the same flag, and the full trigger list is
            // fetched on each call.
            if (caseInsensitive)
                triggerName = triggerName.ToLower();
            List<string> triggers = TriggerList(databaseName, caseInsensitive);
            return triggers.Contains(triggerName);
        }

        /// <summary>
        /// Get list of all triggers in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public List<string> TriggerList(string databaseName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[name] ");
            sql.Append("from		[" + databaseName + "].[dbo].[sysobjects] ");
            // Type TR in sysobjects selects triggers, so every table's triggers in the database
            // come back in one list.
            sql.Append("where	[type] = 'TR' ");
            sql.Append("order by [name] ");
            // query
            DataTable dataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                dataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            List<string> triggers = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                string trigger = Utils.StrDbNet(dr["name"]);
                if (caseInsensitive)
                    trigger = trigger.ToLower();
                // The Contains check drops names that lowercasing folds together. It scans the
                // list, so the cost grows with the square of the trigger count.
                if (!(triggers.Contains(trigger)))
                    triggers.Add(trigger);
            }
            return triggers;
        }
        #endregion

        #region store procedure
        /// <summary>
        /// Create new store procedure
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="procedureData"></param>
        /// <returns></returns>
        public bool ProcedureCreate(string databaseName, string procedureData)
        {
            // procedureData is the whole create procedure script. create procedure must be the
            // only statement in its batch.
            return sqlIO.ExecNoCount(databaseName, procedureData);            
        }

        /// <summary>
        /// Delete store procedure
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="procedureName"></param>
        /// <returns></returns>
        public bool ProcedureDelete(string databaseName, string procedureName)
        {
            bool retVal = false;
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("drop procedure ");
            // Like the trigger and view drops, this names only schema and object and passes the
            // database to ExecNoCount.
            sql.Append("[dbo].[" + procedureName + "]");
            // execute
            retVal = sqlIO.ExecNoCount(databaseName, sql.ToString());
            return retVal;
        }

        /// <summary>
        /// Check if store procedure exists in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="procedureName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public bool ProcedureExists(string databaseName, string procedureName, bool caseInsensitive = true)
        {
            // Lowercasing pairs with ProcedureList under the same flag, and the full list is
            // fetched on each call.
            if (caseInsensitive)
                procedureName = procedureName.ToLower();
            List<string> procedures = ProcedureList(databaseName, caseInsensitive);
            return procedures.Contains(procedureName);
        }

        /// <summary>
        /// Get list of store procedures in database
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="caseInsensitive"></param>
        /// <returns></returns>
        public List<string> ProcedureList(string databaseName, bool caseInsensitive = true)
        {
            // sql
            StringBuilder sql = new StringBuilder();
            sql.Append("select	[name] ");
            sql.Append("from		[" + databaseName + "].[dbo].[sysobjects] ");
            // Type P selects T-SQL stored procedures. CLR and extended procedures carry other type
            // codes and are not listed.
            sql.Append("where	[type] = 'P' ");
            sql.Append("order by	[name] ");
            // query
            DataTable dataTable = new DataTable();
            // command
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                dataTable = sqlIO.ExecDatatable(command);
            }
            // Result
            List<string> procedures = new List<string>();
            foreach (DataRow dr in dataTable.Rows)
            {
                string procedure = Utils.StrDbNet(dr["name"]);
                if (caseInsensitive)
                    procedure = procedure.ToLower();
                // Duplicates folded together by lowercasing are kept once, checked with a linear
                // Contains scan.
                if (!(procedures.Contains(procedure)))
                    procedures.Add(procedure);
            }
            return procedures;
        }
        #endregion

        #region interface
        /// <summary>
        /// The body is empty. The SqlIO given to the constructor is not disposed here, so its owner
        /// must release it.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
