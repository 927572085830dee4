// Stand-in for Microsoft SQL Server: one client connection speaking TDS 7.4 as System.Data.SqlClient
// does it (pre-login without encryption, SQL login, SQL batches, sp_executesql RPCs, transaction
// manager requests, attention and bulk load). The statements themselves run in PgEngine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>An error that goes back to the client as a TDS ERROR token.</summary>
    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>TDS type of a column or parameter.</summary>
    class TdsType
    {
        public byte Type;
        public int Len;
        public byte Prec, Scale;
        public bool Plp => Len == 0xFFFF && (Type == 0xE7 || Type == 0xA7 || Type == 0xA5 || Type == 0xEF || Type == 0xAF || Type == 0xAD);
        public TdsType(byte type, int len = 0, byte prec = 0, byte scale = 0) { Type = type; Len = len; Prec = prec; Scale = scale; }
    }

    /// <summary>One result of a statement: a row set (Names != null) or a count of rows changed.</summary>
    class Result
    {
        public string[] Names;
        public TdsType[] Types;
        public bool[] Nullable, Identity;
        public List<object[]> Rows = new List<object[]>();
        public long Count = -1;
    }

    class TdsSession
    {
        /// <summary>
        /// Every nvarchar column and the login reply carry this one fixed collation, whereas SQL
        /// Server reports each column's own collation and the database default.
        /// </summary>
        public static readonly byte[] Collation = { 0x24, 0x04, 0xD0, 0x00, 0x00 }; // Slovenian, case-insensitive: code page 1250
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly string pg;
        int packetSize = 4096;
        PgEngine engine;

        public TdsSession(TcpClient client, string pg)
        {
            this.client = client;
            this.pg = pg;
            stream = client.GetStream();
        }

        public void Run()
        {
            // Messages are read on their own thread, so that an attention (cancel) can stop a
            // statement that is still running.
            var queue = new BlockingCollection<Tuple<byte, byte, byte[]>>();
            new Thread(() =>
            {
                try
                {
                    for (byte[] m; (m = ReadMessage(out byte t, out byte st)) != null; queue.Add(Tuple.Create(t, st, m)))
                        if (t == 0x06) engine?.Cancel();
                }
                catch (Exception) { }
                queue.Add(null);
            }) { IsBackground = true }.Start();
            try
            {
                while (true)
                {
                    var next = queue.Take();
                    if (next == null) break;
                    byte type = next.Item1, status = next.Item2;
                    byte[] msg = next.Item3;
                    if (engine != null && (status & 0x18) != 0) engine.Reset();
                    var w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: if (!Login(msg, w)) { Send(w); return; } break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x0E: Transaction(msg, w); break;
                        case 0x07: Bulk(msg, w); break;
                        case 0x06: w.Done(0x20, 0); break;
                        default: throw new InvalidDataException("TDS packet type " + type);
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException) { }
            catch (Exception e) { Console.WriteLine(e); }
            finally
            {
                engine?.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var data = new MemoryStream();
            var header = new byte[8];
            type = 0;
            status = 0;
            bool first = true;
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int len = (header[2] << 8) | header[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return data.ToArray();
            }
        }

        bool ReadFull(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(TdsWriter w)
        {
            byte[] data = w.ToArray();
            int offset = 0, id = 1;
            do
            {
                int chunk = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                var packet = new byte[chunk + 8];
                // The SPID bytes and the window byte stay zero, whereas SQL Server puts the
                // session's process id in every packet header.
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[6] = (byte)id++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
        }

        void PreLogin(TdsWriter w)
        {
            // Options VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS, then the data.
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            // MARS is always answered as off, unlike SQL Server, which turns it on when the client
            // asks for it.
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i);
                w.UShortBE(offset);
                w.UShortBE(values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (var v in values) w.Bytes(v);
        }

        bool Login(byte[] m, TdsWriter w)
        {
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            Func<int, string> str = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            // Only a SQL login is read, and any integrated-security (SSPI) data in the login
            // record is left unread, unlike SQL Server, which also accepts Windows authentication.
            string user = str(40);
            var pass = new byte[BitConverter.ToUInt16(m, 46) * 2];
            Buffer.BlockCopy(m, BitConverter.ToUInt16(m, 44), pass, 0, pass.Length);
            for (int i = 0; i < pass.Length; i++)
            {
                int b = pass[i] ^ 0xA5;
                pass[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            string database = str(68);
            try
            {
                engine = new PgEngine(pg, user, Encoding.Unicode.GetString(pass), database);
            }
            catch (SqlError e)
            {
                w.Error(e.Number, e.Message, 14);
                w.Done(0x02, 0);
                return false;
            }
            // The reply carries no language change and no informational messages, both of which
            // SQL Server adds to a successful login.
            w.EnvChange(1, engine.Database, "master");
            w.EnvChangeBytes(7, Collation);
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0, 0);
            return true;
        }

        static int SkipHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

        void Batch(byte[] m, TdsWriter w)
        {
            // The headers, including the transaction descriptor, are skipped unread, so a request
            // is not tied to the transaction the client names, whereas SQL Server uses that
            // descriptor.
            int at = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, at, m.Length - at);
            Run(w, () => engine.Batch(sql), false);
        }

        void Run(TdsWriter w, Func<List<Result>> work, bool proc)
        {
            List<Result> results;
            try
            {
                results = work();
            }
            catch (SqlError e)
            {
                w.Error(e.Number, e.Message, 16);
                if (proc) { w.ReturnStatus(0); w.Done(0x02, 0, 0xFE); }
                else w.Done(0x02, 0);
                return;
            }
            if (engine.DatabaseChanged != null) { w.EnvChange(1, engine.DatabaseChanged, ""); engine.DatabaseChanged = null; }
            foreach (var r in results)
            {
                if (r.Names != null)
                {
                    w.ColMetadata(r);
                    foreach (var row in r.Rows) w.Row(r.Types, row);
                    w.Done(0x11, r.Rows.Count, proc ? (byte)0xFF : (byte)0xFD);
                }
                else w.Done((ushort)(r.Count >= 0 ? 0x11 : 0x01), Math.Max(0, r.Count), proc ? (byte)0xFF : (byte)0xFD);
            }
            if (proc)
            {
                w.ReturnStatus(0);
                w.Done(0, 0, 0xFE);
            }
            else w.Done(0, 0);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int nameLen = r.UShort();
            int procId = nameLen == 0xFFFF ? r.UShort() : -1;
            string procName = procId < 0 ? r.Unicode(nameLen) : null;
            r.UShort();
            var args = new List<KeyValuePair<string, object>>();
            var types = new List<TdsType>();
            while (r.Pos < m.Length)
            {
                string name = r.Unicode(r.Byte());
                // Parameter status flags are dropped and no RETURNVALUE token is ever written, so
                // output parameters never come back, whereas SQL Server returns their values.
                r.Byte();
                TdsType t = r.TypeInfo(false);
                types.Add(t);
                args.Add(new KeyValuePair<string, object>(name, r.Value(t)));
            }
            // Only sp_executesql runs, by name or by special id 10, and every other procedure,
            // sp_prepare and sp_execute included, gets error 2812, whereas SQL Server runs them.
            if (procId != 10 && procName != "sp_executesql")
            {
                Run(w, () => { throw new SqlError(2812, "Could not find stored procedure '" + (procName ?? procId.ToString()) + "'."); }, true);
                return;
            }
            string sql = (string)args[0].Value;
            // The second argument, the parameter declarations, is dropped, so parameter types come
            // from each value's TDS type rather than from the declared SQL types that SQL Server
            // uses.
            Run(w, () => engine.Rpc(sql, args.Skip(2).ToList(), types.Skip(2).ToList()), true);
        }

        void Transaction(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int request = r.UShort();
            // The descriptor is always 1, whereas SQL Server gives each transaction its own
            // descriptor.
            var descriptor = BitConverter.GetBytes(1L);
            try
            {
                // The isolation level and name sent with a begin request are not read, and any
                // other request, such as a save point, ends with a plain DONE and changes nothing,
                // whereas SQL Server acts on it.
                if (request == 5) { engine.Begin(); w.EnvChangeBytes(8, descriptor); }
                else if (request == 7) { engine.Commit(); w.EnvChangeBytes(9, new byte[0], descriptor); }
                else if (request == 8) { engine.Rollback(); w.EnvChangeBytes(10, new byte[0], descriptor); }
                w.Done(0, 0);
            }
            catch (SqlError e)
            {
                w.Error(e.Number, e.Message, 16);
                w.Done(0x02, 0);
            }
        }

        void Bulk(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, 0);
            TdsType[] types = null;
            string[] names = null;
            var rows = new List<object[]>();
            while (r.Pos < m.Length)
            {
                byte token = r.Byte();
                if (token == 0x81)
                {
                    int count = r.UShort();
                    types = new TdsType[count];
                    names = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        r.Skip(6);
                        types[i] = r.TypeInfo(true);
                        names[i] = r.Unicode(r.Byte());
                    }
                }
                else if (token == 0xD1) rows.Add(types.Select(t => r.Value(t)).ToArray());
                else break;
            }
            Run(w, () => engine.BulkLoad(names, rows), false);
        }
    }

    /// <summary>Reads TDS values from a message.</summary>
    class TdsReader
    {
        readonly byte[] m;
        public int Pos;
        static readonly Encoding Ansi = Encoding.GetEncoding(1250);
        public TdsReader(byte[] m, int pos) { this.m = m; Pos = pos; }
        public byte Byte() => m[Pos++];
        public int UShort() { Pos += 2; return BitConverter.ToUInt16(m, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(m, Pos - 4); }
        public void Skip(int n) => Pos += n;
        public string Unicode(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(m, Pos - chars * 2, chars * 2); }
        byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(m, Pos, b, 0, n); Pos += n; return b; }

        public TdsType TypeInfo(bool columnMetadata)
        {
            var t = new TdsType(Byte());
            switch (t.Type)
            {
                case 0x30: t.Len = 1; break;
                case 0x32: t.Len = 1; break;
                case 0x34: t.Len = 2; break;
                case 0x38: case 0x3B: case 0x3A: case 0x7A: t.Len = 4; break;
                case 0x7F: case 0x3E: case 0x3D: case 0x3C: t.Len = 8; break;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = Byte(); break;
                case 0x6A: case 0x6C: t.Len = Byte(); t.Prec = Byte(); t.Scale = Byte(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = Byte(); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.Len = UShort(); Skip(5); break;
                case 0xA5: case 0xAD: t.Len = UShort(); break;
                case 0x63: case 0x23: case 0x22:
                    t.Len = Int();
                    if (t.Type != 0x22) Skip(5);
                    if (columnMetadata) { int parts = Byte(); for (int i = 0; i < parts; i++) Unicode(UShort()); }
                    break;
                // Types not listed here, such as sql_variant, xml, user-defined and table-valued
                // types, fail with an error, though SQL Server accepts them.
                default: throw new SqlError(8009, "Unsupported TDS type 0x" + t.Type.ToString("X2"));
            }
            return t;
        }

        public object Value(TdsType t)
        {
            int len;
            switch (t.Type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3D: case 0x3A: case 0x3C: case 0x7A:
                    len = t.Len; break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    if (t.Plp) return Plp(t);
                    len = UShort();
                    if (len == 0xFFFF) return DBNull.Value;
                    return Bytes(t, Take(len));
                case 0x63: case 0x23: case 0x22:
                    if (Byte() == 0) return DBNull.Value;
                    Skip(24);
                    return Bytes(t, Take(Int()));
                default: len = Byte(); break;
            }
            if (len == 0) return DBNull.Value;
            byte[] b = Take(len);
            switch (t.Type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return len == 1 ? (object)b[0] : len == 2 ? (object)BitConverter.ToInt16(b, 0) : len == 4 ? (object)BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case 0x68: return b[0] != 0;
                case 0x3B: case 0x3E: case 0x6D: return len == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    long money = len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                    return money / 10000m;
                case 0x3D: case 0x3A: case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (10000000m / 300m)));
                case 0x24: return new Guid(b);
                case 0x6A: case 0x6C:
                    var mag = new BigInteger(b.Skip(1).Concat(new byte[] { 0 }).ToArray());
                    decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, t.Scale);
                    return b[0] == 1 ? d : -d;
                case 0x28: return Date(b, 0);
                case 0x29: return new TimeSpan(Time(b, len, t.Scale));
                case 0x2A: return Date(b, len - 3).AddTicks(Time(b, len - 3, t.Scale));
                case 0x2B:
                    var utc = Date(b, len - 5).AddTicks(Time(b, len - 5, t.Scale));
                    var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(b, len - 2));
                    return new DateTimeOffset(utc + offset, offset);
            }
            throw new SqlError(8009, "Unsupported TDS type 0x" + t.Type.ToString("X2"));
        }

        static DateTime Date(byte[] b, int at) => new DateTime(1, 1, 1).AddDays(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));

        static long Time(byte[] b, int len, int scale)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }

        object Plp(TdsType t)
        {
            Pos += 8;
            if (BitConverter.ToUInt64(m, Pos - 8) == ulong.MaxValue) return DBNull.Value;
            var data = new MemoryStream();
            for (int n = Int(); n != 0; n = Int()) data.Write(Take(n), 0, n);
            return Bytes(t, data.ToArray());
        }

        static object Bytes(TdsType t, byte[] b)
        {
            switch (t.Type)
            {
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(b);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(b);
                default: return b;
            }
        }
    }

    /// <summary>Builds a TDS reply: tokens written into one message.</summary>
    class TdsWriter
    {
        readonly MemoryStream s = new MemoryStream();
        public byte[] ToArray() => s.ToArray();
        public void Byte(byte b) => s.WriteByte(b);
        public void Bytes(byte[] b) => s.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void UsVarChar(string v) { UShort(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        /// <summary>Writes a token whose body length is a USHORT before the body.</summary>
        void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] b = inner.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Token(0xE3, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue = null) =>
            Token(0xE3, t => { t.Byte(type); t.Byte((byte)newValue.Length); t.Bytes(newValue); oldValue = oldValue ?? new byte[0]; t.Byte((byte)oldValue.Length); t.Bytes(oldValue); });

        public void LoginAck() =>
            Token(0xAD, t => { t.Byte(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BVarChar("SqlServer stand-in"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });

        public void Error(int number, string message, byte severity) =>
            Token(0xAA, t => { t.Int(number); t.Byte(1); t.Byte(severity); t.UsVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message); t.BVarChar("127.0.0.1"); t.BVarChar(""); t.Int(1); });

        /// <summary>
        /// The current-command field is always 0, where SQL Server puts the code of the statement
        /// that finished.
        /// </summary>
        public void Done(ushort status, long count, byte token = 0xFD)
        {
            Byte(token);
            UShort(status);
            UShort(0);
            Long(count);
        }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        public void ColMetadata(Result r)
        {
            Byte(0x81);
            UShort(r.Names.Length);
            for (int i = 0; i < r.Names.Length; i++)
            {
                TdsType t = r.Types[i];
                Int(0);
                UShort((r.Nullable == null || r.Nullable[i] ? 0x01 : 0) | 0x08 | (r.Identity != null && r.Identity[i] ? 0x10 : 0));
                Byte(t.Type);
                switch (t.Type)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x24: case 0x6F: Byte((byte)t.Len); break;
                    // Decimals always declare 17 bytes whatever their precision, whereas SQL
                    // Server uses 5, 9, 13 or 17 bytes according to precision.
                    case 0x6A: Byte(17); Byte(t.Prec); Byte(t.Scale); break;
                    case 0x29: case 0x2A: Byte(t.Scale); break;
                    case 0xE7: case 0xEF: UShort(t.Len); Bytes(TdsSession.Collation); break;
                    case 0xA5: UShort(t.Len); break;
                }
                BVarChar(r.Names[i]);
            }
        }

        public void Row(TdsType[] types, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < types.Length; i++) Value(types[i], row[i]);
        }

        void Value(TdsType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Type)
            {
                case 0xE7: case 0xEF: case 0xA5:
                    byte[] b = isNull ? null : v is byte[] ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (t.Plp)
                    {
                        if (isNull) { Long(-1); return; }
                        Long(b.Length);
                        if (b.Length > 0) { Int(b.Length); Bytes(b); }
                        Int(0);
                    }
                    else if (isNull) UShort(0xFFFF);
                    else { UShort(b.Length); Bytes(b); }
                    return;
            }
            if (isNull) { Byte(0); return; }
            switch (t.Type)
            {
                case 0x26:
                    Byte((byte)t.Len);
                    Bytes(BitConverter.GetBytes(Convert.ToInt64(v)).Take(t.Len).ToArray());
                    break;
                case 0x68: Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case 0x6D:
                    Byte((byte)t.Len);
                    Bytes(t.Len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case 0x24: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
                case 0x6A:
                    decimal d = Convert.ToDecimal(v);
                    int[] bits = decimal.GetBits(d);
                    var mag = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]);
                    mag *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
                    var bytes = new byte[16];
                    byte[] mb = mag.ToByteArray();
                    Buffer.BlockCopy(mb, 0, bytes, 0, Math.Min(16, mb.Length));
                    // Each decimal value takes the full 17 bytes, whereas SQL Server sends only as
                    // many as the precision needs.
                    Byte(17);
                    Byte((byte)(d >= 0 ? 1 : 0));
                    Bytes(bytes);
                    break;
                case 0x28: Byte(3); Days((DateTime)v); break;
                case 0x29: Byte((byte)TimeLen(t.Scale)); Ticks(((TimeSpan)v).Ticks, t.Scale); break;
                case 0x2A:
                    var dt = v is DateTimeOffset ? ((DateTimeOffset)v).LocalDateTime : (DateTime)v;
                    Byte((byte)(TimeLen(t.Scale) + 3));
                    Ticks(dt.TimeOfDay.Ticks, t.Scale);
                    Days(dt);
                    break;
            }
        }

        static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        void Ticks(long t, int scale)
        {
            for (int i = scale; i < 7; i++) t /= 10;
            Bytes(BitConverter.GetBytes(t).Take(TimeLen(scale)).ToArray());
        }
        void Days(DateTime d) => Bytes(BitConverter.GetBytes((int)(d.Date - new DateTime(1, 1, 1)).TotalDays).Take(3).ToArray());
    }
}
