/*
 * Holds the parts of a SQL Server connection and renders them as a SqlClient connection string
 * through ToString, which SqlIO calls each time it opens a connection.
 */
using System.Linq;
using System.Text;

namespace si.renvilio.tablelink.data
{
  class SqlConnectionString
  {
    public string server { get; set; }
    public string database { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public bool integrated { get; set; }
    public int commandTimeout { get; set; }

    public SqlConnectionString(string server = "", string database = "", string username = "", string password = "", bool integrated = true, int commandTimeout = 60)
    {
      this.server = server;
      this.database = database;
      this.username = username;
      this.password = password;
      this.integrated = integrated;
      this.commandTimeout = commandTimeout;
    }

    /// <summary>
    /// Builds the string on each call from the current properties, so changing database afterwards
    /// changes the next result. An empty database omits Initial Catalog, and integrated chooses
    /// Integrated Security over User Id and Password. Example: server srv, database db and
    /// integrated true give Data Source=srv;Initial Catalog=db;Integrated Security=True;Persist
    /// Security Info=True;
    /// </summary>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      builder.Append("Data Source=");
      builder.Append(server);
      builder.Append(";");

      if (database != string.Empty)
      {
        builder.Append("Initial Catalog=");
        builder.Append(database);
        builder.Append(";");
      }

      if (!integrated)
      {
        builder.Append("User Id=");
        builder.Append(username);
        builder.Append(";");

        builder.Append("Password=");
        builder.Append(password);
        builder.Append(";");
      }
      else
      {
        builder.Append("Integrated Security=True;");
      }

      builder.Append("Persist Security Info=True;");

      return builder.ToString();
    }
  }
}
