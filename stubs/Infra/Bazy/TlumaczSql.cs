// Stand-in helper for Infra.Bazy.DostepBd (in-house library, not available): rewrites the program's T-SQL into MariaDB's dialect.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    /// <summary>
    /// Rewrites T-SQL text on a small tokenizer that skips string literals,
    /// comments and [brackets]: batch splitting, DDL types, CONVERT, TOP, string +, IDENTITY_INSERT,
    /// table-valued functions. Comments are dropped.
    /// </summary>
    internal static class TlumaczSql
    {
        enum Rodzaj { Spacja, Tekst, Nawias, Slowo, Param, Liczba, Otw, Zam, Przecinek, Srednik, Kropka, Znak }

        sealed class Tok
        {
            public Rodzaj R;
            public string T;
            public Tok(Rodzaj r, string t) { R = r; T = t; }
            public bool Jest(string slowo) => (R == Rodzaj.Slowo) && string.Equals(T, slowo, StringComparison.OrdinalIgnoreCase);
            /// <summary>Identifier name without brackets (words and [names]).</summary>
            public string Nazwa => R == Rodzaj.Nawias ? T.Substring(1, T.Length - 2).Replace("]]", "]") : T;
        }

        /// <summary>Columns that are varchar/char in every table of Struktury.cs (Wartosc is not: it is decimal outside Parametry).</summary>
        static readonly HashSet<string> KolumnyTekstowe = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Adres", "DomyslnyRozklad", "Faktura", "FakturaZbiorcza", "GrupaNorm", "HasloPodm", "IdCPVWZZ", "IdDostawcy",
            "IdUmowy", "IdVol", "Jedn", "Menu", "Modul", "ModulDll", "Nazwa", "NazwaGrupy", "NazwaGrupyNorm", "NazwaPosilku",
            "NazwaSkr", "NrCPV", "NrProtInwent", "Oper", "Opis", "OpisNormy", "RodzajPolaczenia", "RozkladOsob", "Symbol",
            "Tabela", "TriggerDelete", "TriggerInsert", "TriggerUpdate", "VATNazwa"
        };

        static readonly HashSet<string> FunkcjeTekstowe = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "left", "right", "upper", "lower", "ltrim", "rtrim", "trim", "str", "substring", "replace", "char", "concat"
        };

        static readonly Regex Tvf = new Regex(@"^\s*select\s+\*\s+from\s+(?:\[?dbo\]?\.)\[?(\w+)\]?\s*\((.*)\)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        static readonly Regex Funkcja = new Regex(@"^\s*create\s+(?:or\s+alter\s+)?function\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\((.*?)\)\s*returns\s+table\s+as\s+return\s*\((.*)\)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// An inline table-valued function (CREATE [OR ALTER] FUNCTION f(@a type, ...) RETURNS TABLE AS
        /// RETURN (select ...)) becomes a procedure with the same name that returns the select, which
        /// the rewritten "select * from dbo.f(...)" calls.
        /// </summary>
        static string FunkcjaTabelaryczna(Match f, IList<DbType> typy, List<string> tworzone)
        {
            var parametry = new List<string>();
            string cialo = Tlumacz(f.Groups[3].Value, typy, tworzone);
            foreach (string definicja in f.Groups[2].Value.Split(','))
            {
                string[] czesci = definicja.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string nazwa = czesci[0].TrimStart('@');
                string typ = Regex.IsMatch(czesci[1], @"^\s*datetime\s*$", RegexOptions.IgnoreCase) ? "DATETIME(3)" : czesci[1].Trim();
                parametry.Add("IN p_" + nazwa + " " + typ);
                cialo = Regex.Replace(cialo, "@" + nazwa + @"\b", "p_" + nazwa, RegexOptions.IgnoreCase);
            }
            return "DROP PROCEDURE IF EXISTS " + f.Groups[1].Value + ";\nCREATE PROCEDURE " + f.Groups[1].Value
                + "(" + string.Join(", ", parametry) + ")\n" + cialo;
        }

        /// <summary>
        /// Translates one T-SQL text. <paramref name="typyParametrow"/> gives the DbType of @0, @1, ...
        /// (used to decide whether + is string concatenation). Tables created by the text are added to
        /// <paramref name="tworzoneTabele"/> with their spelling. Returns "" when nothing is left to run.
        /// </summary>
        public static string Tlumacz(string sql, IList<DbType> typyParametrow, List<string> tworzoneTabele)
        {
            if (string.IsNullOrWhiteSpace(sql)) return "";
            Match funkcja = Funkcja.Match(sql);
            if (funkcja.Success) return FunkcjaTabelaryczna(funkcja, typyParametrow, tworzoneTabele);
            var wynik = new StringBuilder();
            foreach (List<Tok> polecenie in Polecenia(Tokeny(sql)))
            {
                string s = TlumaczPolecenie(polecenie, typyParametrow, tworzoneTabele);
                if (string.IsNullOrWhiteSpace(s)) continue;
                if (wynik.Length > 0) wynik.Append(";\n");
                wynik.Append(s.Trim());
            }
            return wynik.ToString();
        }

        // ---------------------------------------------------------------- tokenizer

        static List<Tok> Tokeny(string s)
        {
            var lista = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int p = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    lista.Add(new Tok(Rodzaj.Spacja, s.Substring(p, i - p)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n' && s[i] != '\r') i++;
                    lista.Add(new Tok(Rodzaj.Spacja, " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int k = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = k < 0 ? n : k + 2;
                    lista.Add(new Tok(Rodzaj.Spacja, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { i += 2; continue; } i++; break; }
                        i++;
                    }
                    string t = s.Substring(p, i - p);
                    lista.Add(new Tok(Rodzaj.Tekst, t[0] == '\'' ? t : t.Substring(1)));
                }
                else if (c == '[')
                {
                    i++;
                    while (i < n)
                    {
                        if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') { i += 2; continue; } i++; break; }
                        i++;
                    }
                    lista.Add(new Tok(Rodzaj.Nawias, s.Substring(p, i - p)));
                }
                else if (c == '`' || c == '"')
                {
                    int k = s.IndexOf(c, i + 1);
                    i = k < 0 ? n : k + 1;
                    lista.Add(new Tok(Rodzaj.Nawias, "[" + s.Substring(p + 1, Math.Max(0, i - p - 2)) + "]"));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    lista.Add(new Tok(Rodzaj.Param, s.Substring(p, i - p)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    lista.Add(new Tok(Rodzaj.Liczba, s.Substring(p, i - p)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    lista.Add(new Tok(Rodzaj.Slowo, s.Substring(p, i - p)));
                }
                else
                {
                    i++;
                    Rodzaj r = c == '(' ? Rodzaj.Otw : c == ')' ? Rodzaj.Zam : c == ',' ? Rodzaj.Przecinek
                             : c == ';' ? Rodzaj.Srednik : c == '.' ? Rodzaj.Kropka : Rodzaj.Znak;
                    lista.Add(new Tok(r, c.ToString()));
                }
            }
            return lista;
        }

        /// <summary>Splits at top-level ';' and before every top-level CREATE/ALTER that does not start a statement.</summary>
        static List<List<Tok>> Polecenia(List<Tok> tokeny)
        {
            var wynik = new List<List<Tok>>();
            var biezace = new List<Tok>();
            int glebokosc = 0;
            foreach (Tok t in tokeny)
            {
                if (t.R == Rodzaj.Otw) glebokosc++;
                else if (t.R == Rodzaj.Zam) glebokosc--;
                bool podzial = glebokosc == 0 && (t.R == Rodzaj.Srednik
                    || ((t.Jest("create") || t.Jest("alter")) && biezace.Exists(x => x.R != Rodzaj.Spacja)));
                if (podzial)
                {
                    wynik.Add(biezace);
                    biezace = new List<Tok>();
                    if (t.R == Rodzaj.Srednik) continue;
                }
                biezace.Add(t);
            }
            wynik.Add(biezace);
            return wynik;
        }

        // ---------------------------------------------------------------- statements

        static string TlumaczPolecenie(List<Tok> tok, IList<DbType> typy, List<string> tworzone)
        {
            List<Tok> z = tok.FindAll(t => t.R != Rodzaj.Spacja);
            if (z.Count == 0) return "";
            // SET IDENTITY_INSERT t ON/OFF: AUTO_INCREMENT accepts explicit values anyway.
            if (z[0].Jest("set") && z.Count > 1 && z[1].Jest("identity_insert")) return "";
            if (z[0].Jest("create") || z[0].Jest("alter")) return Ddl(tok, z, tworzone);

            string tekst = Tekst(tok, 0, tok.Count);
            Match m = Tvf.Match(tekst);
            if (m.Success) return "CALL " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            return new Wyrazenia(tok, typy).Emituj(0, tok.Count);
        }

        static string Tekst(List<Tok> tok, int od, int doo)
        {
            var sb = new StringBuilder();
            for (int i = od; i < doo; i++) sb.Append(tok[i].T);
            return sb.ToString();
        }

        /// <summary>CREATE TABLE / ALTER TABLE: identity, datetime, bit, CLUSTERED.</summary>
        static string Ddl(List<Tok> tok, List<Tok> z, List<string> tworzone)
        {
            bool tworzenie = z.Count > 2 && z[0].Jest("create") && z[1].Jest("table");
            if (tworzenie && tworzone != null) tworzone.Add(z[2].Nazwa);
            var sb = new StringBuilder();
            var klucze = new List<string>();
            int glebokosc = 0;
            string kolumna = null;     // first word of the current column definition
            bool poczatekKolumny = false;
            for (int i = 0; i < tok.Count; i++)
            {
                Tok t = tok[i];
                if (t.R == Rodzaj.Otw)
                {
                    glebokosc++;
                    if (glebokosc == 1) poczatekKolumny = true;
                }
                else if (t.R == Rodzaj.Zam)
                {
                    if (glebokosc == 1 && tworzenie)
                        foreach (string k in klucze) sb.Append(", KEY (").Append(k).Append(')');
                    glebokosc--;
                }
                else if (t.R == Rodzaj.Przecinek && glebokosc == 1) poczatekKolumny = true;
                else if (t.R == Rodzaj.Slowo || t.R == Rodzaj.Nawias)
                {
                    if (poczatekKolumny) { kolumna = t.Nazwa; poczatekKolumny = false; }
                    else if (t.Jest("clustered") || t.Jest("nonclustered")) continue;
                    else if (t.Jest("identity") && glebokosc == 1)
                    {
                        int j = NastepnyZnaczacy(tok, i + 1);
                        if (j < tok.Count && tok[j].R == Rodzaj.Otw) i = Zamykajacy(tok, j);
                        sb.Append("AUTO_INCREMENT");
                        if (kolumna != null) klucze.Add(kolumna);
                        continue;
                    }
                    else if (t.Jest("datetime") && glebokosc == 1 && !ZaNimNawias(tok, i)) { sb.Append("datetime(3)"); continue; }
                    else if (t.Jest("bit") && glebokosc == 1) { sb.Append("tinyint(1)"); continue; }
                }
                sb.Append(t.T);
            }
            return sb.ToString();
        }

        static int NastepnyZnaczacy(List<Tok> tok, int i)
        {
            while (i < tok.Count && tok[i].R == Rodzaj.Spacja) i++;
            return i;
        }

        static int PoprzedniZnaczacy(List<Tok> tok, int i)
        {
            while (i >= 0 && tok[i].R == Rodzaj.Spacja) i--;
            return i;
        }

        static bool ZaNimNawias(List<Tok> tok, int i)
        {
            int j = NastepnyZnaczacy(tok, i + 1);
            return j < tok.Count && tok[j].R == Rodzaj.Otw;
        }

        /// <summary>Index of the ')' matching the '(' at <paramref name="otw"/> (or the last token).</summary>
        static int Zamykajacy(List<Tok> tok, int otw)
        {
            int g = 0;
            for (int i = otw; i < tok.Count; i++)
            {
                if (tok[i].R == Rodzaj.Otw) g++;
                else if (tok[i].R == Rodzaj.Zam && --g == 0) return i;
            }
            return tok.Count - 1;
        }

        static int Otwierajacy(List<Tok> tok, int zam)
        {
            int g = 0;
            for (int i = zam; i >= 0; i--)
            {
                if (tok[i].R == Rodzaj.Zam) g++;
                else if (tok[i].R == Rodzaj.Otw && --g == 0) return i;
            }
            return 0;
        }

        // ---------------------------------------------------------------- expressions (DML)

        /// <summary>CONVERT, TOP and string + over one statement, recursively per parenthesis group.</summary>
        sealed class Wyrazenia
        {
            readonly List<Tok> tok;
            readonly IList<DbType> typy;

            public Wyrazenia(List<Tok> tok, IList<DbType> typy) { this.tok = tok; this.typy = typy; }

            public string Emituj(int od, int doo)
            {
                var sb = new StringBuilder();
                string limit = null;
                for (int i = od; i < doo; i++)
                {
                    Tok t = tok[i];
                    if (t.Jest("convert") && ZaNimNawias(tok, i))
                    {
                        int o = NastepnyZnaczacy(tok, i + 1);
                        int c = Zamykajacy(tok, o);
                        sb.Append(Convert(o, c));
                        i = c;
                    }
                    else if (t.Jest("top") && limit == null && PoprzedniSelect(i))
                    {
                        // TOP n / TOP(n): dropped here, LIMIT n goes to the end of this SELECT.
                        int j = NastepnyZnaczacy(tok, i + 1);
                        if (j < doo && tok[j].R == Rodzaj.Otw)
                        {
                            int c = Zamykajacy(tok, j);
                            limit = Emituj(j + 1, c).Trim();
                            i = c;
                        }
                        else if (j < doo)
                        {
                            limit = tok[j].T;
                            i = j;
                        }
                    }
                    else if (t.R == Rodzaj.Otw)
                    {
                        int c = Zamykajacy(tok, i);
                        sb.Append('(').Append(Emituj(i + 1, Math.Min(c, doo))).Append(c < doo ? ")" : "");
                        i = c;
                    }
                    else if (t.R == Rodzaj.Znak && t.T == "+" && Tekstowy(i))
                        sb.Append("||");
                    else
                        sb.Append(t.T);
                }
                if (limit != null) sb.Append(" LIMIT ").Append(limit);
                return sb.ToString();
            }

            bool PoprzedniSelect(int i)
            {
                int j = PoprzedniZnaczacy(tok, i - 1);
                if (j >= 0 && (tok[j].Jest("distinct") || tok[j].Jest("all"))) j = PoprzedniZnaczacy(tok, j - 1);
                return j >= 0 && tok[j].Jest("select");
            }

            /// <summary>CONVERT(type, expr[, style]) between the parentheses o..c.</summary>
            string Convert(int o, int c)
            {
                var argumenty = new List<int[]>();
                int g = 0, start = o + 1;
                for (int i = o + 1; i < c; i++)
                {
                    if (tok[i].R == Rodzaj.Otw) g++;
                    else if (tok[i].R == Rodzaj.Zam) g--;
                    else if (tok[i].R == Rodzaj.Przecinek && g == 0) { argumenty.Add(new[] { start, i }); start = i + 1; }
                }
                argumenty.Add(new[] { start, c });
                if (argumenty.Count < 2) return "CONVERT(" + Emituj(o + 1, c) + ")";

                string typ = Regex.Replace(Tekst(tok, argumenty[0][0], argumenty[0][1]).Trim(), @"\s+", "").ToLowerInvariant();
                string wyr = Emituj(argumenty[1][0], argumenty[1][1]).Trim();
                if (typ.StartsWith("varbinary") || typ.StartsWith("binary"))
                {
                    string lit = wyr.Trim('\'');
                    if (lit.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return "UNHEX('" + lit.Substring(2) + "')";
                    return "CAST(" + wyr + " AS BINARY)";
                }
                if (typ == "bit")
                {
                    if (wyr == "0") return "FALSE";
                    if (wyr == "1") return "TRUE";
                    return "((" + wyr + ")<>0)";
                }
                return "CAST(" + wyr + " AS " + TypCast(typ) + ")";
            }

            static string TypCast(string typ)
            {
                Match m = Regex.Match(typ, @"^(\w+)(\(.*\))?$");
                string nazwa = m.Success ? m.Groups[1].Value : typ;
                string arg = m.Success ? m.Groups[2].Value : "";
                switch (nazwa)
                {
                    case "int": case "smallint": case "tinyint": case "bigint": case "integer": return "SIGNED";
                    case "varchar": case "nvarchar": case "char": case "nchar": return arg == "" || arg == "(max)" ? "CHAR" : "CHAR" + arg;
                    case "datetime": case "datetime2": case "smalldatetime": return "DATETIME(3)";
                    case "date": return "DATE";
                    case "decimal": case "numeric": return "DECIMAL" + arg;
                    case "money": return "DECIMAL(19,4)";
                    case "float": case "real": return "DOUBLE";
                    default: return typ.ToUpperInvariant();
                }
            }

            /// <summary>Is the + at index i a string concatenation?</summary>
            bool Tekstowy(int i)
            {
                return OperandTekstowy(PoprzedniZnaczacy(tok, i - 1), true) || OperandTekstowy(NastepnyZnaczacy(tok, i + 1), false);
            }

            bool OperandTekstowy(int j, bool zLewej)
            {
                if (j < 0 || j >= tok.Count) return false;
                Tok t = tok[j];
                switch (t.R)
                {
                    case Rodzaj.Tekst: return true;
                    case Rodzaj.Param: return ParametrTekstowy(t.T);
                    case Rodzaj.Zam:
                        if (!zLewej) return false;
                        int o = Otwierajacy(tok, j);
                        int f = PoprzedniZnaczacy(tok, o - 1);
                        return f >= 0 && FunkcjaTekstowa(f, o);
                    case Rodzaj.Slowo:
                    case Rodzaj.Nawias:
                        if (!zLewej)
                        {
                            int k = NastepnyZnaczacy(tok, j + 1);
                            if (k < tok.Count && tok[k].R == Rodzaj.Otw) return FunkcjaTekstowa(j, k);
                            // a.b.c: the last part is the column
                            while (k + 1 < tok.Count && tok[k].R == Rodzaj.Kropka)
                            {
                                j = NastepnyZnaczacy(tok, k + 1);
                                k = NastepnyZnaczacy(tok, j + 1);
                            }
                            if (j >= tok.Count) return false;
                        }
                        return KolumnyTekstowe.Contains(tok[j].Nazwa);
                    default: return false;
                }
            }

            bool FunkcjaTekstowa(int f, int o)
            {
                if (FunkcjeTekstowe.Contains(tok[f].T)) return true;
                if (tok[f].Jest("convert") || tok[f].Jest("cast"))
                {
                    string wnetrze = Tekst(tok, o + 1, Zamykajacy(tok, o)).ToLowerInvariant();
                    return Regex.IsMatch(wnetrze, tok[f].Jest("convert") ? @"^\s*n?(var)?char\b" : @"\bas\s+n?(var)?char\b");
                }
                return false;
            }

            bool ParametrTekstowy(string nazwa)
            {
                if (typy == null || nazwa.StartsWith("@@") || !int.TryParse(nazwa.Substring(1), out int n) || n >= typy.Count) return false;
                DbType d = typy[n];
                return d == DbType.AnsiString || d == DbType.String || d == DbType.AnsiStringFixedLength || d == DbType.StringFixedLength;
            }
        }
    }
}
