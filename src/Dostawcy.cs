using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Standardy;
using System.Windows.Forms;
using Infra;
using Narzedzia;
using Infra.Formy;

namespace Obiadek43
{
    /// <summary>
    /// Klasa dziedzinowa Dostawcy
    /// </summary>
    /// <remarks>
    /// plus funkcje statyczne służące do operowania na obiektach tej klasy
    /// </remarks>
    [InitDb]
    [InitUpr()]
    public class Dostawcy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Defaults apply when the parameterless constructor is used. Podmiot 0 and empty strings
        /// stand until the fields are filled.
        /// </summary>
        public Nullable<int> podmiot = 0;
        public string idDostawcy = "";
        public string nazwa = "";
        public string oper = "";
        public Nullable<DateTime> dataCzas = DateTime.MinValue;
        public Dostawcy(Nullable<int> podmiot, string idDostawcy, string nazwa, string oper, Nullable<DateTime> dataCzas)
        {
            this.podmiot = podmiot;
            this.idDostawcy = idDostawcy;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public Dostawcy()
        {
        }

        /// <summary>
        /// Metoda statyczna traktująca o zawartości klasy Dostawcy
        /// </summary>
        /// <remarks>
        /// Metoda statyczna zapisuje całą tabelę Dostawcy
        /// do datasetu
        /// </remarks>
        /// <param name="ds"> ds jest dataset w którym ma zostać umieszczona tabela z klasy Dostawcy</param>
        /// <returns>Metoda zwraca zapełniony dataset wejściowy</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, idDostawcy, nazwa, oper, dataCzas from Dostawcy", "Dostawcy", ds);
            // The composite key lets callers use Rows.Find with (podmiot, idDostawcy). Column
            // lookup is case-insensitive, so the capitalised names match the lower-case select.
            ds.Tables["Dostawcy"].PrimaryKey = new[] {ds.Tables["Dostawcy"].Columns["Podmiot"],
                                                      ds.Tables["Dostawcy"].Columns["IdDostawcy"]};
            return ds;
        }

        /// <summary>
        /// Metoda statyczna traktująca o zawartości klasy Dostawcy
        /// </summary>
        /// <remarks>
        /// Metoda statyczna pobiera obiekt Dostawcy z bazy danych
        /// </remarks>
        /// <param name="podmiot"> podmiot jest polem klasy Dostawcy</param>
        /// <param name="idDostawcy"> idDostawcy jest polem klasy Dostawcy</param>
        /// <returns>Metoda zwraca zapełniony obiekt Dostawcy</returns>
        public static Dostawcy DajObiekt(Nullable<int> podmiot, string idDostawcy)
        {
            // Podmiot and IdDostawcy form the key, so at most one row is expected. Returns null
            // when nothing matches.
            DataTable dt = Module1.db.PolDajDT_DA("select podmiot, idDostawcy, nazwa, oper, dataCzas from Dostawcy "
                                        + "where Podmiot=@0 AND IdDostawcy=@1",
                new object[] {podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                              idDostawcy ?? (object)DBNull.Value, DbType.AnsiString,
                              idDostawcy == null ? 1 : idDostawcy.Length});
            Dostawcy x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2Dostawcy(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Metoda statyczna traktująca o zawartości klasy Dostawcy
        /// </summary>
        /// <remarks>
        /// Metoda statyczna sprawdza czy obiekt Dostawcy istnieje w bazie danych
        /// </remarks>
        /// <param name="podmiot"> podmiot jest polem klasy Dostawcy</param>
        /// <param name="idDostawcy"> idDostawcy jest polem klasy Dostawcy</param>
        /// <returns>Metoda zwraca true jeżeli istnieje rekord, false gdy nie istnieje </returns>
        public static Boolean CzyIstnieje(Nullable<int> podmiot, string idDostawcy)
        {
            int li;
            // A count above zero means the key is already taken, which matters before calling
            // Dopisz.
            li = Module1.db.PolDajInt("select count(*) from Dostawcy where Podmiot=@0 AND IdDostawcy=@1",
                                                new object[] {
                                                    podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4,
                                                    idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length});
            return li > 0;
        }

        /// <summary>
        /// Metoda wstawiająca rekord do Dostawcy
        /// </summary>
        /// <returns> bool True jeżeli się udało, else exception</returns>
        public bool Dopisz()
        {
            // Each parameter is a triple of value, DbType and size. A null becomes DBNull with
            // size 1. DataCzas is taken from server time, and oper must not be null because its
            // Length is read.
            Module1.db.PolBezW("insert into Dostawcy(Podmiot, IdDostawcy, Nazwa, Oper, DataCzas) "
                    + "values (@0, @1, @2, @3, GetDate())",
                new object[] {podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4,
                              idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length,
                              nazwa ?? (object)DBNull.Value, DbType.AnsiString, nazwa == null?1:nazwa.Length,
                              oper, DbType.AnsiString, oper.Length});
            return true;
        }

        /// <summary>
        /// Metoda modyfikująca rekord w Dostawcy
        /// </summary>
        /// <returns> bool True jeżeli się udało, else exception</returns>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the same current values as the SET clause, so this overload
            // cannot change the key. Use the two-argument overload to rename an id.
            Module1.db.PolBezW("update Dostawcy set Podmiot=@0, IdDostawcy=@1, Nazwa=@2, Oper=@3, DataCzas=GetDate() "
                     + "where Podmiot=@4 and IdDostawcy=@5",
                new object[] {podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4,
                              idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length,
                              nazwa ?? (object)DBNull.Value, DbType.AnsiString, nazwa == null?1:nazwa.Length,
                              oper, DbType.AnsiString, oper.Length,
                              podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4,
                              idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length});
            return true;
        }

        /// <summary>
        /// Metoda służąca do usunięcia rekordu w Dostawcy
        /// </summary>
        /// <returns> bool True jeżeli się udało </returns>
        /// <remarks>
        /// Przed usunięciem rekord jest modyfikowany; całość odbywa się w transakcji.
        /// </remarks>
        public bool Usun()
        {
            Module1.db.OtworzPolaczenie();
            Boolean loTranOtwarta = Module1.db.OtworzTransakcje();
            // This local value is not what gets stored: Modyfikuj writes DataCzas from the
            // server's GetDate().
            dataCzas = DateTime.Now;
            try
            {
                // The row is updated before it is deleted, so Oper and DataCzas are written by
                // this operator inside the same transaction as the delete.
                Modyfikuj();
                Module1.db.PolBezW("delete from Dostawcy where Podmiot=@0 and IdDostawcy=@1 ",
                    new object[] {podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4,
                                  idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length});
                // The transaction is committed and the connection closed only if this call opened
                // the transaction. When a caller already holds one, the caller commits or rolls
                // back.
                if (loTranOtwarta)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Roll back only a transaction this call opened, then rethrow so the caller sees
                // the failure.
                if (loTranOtwarta)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw ex;
            }//catch
            return true;
        }


        /// <summary>
        /// Dostawcy..DataRow2Dostawcy
        /// </summary>
        /// <returns> obiekt Dostawcy albo null </returns>
        /// <remarks>
        /// Konwersja z DataRow do obiektu klasy
        /// </remarks> 
        public static Dostawcy DataRow2Dostawcy(DataRow dr)
        {
            try
            {
                Dostawcy x = new Dostawcy();

                // Each field has its own try, so one bad or missing column leaves that field at
                // its default instead of losing the whole object.
                try
                {
                    x.podmiot = dr.IsNull("Podmiot") ? (int?)null : Int32.Parse(dr["Podmiot"].ToString());
                }
                catch { }
                try
                {
                    x.idDostawcy = dr.IsNull("IdDostawcy") ? null : dr["IdDostawcy"].ToString();
                }
                catch { }
                try
                {
                    x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();
                }
                catch { }
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }//DataRow2Dostawcy

        /// <summary>
        /// Dostawcy..SzukajPozWDT
        /// </summary>
        /// <returns> Int32 indeks pozycji w datatable </returns>
        public static Int32 SzukajPozWDT(Dostawcy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // Values are compared as text. A null podmiot gives an empty string, which
                    // matches only an empty cell. idDostawcy must not be null here.
                    if (dt.Rows[i]["Podmiot"].ToString() == x.podmiot.ToString()
                        && dt.Rows[i]["IdDostawcy"].ToString() == x.idDostawcy.ToString())
                    {
                        break;
                    }
                    else
                        i++;
                }//while
                // The loop runs to the end when nothing matched, so -1 means not found.
                return i == dt.Rows.Count ? -1 : i;
            }//if
            else
                return -1;
        }

        /// <summary>
        /// Dostawcy..SzukajPozWDTPoKolumnie
        /// </summary>
        /// <returns> obiekt Dostawcy z pierwszego pasującego wiersza albo null </returns>
        public static Dostawcy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // This is an exact text comparison against the cell's ToString, and the first
                    // match wins.
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                    else
                        i++;
                }//while
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2Dostawcy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Dostawcy..I_PobierzObiekt
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        /// <summary>
        /// Dostawcy..I_SprawdzPoprawnosc
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        /// <summary>
        /// Dostawcy..I_PobierzOpis
        /// </summary>
        public string I_PobierzOpis(string klucz) { return ""; }
        /// <summary>
        /// Dostawcy..I_DajKlucz
        /// </summary>
        public string I_DajKlucz() { return ""; }

        /// <summary>
        /// Dostawcy..Modyfikuj
        /// </summary>
        /// <returns> bool True jeżeli się udało </returns>
        /// <remarks>
        /// Modyfikacja rekordu wskazanego przez dotychczasowy IdDostawcy
        /// </remarks> 
        public bool Modyfikuj(int pPodmiot, string pIdDostawcyOld)
        {
            // Changes IdDostawcy in place while the row is found by its old id. Podmiot itself is
            // never changed. oper and pIdDostawcyOld must not be null because their Length is
            // read.
            Module1.db.PolBezW("update Dostawcy set IdDostawcy=@0, Nazwa=@1, Oper=@2, DataCzas=GetDate() "
                     + "where Podmiot=@3 and IdDostawcy=@4",
                new object[] {idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null?1:idDostawcy.Length,
                              nazwa ?? (object)DBNull.Value, DbType.AnsiString, nazwa == null?1:nazwa.Length,
                              oper, DbType.AnsiString, oper.Length,
                              pPodmiot, DbType.Int32, 32,
                              pIdDostawcyOld, DbType.String, pIdDostawcyOld.Length});
            return true;
        }

        /// <summary>
        /// Dostawcy..ObrotyWgDostawcow
        /// </summary>
        public static DataSet ObrotyWgDostawcow(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            #region SQL ObrotyWgDostawcow

            // Both date bounds are inclusive, and only invoices of the given unit with a delivery
            // date are counted. Rows are sorted by supplier, then by invoice.
            String l_sql = @"SELECT  Dostawcy.IdDostawcy as NrCPV, 
                                    Faktury.Wartosc, 
                                    Faktury.WartoscNetto, 
                                    FAKTURY.DataDostawy, 
                                    Dostawcy.Nazwa,
                                    Faktury.Faktura,
                                    Faktury.DataDostawy
                    FROM Dostawcy 
                        INNER JOIN FAKTURY ON DOSTAWCY.IdDostawcy = FAKTURY.IdDostawcy and DOSTAWCY.Podmiot = FAKTURY.Podmiot
                    WHERE FAKTURY.DataDostawy Is Not Null and Faktury.DataDostawy>=@0 and Faktury.DataDostawy<=@1 and Faktury.Podmiot=@2
                    order by Dostawcy.IdDostawcy, Faktury.Faktura";
            #endregion
            // Parameter order matches the SQL: @0 from-date, @1 to-date, @2 unit. The result goes
            // into a table named ObrotyKategoriiCPV, not Dostawcy.
            Module1.db.PolDajDS_DA(l_sql, "ObrotyKategoriiCPV", ds, new object[] { pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32 });
            return ds;
        }


        /// <summary>
        /// Dostawcy..DajDostawyDoWydaniaProduktu
        /// </summary>
        public static DataSet DajDostawyDoWydaniaProduktu(int pPodmiot, int pIdProduktu, DateTime pDataDo, DataSet ds)
        {
            #region SQL
            // The LEFT JOIN keeps deliveries with no issues, and coalesce turns their missing sum
            // into 0, so Stan equals the delivered quantity. Rows come out oldest delivery first.
            String l_sql = @"SELECT DOSTAWY.IdDostawy, DOSTAWY.Ilosc AS IlDost, coalesce(Sum(WYDANIE.Ilosc), 0) AS IlWyd, DOSTAWY.Ilosc-coalesce(Sum(WYDANIE.Ilosc), 0) AS Stan, 
                                DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja
                            FROM DOSTAWY LEFT JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy and WYDANIE.Podmiot=DOSTAWY.Podmiot
                            WHERE DOSTAWY.IdProduktu=@1 AND DOSTAWY.DataDostawy<=@2 and DOSTAWY.Podmiot=@0
                            GROUP BY DOSTAWY.IdDostawy, DOSTAWY.Ilosc, DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, 
                            DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja
                            ORDER BY Dostawy.DataDostawy";

            #endregion
            // Parameters bind by position: @0 unit, @1 product, @2 date. Because pDataDo.Date has
            // no time part, deliveries later on that same day fall outside the <= test when
            // DataDostawy stores a time.
            Module1.db.PolDajDS_DA(l_sql, "SWyd", ds, new object[] {
                        pPodmiot, DbType.Int32, 32,
                        pIdProduktu, DbType.Int32, 32,
                        pDataDo.Date, DbType.DateTime, 10});

            //dla kolejnych dostaw (Stan nie może być mniejszy od 0.000)
            for (Int32 i = ds.Tables["Swyd"].Rows.Count - 1; i >= 0; i--)
            {
                // Stan is the delivered quantity minus everything issued from that delivery. For
                // example, 10 delivered with issues of 4 and 6 gives 0, so the row is dropped.
                // Only deliveries with stock above zero remain for issuing.
                if (Decimal.Parse(ds.Tables["SWyd"].Rows[i]["Stan"].ToString()) <= 0)
                {
                    ds.Tables["SWyd"].Rows.Remove(ds.Tables["SWyd"].Rows[i]);
                }//if
            }//for
            return ds;
        }
    }//class Dostawcy
}//namespace
