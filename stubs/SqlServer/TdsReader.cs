// Stand-in for SQL Server written for IxreZa's tests: reads request messages (LOGIN7 fields, RPC parameters).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>A cursor over one whole request message (the packets' payloads joined).</summary>
    class TdsReader
    {
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
        readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data) { this.data = data; }

        public bool AtEnd => Pos >= data.Length;
        public byte Peek() => data[Pos];
        public byte Byte() => data[Pos++];
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(data, Pos, b, 0, n); Pos += n; return b; }
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(data, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(data, Pos - 4); }
        public long Long() { Pos += 8; return BitConverter.ToInt64(data, Pos - 8); }
        public string Unicode(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(data, Pos - chars * 2, chars * 2); }
        public ushort UShortAt(int at) => BitConverter.ToUInt16(data, at);

        /// <summary>A LOGIN7 string given by its offset/length pair at <paramref name="at"/>.</summary>
        public string LoginString(int at, bool password = false)
        {
            int offset = UShortAt(at), chars = UShortAt(at + 2);
            var b = new byte[chars * 2];
            Array.Copy(data, offset, b, 0, b.Length);
            if (password) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }

        /// <summary>Skips ALL_HEADERS (a DWORD total length that counts itself).</summary>
        public void SkipAllHeaders()
        {
            if (data.Length >= 4) { int total = BitConverter.ToInt32(data, 0); if (total >= 4 && total <= data.Length) Pos = total; }
        }

        /// <summary>Reads one RPC parameter: name, status flags, TYPE_INFO and value (DBNull.Value for NULL).</summary>
        public KeyValuePair<string, object> Parameter()
        {
            string name = Unicode(Byte());
            Byte(); // status flags (by-ref output parameters are not used)
            byte type = Byte();
            switch (type)
            {
                // fixed length
                case 0x30: return P(name, (int)Byte());
                case 0x32: return P(name, Byte() != 0);
                case 0x34: Pos += 2; return P(name, (int)BitConverter.ToInt16(data, Pos - 2));
                case 0x38: return P(name, Int());
                case 0x7F: return P(name, Long());
                case 0x3B: Pos += 4; return P(name, (double)BitConverter.ToSingle(data, Pos - 4));
                case 0x3E: Pos += 8; return P(name, BitConverter.ToDouble(data, Pos - 8));
                case 0x3D: return P(name, DateTime8());
                // byte length
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
                {
                    Byte(); int len = Byte();
                    if (len == 0) return P(name, DBNull.Value);
                    if (type == 0x68) return P(name, Byte() != 0);
                    if (type == 0x6F) return P(name, len == 8 ? DateTime8() : Epoch1900.AddDays(UShort()).AddMinutes(UShort()));
                    if (type == 0x24) return P(name, new Guid(Bytes(16)).ToString());
                    if (type == 0x6D) { Pos += len; return P(name, len == 4 ? BitConverter.ToSingle(data, Pos - 4) : BitConverter.ToDouble(data, Pos - 8)); }
                    switch (len) { case 1: return P(name, (int)Byte()); case 2: Pos += 2; return P(name, (int)BitConverter.ToInt16(data, Pos - 2)); case 4: return P(name, Int()); default: return P(name, Long()); }
                }
                case 0x6A: case 0x6C:
                {
                    Byte(); Byte(); byte scale = Byte(); int len = Byte();
                    if (len == 0) return P(name, DBNull.Value);
                    bool positive = Byte() == 1;
                    var m = new byte[16]; Array.Copy(data, Pos, m, 0, len - 1); Pos += len - 1;
                    // Values needing more than 96 bits raise error 8115 here, although SQL
                    // Server's decimal holds up to 38 digits in 128 bits.
                    if (BitConverter.ToInt32(m, 12) != 0) throw new SqlError(8115, 16, "Arithmetic overflow error converting numeric to data type numeric.");
                    return P(name, new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale));
                }
                case 0x28: case 0x2A: // DATEN, DATETIME2N
                {
                    int scale = type == 0x2A ? Byte() : 0, len = Byte();
                    if (len == 0) return P(name, DBNull.Value);
                    long units = 0;
                    int timeLen = len - 3;
                    for (int i = 0; i < timeLen; i++) units |= (long)Byte() << (8 * i);
                    int days = Byte() | Byte() << 8 | Byte() << 16;
                    long ticks = units; for (int i = scale; i < 7; i++) ticks *= 10;
                    return P(name, new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks));
                }
                // USHORT length (PLP when the max length is 0xFFFF)
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = UShort(); int codePage = CodePage(Bytes(5));
                    bool unicode = type == 0xE7 || type == 0xEF;
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int len = UShort(); b = len == 0xFFFF ? null : Bytes(len); }
                    return P(name, b == null ? DBNull.Value : (object)Decode(b, unicode, codePage));
                }
                // LONG length: NTEXT, TEXT
                case 0x63: case 0x23:
                {
                    Int(); int codePage = CodePage(Bytes(5));
                    int len = Int();
                    return P(name, len < 0 ? DBNull.Value : (object)Decode(Bytes(len), type == 0x63, codePage));
                }
                // Types not listed, such as money, time, datetimeoffset and varbinary, are refused
                // here, while SQL Server accepts them as parameters.
                default:
                    throw new SqlError(50000, 16, $"The SQL Server stand-in does not support parameter type 0x{type:X2} (parameter {name}).");
            }
        }

        static KeyValuePair<string, object> P(string name, object value) => new KeyValuePair<string, object>(name, value);

        DateTime DateTime8() { int days = Int(); int ticks = Int(); return Epoch1900.AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0))); }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int len = Int(); len != 0; len = Int()) { ms.Write(data, Pos, len); Pos += len; }
            return ms.ToArray();
        }

        static int CodePage(byte[] collation)
        {
            int lcid = (collation[0] | collation[1] << 8 | collation[2] << 16) & 0xFFFFF;
            try { return new System.Globalization.CultureInfo(lcid).TextInfo.ANSICodePage; } catch { return 1252; }
        }

        static string Decode(byte[] b, bool unicode, int codePage)
        {
            if (unicode) return Encoding.Unicode.GetString(b);
            try { return Encoding.GetEncoding(codePage).GetString(b); } catch { return Encoding.GetEncoding(28591).GetString(b); }
        }
    }
}
