/*
 * Maps rows of the Obiadek table to Obiadek objects and back, through the static DostepBd stored
 * by SetBaza, which every data method uses and which must be set before any of them runs. Reads go
 * through PolDajDS_DA, PolDajDT_DA or PolDajInt, and each fetched row becomes an object via
 * DataRow2Obiadek. Writes go through PolBezW, with each parameter passed as a value, DbType and
 * size triple. NrEwid is the key for loading, updating and deleting, and IdObiadek gives a second
 * lookup path. Usun runs an update and a delete inside one transaction.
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
    public class Obiadek : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza runs, so any
        /// query made before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr; 
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// The field initializers give a new object 0, empty strings, DateTime.MinValue and false.
        /// DataRow2Obiadek keeps these values as the fallback whenever a column cannot be read.
        /// </summary>
        public int? nrEwid = 0;
        public string idObiadek = "";
        public string placowkaNazwa = "";
        public string placowkaAdres = "";
        public string wersja = "";
        public DateTime? dataLicencjiDo = DateTime.MinValue; //Nullable<DateTime> to samo co DateTime?
        public DateTime? ostatniaAktywnosc = DateTime.MinValue; //Nullable<DateTime> to samo co DateTime?
        public string uwagi = "";
        public string sprzedawca = "";
        public bool? blokada = false;
        public bool? wybrany = false;

        public Obiadek(int? nrEwid, string idObiadek, string placowkaNazwa, string placowkaAdres, string wersja, DateTime? dataLicencjiDo, DateTime? ostatniaAktywnosc, string uwagi, string sprzedawca, bool? blokada, bool? wybrany)
        {
            this.nrEwid = nrEwid;
            this.idObiadek = idObiadek;
            this.placowkaNazwa = placowkaNazwa;
            this.placowkaAdres = placowkaAdres;
            this.wersja = wersja;
            this.dataLicencjiDo = dataLicencjiDo;
            this.ostatniaAktywnosc = ostatniaAktywnosc;
            this.uwagi = uwagi;
            this.sprzedawca = sprzedawca;
            this.blokada = blokada;
            this.wybrany = wybrany;
        }


        /// <summary>
        /// Leaves every field at its initializer value; DataRow2Obiadek starts from this and then
        /// fills the fields one by one.
        /// </summary>
        public Obiadek()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
	      // Fills or adds a table named Obiadek inside the caller's DataSet and returns that same
	      // set, so several tables can share one DataSet.
	      baza.PolDajDS_DA("select nrEwid, idObiadek, placowkaNazwa, placowkaAdres, wersja, dataLicencjiDo, ostatniaAktywnosc, uwagi, sprzedawca, blokada, wybrany from Obiadek", "Obiadek", ds);

        // Looking up a column by name in a DataColumnCollection ignores case when there is no
        // exact match, so "NrEwid" finds the selected nrEwid column. The key lets Rows.Find locate
        // rows by NrEwid.
        ds.Tables["Obiadek"].PrimaryKey = new DataColumn[] { ds.Tables["Obiadek"].Columns["NrEwid"] };
        return ds;
        }

        public static Obiadek DajObiekt(int? nrEwid)
        {
            // A null nrEwid is sent as DBNull with size 1; otherwise it is sent as Int32 with size
            // 4. Under standard SQL, comparing with NULL is never true, so a null key matches no
            // row and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, idObiadek, placowkaNazwa, placowkaAdres, wersja, dataLicencjiDo, ostatniaAktywnosc, uwagi, sprzedawca, blokada, wybrany from Obiadek where NrEwid=@0", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1);

            Obiadek v = null;
            // Only the first row is mapped; an empty result gives null.
            if (dt.Rows.Count > 0)
                v = Obiadek.DataRow2Obiadek(dt.Rows[0]);
            return v;
        }

        public static bool CzyIstnieje(int? nrEwid)
        {
            int ct=0;
            // Counts the matching rows; any count above zero means the key exists.
            ct = baza.PolDajInt("select count(*) from Obiadek where NrEwid=@0", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1);
	    return (ct > 0);
        }
        public bool Dopisz()
        {
            // Strings are sent as AnsiString sized to their length (an empty string has size 0),
            // or as DBNull with size 1 when null. Dates and flags become DBNull when they have no
            // value. The method returns true whenever PolBezW returns without throwing.
            baza.PolBezW("insert into Obiadek(NrEwid, IdObiadek, PlacowkaNazwa, PlacowkaAdres, Wersja, DataLicencjiDo, OstatniaAktywnosc, Uwagi, Sprzedawca, Blokada, Wybrany) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)idObiadek ?? DBNull.Value, System.Data.DbType.AnsiString, idObiadek == null ? 1 : idObiadek.Length, (object)placowkaNazwa ?? DBNull.Value, System.Data.DbType.AnsiString, placowkaNazwa == null ? 1 : placowkaNazwa.Length, (object)placowkaAdres ?? DBNull.Value, System.Data.DbType.AnsiString, placowkaAdres == null ? 1 : placowkaAdres.Length, (object)wersja ?? DBNull.Value, System.Data.DbType.AnsiString, wersja == null ? 1 : wersja.Length, dataLicencjiDo.HasValue ? (object)dataLicencjiDo : DBNull.Value, System.Data.DbType.DateTime, dataLicencjiDo.HasValue ? 4 : 1, ostatniaAktywnosc.HasValue ? (object)ostatniaAktywnosc : DBNull.Value, System.Data.DbType.DateTime, ostatniaAktywnosc.HasValue ? 4 : 1, (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, (object)sprzedawca ?? DBNull.Value, System.Data.DbType.AnsiString, sprzedawca == null ? 1 : sprzedawca.Length, blokada.HasValue ? (object)blokada : DBNull.Value, System.Data.DbType.Boolean, 1, wybrany.HasValue ? (object)wybrany : DBNull.Value, System.Data.DbType.Boolean, 1);
            return true;
        }

        public bool Modyfikuj()
        {
            // The row is matched by the object's current nrEwid (@11), and NrEwid is set to that
            // same value, so this method cannot move a row to a new key. If no row matches,
            // nothing changes and the method still returns true.
            baza.PolBezW("update Obiadek set NrEwid=@0, IdObiadek=@1, PlacowkaNazwa=@2, PlacowkaAdres=@3, Wersja=@4, DataLicencjiDo=@5, OstatniaAktywnosc=@6, Uwagi=@7, Sprzedawca=@8, Blokada=@9, Wybrany=@10 where NrEwid=@11", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, (object)idObiadek ?? DBNull.Value, System.Data.DbType.AnsiString, idObiadek == null ? 1 : idObiadek.Length, (object)placowkaNazwa ?? DBNull.Value, System.Data.DbType.AnsiString, placowkaNazwa == null ? 1 : placowkaNazwa.Length, (object)placowkaAdres ?? DBNull.Value, System.Data.DbType.AnsiString, placowkaAdres == null ? 1 : placowkaAdres.Length, (object)wersja ?? DBNull.Value, System.Data.DbType.AnsiString, wersja == null ? 1 : wersja.Length, dataLicencjiDo.HasValue ? (object)dataLicencjiDo : DBNull.Value, System.Data.DbType.DateTime, dataLicencjiDo.HasValue ? 4 : 1, ostatniaAktywnosc.HasValue ? (object)ostatniaAktywnosc : DBNull.Value, System.Data.DbType.DateTime, ostatniaAktywnosc.HasValue ? 4 : 1, (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, (object)sprzedawca ?? DBNull.Value, System.Data.DbType.AnsiString, sprzedawca == null ? 1 : sprzedawca.Length, blokada.HasValue ? (object)blokada : DBNull.Value, System.Data.DbType.Boolean, 1, wybrany.HasValue ? (object)wybrany : DBNull.Value, System.Data.DbType.Boolean, 1, nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1);
            return true;

        }

        public bool Usun()
        {
            // The connection and the transaction are opened here so that the update and the delete
            // below run together.
            baza.OtworzPolaczenie();
            // Later in this method, committing or closing the transaction and the connection
            // happens only when this call returned true.
            bool jestTransakcja=baza.OtworzTransakcje();
            try
            {
                // Writes the object's current values to the row just before the row is removed,
                // inside the same transaction.
                this.Modyfikuj();
		baza.PolBezW("delete from Obiadek where NrEwid=@0 ", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1);
                    if(jestTransakcja)
                    {
                        // Reached only after both the update and the delete have returned without
                        // throwing.
                        baza.ZamknijTransakcje(true);
                        baza.ZamknijPolaczenie();
                    }
            }
            catch (Exception e)
            {
                // On any failure, the transaction is closed with false instead of true and the
                // connection is closed before the exception is rethrown.
                if (jestTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        /// <summary>
        /// Each field is read in its own try, so a missing column or an unparsable value leaves
        /// only that field at its initializer default while the rest still load; a DB NULL gives a
        /// null field instead. For example, a Blokada cell holding True parses to true, but a cell
        /// whose text is 1 makes bool.Parse throw and leaves blokada false. Dates go through
        /// ToString and DateTime.Parse, so they rely on the current culture.
        /// </summary>
        public static Obiadek DataRow2Obiadek(DataRow dr)
        {
            try
            {
                Obiadek p = new Obiadek();
                try { p.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { p.idObiadek = dr.IsNull("IdObiadek") ? null : dr["IdObiadek"].ToString(); }
                catch { }
                try { p.placowkaNazwa = dr.IsNull("PlacowkaNazwa") ? null : dr["PlacowkaNazwa"].ToString(); }
                catch { }
                try { p.placowkaAdres = dr.IsNull("PlacowkaAdres") ? null : dr["PlacowkaAdres"].ToString(); }
                catch { }
                try { p.wersja = dr.IsNull("Wersja") ? null : dr["Wersja"].ToString(); }
                catch { }
                try { p.dataLicencjiDo = dr.IsNull("DataLicencjiDo") ? (DateTime?)null : DateTime.Parse(dr["DataLicencjiDo"].ToString()); }
                catch { }
                try { p.ostatniaAktywnosc = dr.IsNull("OstatniaAktywnosc") ? (DateTime?)null : DateTime.Parse(dr["OstatniaAktywnosc"].ToString()); }
                catch { }
                try { p.uwagi = dr.IsNull("Uwagi") ? null : dr["Uwagi"].ToString(); }
                catch { }
                try { p.sprzedawca = dr.IsNull("Sprzedawca") ? null : dr["Sprzedawca"].ToString(); }
                catch { }
                try { p.blokada = dr.IsNull("Blokada") ? (bool?)null : bool.Parse(dr["Blokada"].ToString()); }
                catch { }
                try { p.wybrany = dr.IsNull("Wybrany") ? (bool?)null : bool.Parse(dr["Wybrany"].ToString()); }
                catch { }
                return p;
            }
	    catch { return null; }
        }

        /// <summary>
        /// Scans the rows in order, comparing the text of NrEwid with x.nrEwid, and returns the
        /// first matching index, or -1 for a null x or no match. A null nrEwid becomes an empty
        /// string, which matches a row whose NrEwid is DBNull.
        /// </summary>
        public static int SzukajPozWDT(Obiadek x, DataTable dt)
        {
            if (x != null)
            {
                int wiersz = 0;
                while (wiersz < dt.Rows.Count && dt.Rows[wiersz]["NrEwid"].ToString() != x.nrEwid.ToString()) { wiersz++; }
                if (wiersz == dt.Rows.Count) return -1; else return wiersz;
            }
            else return -1;
        }
        
          /// <summary>
          /// Returns the first row whose named column has exactly the given text, mapped by
          /// DataRow2Obiadek. No match, or an unknown column name that makes the indexer throw,
          /// gives null.
          /// </summary>
          public static Obiadek SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)  
            {
                try
                {
                    int wiersz = 0;
                    while (wiersz < dt.Rows.Count && dt.Rows[wiersz][nazwaKolumny].ToString() != wartKolumny) wiersz++;
                    if (wiersz == dt.Rows.Count) return null;
                    return Obiadek.DataRow2Obiadek(dt.Rows[wiersz]);
                }catch{ return null; }
            }
        /////////////////////////////////////// IKlasaDziedzinowa /////////////////////////////*
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any key without reading the database; the other I_ methods below
            // also return fixed values.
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

        public static Obiadek DajObiekt(string pIdObiadek)
        {
            // Matches on IdObiadek instead of NrEwid and selects every column. A null pIdObiadek
            // throws NullReferenceException on .Length before any query runs. If several rows
            // share the value, only the first one returned is mapped.
            DataTable dt = baza.PolDajDT_DA("select * from Obiadek where IdObiadek=@0", pIdObiadek, System.Data.DbType.String, pIdObiadek.Length);

            Obiadek v = null;
            if (dt.Rows.Count > 0)
                v = Obiadek.DataRow2Obiadek(dt.Rows[0]);
            return v;
        }

        public static int DajMaxNrEwid()
        {
            // For example, with rows numbered 3 and 7 the query yields 7.
            string sql = "select max(nrEwid) from Obiadek";
            int max = 0;
            try
            {
                // Any exception thrown by the query leaves max at 0.
                max = baza.PolDajInt(sql);
            }
            catch { }
            return max;
        }

        public static bool CzyIstnieje(string pIdObiadek)
        {
            int ct = 0;
            // The same count test as CzyIstnieje(int?), keyed on IdObiadek; a null pIdObiadek
            // throws on .Length.
            ct = baza.PolDajInt("select count(*) from Obiadek where IdObiadek=@0", pIdObiadek, System.Data.DbType.String, pIdObiadek.Length);
            return (ct > 0);
        }

    }
}
