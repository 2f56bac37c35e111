/*
 * Maps rows of the Posilki table, keyed by Podmiot, DataPosilku and Typ, to and from Posilki
 * objects, and runs the queries other code needs on that table. Every database call goes through
 * the shared Module1.db object. Each SQL placeholder @n is passed as a triple of value, DbType and
 * size, and a null member is sent as DBNull with size 1. Dopisz inserts the object's fields,
 * Modyfikuj rewrites the row whose key equals the current key fields, and Usun runs that update
 * and a delete in one transaction. Static methods count rows, load one object through
 * DataRow2Posilki, or fill a caller's DataSet table named Posilki and, in most cases, set its
 * three-column primary key.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;


using Narzedzia;

namespace Obiadek43
{
    [InitDb]
    [InitUpr]
    public class Posilki : IKlasaDziedzinowa
    {

// Jest to klasa domeny aplikacji odpowiedzialna za poszczególne posiłki wydawane użytkowikom.

        // Pola z bazy danych z tabelą o tej samej nazwie.

        public int? podmiot = 0;
        /// <summary>
        /// The initial values (0, DateTime.MinValue, "") survive in an object built by
        /// DataRow2Posilki whenever a column is missing or fails to parse, while a database NULL
        /// becomes a real null, so the two cases can be told apart.
        /// </summary>
        public DateTime? dataPosilku = DateTime.MinValue;
        /// <summary>
        /// Declared as int? but always sent as DbType.Int16 with size 2, so values must fit in a
        /// 16-bit column.
        /// </summary>
        public int? typ = 0;
        public int? iloscDzieci = 0;
        public int? iloscPersonelu = 0;
        public int? iloscPozost = 0;
        public int? iloscStraconych = 0;
        public string rozkladOsob = "";
        public string menu = "";
        public string oper = "";
        /// <summary>
        /// Neither Dopisz nor Modyfikuj sends this field; both store the server's GetDate() in
        /// DataCzas instead, so this value only reflects what was read back.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

// Konstruktor inicjalizacyjny.

        public Posilki(int? podmiot,
            DateTime? dataPosilku,
            int? typ,
            int? iloscDzieci,
            int? iloscPersonelu,
            int? iloscPozost,
            int? iloscStraconych,
            string rozkladOsob,
            string menu,
            string oper,
            DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.dataPosilku = dataPosilku;
            this.typ = typ;
            this.iloscDzieci = iloscDzieci;
            this.iloscPersonelu = iloscPersonelu;
            this.iloscPozost = iloscPozost;
            this.iloscStraconych = iloscStraconych;
            this.rozkladOsob = rozkladOsob;
            this.menu = menu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

// Konstruktor domyślny

        public Posilki()
        {
        }

// Pobranie wszystkich rekordów z tabeli „Posilki” i wpisanie ich do dwnego datasetu.

        public static DataSet DajWszystko(DataSet ds)
        {
            // The DataSet is filled into a table named Posilki, which the next line needs to
            // exist.
            Module1.db.PolDajDS_DA("select podmiot, dataPosilku, typ, iloscDzieci, iloscPersonelu, iloscPozost, iloscStraconych, rozkladOsob, menu, oper, dataCzas from Posilki", "Posilki", ds);
            // Column lookup by name in a DataColumnCollection falls back to a case-insensitive
            // match, so "Podmiot" finds the selected "podmiot". The composite key lets callers use
            // Rows.Find on the three key values, and it fails if the loaded rows repeat a key.
            ds.Tables["Posilki"].PrimaryKey = new DataColumn[] { ds.Tables["Posilki"].Columns["Podmiot"], ds.Tables["Posilki"].Columns["DataPosilku"], ds.Tables["Posilki"].Columns["Typ"] };
            return ds;
        }

// Szukanie wskazanego obiektu w bazie danych.

        public static Posilki DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ)
        {
            DataTable dt;
            // A null key member is sent as DBNull. Under standard SQL null comparison, "=" against
            // NULL matches nothing, so such a call finds no row.
            dt = Module1.db.PolDajDT_DA("select podmiot, dataPosilku, typ, iloscDzieci, iloscPersonelu, iloscPozost, iloscStraconych, rozkladOsob, menu, oper, dataCzas from Posilki where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2"
                 , (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4, (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4, (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2);
            Posilki obi = null;
            // Only the first row is converted, and null is returned when nothing matches, so
            // callers must check for null.
            if (dt.Rows.Count > 0)
                obi = DataRow2Posilki(dt.Rows[0]);
            return obi;
        }

// Czy istnieje ?

        public static bool CzyIstnieje(int? podmiot, DateTime? dataPosilku, int? typ)
        {
            int ile = 0;
            // This uses the same key binding as DajObiekt. A count above zero means the key is
            // taken, which a caller can check before choosing Dopisz or Modyfikuj.
            ile = Module1.db.PolDajInt("select count(*) from Posilki where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2", (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4, (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4, (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2);
            return ile > 0;
        }

// Dopisanie obiektu.

        public bool Dopisz()
        {
            DostepBd db = Module1.db;

            // The ten placeholders map in order to the ten argument triples below, and the
            // eleventh column takes the server time directly.
            string zCo = "insert into Posilki(Podmiot, DataPosilku, Typ, IloscDzieci, IloscPersonelu, IloscPozost, IloscStraconych, RozkladOsob, Menu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())";

            // oper is passed without a null check and its Length is read, so oper must be non-null
            // or a NullReferenceException occurs before the call. String sizes are the current
            // lengths, so an empty menu is sent with size 0.
            db.PolBezW(zCo,
            (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4,
            (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4,
            (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2,
            (iloscDzieci == null) ? DBNull.Value : (object)iloscDzieci, DbType.Int16, (iloscDzieci == null) ? 1 : 2,
            (iloscPersonelu == null) ? DBNull.Value : (object)iloscPersonelu, DbType.Int16, (iloscPersonelu == null) ? 1 : 2,
            (iloscPozost == null) ? DBNull.Value : (object)iloscPozost, DbType.Int16, (iloscPozost == null) ? 1 : 2,
            (iloscStraconych == null) ? DBNull.Value : (object)iloscStraconych, DbType.Int16, (iloscStraconych == null) ? 1 : 2,
            (rozkladOsob != null) ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, (rozkladOsob == null) ? 1 : rozkladOsob.Length,
            (menu != null) ? (object)menu : DBNull.Value, DbType.AnsiString, (menu == null) ? 1 : menu.Length,
            oper, DbType.AnsiString, oper.Length);

            // The method returns true whenever PolBezW returns normally, so any failure reaches
            // the caller only as an exception.
            return true;
        }

// Modyfikacja parametrów obiektu w bazie danych.

        public bool Modyfikuj()
        {
            DostepBd db = Module1.db;

            // The key columns appear both in SET and in WHERE with the same values (@0–@2 and
            // @10–@12). The key therefore cannot be changed through this method, and if no row has
            // that key the statement changes nothing.
            string zCo = "update Posilki set Podmiot=@0, DataPosilku=@1, Typ=@2, IloscDzieci=@3, IloscPersonelu=@4, IloscPozost=@5, IloscStraconych=@6, RozkladOsob=@7, Menu=@8, Oper=@9, DataCzas=GetDate() where Podmiot=@10 and DataPosilku=@11 and Typ=@12";

            db.PolBezW(zCo,
            (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4,
            (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4,
            (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2,
            (iloscDzieci == null) ? DBNull.Value : (object)iloscDzieci, DbType.Int16, (iloscDzieci == null) ? 1 : 2,
            (iloscPersonelu == null) ? DBNull.Value : (object)iloscPersonelu, DbType.Int16, (iloscPersonelu == null) ? 1 : 2,
            (iloscPozost == null) ? DBNull.Value : (object)iloscPozost, DbType.Int16, (iloscPozost == null) ? 1 : 2,
            (iloscStraconych == null) ? DBNull.Value : (object)iloscStraconych, DbType.Int16, (iloscStraconych == null) ? 1 : 2,
            (rozkladOsob != null) ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, (rozkladOsob == null) ? 1 : rozkladOsob.Length,
            (menu != null) ? (object)menu : DBNull.Value, DbType.AnsiString, (menu == null) ? 1 : menu.Length,
            oper, DbType.AnsiString, oper.Length,
            (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4,
            (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4,
            (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2);

            return true;
        }

// Usunięcie obiektu z bazy danych.

        public bool Usun()
        {
            // The connection is opened before the transaction so that the update and delete below
            // share it.
            Module1.db.OtworzPolaczenie();

            bool transakcja;

            // Commit or rollback and closing the connection happen only when this call returns
            // true.
            transakcja = Module1.db.OtworzTransakcje();

            dataCzas = DateTime.Now;

            try
            {
                // The row is rewritten with the current fields, including Oper and a fresh
                // DataCzas, before it is deleted in the same transaction. When this method owns
                // the transaction, a failure in either statement rolls back both.
                Modyfikuj();

                Module1.db.PolBezW("delete from Posilki where Podmiot=@0 and DataPosilku=@1 and Typ=@2 ",
                    (podmiot == null) ? DBNull.Value : (object)podmiot, DbType.Int32, (podmiot == null) ? 1 : 4,
                    (dataPosilku == null) ? DBNull.Value : (object)dataPosilku, DbType.DateTime, (dataPosilku == null) ? 1 : 4,
                    (typ == null) ? DBNull.Value : (object)typ, DbType.Int16, (typ == null) ? 1 : 2);

                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                };

                // The exception is rethrown after the rollback, so callers see the failure and the
                // method returns true only when both statements succeed.
                throw e;
            }

            return true;
        }

// Konwersja obiektu pobranego z datarow na obiekt.

        public static Posilki DataRow2Posilki(DataRow dr)
        {
            try
            {
                // The parameterless constructor leaves the field initializers in place, and these
                // act as fallbacks for the per-field catches below.
                Posilki obi = new Posilki();

                // Each field has its own empty catch, so a missing column or an unparseable value
                // skips only that field. For example, a row without a Menu column still yields an
                // object whose menu stays "". Values are read through ToString and parsed back, so
                // a DataTable from any of this class's queries can be converted.
                try { obi.podmiot = (dr.IsNull("Podmiot")) ? (int?)null : Int32.Parse(dr["Podmiot"].ToString()); } catch { };
                try { obi.dataPosilku = (dr.IsNull("DataPosilku")) ? (DateTime?)null : DateTime.Parse(dr["DataPosilku"].ToString()); } catch { };
                try { obi.typ = (dr.IsNull("Typ")) ? (int?)null : Int32.Parse(dr["Typ"].ToString()); } catch { };
                try { obi.iloscDzieci = (dr.IsNull("IloscDzieci")) ? (int?)null : Int32.Parse(dr["IloscDzieci"].ToString()); } catch { };
                try { obi.iloscPersonelu = (dr.IsNull("IloscPersonelu")) ? (int?)null : Int32.Parse(dr["IloscPersonelu"].ToString()); } catch { };
                try { obi.iloscPozost = (dr.IsNull("IloscPozost")) ? (int?)null : Int32.Parse(dr["IloscPozost"].ToString()); } catch { };
                try { obi.iloscStraconych = (dr.IsNull("IloscStraconych")) ? (int?)null : Int32.Parse(dr["IloscStraconych"].ToString()); } catch { };
                // For strings, DBNull becomes null rather than "", which Dopisz and Modyfikuj then
                // send back as DBNull.
                try { obi.rozkladOsob = (dr.IsNull("RozkladOsob")) ? null : dr["RozkladOsob"].ToString(); } catch { };
                try { obi.menu = (dr.IsNull("Menu")) ? null : dr["Menu"].ToString(); } catch { };
                try { obi.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); } catch { };
                try { obi.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { };
                
                return obi;
            }
            catch { return null; };
        }

// Szukanie pozycji w datatable. 

        public static int SzukajPozWDT(Posilki x, DataTable dt)
        {
            // A null object is never found, so -1 is returned without reading dt.
            if (x != null)
            {
                int i = 0;

	            // The comparison uses string forms. For podmiot 5, "5" equals the row's Int32 5 as
	            // text. A null key member gives "", and DBNull.Value.ToString() also gives "", so
	            // a null key matches a NULL cell. DataPosilku is compared with its time part in
	            // the current culture's format.
	            while (i < dt.Rows.Count && !(dt.Rows[i]["Podmiot"].ToString() == x.podmiot.ToString() && dt.Rows[i]["DataPosilku"].ToString() == x.dataPosilku.ToString() && dt.Rows[i]["Typ"].ToString() == x.typ.ToString()))
	            {
	  	            i++;
	            }

	            // The loop ends at Rows.Count only when no row matched, so -1 marks "not found"
	            // and any other value is the first matching index.
	            if (i == dt.Rows.Count)
		            return -1;
	            else
		            return i;
            }
            else
                return -1;
        }

// Szukanie poszczególnych pozycji w datatable

        public static Posilki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;

	            // This is a linear scan for the first row whose column text equals wartKolumny
	            // exactly; later matches are ignored.
	            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
	            {
	  	            i++;
	            }

	            if (i == dt.Rows.Count)
		            return null;

                // An unknown column name or a null table throws inside the try, and the catch
                // turns that into null, the same result as "no match".
                return DataRow2Posilki(dt.Rows[i]);
            }
            catch { return null; }
        }

// Realizacja interfejsu IKlasaDziedzinowa


       public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
	        return null;
        }

       public bool I_SprawdzPoprawnosc(string klucz)
        {
	        return false;
        }

       public string I_PobierzOpis(string klucz)
        {
	        return "";
        }

       public string I_DajKlucz()
        {
	        return "";
        }

// Pobranie wszystkich rekordów z tabeli „Posilki” wskazanego podmiotu i wpisanie ich do dwnego datasetu.

        public static DataSet DajWszystko(int pPodmiot, DataSet ds)
        {
            // Rows come back ordered by DataPosilku and then Typ, unlike the unfiltered
            // DajWszystko, which requests no order.
            Module1.db.PolDajDS_DA("select * from Posilki where Podmiot=@0 order by DataPosilku, Typ", "Posilki", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Posilki"].PrimaryKey = new DataColumn[] { ds.Tables["Posilki"].Columns["Podmiot"], ds.Tables["Posilki"].Columns["DataPosilku"], ds.Tables["Posilki"].Columns["Typ"] };
            return ds;
        }

        // Sprawdza, czy istnieje przynajmniej jeden posiłek określonej grupy dla podanego podmiotu

        public static bool CzySaPosilkiDlaGrupy(int pPodmiot, int pGrupaPosilkow)
        {
            // @0 is used twice, binding both the meal's Podmiot and the DefPosilkow definition to
            // the same podmiot. A meal counts only if its Typ is defined for that podmiot in group
            // IdGrupy.
            string sq = @"
                 select count(*) from Posilki where 
                    Posilki.Podmiot=@0 and
                    exists(select * from DefPosilkow where DefPosilkow.Typ=Posilki.Typ and DefPosilkow.Podmiot=@0 and DefPosilkow.IdGrupy=@1)";

            return 0 < Module1.db.PolDajInt(sq, pPodmiot, DbType.Int32, 32, pGrupaPosilkow, DbType.Int32, 32);
        }

// Czy istnieje ?

        public static bool CzyIstniejePosilek(int podmiot, int typ)
        {
            int ile = 0;
            // This matches any date, so it reports whether a meal type has ever been used for the
            // podmiot.
            ile = Module1.db.PolDajInt("select count(*) from Posilki where Podmiot=@0 AND Typ=@1", podmiot, DbType.Int32, 32, typ, DbType.Int16, 16);
            return ile > 0;
        }

// Pobiera posiłki dnia z bazydanych do dataseta

        public static DataSet NaDzien(int pPodmiot, DateTime pDataPosilku, DataSet ds)
        {
            // pDataPosilku is passed without stripping its time. A value of 14:30 matches only
            // rows stored with exactly that time. Rows with Typ below 0 are left out.
            Module1.db.PolDajDS_DA("select * from Posilki where Podmiot=@0 and DataPosilku=@1 and Typ >= 0 ", "Posilki", ds, pPodmiot, DbType.Int32, 32, pDataPosilku, DbType.DateTime, 10);
            ds.Tables["Posilki"].PrimaryKey = new DataColumn[] { ds.Tables["Posilki"].Columns["Podmiot"], ds.Tables["Posilki"].Columns["DataPosilku"], ds.Tables["Posilki"].Columns["Typ"] };
            return ds;
        }

        // Pobiera posiłki określonej grupy posiłków - zwraca wszystko w postaci dataseta - z bazadanych

        public static DataSet DajPosilkiDlaGrupy(int pPodmiot, int pGrupaPosilkow, DataSet ds)
        {
            // This uses the same group filter as CzySaPosilkiDlaGrupy. The filled table gets no
            // primary key here, unlike the other fill methods.
            string sq = @"
                 select * from Posilki where 
                    Posilki.Podmiot=@0 and
                    exists(select * from DefPosilkow where DefPosilkow.Typ=Posilki.Typ and DefPosilkow.Podmiot=@0 and DefPosilkow.IdGrupy=@1)";

            Module1.db.PolDajDS_DA(sq, "Posilki", ds, pPodmiot, DbType.Int32, 32, pGrupaPosilkow, DbType.Int32, 32);
            return ds;
        }

        // Pobiera posiłki dnia z bazydanych do dataseta

        public static DataSet DajPosilkiDnia(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)
        {
            // The filter is wrapped in parentheses so that any OR it contains stays bound under
            // the preceding AND conditions on Podmiot and date.
            if (pFiltr.Length > 0)
                pFiltr = " and (" + pFiltr + ")";

            // pData.Date drops the time, so a call with 14:30 selects rows stored at midnight of
            // that day.
            Module1.db.PolDajDS_DA("select * from Posilki where Podmiot=@0 and DataPosilku=@1 " + pFiltr, "Posilki", ds, pPodmiot, DbType.Int32, 32, pData.Date, DbType.DateTime, 10);
            ds.Tables["Posilki"].PrimaryKey = new DataColumn[] { ds.Tables["Posilki"].Columns["Podmiot"], ds.Tables["Posilki"].Columns["DataPosilku"], ds.Tables["Posilki"].Columns["Typ"] };
            return ds;
        }

// Szuka normy w bazie danych

        public static bool CzyIstniejeNorma(int pPodmiot, string pNorma)
        {
            int ile = 0;
            // pNorma is used as a LIKE pattern, so any % or _ it contains act as wildcards.
            ile = Module1.db.PolDajInt("select count(*) from Posilki where Podmiot=@0 and RozkladOsob like @1 ", pPodmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length );
            if (ile > 0)
                return true;
            else
            {
                // When the full pattern matches nothing, the first two characters are dropped and
                // the search is retried. For example, "ab%x" becomes "%x". pNorma therefore needs
                // at least two characters, or Substring throws.
                pNorma = pNorma.Substring(2);
                ile = Module1.db.PolDajInt("select count(*) from Posilki where Podmiot=@0 and RozkladOsob like @1 ", pPodmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length);
                return ile>0;
            }
        }

        // Pobiera posiłki z okresu wraz z ich wartością z bazydanych do dataseta

        public static DataSet DajPosilkiRaport(int pPodmiot, DateTime pDataOd, DateTime pDataDo, string pFiltr, DataSet ds)
        {
            if (pFiltr.Length > 0)
                pFiltr = " and (" + pFiltr + ")";

            // Wartosc is the sum of Wydanie.WartoscP for the same podmiot, date and type. For
            // example, amounts 10.5 and 4.25 give 14.75, and a meal with no Wydanie rows gets 0
            // through COALESCE. NazwaPosilku is returned empty for every row. The HAVING
            // conditions only test grouped columns, so they filter like WHERE and keep types 1
            // through 9 within an inclusive date range.
            string zapytanie = @"SELECT Posilki.Podmiot, POSILKI.DataPosilku, 
                            	 POSILKI.Typ, 
                                 POSILKI.IloscDzieci, 
                            	 POSILKI.IloscPozost, 
                                 POSILKI.IloscPersonelu, 
                                 '' NazwaPosilku, Menu,
                                 convert(decimal(16,2),coalesce((SELECT Sum(WYDANIE.WartoscP) from Wydanie  
                                             WHERE Wydanie.Typ=Posilki.Typ and Wydanie.DataPosilku=Posilki.DataPosilku and Wydanie.Podmiot=Posilki.Podmiot 
                                             GROUP BY Wydanie.Podmiot, WYDANIE.DataPosilku, Wydanie.Typ),0)) Wartosc
                        FROM Posilki
                        GROUP BY Posilki.Podmiot, POSILKI.DataPosilku, POSILKI.Typ, POSILKI.IloscDzieci, POSILKI.IloscPozost, POSILKI.IloscPersonelu, POSILKI.Menu
                        HAVING Posilki.Podmiot=@0 and POSILKI.Typ>0 and POSILKI.Typ<10 and Posilki.DataPosilku>=@1 and Posilki.DataPosilku<=@2 " + pFiltr + " ORDER BY POSILKI.DataPosilku, POSILKI.Typ";

            // Both ends of the range are cut to midnight, so rows on the last day are included
            // only if stored at midnight.
            Module1.db.PolDajDS_DA(zapytanie, "Posilki", ds, pPodmiot, DbType.Int32, 32, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date, DbType.DateTime, 10);
            // The GROUP BY includes all three key columns, so each meal forms its own group and
            // the three-column primary key stays unique.
            ds.Tables["Posilki"].PrimaryKey = new DataColumn[] { ds.Tables["Posilki"].Columns["Podmiot"], ds.Tables["Posilki"].Columns["DataPosilku"], ds.Tables["Posilki"].Columns["Typ"] };
            return ds;
        }

    }
}
