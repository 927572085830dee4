/*
 * Holds one column's place in an index, read from a DataRow of an index-column query: the owning
 * object and index ids, the column's id and name, its key position and its sort direction.
 */
using System.Data;
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.data
{
  class SqlIndexColumnModel
  {
    public int        objectId            { get; set; } = 0;
    public int        indexId             { get; set; } = 0;
    public int        indexColumnId       { get; set; } = 0;
    public int        columnId            { get; set; } = 0;
    public int        keyOrdinal          { get; set; } = 0;
    public bool       isDescending        { get; set; } = false;
    public string     columnName          { get; set; } = "";

    public SqlIndexColumnModel()
    {

    }

    /// <summary>
    /// Every alias read below must be present in the row; a missing one makes the DataRow indexer
    /// throw.
    /// </summary>
    public SqlIndexColumnModel(DataRow dataRow)
    {
      objectId = Utils.IntDbNet(dataRow["object_id"]);
      indexId = Utils.IntDbNet(dataRow["index_id"]);
      indexColumnId = Utils.IntDbNet(dataRow["index_column_id"]);
      columnId = Utils.IntDbNet(dataRow["column_id"]);
      keyOrdinal = Utils.IntDbNet(dataRow["key_ordinal"]);
      isDescending = Utils.BlnDbNet(dataRow["is_descending_key"]);
      columnName = Utils.StrDbNet(dataRow["column_name"]);
    }
  }
}
