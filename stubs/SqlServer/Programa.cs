// Stand-in for Microsoft SQL Server (a TDS server that hands statements to PostgreSQL), written for this project.
// Entry point, options, and the databases: creation of a new one from the project's schema, column name spelling.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;

namespace SqlServer
{
    public static class Programa
    {
        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--esquema" && i + 1 < args.Length) BaseDatos.CarpetaEsquema = Path.GetFullPath(args[++i]);
                else { Console.Error.WriteLine("Uso: SqlServer [--esquema CARPETA]   (variables: SQLSERVER_ESQUEMA, PG_CONEXION)"); return 2; }
            }
            Console.Error.WriteLine("Esquema: " + BaseDatos.CarpetaEsquema);
            // Listens only on the loopback address and the fixed port 1433, while SQL Server's
            // address and port are configurable.
            var escucha = new TcpListener(IPAddress.Loopback, 1433);
            escucha.Start();
            Console.Error.WriteLine("Escuchando en 127.0.0.1:1433");
            while (true)
            {
                var c = escucha.AcceptTcpClient();
                new Thread(() => new Conexion(c).Atender()) { IsBackground = true }.Start();
            }
        }
    }

    public static class BaseDatos
    {
        /// <summary>This project's folder (stubs/SqlServer), found upwards from the program.</summary>
        public static readonly string CarpetaStub = Buscar();
        public static string CarpetaEsquema = Environment.GetEnvironmentVariable("SQLSERVER_ESQUEMA") is string s && s != ""
            ? Path.GetFullPath(s) : Path.GetFullPath(Path.Combine(CarpetaStub, "..", "..", "CompraJoyas.Lib", "sql"));
        static readonly string conexionPg = Environment.GetEnvironmentVariable("PG_CONEXION") is string c && c != ""
            ? c : "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres";
        static readonly object cerrojo = new object();
        static Dictionary<string, string> identificadores;

        static string Buscar()
        {
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "SqlServer.csproj"))) return d.FullName;
            return Directory.GetCurrentDirectory();
        }

        public static string Cadena(string baseDatos)
        {
            return new NpgsqlConnectionStringBuilder(conexionPg) { Database = baseDatos, Pooling = false }.ConnectionString;
        }

        /// <summary>Creates the database if PostgreSQL lacks it: preparacion.sql, the schema's T-SQL files, erp.sql. Any failure drops it again.</summary>
        public static void Asegurar(string nombre)
        {
            lock (cerrojo)
            {
                using (var adm = new NpgsqlConnection(Cadena("postgres")))
                {
                    adm.Open();
                    using (var c = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @n", adm))
                    {
                        c.Parameters.AddWithValue("n", nombre);
                        if (c.ExecuteScalar() != null) return;
                    }
                    string q = "\"" + nombre.Replace("\"", "\"\"") + "\"";
                    Console.Error.WriteLine("Creando la base de datos " + nombre);
                    // SQL Server refuses a login to a database that does not exist. This stub
                    // instead creates the missing database at that point and fills it from the
                    // schema files.
                    Orden(adm, "CREATE DATABASE " + q);
                    try { Rellenar(nombre); }
                    catch
                    {
                        Orden(adm, "DROP DATABASE IF EXISTS " + q + " WITH (FORCE)");
                        Console.Error.WriteLine("Base de datos " + nombre + " borrada: su creación falló.");
                        throw;
                    }
                    Console.Error.WriteLine("Base de datos " + nombre + " creada.");
                }
            }
        }

        static void Rellenar(string nombre)
        {
            using (var db = new NpgsqlConnection(Cadena(nombre)))
            {
                db.Open();
                string prep = Path.Combine(CarpetaStub, "preparacion.sql");
                if (File.Exists(prep)) Aplicar(db, LeerTexto(prep), "preparacion.sql");
                else Console.Error.WriteLine("Aviso: falta preparacion.sql");
                foreach (var f in ArchivosTsql())
                {
                    int n = 0;
                    foreach (var lote in Lotes(LeerTexto(f)))
                    {
                        n++;
                        string sql;
                        try { sql = Traductor.Traducir(lote); }
                        catch (Exception ex) { throw Falla(f, n, lote, ex); }
                        try { Aplicar(db, sql, null); }
                        catch (Exception ex) { throw Falla(f, n, lote + "\n--- traducido:\n" + sql, ex); }
                    }
                    Console.Error.WriteLine("  aplicado " + Path.GetFileName(f) + " (" + n + " lotes)");
                }
            }
        }

        static Exception Falla(string archivo, int lote, string texto, Exception ex)
        {
            string m = Path.GetFileName(archivo) + ", lote " + lote + ": " + (ex is PostgresException pe ? pe.MessageText : ex.Message);
            Console.Error.WriteLine("ERROR al crear la base de datos en " + m + "\n--- lote:\n" + texto + "\n---");
            return new Exception(m, ex);
        }

        /// <summary>The schema's *.sql files in name order, then erp.sql (the outside ERP's agents table).</summary>
        static List<string> ArchivosTsql()
        {
            var r = new List<string>();
            if (Directory.Exists(CarpetaEsquema))
                r.AddRange(Directory.GetFiles(CarpetaEsquema, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.OrdinalIgnoreCase));
            else Console.Error.WriteLine("Aviso: no existe la carpeta del esquema " + CarpetaEsquema);
            string erp = Path.Combine(CarpetaStub, "erp.sql");
            if (File.Exists(erp)) r.Add(erp);
            return r;
        }

        static void Aplicar(NpgsqlConnection db, string sql, string origen)
        {
            if (string.IsNullOrWhiteSpace(sql)) return;
            try { using (var c = new NpgsqlCommand(sql, db) { CommandTimeout = 0 }) c.ExecuteNonQuery(); }
            catch (Exception ex) when (origen != null) { throw Falla(origen, 1, sql, ex); }
        }

        static void Orden(NpgsqlConnection c, string sql) { using (var o = new NpgsqlCommand(sql, c)) o.ExecuteNonQuery(); }

        /// <summary>T-SQL batches: the text between lines that hold only GO.</summary>
        static IEnumerable<string> Lotes(string texto)
        {
            var lote = new StringBuilder();
            foreach (var linea in texto.Split('\n'))
            {
                if (linea.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (lote.ToString().Trim() != "") yield return lote.ToString();
                    lote.Clear();
                }
                else lote.Append(linea.TrimEnd('\r')).Append('\n');
            }
            if (lote.ToString().Trim() != "") yield return lote.ToString();
        }

        /// <summary>A text file with a byte order mark, else UTF-8, else Windows-1252.</summary>
        static string LeerTexto(string ruta)
        {
            byte[] b = File.ReadAllBytes(ruta);
            if (b.Length >= 2 && (b[0] == 0xFF && b[1] == 0xFE || b[0] == 0xFE && b[1] == 0xFF) || b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                using (var r = new StreamReader(new MemoryStream(b), true)) return r.ReadToEnd();
            try { return new UTF8Encoding(false, true).GetString(b); }
            catch (DecoderFallbackException) { return Encoding.GetEncoding(1252).GetString(b); }
        }

        /// <summary>
        /// PostgreSQL folds unquoted names to lower case: give a column back the spelling that the query wrote
        /// (an alias after AS first), else the spelling of the schema files.
        /// </summary>
        public static string NombreColumna(string nombre, string tsql)
        {
            if (nombre == "?column?") return "";
            if (nombre != nombre.ToLowerInvariant() || nombre.ToUpperInvariant() == nombre) return nombre;
            // SQL Server returns a column name exactly as declared or aliased. Here the spelling
            // is rebuilt from the query text, then from the schema files. A name written in more
            // than one spelling can therefore come back in a different spelling than SQL Server
            // would give.
            if (!string.IsNullOrEmpty(tsql))
            {
                string primero = null;
                foreach (Match m in Regex.Matches(tsql, @"(?<![\w$#])" + Regex.Escape(nombre) + @"(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                {
                    if (primero == null) primero = m.Value;
                    if (Regex.IsMatch(tsql.Substring(0, m.Index), @"\bAS\s*[\[""]?$", RegexOptions.IgnoreCase)) return m.Value;
                }
                if (primero != null) return primero;
            }
            return Identificadores().TryGetValue(nombre, out string s) ? s : nombre;
        }

        static Dictionary<string, string> Identificadores()
        {
            lock (cerrojo)
            {
                if (identificadores != null) return identificadores;
                var d = new Dictionary<string, string>();
                bool Mixto(string x) => x != x.ToLowerInvariant() && x != x.ToUpperInvariant();
                foreach (var f in ArchivosTsql())
                    foreach (Match m in Regex.Matches(LeerTexto(f), @"[\p{L}_][\p{L}\p{N}_]*"))
                    {
                        string k = m.Value.ToLowerInvariant();
                        if (!d.TryGetValue(k, out string viejo) || !Mixto(viejo) && Mixto(m.Value)) d[k] = m.Value;
                    }
                return identificadores = d;
            }
        }
    }
}
