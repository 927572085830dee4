/*
 * Static helpers for the sync code. They cut a server name down to its host part, turn database
 * values that may be null or DBNull into an int or a string, and rebuild SQL Server type text from
 * a type id with its length, precision and scale. Each method stands alone and keeps no state.
 */
using System;
using brivatia.online.sync.common.enums;

namespace brivatia.online.sync.common
{
    /// <summary>Small helpers shared by the sync assemblies.</summary>
    public static class CSUtils
    {
        /// <summary>Server name without an instance part (after '\') and without blanks.</summary>
        public static string ServerNameTrim(string serverName)
        {
            // Null gives an empty string. Otherwise "HOST\INST " becomes "HOST", because the cut
            // at the first backslash comes before the trim.
            if (serverName == null) return string.Empty;
            int ind = serverName.IndexOf('\\');
            if (ind >= 0) serverName = serverName.Substring(0, ind);
            return serverName.Trim();
        }

        public static int DbToInt(object value)
        {
            // Null and DBNull both give 0. Any other value goes through Convert.ToInt32, which
            // throws on text that is not a number.
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToInt32(value);
        }

        public static string DbToStr(object value)
        {
            return (value == null || value == DBNull.Value) ? string.Empty : Convert.ToString(value);
        }

        /// <summary>SQL Server type text for a sys.types id, with its length, precision or scale.</summary>
        public static string SqlTypeFullString(int typeId, int length, int precision, int scale)
        {
            switch ((ESqlUserType)typeId)
            {
                case ESqlUserType.SqlTime:
                case ESqlUserType.SqlDateTime2:
                case ESqlUserType.SqlDateTimeOffset:
                    // Substring(3) drops the first three characters of the member name, so
                    // SqlDateTime2 with scale 7 gives "datetime2(7)".
                    return ((ESqlUserType)typeId).ToString().Substring(3).ToLower() + "(" + scale + ")";
                case ESqlUserType.SqlDecimal:
                case ESqlUserType.SqlNumeric:
                    return ((ESqlUserType)typeId).ToString().Substring(3).ToLower() + "(" + precision + "," + scale + ")";
                case ESqlUserType.SqlvarBinary:
                case ESqlUserType.SqlvarChar:
                case ESqlUserType.SqlBinary:
                case ESqlUserType.SqlChar:
                    return ((ESqlUserType)typeId).ToString().Substring(3).ToLower() + "(" + (length == -1 ? "MAX" : length.ToString()) + ")";
                case ESqlUserType.SqlnvarChar:
                case ESqlUserType.SqlnChar:
                    // Length counts bytes, and these types use two per character, so length 100
                    // gives "nvarchar(50)" and -1 gives "nvarchar(MAX)".
                    return ((ESqlUserType)typeId).ToString().Substring(3).ToLower() + "(" + (length == -1 ? "MAX" : (length / 2).ToString()) + ")";
                default:
                    // An id outside the enum gives an empty string rather than a bare number.
                    return Enum.IsDefined(typeof(ESqlUserType), typeId) ? ((ESqlUserType)typeId).ToString().Substring(3).ToLower() : string.Empty;
            }
        }
    }
}
