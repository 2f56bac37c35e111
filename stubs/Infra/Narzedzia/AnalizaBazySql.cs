// Stand-in for Infra.Narzedzia.AnalizaBazySql (in-house library, not available): schema questions and foreign keys, over MariaDB's information_schema.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    public class AnalizaBazySql
    {
        /// <summary>
        /// Spelling of the program's tables (src/Struktury.cs, plus Obiadek from Obiadek.cs). MariaDB with
        /// lower_case_table_names=1 reports them in lower case; the backup uses the names as file names.
        /// </summary>
        static readonly string[] ZnaneTabele =
        {
            "WersjaDB", "Podmioty", "Dostawcy", "FakturyZbiorcze", "Faktury", "Kategorie", "KategorieCPV", "GrupyNorm",
            "Normy", "Parametry", "GrupyPosilkow", "DefPosilkow", "Posilki", "Produkty", "DefProdInstZywZyw",
            "PrzydzialKategorii", "Dostawy", "Wydanie", "UmowyRamowe", "Umowy_CPVWZZ", "XWersjaDb", "XTrigger",
            "PosilkiNext", "WydanieNext", "Serwis", "Obiadek"
        };

        readonly DostepBd db;

        public AnalizaBazySql(DostepBd db)
        {
            this.db = db;
        }

        public bool CzyJestTabela(string tabela)
        {
            DataTable dt = db.NatywnieDT("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA=DATABASE() AND LOWER(TABLE_NAME)=LOWER(@0)",
                                        tabela, DbType.String, tabela.Length);
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        /// <summary>DefPolTabeli of every column, in ordinal order, with T-SQL type names.</summary>
        public ArrayList DajDefPolTabeli(string tabela)
        {
            var wynik = new ArrayList();
            DataTable dt = db.NatywnieDT("SELECT COLUMN_NAME, DATA_TYPE, COLUMN_TYPE FROM information_schema.COLUMNS "
                                         + "WHERE TABLE_SCHEMA=DATABASE() AND LOWER(TABLE_NAME)=LOWER(@0) ORDER BY ORDINAL_POSITION",
                                         tabela, DbType.String, tabela.Length);
            foreach (DataRow r in dt.Rows)
                wynik.Add(new DefPolTabeli(r[0].ToString(), TypTSql(r[1].ToString(), r[2].ToString())));
            return wynik;
        }

        static string TypTSql(string typ, string pelnyTyp)
        {
            typ = typ.ToLowerInvariant();
            if (pelnyTyp.ToLowerInvariant().StartsWith("tinyint(1)") || typ == "bit") return "BIT";
            switch (typ)
            {
                case "double": return "FLOAT";
                case "float": return "REAL";
                case "text": case "tinytext": case "mediumtext": case "longtext": return "TEXT";
                case "blob": case "tinyblob": case "mediumblob": case "longblob": return "IMAGE";
                case "varbinary": return "BINARY";
                case "timestamp": return "DATETIME";
                default: return typ.ToUpperInvariant();
            }
        }

        /// <summary>Primary key column names in key order.</summary>
        public ArrayList DajPKTabeli(string tabela)
        {
            DataTable dt = db.NatywnieDT("SELECT COLUMN_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA=DATABASE() "
                                         + "AND LOWER(TABLE_NAME)=LOWER(@0) AND CONSTRAINT_NAME='PRIMARY' ORDER BY ORDINAL_POSITION",
                                         tabela, DbType.String, tabela.Length);
            return new ArrayList(dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        /// <summary>User tables of the database, with the program's spelling of their names.</summary>
        public ArrayList DajNazwyTabel()
        {
            DataTable dt = db.NatywnieDT("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA=DATABASE() "
                                         + "AND TABLE_TYPE='BASE TABLE' ORDER BY TABLE_NAME");
            var wynik = new ArrayList();
            foreach (DataRow r in dt.Rows)
            {
                string nazwa = r[0].ToString();
                string znana = ZnaneTabele.FirstOrDefault(z => string.Equals(z, nazwa, StringComparison.OrdinalIgnoreCase));
                if (znana == null) lock (DostepBd.NazwyTabel) DostepBd.NazwyTabel.TryGetValue(nazwa, out znana);
                wynik.Add(znana ?? nazwa);
            }
            return wynik;
        }

        /// <summary>Adds the keys of <paramref name="kluczeObce"/> (KluczeObce entries; same name = one multi-column key) to <paramref name="tabela"/>.</summary>
        public void DodajFK(string tabela, ArrayList kluczeObce)
        {
            foreach (var klucz in kluczeObce.Cast<KluczeObce>().GroupBy(k => k.NazwaKlucza, StringComparer.OrdinalIgnoreCase))
            {
                KluczeObce p = klucz.First();
                string kolumny = string.Join(", ", klucz.Select(k => k.Kolumna));
                db.NatywnieBezW("ALTER TABLE " + tabela + " ADD CONSTRAINT " + p.NazwaKlucza + " FOREIGN KEY (" + kolumny + ") REFERENCES "
                                + p.TabelaNadrzedna + " (" + kolumny + ") ON DELETE " + p.AkcjaUsuwania + " ON UPDATE " + p.AkcjaZmiany);
            }
        }

        /// <summary>Drops the foreign keys of <paramref name="tabelaPodrzedna"/> that refer to <paramref name="tabelaNadrzedna"/>; returns them for DodajFK.</summary>
        public ArrayList UsunFKMiedzyTabelami(string tabelaNadrzedna, string tabelaPodrzedna)
        {
            DataTable dt = db.NatywnieDT(
                "SELECT k.CONSTRAINT_NAME, k.COLUMN_NAME, r.DELETE_RULE, r.UPDATE_RULE "
                + "FROM information_schema.KEY_COLUMN_USAGE k JOIN information_schema.REFERENTIAL_CONSTRAINTS r "
                + "ON r.CONSTRAINT_SCHEMA=k.CONSTRAINT_SCHEMA AND r.CONSTRAINT_NAME=k.CONSTRAINT_NAME AND r.TABLE_NAME=k.TABLE_NAME "
                + "WHERE k.TABLE_SCHEMA=DATABASE() AND LOWER(k.TABLE_NAME)=LOWER(@0) AND LOWER(k.REFERENCED_TABLE_NAME)=LOWER(@1) "
                + "ORDER BY k.CONSTRAINT_NAME, k.ORDINAL_POSITION",
                tabelaPodrzedna, DbType.String, tabelaPodrzedna.Length, tabelaNadrzedna, DbType.String, tabelaNadrzedna.Length);
            var wynik = new ArrayList();
            foreach (DataRow r in dt.Rows)
                wynik.Add(new KluczeObce(r[0].ToString(), tabelaNadrzedna, r[1].ToString(), r[2].ToString().ToLowerInvariant(), r[3].ToString().ToLowerInvariant()));
            foreach (string nazwa in dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).Distinct())
                db.NatywnieBezW("ALTER TABLE " + tabelaPodrzedna + " DROP FOREIGN KEY " + nazwa);
            return wynik;
        }
    }
}
