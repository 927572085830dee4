/*
 * Wraps SqlClient access to SQL Server behind one SqlConnection built from a SqlConnectionString.
 * The Exec methods other than ExecBulkInsert follow one path: open a fresh connection through
 * mOpen when autoOpenClose is set, attach the connection and commandTimeout to the command, and
 * run it. They then close through mClose on both success and failure. With autoOpenClose off, the
 * caller must call Open first and Close afterwards, and successive calls share that connection and
 * its session state. The overloads taking a database name first run a use statement on the same
 * connection, so the main command runs in that database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.data
{
  class SqlIO: IDisposable
  {
    /// <summary>
    /// Leaves connectionString null, autoOpenClose false and commandTimeout 0, so these properties
    /// must be set before any Exec call.
    /// </summary>
    public SqlIO()
    {

    }

    /// <summary>
    /// Copies the timeout once; later changes to connectionString.commandTimeout do not reach
    /// commandTimeout.
    /// </summary>
    public SqlIO(SqlConnectionString connectionString = null, bool autoOpenClose = true)
    {
      this.connectionString = connectionString;
      this.autoOpenClose = autoOpenClose;
      if (connectionString != null)
        this.commandTimeout = connectionString.commandTimeout;
    }

    public SqlConnectionString connectionString { get; set; }
    /// <summary>
    /// The setter writes into the shared SqlConnectionString, so it takes effect at the next mOpen,
    /// which rebuilds the connection string; an already open connection keeps its current database.
    /// With no connectionString, the getter returns empty and the setter does nothing.
    /// </summary>
    public string connectionDatabase
    {
      get
      {
        if (connectionString != null)
          return connectionString.database;
        else
          return string.Empty;
      }

      set
      {
        if (connectionString != null)
          connectionString.database = value;
      }
    }
    /// <summary>
    /// Set by mOpen and cleared by mClose; each command run by the Exec methods is attached to this
    /// connection.
    /// </summary>
    public SqlConnection connection { get; set; }
    /// <summary>
    /// Seconds, applied to every command. The constructor takes it from the connection string's
    /// commandTimeout; 0 means no limit to SqlClient.
    /// </summary>
    public int commandTimeout { get; set; }
    /// <summary>
    /// When true, each Exec call opens its own connection and closes it before returning, so no
    /// session state carries from one call to the next.
    /// </summary>
    public bool autoOpenClose { get; set; }

    public bool Open()
    {
      return mOpen();
    }

    public bool Close()
    {
      return mClose();
    }

    /// <summary>
    /// The factory methods only construct SqlClient objects; none of them sets a connection or
    /// timeout, which the Exec methods assign when the command runs.
    /// </summary>
    public SqlCommand CreateCommand()
    {
      return new SqlCommand();
    }

    public SqlDataAdapter CreateDataAdapter(string query, SqlConnection connection)
    {
      return new SqlDataAdapter(query, connection);
    }

    public SqlDataAdapter CreateDataAdapter(SqlCommand command)
    {
      return new SqlDataAdapter(command);
    }

    /// <summary>
    /// No SelectCommand is set, so this adapter can apply changed rows through Update but cannot
    /// Fill.
    /// </summary>
    public SqlDataAdapter CreateDataAdapter(SqlCommand commandDelete, SqlCommand commandInsert, SqlCommand commandUpdate)
    {
      SqlDataAdapter dataAdapter = new SqlDataAdapter();

      dataAdapter.DeleteCommand = commandDelete;
      dataAdapter.InsertCommand = commandInsert;
      dataAdapter.UpdateCommand = commandUpdate;

      return dataAdapter;
    }

    public IDbDataParameter CreateParameter(string name, object value)
    {
      return new SqlParameter(name, value);
    }

    public IDbDataParameter CreateParameter(string name, SqlDbType sqlType)
    {
      return new SqlParameter(name, sqlType);
    }

    /// <summary>
    /// Uses the connection passed in rather than the connection property and ignores autoOpenClose,
    /// so that connection must already be open. TableLock takes a bulk lock on the destination
    /// table, and FireTriggers runs its insert triggers. UseInternalTransaction commits each batch
    /// of batchSize rows on its own, so a failure rolls back only the current batch. A batchSize of
    /// 0 sends everything as one batch.
    /// </summary>
    public void ExecBulkInsert(SqlConnection connection, int batchSize, string destinationTable, DataTable sourceData)
    {
      SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.TableLock | SqlBulkCopyOptions.FireTriggers | SqlBulkCopyOptions.UseInternalTransaction, null);
      bulkCopy.BatchSize = batchSize;
      bulkCopy.DestinationTableName = destinationTable;

      DataRow[] rows = sourceData.Select();
      try
      {
        bulkCopy.WriteToServer(rows);
      }
      finally
      {
        ((IDisposable)bulkCopy).Dispose();
      }
      bulkCopy = null;
    }

    /// <summary>
    /// Overwrites the command's Connection and CommandTimeout, so a command passed in stays bound
    /// to this instance afterwards. Errors are written to the console, the connection is closed
    /// under autoOpenClose, and the exception is rethrown to the caller.
    /// </summary>
    public DataTable ExecDatatable(SqlCommand command)
    {
      DataTable dataTable = new DataTable();

      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        SqlDataAdapter adapter = new SqlDataAdapter();
        // Fill runs on the connection mOpen already opened and leaves it open for the close below.
        adapter.SelectCommand = command;
        adapter.Fill(dataTable);
        adapter = null;
      }
      catch (SqlException e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return dataTable;
    }

    /// <summary>
    /// Same path as the SqlCommand overload, with a new text command built from query.
    /// </summary>
    public DataTable ExecDatatable(string query)
    {
      SqlCommand command = new SqlCommand();
      command.CommandText = query;
      command.CommandType = CommandType.Text;

      DataTable dataTable = new DataTable();

      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        SqlDataAdapter adapter = new SqlDataAdapter();
        adapter.SelectCommand = command;
        adapter.Fill(dataTable);
        adapter = null;
      }
      catch (SqlException e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return dataTable;
    }

    /// <summary>
    /// The use statement and the main command run on the one connection opened before them. A fresh
    /// connection would start in the connection string's database, which is why the open comes
    /// first. Example: databaseName a]b becomes use [a]]b]. If use fails, the main command never
    /// runs and the exception is rethrown.
    /// </summary>
    public DataTable ExecDatatable(string databaseName, SqlCommand command)
    {
      DataTable dataTable = new DataTable();

      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecDatatable = new SqlCommand())
        {
          commandExecDatatable.CommandText = "use " + QuoteName(databaseName);
          commandExecDatatable.CommandType = CommandType.Text;
          commandExecDatatable.Connection = connection;
          commandExecDatatable.CommandTimeout = commandTimeout;
          // Running use switches the session's current database, which stays in effect for later
          // commands on this connection.
          commandExecDatatable.ExecuteNonQuery();
        }

        command.Connection = connection;
        command.CommandTimeout = commandTimeout;
        using (SqlDataAdapter adapter = new SqlDataAdapter())
        {
          adapter.SelectCommand = command;
          adapter.Fill(dataTable);
        }
      }
      catch (SqlException e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return dataTable;
    }

    /// <summary>
    /// Builds and disposes its own command for query; otherwise it works like the overload above.
    /// </summary>
    public DataTable ExecDatatable(string databaseName, string query)
    {
      DataTable dataTable = new DataTable();

      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecDatatable = new SqlCommand())
        {
          commandExecDatatable.CommandText = "use " + QuoteName(databaseName);
          commandExecDatatable.CommandType = CommandType.Text;
          commandExecDatatable.Connection = connection;
          commandExecDatatable.CommandTimeout = commandTimeout;
          commandExecDatatable.ExecuteNonQuery();
        }

        using (SqlCommand commandMain = new SqlCommand())
        {
          commandMain.CommandText = query;
          commandMain.CommandType = CommandType.Text;
          commandMain.Connection = connection;
          commandMain.CommandTimeout = commandTimeout;
          using (SqlDataAdapter adapter = new SqlDataAdapter())
          {
            adapter.SelectCommand = commandMain;
            adapter.Fill(dataTable);
          }
        }
      }
      catch (SqlException e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return dataTable;
    }

    /// <summary>
    /// Each typed ExecDatatable helper reads the first column of the first row through
    /// ExecDatatable(SqlCommand), fetching the whole result set to do so. An empty result gives
    /// false here and Guid.Empty, 0 or an empty string in the sibling helpers. Any other cell goes
    /// through the matching Utils converter.
    /// </summary>
    public bool ExecDatatableBool(SqlCommand command)
    {
      bool result = false;
      DataTable dataTable = ExecDatatable(command);
      if (dataTable == null || dataTable.Rows.Count < 1)
        result = false;
      else
        result = Utils.BlnDbNet(dataTable.Rows[0][0]);

      return result;
    }

    public Guid ExecDatatableGuid(SqlCommand command)
    {
      Guid result = Guid.Empty;
      DataTable dataTable = ExecDatatable(command);
      if (dataTable == null || dataTable.Rows.Count < 1)
        result = Guid.Empty;
      else
        result = Utils.GidDbNet(dataTable.Rows[0][0]);

      return result;
    }

    public int ExecDatatableInt(SqlCommand command)
    {
      int result = 0;
      DataTable dataTable = ExecDatatable(command);
      if (dataTable == null || dataTable.Rows.Count < 1)
        result = 0;
      else
        result = Utils.IntDbNet(dataTable.Rows[0][0]);

      return result;
    }

    public long ExecDatatableLng(SqlCommand command)
    {
      long result = 0;
      DataTable dataTable = ExecDatatable(command);
      if (dataTable == null || dataTable.Rows.Count < 1)
        result = 0;
      else
        result = Utils.LngDbNet(dataTable.Rows[0][0]);

      return result;
    }

    public string ExecDatatableStr(SqlCommand command)
    {
      string result = string.Empty;
      DataTable dataTable = ExecDatatable(command);
      if (dataTable == null || dataTable.Rows.Count < 1)
        result = string.Empty;
      else
        result = Utils.StrDbNet(dataTable.Rows[0][0]);

      return result;
    }

    /// <summary>
    /// The cast unboxes the cell as it is, so T must match the cell's CLR type exactly. An int
    /// column read as long, or a DBNull cell with T other than object, throws InvalidCastException.
    /// An empty result gives default(T).
    /// </summary>
    public T ExecDatatable<T>(SqlCommand command)
    {
      T result = default(T);

      DataTable dataTable = ExecDatatable(command);
      if (dataTable != null && dataTable.Rows.Count > 0)
        result = (T)dataTable.Rows[0][0];

      return result;
    }

    /// <summary>
    /// The ExecNoCount overloads report success as a bool. Any exception, including a failed use,
    /// is swallowed without logging and gives false, and the finally block closes under
    /// autoOpenClose on both paths. ExecNonQuery is the variant that returns the affected-row count
    /// and rethrows errors.
    /// </summary>
    public bool ExecNoCount(string command)
    {
      bool result = false;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand com = new SqlCommand())
        {
          com.CommandText = command;
          com.CommandType = CommandType.Text;
          com.Connection = connection;
          com.CommandTimeout = commandTimeout;
          com.ExecuteNonQuery();

          result = true;
        }
      }
      catch
      {
        result = false;
      }
      finally
      {
        if (autoOpenClose)
          mClose();
      }

      return result;
    }

    public bool ExecNoCount(string databaseName, string command)
    {
      bool result = false;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecNoCount = new SqlCommand())
        {
          commandExecNoCount.CommandText = "use " + QuoteName(databaseName);
          commandExecNoCount.CommandType = CommandType.Text;
          commandExecNoCount.Connection = connection;
          commandExecNoCount.CommandTimeout = commandTimeout;
          commandExecNoCount.ExecuteNonQuery();
        }

        using (SqlCommand commandMain = new SqlCommand())
        {
          commandMain.CommandText = command;
          commandMain.CommandType = CommandType.Text;
          commandMain.Connection = connection;
          commandMain.CommandTimeout = commandTimeout;
          commandMain.ExecuteNonQuery();

          result = true;
        }
      }
      catch
      {
        result = false;
      }
      finally
      {
        if (autoOpenClose)
          mClose();
      }

      return result;
    }

    /// <summary>
    /// The connection and timeout are set before the try, on the caller's own command object.
    /// </summary>
    public bool ExecNoCount(SqlCommand command)
    {
      bool result = false;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        command.ExecuteNonQuery();

        result = true;
      }
      catch
      {
        result = false;
      }
      finally
      {
        if (autoOpenClose)
          mClose();
      }

      return result;
    }

    /// <summary>
    /// If the use statement fails, command is not run and false is returned.
    /// </summary>
    public bool ExecNoCount(string databaseName, SqlCommand command)
    {
      bool result = false;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecNoCount = new SqlCommand())
        {
          commandExecNoCount.CommandText = "use " + QuoteName(databaseName);
          commandExecNoCount.CommandType = CommandType.Text;
          commandExecNoCount.Connection = connection;
          commandExecNoCount.CommandTimeout = commandTimeout;
          commandExecNoCount.ExecuteNonQuery();
        }

        command.Connection = connection;
        command.CommandTimeout = commandTimeout;
        command.ExecuteNonQuery();

        result = true;
      }
      catch
      {
        result = false;
      }
      finally
      {
        if (autoOpenClose)
          mClose();
      }

      return result;
    }

    /// <summary>
    /// Returns what ExecuteNonQuery reports: rows affected by insert, update and delete statements,
    /// or -1 for other statements or when SET NOCOUNT ON is active. Errors are logged, the
    /// connection is closed under autoOpenClose, and the exception is rethrown.
    /// </summary>
    public int ExecNonQuery(string command)
    {
      int result = 0;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand com = new SqlCommand())
        {
          com.CommandText = command;
          com.CommandType = CommandType.Text;
          com.Connection = connection;
          com.CommandTimeout = commandTimeout;

          result = com.ExecuteNonQuery();
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    /// <summary>
    /// Runs use on the shared connection first; with autoOpenClose off, that database stays current
    /// on the connection after the call returns.
    /// </summary>
    public int ExecNonQuery(string databaseName, string command)
    {
      int result = 0;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecNonQuery = new SqlCommand())
        {
          commandExecNonQuery.CommandText = "use " + QuoteName(databaseName);
          commandExecNonQuery.CommandType = CommandType.Text;
          commandExecNonQuery.Connection = connection;
          commandExecNonQuery.CommandTimeout = commandTimeout;
          commandExecNonQuery.ExecuteNonQuery();
        }

        using (SqlCommand commandMain = new SqlCommand())
        {
          commandMain.CommandText = command;
          commandMain.CommandType = CommandType.Text;
          commandMain.Connection = connection;
          commandMain.CommandTimeout = commandTimeout;

          result = commandMain.ExecuteNonQuery();
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public int ExecNonQuery(SqlCommand command)
    {
      int result = 0;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = command.ExecuteNonQuery();
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public int ExecNonQuery(string databaseName, SqlCommand command)
    {
      int result = 0;
      if (autoOpenClose)
        mOpen();

      try
      {
        using (SqlCommand commandExecNonQuery = new SqlCommand())
        {
          commandExecNonQuery.CommandText = "use " + QuoteName(databaseName);
          commandExecNonQuery.CommandType = CommandType.Text;
          commandExecNonQuery.Connection = connection;
          commandExecNonQuery.CommandTimeout = commandTimeout;
          commandExecNonQuery.ExecuteNonQuery();
        }

        command.Connection = connection;
        command.CommandTimeout = commandTimeout;
        result = command.ExecuteNonQuery();
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    /// <summary>
    /// Each ExecScalar helper hands the raw ExecuteScalar value to a Utils converter. ExecuteScalar
    /// gives the first column of the first row, null when there are no rows, or DBNull for a null
    /// cell, and the converter alone decides what those become. Unlike the ExecDatatable helpers,
    /// these read only that first value.
    /// </summary>
    public bool ExecScalarBln(SqlCommand command)
    {
      bool result = false;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = Utils.BlnDbNet(command.ExecuteScalar());
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public Guid ExecScalarGuid(SqlCommand command)
    {
      Guid result = Guid.Empty;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = Utils.GidDbNet(command.ExecuteScalar());
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public int ExecScalarInt(SqlCommand command)
    {
      int result = 0;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = Utils.IntDbNet(command.ExecuteScalar());
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public long ExecScalarLng(SqlCommand command)
    {
      long result = 0;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = Utils.LngDbNet(command.ExecuteScalar());
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    public string ExecScalarStr(SqlCommand command)
    {
      string result = string.Empty;
      if (autoOpenClose)
        mOpen();

      command.Connection = connection;
      command.CommandTimeout = commandTimeout;
      try
      {
        result = Utils.StrDbNet(command.ExecuteScalar());
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        if (autoOpenClose)
          mClose();

        throw e;
      }
      if (autoOpenClose)
        mClose();

      return result;
    }

    /// <summary>
    /// Brackets a name for T-SQL and doubles each closing bracket inside it. Example: a]b becomes
    /// [a]]b], and null becomes [].
    /// </summary>
    private static string QuoteName(string name)
    {
      return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Creates a new SqlConnection on every call from the current connectionString, replacing
    /// whatever the connection property held. Any failure, including a null connectionString, is
    /// written to the console and returns false.
    /// </summary>
    protected bool mOpen()
    {
      bool result = false;
      try
      {
        connection = new SqlConnection(connectionString.ToString());
        connection.Open();
        result = true;
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
        result = false;
      }

      return result;
    }

    /// <summary>
    /// A null connection counts as already closed and returns true. Otherwise the connection is
    /// closed and the property cleared. If Close throws, the error is logged, the property keeps
    /// its value and false is returned.
    /// </summary>
    protected bool mClose()
    {
      bool result = false;
      if (connection == null)
        result = true;
      try
      {
        if (!result)
        {
          connection.Close();
          connection = null;
          result = true;
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
      }

      return result;
    }

    /// <summary>
    /// Closes through mClose, so a using block around a manually opened instance closes its
    /// connection.
    /// </summary>
    public void Dispose()
    {
      mClose();
    }
  }
}
