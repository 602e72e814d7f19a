// Stand-in for SQL Server written for IxreZa's tests: builds TDS response tokens and sends them as packets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>Collects the tokens of one response message, then sends it as type 0x04 packets.</summary>
    class TdsWriter
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // 0x0409 Latin1_General_CI_AS
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        readonly MemoryStream buffer = new MemoryStream();

        public void Clear() => buffer.SetLength(0);
        public void Byte(byte b) => buffer.WriteByte(b);
        public void Bytes(byte[] b) => buffer.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token with a USHORT length prefix, the body written by <paramref name="body"/>.</summary>
        void Sized(byte token, Action body)
        {
            Byte(token);
            long lengthAt = buffer.Position; UShort(0);
            body();
            long end = buffer.Position;
            buffer.Position = lengthAt; UShort((int)(end - lengthAt - 2)); buffer.Position = end;
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Sized(0xE3, () => { Byte(type); BVarChar(newValue); BVarChar(oldValue); });

        public void EnvCollation() => Sized(0xE3, () => { Byte(7); Byte((byte)Collation.Length); Bytes(Collation); Byte(0); });

        public void LoginAck() => Sized(0xAD, () =>
        {
            Byte(1);                                   // interface: SQL_TSQL
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4 (big endian here)
            BVarChar("Microsoft SQL Server");
            Bytes(new byte[] { 13, 0, 0, 0 });         // version 13.0.0.0
        });

        public void Error(int number, byte cls, string message, string server) => Sized(0xAA, () =>
        {
            // The error state is always 1 here, and the procedure name and line number that follow
            // are always empty and 1, where SQL Server reports the real ones.
            Int(number); Byte(1); Byte(cls);
            USVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
            BVarChar(server); BVarChar(""); Int(1);
        });

        public void DoneToken(byte token, ushort status, long rows, ushort curCmd = 0)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(rows);
        }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        // ---- result sets ----

        enum Kind { Int, Long, Bool, Double, String, LongString, DateTime }

        /// <summary>COLMETADATA, ROWs and the closing DONE (or DONEINPROC) of one result set.</summary>
        public void Result(ResultSet set, byte doneToken, bool more)
        {
            int n = set.Names.Count;
            var kinds = new Kind[n];
            var rows = set.Rows.Select(r => (object[])r.Clone()).ToList();
            for (int c = 0; c < n; c++) kinds[c] = Column(c < set.Types.Count ? set.Types[c] : null, rows, c);

            Byte(0x81); UShort(n);
            for (int c = 0; c < n; c++)
            {
                // Every column is flagged nullable with no further flags, whatever its source
                // allows, unlike SQL Server, which reports each column's own nullability.
                Int(0); UShort(0x0001 | 0x0008);   // UserType; Flags: nullable, updatable unknown
                switch (kinds[c])
                {
                    case Kind.Int: Byte(0x26); Byte(4); break;
                    case Kind.Long: Byte(0x26); Byte(8); break;
                    case Kind.Bool: Byte(0x68); Byte(1); break;
                    // Decimal values go out as 8-byte floats here, where SQL Server sends decimal
                    // and numeric columns as DECIMALN or NUMERICN with their precision and scale.
                    case Kind.Double: Byte(0x6D); Byte(8); break;
                    // DateTime values always go out as the 8-byte datetime, rounded to 1/300
                    // second, even where SQL Server would send a date or datetime2 column in its
                    // own type.
                    case Kind.DateTime: Byte(0x6F); Byte(8); break;
                    // Every string column is announced as nvarchar with 8000 bytes, that is
                    // nvarchar(4000), or as nvarchar(max), with a fixed collation, whatever its
                    // declared type. SQL Server instead reports the column's own type, length and
                    // collation.
                    case Kind.String: Byte(0xE7); UShort(8000); Bytes(Collation); break;
                    case Kind.LongString: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                }
                BVarChar(set.Names[c] ?? "");
            }
            foreach (var row in rows)
            {
                Byte(0xD1);
                for (int c = 0; c < n; c++) Value(kinds[c], c < row.Length ? row[c] : DBNull.Value);
            }
            DoneToken(doneToken, (ushort)(DoneCount | (more ? DoneMore : 0)), rows.Count, 0xC1);
        }

        /// <summary>Chooses the wire type of column c and converts its values to it (a column that won't convert becomes a string).</summary>
        static Kind Column(Type type, List<object[]> rows, int c)
        {
            if (type == null || type == typeof(object) || type == typeof(DBNull))
                type = rows.Select(r => c < r.Length ? r[c] : null).FirstOrDefault(v => v != null && !(v is DBNull))?.GetType() ?? typeof(int);
            Kind kind =
                type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(ushort) ? Kind.Int :
                type == typeof(long) || type == typeof(uint) || type == typeof(ulong) ? Kind.Long :
                type == typeof(bool) ? Kind.Bool :
                type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? Kind.Double :
                type == typeof(DateTime) ? Kind.DateTime : Kind.String;
            while (true)
            {
                try
                {
                    var converted = rows.Select(r => c >= r.Length || r[c] == null || r[c] is DBNull ? DBNull.Value : Convert(kind, r[c])).ToList();
                    for (int i = 0; i < rows.Count; i++) if (c < rows[i].Length) rows[i][c] = converted[i];
                    if (kind == Kind.String && converted.Any(v => v is string s && s.Length > 4000)) kind = Kind.LongString;
                    return kind;
                }
                catch (Exception) when (kind != Kind.String)
                {   // e.g. a long too big for an int column, a fraction in an integer column
                    kind = kind == Kind.Int ? Kind.Long : kind == Kind.Long ? Kind.Double : Kind.String;
                }
            }
        }

        static object Convert(Kind kind, object v)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            if ((kind == Kind.Int || kind == Kind.Long) && (v is double || v is float || v is decimal))
            {
                decimal d = System.Convert.ToDecimal(v, inv);
                if (d != Math.Truncate(d)) throw new InvalidCastException();
            }
            switch (kind)
            {
                case Kind.Int: return System.Convert.ToInt32(v, inv);
                case Kind.Long: return System.Convert.ToInt64(v, inv);
                case Kind.Bool: return System.Convert.ToBoolean(v, inv);
                case Kind.Double: return System.Convert.ToDouble(v, inv);
                case Kind.DateTime: return System.Convert.ToDateTime(v, inv);
                default: return v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : System.Convert.ToString(v, inv);
            }
        }

        void Value(Kind kind, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (kind)
            {
                case Kind.Int: if (isNull) Byte(0); else { Byte(4); Int((int)v); } break;
                case Kind.Long: if (isNull) Byte(0); else { Byte(8); Long((long)v); } break;
                case Kind.Bool: if (isNull) Byte(0); else { Byte(1); Byte((bool)v ? (byte)1 : (byte)0); } break;
                case Kind.Double: if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes((double)v)); } break;
                case Kind.DateTime:
                    if (isNull) { Byte(0); break; }
                    var t = (DateTime)v;
                    int days = (int)Math.Floor((t.Date - Epoch1900).TotalDays);
                    long ticks = (long)Math.Round(t.TimeOfDay.Ticks / (double)TimeSpan.TicksPerSecond * 300);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8); Int(days); Int((int)ticks);
                    break;
                case Kind.String:
                    if (isNull) UShort(0xFFFF); else { var b = Encoding.Unicode.GetBytes((string)v); UShort(b.Length); Bytes(b); }
                    break;
                case Kind.LongString:                    // PLP: total length, one chunk, terminator
                    if (isNull) { Long(-1); break; }
                    var bytes = Encoding.Unicode.GetBytes((string)v);
                    Long(bytes.Length);
                    if (bytes.Length > 0) { Int(bytes.Length); Bytes(bytes); }
                    Int(0);
                    break;
            }
        }

        /// <summary>Sends what was collected as packets of at most packetSize bytes, then clears the buffer.</summary>
        public void Send(Stream stream, int packetSize, int spid, byte type = 0x04)
        {
            byte[] data = buffer.ToArray();
            buffer.SetLength(0);
            int max = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int len = Math.Min(max, data.Length - offset);
                bool last = offset + len >= data.Length;
                var header = new byte[] { type, (byte)(last ? 1 : 0), (byte)((len + 8) >> 8), (byte)(len + 8), (byte)(spid >> 8), (byte)spid, packetId++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, len);
                offset += len;
            } while (offset < data.Length);
            stream.Flush();
        }
    }
}
