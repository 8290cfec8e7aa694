// Stand-in for SQL Server: one client session, run on PostgreSQL through Npgsql following the
// conventions shared with db/ (stored procedures are functions of schema dbo called with named
// notation, text commands run as PostgreSQL SQL). Each request runs in its own transaction and its whole
// answer is built in memory before it is sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    class Sesion : IDisposable
    {
        const int CmdSelect = 0xC1, CmdOtro = 0xC5;
        static readonly Regex Identificador = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        readonly NpgsqlConnection pg;
        volatile NpgsqlCommand actual;
        volatile bool cancelado;

        public Sesion(string cadenaPg)
        {
            var b = new NpgsqlConnectionStringBuilder(cadenaPg) { SearchPath = "dbo,public", CommandTimeout = 0, IncludeErrorDetail = true };
            pg = new NpgsqlConnection(b.ConnectionString);
            pg.Open();
        }

        public void Dispose() => pg.Dispose();

        /// <summary>Attention from the client: cancels the running PostgreSQL command.</summary>
        public void Cancelar()
        {
            cancelado = true;
            try { actual?.Cancel(); } catch { }
        }

        // ---------------------------------------------------------------- SQL batch

        public byte[] Lote(byte[] datos)
        {
            var l = new Lector(datos); l.SaltarEncabezados();
            string sql = Encoding.Unicode.GetString(datos, l.Pos, datos.Length - l.Pos);
            var r = new Respuesta();
            try
            {
                var partes = new Respuesta();
                EnTransaccion(() => Sentencias(partes, Partir(sql, null), new List<Param>(), Respuesta.TokDone));
                r = partes;
                r.Done(Respuesta.TokDone, 0, 0, 0);
            }
            catch (Exception e)
            {
                // Any failure ends the whole batch with one error token, and the results of
                // statements that already ran are dropped because r is the fresh Respuesta. SQL
                // Server sends those earlier results, and after many statement-level errors it
                // goes on with the next statement.
                r.Error(Mensaje(e), null);
                r.Done(Respuesta.TokDone, Respuesta.DoneError, 0, 0);
            }
            return r.Bytes();
        }

        // ---------------------------------------------------------------- RPC

        public byte[] Rpc(byte[] datos)
        {
            var r = new Respuesta();
            string proc = null;
            try
            {
                var l = new Lector(datos); l.SaltarEncabezados();
                int largo = l.U16();
                // Of the well-known procedure IDs, only sp_executesql (10) is run. Any other ID
                // becomes "#n", which then fails the name check in Procedimiento, while SQL Server
                // would run sp_prepare, sp_execute and the others.
                if (largo == 0xFFFF) { int id = l.U16(); proc = id == 10 ? "sp_executesql" : "#" + id; }
                else proc = l.Ucs2(largo);
                l.U16(); // OptionFlags
                var pars = new List<Param>();
                while (!l.Fin && l.Pos < datos.Length)
                {
                    byte sig = datos[l.Pos];
                    // Only the first RPC of the message runs and the bytes after it are ignored,
                    // whereas SQL Server runs each batched RPC in turn.
                    if (sig == 0xFF || sig == 0x80) break; // another RPC in the same batch: not supported
                    pars.Add(l.LeerParametro());
                }
                var partes = new Respuesta();
                string nombre = proc.Split('.').Last().Trim('[', ']', '"');
                if (nombre.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) EnTransaccion(() => ExecuteSql(partes, pars));
                else EnTransaccion(() => Procedimiento(partes, nombre, pars));
                r = partes;
                r.Done(Respuesta.TokDoneProc, 0, 0, 0);
            }
            catch (Exception e)
            {
                r.Error(Mensaje(e), proc);
                r.Done(Respuesta.TokDoneProc, Respuesta.DoneError, 0, 0);
            }
            return r.Bytes();
        }

        /// <summary>sp_executesql: @stmt, @params, then the values; @name becomes $n.</summary>
        void ExecuteSql(Respuesta r, List<Param> pars)
        {
            string stmt = pars.Count > 0 ? pars[0].Valor as string : null;
            if (stmt == null) throw new ArgumentException("sp_executesql sin @stmt");
            var valores = pars.Skip(2).ToList();
            var indices = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < valores.Count; i++) indices[valores[i].Nombre.TrimStart('@')] = i + 1;
            Sentencias(r, Partir(stmt, indices), valores, Respuesta.TokDoneInProc);
            r.ReturnStatus(0);
        }

        /// <summary>Runs statements one by one; each gives its result set and/or its count.</summary>
        void Sentencias(Respuesta r, List<string> sentencias, List<Param> valores, byte tokDone)
        {
            foreach (var s in sentencias)
            {
                using var cmd = Comando(s);
                foreach (var p in valores) cmd.Parameters.Add(ANpgsql(p, false));
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount > 0)
                {
                    var (cols, filas) = Leer(rd);
                    rd.Close();
                    EnviarConjunto(r, cols, filas, tokDone, CmdSelect, filas.Count);
                }
                else
                {
                    rd.Close();
                    if (rd.RecordsAffected >= 0) r.Done(tokDone, Respuesta.DoneMore | Respuesta.DoneCount, CmdOtro, rd.RecordsAffected);
                    else r.Done(tokDone, Respuesta.DoneMore, 0, 0);
                }
            }
        }

        /// <summary>A stored procedure: SELECT * FROM dbo.proc(p => $1, ...).</summary>
        void Procedimiento(Respuesta r, string nombre, List<Param> pars)
        {
            if (!Identificador.IsMatch(nombre)) throw new ArgumentException($"Nombre de procedimiento no válido: {nombre}");
            foreach (var p in pars)
                if (!Identificador.IsMatch(p.Nombre.TrimStart('@'))) throw new ArgumentException($"Nombre de parámetro no válido: {p.Nombre}");
            var (entradas, conDefault) = pars.Any(p => p.Salida || p.PorDefecto) ? Argumentos(nombre) : (null, null);

            var args = new List<string>();
            using var cmd = Comando(null);
            foreach (var p in pars)
            {
                string n = p.Nombre.TrimStart('@').ToLowerInvariant();
                if (p.Salida && !entradas.Contains(n)) continue;     // OUTPUT only: comes back as a column
                if (p.PorDefecto && conDefault.Contains(n)) continue; // "default" value: the function's DEFAULT applies, else NULL
                cmd.Parameters.Add(ANpgsql(p, true));
                args.Add($"\"{n}\" => ${cmd.Parameters.Count}");
            }
            cmd.CommandText = $"SELECT * FROM dbo.\"{nombre.ToLowerInvariant()}\"({string.Join(", ", args)})";

            List<Columna> cols; List<object[]> filas;
            using (var rd = cmd.ExecuteReader()) (cols, filas) = Leer(rd);

            // A single refcursor column: fetch each cursor whole and send it as a result set.
            if (cols.Count == 1 && cols[0].Nombre == "\0refcursor")
            {
                foreach (var f in filas.Where(f => f[0] is string))
                {
                    using var fc = Comando($"FETCH ALL FROM \"{((string)f[0]).Replace("\"", "\"\"")}\"");
                    using var rd = fc.ExecuteReader();
                    var (c2, f2) = Leer(rd);
                    rd.Close();
                    EnviarConjunto(r, c2, f2, Respuesta.TokDoneInProc, CmdSelect, f2.Count);
                }
                r.ReturnStatus(0);
                Salidas(r, pars, null, null);
                return;
            }

            // Special columns: output parameters, return_value, rows_affected (and void).
            object[] primera = filas.Count > 0 ? filas[0] : null;
            int? filasAfectadas = null; int retorno = 0;
            var normales = new List<int>();
            var salidas = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < cols.Count; i++)
            {
                string n = cols[i].Nombre;
                if (n == "\0void") continue;
                if (n.Equals("rows_affected", StringComparison.OrdinalIgnoreCase))
                { filasAfectadas = primera == null || primera[i] is DBNull ? 0 : Convert.ToInt32(primera[i]); continue; }
                if (n.Equals("return_value", StringComparison.OrdinalIgnoreCase))
                { retorno = primera == null || primera[i] is DBNull ? 0 : Convert.ToInt32(primera[i]); continue; }
                if (pars.Any(p => p.Salida && p.Nombre.TrimStart('@').Equals(n, StringComparison.OrdinalIgnoreCase)))
                { salidas[n] = i; continue; }
                normales.Add(i);
            }
            if (normales.Count > 0)
            {
                var c2 = normales.Select(i => cols[i]).ToList();
                var f2 = filas.Select(f => normales.Select(i => f[i]).ToArray()).ToList();
                EnviarConjunto(r, c2, f2, Respuesta.TokDoneInProc, filasAfectadas == null ? CmdSelect : CmdOtro, filasAfectadas ?? f2.Count);
            }
            else if (filasAfectadas != null)
                r.Done(Respuesta.TokDoneInProc, Respuesta.DoneMore | Respuesta.DoneCount, CmdOtro, filasAfectadas.Value);
            r.ReturnStatus(retorno);
            Salidas(r, pars, cols, salidas.ToDictionary(k => k.Key, k => (object)(primera == null ? DBNull.Value : primera[k.Value]), StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>One RETURNVALUE per OUTPUT parameter: from its column, else its own value.</summary>
        static void Salidas(Respuesta r, List<Param> pars, List<Columna> cols, Dictionary<string, object> valores)
        {
            for (int i = 0; i < pars.Count; i++)
            {
                var p = pars[i];
                if (!p.Salida) continue;
                string n = p.Nombre.TrimStart('@');
                if (valores != null && valores.TryGetValue(n, out var v))
                {
                    var c = cols.First(x => x.Nombre.Equals(n, StringComparison.OrdinalIgnoreCase));
                    var c2 = new Columna { Nombre = c.Nombre, Tipo = c.Tipo, Escala = c.Escala, Max = c.Tipo == Tipo.Texto && v is string s && s.Length > 4000 };
                    if (c2.Tipo == Tipo.Decimal && v is decimal d) c2.Escala = Math.Max(c2.Escala, d.Scale);
                    r.ReturnValue(i, p.Nombre, c2, v);
                }
                else
                {
                    var c = new Columna { Tipo = p.Tipo, Max = p.Valor is string s && s.Length > 4000, Escala = p.Valor is decimal d ? d.Scale : 0 };
                    r.ReturnValue(i, p.Nombre, c, p.Valor);
                }
            }
        }

        /// <summary>
        /// Names (lower case) of the input arguments (IN, INOUT, VARIADIC) of dbo.nombre, and of those
        /// that have a DEFAULT (the last pronargdefaults input arguments), over all its overloads.
        /// </summary>
        (HashSet<string>, HashSet<string>) Argumentos(string nombre)
        {
            var entradas = new HashSet<string>(); var conDefault = new HashSet<string>();
            using var cmd = Comando("SELECT p.proargnames, p.proargmodes::text[], p.pronargdefaults FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo' AND p.proname = $1");
            cmd.Parameters.Add(new NpgsqlParameter { Value = nombre.ToLowerInvariant(), NpgsqlDbType = NpgsqlDbType.Text });
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                if (rd.IsDBNull(0)) continue;
                var nombres = (string[])rd.GetValue(0);
                var modos = rd.IsDBNull(1) ? null : (string[])rd.GetValue(1);
                var ent = Enumerable.Range(0, nombres.Length).Where(i => modos == null || modos[i] is "i" or "b" or "v").Select(i => nombres[i].ToLowerInvariant()).ToList();
                entradas.UnionWith(ent);
                conDefault.UnionWith(ent.Skip(ent.Count - rd.GetInt16(2)));
            }
            return (entradas, conDefault);
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>BEGIN ... COMMIT as plain commands, so a COMMIT inside a batch does no harm.</summary>
        void EnTransaccion(Action accion)
        {
            // Unlike SQL Server in autocommit mode, where each statement commits on its own, a
            // failing statement here also rolls back every earlier statement of the same request.
            cancelado = false;
            Simple("BEGIN");
            try { accion(); }
            catch { try { Simple("ROLLBACK"); } catch { } throw; }
            Simple("COMMIT");
        }

        void Simple(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

        NpgsqlCommand Comando(string sql)
        {
            if (cancelado) throw new OperationCanceledException("Operación cancelada por el cliente");
            var c = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
            actual = c;
            return c;
        }

        /// <summary>Null values of a procedure call go untyped, so PostgreSQL takes the argument's type.</summary>
        static NpgsqlParameter ANpgsql(Param p, bool nuloSinTipo)
        {
            if (p.Valor == null && nuloSinTipo) return new NpgsqlParameter { Value = DBNull.Value };
            return new NpgsqlParameter
            {
                Value = p.Valor ?? DBNull.Value,
                NpgsqlDbType = p.Tipo switch
                {
                    Tipo.Int => NpgsqlDbType.Integer,
                    Tipo.BigInt => NpgsqlDbType.Bigint,
                    Tipo.Decimal => NpgsqlDbType.Numeric,
                    Tipo.Float => NpgsqlDbType.Double,
                    Tipo.Bit => NpgsqlDbType.Boolean,
                    Tipo.Fecha => NpgsqlDbType.Timestamp,
                    _ => NpgsqlDbType.Text,
                }
            };
        }

        /// <summary>Reads a whole result, mapping PostgreSQL types to the TDS ones.</summary>
        static (List<Columna>, List<object[]>) Leer(NpgsqlDataReader rd)
        {
            int n = rd.FieldCount;
            var cols = new List<Columna>();
            var oids = new uint[n];
            for (int i = 0; i < n; i++)
            {
                oids[i] = rd.GetDataTypeOID(i);
                var c = new Columna { Nombre = rd.GetName(i) };
                switch (oids[i])
                {
                    case 21: case 23: c.Tipo = Tipo.Int; break;
                    case 20: c.Tipo = Tipo.BigInt; break;
                    case 1700:
                        c.Tipo = Tipo.Decimal;
                        var m = Regex.Match(rd.GetDataTypeName(i), @"numeric\(\d+,(\d+)\)");
                        c.Escala = m.Success ? int.Parse(m.Groups[1].Value) : 0;
                        break;
                    case 700: case 701: c.Tipo = Tipo.Float; break;
                    case 16: c.Tipo = Tipo.Bit; break;
                    case 1114: case 1184: case 1082: c.Tipo = Tipo.Fecha; break;
                    default: c.Tipo = Tipo.Texto; break;
                }
                cols.Add(c);
            }
            if (n == 1 && oids[0] == 1790) cols[0].Nombre = "\0refcursor";
            for (int i = 0; i < n; i++) if (oids[i] == 2278) cols[i].Nombre = "\0void";

            var filas = new List<object[]>();
            while (rd.Read())
            {
                var f = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (oids[i] == 2278 || rd.IsDBNull(i)) { f[i] = DBNull.Value; continue; }
                    var c = cols[i];
                    switch (c.Tipo)
                    {
                        case Tipo.Int: f[i] = Convert.ToInt32(rd.GetValue(i)); break;
                        case Tipo.BigInt: f[i] = rd.GetInt64(i); break;
                        case Tipo.Decimal:
                            var d = rd.GetDecimal(i); f[i] = d;
                            break;
                        case Tipo.Float: f[i] = Convert.ToDouble(rd.GetValue(i)); break;
                        case Tipo.Bit: f[i] = rd.GetBoolean(i); break;
                        case Tipo.Fecha: f[i] = oids[i] == 1184 ? rd.GetDateTime(i).ToLocalTime() : rd.GetDateTime(i); break;
                        default:
                            var v = rd.GetValue(i);
                            f[i] = v is Array a ? "{" + string.Join(",", a.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))) + "}"
                                 : v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
                            break;
                    }
                }
                filas.Add(f);
            }
            return (cols, filas);
        }

        /// <summary>COLMETADATA + ROWs + DONE/DONEINPROC with the count.</summary>
        static void EnviarConjunto(Respuesta r, List<Columna> cols, List<object[]> filas, byte tokDone, int cmd, long cuenta)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                if (c.Tipo == Tipo.Decimal)
                    foreach (var f in filas) if (f[i] is decimal d && d.Scale > c.Escala) c.Escala = d.Scale;
                if (c.Tipo == Tipo.Texto)
                    c.Max = filas.Any(f => f[i] is string s && s.Length > 4000);
            }
            r.ColMetadata(cols);
            foreach (var f in filas) r.Fila(cols, f);
            r.Done(tokDone, Respuesta.DoneMore | Respuesta.DoneCount, cmd, cuenta);
        }

        static string Mensaje(Exception e)
        {
            Console.Error.WriteLine($"[{DateTime.Now:HH:mm:ss}] {e.GetType().Name}: {e.Message}");
            return e is PostgresException pe ? pe.MessageText : e.Message;
        }

        /// <summary>
        /// Splits SQL text into statements at top-level ';' and, when parametros is given, replaces
        /// each @name by $n, both outside string literals, quoted names, dollar quotes and comments.
        /// </summary>
        static List<string> Partir(string sql, Dictionary<string, int> parametros)
        {
            var res = new List<string>();
            var sb = new StringBuilder();
            bool contenido = false;
            int i = 0, n = sql.Length;
            void Copiar(int hasta) { sb.Append(sql, i, hasta - i); i = hasta; }
            while (i < n)
            {
                char c = sql[i];
                char sig = i + 1 < n ? sql[i + 1] : '\0';
                if (c == '\'' || c == '"')
                {
                    bool barra = c == '\'' && i > 0 && (sql[i - 1] == 'E' || sql[i - 1] == 'e') && (i < 2 || !char.IsLetterOrDigit(sql[i - 2]));
                    int j = i + 1;
                    while (j < n)
                    {
                        if (barra && sql[j] == '\\') { j += 2; continue; }
                        if (sql[j] == c) { if (j + 1 < n && sql[j + 1] == c) { j += 2; continue; } break; }
                        j++;
                    }
                    Copiar(Math.Min(j + 1, n)); contenido = true;
                }
                else if (c == '-' && sig == '-')
                {
                    int j = sql.IndexOf('\n', i); Copiar(j < 0 ? n : j);
                }
                else if (c == '/' && sig == '*')
                {
                    int j = i + 2, nivel = 1;
                    while (j < n && nivel > 0)
                    {
                        if (sql[j] == '/' && j + 1 < n && sql[j + 1] == '*') { nivel++; j += 2; }
                        else if (sql[j] == '*' && j + 1 < n && sql[j + 1] == '/') { nivel--; j += 2; }
                        else j++;
                    }
                    Copiar(j);
                }
                else if (c == '$' && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_'))
                         && Regex.Match(sql.Substring(i, Math.Min(n - i, 70)), @"^\$([A-Za-z_][A-Za-z0-9_]*)?\$") is var m && m.Success)
                {
                    int j = sql.IndexOf(m.Value, i + m.Length, StringComparison.Ordinal);
                    Copiar(j < 0 ? n : j + m.Length); contenido = true;
                }
                else if (c == '@' && parametros != null && (char.IsLetter(sig) || sig == '_'))
                {
                    int j = i + 1;
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    if (parametros.TryGetValue(sql.Substring(i + 1, j - i - 1), out int k)) { sb.Append('$').Append(k); i = j; }
                    else Copiar(j);
                    contenido = true;
                }
                else if (c == ';')
                {
                    if (contenido) res.Add(sb.ToString());
                    sb.Clear(); contenido = false; i++;
                }
                else
                {
                    if (!char.IsWhiteSpace(c)) contenido = true;
                    Copiar(i + 1);
                }
            }
            if (contenido) res.Add(sb.ToString());
            return res;
        }
    }
}
