using si.renvilio.tablelink.misc;
using System.Collections.Generic;
using System.Data;

namespace si.renvilio.tablelink.data
{
    /// <summary>
    /// Description of single table
    /// </summary>
    class SqlTableModel
    {
        //
        // Data
        //

        /// <summary>
        /// We are saving: tables, columns, and indexes
        /// </summary>
        public int id { get; set; } = 0;
        /// <summary>
        /// Defaults keep an instance built without a row non-null, so name and databaseName are
        /// never null there.
        /// </summary>
        public string name { get; set; } = "";
        public string databaseName { get; set; } = "";
        /// <summary>
        /// Filled only by TableInfo. Tables from TableList or TableLoad keep these empty.
        /// </summary>
        public Dictionary<string, SqlColumnModel> columns { get; set; } = new Dictionary<string, SqlColumnModel>();
        public Dictionary<string, SqlIndexModel> indexes { get; set; } = new Dictionary<string, SqlIndexModel>();

        /// <summary>
        /// Constructor
        /// </summary>
        public SqlTableModel()
        {
        }

        /// <summary>
        /// Constructor (with load)
        /// </summary>
        /// <param name="dataRow"></param>
        public SqlTableModel(string databaseName, System.Data.DataRow dataRow)
        {
            this.databaseName = databaseName;
            // Parse
            id = Utils.IntDbNet(dataRow["table_id"]);
            // Expects the table_id and table_name aliases used by the SqlStructure table queries.
            name = Utils.StrDbNet(dataRow["table_name"]);
        }
    }
}
