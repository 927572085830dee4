/*
 * Static helpers for three jobs. They convert DataRow values to .NET types with DBNull defaults,
 * and back with a sentinel value for null. They describe column types from numeric type ids, and
 * they provide small file, path and timestamp routines. ObjectFromDataRow ties the converters
 * together by using reflection to fill an object's properties from columns with the same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;


namespace si.renvilio.tablelink.misc
{
    internal static class Utils
    {
        /// <summary>
        /// The single-argument forms map DBNull to a fixed default (false, DateTime.MinValue,
        /// Guid.Empty, 0 or an empty string), while the two-argument forms return the given if_null
        /// instead.
        /// </summary>
        public static bool BlnDbNet(object data) => (data != DBNull.Value && Convert.ToBoolean(data));
        public static bool BlnDbNet(object data, bool if_null) => (data == DBNull.Value ? if_null : Convert.ToBoolean(data));
        public static DateTime DtDbNet(object data) => (data == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(data));
        public static DateTime DtDbNet(object data, DateTime if_null) => (data == DBNull.Value ? if_null : Convert.ToDateTime(data));
        public static DateTime? DtDbNetNull(object data) => (data == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(data));
        /// <summary>
        /// Non-null values are cast, not converted, so the column must already hold a Guid.
        /// </summary>
        public static Guid GidDbNet(object data) => (data == DBNull.Value ? Guid.Empty : (Guid)data);
        public static Guid GidDbNet(object data, Guid if_null) => (data == DBNull.Value ? if_null : (Guid)data);
        public static int IntDbNet(object data) => (data == DBNull.Value ? 0 : Convert.ToInt32(data));
        public static int IntDbNet(object data, int if_null) => (data == DBNull.Value ? if_null : Convert.ToInt32(data));
        public static object IntNetDb(int data) => data;
        /// <summary>
        /// This is the reverse direction: a value equal to on_set_null is written as DBNull, so
        /// IntNetDb(0, 0) gives DBNull.Value and IntNetDb(5, 0) gives 5.
        /// </summary>
        public static object IntNetDb(int data, int on_set_null) => data == on_set_null ? DBNull.Value : (object)data;
        public static long LngDbNet(object data) => (data == DBNull.Value ? 0 : Convert.ToInt64(data));
        public static long LngDbNet(object data, long if_null) => (data == DBNull.Value ? if_null : Convert.ToInt64(data));
        public static string StrDbNet(object data) => (data == DBNull.Value ? string.Empty : Convert.ToString(data));
        public static string StrDbNet(object data, string if_null) => (data == DBNull.Value ? if_null : Convert.ToString(data));
        public static object StrNetDb(string data) => data;
        /// <summary>
        /// The same sentinel rule applies to strings using string equality, so StrNetDb("", "")
        /// gives DBNull.Value.
        /// </summary>
        public static object StrNetDb(string data, string on_set_null) => (data == on_set_null ? DBNull.Value : (object)data);
        /// <summary>
        /// Reads an 8-byte array as a big-endian unsigned number with the first byte most
        /// significant, so bytes 00 00 00 00 00 00 01 02 give 258. Extra bytes are ignored. A
        /// shorter array throws IndexOutOfRangeException, and a value that is not a byte array
        /// throws InvalidCastException.
        /// </summary>
        public static ulong UlngDbNet(object data)
        {
            if (data == DBNull.Value)
                return 0;
            ulong res = 0;
            byte[] val = (byte[])data;
            res += val[0] * (ulong)Math.Pow(256, 7);
            res += val[1] * (ulong)Math.Pow(256, 6);
            res += val[2] * (ulong)Math.Pow(256, 5);
            res += val[3] * (ulong)Math.Pow(256, 4);
            res += val[4] * (ulong)Math.Pow(256, 3);
            res += val[5] * (ulong)Math.Pow(256, 2);
            res += val[6] * (ulong)Math.Pow(256, 1);
            res += val[7] * (ulong)Math.Pow(256, 0);
            return res;
        }
        /// <summary>
        /// Decodes the bytes the same way, and only the DBNull result differs.
        /// </summary>
        public static ulong UlngDbNet(object data, ulong if_null)
        {
            if (data == DBNull.Value)
                return if_null;
            ulong res = 0;
            byte[] val = (byte[])data;
            res += val[0] * (ulong)Math.Pow(256, 7);
            res += val[1] * (ulong)Math.Pow(256, 6);
            res += val[2] * (ulong)Math.Pow(256, 5);
            res += val[3] * (ulong)Math.Pow(256, 4);
            res += val[4] * (ulong)Math.Pow(256, 3);
            res += val[5] * (ulong)Math.Pow(256, 2);
            res += val[6] * (ulong)Math.Pow(256, 1);
            res += val[7] * (ulong)Math.Pow(256, 0);
            return res;
        }

        /// <summary>
        /// Maps a numeric type id to SqlDbType, and ids that are not listed fall back to Variant.
        /// </summary>
        public static SqlDbType SqlTypeToSqlDbType(int type_id)
        {
            SqlDbType res = SqlDbType.Variant;
            switch (type_id)
            {
                case 34: res = SqlDbType.Image; break;
                case 35: res = SqlDbType.Text; break;
                case 36: res = SqlDbType.UniqueIdentifier; break;
                case 40: res = SqlDbType.Date; break;
                case 41: res = SqlDbType.Time; break;
                case 42: res = SqlDbType.DateTime2; break;
                case 43: res = SqlDbType.DateTimeOffset; break;
                case 48: res = SqlDbType.TinyInt; break;
                case 52: res = SqlDbType.SmallInt; break;
                case 56: res = SqlDbType.Int; break;
                case 58: res = SqlDbType.SmallDateTime; break;
                case 59: res = SqlDbType.Real; break;
                case 60: res = SqlDbType.Money; break;
                case 61: res = SqlDbType.DateTime; break;
                case 62: res = SqlDbType.Float; break;
                // Several ids share a target: 106 and 108 both give Decimal, and 98, 128, 129 and
                // 130 all give Variant.
                case 98: res = SqlDbType.Variant; break;
                case 99: res = SqlDbType.NText; break;
                case 104: res = SqlDbType.Bit; break;
                case 106: res = SqlDbType.Decimal; break;
                case 108: res = SqlDbType.Decimal; break;
                case 122: res = SqlDbType.SmallMoney; break;
                case 127: res = SqlDbType.BigInt; break;
                case 128: res = SqlDbType.Variant; break;
                case 129: res = SqlDbType.Variant; break;
                case 130: res = SqlDbType.Variant; break;
                case 165: res = SqlDbType.VarBinary; break;
                case 167: res = SqlDbType.VarChar; break;
                case 173: res = SqlDbType.Binary; break;
                case 175: res = SqlDbType.Char; break;
                case 189: res = SqlDbType.Timestamp; break;
                case 231: res = SqlDbType.NVarChar; break;
                case 239: res = SqlDbType.NChar; break;
                case 241: res = SqlDbType.Xml; break;
            } 
            return res;
        }

        /// <summary>
        /// Builds a type declaration such as decimal(18,2) from a type id plus length, precision
        /// and scale. An id that is not listed gives an empty string.
        /// </summary>
        public static string SqlTypeFullString(int type_id, int length, int precision, int scale)
        {
            string res = string.Empty;
            switch (type_id)
            {
                case 34: res = "image"; break;
                case 35: res = "text"; break;
                case 36: res = "uniqueidentifier"; break;
                case 40: res = "date"; break;
                // Time types take their fraction digits from scale, so id 42 with scale 7 gives
                // datetime2(7).
                case 41: res = "time(" + scale.ToString() + ")"; break;
                case 42: res = "datetime2(" + scale.ToString() + ")"; break;
                case 43: res = "datetimeoffset(" + scale.ToString() + ")"; break;
                case 48: res = "tinyint"; break;
                case 52: res = "smallint"; break;
                case 56: res = "int"; break;
                case 58: res = "smalldatetime"; break;
                case 59: res = "real"; break;
                case 60: res = "money"; break;
                case 61: res = "datetime"; break;
                case 62: res = "float"; break;
                case 98: res = "sql_variant"; break;
                case 99: res = "ntext"; break;
                case 104: res = "bit"; break;
                // Precision comes before scale, so id 106 with precision 18 and scale 2 gives
                // decimal(18,2).
                case 106: res = "decimal(" + precision.ToString() + "," + scale.ToString() + ")"; break;
                case 108: res = "numeric(" + precision.ToString() + "," + scale.ToString() + ")" ; break;
                case 122: res = "smallmoney"; break;
                case 127: res = "bigint"; break;
                case 128: res = "hierarchyid"; break;
                case 129: res = "geometry"; break;
                case 130: res = "geography"; break;
                // A length of -1 is written as MAX here and for nvarchar below, while binary and
                // char print the length as given.
                case 165: res = "varbinary(" + (length == -1 ? "MAX" : length.ToString()) + ")"; break;
                case 167: res = "varchar(" + (length == -1 ? "MAX" : length.ToString()) + ")"; break;
                case 173: res = "binary(" + length.ToString() + ")"; break;
                case 175: res = "char(" + length.ToString() + ")"; break;
                case 189: res = "timestamp"; break;
                // The length is treated as a byte count with two bytes per character, so 100 gives
                // nvarchar(50), and 20 for id 239 gives nchar(10).
                case 231:
                    if (length == -1)
                        res = "nvarchar(MAX)";
                    else
                    res = "nvarchar(" + (length/2).ToString() + ")";
                    break;
                case 239: res = "nchar(" + (length/2).ToString() + ")" ; break;
                case 241: res = "xml"; break;
            }
            return res;
        }

        /// <summary>
        /// Reads each public property of data unless its name starts with an underscore. It takes
        /// the column of the same name and converts it with the matching single-argument helper, so
        /// DBNull becomes that type's default. A missing column makes the DataRow indexer throw. A
        /// property of any other type, such as a nullable, double or decimal, throws Exception, and
        /// otherwise the method returns true.
        /// </summary>
        public static bool ObjectFromDataRow(object data, DataRow dr)
        {
            bool result = true;
            Type t = data.GetType();
            PropertyInfo[] props = t.GetProperties();
            foreach (PropertyInfo pi in props)
            {
                Type type = pi.PropertyType;
                string name = pi.Name;
                if (name.StartsWith("_"))
                    continue;
                if (type == typeof(bool))
                    pi.SetValue(data, BlnDbNet(dr[name]), null);
                else if (type == typeof(DateTime))
                    pi.SetValue(data, DtDbNet(dr[name]), null);
                else if (type == typeof(Guid))
                    pi.SetValue(data, GidDbNet(dr[name]), null);
                else if (type == typeof(int))
                    pi.SetValue(data, IntDbNet(dr[name]), null);
                else if (type == typeof(long))
                    pi.SetValue(data, LngDbNet(dr[name]), null);
                else if (type == typeof(string))
                    pi.SetValue(data, StrDbNet(dr[name]), null);
                else
                {
                    throw new Exception("ObjectFromDataRow type not supported!");
                }
            }
            return result;
        }




        public static string MachineName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Trims backslashes from both ends and appends one, so \dir\sub\\ gives dir\sub\, and an
        /// empty input stays empty.
        /// </summary>
        public static string PathComplete(string data)
        {
            if (data == string.Empty)
                return string.Empty;
            string data2 = data.Trim(new char[] { '\\' });

            return data2 + "\\";
        }

        /// <summary>
        /// Returns the text after the last backslash, so C:\dir\sub gives sub. With no backslash
        /// LastIndexOf is -1 and the whole string comes back.
        /// </summary>
        public static string PathTrim(string data)
        {
            // vrže sam zadnje subfolderje
            if (data == string.Empty)
                return string.Empty;
            data = data.Substring(data.LastIndexOf('\\') + 1);
            return data;
        }

        /// <summary>
        /// za polno pot (full file path) vrne zgolj mapo
        /// </summary>
        public static string PathTrimFile(string data)
        {
            if (data == string.Empty)
                return string.Empty;
            // Keeps everything up to and including the last backslash, so C:\dir\f.txt gives
            // C:\dir\. With no backslash the result is empty.
            data = data.Substring(0, data.LastIndexOf('\\') + 1);
            return data;
        }

        /// <summary>
        /// Keeps the part before the first backslash, so srv\inst gives srv. A name with no
        /// backslash, or with one only at index 0, stays unchanged.
        /// </summary>
        public static string ServerNameTrim(string serverName)
        {
            if (serverName == string.Empty)
                return string.Empty;

            int ind = serverName.IndexOf('\\');
            if (ind > 0)
                serverName = serverName.Substring(0, ind);
            return serverName;
        }

        public static List<string> DirectoryList(string path)
        {
            return Directory.GetDirectories(path).ToList();
        }

        public static bool FileExists(string file_path, string file_name)
        {
            return File.Exists(Path.Combine(file_path, file_name));
        }

        /// <summary>
        /// Reads the whole file with a single Read call into a buffer sized from the stream length
        /// cast to int.
        /// </summary>
        public static byte[] FileRead(string file_path, string file_name)
        {
            byte[] data = null;
            FileStream stream = new FileStream(Path.Combine(file_path, file_name), FileMode.Open, FileAccess.Read);
            int size = (int)stream.Length;

            data = new byte[size];
            stream.Position = 0;
            int readData = stream.Read(data, 0, size);
            stream.Close();
            stream = null;

            return data;
        }

        /// <summary>
        /// FileMode.Create replaces an existing file's contents, and the result is true whenever no
        /// exception is thrown.
        /// </summary>
        public static bool FileWrite(string file_path, string file_name, byte[] data)
        {
            FileStream stream = new FileStream(Path.Combine(file_path, file_name), FileMode.Create, FileAccess.Write);
            stream.Position = 0;
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            stream = null;
            return true;
        }

        /// <summary>
        /// Lists files in the top directory only, either as full paths or, with trim_directory, as
        /// bare file names.
        /// </summary>
        public static List<string> FileList(string file_path, bool trim_directory)
        {
            List<string> res = new List<string>();
            string[] files = Directory.GetFiles(file_path);
            foreach (string file in files)
            {
                if (trim_directory)
                    res.Add(Path.GetFileName(file));
                else
                    res.Add(file);
            }
            return res;
        }

        /// <summary>
        /// Any exception becomes false. File.Delete does not throw for a missing file, so that case
        /// returns true.
        /// </summary>
        public static bool FileDelete(string file_path, string file_name)
        {
            try
            {
                File.Delete(Path.Combine(file_path, file_name));
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Splits at the last dot, so a.b.txt gives a.b and txt. With no dot Substring(0, -1)
        /// throws, the error is printed and false is returned with both outputs left empty.
        /// </summary>
        public static bool SplitNameExtension(string data, out string name, out string extension)
        {
            name = string.Empty;
            extension = string.Empty;
            try
            {
                name = data.Substring(0, data.LastIndexOf('.'));
                extension = data.Substring(data.LastIndexOf('.') + 1);
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits at the last backslash, so C:\dir\f.txt gives path C:\dir\ (via PathComplete) and
        /// name f.txt. Input without a backslash throws from Substring.
        /// </summary>
        public static void FileNamePath(string full, out string path, out string name)
        {
            path = full.Substring(0, full.LastIndexOf("\\"));
            path = Utils.PathComplete(path);
            name = full.Substring(full.LastIndexOf("\\") + 1);
        }

        /// <summary>
        /// Writes year, month, day, hour, minute, second and millisecond without separators, with
        /// the later fields zero-padded to 2 or 3 digits. This gives 17 digits for a four-digit
        /// year.
        /// </summary>
        public static string DateTimeToFileString(DateTime dt)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(dt.Year);
            sb.Append(dt.Month.ToString("00"));
            sb.Append(dt.Day.ToString("00"));
            sb.Append(dt.Hour.ToString("00"));
            sb.Append(dt.Minute.ToString("00"));
            sb.Append(dt.Second.ToString("00"));
            sb.Append(dt.Millisecond.ToString("000"));

            return sb.ToString();
        }
        /// <summary>
        /// Reverses DateTimeToFileString by fixed offsets: the year is the 4 characters at 0, then
        /// two characters each for month, day, hour, minute and second, and 3 for milliseconds at
        /// 14. Short text, non-digits or an impossible date all return DateTime.MinValue.
        /// </summary>
        public static DateTime FileStringToDateTime(string data)
        {
            DateTime dt = DateTime.MinValue;
            try
            {
                int year = int.Parse(data.Substring(0, 4));
                int month = int.Parse(data.Substring(4, 2));
                int day = int.Parse(data.Substring(6, 2));

                int hour = int.Parse(data.Substring(8, 2));
                int min = int.Parse(data.Substring(10, 2));
                int sec = int.Parse(data.Substring(12, 2));
                int msec = int.Parse(data.Substring(14, 3));
                dt = new DateTime(year, month, day, hour, min, sec, msec);
            }
            catch (Exception)
            { return DateTime.MinValue; }

            return dt;
        }

    }
}
