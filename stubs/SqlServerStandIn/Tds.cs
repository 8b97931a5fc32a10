// Stands in for SQL Server: the TDS wire format (reading request values, writing tokens) of the
// stand-in server. Only the types that System.Data.SqlClient sends or that the stand-in answers with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The column types the stand-in answers with.</summary>
    enum ColKind { Int, BigInt, SmallInt, TinyInt, Bit, Float, DateTime, NVarChar, VarBinary }

    sealed class Col
    {
        public string Name = "";
        public ColKind Kind;
        public int Size = -1;          // NVarChar: characters (1..4000), -1 = MAX; VarBinary: always MAX
        public bool Nullable = true;
    }

    /// <summary>Type of a value the client sends (RPC parameter, bulk-load column).</summary>
    sealed class TypeInfo
    {
        public byte Type;
        public int Len;
        public byte Prec, Scale;
        public bool Plp;
        public Encoding Enc;  // char types
    }

    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos) { b = data; Pos = pos; }
        public int Left { get { return b.Length - Pos; } }
        public byte Peek() { return b[Pos]; }
        public byte U8() { return b[Pos++]; }
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public ulong U64() { ulong v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n)
        {
            if (n < 0 || n > Left) throw new InvalidDataException("TDS data ends early");
            var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r;
        }
        public string Chars(int n) { return Encoding.Unicode.GetString(Bytes(n * 2)); }
        public string BVarChar() { return Chars(U8()); }
    }

    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public void B(int v) { ms.WriteByte((byte)v); }
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { Raw(BitConverter.GetBytes(v)); }
        public void I64(long v) { Raw(BitConverter.GetBytes(v)); }
        public void Raw(byte[] v) { ms.Write(v, 0, v.Length); }
        public void BVarChar(string s) { B(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() { return ms.ToArray(); }
    }

    static class Tds
    {
        // Japanese_CI_AS: LCID 0x0411, case/kana/width insensitive, sort id 0 (code page 932 for char data).
        public static readonly byte[] Collation = { 0x11, 0x04, 0xD0, 0x00, 0x00 };

        static readonly Dictionary<byte, int> FixedLen = new Dictionary<byte, int>
        {
            { 0x1F, 0 }, { 0x30, 1 }, { 0x32, 1 }, { 0x34, 2 }, { 0x38, 4 }, { 0x3A, 4 }, { 0x3B, 4 },
            { 0x3C, 8 }, { 0x3D, 8 }, { 0x3E, 8 }, { 0x7A, 4 }, { 0x7F, 8 },
        };

        static bool IsUShortLen(byte t) { return t == 0xA5 || t == 0xA7 || t == 0xAD || t == 0xAF || t == 0xE7 || t == 0xEF; }
        static bool IsLongLen(byte t) { return t == 0x22 || t == 0x23 || t == 0x63; }
        static bool IsUnicode(byte t) { return t == 0xE7 || t == 0xEF || t == 0x63; }
        static bool IsAnsi(byte t) { return t == 0xA7 || t == 0xAF || t == 0x23 || t == 0x27 || t == 0x2F; }

        /// <summary>
        /// Type bytes outside the listed set throw NotSupportedException here, whereas SQL Server
        /// also accepts types such as xml, sql_variant and user-defined types.
        /// </summary>
        public static TypeInfo ReadTypeInfo(TdsReader r)
        {
            var ti = new TypeInfo { Type = r.U8() };
            byte t = ti.Type;
            int len;
            if (FixedLen.TryGetValue(t, out len)) ti.Len = len;
            else if (t == 0x6A || t == 0x6C || t == 0x37 || t == 0x3F) { ti.Len = r.U8(); ti.Prec = r.U8(); ti.Scale = r.U8(); }
            else if (t == 0x29 || t == 0x2A || t == 0x2B) ti.Scale = r.U8();          // time, datetime2, datetimeoffset
            else if (t == 0x28) { }                                                  // date
            else if (IsUShortLen(t)) { ti.Len = r.U16(); ti.Plp = ti.Len == 0xFFFF; }
            else if (IsLongLen(t)) ti.Len = r.I32();
            else if (t == 0x26 || t == 0x68 || t == 0x6D || t == 0x6E || t == 0x6F || t == 0x24
                  || t == 0x25 || t == 0x27 || t == 0x2D || t == 0x2F) ti.Len = r.U8();
            else throw new NotSupportedException("TDS type 0x" + t.ToString("X2") + " is not supported by the stand-in");
            if ((IsUShortLen(t) || IsLongLen(t)) && (IsUnicode(t) || IsAnsi(t)))
            {
                int info = r.I32();
                byte sortId = r.U8();
                ti.Enc = EncodingOf(info, sortId);
            }
            return ti;
        }

        static Encoding EncodingOf(int info, byte sortId)
        {
            // A nonzero sort id always gives code page 1252 in this stub, whereas SQL Server takes
            // the code page from the SQL collation that the sort id names.
            int codePage = 1252;
            if (sortId == 0)
            {
                try { codePage = CultureInfo.GetCultureInfo(info & 0xFFFF).TextInfo.ANSICodePage; }
                catch (ArgumentException) { }
                if (codePage == 0) codePage = 65001;
            }
            return Encoding.GetEncoding(codePage);
        }

        /// <summary>Reads one value: null, long, bool, double, decimal, DateTime, TimeSpan, Guid, string or byte[].</summary>
        public static object ReadValue(TdsReader r, TypeInfo ti, bool bulkRow)
        {
            byte t = ti.Type;
            byte[] d;
            if (ti.Plp)
            {
                ulong total = r.U64();
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (int n = r.I32(); n != 0; n = r.I32()) { var chunk = r.Bytes(n); ms.Write(chunk, 0, n); }
                d = ms.ToArray();
            }
            else if (FixedLen.ContainsKey(t)) { if (t == 0x1F) return null; d = r.Bytes(ti.Len); }
            else if (IsUShortLen(t)) { int n = r.U16(); if (n == 0xFFFF) return null; d = r.Bytes(n); }
            else if (IsLongLen(t))
            {
                if (bulkRow) { int ptr = r.U8(); if (ptr == 0) return null; r.Bytes(ptr + 8); }  // text pointer + timestamp
                int n = r.I32(); if (n == -1) return null; d = r.Bytes(n);
            }
            else { int n = r.U8(); if (n == 0) return null; d = r.Bytes(n); }
            return Decode(ti, d);
        }

        static object Decode(TypeInfo ti, byte[] d)
        {
            switch (ti.Type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    switch (d.Length)
                    {
                        case 1: return (long)d[0];
                        case 2: return (long)BitConverter.ToInt16(d, 0);
                        case 4: return (long)BitConverter.ToInt32(d, 0);
                        default: return BitConverter.ToInt64(d, 0);
                    }
                case 0x32: case 0x68: return d[0] != 0;
                case 0x3B: case 0x3E: case 0x6D:
                    return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return d.Length == 4 ? BitConverter.ToInt32(d, 0) / 10000m
                        : (((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    if (d.Length == 4)
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0))
                        .AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    return ReadDecimal(d, ti.Scale);
                case 0x24: return new Guid(d);
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    return ReadDateTime2(ti, d);
            }
            if (IsUnicode(ti.Type)) return Encoding.Unicode.GetString(d);
            if (IsAnsi(ti.Type)) return (ti.Enc ?? Encoding.UTF8).GetString(d);
            return d;  // binary, varbinary, image
        }

        /// <summary>
        /// Magnitudes above 96 bits come back as a double and lose digits here, whereas SQL Server
        /// keeps decimal values of up to 38 digits exact.
        /// </summary>
        static object ReadDecimal(byte[] d, int scale)
        {
            bool negative = d[0] == 0;
            var mag = new byte[16];
            Buffer.BlockCopy(d, 1, mag, 0, Math.Min(16, d.Length - 1));
            if (BitConverter.ToInt32(mag, 12) == 0)
                return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), negative, (byte)scale);
            double v = 0;
            for (int i = 15; i >= 0; i--) v = v * 256 + mag[i];
            return (negative ? -v : v) / Math.Pow(10, scale);
        }

        static object ReadDateTime2(TypeInfo ti, byte[] d)
        {
            int timeLen = ti.Type == 0x28 ? 0 : d.Length - (ti.Type == 0x29 ? 0 : 3) - (ti.Type == 0x2B ? 2 : 0);
            long units = 0;
            for (int i = timeLen - 1; i >= 0; i--) units = units * 256 + d[i];
            long ticks = units * (long)Math.Pow(10, 7 - ti.Scale);
            if (ti.Type == 0x29) return TimeSpan.FromTicks(ticks);
            int days = d[timeLen] | (d[timeLen + 1] << 8) | (d[timeLen + 2] << 16);
            return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
        }

        // ---- writing ----

        public static void ColMetadata(TdsWriter w, List<Col> cols)
        {
            w.B(0x81);
            w.U16(cols.Count);
            foreach (var c in cols)
            {
                w.I32(0);                                   // user type
                w.U16((c.Nullable ? 0x01 : 0) | 0x08);       // nullable, updatability unknown
                switch (c.Kind)
                {
                    case ColKind.Int: w.B(0x26); w.B(4); break;
                    case ColKind.BigInt: w.B(0x26); w.B(8); break;
                    case ColKind.SmallInt: w.B(0x26); w.B(2); break;
                    case ColKind.TinyInt: w.B(0x26); w.B(1); break;
                    case ColKind.Bit: w.B(0x68); w.B(1); break;
                    case ColKind.Float: w.B(0x6D); w.B(8); break;
                    case ColKind.DateTime: w.B(0x6F); w.B(8); break;
                    case ColKind.NVarChar: w.B(0xE7); w.U16(c.Size < 0 ? 0xFFFF : c.Size * 2); w.Raw(Collation); break;
                    case ColKind.VarBinary: w.B(0xA5); w.U16(0xFFFF); break;
                }
                w.BVarChar(c.Name);
            }
        }

        /// <summary>One ROW token; the values are long, double, string or byte[] (or null) as the kinds need.</summary>
        public static void Row(TdsWriter w, List<Col> cols, object[] values)
        {
            w.B(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                object v = values[i];
                var c = cols[i];
                switch (c.Kind)
                {
                    case ColKind.Int: case ColKind.BigInt: case ColKind.SmallInt: case ColKind.TinyInt: case ColKind.Bit:
                        if (v == null) { w.B(0); break; }
                        long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                        if (c.Kind == ColKind.BigInt) { w.B(8); w.I64(l); }
                        else if (c.Kind == ColKind.Int) { w.B(4); w.I32((int)l); }
                        else if (c.Kind == ColKind.SmallInt) { w.B(2); w.U16((int)l); }
                        else { w.B(1); w.B((int)l); }
                        break;
                    case ColKind.Float:
                        if (v == null) w.B(0);
                        else { w.B(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                        break;
                    case ColKind.NVarChar:
                        byte[] s = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                        if (c.Size < 0) Plp(w, s);
                        else if (s == null) w.U16(0xFFFF);
                        else { w.U16(s.Length); w.Raw(s); }
                        break;
                    case ColKind.VarBinary:
                        Plp(w, (byte[])v);
                        break;
                    // Only the kinds handled above get row values, so a DateTime column throws
                    // here, whereas SQL Server sends datetime values in rows.
                    default:
                        throw new NotSupportedException("no row values of kind " + c.Kind);
                }
            }
        }

        static void Plp(TdsWriter w, byte[] v)
        {
            if (v == null) { w.I64(-1); return; }
            w.I64(v.Length);
            if (v.Length > 0) { w.I32(v.Length); w.Raw(v); }
            w.I32(0);
        }

        public static void Done(TdsWriter w, byte token, int status, int curCmd, long count)
        {
            if (count >= 0) status |= 0x10;  // DONE_COUNT
            w.B(token);
            w.U16(status);
            w.U16(curCmd);
            w.I64(count >= 0 ? count : 0);
        }

        public static void EnvChange(TdsWriter w, int type, string newValue, string oldValue)
        {
            w.B(0xE3);
            w.U16(3 + 2 * (newValue.Length + oldValue.Length));
            w.B(type);
            w.BVarChar(newValue);
            w.BVarChar(oldValue);
        }
    }
}
