/*
 * Holds one database's id and name, read from a row's database_id and database_name, with
 * name-keyed maps of its tables and views.
 */
using si.renvilio.tablelink.misc;
using System.Collections.Generic;
using System.Data;

namespace si.renvilio.tablelink.data
{
  class SqlDatabaseModel
  {
    public int id { get; set; }
    public string name { get; set; }
    public Dictionary<string, SqlTableModel> tables { get; set; }
    public Dictionary<string, SqlViewModel> views { get; set; }

    /// <summary>
    /// Only tables is created here; views stays null until assigned.
    /// </summary>
    public SqlDatabaseModel()
    {
      tables = new Dictionary<string, SqlTableModel>();
    }

    public SqlDatabaseModel(DataRow dataRow)
    {
      this.id = Utils.IntDbNet(dataRow["database_id"]);
      this.name = Utils.StrDbNet(dataRow["database_name"]);
      tables = new Dictionary<string, SqlTableModel>();
      views = new Dictionary<string, SqlViewModel>();
    }
  }
}
