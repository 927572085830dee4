/*
 * Holds one view's object id, name and database, parsed from a row with view_id and view_name
 * columns, as ViewList and ViewLoad return it. The parameterless constructor leaves all three at
 * their defaults.
 */
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.data
{
    class SqlViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SqlViewModel()
        {
        }

        /// <summary>
        /// Constructor (with load)
        /// </summary>
        public SqlViewModel(string databaseName, System.Data.DataRow dataRow)
        {
            // Parse
            id = Utils.IntDbNet(dataRow["view_id"]);
            this.databaseName = databaseName;
            name = Utils.StrDbNet(dataRow["view_name"]);
        }

        //
        // Data
        //
        public int id { get; set; }
        public string name { get; set; }
        public string databaseName { get; set; }
    }
}
