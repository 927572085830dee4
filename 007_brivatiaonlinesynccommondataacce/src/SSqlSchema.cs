/*
 * Turns rows of schema query results into small objects. Each constructor reads fixed column names
 * from a DataRow through the CSUtils conversion helpers, so the query that produced the row must
 * use those exact column aliases.
 */
using System.Data;

namespace brivatia.online.sync.common.dataaccess
{
    /// <summary>A column as CSqlBase lists and creates it.</summary>
    public class SSqlColumn
    {
        public string Name { get; set; } = "";
        public int UserTypeId { get; set; }
        public int MaxLength { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public bool Identity { get; set; }
        public bool Nullable { get; set; } = true;
        /// <summary>
        /// The DataRow constructor never sets Identity or Default, so they keep false and "".
        /// </summary>
        public string Default { get; set; } = "";

        public SSqlColumn(DataRow row)
        {
            Name = CSUtils.DbToStr(row["ColumnName"]);
            UserTypeId = CSUtils.DbToInt(row["ColumnUserTypeId"]);
            MaxLength = CSUtils.DbToInt(row["ColumnMaxLength"]);
            Precision = CSUtils.DbToInt(row["ColumnPrecision"]);
            Scale = CSUtils.DbToInt(row["ColumnScale"]);
            // ColumnNull is read as an int and any nonzero value means nullable: 1 gives true and
            // 0 gives false.
            Nullable = CSUtils.DbToInt(row["ColumnNull"]) != 0;
        }
    }

    /// <summary>
    /// A database entry that takes its name from the row's DatabaseName column.
    /// </summary>
    public class SSqlDatabase
    {
        public string Name { get; set; } = "";

        public SSqlDatabase(DataRow row)
        {
            Name = CSUtils.DbToStr(row["DatabaseName"]);
        }
    }

    /// <summary>
    /// A table entry that takes its name from the row's TableName column.
    /// </summary>
    public class SSqlTable
    {
        public string Name { get; set; } = "";

        public SSqlTable(DataRow row)
        {
            Name = CSUtils.DbToStr(row["TableName"]);
        }
    }
}
