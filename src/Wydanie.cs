/*
 * Maps rows of the Wydanie table to objects and back through Module1.db helpers, and builds the
 * issue and report queries that join it with DOSTAWY, PRODUKTY and POSILKI. Rows are identified by
 * the four-part key podmiot, dataPosilku, typ and idDostawy: every single-row query filters on it,
 * and the DataSet loaders set it as the table's PrimaryKey. Each SQL parameter is passed as three
 * arguments in order: value, DbType and size, with a null field sent as DBNull.Value and size 1.
 * Loaded rows become objects only through DataRow2Wydanie. Usun needs Modyfikuj and its delete to
 * run inside the transaction it opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Obiadek43
{
    [InitDb] [InitUpr]
    public class Wydanie : IKlasaDziedzinowa
    {
        /// <summary>
        /// podmiot, dataPosilku, typ and idDostawy together form the row key used in every WHERE
        /// clause and in the DataTable PrimaryKey, so changing one of them on an object makes
        /// Modyfikuj and Usun target a different row.
        /// </summary>
        public int? podmiot;
        public DateTime? dataPosilku;
        /// <summary>
        /// Sent to the database as Int16. The daily reports select only rows with Typ &gt; 0, while
        /// the inventory queries treat Typ &lt; 0 separately.
        /// </summary>
        public int? typ;
        public int? idDostawy;
        public decimal? ilosc;
        /// <summary>
        /// Multiplied into the Masa and Kal columns of the daily reports, and written with its own
        /// Paczka numbers (6, 3), unlike ilosc (16, 3) and wartoscP (16, 2).
        /// </summary>
        public decimal? procSpozycia;
        public decimal? wartoscP;
        /// <summary>
        /// Must not be null when Dopisz or Modyfikuj runs, because oper.Length is read to build the
        /// parameter size.
        /// </summary>
        public string oper;
        /// <summary>
        /// Never sent by Dopisz or Modyfikuj, because both write GetDate() to DataCzas. It only
        /// holds what was read back from a row.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// The defaults assigned first are overwritten straight away by the arguments, so a null
        /// argument leaves its field null rather than 0, "" or MinValue.
        /// </summary>
        public Wydanie(int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy, decimal? ilosc, decimal? procSpozycia, decimal? wartoscP, string oper, DateTime? dataCzas)
        {
            this.podmiot = 0;
            this.dataPosilku = DateTime.MinValue;
            this.typ = 0;
            this.idDostawy = 0;
            this.ilosc = 0;
            this.procSpozycia = 0;
            this.wartoscP = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            this.podmiot = podmiot;
            this.dataPosilku = dataPosilku;
            this.typ = typ;
            this.idDostawy = idDostawy;
            this.ilosc = ilosc;
            this.procSpozycia = procSpozycia;
            this.wartoscP = wartoscP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// These defaults are what DataRow2Wydanie keeps for any column it cannot read or parse,
        /// for example ilosc stays 0 when the row has no Ilosc column.
        /// </summary>
        public Wydanie()
        {
            this.podmiot = 0;
            this.dataPosilku = DateTime.MinValue;
            this.typ = 0;
            this.idDostawy = 0;
            this.ilosc = 0;
            this.procSpozycia = 0;
            this.wartoscP = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

        }


        /// <summary>
        /// Loads every row into a table named "Wydanie" in ds and sets the four key columns as its
        /// PrimaryKey, so callers can use Rows.Find with the key. The column names differ in case
        /// from the SELECT list, but DataColumnCollection lookup falls back to a case-insensitive
        /// match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, dataPosilku, typ, idDostawy, ilosc, procSpozycia, wartoscP, oper, dataCzas from Wydanie", "Wydanie", ds);
            ds.Tables["Wydanie"].PrimaryKey = new DataColumn[]{
                ds.Tables["Wydanie"].Columns["Podmiot"], 
                ds.Tables["Wydanie"].Columns["DataPosilku"], 
                ds.Tables["Wydanie"].Columns["Typ"], 
                ds.Tables["Wydanie"].Columns["IdDostawy"]};
            return ds;
        }

        /// <summary>
        /// Returns only the first matching row, converted by DataRow2Wydanie, or null when the key
        /// matches nothing.
        /// </summary>
        public static Wydanie DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy)
        {
            DataTable dt = Module1.db.PolDajDT_DA(
               "select podmiot, dataPosilku, typ, idDostawy, ilosc, procSpozycia, wartoscP, oper, dataCzas from Wydanie where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2 AND IdDostawy=@3", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            Wydanie wynik = null;
            if (dt.Rows.Count > 0) wynik = DataRow2Wydanie(dt.Rows[0]);
            return wynik;
        }

        /// <summary>
        /// Runs the same key filter as DajObiekt but only counts the rows. Any count above zero
        /// gives true.
        /// </summary>
        public static bool CzyIstnieje(
            int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy)
        {
            int ile = 0;
            ile = Module1.db.PolDajInt(
                "select count(*) from Wydanie where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2 AND IdDostawy=@3", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot  == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku  == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return ile > 0;
        }

        /// <summary>
        /// Inserts the current field values, with DataCzas set by the server's GetDate(). The
        /// result of PolBezW is not checked, so the method returns true whenever the call does not
        /// throw.
        /// </summary>
        public Boolean Dopisz()
        {
            Module1.db.PolBezW("insert into Wydanie(Podmiot, DataPosilku, Typ, IdDostawy, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4, new Paczka(ilosc == null ? DBNull.Value : (object)ilosc, 16, 3), DbType.Decimal, 5, new Paczka(procSpozycia == null ? DBNull.Value : (object)procSpozycia, 6, 3), DbType.Decimal, 5, new Paczka(wartoscP == null ? DBNull.Value : (object)wartoscP, 16, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            Module1.db.PolBezW("update Wydanie set Podmiot=@0, DataPosilku=@1, Typ=@2, IdDostawy=@3, Ilosc=@4, ProcSpozycia=@5, WartoscP=@6, Oper=@7, DataCzas=GetDate() where Podmiot=@8 and DataPosilku=@9 and Typ=@10 and IdDostawy=@11", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4, new Paczka(ilosc == null ? DBNull.Value : (object)ilosc, 16, 3), DbType.Decimal, 5, new Paczka(procSpozycia == null ? DBNull.Value : (object)procSpozycia, 6, 3), DbType.Decimal, 5, new Paczka(wartoscP == null ? DBNull.Value : (object)wartoscP, 16, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return true;
        }

        /// <summary>
        /// First rewrites the row through Modyfikuj, which stamps the current Oper and server time
        /// on it, and then deletes it. Both statements run after the connection and transaction are
        /// opened here.
        /// </summary>
        public Boolean Usun()
        {
            Module1.db.OtworzPolaczenie();
            Boolean trans = Module1.db.OtworzTransakcje();
            // Modyfikuj sends GetDate() rather than this field, so this assignment only changes
            // the object in memory.
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                Module1.db.PolBezW("delete from Wydanie where Podmiot=@0 and DataPosilku=@1 and Typ=@2 and IdDostawy=@3 ", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? DBNull.Value : (object)dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? DBNull.Value : (object)typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
                // The commit and close happen only when OtworzTransakcje returned true. Otherwise
                // neither the transaction nor the connection is closed in this method.
                if (trans)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure of the update or delete, the transaction is rolled back and
                // closed under the same condition, and the exception is then rethrown to the
                // caller.
                if (trans)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is turned into text and parsed again, inside its own try, so a missing
        /// column or failed parse leaves that field at the parameterless constructor's default and
        /// the other fields are unaffected. A DBNull value gives null. For example, a row with
        /// Ilosc = DBNull and no DataCzas column gives ilosc = null and dataCzas =
        /// DateTime.MinValue.
        /// </summary>
        public static Wydanie DataRow2Wydanie(DataRow dr)
        {
            try
            {
                Wydanie wynik = new Wydanie();
                try { wynik.podmiot = (dr.IsNull("Podmiot") ? (int?)null : (int.Parse(dr["Podmiot"].ToString()))); } catch { }
                try { wynik.dataPosilku = (dr.IsNull("DataPosilku") ? (DateTime?)null : (DateTime.Parse(dr["DataPosilku"].ToString()))); } catch { }
                try { wynik.typ = (dr.IsNull("Typ") ? (int?)null : (int.Parse(dr["Typ"].ToString()))); } catch { }
                try { wynik.idDostawy = (dr.IsNull("IdDostawy") ? (int?)null : (int.Parse(dr["IdDostawy"].ToString()))); } catch { }
                try { wynik.ilosc = (dr.IsNull("Ilosc") ? (decimal?)null : (decimal.Parse(dr["Ilosc"].ToString()))); } catch { }
                try { wynik.procSpozycia = (dr.IsNull("ProcSpozycia") ? (decimal?)null : (decimal.Parse(dr["ProcSpozycia"].ToString()))); } catch { }
                try { wynik.wartoscP = (dr.IsNull("WartoscP") ? (decimal?)null : (decimal.Parse(dr["WartoscP"].ToString()))); } catch { }
                try { wynik.oper = (dr.IsNull("Oper") ? null : (dr["Oper"].ToString())); } catch { }
                try { wynik.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime.Parse(dr["DataCzas"].ToString()))); } catch { }

                return wynik;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear scan that compares the text forms of the four key columns with the object's
        /// fields. A null field and a DBNull cell both give "", so null keys match null cells.
        /// Returns the index of the first match, or -1 when x is null or nothing matches.
        /// </summary>
        public static int SzukajPozWDT(Wydanie x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && 
                    ((dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString()) ||
                    (dt.Rows[i]["DataPosilku"].ToString() != x.dataPosilku.ToString()) ||
                    (dt.Rows[i]["Typ"].ToString() != x.typ.ToString()) ||
                    (dt.Rows[i]["IdDostawy"].ToString() != x.idDostawy.ToString())))
                {
                    i++;
                }
                if (i == dt.Rows.Count) return -1; else return i;
            }
            else
                return -1;
        }
        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted by
        /// DataRow2Wydanie. Returns null when no row matches or when the lookup throws, for example
        /// for an unknown column name.
        /// </summary>
        public static Wydanie SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                { i++; }
                if (i == dt.Rows.Count) return null;
                return DataRow2Wydanie(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// The IKlasaDziedzinowa members below return fixed values and ignore klucz.
        /// </summary>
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

        /// <summary>
        /// Checks whether any issue exists for the given podmiot and delivery, whatever its date
        /// and meal type.
        /// </summary>
        public static bool CzyIstnieje(
            int? podmiot, int? idDostawy)
        {
            int ile = 0;
            ile = Module1.db.PolDajInt(
                "select count(*) from Wydanie where Podmiot=@0 AND IdDostawy=@1", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idDostawy == null ? DBNull.Value : (object)idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return ile > 0;
        }

        /// <summary>
        /// Returns the issues of one podmiot, date and Typ whose delivery belongs to the given
        /// product. The condition on Dostawy.IdProduktu drops rows that have no matching delivery,
        /// despite the outer join. Returns null, not an empty array, when there are none.
        /// </summary>
        public static Wydanie[] DajDostawyDlaWydaniaProduktu(int podmiot, DateTime dataPosilku, int typ, int idProduktu)
        {
            string sql = "select * from Wydanie ";
            sql += " left outer join Dostawy on Dostawy.IdDostawy=Wydanie.IdDostawy ";
            sql += " where Wydanie.Podmiot=@0 and Wydanie.DataPosilku=@1 AND Wydanie.Typ=@2 ";
            sql += " and Dostawy.IdProduktu=@3";
            DataTable dt = Module1.db.PolDajDT_DA(sql, podmiot, DbType.Int32, 32, dataPosilku, DbType.DateTime, 10, typ, DbType.Int16, 16, idProduktu, DbType.Int32, 32);
            if (dt.Rows.Count == 0) return null;
            Wydanie[] wynik = new Wydanie[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++) wynik[i] = DataRow2Wydanie(dt.Rows[i]);
            return wynik;
        }

        /// <summary>
        /// Builds one row per delivery of the product up to pDataDo, oldest first. Each row holds
        /// the delivered amount (IlDost), the sum of all issues from that delivery (IlWyd, which is
        /// 0 when there are none) and Stan = IlDost − IlWyd. The join on WYDANIE is not limited by
        /// date, so issues after pDataDo also reduce Stan.
        /// </summary>
        public static DataSet DajDostawyDoWydaniaProduktu(int pPodmiot, int pIdProduktu, DateTime pDataDo, DataSet ds)
        {
                string sql = @"SELECT DOSTAWY.IdDostawy, DOSTAWY.Ilosc AS IlDost, 
                                coalesce(Sum(WYDANIE.Ilosc), 0) AS IlWyd, DOSTAWY.Ilosc-coalesce(Sum(WYDANIE.Ilosc), 0) AS Stan, 
                                DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja
                            FROM DOSTAWY LEFT JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy
                            WHERE Dostawy.Podmiot=@0 and Dostawy.IdProduktu=@1 AND Dostawy.DataDostawy<=@2
                            GROUP BY DOSTAWY.IdDostawy, DOSTAWY.Ilosc, DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, 
                            DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja
                            ORDER BY Dostawy.DataDostawy";

            Module1.db.PolDajDS_DA(sql, "SWyd", ds, pPodmiot, DbType.Int32, 32, pIdProduktu, DbType.Int32, 32, pDataDo.Date, DbType.DateTime, 10);
            // Runs backwards so removing a row does not shift rows not yet checked. "Swyd" and
            // "SWyd" reach the same table, because DataTableCollection lookup falls back to a
            // case-insensitive match. For example, delivered 10 and issued 10 gives Stan 0 and the
            // row is removed, while delivered 10 and issued 4 gives Stan 6 and the row is kept.
            for (int i = ds.Tables["Swyd"].Rows.Count - 1; i >= 0; i--)
            {
                if (decimal.Parse(ds.Tables["SWyd"].Rows[i]["Stan"].ToString()) <= 0) //sprawdza jeszcze raz - np. dla inwentaryzacji jest tutaj 0
                {
                    ds.Tables["SWyd"].Rows.Remove(ds.Tables["SWyd"].Rows[i]);
                }
            }
            return ds;
        }

        /// <summary>
        /// Loads all issues from one delivery, sorted by date and Typ, and sets the same
        /// four-column PrimaryKey as DajWszystko.
        /// </summary>
        public static DataSet DajWydaniaZDostawy(int pPodmiot, int pIdDostawy, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Wydanie where Podmiot=@0 and IdDostawy=@1 order by IdDostawy, DataPosilku, Typ", "Wydanie", ds, pPodmiot, DbType.Int32, 32, pIdDostawy, DbType.Int32, 32);
            ds.Tables["Wydanie"].PrimaryKey = new DataColumn[]{
                ds.Tables["Wydanie"].Columns["Podmiot"], 
                ds.Tables["Wydanie"].Columns["DataPosilku"], 
                ds.Tables["Wydanie"].Columns["Typ"], 
                ds.Tables["Wydanie"].Columns["IdDostawy"]};
            return ds;
        }
        /// <summary>
        /// Same as DajWydaniaZDostawy but limited to meal dates from pOd to pDo, with both ends
        /// included.
        /// </summary>
        public static DataSet DajWydaniaZDostawyZaOkres(int pPodmiot, int pIdDostawy, DateTime pOd, DateTime pDo, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Wydanie where Podmiot=@0 and IdDostawy=@1 and DataPosilku>=@2 and DataPosilku<=@3 order by IdDostawy, DataPosilku, Typ", "Wydanie", ds, pPodmiot, DbType.Int32, 32, pIdDostawy, DbType.Int32, 32, pOd, DbType.Date, 8, pDo, DbType.Date, 8);
            ds.Tables["Wydanie"].PrimaryKey = new DataColumn[]{
                ds.Tables["Wydanie"].Columns["Podmiot"], 
                ds.Tables["Wydanie"].Columns["DataPosilku"], 
                ds.Tables["Wydanie"].Columns["Typ"], 
                ds.Tables["Wydanie"].Columns["IdDostawy"]};
            return ds;
        }

        /// <summary>
        /// Both date bounds are inclusive. No PrimaryKey is set on the resulting table, unlike the
        /// loaders above.
        /// </summary>
        public static DataSet DajWydaniaZaOkres(int pPodmiot, DateTime pOd, DateTime pDo, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Wydanie where Podmiot=@0 and DataPosilku>=@1 and DataPosilku<=@2 order by DataPosilku, Typ", "Wydanie", ds, pPodmiot, DbType.Int32, 32, pOd, DbType.Date, 8, pDo, DbType.Date, 8);
            return ds;
        }

        /// <summary>
        /// Each row holds the columns of WYDANIE followed by those of its DOSTAWY row. The product
        /// condition keeps only issues whose delivery is of pIdProduktu.
        /// </summary>
        public static DataSet DajWydaniaZaOkresDlaProduktu(int pPodmiot, DateTime pOd, DateTime pDo, int pIdProduktu, DataSet ds)
        {
            Module1.db.PolDajDS_DA(@"select * from WYDANIE
                                        left outer join DOSTAWY on DOSTAWY.IdDostawy=WYDANIE.IdDostawy
                                  where WYDANIE.Podmiot=@0 and WYDANIE.DataPosilku>=@1 and WYDANIE.DataPosilku<=@2 and 
                                        DOSTAWY.IdProduktu=@3 
                                  order by WYDANIE.DataPosilku, WYDANIE.Typ", "Wydanie", ds, pPodmiot, DbType.Int32, 32, pOd, DbType.Date, 8, pDo, DbType.Date, 8, pIdProduktu, DbType.Int32, 32);
            return ds;
        }
        /// <summary>
        /// Sums quantity and value per meal date, delivery and TypP, where TypP is 1 for negative
        /// Typ and 0 otherwise. For example, Typ −1 and Typ 2 on the same day from the same
        /// delivery give two rows, while Typ 1 and Typ 3 merge into one.
        /// </summary>
        public static DataSet WydanieDoInwent(int pPodmiot, int pIdProduktu, DataSet ds) //inwentaryzacja
        {
            string sql = @"SELECT Wydanie.DataPosilku, WYDANIE.IdDostawy, Sum(WYDANIE.Ilosc) AS IleWydano, 
                                    case when Wydanie.Typ < 0 then 1 else 0 end AS TypP, 
                                    Sum(WYDANIE.WartoscP) AS WartoscWyd, DOSTAWY.IdProduktu
                                FROM DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy
                                where Wydanie.Podmiot=@0 and Dostawy.IdProduktu=@1
                                GROUP BY WYDANIE.DataPosilku, WYDANIE.IdDostawy, 
                                case when Wydanie.Typ < 0 then 1 else 0 end, DOSTAWY.IdProduktu
                                ORDER BY WYDANIE.DataPosilku";

            Module1.db.PolDajDS_DA(sql, "WydanieDoInwet", ds, pPodmiot, DbType.Int32, 32, pIdProduktu, DbType.Int32, 32);
            return ds;
     }

        /// <summary>
        /// Covers only issues with Typ &lt; 0 in the inclusive date range, summed per date,
        /// delivery and product fields. It writes to the same table name, "WydanieDoInwet", as
        /// WydanieDoInwent.
        /// </summary>
        public static DataSet WydanieInwentZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds) //inwentaryzacja
        {
            string sql = @"SELECT Wydanie.DataPosilku, WYDANIE.IdDostawy, PRODUKTY.Nazwa, PRODUKTY.Jedn, DOSTAWY.DataDostawy, PRODUKTY.Przelicz,
									DOSTAWY.CenaJedn,
									Sum(WYDANIE.Ilosc) AS IleWydano,  
                                    Sum(WYDANIE.WartoscP) AS WartoscWyd
                                FROM DOSTAWY 
                                    INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy
                                    INNER JOIN PRODUKTY on PRODUKTY.IdProduktu = DOSTAWY.IdProduktu
                                where Wydanie.Podmiot=@0 and WYDANIE.Typ < 0
                                    and WYDANIE.DataPosilku>=@1 and WYDANIE.DataPosilku<=@2
                                GROUP BY WYDANIE.DataPosilku, WYDANIE.IdDostawy, PRODUKTY.Nazwa, DOSTAWY.DataDostawy, PRODUKTY.Jedn, PRODUKTY.Przelicz,
									DOSTAWY.CenaJedn
                                ORDER BY WYDANIE.DataPosilku, PRODUKTY.NAZWA ";

            Module1.db.PolDajDS_DA(sql, "WydanieDoInwet", ds, pPodmiot, DbType.Int32, 32, pDataOd.Date, DbType.Date, 10, pDataDo.Date, DbType.Date, 10);
            return ds;
        }


        /// <summary>
        /// Covers one day's issues with Typ &gt; 0, summed per product and ProcSpozycia. CenaJ is
        /// the quantity-weighted price: 2 units at 3.00 and 3 at 4.00 give (6 + 12) / 5 = 3.60. Kal
        /// divides each issue's calories by the head count of its meal, so 2 units of 100-calorie
        /// product with Przelicz 1, ProcSpozycia 1 and 20 people give 10. Typ is not grouped, so it
        /// is reported as 0 and the meals of the day merge.
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuZbiorczego(int pPodmiot, DateTime pdata, DataSet ds)
        {
            string sql = @"
                SELECT WYDANIE.DataPosilku, 
                Sum(WYDANIE.Ilosc) AS SIlosc, 
                PRODUKTY.Nazwa, Produkty.IdProduktu, 
                Sum(WYDANIE.WartoscP) AS Wartosc, 
                Sum(Wydanie.Ilosc*Dostawy.CenaJedn)/(Sum(WYDANIE.Ilosc)) AS CenaJ, 
                PRODUKTY.Jedn, 
                (Sum(WYDANIE.Ilosc))*Produkty.Przelicz*Wydanie.ProcSpozycia AS Masa, 
                Sum((WYDANIE.Ilosc*Produkty.Kalorie*Produkty.Przelicz*Wydanie.ProcSpozycia)/
		                (Posilki.IloscDzieci+Posilki.IloscPersonelu+Posilki.IloscPozost)) AS Kal, 
                PRODUKTY.Kalorie, 
                PRODUKTY.Symbol, 
                PRODUKTY.Przelicz, 
                WYDANIE.ProcSpozycia,
                0 as Typ
                FROM PRODUKTY INNER JOIN (DOSTAWY INNER JOIN (POSILKI 
                                INNER JOIN WYDANIE ON (POSILKI.Typ = WYDANIE.Typ) AND (POSILKI.DataPosilku = WYDANIE.DataPosilku)) 
                                ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu
                WHERE (((WYDANIE.Typ)>0))  and Wydanie.Podmiot=@0 and Wydanie.DataPosilku=@1
                GROUP BY WYDANIE.DataPosilku, PRODUKTY.Nazwa, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.Symbol, Produkty.IdProduktu, PRODUKTY.Przelicz, WYDANIE.ProcSpozycia
                ORDER BY PRODUKTY.Nazwa";

            Module1.db.PolDajDS_DA(sql, "WydanieDoRaportu", ds, pPodmiot, DbType.Int32, 32, pdata.Date, DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// A non-empty filter is wrapped as " and (...) ", and every "Typ" in it becomes
        /// "Wydanie.Typ" so it is not confused with POSILKI.Typ. For example, "Typ=1 or Typ=3"
        /// becomes " and (Wydanie.Typ=1 or Wydanie.Typ=3) ". An empty filter adds nothing, and a
        /// null one throws on Length.
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuSzczegolowego(int pPodmiot, DateTime pdata, string pFiltr, DataSet ds)
        {
            if (pFiltr.Length > 0)
            {
                pFiltr = " and (" + pFiltr + ") ";
                pFiltr = pFiltr.Replace("Typ", "Wydanie.Typ");
            }
            // Same sums as WydanieDzienneDoRaportuZbiorczego, but also grouped and ordered by
            // Wydanie.Typ, so each meal type gets its own rows. The space after @1 keeps GROUP BY
            // separated from the WHERE clause when the filter is empty.
            string sql = @"
                SELECT WYDANIE.DataPosilku, 
                Sum(WYDANIE.Ilosc) AS SIlosc, 
                PRODUKTY.Nazwa, produkty.idProduktu,
                Sum(WYDANIE.WartoscP) AS Wartosc, 
                Sum(Wydanie.Ilosc*Dostawy.CenaJedn)/(Sum(WYDANIE.Ilosc)) AS CenaJ, 
                PRODUKTY.Jedn, 
                (Sum(WYDANIE.Ilosc))*Produkty.Przelicz*Wydanie.ProcSpozycia AS Masa, 
                Sum((WYDANIE.Ilosc*Produkty.Kalorie*Produkty.Przelicz*Wydanie.ProcSpozycia)/
		                (Posilki.IloscDzieci+Posilki.IloscPersonelu+Posilki.IloscPozost)) AS Kal, 
                PRODUKTY.Kalorie, 
                PRODUKTY.Symbol, 
                PRODUKTY.Przelicz, 
                WYDANIE.ProcSpozycia,
                Wydanie.Typ
                FROM PRODUKTY INNER JOIN (DOSTAWY INNER JOIN (POSILKI 
                                INNER JOIN WYDANIE ON (POSILKI.Typ = WYDANIE.Typ) AND (POSILKI.DataPosilku = WYDANIE.DataPosilku)) 
                                ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu
                WHERE WYDANIE.Typ>0 and Wydanie.Podmiot=@0 and Wydanie.DataPosilku=@1 " + pFiltr +
                @"GROUP BY WYDANIE.DataPosilku, PRODUKTY.Nazwa, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.Symbol, Produkty.IdProduktu, PRODUKTY.Przelicz, WYDANIE.ProcSpozycia, Wydanie.Typ ORDER BY Wydanie.Typ, PRODUKTY.Nazwa";

            Module1.db.PolDajDS_DA(sql, "WydanieDoRaportu", ds, pPodmiot, DbType.Int32, 32, pdata.Date, DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Same as WydanieDzienneDoRaportuSzczegolowego over an inclusive date range, ordered by
        /// date first. The filter text is rewritten the same way.
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuSzczegolowegoZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, string pFiltr, DataSet ds)
        {
            if (pFiltr.Length > 0)
            {
                pFiltr = " and (" + pFiltr + ") ";
                pFiltr = pFiltr.Replace("Typ", "Wydanie.Typ");
            }
            string sql = @"
                SELECT WYDANIE.DataPosilku, 
                Sum(WYDANIE.Ilosc) AS SIlosc, 
                PRODUKTY.Nazwa, Produkty.Idproduktu,
                Sum(WYDANIE.WartoscP) AS Wartosc, 
                Sum(Wydanie.Ilosc*Dostawy.CenaJedn)/(Sum(WYDANIE.Ilosc)) AS CenaJ, 
                PRODUKTY.Jedn, 
                (Sum(WYDANIE.Ilosc))*Produkty.Przelicz*Wydanie.ProcSpozycia AS Masa, 
                Sum((WYDANIE.Ilosc*Produkty.Kalorie*Produkty.Przelicz*Wydanie.ProcSpozycia)/
		                (Posilki.IloscDzieci+Posilki.IloscPersonelu+Posilki.IloscPozost)) AS Kal, 
                PRODUKTY.Kalorie, 
                PRODUKTY.Symbol, 
                PRODUKTY.Przelicz, 
                WYDANIE.ProcSpozycia,
                Wydanie.Typ
                FROM PRODUKTY INNER JOIN (DOSTAWY INNER JOIN (POSILKI 
                                INNER JOIN WYDANIE ON (POSILKI.Typ = WYDANIE.Typ) AND (POSILKI.DataPosilku = WYDANIE.DataPosilku)) 
                                ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu
                WHERE WYDANIE.Typ>0 and Wydanie.Podmiot=@0 and Wydanie.DataPosilku>=@1 and Wydanie.DataPosilku<=@2 " + pFiltr +
                @"GROUP BY WYDANIE.DataPosilku, PRODUKTY.Nazwa, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.Symbol, Produkty.IdProduktu, PRODUKTY.Przelicz, WYDANIE.ProcSpozycia, Wydanie.Typ ORDER BY Wydanie.DataPosilku, Wydanie.Typ, PRODUKTY.Nazwa";

            Module1.db.PolDajDS_DA(sql, "WydanieDoRaportu", ds, pPodmiot, DbType.Int32, 32, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date, DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Sums quantity × delivery unit price over all issues in the inclusive date range, with no
        /// podmiot filter. When no rows match, SUM gives NULL, ToString gives "" and the parse
        /// fails, so the catch returns 0.
        /// </summary>
        public static decimal WartoscWydanZaOkres(DateTime pdataOd, DateTime pDataDo)
        {
            DataSet ds = new DataSet();
            string sql = @"SELECT 	sum(Wydanie.Ilosc * Dostawy.CenaJedn) as Wartosc
                            from Wydanie inner Join Dostawy on Wydanie.IdDostawy=Dostawy.IdDostawy 
                            WHERE Wydanie.DataPosilku>=@0 and Wydanie.DataPosilku<=@1";
            Module1.db.PolDajDS_DA(sql, "Wydanie", ds, pdataOd.Date, DbType.Date, 8, pDataDo.Date, DbType.Date, 8);
            decimal wynik = 0;
            try { wynik = decimal.Parse(ds.Tables[0].Rows[0]["Wartosc"].ToString()); }
            catch { wynik = 0; }
            return wynik;
        }
    }
}
