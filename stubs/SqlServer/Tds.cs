// SQL Server stand-in for CMS: TDS encoding and decoding (tokens, data types, RPC parameters).
// This is a small test double that keeps its data in SQLite files; it is not SQL Server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The T-SQL types the stand-in sends in result sets.</summary>
    enum Kind { Null, Int1, Int2, Int4, Int8, Bit, Dec, Float, Date, DateTime, Time, NVarChar, VarBinary }

    /// <summary>One result column: name, type and (for decimals/strings) its size.</summary>
    class Col
    {
        public string Name;
        public Kind Kind;
        public int Prec = 18, Scale;
        public int Size = 4000; // characters or bytes; -1 means (max), sent as PLP
    }

    /// <summary>A decoded RPC parameter. Value is DBNull.Value for NULL and "default".</summary>
    class Param
    {
        public string Name;
        public object Value;
        public string SqlType; // int, bit, float, decimal, date, datetime, time, string, binary
    }

    /// <summary>Builds a server response (a stream of TDS tokens) in memory.</summary>
    class TdsWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS, code page 1252
        public readonly MemoryStream Ms = new MemoryStream();

        public void B(int v) => Ms.WriteByte((byte)v);
        public void U16(int v) { B(v); B(v >> 8); }
        public void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)((v >> 16) & 0xFFFF)); }
        public void U64(long v) { U32(v & 0xFFFFFFFFL); U32((v >> 32) & 0xFFFFFFFFL); }
        public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string newV, string oldV)
        {
            var body = new TdsWriter();
            body.B(type); body.BVarChar(newV); body.BVarChar(oldV);
            B(0xE3); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
        }

        public void EnvCollation()
        {
            B(0xE3); U16(1 + 1 + 5 + 1); B(7); B(5); Bytes(Collation); B(0);
        }

        public void LoginAck(uint tdsVersion)
        {
            var body = new TdsWriter();
            body.B(1);
            body.B((int)(tdsVersion >> 24)); body.B((int)(tdsVersion >> 16)); body.B((int)(tdsVersion >> 8)); body.B((int)tdsVersion);
            body.BVarChar("CMS SQL stand-in");
            // The program name and version bytes are fixed, whatever TDS version the client asked
            // for; SQL Server reports its own build here.
            body.B(15); body.B(0); body.B(0x07); body.B(0xD0);
            B(0xAD); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
        }

        public void Message(bool error, int number, string msg, int cls)
        {
            var body = new TdsWriter();
            body.U32(number); body.B(1); body.B(cls);
            // Every message carries state 1, server name "CMS", an empty procedure name and line
            // number 1, whatever the error; SQL Server fills these in from the statement that
            // raised it.
            body.UsVarChar(msg); body.BVarChar("CMS"); body.BVarChar(""); body.U32(1);
            B(error ? 0xAA : 0xAB); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
        }

        public const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        public void Done(int token, int status, int curCmd, long count)
        {
            B(token); U16(status); U16(curCmd); U64(count);
        }

        public void ReturnStatus(int v) { B(0x79); U32(v); }

        public void ColMetadata(List<Col> cols)
        {
            B(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                // Every column is sent with user type 0 and the nullable flag set, whatever the
                // data holds; SQL Server reports each column's real nullability.
                U32(0); U16(0x0001 | 0x0008); // user type; flags: nullable, updatable unknown
                switch (c.Kind)
                {
                    case Kind.Null: case Kind.Int4: B(0x26); B(4); break;
                    case Kind.Int1: B(0x26); B(1); break;
                    case Kind.Int2: B(0x26); B(2); break;
                    case Kind.Int8: B(0x26); B(8); break;
                    case Kind.Bit: B(0x68); B(1); break;
                    case Kind.Dec: B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
                    case Kind.Float: B(0x6D); B(8); break;
                    case Kind.Date: B(0x28); break;
                    case Kind.DateTime: B(0x6F); B(8); break;
                    case Kind.Time: B(0x29); B(7); break;
                    case Kind.NVarChar: B(0xE7); U16(c.Size < 0 ? 0xFFFF : c.Size * 2); Bytes(Collation); break;
                    case Kind.VarBinary: B(0xA5); U16(c.Size < 0 ? 0xFFFF : c.Size); break;
                }
                BVarChar(c.Name ?? "");
            }
        }

        public void Row(List<Col> cols, object[] row)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]);
        }

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1), Epoch1 = new DateTime(1, 1, 1);

        /// <summary>Writes one value already converted to the column's .NET type (or DBNull).</summary>
        void Value(Col c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Kind)
            {
                case Kind.Null: B(0); break;
                case Kind.Int1: if (isNull) B(0); else { B(1); B((int)(long)v); } break;
                case Kind.Int2: if (isNull) B(0); else { B(2); U16((int)(long)v); } break;
                case Kind.Int4: if (isNull) B(0); else { B(4); U32((long)v); } break;
                case Kind.Int8: if (isNull) B(0); else { B(8); U64((long)v); } break;
                case Kind.Bit: if (isNull) B(0); else { B(1); B((bool)v ? 1 : 0); } break;
                case Kind.Float: if (isNull) B(0); else { B(8); U64(BitConverter.DoubleToInt64Bits((double)v)); } break;
                case Kind.Dec:
                    if (isNull) { B(0); break; }
                    {
                        var d = (decimal)v;
                        var mag = BigInteger.Abs(new BigInteger(Math.Round(d, c.Scale, MidpointRounding.AwayFromZero) * Pow10(c.Scale)));
                        var bytes = mag.ToByteArray();
                        B(17); B(d < 0 ? 0 : 1);
                        for (int i = 0; i < 16; i++) B(i < bytes.Length ? bytes[i] : 0);
                    }
                    break;
                case Kind.Date:
                    if (isNull) B(0); else { int days = (int)(((DateTime)v).Date - Epoch1).TotalDays; B(3); B(days); B(days >> 8); B(days >> 16); }
                    break;
                case Kind.DateTime:
                    if (isNull) { B(0); break; }
                    {
                        var dt = (DateTime)v;
                        int days = (int)Math.Floor((dt.Date - Epoch1900).TotalDays);
                        long ticks = (long)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
                        B(8); U32(days); U32(ticks);
                    }
                    break;
                case Kind.Time:
                    if (isNull) B(0); else { long t = ((TimeSpan)v).Ticks; B(5); for (int i = 0; i < 5; i++) B((int)(t >> (8 * i))); }
                    break;
                case Kind.NVarChar:
                    {
                        var b = isNull ? null : Encoding.Unicode.GetBytes((string)v);
                        if (c.Size < 0) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    }
                    break;
                case Kind.VarBinary:
                    {
                        var b = isNull ? null : (byte[])v;
                        if (c.Size < 0) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); }
                    }
                    break;
            }
        }

        void Plp(byte[] b)
        {
            if (b == null) { U64(-1); return; }
            U64(b.Length);
            if (b.Length > 0) { U32(b.Length); Bytes(b); }
            U32(0);
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    }

    /// <summary>Reads a client request (LOGIN7, SQL batch, RPC) from its bytes.</summary>
    class TdsReader
    {
        readonly byte[] d;
        public int Pos;
        public TdsReader(byte[] data) { d = data; }
        public bool More => Pos < d.Length;
        public int B() => d[Pos++];
        public int U16() { int v = d[Pos] | (d[Pos + 1] << 8); Pos += 2; return v; }
        public uint U32() { uint v = (uint)(d[Pos] | (d[Pos + 1] << 8) | (d[Pos + 2] << 16) | (d[Pos + 3] << 24)); Pos += 4; return v; }
        public ulong U64() { ulong lo = U32(); ulong hi = U32(); return lo | (hi << 32); }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(d, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
        public string UnicodeAt(int offset, int chars) => Encoding.Unicode.GetString(d, offset, chars * 2);

        /// <summary>Skips the ALL_HEADERS block that TDS 7.2+ puts before batches and RPCs.</summary>
        public void SkipAllHeaders()
        {
            if (d.Length < 4) return;
            uint total = BitConverter.ToUInt32(d, Pos);
            // The headers are skipped, not read, so a transaction descriptor the client sends has
            // no effect here, unlike in SQL Server.
            if (total >= 4 && total <= d.Length - Pos) Pos += (int)total;
        }

        public string Rest() => Encoding.Unicode.GetString(d, Pos, d.Length - Pos);

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1), Epoch1 = new DateTime(1, 1, 1);

        byte[] ReadPlp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = (int)U32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
            return ms.ToArray();
        }

        static Encoding Ansi => Encoding.GetEncoding(1252);

        /// <summary>Reads one RPC parameter: name, status, TYPE_INFO and value.</summary>
        public Param ReadParam()
        {
            var p = new Param { Name = Unicode(B()) };
            // The status byte is read but never used, so output parameters are treated like input
            // ones and no values are sent back for them, unlike in SQL Server.
            int status = B();
            int type = B();
            object v = null;
            string t = "string";
            switch (type)
            {
                case 0x30: t = "int"; v = (long)B(); break;                       // tinyint
                case 0x34: t = "int"; v = (long)(short)U16(); break;              // smallint
                case 0x38: t = "int"; v = (long)(int)U32(); break;                // int
                case 0x7F: t = "int"; v = (long)U64(); break;                     // bigint
                case 0x32: t = "bit"; v = (long)(B() != 0 ? 1 : 0); break;        // bit
                case 0x3E: t = "float"; v = BitConverter.Int64BitsToDouble((long)U64()); break;
                case 0x3B: t = "float"; v = (double)BitConverter.Int32BitsToSingle((int)U32()); break;
                case 0x3D: t = "datetime"; v = DateTime8(); break;
                case 0x3A: t = "datetime"; v = SmallDateTime(); break;
                case 0x3C: t = "decimal"; v = Money8(); break;
                case 0x7A: t = "decimal"; v = (decimal)(int)U32() / 10000m; break;
                case 0x26: // INTN
                    { t = "int"; B(); int len = B(); v = len == 0 ? null : len == 1 ? (long)B() : len == 2 ? (long)(short)U16() : len == 4 ? (long)(int)U32() : (object)(long)U64(); }
                    break;
                case 0x68: { t = "bit"; B(); int len = B(); v = len == 0 ? null : (object)(long)(B() != 0 ? 1 : 0); } break;
                case 0x6D: { t = "float"; B(); int len = B(); v = len == 0 ? null : len == 4 ? (double)BitConverter.Int32BitsToSingle((int)U32()) : (object)BitConverter.Int64BitsToDouble((long)U64()); } break;
                case 0x6E: { t = "decimal"; B(); int len = B(); v = len == 0 ? null : len == 4 ? (decimal)(int)U32() / 10000m : (object)Money8(); } break;
                case 0x6F: { t = "datetime"; B(); int len = B(); v = len == 0 ? null : len == 4 ? SmallDateTime() : (object)DateTime8(); } break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F: // DECIMALN / NUMERICN
                    {
                        t = "decimal"; B(); B(); int scale = B(); int len = B();
                        if (len > 0)
                        {
                            int sign = B();
                            var mag = new BigInteger(Bytes(len - 1), isUnsigned: true);
                            if (sign == 0) mag = -mag;
                            v = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                        }
                    }
                    break;
                case 0x28: { t = "date"; int len = B(); if (len > 0) v = Epoch1.AddDays(B() | (B() << 8) | (B() << 16)); } break;
                case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                    {
                        int scale = B(); int len = B();
                        t = type == 0x29 ? "time" : "datetime";
                        if (len > 0)
                        {
                            int tlen = type == 0x29 ? len : type == 0x2A ? len - 3 : len - 5;
                            ulong units = 0;
                            for (int i = 0; i < tlen; i++) units |= (ulong)B() << (8 * i);
                            long ticks = (long)units; for (int i = scale; i < 7; i++) ticks *= 10;
                            if (type == 0x29) v = new TimeSpan(ticks);
                            else
                            {
                                var dt = Epoch1.AddDays(B() | (B() << 8) | (B() << 16)).AddTicks(ticks);
                                // The offset is added to the time and then dropped, so a
                                // datetimeoffset comes back as a plain DateTime; SQL Server keeps
                                // the offset with the value.
                                if (type == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                                v = dt;
                            }
                        }
                    }
                    break;
                // A uniqueidentifier becomes its string form, tagged as "string", where SQL Server
                // keeps it as a GUID type.
                case 0x24: { t = "string"; B(); int len = B(); if (len > 0) v = new Guid(Bytes(len)).ToString(); } break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: // varchar, char, nvarchar, nchar
                    {
                        // The five collation bytes are skipped, and varchar text is always decoded
                        // as code page 1252; SQL Server decodes it with the code page of the sent
                        // collation.
                        int max = U16(); Bytes(5);
                        bool unicode = type == 0xE7 || type == 0xEF;
                        byte[] b;
                        if (max == 0xFFFF) b = ReadPlp();
                        else { int len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                        if (b != null) v = unicode ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                    }
                    break;
                case 0xA5: case 0xAD: // varbinary, binary
                    {
                        t = "binary"; int max = U16();
                        if (max == 0xFFFF) v = ReadPlp();
                        else { int len = U16(); if (len != 0xFFFF) v = Bytes(len); }
                    }
                    break;
                case 0x22: case 0x23: case 0x63: // image, text, ntext
                    {
                        U32(); if (type != 0x22) Bytes(5);
                        int len = (int)U32();
                        if (len >= 0 && len != -1)
                        {
                            var b = Bytes(len);
                            if (type == 0x22) { t = "binary"; v = b; } else v = type == 0x63 ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                        }
                        else if (type == 0x22) t = "binary";
                    }
                    break;
                default:
                    // Types such as xml, sql_variant, user-defined types and table-valued
                    // parameters fall here and throw, while SQL Server accepts them as RPC
                    // parameters.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
            }
            p.SqlType = t;
            p.Value = v ?? DBNull.Value;
            return p;
        }

        DateTime DateTime8()
        {
            int days = (int)U32(); uint ticks = U32();
            return Epoch1900.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
        }
        DateTime SmallDateTime() { int days = U16(); int mins = U16(); return Epoch1900.AddDays(days).AddMinutes(mins); }
        decimal Money8() { long hi = (int)U32(); long lo = U32(); return (decimal)((hi << 32) | lo) / 10000m; }
    }
}
