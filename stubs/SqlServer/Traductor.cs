// Parte del sustituto de SQL Server (stubs/SqlServer): lleva a PostgreSQL el T-SQL que escribe el
// código del proyecto (y el esquema de CompraJoyas.Lib/sql). Lo que se puede resolver con funciones y
// operadores de PostgreSQL está en preparacion.sql (ISNULL, GETDATE, YEAR, '+' de cadenas, número = texto,
// POWER(2, x) & n...); aquí, la reescritura que queda, por expresiones regulares y paréntesis, sin
// analizador completo:
//  - literales 'x' y N'x' ('dd/MM/yyyy [H:mm:ss]', las fechas que escribe el código en es-ES, pasan a
//    'yyyy-MM-dd HH:mm:ss'), comentarios, [nombres] y "nombres" (sin comillas si son simples: PostgreSQL
//    los pasa a minúsculas como todo lo que crea el esquema);
//  - Base.dbo.Tabla -> esquema base.tabla; dbo.Tabla -> tabla; CREATE DATABASE X -> CREATE SCHEMA x;
//  - TOP n -> LIMIT n; CONVERT(tipo, x[, estilo]); IIF; COUNT -> integer, como en SQL Server; LIKE ->
//    ILIKE (SQL Server no distingue mayúsculas); DATEADD/DATEDIFF/DATEPART(parte, ...); @@IDENTITY,
//    SCOPE_IDENTITY(); un número pegado a la palabra siguiente (0UNION) se separa;
//    OUTPUT INSERTED.x -> RETURNING x; EXEC proc @a = 1 -> SELECT * FROM proc(a => 1);
//  - tipos (DATETIME, MONEY, BIT, NVARCHAR...), IDENTITY, SET IDENTITY_INSERT, SET NOCOUNT;
//  - UNION: '' bajo una columna Fecha* de la primera consulta pasa a 01/01/1900 (SQL Server convierte
//    '' a datetime) y ORDER BY alias.columna pasa al nombre de la columna de salida;
//  - CREATE PROCEDURE -> función plpgsql (ver Procedimiento).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static partial class Traductor
    {
        const RegexOptions RO = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        const char LitIni = '\u0001', LitFin = '\u0002';
        const string NoOp = "DO $$BEGIN END$$";

        public static string Traducir(string tsql)
        {
            if (string.IsNullOrWhiteSpace(tsql)) return tsql;
            var lits = new List<string>();
            string s = Enmascarar(tsql, lits).Trim();
            if (Regex.IsMatch(s, @"^CREATE\s+(OR\s+ALTER\s+)?PROC(EDURE)?\b|^ALTER\s+PROC(EDURE)?\b", RO))
                s = Procedimiento(s, lits);
            else
                s = Lote(s, lits);
            return Desenmascarar(s, lits);
        }

        // ---------- literales, comentarios y nombres ----------

        static string Enmascarar(string sql, List<string> lits)
        {
            var sb = new StringBuilder(sql.Length);
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'' && (i == 0 || !EsPalabra(sql[i - 1]))))
                {
                    if (c != '\'') i++;
                    int j = i + 1;
                    var lit = new StringBuilder("'");
                    while (j < n)
                    {
                        if (sql[j] == '\'') { if (j + 1 < n && sql[j + 1] == '\'') { lit.Append("''"); j += 2; continue; } break; }
                        lit.Append(sql[j++]);
                    }
                    lit.Append('\'');
                    // Every literal shaped like dd/MM/yyyy is rewritten through Fecha, even one
                    // used only as text, for example one compared with a varchar column. SQL
                    // Server keeps the string exactly as written.
                    sb.Append(Marca(lits, Fecha(lit.ToString())));
                    i = j + 1;
                }
                else if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                }
                else if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = j < 0 ? n : j + 2;
                    sb.Append(' ');
                }
                else if (c == '[' || c == '"')
                {
                    char fin = c == '[' ? ']' : '"';
                    var nombre = new StringBuilder();
                    int j = i + 1;
                    while (j < n)
                    {
                        if (sql[j] == fin) { if (j + 1 < n && sql[j + 1] == fin) { nombre.Append(fin); j += 2; continue; } break; }
                        nombre.Append(sql[j++]);
                    }
                    sb.Append(Nombre(nombre.ToString()));
                    i = j + 1;
                }
                else { sb.Append(c); i++; }
            }
            return sb.ToString();
        }

        // 'dd/MM/yyyy [H:mm[:ss]]' (fechas del código en es-ES) -> 'yyyy-MM-dd HH:mm:ss', que PostgreSQL lee
        // igual con cualquier DateStyle
        static string Fecha(string lit)
        {
            var m = Regex.Match(lit, @"^'\s*(\d{1,2})/(\d{1,2})/(\d{4})(\s+(\d{1,2}):(\d{2})(:(\d{2}(\.\d+)?))?)?\s*'$");
            if (!m.Success) return lit;
            string r = "'" + m.Groups[3].Value + "-" + m.Groups[2].Value.PadLeft(2, '0') + "-" + m.Groups[1].Value.PadLeft(2, '0');
            if (m.Groups[4].Success)
                r += " " + m.Groups[5].Value.PadLeft(2, '0') + ":" + m.Groups[6].Value + ":" + (m.Groups[8].Success ? m.Groups[8].Value.PadLeft(2, '0') : "00");
            return r + "'";
        }

        static bool EsPalabra(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#';

        static string Nombre(string n) =>
            Regex.IsMatch(n, @"^[A-Za-z_][A-Za-z0-9_]*$") ? n : "\"" + n.Replace("\"", "\"\"") + "\"";

        static string Marca(List<string> lits, string literal)
        {
            lits.Add(literal);
            return LitIni + (lits.Count - 1).ToString() + LitFin;
        }

        static string Desenmascarar(string s, List<string> lits) =>
            Regex.Replace(s, LitIni + @"(\d+)" + LitFin, m => lits[int.Parse(m.Groups[1].Value)]);

        static string TextoLiteral(string marca, List<string> lits)
        {
            var m = Regex.Match(marca.Trim(), "^" + LitIni + @"(\d+)" + LitFin + "$");
            return m.Success ? lits[int.Parse(m.Groups[1].Value)] : null;
        }

        // ---------- lotes y sentencias ----------

        static string Lote(string s, List<string> lits)
        {
            // SELECT SCOPE_IDENTITY() / @@IDENTITY tras un INSERT sin ';'
            s = Regex.Replace(s, @"(?<=[^;\s])\s+(SELECT\s+(SCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY)(?!\w))", "; $1", RO);
            var partes = Dividir(s, ';').Select(p => p.Trim()).Where(p => p != "").Select(p => Sentencia(p, lits))
                                        .Where(p => p != NoOp).ToList();
            return partes.Count == 0 ? NoOp : string.Join(";\n", partes);
        }

        static string Sentencia(string s, List<string> lits)
        {
            // USE and these SET options become a no-op, so USE does not switch database and the
            // options do not change the session, unlike SQL Server. IDENTITY_INSERT ON is dropped
            // as well, because GENERATED BY DEFAULT columns take explicit values anyway, while SQL
            // Server rejects them without that setting.
            if (Regex.IsMatch(s, @"^SET\s+(NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER|ARITHABORT|XACT_ABORT|TRANSACTION\s+ISOLATION|LOCK_TIMEOUT|DEADLOCK_PRIORITY|CONCAT_NULL\w*)\b", RO)
                || Regex.IsMatch(s, @"^SET\s+IDENTITY_INSERT\s+\S+\s+ON$", RO) || Regex.IsMatch(s, @"^USE\s+\w+$", RO))
                return NoOp;
            var m = Regex.Match(s, @"^SET\s+IDENTITY_INSERT\s+(\S+)\s+OFF$", RO);
            if (m.Success) return "SELECT tsql_sincronizar_identidad(" + Marca(lits, "'" + Tabla(m.Groups[1].Value) + "'") + ")";
            if (Regex.IsMatch(s, @"^SET\s+DATEFORMAT\s+dmy$", RO)) return "SET datestyle = " + Marca(lits, "'ISO, DMY'");
            m = Regex.Match(s, @"^CREATE\s+DATABASE\s+(\w+)", RO);
            if (m.Success) return "CREATE SCHEMA IF NOT EXISTS " + m.Groups[1].Value;
            m = Regex.Match(s, @"^EXEC(UTE)?\s+(\w+(\.\w+)*)\s*(.*)$", RO | RegexOptions.Singleline);
            if (m.Success && !m.Groups[4].Value.StartsWith("("))
            {
                var args = Dividir(m.Groups[4].Value, ',').Select(a => a.Trim()).Where(a => a != "")
                    .Select(a => Regex.Replace(a, @"^@(\w+)\s*=\s*", x => x.Groups[1].Value.ToLowerInvariant() + " => "));
                s = "SELECT * FROM " + Tabla(m.Groups[2].Value) + "(" + string.Join(", ", args) + ")";
            }
            return Expresiones(s, lits);
        }

        static string Tabla(string nombre) => Regex.Replace(Regex.Replace(nombre, @"^(\w+)\.(dbo)?\.(\w+)$", "$1.$3", RO), @"^dbo\.", "", RO);

        // Reescrituras de una sentencia (también dentro de los procedimientos).
        static string Expresiones(string s, List<string> lits)
        {
            // 0UNION, 1FROM: SQL Server separa un número de la palabra que le sigue
            s = Regex.Replace(s, @"(?<![\w" + LitIni + @"])(\d+(\.\d+)?)(?=(UNION|FROM|WHERE|AND|OR|ORDER|GROUP|HAVING|SELECT|THEN|ELSE|END|AS)\b)", "$1 ", RO);
            s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", " ", RO);
            s = Regex.Replace(s, @"\b(\w+)\.(dbo)?\.(\w+)", "$1.$3", RO);
            s = Regex.Replace(s, @"(?<![\w.])dbo\.(\w+)", "$1", RO);
            s = Regex.Replace(s, @"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "scope_identity()", RO);
            s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b", "", RO);
            s = Regex.Replace(s, @"\)\s*ON\s+PRIMARY\b", ")", RO);
            s = Regex.Replace(s, @"\b(DATEADD|DATEDIFF|DATEPART|DATENAME)\s*\(\s*(\w+)\s*,", x => x.Groups[1].Value + "(" + Marca(lits, "'" + x.Groups[2].Value + "'") + ",", RO);
            // Every LIKE becomes case-insensitive, whereas in SQL Server LIKE follows the column's
            // collation and is case-sensitive under a case-sensitive one.
            s = Regex.Replace(s, @"\b(NOT\s+)?LIKE\b", "$1ILIKE", RO);
            s = Regex.Replace(s, @"\bINTO\s+#(\w+)", "INTO TEMP tmp_$1", RO);
            s = Regex.Replace(s, @"(?<![\w@])#(\w+)", "tmp_$1");
            s = Funciones(s, lits);
            s = Tipos(s);
            s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*(\d+)\s*,\s*(\d+)\s*\)", "GENERATED BY DEFAULT AS IDENTITY (START WITH $1 INCREMENT BY $2)", RO);
            s = Regex.Replace(s, @"(?<![\w@])IDENTITY\b(?!\s*\()", "GENERATED BY DEFAULT AS IDENTITY", RO);
            s = Regex.Replace(s, @"\bboolean((\s+NOT)?\s+NULL)?\s+DEFAULT\s*\(*\s*([01])\s*\)*", x => "boolean" + x.Groups[1].Value + " DEFAULT " + (x.Groups[3].Value == "1" ? "true" : "false"), RO);
            s = Output(s);
            s = Top(s);
            s = Union(s, lits);
            return s;
        }

        // ---------- tipos ----------

        static string Tipos(string s)
        {
            s = Regex.Replace(s, @"\bN?(VAR)?CHAR\s*\(\s*MAX\s*\)|\bN?TEXT\b", "text", RO);
            s = Regex.Replace(s, @"\bN(VARCHAR|CHAR)\b", "$1", RO);
            s = Regex.Replace(s, @"\bDATETIME2\b(\s*\(\s*\d+\s*\))?", "timestamp", RO);
            s = Regex.Replace(s, @"\b(SMALL)?DATETIME\b", "timestamp(3)", RO);
            s = Regex.Replace(s, @"\b(SMALL)?MONEY\b", "numeric(19,4)", RO);
            s = Regex.Replace(s, @"\bTINYINT\b", "smallint", RO);
            s = Regex.Replace(s, @"\bBIT\b", "boolean", RO);
            s = Regex.Replace(s, @"\bUNIQUEIDENTIFIER\b", "uuid", RO);
            s = Regex.Replace(s, @"\bVARBINARY\s*\(\s*(MAX|\d+)\s*\)", "bytea", RO);
            return s;
        }

        static string Tipo(string t) => Tipos(t.Trim());

        static bool EsTipoTexto(string t) => Regex.IsMatch(t, @"^\s*N?(VAR)?CHAR\b", RO);

        static bool EsTipoFecha(string t) => Regex.IsMatch(t, @"^\s*(SMALL)?DATE(TIME2?)?\b", RO);

        static readonly Dictionary<int, string> Estilos = new Dictionary<int, string>
        {
            [1] = "MM/DD/YY", [101] = "MM/DD/YYYY", [2] = "YY.MM.DD", [102] = "YYYY.MM.DD", [3] = "DD/MM/YY",
            [103] = "DD/MM/YYYY", [4] = "DD.MM.YY", [104] = "DD.MM.YYYY", [5] = "DD-MM-YY", [105] = "DD-MM-YYYY",
            [6] = "DD Mon YY", [106] = "DD Mon YYYY", [8] = "HH24:MI:SS", [108] = "HH24:MI:SS", [24] = "HH24:MI:SS",
            [10] = "MM-DD-YY", [110] = "MM-DD-YYYY", [11] = "YY/MM/DD", [111] = "YYYY/MM/DD", [12] = "YYMMDD",
            [112] = "YYYYMMDD", [20] = "YYYY-MM-DD HH24:MI:SS", [120] = "YYYY-MM-DD HH24:MI:SS",
            [21] = "YYYY-MM-DD HH24:MI:SS.MS", [121] = "YYYY-MM-DD HH24:MI:SS.MS", [23] = "YYYY-MM-DD",
            [126] = "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
        };

        // ---------- funciones con paréntesis: CONVERT, IIF, COUNT ----------

        static string Funciones(string s, List<string> lits)
        {
            // de derecha a izquierda: las llamadas de dentro antes que las de fuera; lo que queda a la
            // derecha de la última reescrita ya no se vuelve a mirar
            var re = new Regex(@"\b(CONVERT|IIF|COUNT)\s*\(", RO);
            int limite = s.Length;
            while (true)
            {
                Match m = null;
                foreach (Match x in re.Matches(s.Substring(0, limite))) m = x;
                if (m == null) return s;
                int abre = m.Index + m.Length - 1, cierra = Cierre(s, abre);
                limite = m.Index;
                if (cierra < 0) continue;
                var args = Dividir(s.Substring(abre + 1, cierra - abre - 1), ',');
                string nombre = m.Groups[1].Value.ToUpperInvariant(), nuevo = null;
                if (nombre == "COUNT" && !Regex.IsMatch(s.Substring(cierra + 1), @"^\s*OVER\b", RO))
                    nuevo = "CAST(count(" + string.Join(",", args) + ") AS integer)";
                else if (nombre == "IIF" && args.Count == 3)
                    nuevo = "(CASE WHEN " + args[0] + " THEN " + args[1] + " ELSE " + args[2] + " END)";
                else if (nombre == "CONVERT" && args.Count >= 2)
                {
                    string tipo = args[0].Trim(), expr = args[1];
                    int estilo = -1;
                    if (args.Count > 2) int.TryParse(args[2].Trim(), out estilo);
                    string fmt;
                    if (estilo >= 0 && Estilos.TryGetValue(estilo, out fmt) && EsTipoTexto(tipo))
                    {
                        var lon = Regex.Match(tipo, @"\(\s*(\d+)\s*\)");
                        nuevo = "to_char(" + expr + ", " + Marca(lits, "'" + fmt + "'") + ")";
                        if (lon.Success) nuevo = "left(" + nuevo + ", " + lon.Groups[1].Value + ")";
                    }
                    else if (estilo >= 0 && EsTipoFecha(tipo))
                        nuevo = "CAST(" + (estilo == 1 || estilo == 101 || estilo == 10 || estilo == 110
                            ? "to_timestamp(" + expr + ", " + Marca(lits, "'" + Estilos[estilo] + "'") + ")"
                            : "tsql_fecha(CAST(" + expr + " AS text))") + " AS " + Tipo(tipo) + ")";
                    else
                        nuevo = "CAST(" + expr + " AS " + Tipo(tipo) + ")";
                }
                if (nuevo != null) s = s.Substring(0, m.Index) + nuevo + s.Substring(cierra + 1);
            }
        }

        static int Cierre(string s, int abre)
        {
            int nivel = 0;
            for (int i = abre; i < s.Length; i++)
            {
                if (s[i] == '(') nivel++;
                else if (s[i] == ')' && --nivel == 0) return i;
            }
            return -1;
        }

        // Parte s por el separador fuera de paréntesis (los literales ya están enmascarados).
        static List<string> Dividir(string s, char sep)
        {
            var r = new List<string>();
            int nivel = 0, ini = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') nivel++;
                else if (s[i] == ')') nivel--;
                else if (s[i] == sep && nivel == 0) { r.Add(s.Substring(ini, i - ini)); ini = i + 1; }
            }
            r.Add(s.Substring(ini));
            return r;
        }

        // Índices de una palabra clave fuera de paréntesis.
        static List<Match> ANivelCero(string s, string patron)
        {
            var r = new List<Match>();
            foreach (Match m in Regex.Matches(s, patron, RO))
            {
                int nivel = 0;
                for (int i = 0; i < m.Index; i++) { if (s[i] == '(') nivel++; else if (s[i] == ')') nivel--; }
                if (nivel == 0) r.Add(m);
            }
            return r;
        }

        // ---------- TOP n -> LIMIT n ----------

        static string Top(string s)
        {
            var re = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(\(\s*)?(\d+|@\w+)(\s*\))?(\s+PERCENT)?\s+", RO);
            while (true)
            {
                var ms = re.Matches(s);
                if (ms.Count == 0) return s;
                var m = ms[ms.Count - 1];
                // fin del ámbito: el paréntesis que cierra el de la SELECT, o el final
                int nivel = 0, fin = s.Length;
                for (int i = m.Index; i < s.Length; i++)
                {
                    if (s[i] == '(') nivel++;
                    else if (s[i] == ')' && --nivel < 0) { fin = i; break; }
                }
                // PERCENT is matched but dropped: TOP 10 PERCENT becomes LIMIT 10, which gives ten
                // rows, while SQL Server returns ten percent of the rows.
                string limite = " LIMIT " + m.Groups[3].Value;
                s = s.Substring(0, fin).TrimEnd() + limite + s.Substring(fin);
                s = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + " " + s.Substring(m.Index + m.Length);
            }
        }

        // OUTPUT INSERTED.a, INSERTED.b -> RETURNING a, b
        static string Output(string s)
        {
            var m = Regex.Match(s, @"\bOUTPUT\s+(INSERTED\.\w+(\s*,\s*INSERTED\.\w+)*)\s*", RO);
            if (!m.Success) return s;
            string cols = Regex.Replace(m.Groups[1].Value, @"INSERTED\.", "", RO);
            return s.Remove(m.Index, m.Length).TrimEnd() + " RETURNING " + cols;
        }

        // ---------- UNION ----------

        static string Union(string s, List<string> lits)
        {
            var uniones = ANivelCero(s, @"\bUNION(\s+ALL)?\b");
            if (uniones.Count == 0 || !Regex.IsMatch(s, @"^\s*SELECT\b", RO)) return s;
            var ramas = new List<string>();
            int ini = 0;
            foreach (var u in uniones) { ramas.Add(s.Substring(ini, u.Index - ini)); ini = u.Index + u.Length; }
            string ultima = s.Substring(ini), orden = "";
            var ob = ANivelCero(ultima, @"\bORDER\s+BY\b");
            if (ob.Count > 0) { orden = ultima.Substring(ob[0].Index); ultima = ultima.Substring(0, ob[0].Index); }
            ramas.Add(ultima);

            var primera = Columnas(ramas[0]);
            if (primera == null) return s;
            for (int r = 1; r < ramas.Count; r++)
            {
                var cols = Columnas(ramas[r]);
                if (cols == null) continue;
                bool cambio = false;
                for (int c = 0; c < cols.Item2.Count && c < primera.Item2.Count; c++)
                {
                    var lm = Regex.Match(cols.Item2[c].Trim(), "^(" + LitIni + @"\d+" + LitFin + @")(\s+(AS\s+)?\w+)?$", RO);
                    if (lm.Success && TextoLiteral(lm.Groups[1].Value, lits) == "''"
                        && Regex.IsMatch(primera.Item2[c].Trim(), @"^(\w+\.)?Fecha\w*(\s+(AS\s+)?\w+)?$", RO))
                    {
                        cols.Item2[c] = " " + Marca(lits, "'1900-01-01'") + lm.Groups[2].Value;
                        cambio = true;
                    }
                }
                if (cambio) ramas[r] = cols.Item1 + string.Join(",", cols.Item2) + cols.Item3;
            }
            if (orden != "")
            {
                var items = Dividir(orden.Substring(ob[0].Length), ',').Select(it =>
                {
                    var om = Regex.Match(it, @"^\s*(\w+)\.(\w+)(.*)$", RO | RegexOptions.Singleline);
                    if (!om.Success) return it;
                    foreach (var col in primera.Item2)
                    {
                        var cm = Regex.Match(col.Trim(), @"^(\w+)\.(\w+)(\s+(AS\s+)?(\w+))?$", RO);
                        if (cm.Success && string.Equals(cm.Groups[1].Value, om.Groups[1].Value, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(cm.Groups[2].Value, om.Groups[2].Value, StringComparison.OrdinalIgnoreCase))
                            return " " + (cm.Groups[5].Success ? cm.Groups[5].Value : cm.Groups[2].Value) + om.Groups[3].Value;
                    }
                    return " " + om.Groups[2].Value + om.Groups[3].Value;
                });
                orden = orden.Substring(0, ob[0].Length) + string.Join(",", items);
            }
            var sb = new StringBuilder(ramas[0]);
            for (int r = 1; r < ramas.Count; r++) sb.Append(uniones[r - 1].Value).Append(ramas[r]);
            return sb.Append(orden).ToString();
        }

        // (antes de la lista, columnas, desde FROM) de una SELECT; null si no se reconoce.
        static Tuple<string, List<string>, string> Columnas(string rama)
        {
            var sel = Regex.Match(rama, @"^\s*SELECT(\s+DISTINCT)?\s", RO);
            if (!sel.Success) return null;
            var from = ANivelCero(rama, @"\bFROM\b");
            int fin = from.Count > 0 ? from[0].Index : rama.Length;
            return Tuple.Create(rama.Substring(0, sel.Length), Dividir(rama.Substring(sel.Length, fin - sel.Length), ','), rama.Substring(fin));
        }

        // ---------- CREATE PROCEDURE -> función plpgsql ----------
        // CREATE PROCEDURE nombre @a INT, @b INT = 0 AS BEGIN ... END pasa a nombre(a integer, b integer
        // DEFAULT 0): RETURNS SETOF nombre_rN (un tipo compuesto con las columnas de la SELECT que da el
        // resultado, cada una escrita CAST(expr AS tipo) AS Nombre; sin CAST, texto) o RETURNS void.
        // Dentro: DECLARE, SET @v =, SELECT @v = ..., IF cond BEGIN ... END [ELSE BEGIN ... END],
        // INSERT/UPDATE/DELETE, RETURN y una SELECT de resultado (RETURN QUERY); cada sentencia acaba en ';'.
        // Los parámetros pasan a nombre.parametro y las variables a v_variable (#variable_conflict
        // use_column: un nombre sin calificar es la columna).
        // Un cuerpo que empieza IF @p IS NULL BEGIN ... RETURN; END, con @p = NULL, da dos funciones: sin
        // @p (y los que le siguen) ese bloque, con @p el resto; así una llamada sin @p puede devolver otras
        // columnas (SaldoxEmpresa).

        class Param { public string Nombre, Tipo, Defecto; }

        static string Procedimiento(string s, List<string> lits)
        {
            var m = Regex.Match(s, @"^(CREATE\s+(OR\s+ALTER\s+)?|ALTER\s+)PROC(EDURE)?\s+([\w.]+)\s*(.*?)\bAS\b(.*)$", RO | RegexOptions.Singleline);
            if (!m.Success) throw new ArgumentException("CREATE PROCEDURE no reconocido");
            string nombre = Tabla(m.Groups[4].Value).ToLowerInvariant();
            string ptxt = m.Groups[5].Value.Trim();
            if (ptxt.StartsWith("(") && ptxt.EndsWith(")")) ptxt = ptxt.Substring(1, ptxt.Length - 2);
            var pars = new List<Param>();
            foreach (var p in Dividir(ptxt, ',').Select(x => x.Trim()).Where(x => x != ""))
            {
                var pm = Regex.Match(p, @"^@(\w+)\s+(.+?)(\s*=\s*(.+))?$", RO | RegexOptions.Singleline);
                if (!pm.Success) throw new ArgumentException("Parámetro no reconocido: " + p);
                pars.Add(new Param { Nombre = pm.Groups[1].Value, Tipo = Tipo(pm.Groups[2].Value), Defecto = pm.Groups[3].Success ? pm.Groups[4].Value.Trim() : null });
            }
            string cuerpo = m.Groups[6].Value;
            int pos = 0;
            var sentencias = Bloque(cuerpo, ref pos, false);
            if (sentencias.Count == 1 && sentencias[0].Tipo == "BLOQUE") sentencias = sentencias[0].Hijos;

            var salida = new StringBuilder();
            var primera = sentencias.FirstOrDefault();
            Param opcional = null;
            if (primera != null && primera.Tipo == "IF" && primera.Sino == null)
            {
                var cm = Regex.Match(primera.Texto, @"^\s*@(\w+)\s+IS\s+NULL\s*$", RO);
                if (cm.Success) opcional = pars.FirstOrDefault(p => p.Nombre.Equals(cm.Groups[1].Value, StringComparison.OrdinalIgnoreCase) && p.Defecto != null && p.Defecto.Equals("NULL", StringComparison.OrdinalIgnoreCase));
            }
            if (opcional != null)
            {
                int k = pars.IndexOf(opcional);
                salida.Append(Funcion(nombre, pars.Take(k).ToList(), pars.Skip(k).ToList(), primera.Si, lits)).Append(";\n");
                var obligatorios = pars.Select((p, i) => i == k ? new Param { Nombre = p.Nombre, Tipo = p.Tipo } : p).ToList();
                salida.Append(Funcion(nombre, obligatorios, new List<Param>(), sentencias.Skip(1).ToList(), lits));
            }
            else salida.Append(Funcion(nombre, pars, new List<Param>(), sentencias, lits));
            return salida.ToString();
        }

        class Nodo { public string Tipo, Texto; public List<Nodo> Hijos, Si, Sino; }

        static readonly Regex Palabra = new Regex(@"\G\s*;*\s*(\w+)", RO);

        static List<Nodo> Bloque(string s, ref int pos, bool hastaEnd)
        {
            var r = new List<Nodo>();
            while (true)
            {
                var w = Palabra.Match(s, pos);
                if (!w.Success) { if (hastaEnd) throw new ArgumentException("Falta END"); return r; }
                string kw = w.Groups[1].Value.ToUpperInvariant();
                if (kw == "END" && hastaEnd) { pos = w.Index + w.Length; return r; }
                r.Add(Una(s, ref pos));
            }
        }

        static Nodo Una(string s, ref int pos)
        {
            var w = Palabra.Match(s, pos);
            string kw = w.Groups[1].Value.ToUpperInvariant();
            if (kw == "BEGIN")
            {
                pos = w.Index + w.Length;
                return new Nodo { Tipo = "BLOQUE", Hijos = Bloque(s, ref pos, true) };
            }
            if (kw == "IF")
            {
                int ini = w.Index + w.Length;
                var sig = ANivelCero(s.Substring(ini), @"\b(BEGIN|SELECT|INSERT|UPDATE|DELETE|SET|RETURN|DECLARE|IF)\b").FirstOrDefault();
                if (sig == null) throw new ArgumentException("IF sin sentencia");
                var n = new Nodo { Tipo = "IF", Texto = s.Substring(ini, sig.Index) };
                pos = ini + sig.Index;
                n.Si = Lista(Una(s, ref pos));
                var e = Palabra.Match(s, pos);
                if (e.Success && e.Groups[1].Value.Equals("ELSE", StringComparison.OrdinalIgnoreCase))
                {
                    pos = e.Index + e.Length;
                    n.Sino = Lista(Una(s, ref pos));
                }
                return n;
            }
            // sentencia simple hasta ';' fuera de paréntesis (o hasta el END del bloque)
            int a = w.Groups[1].Index, nivel = 0, i = a;
            for (; i < s.Length; i++)
            {
                if (s[i] == '(') nivel++;
                else if (s[i] == ')') nivel--;
                else if (s[i] == ';' && nivel == 0) break;
                else if (nivel == 0 && i > a && !EsPalabra(s[i - 1]) && string.Compare(s, i, "END", 0, 3, StringComparison.OrdinalIgnoreCase) == 0
                         && (i + 3 == s.Length || !EsPalabra(s[i + 3])) && !Regex.IsMatch(s.Substring(a, i - a), @"\bCASE\b", RO)) break;
            }
            pos = i;
            return new Nodo { Tipo = "SQL", Texto = s.Substring(a, i - a).Trim() };
        }

        static List<Nodo> Lista(Nodo n) => n.Tipo == "BLOQUE" ? n.Hijos : new List<Nodo> { n };

        static string Funcion(string nombre, List<Param> pars, List<Param> locales, List<Nodo> cuerpo, List<string> lits)
        {
            var vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var decl = new StringBuilder();
            foreach (var p in pars) vars[p.Nombre] = nombre + "." + p.Nombre.ToLowerInvariant();
            foreach (var p in locales)
            {
                vars[p.Nombre] = "v_" + p.Nombre.ToLowerInvariant();
                decl.Append("  v_").Append(p.Nombre.ToLowerInvariant()).Append(' ').Append(p.Tipo)
                    .Append(p.Defecto != null ? " := " + Expresiones(p.Defecto, lits) : "").Append(";\n");
            }
            List<string[]> resultado = null;
            var codigo = new StringBuilder();
            Cuerpo(nombre, cuerpo, vars, decl, codigo, "  ", lits, ref resultado);

            string firma = nombre + "(" + string.Join(", ", pars.Select(p => p.Nombre.ToLowerInvariant() + " " + p.Tipo
                + (p.Defecto != null ? " DEFAULT " + Expresiones(p.Defecto, lits) : ""))) + ")";
            var sb = new StringBuilder();
            string retorno = "void";
            if (resultado != null)
            {
                string tipoR = nombre + "_r" + pars.Count;
                sb.Append("DROP TYPE IF EXISTS ").Append(tipoR).Append(" CASCADE;\n");
                sb.Append("CREATE TYPE ").Append(tipoR).Append(" AS (")
                  .Append(string.Join(", ", resultado.Select(c => "\"" + c[0] + "\" " + c[1]))).Append(");\n");
                retorno = "SETOF " + tipoR;
            }
            sb.Append("CREATE OR REPLACE FUNCTION ").Append(firma).Append(" RETURNS ").Append(retorno)
              .Append(" LANGUAGE plpgsql AS $tsql$\n#variable_conflict use_column\n");
            if (decl.Length > 0) sb.Append("DECLARE\n").Append(decl);
            sb.Append("BEGIN\n").Append(codigo).Append("END $tsql$");
            return sb.ToString();
        }

        static void Cuerpo(string fn, List<Nodo> nodos, Dictionary<string, string> vars, StringBuilder decl, StringBuilder cod,
                           string sangria, List<string> lits, ref List<string[]> resultado)
        {
            foreach (var n in nodos)
            {
                if (n.Tipo == "BLOQUE") { Cuerpo(fn, n.Hijos, vars, decl, cod, sangria, lits, ref resultado); continue; }
                if (n.Tipo == "IF")
                {
                    cod.Append(sangria).Append("IF ").Append(Variables(Expresiones(n.Texto.Trim(), lits), vars)).Append(" THEN\n");
                    Cuerpo(fn, n.Si, vars, decl, cod, sangria + "  ", lits, ref resultado);
                    if (n.Sino != null)
                    {
                        cod.Append(sangria).Append("ELSE\n");
                        Cuerpo(fn, n.Sino, vars, decl, cod, sangria + "  ", lits, ref resultado);
                    }
                    cod.Append(sangria).Append("END IF;\n");
                    continue;
                }
                string t = n.Texto;
                Match m;
                if ((m = Regex.Match(t, @"^DECLARE\s+(.*)$", RO | RegexOptions.Singleline)).Success)
                {
                    foreach (var d in Dividir(m.Groups[1].Value, ','))
                    {
                        var dm = Regex.Match(d.Trim(), @"^@(\w+)\s+(AS\s+)?(.+?)(\s*=\s*(.+))?$", RO | RegexOptions.Singleline);
                        if (!dm.Success) throw new ArgumentException("DECLARE no reconocido: " + d);
                        string v = "v_" + dm.Groups[1].Value.ToLowerInvariant();
                        vars[dm.Groups[1].Value] = v;
                        decl.Append("  ").Append(v).Append(' ').Append(Tipo(dm.Groups[3].Value)).Append(";\n");
                        if (dm.Groups[4].Success)
                            cod.Append(sangria).Append(v).Append(" := ").Append(Variables(Expresiones(dm.Groups[5].Value, lits), vars)).Append(";\n");
                    }
                }
                else if ((m = Regex.Match(t, @"^SET\s+@(\w+)\s*=\s*(.*)$", RO | RegexOptions.Singleline)).Success)
                    cod.Append(sangria).Append(Variables("@" + m.Groups[1].Value, vars)).Append(" := ")
                       .Append(Variables(Expresiones(m.Groups[2].Value, lits), vars)).Append(";\n");
                else if (Regex.IsMatch(t, @"^RETURN\b", RO))
                    cod.Append(sangria).Append("RETURN;\n");
                else if (Regex.IsMatch(t, @"^SELECT\b", RO))
                {
                    string e = Expresiones(t, lits);
                    var col = Columnas(e);
                    if (col != null && col.Item2.Count > 0 && Regex.IsMatch(col.Item2[0], @"^\s*@\w+\s*=[^=]", RO))
                    {
                        var destinos = new List<string>();
                        var exprs = new List<string>();
                        foreach (var c in col.Item2)
                        {
                            var am = Regex.Match(c, @"^\s*(@\w+)\s*=(.*)$", RO | RegexOptions.Singleline);
                            destinos.Add(Variables(am.Groups[1].Value, vars));
                            exprs.Add(am.Groups[2].Value.Trim());
                        }
                        cod.Append(sangria).Append(Variables(col.Item1 + string.Join(", ", exprs) + " INTO " + string.Join(", ", destinos) + " " + col.Item3, vars).TrimEnd()).Append(";\n");
                    }
                    else
                    {
                        var cols = new List<string[]>();
                        var nuevas = new List<string>();
                        foreach (var c in col.Item2)
                        {
                            var cm = Regex.Match(c.Trim(), @"^(CAST\s*\((.*)\s+AS\s+([^()]+(\([^()]*\))?)\s*\))\s+(AS\s+)?(\w+)$", RO | RegexOptions.Singleline);
                            if (cm.Success) { cols.Add(new[] { cm.Groups[6].Value, cm.Groups[3].Value.Trim() }); nuevas.Add(c); continue; }
                            var am = Regex.Match(c.Trim(), @"^(.*\S)\s+AS\s+(\w+)$", RO | RegexOptions.Singleline);
                            string expr = am.Success ? am.Groups[1].Value : c.Trim();
                            string alias = am.Success ? am.Groups[2].Value : Regex.Match(c, @"(\w+)\W*$").Groups[1].Value;
                            // A column without CAST ... AS alias is cast to text and declared as
                            // text in the row type, so an int expression comes back as text,
                            // whereas SQL Server keeps the expression's own type.
                            cols.Add(new[] { alias, "text" });
                            nuevas.Add(" CAST(" + expr + " AS text) AS " + alias + " ");
                        }
                        // Only the first result SELECT sets the row type, and each later RETURN
                        // QUERY appends to the same set. Several SQL Server result sets therefore
                        // become one set here, and their columns must fit the first one's type.
                        if (resultado == null) resultado = cols;
                        cod.Append(sangria).Append("RETURN QUERY ").Append(Variables(col.Item1 + string.Join(",", nuevas) + col.Item3, vars).TrimEnd()).Append(";\n");
                    }
                }
                else
                    cod.Append(sangria).Append(Variables(Expresiones(t, lits), vars)).Append(";\n");
            }
        }

        static string Variables(string s, Dictionary<string, string> vars) =>
            Regex.Replace(s, @"(?<![\w@])@(\w+)", m =>
            {
                string v;
                if (vars.TryGetValue(m.Groups[1].Value, out v)) return v;
                throw new ArgumentException("Variable no declarada: @" + m.Groups[1].Value);
            });
    }
}
