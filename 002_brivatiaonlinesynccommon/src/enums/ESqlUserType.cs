/*
 * Names SQL Server column type ids, so a numeric id read from the catalog can be cast straight to
 * a member; casting an id with no member still succeeds but gives an unnamed value.
 */
using System;
using System.Linq;

namespace brivatia.online.sync.common.enums
{
    /// <summary>
    /// retrieved from sys.types table
    /// </summary>
    [Serializable()]
    public enum ESqlUserType
    { 
        /// <summary>
        /// The numbers have gaps, so members can't be walked by incrementing; Enum.GetValues lists
        /// them instead.
        /// </summary>
        SqlImage = 34,
        SqlText = 35,
        SqlUniqueidentifier = 36,
        SqlDate = 40,
        SqlTime = 41,
        SqlDateTime2 = 42,
        SqlDateTimeOffset = 43,
        SqlTinyInt = 48,
        SqlSmallInt = 52,
        SqlInt = 56,
        SqlSmallDateTime = 58,
        SqlReal = 59,
        SqlMoney = 60,
        SqlDateTime = 61,
        SqlFloat = 62,
        SqlSql_Variant = 98,
        SqlnText = 99,
        SqlBit = 104,
        SqlDecimal = 106,
        SqlNumeric = 108,
        SqlSmallMoney = 122,
        SqlBigInt = 127,
        SqlHierarchyId = 128,
        SqlGeometry = 129,
        SqlGeography = 130,
        SqlvarBinary = 165,
        SqlvarChar = 167,
        SqlBinary = 173,
        SqlChar = 175,
        SqlTimeStamp = 189,
        SqlnvarChar = 231,
        SqlnChar = 239,
        SqlXml = 241
    }
}
