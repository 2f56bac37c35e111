/*
 * Stores named parameter values in the Parametry table, keyed by the pair Podmiot and Symbol,
 * through the shared Module1.db object. DataRow2Parametry turns fetched rows into objects, and
 * Dopisz and Modyfikuj write them using value, DbType and size parameter triples. Writes never
 * take DataCzas from the object: the server's GetDate() stamps it on every insert and update.
 * DajParametr reads a value and inserts an empty row when none exists, and ZapiszWartoscParametru
 * updates an existing pair or inserts a new one.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Narzedzia;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
namespace Obiadek43
{
    [ InitDb ]
    [ InitUpr ]
    public class Parametry : IKlasaDziedzinowa
    {
        /// <summary>
        /// The initializers give 0, empty strings and DateTime.MinValue; DataRow2Parametry keeps
        /// these values when a column cannot be read.
        /// </summary>
        public int? podmiot = 0;
        public string symbol = "";
        public string wartosc = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue; //Nullable<DateTime> to samo co DateTime?

        public Parametry(int? podmiot, string symbol, string wartosc, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.symbol = symbol;
            this.wartosc = wartosc;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        public Parametry()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
	      // Adds the rows to the caller's DataSet under the table name Parametry and returns that
	      // same set.
	      Module1.db.PolDajDS_DA("select podmiot, symbol, wartosc, oper, dataCzas from Parametry", "Parametry", ds);

        // The key is the pair Podmiot and Symbol, so setting it throws if the loaded rows repeat a
        // pair.
        ds.Tables["Parametry"].PrimaryKey = new DataColumn[] { ds.Tables["Parametry"].Columns["Podmiot"], ds.Tables["Parametry"].Columns["Symbol"] };
        return ds;
        }

        public static Parametry DajObiekt(int? podmiot, string symbol)
        {
            // Both key parts must match. A null part is sent as DBNull, and under standard SQL an
            // equality test with NULL is never true, so the result is then null.
            DataTable dt = Module1.db.PolDajDT_DA("select podmiot, symbol, wartosc, oper, dataCzas from Parametry where Podmiot=@0 AND Symbol=@1", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);

            Parametry v = null;
            if (dt.Rows.Count > 0)
                v = Parametry.DataRow2Parametry(dt.Rows[0]);
            return v;
        }

        public static bool CzyIstnieje(int? podmiot, string symbol)
        {
            int ct=0;
            // A count above zero means the Podmiot and Symbol pair exists.
            ct = Module1.db.PolDajInt("select count(*) from Parametry where Podmiot=@0 AND Symbol=@1", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
	    return (ct > 0);
        }
        public bool Dopisz()
        {
            // Only four values are passed, because DataCzas is filled by GetDate() on the server;
            // the object's dataCzas is ignored.
            Module1.db.PolBezW("insert into Parametry(Podmiot, Symbol, Wartosc, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length, (object)wartosc ?? DBNull.Value, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, (object)oper ?? DBNull.Value, System.Data.DbType.AnsiString, oper == null ? 1 : oper.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // Matches the row by the current podmiot and symbol (@4, @5) and writes the same pair
            // back, so the key cannot change here, and DataCzas is restamped with GetDate(). A
            // missing row updates nothing and the method still returns true.
            Module1.db.PolBezW("update Parametry set Podmiot=@0, Symbol=@1, Wartosc=@2, Oper=@3, DataCzas=GetDate() where Podmiot=@4 and Symbol=@5", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length, (object)wartosc ?? DBNull.Value, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, (object)oper ?? DBNull.Value, System.Data.DbType.AnsiString, oper == null ? 1 : oper.Length, podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
            return true;

        }

        public bool Usun()
        {
            // Later in this method, committing or closing the transaction with false, and closing
            // the connection, happen only when OtworzTransakcje returns true.
            Module1.db.OtworzPolaczenie();
            bool jestTransakcja=Module1.db.OtworzTransakcje();
            // Changes only the in-memory object; the update below stamps DataCzas with GetDate()
            // instead.
            dataCzas = DateTime.Now;
            try
            {
                // The update and the delete run in one transaction, so the fresh values and
                // DataCzas reach the row just before it is removed.
                this.Modyfikuj();
		Module1.db.PolBezW("delete from Parametry where Podmiot=@0 and Symbol=@1 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
                    if(jestTransakcja)
                    {
                        Module1.db.ZamknijTransakcje(true);
                        Module1.db.ZamknijPolaczenie();
                    }
            }
            catch (Exception e)
            {
                if (jestTransakcja)
                {
                    // On failure, the transaction is closed with false and the connection is
                    // closed before the exception is rethrown.
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so one unreadable value leaves only its field at the
        /// initializer default. DataCzas is parsed from its ToString text, so it depends on the
        /// current culture.
        /// </summary>
        public static Parametry DataRow2Parametry(DataRow dr)
        {
            try
            {
                Parametry p = new Parametry();
                try { p.podmiot = dr.IsNull("Podmiot") ? (int?)null : int.Parse(dr["Podmiot"].ToString()); }
                catch { }
                try { p.symbol = dr.IsNull("Symbol") ? null : dr["Symbol"].ToString(); }
                catch { }
                try { p.wartosc = dr.IsNull("Wartosc") ? null : dr["Wartosc"].ToString(); }
                catch { }
                try { p.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { p.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return p;
            }
	    catch { return null; }
        }

        public static int SzukajPozWDT(Parametry x, DataTable dt)
        {
            if (x != null)
            {
                int wiersz = 0;
                // A row matches when both its Podmiot text and its Symbol text equal the object's;
                // a null symbol throws NullReferenceException on ToString. Example: for podmiot 2
                // and symbol A, a row with 2 and B is skipped, and a row with 2 and A returns its
                // index.
                while (wiersz < dt.Rows.Count && (dt.Rows[wiersz]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[wiersz]["Symbol"].ToString() != x.symbol.ToString())) { wiersz++; }
                if (wiersz == dt.Rows.Count) return -1; else return wiersz;
            }
            else return -1;
        }
        
          /// <summary>
          /// Returns the first row whose named column text equals the value, or null when nothing
          /// matches or the column name is unknown.
          /// </summary>
          public static Parametry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)  
            {
                try
                {
                    int wiersz = 0;
                    while (wiersz < dt.Rows.Count && dt.Rows[wiersz][nazwaKolumny].ToString() != wartKolumny) wiersz++;
                    if (wiersz == dt.Rows.Count) return null;
                    return Parametry.DataRow2Parametry(dt.Rows[wiersz]);
                }catch{ return null; }
            }
        /////////////////////////////////////// IKlasaDziedzinowa /////////////////////////////*
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any key; the other I_ methods also return fixed values without
            // touching the database.
            return null;
        }

        /// <summary>
        /// Sprawdza poprawnosc wartosci klucza
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Pobiera opis pola klucza
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Pobiera pola uzupelniajace istotne z punktu widzenia dziedziny
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        public static string DajParametr(int podmiot, String symbol)
        {
            // podmiot is a non-nullable int, so it is always sent as a value, never as DBNull.
            DataTable dt = Module1.db.PolDajDT_DA("select * from Parametry where podmiot=@0 and Symbol=@1", podmiot, System.Data.DbType.Int32, 32, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);

            Parametry p = new Parametry();
            // Returns the stored text, which is null when the Wartosc cell is NULL.
            if (dt.Rows.Count > 0)
            {
                p = Parametry.DataRow2Parametry(dt.Rows[0]);
                return p.wartosc;
            }
            else
            {
                // When no row exists, an empty parameter is inserted for this pair and an empty
                // string is returned, so the next call finds the row.
                p.oper = "";
                p.podmiot = podmiot;
                p.symbol = symbol;
                p.wartosc = "";
                p.Dopisz();
                return p.wartosc;
            }

        }

        public static void ZapiszWartoscParametru(int pPodmiot, String pSymbol, String pWartosc)
        {
            Parametry p;
            // Checks for the pair first, so an existing pair is updated with its loaded Oper
            // written back, and a new pair is inserted with an empty Oper. Example: saving 1, X, 5
            // when no row exists inserts 1, X, 5 with an empty Oper and the server time.
            if (Parametry.CzyIstnieje(pPodmiot, pSymbol))
            {
                p = Parametry.DajObiekt(pPodmiot, pSymbol);
                p.wartosc = pWartosc;
                p.Modyfikuj();
            }
            else
            {
                p = new Parametry();
                p.oper="";
                p.podmiot = pPodmiot;
                p.symbol = pSymbol;
                p.wartosc = pWartosc;

                p.Dopisz();
            }
        }
 
    }
}
