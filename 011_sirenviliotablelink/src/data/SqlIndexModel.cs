/*
 * Holds one index of a table: identifiers, name, type and uniqueness read from a DataRow, database
 * and table names supplied by the caller, and a list of its columns.
 */
using System.Collections.Generic;
using System.Data;
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.data
{
  class SqlIndexModel
  {
    public string     databaseName        { get; set; } = "";
    public string     tableName           { get; set; } = "";
    public int        objectId            { get; set; } = 0;
    public int        indexId             { get; set; } = 0;
    public string     name                { get; set; } = "";
    /// <summary>
    /// Keeps 2 until the row constructor overwrites it from the row's type column.
    /// </summary>
    public int        type                { get; set; } = 2;
    public bool       isUnique            { get; set; } = false;
    /// <summary>
    /// Starts empty, and neither constructor fills it.
    /// </summary>
    public List<SqlIndexColumnModel> columns { get; set; } = new List<SqlIndexColumnModel>();

    public SqlIndexModel()
    {

    }

    public SqlIndexModel(string databaseName, string tableName, DataRow dataRow)
    {
      this.databaseName = databaseName;
      this.tableName = tableName;

      name = Utils.StrDbNet(dataRow["name"]);
      objectId = Utils.IntDbNet(dataRow["object_id"]);
      indexId = Utils.IntDbNet(dataRow["index_id"]);
      type = Utils.IntDbNet(dataRow["type"]);
      isUnique = Utils.BlnDbNet(dataRow["is_unique"]);
    }
  }
}
