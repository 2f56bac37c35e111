/*
 * Maps rows of the FakturyZbiorcze table to objects and back, with podmiot, idDostawcy and
 * fakturaZbiorcza acting as the row key in every lookup, update and delete. Static readers fill a
 * caller's DataSet or build one object through Module1.db, and each DataSet reader sets a
 * three-column primary key on the filled table. DataRow2FakturyZbiorcze turns a fetched row into
 * an instance. The instance writers send the object's current fields as positional parameters @0,
 * @1 and so on, each given as a value, DbType and size triple, while the server clock fills
 * DataCzas. Usun relies on Module1.db's shared connection and transaction state and closes only a
 * transaction it opened itself.
 */
using Infra.Bazy;
using Infra.Standardy;
using System;
using System.Data;
using System.Linq;

namespace Obiadek43
{
    [Infra.Formy.InitDb()]
    [Infra.Formy.InitUpr()]
    public class FakturyZbiorcze : IKlasaDziedzinowa
    {
        #region Zmienne zakryte

        /// <summary>
        /// Together with idDostawcy and fakturaZbiorcza this is the row key; the parameterless
        /// constructor leaves 0 here, and DataRow2FakturyZbiorcze keeps that 0 if the Podmiot
        /// column cannot be read.
        /// </summary>
        public Int32? podmiot = 0;
        public String idDostawcy = "";
        public String fakturaZbiorcza = "";
        public DateTime? dataWystawienia = null;
        public DateTime? dataDostawy = null;
        public Decimal? wartosc = 0;
        public Decimal? wartoscNetto = 0;
        public Decimal? wartoscVAT = 0;
        /// <summary>
        /// Must not be null before Dopisz, Modyfikuj, ModyfikujPK or Usun, because each of them
        /// reads oper.Length to size its parameter.
        /// </summary>
        public String oper = "";
        /// <summary>
        /// The database column is set from GetDate() on every write, so this field does not reach
        /// the table; it holds only what was read back or what Usun puts in it.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        #endregion //Zmienne zakryte

        #region Konstruktory

        /// <summary>
        /// Copies every value as given, without checks; null is allowed for each nullable field and
        /// is sent as DBNull by the writers.
        /// </summary>
        public FakturyZbiorcze(
                                Int32? podmiot,
                                String idDostawcy,
                                String fakturaZbiorcza,
                                DateTime? dataWystawienia,
                                DateTime? dataDostawy,
                                Decimal? wartosc,
                                Decimal? wartoscNetto,
                                Decimal? wartoscVAT,
                                String oper,
                                DateTime? dataCzas
                    )
        {
            this.podmiot = podmiot;
            this.idDostawcy = idDostawcy;
            this.fakturaZbiorcza = fakturaZbiorcza;
            this.dataWystawienia = dataWystawienia;
            this.dataDostawy = dataDostawy;
            this.wartosc = wartosc;
            this.wartoscNetto = wartoscNetto;
            this.wartoscVAT = wartoscVAT;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public FakturyZbiorcze()
        {
        }

        #endregion //Konstruktory

        #region Metody

    
        /// <summary>
        /// Loads the whole table, with no podmiot filter, into a table named FakturyZbiorcze inside
        /// the DataSet the caller passes, and returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA(@"select podmiot, idDostawcy, fakturaZbiorcza, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from FakturyZbiorcze", "FakturyZbiorcze", ds);
            // The select names the columns in lower case while the key uses Podmiot and so on;
            // DataTable column lookup ignores case when the name is unambiguous, so these resolve.
            // The composite key lets Rows.Find take the three key values.
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["Podmiot"], ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static FakturyZbiorcze DajObiekt(
                            Int32? podmiot,
                            String idDostawcy,
                            String fakturaZbiorcza
                    )
        {
            // Each parameter is a triple of value, DbType and size: a null becomes DBNull with
            // size 1, an int gets size 4, and a string gets its own length.
            DataTable dt = Module1.db.PolDajDT_DA(
                @"select 
                            podmiot,
                            idDostawcy,
                            fakturaZbiorcza,
                            dataWystawienia,
                            dataDostawy,
                            wartosc,
                            wartoscNetto,
                            wartoscVAT,
                            oper,
                            dataCzas 
                    from 
                            FakturyZbiorcze 
                    where 
                            Podmiot=@0 AND IdDostawcy=@1 AND FakturaZbiorcza=@2"
            , podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length);
            FakturyZbiorcze x = null;
            // Yields null when nothing matches; otherwise the first row is converted, which can
            // also give null if the conversion fails as a whole.
            if (dt.Rows.Count > 0) x = DataRow2FakturyZbiorcze(dt.Rows[0]);
            return x;
        }

        public static Boolean CzyIstnieje(
                                            Int32? podmiot,
                                            String idDostawcy,
                                            String fakturaZbiorcza
                                    )
        {
            Int32 ile = 0;
            // Counts matching rows instead of fetching them, so the answer is true for one or more
            // rows with this key.
            ile = Module1.db.PolDajInt(
              "select count(*) from FakturyZbiorcze where Podmiot=@0 AND IdDostawcy=@1 AND FakturaZbiorcza=@2"
              , podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, (podmiot == null ? 1 : 4), idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, (fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length));
            return ile > 0;
        }

        public Boolean Dopisz()
        {
            // DataCzas is taken from the server clock, not from the field. Each decimal is wrapped
            // in Paczka together with the bytes 16 and 2 and given size 5. The method returns true
            // whenever PolBezW returns.
            Module1.db.PolBezW(
              @"insert into FakturyZbiorcze(Podmiot, IdDostawcy, FakturaZbiorcza, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())"
              , podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, (podmiot == null ? 1 : 4), idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, (fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length), dataWystawienia == null ? DBNull.Value : (Object)dataWystawienia, DbType.DateTime, (dataWystawienia == null ? 1 : 4), dataDostawy == null ? DBNull.Value : (Object)dataDostawy, DbType.DateTime, (dataDostawy == null ? 1 : 4), new Paczka(wartosc == null ? DBNull.Value : (Object)wartosc, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscNetto == null ? DBNull.Value : (Object)wartoscNetto, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscVAT == null ? DBNull.Value : (Object)wartoscVAT, (byte)16, (byte)2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // Parameters @9 to @11 repeat the current key values used in @0 to @2, so the WHERE
            // clause finds the row by the same key it writes and the key columns cannot change
            // here; ModyfikujPK takes the old key separately for that purpose.
            Module1.db.PolBezW(
              @"update FakturyZbiorcze set Podmiot=@0, IdDostawcy=@1, FakturaZbiorcza=@2, DataWystawienia=@3, DataDostawy=@4, Wartosc=@5, WartoscNetto=@6, WartoscVAT=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and IdDostawcy=@10 and FakturaZbiorcza=@11"
              , podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, (podmiot == null ? 1 : 4), idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, (fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length), dataWystawienia == null ? DBNull.Value : (Object)dataWystawienia, DbType.DateTime, (dataWystawienia == null ? 1 : 4), dataDostawy == null ? DBNull.Value : (Object)dataDostawy, DbType.DateTime, (dataDostawy == null ? 1 : 4), new Paczka(wartosc == null ? DBNull.Value : (Object)wartosc, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscNetto == null ? DBNull.Value : (Object)wartoscNetto, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscVAT == null ? DBNull.Value : (Object)wartoscVAT, (byte)16, (byte)2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, 
              podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length);
            return true;
        }

        public Boolean Usun()
        {
            // OtworzTransakcje reports whether this call started the transaction; when it is
            // false, an outer caller owns the transaction and must commit or roll back.
            Module1.db.OtworzPolaczenie();
            bool czyTransakcja = Module1.db.OtworzTransakcje();
            // Only the in-memory object gets the local time here; Modyfikuj writes GetDate() to
            // the column regardless.
            this.dataCzas = DateTime.Now;
            try
            {
                // The row is first rewritten with the object's current fields and the server time,
                // and then deleted, both inside the same transaction, so the two statements commit
                // or roll back together.
                this.Modyfikuj();

                Module1.db.PolBezW(
                  @"delete from FakturyZbiorcze where Podmiot=@0 and IdDostawcy=@1 and FakturaZbiorcza=@2 "
                  , podmiot == null ? DBNull.Value : (Object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length);

                // Commit and close happen only when this call opened the transaction, which leaves
                // a caller's enclosing transaction open.
                if (czyTransakcja)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure in the update or the delete, a transaction this call started is
                // rolled back and its connection closed before the exception propagates.
                if (czyTransakcja)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Reads columns by name in any letter case, so rows from DajWszystko, DajObiekt or the
        /// SELECT * readers all convert.
        /// </summary>
        public static FakturyZbiorcze DataRow2FakturyZbiorcze(DataRow dr)
        {
            try
            {
                FakturyZbiorcze x = new FakturyZbiorcze();
                // Each field has its own try, so a value that cannot be read or parsed leaves that
                // field at its initializer (for example podmiot 0, strings empty, dataCzas
                // DateTime.MinValue) while the rest still load. A database NULL gives a null
                // field.
                try { x.podmiot = !dr.IsNull("Podmiot") ? Int32.Parse(dr["Podmiot"].ToString()) : (Int32?)null; } catch { }
                try { x.idDostawcy = dr.IsNull("IdDostawcy") ? null : dr["IdDostawcy"].ToString(); } catch { }
                try { x.fakturaZbiorcza = dr.IsNull("FakturaZbiorcza") ? null : dr["FakturaZbiorcza"].ToString(); } catch { }
                // Dates and decimals go through ToString and then Parse, so they round-trip
                // through the current culture's text format.
                try { x.dataWystawienia = !dr.IsNull("DataWystawienia") ? DateTime.Parse(dr["DataWystawienia"].ToString()) : (DateTime?)null; } catch { }
                try { x.dataDostawy = !dr.IsNull("DataDostawy") ? DateTime.Parse(dr["DataDostawy"].ToString()) : (DateTime?)null; } catch { }
                try { x.wartosc = !dr.IsNull("Wartosc") ? Decimal.Parse(dr["Wartosc"].ToString()) : (Decimal?)null; } catch { }
                try { x.wartoscNetto = !dr.IsNull("WartoscNetto") ? Decimal.Parse(dr["WartoscNetto"].ToString()) : (Decimal?)null; } catch { }
                try { x.wartoscVAT = !dr.IsNull("WartoscVAT") ? Decimal.Parse(dr["WartoscVAT"].ToString()) : (Decimal?)null; } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = !dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null; } catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Does a linear scan, comparing the key fields as strings; for example a row with Podmiot
        /// 5, IdDostawcy "A1" and FakturaZbiorcza "F/1" matches an object whose fields print the
        /// same.
        /// </summary>
        public static Int32 SzukajPozWDT(FakturyZbiorcze x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i = 0;
                // A null podmiot prints as an empty string, the same as a DBNull cell, so it
                // matches rows with no Podmiot. idDostawcy and fakturaZbiorcza must not be null
                // here, since ToString is called on them.
                while (
                      i < dt.Rows.Count &&
                      !(dt.Rows[i]["Podmiot"].ToString() == x.podmiot.ToString() &&
                      dt.Rows[i]["IdDostawcy"].ToString() == x.idDostawcy.ToString() &&
                      dt.Rows[i]["FakturaZbiorcza"].ToString() == x.fakturaZbiorcza.ToString())
                    )
                {
                    i++;
                }
                // When the loop reaches the end, i equals the row count and -1 means not found; a
                // null x also gives -1.
                return i == dt.Rows.Count ? -1 : i;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the first row whose named column prints exactly as wartKolumny, converted to an
        /// object.
        /// </summary>
        public static FakturyZbiorcze SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i = 0;
                while (
                        i < dt.Rows.Count &&
                        dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
                      )
                {
                    i++;
                }
                if (i == dt.Rows.Count) return null;
                else return DataRow2FakturyZbiorcze(dt.Rows[i]);
            }
            catch
            {
                // Any exception, such as an unknown column name, returns null, the same result as
                // no match.
                return null;
            }
        }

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
        /// Reads every column of the given podmiot, plus a constant 1 as WskFaktZb and three totals
        /// from Faktury rows that share FakturaZbiorcza and IdDostawcy. The Faktury subqueries do
        /// not filter by podmiot, and SQL sum over no rows gives NULL, so a collective invoice with
        /// no items gets NULL totals rather than 0.
        /// </summary>
        public static DataSet DajWszystkoBezPrzedzialDat(int pPodmiot, DataSet ds)
        {
            Module1.db.PolDajDS_DA(@"select *, 1 as WskFaktZb,
                                    (select sum(Wartosc) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscPoz,
                                    (select sum(WartoscNetto) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscNettoPoz,
                                    (select sum(WartoscVAT) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscVATPoz
                                   from FakturyZbiorcze where Podmiot=@0", "FakturyZbiorcze", ds, pPodmiot, DbType.Int32, 32);
            // The key includes Podmiot, as the typed FindByPodmiotIdDostawcyFakturaZbiorcza expects.
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["Podmiot"], ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static DataSet DajWszystkoZPrzedzialDat(int pPodmiot, DateTime pDataOd, DataSet ds)
        {
            // Uses only a lower bound on DataWystawienia, inclusive, and unlike the other SELECT *
            // readers adds no WartoscPoz totals.
            Module1.db.PolDajDS_DA(@"select *, 1 as WskFaktZb from FakturyZbiorcze where Podmiot=@0 and DataWystawienia >= @1", "FakturyZbiorcze", ds, pPodmiot, DbType.Int32, 32, pDataOd, DbType.DateTime, 10);
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["Podmiot"], ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static DataSet DajWszystkoZPrzedzialDat(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Both bounds are inclusive, compared against the full date and time; with pDataDo at
            // midnight, a DataWystawienia later on that same day falls outside the range.
            Module1.db.PolDajDS_DA(@"select *, 1 as WskFaktZb,
                                    (select sum(Wartosc) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscPoz,
                                    (select sum(WartoscNetto) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscNettoPoz,
                                    (select sum(WartoscVAT) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscVATPoz
                                   from FakturyZbiorcze where Podmiot=@0 and DataWystawienia >= @1 and DataWystawienia <= @2", "FakturyZbiorcze", ds, pPodmiot, DbType.Int32, 32, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
            // Same three-column key as in DajWszystkoBezPrzedzialDat.
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["Podmiot"], ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static void ModyfikujIdDostawcy(int pPodmiot, string oldIdDostawcy, string newIdDostawcy)
        {
            Module1.db.PolBezW(@"update FakturyZbiorcze set IdDostawcy=@1 where Podmiot=@0 and IdDostawcy=@2", pPodmiot, DbType.Int32, 32, newIdDostawcy, DbType.String, newIdDostawcy.Length, oldIdDostawcy, DbType.String, oldIdDostawcy.Length);
        }

        /// <summary>
        /// Finds the row by the old supplier id and old invoice number passed in, then writes the
        /// object's current fields, including a new idDostawcy and fakturaZbiorcza. Podmiot is
        /// matched but not written. The old values must be non-null, and the method returns true
        /// whenever PolBezW returns.
        /// </summary>
        public Boolean ModyfikujPK(int pPodmiot, string pOldIdDostawcy, string pOldFakturaZbiorcza)
        {
            Module1.db.PolBezW(
              @"update FakturyZbiorcze set IdDostawcy=@0, FakturaZbiorcza=@1, DataWystawienia=@2, DataDostawy=@3, Wartosc=@4, WartoscNetto=@5, WartoscVAT=@6, Oper=@7, DataCzas=GetDate() where IdDostawcy=@8 and FakturaZbiorcza=@9 and Podmiot=@10"
              , idDostawcy == null ? DBNull.Value : (Object)idDostawcy, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, fakturaZbiorcza == null ? DBNull.Value : (Object)fakturaZbiorcza, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length, dataWystawienia == null ? DBNull.Value : (Object)dataWystawienia, DbType.DateTime, (dataWystawienia == null ? 1 : 4), dataDostawy == null ? DBNull.Value : (Object)dataDostawy, DbType.DateTime, (dataDostawy == null ? 1 : 4), new Paczka(wartosc == null ? DBNull.Value : (Object)wartosc, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscNetto == null ? DBNull.Value : (Object)wartoscNetto, (byte)16, (byte)2), DbType.Decimal, 5, new Paczka(wartoscVAT == null ? DBNull.Value : (Object)wartoscVAT, (byte)16, (byte)2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length,
              pOldIdDostawcy, DbType.String, pOldIdDostawcy.Length, pOldFakturaZbiorcza, DbType.String, pOldFakturaZbiorcza.Length, pPodmiot, DbType.Int32, 32);
            return true;
        }

        #endregion //Metody
    }
}
