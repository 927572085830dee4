/*
 * Holds one table column's definition, filled from a DataRow of a column-metadata query with fixed
 * column aliases, and compares two such definitions by value.
 */
using System.Data;
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.data
{
  class SqlColumnModel
  {
    public int          id              { get; set; }
    public string       name            { get; set; }
    public int          userTypeId      { get; set; }
    public int          maxLength       { get; set; }
    public int          precision       { get; set; }
    public int          scale           { get; set; }
    public bool         nullable        { get; set; }
    public bool         identity        { get; set; }
    public string       defaultValue    { get; set; }
    public string       databaseName    { get; set; }
    public string       tableName       { get; set; }

    public SqlColumnModel()
    {

    }

    /// <summary>
    /// Expects the row to carry every alias read below; a missing one makes the DataRow indexer
    /// throw. The database and table names come from the caller, not from the row.
    /// </summary>
    public SqlColumnModel(string databaseName, string tableName, DataRow dataRow)
    {
      this.databaseName = databaseName;
      this.tableName = tableName;

      id = Utils.IntDbNet(dataRow["column_id"]);
      name = Utils.StrDbNet(dataRow["column_name"]);
      userTypeId = Utils.IntDbNet(dataRow["column_user_type_id"]);
      maxLength = Utils.IntDbNet(dataRow["column_max_length"]);
      precision = Utils.IntDbNet(dataRow["column_precision"]);
      scale = Utils.IntDbNet(dataRow["column_scale"]);
      identity = Utils.BlnDbNet(dataRow["column_identity"]);
      nullable = Utils.BlnDbNet(dataRow["column_null"]);
      defaultValue = Utils.StrDbNet(dataRow["default_value"]);
    }

    public static bool operator ==(SqlColumnModel u, SqlColumnModel v)
    {
      return compare(u, v);
    }

    public static bool operator !=(SqlColumnModel u, SqlColumnModel v)
    {
      return !compare(u, v);
    }

    /// <summary>
    /// Both operators route here. Two nulls or the same instance are equal, and one null against a
    /// non-null is not. id, databaseName and tableName are left out of the comparison. So the same
    /// column definition in two tables or databases compares equal, while any difference in name,
    /// type, size, precision, scale, nullability, identity or default text makes the two differ.
    /// </summary>
    private static bool compare(SqlColumnModel u, SqlColumnModel v)
    {
      if (ReferenceEquals(u, v))
        return true;
      if (ReferenceEquals(u, null) || ReferenceEquals(v, null))
        return false;
      return
        u.name == v.name &&
        u.userTypeId == v.userTypeId &&
        u.maxLength == v.maxLength &&
        u.precision == v.precision &&
        u.scale == v.scale &&
        u.nullable == v.nullable &&
        u.identity == v.identity &&
        u.defaultValue == v.defaultValue;
    }
  }
}
