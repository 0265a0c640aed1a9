// Stand-in for Microsoft SQL Server (a TDS server that hands statements to PostgreSQL), written for this project.
// TDS encoding: the token writer (answers) and the reader of RPC parameters (requests).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>Builds a TDS token stream in memory.</summary>
    public sealed class Escritor
    {
        public static readonly byte[] Intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CP1252 CI_AS
        public const ushort DoneMas = 0x01, DoneError = 0x02, DoneCuenta = 0x10, DoneAtencion = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        readonly MemoryStream m = new MemoryStream();
        public byte[] Bytes() { return m.ToArray(); }
        public long Largo { get { return m.Length; } }

        public void U8(int v) { m.WriteByte((byte)v); }
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
        public void U64(long v) { U32(v); U32(v >> 32); }
        public void Datos(byte[] b) { m.Write(b, 0, b.Length); }
        public void BVarchar(string s) { s = s ?? ""; U8(s.Length); Datos(Encoding.Unicode.GetBytes(s)); }
        public void UsVarchar(string s) { s = s ?? ""; U16(s.Length); Datos(Encoding.Unicode.GetBytes(s)); }

        public void Hecho(byte token, ushort estado, ushort cmd, long filas) { U8(token); U16(estado); U16(cmd); U64(filas); }
        public void Done(ushort estado, ushort cmd = 0, long filas = 0) { Hecho(0xFD, estado, cmd, filas); }
        public void DoneProc(ushort estado, ushort cmd = 0, long filas = 0) { Hecho(0xFE, estado, cmd, filas); }
        public void DoneInProc(ushort estado, ushort cmd = 0, long filas = 0) { Hecho(0xFF, estado, cmd, filas); }
        public void EstadoRetorno(int valor) { U8(0x79); U32(valor); }

        /// <summary>ENVCHANGE with B_VARCHAR values (database, language, packet size).</summary>
        public void CambioTexto(int tipo, string nuevo, string viejo)
        {
            var e = new Escritor(); e.U8(tipo); e.BVarchar(nuevo); e.BVarchar(viejo);
            Envoltura(0xE3, e);
        }

        /// <summary>ENVCHANGE with B_VARBYTE values (collation, transactions).</summary>
        public void CambioBytes(int tipo, byte[] nuevo, byte[] viejo)
        {
            var e = new Escritor(); e.U8(tipo);
            e.U8(nuevo.Length); e.Datos(nuevo); e.U8(viejo.Length); e.Datos(viejo);
            Envoltura(0xE3, e);
        }

        public void AckLogin()
        {
            var e = new Escritor(); e.U8(1); e.Datos(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            // The TDS version and the server version are fixed bytes, whatever the client sends.
            // SQL Server reports its own versions.
            e.BVarchar("Microsoft SQL Server"); e.Datos(new byte[] { 15, 0, 0x07, 0xD0 });
            Envoltura(0xAD, e);
        }

        public void Error(int numero, byte clase, string mensaje)
        {
            var e = new Escritor(); e.U32(numero); e.U8(1); e.U8(clase);
            e.UsVarchar(mensaje.Length > 4000 ? mensaje.Substring(0, 4000) : mensaje);
            // The server name, procedure name and line number are always localhost, empty and 1,
            // and the state byte is always 1. The message is also cut to 4000 characters. SQL
            // Server reports the real values.
            e.BVarchar("localhost"); e.BVarchar(""); e.U32(1);
            Envoltura(0xAA, e);
        }

        /// <summary>RETURNVALUE of an int output parameter (the handle of sp_prepexec / sp_prepare).</summary>
        public void ValorRetorno(string nombre, int valor)
        {
            U8(0xAC); U16(0); BVarchar(nombre); U8(1); U32(0); U16(0);
            U8(0x26); U8(4); U8(4); U32(valor);
        }

        void Envoltura(byte token, Escritor e) { U8(token); U16((int)e.Largo); Datos(e.Bytes()); }

        // ---- result sets ----

        /// <summary>COLMETADATA + ROWs of one buffered result set.</summary>
        public void Resultado(Resultado r)
        {
            U8(0x81); U16(r.Columnas.Count);
            foreach (var c in r.Columnas)
            {
                // Every column is sent with user type 0 and only the nullable flag, whatever the
                // PostgreSQL column allows. SQL Server reports each column's real nullability and
                // other flags.
                U32(0); U16(0x0001);
                switch (c.Tipo)
                {
                    case TipoCol.Entero: U8(0x26); U8(c.Largo); break;
                    // Decimals are always declared with precision 38 in 17 bytes. SQL Server sends
                    // the column's declared precision instead.
                    case TipoCol.Decimal: U8(0x6A); U8(17); U8(38); U8(c.Escala); break;
                    case TipoCol.Flotante: U8(0x6D); U8(c.Largo); break;
                    case TipoCol.Bit: U8(0x68); U8(1); break;
                    // Every Fecha column goes out as an 8-byte datetime with 1/300-second steps.
                    // Date and datetime2 columns therefore lose their own types, which SQL Server
                    // would keep.
                    case TipoCol.Fecha: U8(0x6F); U8(8); break;
                    case TipoCol.Binario: U8(0xA5); U16(0xFFFF); break;
                    // Every text column carries the same fixed collation, whatever the database
                    // uses.
                    default: U8(0xE7); U16(c.Largo); Datos(Intercalacion); break;
                }
                BVarchar(c.Nombre);
            }
            foreach (var fila in r.Filas)
            {
                U8(0xD1);
                for (int i = 0; i < fila.Length; i++) Valor(r.Columnas[i], fila[i]);
            }
        }

        void Valor(Columna c, object v)
        {
            bool nulo = v == null || v is DBNull;
            switch (c.Tipo)
            {
                case TipoCol.Entero:
                    if (nulo) { U8(0); return; }
                    U8(c.Largo); long n = Convert.ToInt64(v);
                    for (int i = 0; i < c.Largo; i++) U8((int)(n >> (8 * i)));
                    return;
                case TipoCol.Decimal:
                    if (nulo) { U8(0); return; }
                    U8(17); Decimal((decimal)v, c.Escala); return;
                case TipoCol.Flotante:
                    if (nulo) { U8(0); return; }
                    U8(c.Largo);
                    Datos(c.Largo == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case TipoCol.Bit:
                    if (nulo) { U8(0); return; }
                    U8(1); U8((bool)v ? 1 : 0); return;
                case TipoCol.Fecha:
                    if (nulo) { U8(0); return; }
                    U8(8); FechaHora((DateTime)v); return;
                case TipoCol.Binario:
                    Plp(nulo ? null : (byte[])v); return;
                default:
                    if (nulo) { if (c.Largo == 0xFFFF) Plp(null); else U16(0xFFFF); return; }
                    var b = Encoding.Unicode.GetBytes(Texto(v));
                    if (c.Largo == 0xFFFF) Plp(b); else { U16(b.Length); Datos(b); }
                    return;
            }
        }

        void Plp(byte[] b)
        {
            if (b == null) { U64(-1); return; }
            U64(b.Length);
            for (int i = 0; i < b.Length; i += 8000)
            {
                int n = Math.Min(8000, b.Length - i);
                U32(n); m.Write(b, i, n);
            }
            U32(0);
        }

        void Decimal(decimal d, int escala)
        {
            int[] bits = decimal.GetBits(d);
            int esc = (bits[3] >> 16) & 0xFF;
            var n = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]);
            if (esc < escala) n *= BigInteger.Pow(10, escala - esc);
            else if (esc > escala) n /= BigInteger.Pow(10, esc - escala);
            U8(bits[3] < 0 ? 0 : 1);
            var mag = n.ToByteArray(true, false);
            for (int i = 0; i < 16; i++) U8(i < mag.Length ? mag[i] : 0);
        }

        void FechaHora(DateTime f)
        {
            var baseF = new DateTime(1900, 1, 1);
            int dias = (int)Math.Floor((f.Date - baseF).TotalDays);
            long tics = (long)Math.Round(f.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            if (tics >= 300L * 86400) { dias++; tics = 0; }
            U32(dias); U32(tics);
        }

        public static string Texto(object v)
        {
            if (v is string s) return s;
            if (v is DateTime f) return f.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (v is IFormattable fo) return fo.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            if (v is Array a)
            {
                var l = new List<string>(); foreach (var x in a) l.Add(x == null ? "NULL" : Texto(x));
                return "{" + string.Join(",", l) + "}";
            }
            return v.ToString();
        }
    }

    public enum TipoCol { Entero, Decimal, Flotante, Bit, Fecha, Binario, Texto }

    public sealed class Columna { public string Nombre; public TipoCol Tipo; public int Largo; public int Escala; }

    public sealed class Resultado { public List<Columna> Columnas = new List<Columna>(); public List<object[]> Filas = new List<object[]>(); }

    /// <summary>One RPC parameter as read from the request.</summary>
    public sealed class Parametro { public string Nombre; public object Valor; public byte TipoTds; public bool Salida; }

    /// <summary>Reads the parts of a TDS request.</summary>
    public sealed class Lector
    {
        readonly byte[] d; public int Pos;
        public Lector(byte[] datos, int pos = 0) { d = datos; Pos = pos; }
        public bool Fin { get { return Pos >= d.Length; } }
        public int Mirar() { return d[Pos]; }
        public int U8() { return d[Pos++]; }
        public int U16() { int v = d[Pos] | d[Pos + 1] << 8; Pos += 2; return v; }
        public uint U32() { uint v = BitConverter.ToUInt32(d, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(d, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int caracteres) { var s = Encoding.Unicode.GetString(d, Pos, caracteres * 2); Pos += caracteres * 2; return s; }
        public void SaltarCabeceras() { Pos += (int)BitConverter.ToUInt32(d, Pos); } // ALL_HEADERS

        /// <summary>ParamMetaData + value: B_VARCHAR name, status, TYPE_INFO, TYPE_VARBYTE.</summary>
        public Parametro Parametro()
        {
            var p = new Parametro { Nombre = Unicode(U8()) };
            p.Salida = (U8() & 1) != 0;
            byte t = (byte)U8(); p.TipoTds = t;
            p.Valor = Valor(t);
            if (p.Valor == null) p.Valor = DBNull.Value;
            return p;
        }

        object Valor(byte t)
        {
            switch (t)
            {
                // fixed-length types
                case 0x30: return (short)U8();
                case 0x32: return U8() != 0;
                case 0x34: return (short)U16();
                case 0x38: return (int)U32();
                case 0x7F: return I64();
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3C: return Dinero(8);
                case 0x7A: return Dinero(4);
                case 0x3D: return FechaHora(8);
                case 0x3A: return FechaHora(4);
                // BYTELEN types
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        U8(); int n = U8();
                        if (n == 0) return null;
                        switch (t)
                        {
                            case 0x26: return n == 1 ? (short)U8() : n == 2 ? (short)U16() : n == 4 ? (int)U32() : (object)I64();
                            case 0x68: return U8() != 0;
                            case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                            case 0x6E: return Dinero(n);
                            case 0x6F: return FechaHora(n);
                            default: return new Guid(Bytes(16)).ToString();
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        U8(); U8(); int escala = U8(); int n = U8();
                        if (n == 0) return null;
                        bool positivo = U8() == 1;
                        var mag = new BigInteger(Bytes(n - 1), true, false);
                        var v = (decimal)mag / (decimal)BigInteger.Pow(10, escala);
                        return positivo ? v : -v;
                    }
                case 0x28: { int n = U8(); return n == 0 ? null : (object)Dia(); }
                case 0x2A:
                    {
                        int escala = U8(); int n = U8();
                        if (n == 0) return null;
                        var b = Bytes(n - 3); long t100 = 0;
                        for (int i = b.Length - 1; i >= 0; i--) t100 = t100 << 8 | b[i];
                        for (int i = escala; i < 7; i++) t100 *= 10;
                        return Dia().AddTicks(t100);
                    }
                // USHORTLEN strings and binaries, possibly PLP (max)
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = U16();
                        bool texto = t != 0xA5 && t != 0xAD;
                        if (texto) Pos += 5;
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                        return b == null ? null : texto ? Cadena(t, b) : (object)b;
                    }
                // LONGLEN: TEXT, NTEXT, IMAGE
                case 0x23: case 0x63: case 0x22:
                    {
                        U32();
                        if (t != 0x22) Pos += 5;
                        uint n = U32();
                        if (n == 0xFFFFFFFF) return null;
                        var b = Bytes((int)n);
                        return t == 0x22 ? (object)b : Cadena(t, b);
                    }
            }
            // Types not handled above end the request with this exception, among them time (0x29)
            // and datetimeoffset (0x2B). SQL Server accepts both as RPC parameters.
            throw new NotSupportedException("Tipo de parámetro TDS no soportado: 0x" + t.ToString("X2"));
        }

        static string Cadena(byte t, byte[] b)
        {
            return t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
        }

        byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (uint n = U32(); n != 0; n = U32()) { ms.Write(d, Pos, (int)n); Pos += (int)n; }
            return ms.ToArray();
        }

        decimal Dinero(int n)
        {
            long v = n == 4 ? (int)U32() : ((long)(int)U32() << 32) | U32();
            return v / 10000m;
        }

        DateTime FechaHora(int n)
        {
            if (n == 4) { int dias4 = U16(); int min = U16(); return new DateTime(1900, 1, 1).AddDays(dias4).AddMinutes(min); }
            int dias = (int)U32(); uint tics = U32();
            return new DateTime(1900, 1, 1).AddDays(dias).AddTicks((long)Math.Round(tics * (double)TimeSpan.TicksPerSecond / 300.0));
        }

        DateTime Dia() { int v = U8() | U8() << 8 | U8() << 16; return new DateTime(1, 1, 1).AddDays(v); }
    }
}
