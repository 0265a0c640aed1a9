// Stand-in for Microsoft SQL Server (a TDS server that hands statements to PostgreSQL), written for this project.
// One client TCP connection: PRELOGIN, LOGIN7, MARS (SMP) sessions, requests, and the one PostgreSQL connection they share.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    public sealed class Conexion
    {
        const int Syn = 0x01, Ack = 0x02, Fin = 0x04, Data = 0x08;
        static int sigSpid = 50;

        sealed class Sesion
        {
            public int Id;
            public uint SeqEnv, VentanaCli, SeqRec;
            public readonly Queue<byte[]> Cola = new Queue<byte[]>();
            public readonly List<byte> Entrada = new List<byte>();
            public MemoryStream Mensaje;
            public byte Tipo, Estado;
        }

        sealed class Preparada { public string Tsql, Sql; public List<string> Nombres; }

        readonly TcpClient cliente;
        readonly NetworkStream red;
        readonly int spid = Interlocked.Increment(ref sigSpid);
        readonly Dictionary<int, Sesion> sesiones = new Dictionary<int, Sesion>();
        readonly Dictionary<int, Preparada> preparadas = new Dictionary<int, Preparada>();
        bool mars;
        int tamPaquete = 4096, sigPreparada = 1;
        byte numPaquete;
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        long idTx;

        public Conexion(TcpClient c) { cliente = c; c.NoDelay = true; red = c.GetStream(); }

        public void Atender()
        {
            try
            {
                var plano = new Sesion { Id = -1 };
                byte[] m = LeerMensajePlano(out byte tipo);
                if (tipo != 0x12) return;
                mars = Prelogin(m);
                m = LeerMensajePlano(out tipo);
                if (tipo != 0x10 || !Login(m)) return;
                while (true)
                {
                    if (!mars) { Recibir(plano, LeerPaquete()); continue; }
                    byte[] h = LeerExacto(16);
                    if (h[0] != 0x53) throw new IOException("Cabecera SMP incorrecta");
                    int flags = h[1], sid = h[2] | h[3] << 8;
                    uint seq = BitConverter.ToUInt32(h, 8), ventana = BitConverter.ToUInt32(h, 12);
                    byte[] datos = LeerExacto((int)BitConverter.ToUInt32(h, 4) - 16);
                    if ((flags & Syn) != 0) { sesiones[sid] = new Sesion { Id = sid, VentanaCli = ventana }; continue; }
                    if (!sesiones.TryGetValue(sid, out Sesion s)) continue;
                    if ((flags & Fin) != 0) { sesiones.Remove(sid); continue; }
                    if (ventana > s.VentanaCli) s.VentanaCli = ventana;
                    if ((flags & Data) != 0)
                    {
                        s.SeqRec = seq;
                        if (!Recibir(s, datos)) Smp(Ack, s, new byte[0]); // widen the client's window
                    }
                    Bombear(s);
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine("[conexión " + spid + "] " + ex); }
            finally
            {
                try { pg?.Dispose(); } catch { }
                cliente.Close();
            }
        }

        // ---- transport ----

        byte[] LeerExacto(int n)
        {
            var b = new byte[n];
            for (int i = 0; i < n;)
            {
                int r = red.Read(b, i, n - i);
                if (r <= 0) throw new EndOfStreamException();
                i += r;
            }
            return b;
        }

        byte[] LeerPaquete()
        {
            byte[] h = LeerExacto(8);
            byte[] p = new byte[h[2] << 8 | h[3]];
            Array.Copy(h, p, 8);
            Array.Copy(LeerExacto(p.Length - 8), 0, p, 8, p.Length - 8);
            return p;
        }

        byte[] LeerMensajePlano(out byte tipo)
        {
            var ms = new MemoryStream(); byte[] p;
            do { p = LeerPaquete(); ms.Write(p, 8, p.Length - 8); } while ((p[1] & 1) == 0);
            tipo = p[0];
            return ms.ToArray();
        }

        /// <summary>Adds bytes of a session's TDS stream; answers every complete message. True if one was complete.</summary>
        bool Recibir(Sesion s, byte[] datos)
        {
            bool completo = false;
            s.Entrada.AddRange(datos);
            while (s.Entrada.Count >= 8)
            {
                int largo = s.Entrada[2] << 8 | s.Entrada[3];
                if (s.Entrada.Count < largo) break;
                byte[] p = s.Entrada.GetRange(0, largo).ToArray();
                s.Entrada.RemoveRange(0, largo);
                if (s.Mensaje == null) { s.Mensaje = new MemoryStream(); s.Tipo = p[0]; s.Estado = p[1]; }
                s.Mensaje.Write(p, 8, largo - 8);
                if ((p[1] & 1) == 0) continue;
                byte[] m = s.Mensaje.ToArray(); s.Mensaje = null; completo = true;
                Enviar(s, Procesar(s.Tipo, (s.Estado & 0x08) != 0, m));
            }
            return completo;
        }

        /// <summary>Cuts a message into TDS packets; without MARS they go out at once, with MARS into the session's queue.</summary>
        void Enviar(Sesion s, byte[] m)
        {
            int max = tamPaquete - 8;
            for (int i = 0; i == 0 || i < m.Length; i += max)
            {
                int n = Math.Min(max, m.Length - i);
                var p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(i + n >= m.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = ++numPaquete;
                Array.Copy(m, i, p, 8, n);
                if (s.Id < 0) red.Write(p, 0, p.Length); else s.Cola.Enqueue(p);
            }
            if (s.Id >= 0) Bombear(s);
        }

        void Bombear(Sesion s)
        {
            while (s.Cola.Count > 0 && s.SeqEnv < s.VentanaCli) { s.SeqEnv++; Smp(Data, s, s.Cola.Dequeue()); }
        }

        void Smp(int flags, Sesion s, byte[] datos)
        {
            var p = new byte[16 + datos.Length];
            p[0] = 0x53; p[1] = (byte)flags; p[2] = (byte)s.Id; p[3] = (byte)(s.Id >> 8);
            BitConverter.GetBytes((uint)p.Length).CopyTo(p, 4);
            BitConverter.GetBytes(s.SeqEnv).CopyTo(p, 8);
            BitConverter.GetBytes(s.SeqRec + 4).CopyTo(p, 12);
            datos.CopyTo(p, 16);
            red.Write(p, 0, p.Length);
        }

        // ---- handshake ----

        bool Prelogin(byte[] m)
        {
            bool marsCliente = false;
            for (int i = 0; i < m.Length && m[i] != 0xFF; i += 5)
                if (m[i] == 0x04 && (m[i + 3] << 8 | m[i + 4]) > 0) marsCliente = m[m[i + 1] << 8 | m[i + 2]] == 1;
            // Every option other than MARS is answered with a fixed value, and the connection
            // never switches to TLS afterwards, while SQL Server negotiates encryption at this
            // step.
            var opciones = new List<(byte, byte[])> {
                (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (0x01, new byte[] { 0x02 }), (0x02, new byte[] { 0 }),
                (0x03, new byte[0]), (0x04, new byte[] { (byte)(marsCliente ? 1 : 0) }) };
            var e = new Escritor(); int off = opciones.Count * 5 + 1;
            foreach (var (t, v) in opciones) { e.U8(t); e.U8(off >> 8); e.U8(off); e.U8(0); e.U8(v.Length); off += v.Length; }
            e.U8(0xFF);
            foreach (var (_, v) in opciones) e.Datos(v);
            Enviar(new Sesion { Id = -1 }, e.Bytes());
            return marsCliente;
        }

        bool Login(byte[] m)
        {
            string Campo(int pos) => Encoding.Unicode.GetString(m, m[pos] | m[pos + 1] << 8, (m[pos + 2] | m[pos + 3] << 8) * 2);
            string usuario = Campo(40), catalogo = Campo(68);
            int ib = m[44] | m[45] << 8, cch = m[46] | m[47] << 8;
            var clave = new byte[cch * 2];
            // The password is unscrambled but never compared with anything: any user and password
            // log in whenever the database can be opened, unlike SQL Server, which authenticates
            // the login.
            for (int i = 0; i < clave.Length; i++) { int b = m[ib + i] ^ 0xA5; clave[i] = (byte)((b >> 4) | (b << 4)); }
            Console.Error.WriteLine("[conexión " + spid + "] login " + usuario + " (clave de " + cch + " caracteres), base " + catalogo + (mars ? ", MARS" : ""));
            int pedido = (int)BitConverter.ToUInt32(m, 8);
            var e = new Escritor();
            try
            {
                string nombre = catalogo == "" ? "postgres" : catalogo.ToLowerInvariant();
                if (nombre != "postgres") BaseDatos.Asegurar(nombre);
                pg = new NpgsqlConnection(BaseDatos.Cadena(nombre));
                pg.Open();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("[conexión " + spid + "] login rechazado: " + ex.Message);
                e.Error(4060, 11, "Cannot open database \"" + catalogo + "\" requested by the login. " + ex.Message);
                e.Done(Escritor.DoneError);
                Enviar(new Sesion { Id = -1 }, e.Bytes());
                return false;
            }
            int tam = pedido < 512 ? 4096 : Math.Min(pedido, 32767);
            e.CambioTexto(1, catalogo == "" ? "master" : catalogo, "master");
            e.CambioTexto(2, "us_english", "");
            e.CambioBytes(7, Escritor.Intercalacion, new byte[0]);
            e.AckLogin();
            e.CambioTexto(4, tam.ToString(), "4096");
            e.Done(0);
            Enviar(new Sesion { Id = -1 }, e.Bytes());
            tamPaquete = tam;
            return true;
        }

        // ---- requests ----

        byte[] Procesar(byte tipo, bool reiniciar, byte[] m)
        {
            var e = new Escritor();
            // A reset-connection request only rolls back an open transaction; prepared handles and
            // other session state stay as they were, whereas SQL Server resets the session.
            if (reiniciar && tx != null) { try { tx.Rollback(); } catch { } tx = null; }
            switch (tipo)
            {
                case 0x01: Lote(e, m); break;
                case 0x03: Rpc(e, m); break;
                case 0x0E: Transaccion(e, m); break;
                // Requests are answered one at a time before the next is read, so an attention
                // message has nothing running to cancel and only gets a DONE with the attention
                // flag.
                case 0x06: e.Done(Escritor.DoneAtencion); break;
                default: e.Error(50000, 16, "Petición TDS no soportada: 0x" + tipo.ToString("X2")); e.Done(Escritor.DoneError); break;
            }
            return e.Bytes();
        }

        void Lote(Escritor e, byte[] m)
        {
            var l = new Lector(m); l.SaltarCabeceras();
            string tsql = l.Unicode((m.Length - l.Pos) / 2);
            try { Ejecutar(e, Traductor.Traducir(tsql), tsql, new List<NpgsqlParameter>(), false); e.Done(0); }
            catch (Exception ex) { Fallo(e, ex, tsql); e.Done(Escritor.DoneError); }
        }

        void Rpc(Escritor e, byte[] m)
        {
            var l = new Lector(m); l.SaltarCabeceras();
            while (!l.Fin)
            {
                int n = l.U16(), id = 0; string nombre = null;
                if (n == 0xFFFF) id = l.U16(); else nombre = l.Unicode(n);
                l.U16();
                var ps = new List<Parametro>();
                try { while (!l.Fin && l.Mirar() != 0xFF) ps.Add(l.Parametro()); }
                catch (Exception ex) { Fallo(e, ex, nombre ?? "sp " + id); e.DoneProc(Escritor.DoneError); return; }
                if (!l.Fin) l.U8(); // batch separator between RPCs
                Llamada(e, id, nombre, ps, l.Fin ? (ushort)0 : Escritor.DoneMas);
            }
        }

        void Llamada(Escritor e, int id, string nombre, List<Parametro> ps, ushort fin)
        {
            int? manejador = null; string texto = nombre;
            try
            {
                if (nombre != null && !nombre.StartsWith("sp_", StringComparison.OrdinalIgnoreCase)) Procedimiento(e, nombre, ps);
                else
                {
                    int sp = id != 0 ? id : Numero(nombre);
                    // Only these five system procedures are handled; any other sp_ name or
                    // procedure id fails with NotSupportedException, reported to the client as
                    // error 50000.
                    switch (sp)
                    {
                        case 10: // sp_executesql: statement, declarations, values
                            texto = (string)ps[0].Valor;
                            Ejecutar(e, Traductor.Traducir(texto), texto, Valores(ps.Skip(2), null), true);
                            break;
                        case 11: case 13: // sp_prepare / sp_prepexec: handle OUT, declarations, statement, [values]
                            texto = (string)ps[2].Valor;
                            var p = new Preparada { Tsql = texto, Sql = Traductor.Traducir(texto), Nombres = Nombres(ps[1].Valor as string) };
                            manejador = sigPreparada++;
                            preparadas[manejador.Value] = p;
                            if (sp == 13) Ejecutar(e, p.Sql, texto, Valores(ps.Skip(3), p.Nombres), true);
                            break;
                        case 12: // sp_execute: handle, values
                            if (!preparadas.TryGetValue(Convert.ToInt32(ps[0].Valor), out Preparada pr))
                                throw new InvalidOperationException("Could not find prepared statement with handle " + ps[0].Valor + ".");
                            texto = pr.Tsql;
                            Ejecutar(e, pr.Sql, texto, Valores(ps.Skip(1), pr.Nombres), true);
                            break;
                        case 15: preparadas.Remove(Convert.ToInt32(ps[0].Valor)); break;
                        default: throw new NotSupportedException("Procedimiento de sistema no soportado: " + (nombre ?? id.ToString()));
                    }
                }
                e.EstadoRetorno(0);
                if (manejador != null) e.ValorRetorno("@handle", manejador.Value);
                e.DoneProc(fin);
            }
            catch (Exception ex)
            {
                Fallo(e, ex, texto);
                if (manejador != null) e.ValorRetorno("@handle", manejador.Value);
                e.DoneProc((ushort)(fin | Escritor.DoneError));
            }
        }

        static int Numero(string sp)
        {
            switch (sp?.ToLowerInvariant())
            {
                case "sp_executesql": return 10;
                case "sp_prepare": return 11;
                case "sp_execute": return 12;
                case "sp_prepexec": return 13;
                case "sp_unprepare": return 15;
                default: return 0;
            }
        }

        static List<string> Nombres(string declaracion)
        {
            return Regex.Matches(declaracion ?? "", @"@([\w@#$]+)").Cast<Match>().Select(x => x.Groups[1].Value).ToList();
        }

        /// <summary>Client values as Npgsql named parameters (names without '@'; positional ones named from the declaration).</summary>
        static List<NpgsqlParameter> Valores(IEnumerable<Parametro> ps, List<string> nombres)
        {
            var r = new List<NpgsqlParameter>(); int i = 0;
            foreach (var p in ps)
            {
                string n = p.Nombre.TrimStart('@');
                if (n == "" && nombres != null && i < nombres.Count) n = nombres[i];
                r.Add(ParametroPg(n, p)); i++;
            }
            return r;
        }

        /// <summary>Strings (and bits, as '1'/'0') go untyped so that PostgreSQL takes the type from the context, as SQL Server converts implicitly.</summary>
        static NpgsqlParameter ParametroPg(string nombre, Parametro p)
        {
            object v = p.Valor;
            NpgsqlDbType t;
            switch (v)
            {
                case string _: t = NpgsqlDbType.Unknown; break;
                case bool b: t = NpgsqlDbType.Unknown; v = b ? "1" : "0"; break;
                case short _: t = NpgsqlDbType.Smallint; break;
                case int _: t = NpgsqlDbType.Integer; break;
                case long _: t = NpgsqlDbType.Bigint; break;
                case double _: t = NpgsqlDbType.Double; break;
                case decimal _: t = NpgsqlDbType.Numeric; break;
                case DateTime _: t = NpgsqlDbType.Timestamp; break;
                case byte[] _: t = NpgsqlDbType.Bytea; break;
                default:
                    switch (p.TipoTds)
                    {
                        case 0x26: t = NpgsqlDbType.Integer; break;
                        case 0x6D: t = NpgsqlDbType.Double; break;
                        case 0x6A: case 0x6C: case 0x6E: t = NpgsqlDbType.Numeric; break;
                        case 0x6F: case 0x28: case 0x2A: t = NpgsqlDbType.Timestamp; break;
                        case 0xA5: case 0xAD: case 0x22: t = NpgsqlDbType.Bytea; break;
                        default: t = NpgsqlDbType.Unknown; break;
                    }
                    break;
            }
            return new NpgsqlParameter(nombre, t) { Value = v };
        }

        /// <summary>A stored procedure by name: a PostgreSQL function called with the named arguments that the client sent.</summary>
        void Procedimiento(Escritor e, string nombre, List<Parametro> ps)
        {
            string fn = nombre.Split('.').Last().Trim('[', ']', '"').ToLowerInvariant();
            var enviados = ps.Select(p => p.Nombre.TrimStart('@').ToLowerInvariant()).ToList();
            bool vacio = false; Dictionary<string, string> tipos = null; Excepcion fallo = null;
            using (var c = new NpgsqlCommand(
                "SELECT p.prorettype = 'void'::regtype, p.proargnames, p.proargmodes::text[], p.pronargs - p.pronargdefaults, " +
                "ARRAY(SELECT format_type(t, NULL) FROM unnest(COALESCE(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY u(t, i) ORDER BY i) " +
                "FROM pg_proc p WHERE p.proname = @n AND pg_function_is_visible(p.oid) ORDER BY p.pronargs", pg))
            {
                c.Parameters.AddWithValue("n", fn);
                using (var rd = c.ExecuteReader())
                    while (tipos == null && rd.Read()) // overloads: the first with the fewest arguments that takes the names sent
                    {
                        var nombres = rd.IsDBNull(1) ? new string[0] : (string[])rd.GetValue(1);
                        var modos = rd.IsDBNull(2) ? null : (string[])rd.GetValue(2);
                        var ts = (string[])rd.GetValue(4);
                        var t = new Dictionary<string, string>(); var requeridos = new List<string>();
                        for (int i = 0; i < nombres.Length && i < ts.Length; i++)
                            if (modos == null || modos[i] == "i" || modos[i] == "b")
                            {
                                if (t.Count < rd.GetInt32(3)) requeridos.Add(nombres[i].ToLowerInvariant());
                                t[nombres[i].ToLowerInvariant()] = ts[i];
                            }
                        string sobra = enviados.FirstOrDefault(x => !t.ContainsKey(x)), falta = requeridos.FirstOrDefault(x => !enviados.Contains(x));
                        if (sobra != null) fallo = fallo ?? new Excepcion(8145, "@" + sobra + " is not a parameter for procedure " + nombre + ".");
                        else if (falta != null) fallo = fallo ?? new Excepcion(201, "Procedure or function '" + nombre + "' expects parameter '@" + falta + "', which was not supplied.");
                        else { tipos = t; vacio = rd.GetBoolean(0); }
                    }
            }
            if (tipos == null) throw fallo ?? new Excepcion(2812, "Could not find stored procedure '" + nombre + "'.");
            var args = new List<string>(); var valores = new List<NpgsqlParameter>();
            foreach (var p in ps)
            {
                string a = p.Nombre.TrimStart('@').ToLowerInvariant();
                args.Add("\"" + a + "\" => @p" + valores.Count + "::" + tipos[a]);
                valores.Add(ParametroPg("p" + valores.Count, p));
            }
            string llamada = "\"" + fn + "\"(" + string.Join(", ", args) + ")";
            if (vacio) Correr(() => { using (var c = new NpgsqlCommand("SELECT " + llamada, pg)) { c.Parameters.AddRange(valores.ToArray()); c.ExecuteNonQuery(); } });
            else Ejecutar(e, "SELECT * FROM " + llamada, "", valores, true);
        }

        void Transaccion(Escritor e, byte[] m)
        {
            var l = new Lector(m); l.SaltarCabeceras();
            int tipo = l.U16();
            try
            {
                var id = BitConverter.GetBytes(idTx);
                switch (tipo)
                {
                    case 5: // TM_BEGIN_XACT
                        // A BEGIN while a transaction is open reuses the one PostgreSQL
                        // transaction, and the first COMMIT or ROLLBACK ends it, whereas SQL
                        // Server counts nested BEGINs and commits only at the outermost one.
                        if (tx == null) tx = pg.BeginTransaction();
                        e.CambioBytes(8, BitConverter.GetBytes(++idTx), new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                        // A commit or rollback with no open transaction still succeeds silently,
                        // where SQL Server reports an error.
                        var c = tx; tx = null; c?.Commit();
                        e.CambioBytes(9, new byte[0], id);
                        break;
                    case 8: // TM_ROLLBACK_XACT
                        var r = tx; tx = null; r?.Rollback();
                        e.CambioBytes(10, new byte[0], id);
                        break;
                }
                e.Done(0);
            }
            catch (Exception ex)
            {
                Fallo(e, ex, "(transacción " + tipo + ")");
                if (tipo != 5) e.CambioBytes(tipo == 7 ? 9 : 10, new byte[0], BitConverter.GetBytes(idTx));
                e.Done(Escritor.DoneError);
            }
        }

        // ---- execution ----

        /// <summary>Inside a client transaction each command runs under a savepoint, so that an error costs only that command, as in SQL Server.</summary>
        void Correr(Action a)
        {
            if (tx == null) { a(); return; }
            tx.Save("cj_orden");
            try { a(); tx.Release("cj_orden"); }
            catch { try { tx.Rollback("cj_orden"); } catch { } throw; }
        }

        /// <summary>Runs PostgreSQL text, buffers every result set, then writes them with their DONE tokens.</summary>
        void Ejecutar(Escritor e, string sql, string tsql, List<NpgsqlParameter> ps, bool enProc)
        {
            if (string.IsNullOrWhiteSpace(sql)) return;
            var resultados = new List<Resultado>(); var cuentas = new List<(ushort, long)>();
            Correr(() =>
            {
                using (var c = new NpgsqlCommand(sql, pg))
                {
                    c.Parameters.AddRange(ps.ToArray());
                    using (var rd = c.ExecuteReader())
                    {
                        do { if (rd.FieldCount > 0) resultados.Add(Leer(rd, tsql)); } while (rd.NextResult());
#pragma warning disable CS0618 // per-statement row counts of one command text
                        foreach (var st in rd.Statements)
#pragma warning restore CS0618
                        {
                            ushort cmd = st.StatementType == StatementType.Insert ? Escritor.CmdInsert
                                : st.StatementType == StatementType.Update ? Escritor.CmdUpdate
                                : st.StatementType == StatementType.Delete ? Escritor.CmdDelete
                                : st.StatementType == StatementType.Merge ? Escritor.CmdUpdate : (ushort)0;
                            if (cmd != 0) cuentas.Add((cmd, (long)st.Rows));
                        }
                    }
                }
            });
            foreach (var r in resultados)
            {
                e.Resultado(r);
                e.Hecho(enProc ? (byte)0xFF : (byte)0xFD, Escritor.DoneMas | Escritor.DoneCuenta, Escritor.CmdSelect, r.Filas.Count);
            }
            foreach (var (cmd, n) in cuentas)
                e.Hecho(enProc ? (byte)0xFF : (byte)0xFD, Escritor.DoneMas | Escritor.DoneCuenta, cmd, n);
        }

        static Resultado Leer(NpgsqlDataReader rd, string tsql)
        {
            var r = new Resultado(); int n = rd.FieldCount;
            var esquema = rd.GetColumnSchema();
            for (int i = 0; i < n; i++)
            {
                var c = new Columna { Nombre = BaseDatos.NombreColumna(rd.GetName(i), tsql) };
                var t = rd.GetFieldType(i);
                if (t == typeof(short)) { c.Tipo = TipoCol.Entero; c.Largo = 2; }
                else if (t == typeof(int)) { c.Tipo = TipoCol.Entero; c.Largo = 4; }
                else if (t == typeof(long)) { c.Tipo = TipoCol.Entero; c.Largo = 8; }
                else if (t == typeof(decimal)) { c.Tipo = TipoCol.Decimal; c.Escala = Math.Min(esquema[i].NumericScale ?? 0, 28); }
                else if (t == typeof(float)) { c.Tipo = TipoCol.Flotante; c.Largo = 4; }
                else if (t == typeof(double)) { c.Tipo = TipoCol.Flotante; c.Largo = 8; }
                else if (t == typeof(bool)) c.Tipo = TipoCol.Bit;
                else if (t == typeof(DateTime)) c.Tipo = TipoCol.Fecha;
                else if (t == typeof(byte[])) c.Tipo = TipoCol.Binario;
                else c.Tipo = TipoCol.Texto;
                r.Columnas.Add(c);
            }
            int[] largos = new int[n];
            while (rd.Read())
            {
                var f = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (rd.IsDBNull(i)) continue;
                    object v = rd.GetValue(i); var c = r.Columnas[i];
                    if (v == null) continue; // void
                    if (v is DateTime d && d.Kind == DateTimeKind.Utc) v = d.ToLocalTime();
                    // The scale sent grows to the largest scale among the values read, so a column
                    // declared without a scale that holds 1.5 and 2.250 goes out with scale 3,
                    // while SQL Server reports the declared scale.
                    if (c.Tipo == TipoCol.Decimal) c.Escala = Math.Max(c.Escala, (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF);
                    if (c.Tipo == TipoCol.Texto) { v = Escritor.Texto(v); largos[i] = Math.Max(largos[i], ((string)v).Length); }
                    f[i] = v;
                }
                r.Filas.Add(f);
            }
            // Every column that is not numeric, bit, date or binary goes out as text, with width
            // 8000, or the max marker 0xFFFF when any value is longer than 4000 characters, rather
            // than the declared type and length.
            for (int i = 0; i < n; i++)
                if (r.Columnas[i].Tipo == TipoCol.Texto) r.Columnas[i].Largo = largos[i] > 4000 ? 0xFFFF : 8000;
            return r;
        }

        void Fallo(Escritor e, Exception ex, string tsql)
        {
            int numero = 50000; string mensaje = ex.Message;
            if (ex is PostgresException pe)
            {
                mensaje = pe.MessageText;
                switch (pe.SqlState)
                {
                    case "23505": numero = 2627; break;
                    case "23503": numero = 547; break;
                    case "23502": numero = 515; break;
                    case "42P01": numero = 208; break;
                    case "42703": numero = 207; break;
                    case "42601": numero = 102; break;
                    case "22012": numero = 8134; break;
                    case "22001": numero = 8152; break;
                    case "22003": numero = 8115; break;
                    case "22P02": case "22007": case "22008": numero = 245; break;
                    case "40P01": numero = 1205; break;
                }
            }
            else if (ex is Excepcion x) numero = x.Numero;
            Console.Error.WriteLine("[conexión " + spid + "] error " + numero + ": " + mensaje + "\n    en: " + tsql);
            // Every error is sent with severity 16, while SQL Server uses its own severity per
            // error, for example 13 for the deadlock error 1205.
            e.Error(numero, 16, mensaje);
            // Outside a client transaction a failure is followed by a ROLLBACK on the PostgreSQL
            // connection, and any error from it is ignored.
            if (tx == null && pg.FullState == System.Data.ConnectionState.Open)
                try { using (var c = new NpgsqlCommand("ROLLBACK", pg)) c.ExecuteNonQuery(); } catch { }
        }
    }

    /// <summary>An error with a SQL Server number.</summary>
    public sealed class Excepcion : Exception
    {
        public readonly int Numero;
        public Excepcion(int numero, string mensaje) : base(mensaje) { Numero = numero; }
    }
}
