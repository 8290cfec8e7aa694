// Stands in for the DevExpress criteria language (CriteriaOperator.Parse) as the XtraGrid uses
// it for ColumnView.ActiveFilterString, written from the program's calls. It reads the usual
// forms: [Campo] = 'texto', [X] > 5, [F] >= #2015-01-31#, comparisons with = == <> != < <= > >=,
// And / Or / Not (also && || !), parentheses, In (...), Between (a, b), Is [Not] Null, Like,
// and the functions Contains, StartsWith, EndsWith, IsNullOrEmpty and IsNull. Text compares
// ignore case, as the grid's filter does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A parsed filter: tells whether a row, read through a field reader, passes it.</summary>
    internal sealed class FiltroCriterio
    {
        private readonly Func<Func<string, object>, object> raiz;

        private FiltroCriterio(Func<Func<string, object>, object> raiz) { this.raiz = raiz; }

        public bool Cumple(Func<string, object> campo) { return raiz(campo) is bool b && b; }

        /// <summary>Parses the criteria text; throws FormatException on what it can't read.</summary>
        public static FiltroCriterio Parse(string texto)
        {
            var p = new Analizador(texto);
            var raiz = p.Or();
            if (p.Actual.Tipo != T.Fin) throw p.Error("unexpected '" + p.Actual.Texto + "'");
            return new FiltroCriterio(raiz);
        }

        private enum T { Fin, Campo, Cadena, Numero, Fecha, Ident, Op, AbreP, CierraP, Coma }

        private struct Token { public T Tipo; public string Texto; public object Valor; }

        private sealed class Analizador
        {
            private readonly string s;
            private int pos;
            public Token Actual;

            public Analizador(string texto) { s = texto ?? ""; Avanzar(); }

            public FormatException Error(string que)
            {
                // Unreadable text is reported here as a FormatException, whereas the DevExpress
                // criteria parser throws its own CriteriaParserException.
                return new FormatException("Invalid filter criteria \"" + s + "\": " + que + " at position " + pos);
            }

            public void Avanzar()
            {
                while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
                var t = new Token();
                if (pos >= s.Length) { t.Tipo = T.Fin; t.Texto = "end"; Actual = t; return; }
                char c = s[pos];
                int inicio = pos;
                if (c == '[')
                {
                    int fin = s.IndexOf(']', pos + 1);
                    if (fin < 0) throw Error("missing ]");
                    t.Tipo = T.Campo; t.Texto = s.Substring(pos + 1, fin - pos - 1); pos = fin + 1;
                }
                else if (c == '\'')
                {
                    var sb = new StringBuilder();
                    pos++;
                    while (true)
                    {
                        if (pos >= s.Length) throw Error("unterminated string");
                        if (s[pos] == '\'')
                        {
                            if (pos + 1 < s.Length && s[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                            pos++; break;
                        }
                        sb.Append(s[pos++]);
                    }
                    t.Tipo = T.Cadena; t.Valor = sb.ToString(); t.Texto = "'" + sb + "'";
                }
                else if (c == '#')
                {
                    int fin = s.IndexOf('#', pos + 1);
                    if (fin < 0) throw Error("missing #");
                    string f = s.Substring(pos + 1, fin - pos - 1);
                    DateTime d;
                    if (!DateTime.TryParse(f, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) throw Error("bad date #" + f + "#");
                    t.Tipo = T.Fecha; t.Valor = d; t.Texto = f; pos = fin + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && pos + 1 < s.Length && char.IsDigit(s[pos + 1])))
                {
                    while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                    if (pos < s.Length && (s[pos] == 'e' || s[pos] == 'E') && pos + 1 < s.Length && (char.IsDigit(s[pos + 1]) || s[pos + 1] == '-' || s[pos + 1] == '+'))
                    {
                        pos += 2;
                        while (pos < s.Length && char.IsDigit(s[pos])) pos++;
                    }
                    string n = s.Substring(inicio, pos - inicio);
                    while (pos < s.Length && char.IsLetter(s[pos])) pos++; // type suffix: 1m, 2.5d, 3L...
                    t.Tipo = T.Numero; t.Texto = n;
                    // Every number literal becomes a decimal, and any type suffix skipped above
                    // has no effect. In DevExpress the literal's form and suffix decide its type,
                    // so an integer without a suffix gives an Int32.
                    t.Valor = decimal.Parse(n, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_')) pos++;
                    t.Tipo = T.Ident; t.Texto = s.Substring(inicio, pos - inicio);
                }
                else if (c == '(') { t.Tipo = T.AbreP; t.Texto = "("; pos++; }
                else if (c == ')') { t.Tipo = T.CierraP; t.Texto = ")"; pos++; }
                else if (c == ',') { t.Tipo = T.Coma; t.Texto = ","; pos++; }
                else
                {
                    string[] ops = { "==", "<>", "!=", "<=", ">=", "&&", "||", "=", "<", ">", "!", "-" };
                    string op = null;
                    foreach (var o in ops) if (string.CompareOrdinal(s, pos, o, 0, o.Length) == 0) { op = o; break; }
                    if (op == null) throw Error("unexpected '" + c + "'");
                    t.Tipo = T.Op; t.Texto = op; pos += op.Length;
                }
                Actual = t;
            }

            private bool EsPalabra(string palabra)
            {
                return Actual.Tipo == T.Ident && string.Equals(Actual.Texto, palabra, StringComparison.OrdinalIgnoreCase);
            }

            private bool EsOp(string op) { return Actual.Tipo == T.Op && Actual.Texto == op; }

            private void Esperar(T tipo, string que)
            {
                if (Actual.Tipo != tipo) throw Error("expected " + que);
                Avanzar();
            }

            public Func<Func<string, object>, object> Or()
            {
                var izq = And();
                while (EsPalabra("Or") || EsOp("||"))
                {
                    Avanzar();
                    var a = izq; var b = And();
                    izq = f => Verdad(a(f)) || Verdad(b(f));
                }
                return izq;
            }

            private Func<Func<string, object>, object> And()
            {
                var izq = Not();
                while (EsPalabra("And") || EsOp("&&"))
                {
                    Avanzar();
                    var a = izq; var b = Not();
                    izq = f => Verdad(a(f)) && Verdad(b(f));
                }
                return izq;
            }

            private Func<Func<string, object>, object> Not()
            {
                if (EsPalabra("Not") || EsOp("!"))
                {
                    Avanzar();
                    var a = Not();
                    return f => !Verdad(a(f));
                }
                return Comparacion();
            }

            private Func<Func<string, object>, object> Comparacion()
            {
                var izq = Primario();
                bool negado = false;
                if (EsPalabra("Not")) { negado = true; Avanzar(); }
                Func<Func<string, object>, object> res = null;
                if (EsPalabra("Is"))
                {
                    Avanzar();
                    bool noNulo = false;
                    if (EsPalabra("Not")) { noNulo = true; Avanzar(); }
                    if (!EsPalabra("Null")) throw Error("expected Null");
                    Avanzar();
                    var a = izq;
                    res = f => EsNulo(a(f)) != noNulo;
                }
                else if (EsPalabra("In"))
                {
                    Avanzar();
                    var lista = Argumentos();
                    var a = izq;
                    res = f => { var v = a(f); foreach (var e in lista) if (Comparar(v, e(f)) == 0) return true; return false; };
                }
                else if (EsPalabra("Between"))
                {
                    Avanzar();
                    var lista = Argumentos();
                    if (lista.Count != 2) throw Error("Between needs two values");
                    var a = izq;
                    res = f => { var v = a(f); var d = Comparar(v, lista[0](f)); var h = Comparar(v, lista[1](f)); return d >= 0 && h <= 0 && d != null && h != null; };
                }
                else if (EsPalabra("Like"))
                {
                    Avanzar();
                    var patron = Primario();
                    var a = izq;
                    res = f => EsNulo(a(f)) || EsNulo(patron(f)) ? false : Parecido(Texto(a(f)), Texto(patron(f)));
                }
                else if (negado)
                {
                    throw Error("expected In, Between or Like after Not");
                }
                else if (Actual.Tipo == T.Op && Actual.Texto != "!" && Actual.Texto != "&&" && Actual.Texto != "||" && Actual.Texto != "-")
                {
                    string op = Actual.Texto;
                    Avanzar();
                    var der = Primario();
                    var a = izq;
                    res = f =>
                    {
                        int? c = Comparar(a(f), der(f));
                        if (c == null) return op == "<>" || op == "!=" ? (object)(EsNulo(a(f)) != EsNulo(der(f))) : false;
                        switch (op)
                        {
                            case "=": case "==": return c == 0;
                            case "<>": case "!=": return c != 0;
                            case "<": return c < 0;
                            case "<=": return c <= 0;
                            case ">": return c > 0;
                            default: return c >= 0;
                        }
                    };
                }
                if (res == null) return izq;
                if (negado) { var r = res; return f => !Verdad(r(f)); }
                return res;
            }

            private List<Func<Func<string, object>, object>> Argumentos()
            {
                Esperar(T.AbreP, "(");
                var lista = new List<Func<Func<string, object>, object>>();
                if (Actual.Tipo != T.CierraP)
                {
                    lista.Add(Or());
                    while (Actual.Tipo == T.Coma) { Avanzar(); lista.Add(Or()); }
                }
                Esperar(T.CierraP, ")");
                return lista;
            }

            private Func<Func<string, object>, object> Primario()
            {
                Token t = Actual;
                switch (t.Tipo)
                {
                    case T.Campo: Avanzar(); return f => f(t.Texto);
                    case T.Cadena: case T.Numero: case T.Fecha: Avanzar(); return f => t.Valor;
                    case T.AbreP:
                        {
                            Avanzar();
                            var e = Or();
                            Esperar(T.CierraP, ")");
                            return e;
                        }
                    case T.Op:
                        if (t.Texto == "-")
                        {
                            Avanzar();
                            var a = Primario();
                            return f => { var v = a(f); return EsNumero(v) ? (object)(-Convert.ToDecimal(v)) : null; };
                        }
                        break;
                    case T.Ident:
                        Avanzar();
                        if (string.Equals(t.Texto, "True", StringComparison.OrdinalIgnoreCase)) return f => true;
                        if (string.Equals(t.Texto, "False", StringComparison.OrdinalIgnoreCase)) return f => false;
                        if (string.Equals(t.Texto, "Null", StringComparison.OrdinalIgnoreCase)) return f => null;
                        return Funcion(t.Texto, Argumentos());
                }
                throw Error("unexpected '" + t.Texto + "'");
            }

            private Func<Func<string, object>, object> Funcion(string nombre, List<Func<Func<string, object>, object>> args)
            {
                Func<int, Func<Func<string, object>, object>> arg = i =>
                {
                    if (i >= args.Count) throw Error(nombre + " needs more arguments");
                    return args[i];
                };
                switch (nombre.ToLowerInvariant())
                {
                    case "contains": { var a = arg(0); var b = arg(1); return f => !EsNulo(a(f)) && Texto(a(f)).IndexOf(Texto(b(f)), StringComparison.CurrentCultureIgnoreCase) >= 0; }
                    case "startswith": { var a = arg(0); var b = arg(1); return f => !EsNulo(a(f)) && Texto(a(f)).StartsWith(Texto(b(f)), StringComparison.CurrentCultureIgnoreCase); }
                    case "endswith": { var a = arg(0); var b = arg(1); return f => !EsNulo(a(f)) && Texto(a(f)).EndsWith(Texto(b(f)), StringComparison.CurrentCultureIgnoreCase); }
                    case "isnullorempty": { var a = arg(0); return f => EsNulo(a(f)) || Texto(a(f)).Length == 0; }
                    case "isnull":
                        {
                            var a = arg(0);
                            if (args.Count == 1) return f => EsNulo(a(f));
                            var b = arg(1);
                            return f => EsNulo(a(f)) ? b(f) : a(f);
                        }
                }
                // Only Contains, StartsWith, EndsWith, IsNullOrEmpty and IsNull are known here, so
                // any other name throws. The DevExpress criteria language also knows many more
                // functions, such as Len, Upper and Trim.
                throw Error("unknown function " + nombre);
            }
        }

        private static bool Verdad(object v) { return v is bool b && b; }
        private static bool EsNulo(object v) { return v == null || v is DBNull; }
        private static string Texto(object v) { return EsNulo(v) ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }

        private static bool EsNumero(object v)
        {
            return v is decimal || v is double || v is float || v is int || v is long || v is short
                || v is byte || v is sbyte || v is uint || v is ulong || v is ushort;
        }

        /// <summary>Orders two values (numbers, dates, booleans, text without case); null when either is null.</summary>
        internal static int? Comparar(object a, object b)
        {
            if (EsNulo(a) || EsNulo(b)) return null;
            try
            {
                if (a is DateTime || b is DateTime)
                    return Convert.ToDateTime(a, CultureInfo.CurrentCulture).CompareTo(Convert.ToDateTime(b, CultureInfo.CurrentCulture));
                if (a is bool || b is bool)
                    return Convert.ToBoolean(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToBoolean(b, CultureInfo.InvariantCulture));
                decimal x, y;
                if (EsNumero(a) && EsNumero(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                if (EsNumero(a) && decimal.TryParse(Texto(b), NumberStyles.Float, CultureInfo.InvariantCulture, out y)) return Convert.ToDecimal(a).CompareTo(y);
                if (EsNumero(b) && decimal.TryParse(Texto(a), NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return x.CompareTo(Convert.ToDecimal(b));
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            catch (OverflowException) { }
            return string.Compare(Texto(a), Texto(b), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool Parecido(string valor, string patron)
        {
            var rx = "^" + Regex.Escape(patron).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(valor, rx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
