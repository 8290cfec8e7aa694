// Stand-in for SQL Server: the TDS 7.4 pieces it needs (MS-TDS): reading the parameters of an RPC
// request and writing the tokens of a response (COLMETADATA, ROW, DONE*, RETURNSTATUS, RETURNVALUE,
// ERROR, ENVCHANGE, LOGINACK), for the column and parameter types the program's procedures use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The few column and parameter types the stand-in speaks.</summary>
    enum Tipo { Int, BigInt, Decimal, Float, Bit, Fecha, Texto }

    /// <summary>One RPC parameter as the client sent it.</summary>
    class Param
    {
        public string Nombre;      // as sent, with the leading @
        public bool Salida;        // fByRefValue: OUTPUT / InputOutput
        public bool PorDefecto;    // fDefaultValue: C# null value, "use the default"
        public Tipo Tipo;
        public object Valor;       // null = NULL
    }

    /// <summary>A column of a result set.</summary>
    class Columna
    {
        public string Nombre;
        public Tipo Tipo;
        public int Escala;         // numeric: scale sent in DECIMALN
        public bool Max;           // text: nvarchar(max) with PLP
    }

    /// <summary>Sequential reader over the bytes of a request.</summary>
    class Lector
    {
        readonly byte[] b;
        public int Pos;
        public Lector(byte[] datos, int pos = 0) { b = datos; Pos = pos; }
        public bool Fin => Pos >= b.Length;
        public byte U8() => b[Pos++];
        public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public uint U32() { var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = new byte[n]; Array.Copy(b, Pos, v, 0, n); Pos += n; return v; }
        public string Ucs2(int caracteres) { var s = Encoding.Unicode.GetString(b, Pos, caracteres * 2); Pos += caracteres * 2; return s; }
        public string BVarchar() => Ucs2(U8());

        /// <summary>Skips ALL_HEADERS (TDS 7.2+), present in SQLBatch and RPC requests.</summary>
        public void SaltarEncabezados() { int total = BitConverter.ToInt32(b, Pos); Pos += total; }

        /// <summary>ParameterData of an RPC: name, status flags, TYPE_INFO and value.</summary>
        public Param LeerParametro()
        {
            var p = new Param { Nombre = BVarchar() };
            byte st = U8();
            p.Salida = (st & 0x01) != 0;
            p.PorDefecto = (st & 0x02) != 0;
            byte t = U8();
            int l;
            switch (t)
            {
                case 0x26: // INTN
                    p.Tipo = U8() == 8 ? Tipo.BigInt : Tipo.Int;
                    l = U8();
                    if (l == 1) p.Valor = (int)U8();
                    else if (l == 2) p.Valor = (int)(short)U16();
                    else if (l == 4) p.Valor = I32();
                    else if (l == 8) p.Valor = I64();
                    break;
                case 0x68: // BITN
                    U8(); p.Tipo = Tipo.Bit;
                    if (U8() != 0) p.Valor = U8() != 0;
                    break;
                case 0x6D: // FLTN
                    U8(); p.Tipo = Tipo.Float; l = U8();
                    if (l == 4) p.Valor = (double)BitConverter.Int32BitsToSingle(I32());
                    else if (l == 8) p.Valor = BitConverter.Int64BitsToDouble(I64());
                    break;
                case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                {
                    U8(); U8(); int escala = U8(); p.Tipo = Tipo.Decimal; l = U8();
                    if (l > 0)
                    {
                        bool positivo = U8() == 1;
                        var mag = new BigInteger(Bytes(l - 1), isUnsigned: true);
                        p.Valor = ADecimal(positivo ? mag : -mag, escala);
                    }
                    break;
                }
                case 0x6F: // DATETIMN
                    U8(); p.Tipo = Tipo.Fecha; l = U8();
                    if (l == 8) { int dias = I32(); uint t300 = U32(); p.Valor = new DateTime(1900, 1, 1).AddDays(dias).AddMilliseconds((int)(t300 * 10.0 / 3 + 0.5)); }
                    else if (l == 4) { int dias = U16(); int min = U16(); p.Valor = new DateTime(1900, 1, 1).AddDays(dias).AddMinutes(min); }
                    break;
                case 0x28: // DATEN
                    p.Tipo = Tipo.Fecha;
                    if (U8() == 3) p.Valor = DateTime.MinValue.AddDays(Dias3());
                    break;
                case 0x2A: // DATETIME2N
                {
                    int escala = U8(); p.Tipo = Tipo.Fecha; l = U8();
                    if (l > 0)
                    {
                        var tb = new byte[8]; Array.Copy(Bytes(l - 3), tb, l - 3);
                        long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - escala);
                        p.Valor = DateTime.MinValue.AddDays(Dias3()).AddTicks(ticks);
                    }
                    break;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                {
                    p.Tipo = Tipo.Texto;
                    int max = U16(); Bytes(5); // collation
                    // VARCHAR and CHAR values are always decoded as Latin-1 and the five collation
                    // bytes just skipped are ignored, whereas SQL Server decodes them with the
                    // code page that the sent collation names.
                    var cod = (t == 0xE7 || t == 0xEF) ? Encoding.Unicode : Encoding.Latin1;
                    if (max == 0xFFFF)
                    {
                        long total = I64();
                        if (total == -1) break;
                        var ms = new MemoryStream();
                        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
                        p.Valor = cod.GetString(ms.ToArray());
                    }
                    else
                    {
                        l = U16();
                        if (l != 0xFFFF) p.Valor = cod.GetString(Bytes(l));
                    }
                    break;
                }
                // Only the type bytes above are read, and any other TDS type makes this stub
                // throw, whereas SQL Server accepts the other TDS data types as well.
                default:
                    throw new NotSupportedException($"Tipo TDS 0x{t:X2} no soportado en el parámetro {p.Nombre}");
            }
            return p;
        }

        int Dias3() { int d = b[Pos] | b[Pos + 1] << 8 | b[Pos + 2] << 16; Pos += 3; return d; }

        static decimal ADecimal(BigInteger sinEscala, int escala)
        {
            var mag = BigInteger.Abs(sinEscala);
            var bytes = new byte[16];
            mag.TryWriteBytes(bytes, out _, isUnsigned: true);
            if (BitConverter.ToInt32(bytes, 12) != 0) throw new OverflowException("Valor decimal fuera de rango");
            return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), sinEscala.Sign < 0, (byte)escala);
        }
    }

    /// <summary>Builds the token stream of one response in memory.</summary>
    class Respuesta
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream m = new MemoryStream();
        public byte[] Bytes() => m.ToArray();

        void U8(int v) => m.WriteByte((byte)v);
        void U16(int v) { U8(v); U8(v >> 8); }
        void I32(int v) => m.Write(BitConverter.GetBytes(v));
        void I64(long v) => m.Write(BitConverter.GetBytes(v));
        void BVarchar(string s) { U8(s.Length); m.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarchar(string s) { U16(s.Length); m.Write(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a USHORT length prefix: writes the body, then patches the length.</summary>
        void ConLargo(byte token, Action cuerpo)
        {
            U8(token); long p = m.Position; U16(0); cuerpo();
            long fin = m.Position; m.Position = p; U16((int)(fin - p - 2)); m.Position = fin;
        }

        public void EnvChange(byte tipo, string nuevo, string viejo) =>
            ConLargo(0xE3, () => { U8(tipo); BVarchar(nuevo); BVarchar(viejo); });

        public void EnvChangeCollation() =>
            ConLargo(0xE3, () => { U8(7); U8(5); m.Write(Collation); U8(0); });

        /// <summary>
        /// This stub always sends the same fixed interface, TDS version, program name and version
        /// bytes, whereas a real server reports its own name and build.
        /// </summary>
        public void LoginAck() => ConLargo(0xAD, () =>
        {
            U8(1);                                   // SQL_TSQL
            m.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            BVarchar("Microsoft SQL Server");
            m.Write(new byte[] { 16, 0, 0x07, 0xD0 });
        });

        public void Done(byte token, int estado, int cmd, long filas)
        {
            U8(token); U16(estado); U16(cmd); I64(filas);
        }

        public void Error(string mensaje, string proc)
        {
            if (mensaje.Length > 4000) mensaje = mensaje.Substring(0, 4000);
            ConLargo(0xAA, () =>
            {
                I32(50000); U8(1); U8(16);
                UsVarchar(mensaje); BVarchar("VELVANOR"); BVarchar(proc ?? ""); I32(1);
            });
        }

        public void ReturnStatus(int valor) { U8(0x79); I32(valor); }

        public void ReturnValue(int ordinal, string nombre, Columna c, object valor)
        {
            U8(0xAC); U16(ordinal); BVarchar(nombre); U8(0x01);
            I32(0); U16(0x0001);
            TypeInfo(c); Valor(c, valor);
        }

        public void ColMetadata(List<Columna> cols)
        {
            U8(0x81); U16(cols.Count);
            // Every column gets user type 0 and only the nullable flag, whereas SQL Server sends
            // each column's own flags, such as identity or not-null.
            foreach (var c in cols) { I32(0); U16(0x0001); TypeInfo(c); BVarchar(c.Nombre.Length > 128 ? c.Nombre.Substring(0, 128) : c.Nombre); }
        }

        public void Fila(List<Columna> cols, object[] valores)
        {
            U8(0xD1);
            for (int i = 0; i < cols.Count; i++) Valor(cols[i], valores[i]);
        }

        void TypeInfo(Columna c)
        {
            switch (c.Tipo)
            {
                case Tipo.Int: U8(0x26); U8(4); break;
                case Tipo.BigInt: U8(0x26); U8(8); break;
                // Decimals always go out with precision 38 and length 17, whatever the column's
                // declared precision, unlike SQL Server, which sends the declared precision.
                case Tipo.Decimal: U8(0x6A); U8(17); U8(38); U8(c.Escala); break;
                case Tipo.Float: U8(0x6D); U8(8); break;
                case Tipo.Bit: U8(0x68); U8(1); break;
                // Every date column and date output is sent as DATETIME, even when the value
                // arrived as DATE or DATETIME2, whereas SQL Server keeps the declared type.
                case Tipo.Fecha: U8(0x6F); U8(8); break;
                // Text always goes as NVARCHAR of 8000 bytes or max with the one fixed collation,
                // whereas SQL Server sends each column's declared type, length and collation.
                default: U8(0xE7); U16(c.Max ? 0xFFFF : 8000); m.Write(Collation); break;
            }
        }

        void Valor(Columna c, object v)
        {
            bool nulo = v == null || v is DBNull;
            switch (c.Tipo)
            {
                case Tipo.Int: if (nulo) U8(0); else { U8(4); I32(Convert.ToInt32(v)); } break;
                case Tipo.BigInt: if (nulo) U8(0); else { U8(8); I64(Convert.ToInt64(v)); } break;
                case Tipo.Float: if (nulo) U8(0); else { U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } break;
                case Tipo.Bit: if (nulo) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); } break;
                case Tipo.Decimal:
                    if (nulo) { U8(0); break; }
                    {
                        decimal d = Convert.ToDecimal(v);
                        if (d.Scale > c.Escala) d = Math.Round(d, c.Escala);
                        var bits = decimal.GetBits(d);
                        int escala = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mag *= BigInteger.Pow(10, c.Escala - escala);
                        var bytes = new byte[16];
                        mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                        U8(17); U8(d < 0 ? 0 : 1); m.Write(bytes);
                    }
                    break;
                case Tipo.Fecha:
                    if (nulo) { U8(0); break; }
                    {
                        var f = (DateTime)v;
                        int dias = (f.Date - new DateTime(1900, 1, 1)).Days;
                        long t300 = (long)Math.Round(f.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (t300 >= 300L * 86400) { dias++; t300 = 0; }
                        U8(8); I32(dias); I32((int)(uint)t300);
                    }
                    break;
                default:
                    var s = nulo ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (!c.Max) { if (s == null) U16(0xFFFF); else { U16(s.Length); m.Write(s); } }
                    else if (s == null) I64(-1);
                    else { I64(s.Length); if (s.Length > 0) { I32(s.Length); m.Write(s); } I32(0); }
                    break;
            }
        }
    }
}
