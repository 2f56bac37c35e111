/*
 * Maps rows of the UmowyRamowe table to objects of the same class and back, with every database
 * call going through the shared Module1.db helper. The readers fill a table named UmowyRamowe in a
 * DataSet the caller passes in, and give it a two-column key of Podmiot and IdUmowy; DajObiekt and
 * CzyIstnieje look up one row by that same pair. Dopisz and Modyfikuj write every field, and the
 * server stamps DataCzas. Usun runs Modyfikuj and then a delete, and it commits or rolls back only
 * when OtworzTransakcje returned true. DataRow2UmowyRamowe turns one row into an object, and the
 * SzukajPoz methods scan a DataTable that is already loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;

namespace Obiadek43
{
    [InitDb()]
    [InitUpr()]
    public class UmowyRamowe : IKlasaDziedzinowa
    {
        /// <summary>
        /// Fields mirror the table's columns. The pair podmiot and idUmowy is the key used by every
        /// lookup, update and delete.
        /// </summary>
        public int? podmiot;
        public string idUmowy;
        public string nazwaSkr;
        public string opis;
        public decimal? wartBrutto;
        public DateTime? dataOd;
        public DateTime? dataDo;
        public int? liczbaDniZywienia;
        public string oper;
        public DateTime? dataCzas;

        public UmowyRamowe(int? podmiot, string idUmowy, string nazwaSkr, string opis, decimal? wartBrutto, DateTime? dataOd, DateTime? dataDo, int? liczbaDniZywienia, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idUmowy = idUmowy;
            this.nazwaSkr = nazwaSkr;
            this.opis = opis;
            this.wartBrutto = wartBrutto;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            this.liczbaDniZywienia = liczbaDniZywienia;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Sets zeros, empty strings, null dates and DateTime.MinValue. DataRow2UmowyRamowe starts
        /// from these values, so any column it fails to read keeps them.
        /// </summary>
        public UmowyRamowe()
        {
            this.podmiot = 0;
            this.idUmowy = "";
            this.nazwaSkr = "";
            this.opis = "";
            this.wartBrutto = 0;
            this.dataOd = null;
            this.dataDo = null;
            this.liczbaDniZywienia = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe", "UmowyRamowe", ds);

            // The select uses lowercase column names, but DataColumnCollection falls back to a
            // case-insensitive match when the exact name is missing. Setting this key requires
            // unique (Podmiot, IdUmowy) pairs among the loaded rows.
            ds.Tables["UmowyRamowe"].PrimaryKey = new DataColumn[] { ds.Tables["UmowyRamowe"].Columns["Podmiot"], ds.Tables["UmowyRamowe"].Columns["IdUmowy"] };

            return ds;
        }

        public static UmowyRamowe DajObiekt(int? podmiot, string idUmowy)
        {
            DataTable dt;
            // Each parameter is passed as a value, DbType and size. A null value goes as DBNull
            // with size 1, an int with size 4, and a string with its length, so "U12" gets size 3.
            // Only the first returned row is used, and the method returns null when no row
            // matches.
            dt = Module1.db.PolDajDT_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe where Podmiot=@0 AND IdUmowy=@1", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);

            UmowyRamowe tmp = null;

            if (dt.Rows.Count > 0)
                tmp = DataRow2UmowyRamowe(dt.Rows[0]);

            return tmp;
        }

        public static Boolean CzyIstnieje(int? podmiot, string idUmowy)
        {
            int tmp = 0;
            // A nonzero count means the key pair is present.
            tmp = Module1.db.PolDajInt("select count(*) from UmowyRamowe where Podmiot=@0 AND IdUmowy=@1", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);
            return tmp > 0;
        }

        public Boolean Dopisz()
        {
            // The object's dataCzas is not sent, because the server's GetDate() fills DataCzas.
            // oper is passed without a null check, so it must be non-null or oper.Length throws.
            // The decimal is wrapped in Paczka with 16 and 2.
            Module1.db.PolBezW("insert into UmowyRamowe(Podmiot, IdUmowy, NazwaSkr, Opis, WartBrutto, DataOd, DataDo, LiczbaDniZywienia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, nazwaSkr == null ? DBNull.Value : (object)nazwaSkr, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length, opis == null ? DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, new Paczka(wartBrutto == null ? DBNull.Value : (object)wartBrutto, 16, 2)
                , DbType.Decimal, 5, dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4, dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4, liczbaDniZywienia == null ? DBNull.Value : (object)liczbaDniZywienia, DbType.Int16, liczbaDniZywienia == null ? 1 : 2, oper, DbType.AnsiString, oper.Length);
            // Returns true whenever PolBezW returns.
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The SET and WHERE key values (@0/@1 and @9/@10) come from the same fields. This
            // method therefore rewrites the row in place and cannot move it to a new Podmiot or
            // IdUmowy.
            Module1.db.PolBezW("update UmowyRamowe set Podmiot=@0, IdUmowy=@1, NazwaSkr=@2, Opis=@3, WartBrutto=@4, DataOd=@5, DataDo=@6, LiczbaDniZywienia=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and IdUmowy=@10", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, nazwaSkr == null ? DBNull.Value : (object)nazwaSkr, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length, opis == null ? DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, new Paczka(wartBrutto == null ? DBNull.Value : (object)wartBrutto, 16, 2)
                , DbType.Decimal, 5, dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4, dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4, liczbaDniZywienia == null ? DBNull.Value : (object)liczbaDniZywienia, DbType.Int16, liczbaDniZywienia == null ? 1 : 2, oper, DbType.AnsiString, oper.Length, podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);
            return true;
        }

        /// <summary>
        /// Deletes the row with this object's key, after first updating it through Modyfikuj.
        /// </summary>
        public Boolean Usun()
        {
            // The connection and transaction are opened before Modyfikuj, so the update and the
            // delete run on the same connection.
            Module1.db.OtworzPolaczenie();
            bool transakcja = Module1.db.OtworzTransakcje();
            // Changes only the field in memory, since Modyfikuj writes the server's GetDate()
            // instead.
            dataCzas = DateTime.Now;
            try
            {
                // Rewrites Oper and the other columns on the row just before it is deleted. Like
                // Dopisz, this needs a non-null oper.
                Modyfikuj();

                Module1.db.PolBezW("delete from UmowyRamowe where Podmiot=@0 and IdUmowy=@1 ", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idUmowy == null ? DBNull.Value : (object)idUmowy, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);

                // Commits and closes only when OtworzTransakcje returned true. When it returned
                // false, this method leaves the transaction and connection as they are.
                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back under the same condition as the commit, then rethrows the exception.
                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or an unparsable value leaves
        /// that field at the constructor default while the other fields still fill. A DBNull
        /// becomes null, for example a null DataCzas gives null rather than MinValue. Values pass
        /// through ToString and then Parse, so decimal and DateTime parsing depends on the current
        /// culture.
        /// </summary>
        public static UmowyRamowe DataRow2UmowyRamowe(DataRow dr)
        {
            try
            {
                UmowyRamowe obj = new UmowyRamowe();

                try
                {
                    obj.podmiot = dr.IsNull("Podmiot") ? default(int?) : int.Parse(dr["Podmiot"].ToString());
                }
                catch { }
                try
                {
                    obj.idUmowy = dr.IsNull("IdUmowy") ? null : dr["IdUmowy"].ToString();
                }
                catch { }
                try
                {
                    obj.nazwaSkr = dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString();
                }
                catch { }
                try
                {
                    obj.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString();
                }
                catch { }
                try
                {
                    obj.wartBrutto = dr.IsNull("WartBrutto") ? default(decimal?) : decimal.Parse(dr["WartBrutto"].ToString());
                }
                catch { }
                try
                {
                    obj.dataOd = dr.IsNull("DataOd") ? default(DateTime?) : DateTime.Parse(dr["DataOd"].ToString());
                }
                catch { }
                try
                {
                    obj.dataDo = dr.IsNull("DataDo") ? default(DateTime?) : DateTime.Parse(dr["DataDo"].ToString());
                }
                catch { }
                try
                {
                    obj.liczbaDniZywienia = dr.IsNull("LiczbaDniZywienia") ? default(int?) : int.Parse(dr["LiczbaDniZywienia"].ToString());
                }
                catch { }
                try
                {
                    obj.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    obj.dataCzas = dr.IsNull("DataCzas") ? default(DateTime?) : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return obj;
            }
            catch { return null; }
        }

        /// <summary>
        /// Compares the string forms of each row's Podmiot and IdUmowy with the object's fields and
        /// returns the first matching index, or -1 when nothing matches or x is null. For example,
        /// podmiot 5 and "A1" match a row holding 5 and "A1". A null podmiot gives "", which
        /// matches a DBNull cell. If the table has rows, idUmowy must be non-null because of its
        /// ToString call.
        /// </summary>
        public static Int32 SzukajPozWDT(UmowyRamowe x, DataTable dt)
        {
            if (x == null) return -1;

            int i = 0;

            while (i < dt.Rows.Count && !(dt.Rows[i]["Podmiot"].ToString() == x.podmiot.ToString()
            && dt.Rows[i]["IdUmowy"].ToString() == x.idUmowy.ToString()))
            {
                i++;
            }

            return i == dt.Rows.Count ? -1 : i;
        }

        /// <summary>
        /// Matches the first row whose named column, as a string, equals wartKolumny. It returns
        /// null when no row matches or when any exception occurs, such as an unknown column name.
        /// </summary>
        public static UmowyRamowe SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;

                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }

                if (i == dt.Rows.Count) return null;
                else return DataRow2UmowyRamowe(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// The interface members return fixed values: null, false, and empty strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }

        /// <summary>
        /// Selects contracts whose DataOd to DataDo span overlaps the given range. For example, a
        /// contract for days 10–20 and a range of days 15–25 pass both tests. Rows with a null
        /// DataOd or DataDo fail the comparisons and are left out.
        /// </summary>
        public static DataSet DajWszystkoDlaPrzedzialuDat(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from UmowyRamowe where DataOd <= @0 and DataDo >= @1 and Podmiot=@2", "UmowyRamowe", ds,
                    pDataDo, DbType.DateTime, 10, pDataOd, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32
                    );

            ds.Tables["UmowyRamowe"].PrimaryKey = new DataColumn[] { ds.Tables["UmowyRamowe"].Columns["Podmiot"], ds.Tables["UmowyRamowe"].Columns["IdUmowy"] };

            return ds;
        }

        /// <summary>
        /// Applies the same overlap filter, narrowed to one IdUmowy. pIdUmowy must be non-null
        /// because its Length is read.
        /// </summary>
        public static DataSet DajWszystkoDlaPrzedzialuDatIUmowy(int pPodmiot, DateTime pDataOd, DateTime pDataDo, String pIdUmowy, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from UmowyRamowe where DataOd <= @0 and DataDo >= @1 and IdUmowy=@2 and Podmiot=@3", "UmowyRamowe", ds,
                    pDataDo, DbType.DateTime, 10, pDataOd, DbType.DateTime, 10, pIdUmowy, DbType.AnsiString, pIdUmowy.Length, pPodmiot, DbType.Int32, 32
                    );

            ds.Tables["UmowyRamowe"].PrimaryKey = new DataColumn[] { ds.Tables["UmowyRamowe"].Columns["Podmiot"], ds.Tables["UmowyRamowe"].Columns["IdUmowy"] };

            return ds;
        }
    }
}
