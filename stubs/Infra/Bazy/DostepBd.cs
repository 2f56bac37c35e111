// Stand-in for Infra.Bazy.DostepBd (in-house library, not available): database access for the program's T-SQL, run on MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Infra.Bazy
{
    /// <summary>
    /// Thin ADO.NET wrapper. Parameters come as flat triples (value, DbType, size) bound to @0, @1, ...
    /// The SQL Server connection string given to the constructor is used only for its Initial Catalog;
    /// the server is taken from the environment variable OBIADEK_MARIADB (a MySqlConnector connection
    /// string without a database), by default the private server of stubs/mariadb.sh.
    /// </summary>
    public class DostepBd
    {
        const string ZmiennaSerwera = "OBIADEK_MARIADB";
        const string DomyslnySerwer = "Server=127.0.0.1;Port=3307;User ID=obiadek;Password=obiadek";
        const string TrybSql = "MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES";

        /// <summary>Table names (lower case -> spelling) of the CREATE TABLE statements this process ran; read by AnalizaBazySql.</summary>
        internal static readonly Dictionary<string, string> NazwyTabel = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        readonly string polaczenie;
        MySqlConnection conn;
        MySqlTransaction tran;
        bool tranOtworzylaPolaczenie;

        public DostepBd(string polaczenie)
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = polaczenie ?? "" };
            object katalog = null;
            if (!cs.TryGetValue("Initial Catalog", out katalog)) cs.TryGetValue("Database", out katalog);
            string baza = string.IsNullOrWhiteSpace(katalog as string) ? "Obiadek" : ((string)katalog).Trim();

            var b = new MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable(ZmiennaSerwera) ?? DomyslnySerwer)
            {
                Database = baza,
                TreatTinyAsBoolean = true,
                NoBackslashEscapes = true,
                AllowUserVariables = true,
                ConvertZeroDateTime = true,
                CharacterSet = "utf8mb4",
            };
            this.polaczenie = b.ConnectionString;
            Przygotuj(b);
        }

        // ------------------------------------------------------------ connection and transaction

        public void OtworzPolaczenie()
        {
            if (conn != null) return;
            conn = NowePolaczenie(polaczenie);
        }

        /// <summary>No-op while a transaction is open.</summary>
        public void ZamknijPolaczenie()
        {
            if (tran != null || conn == null) return;
            conn.Dispose();
            conn = null;
        }

        /// <summary>Returns true if this call started a transaction, false if one was already open.</summary>
        public bool OtworzTransakcje()
        {
            if (tran != null) return false;
            bool otworzona = conn == null;
            OtworzPolaczenie();
            tran = conn.BeginTransaction();
            tranOtworzylaPolaczenie = otworzona;
            return true;
        }

        /// <summary>Commit (true) or roll back (false); does nothing without an open transaction. Closes the connection if OtworzTransakcje opened it.</summary>
        public void ZamknijTransakcje(bool zatwierdz)
        {
            if (tran == null) return;
            try
            {
                if (zatwierdz) tran.Commit();
                else try { tran.Rollback(); } catch (Exception) { /* the connection may already be gone */ }
            }
            finally
            {
                tran.Dispose();
                tran = null;
                if (tranOtworzylaPolaczenie)
                {
                    tranOtworzylaPolaczenie = false;
                    ZamknijPolaczenie();
                }
            }
        }

        // ------------------------------------------------------------ statements

        public void PolBezW(string sql, params object[] parametry)
        {
            Wykonaj(sql, parametry, true, cmd => cmd.ExecuteNonQuery(), 0);
        }

        public int PolDajInt(string sql, params object[] parametry)
        {
            return Wykonaj(sql, parametry, true, cmd => Convert.ToInt32(cmd.ExecuteScalar()), 0);
        }

        public DataTable PolDajDT_DA(string sql, params object[] parametry)
        {
            var dt = new DataTable();
            Wykonaj(sql, parametry, true, cmd => new MySqlDataAdapter(cmd).Fill(dt), 0);
            return dt;
        }

        /// <summary>Fills (appends to) table <paramref name="nazwaTabeli"/> of <paramref name="ds"/>, found case-insensitively; returns ds.</summary>
        public DataSet PolDajDS_DA(string sql, string nazwaTabeli, DataSet ds, params object[] parametry)
        {
            Wykonaj(sql, parametry, true, cmd =>
            {
                var da = new MySqlDataAdapter(cmd);
                DataTable t = ds.Tables[nazwaTabeli];
                return t != null ? da.Fill(t) : da.Fill(ds, nazwaTabeli);
            }, 0);
            return ds;
        }

        /// <summary>Runs the statement (the program sends UPDATEs through it) and returns what it read, if anything.</summary>
        public DataSet PolDajDS_DA(string sql, params object[] parametry)
        {
            var ds = new DataSet();
            Wykonaj(sql, parametry, true, cmd => new MySqlDataAdapter(cmd).Fill(ds), 0);
            return ds;
        }

        /// <summary>MariaDB SQL without translation (catalog queries of AnalizaBazySql).</summary>
        internal DataTable NatywnieDT(string sql, params object[] parametry)
        {
            var dt = new DataTable();
            Wykonaj(sql, parametry, false, cmd => new MySqlDataAdapter(cmd).Fill(dt), 0);
            return dt;
        }

        internal void NatywnieBezW(string sql, params object[] parametry)
        {
            Wykonaj(sql, parametry, false, cmd => cmd.ExecuteNonQuery(), 0);
        }

        T Wykonaj<T>(string sql, object[] parametry, bool tlumacz, Func<MySqlCommand, T> akcja, T pusty)
        {
            var typy = new List<DbType>();
            var lista = Parametry(parametry, typy);
            var tworzone = new List<string>();
            string tekst = tlumacz ? TlumaczSql.Tlumacz(sql, typy, tworzone) : sql;
            if (string.IsNullOrWhiteSpace(tekst)) return pusty;

            bool wlasne = conn == null;
            OtworzPolaczenie();
            try
            {
                T wynik;
                using (var cmd = new MySqlCommand(tekst, conn, tran))
                {
                    cmd.Parameters.AddRange(lista.ToArray());
                    wynik = akcja(cmd);
                }
                if (tworzone.Count > 0)
                {
                    lock (NazwyTabel) foreach (string t in tworzone) NazwyTabel[t] = t;
                    ZapewnijWyzwalacz(conn, tran);
                }
                return wynik;
            }
            catch (MySqlException e) when (e.Number == 1062 || e.Number == 1451 || e.Number == 1452 || e.Number == 1216 || e.Number == 1217)
            {
                string tekstSs = e.Number == 1062
                    ? "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key."
                    : "The statement conflicted with the FOREIGN KEY constraint.";
                throw new DataException(tekstSs + " " + e.Message, e);
            }
            finally
            {
                if (wlasne) ZamknijPolaczenie();
            }
        }

        /// <summary>Triples (value, DbType, size) to @0, @1, ...; Paczka is unwrapped; the size is ignored.</summary>
        static List<MySqlParameter> Parametry(object[] p, List<DbType> typy)
        {
            var lista = new List<MySqlParameter>();
            if (p == null) return lista;
            if (p.Length % 3 != 0) throw new ArgumentException("Parameters must come as (value, DbType, size) triples.");
            for (int i = 0; i < p.Length; i += 3)
            {
                object wartosc = p[i];
                var typ = (DbType)p[i + 1];
                var par = new MySqlParameter { ParameterName = "@" + (i / 3), DbType = typ };
                if (wartosc is Paczka pk)
                {
                    wartosc = pk.Wartosc;
                    par.Precision = pk.Precyzja;
                    par.Scale = pk.Skala;
                }
                if (wartosc is char c) wartosc = c.ToString();
                par.Value = wartosc ?? DBNull.Value;
                lista.Add(par);
                typy.Add(typ);
            }
            return lista;
        }

        // ------------------------------------------------------------ server-side setup

        static MySqlConnection NowePolaczenie(string cs)
        {
            var c = new MySqlConnection(cs);
            c.Open();
            using (var cmd = new MySqlCommand("SET SESSION sql_mode='" + TrybSql + "'", c)) cmd.ExecuteNonQuery();
            return c;
        }

        /// <summary>
        /// Run by every constructor (the program builds one instance; tests drop and re-create databases):
        /// the database, GetDate(), STR() and the Podmioty trigger, each only if missing.
        /// </summary>
        static void Przygotuj(MySqlConnectionStringBuilder b)
        {
            var bezBazy = new MySqlConnectionStringBuilder(b.ConnectionString) { Database = "" };
            using (var c = NowePolaczenie(bezBazy.ConnectionString))
            using (var cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + b.Database.Replace("`", "``")
                                              + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci", c))
                cmd.ExecuteNonQuery();
            using (var c = NowePolaczenie(b.ConnectionString))
            {
                foreach (string s in new[]
                {
                    "CREATE FUNCTION IF NOT EXISTS GetDate() RETURNS DATETIME(3) NOT DETERMINISTIC RETURN NOW(3)",
                    "CREATE FUNCTION IF NOT EXISTS STR(x DECIMAL(38,10), len INT, decs INT) RETURNS VARCHAR(64) DETERMINISTIC "
                        + "RETURN LPAD(REPLACE(FORMAT(x, decs, 'en_US'), ',', ''), len, ' ')",
                })
                    using (var cmd = new MySqlCommand(s, c)) cmd.ExecuteNonQuery();
                ZapewnijWyzwalacz(c, null);
            }
        }

        /// <summary>Tables whose rows the Podmioty trigger deletes first, in this order.</summary>
        static readonly string[] ZaleznePodmiotow = { "Wydanie", "WydanieNext", "PrzydzialKategorii", "Posilki", "PosilkiNext", "Dostawy", "Faktury" };

        /// <summary>
        /// InnoDB checks NO ACTION keys row by row during a cascade, so deleting a Podmiot would fail where SQL
        /// Server succeeds. A BEFORE DELETE trigger removes the dependent rows first. Created once Podmioty and
        /// all those tables exist.
        /// </summary>
        static void ZapewnijWyzwalacz(MySqlConnection c, MySqlTransaction t)
        {
            string lista = "'podmioty','" + string.Join("','", ZaleznePodmiotow).ToLowerInvariant() + "'";
            string spr = "SELECT (SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA=DATABASE() AND LOWER(TABLE_NAME) IN (" + lista + "))"
                       + " - (SELECT COUNT(*) FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA=DATABASE() AND LOWER(TRIGGER_NAME)='podmioty_usunzalezne')";
            using (var cmd = new MySqlCommand(spr, c, t))
                if (Convert.ToInt32(cmd.ExecuteScalar()) != ZaleznePodmiotow.Length + 1) return;
            string cialo = "CREATE TRIGGER IF NOT EXISTS Podmioty_UsunZalezne BEFORE DELETE ON Podmioty FOR EACH ROW BEGIN\n";
            foreach (string tab in ZaleznePodmiotow) cialo += "  DELETE FROM " + tab + " WHERE Podmiot = OLD.Podmiot;\n";
            cialo += "END";
            using (var cmd = new MySqlCommand(cialo, c, t)) cmd.ExecuteNonQuery();
        }
    }
}
