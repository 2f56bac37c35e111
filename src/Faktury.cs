/*
 * Maps rows of the Faktury table to objects and back, keyed by the three columns Podmiot,
 * IdDostawcy and Faktura. Static methods fill a caller-supplied DataSet under the table name
 * "Faktury" and then set that three-column primary key on it, or read one row into an object.
 * Instance methods insert, update or delete the row matching the object's key fields through
 * Module1.db. Query parameters are passed as flat triples of value, DbType and length, with
 * nullable values mostly mapped to DBNull.Value. DataRow2Faktury turns loaded rows into objects,
 * and the two search helpers scan a DataTable row by row.
 */
using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Linq;

namespace Obiadek43
{
    [InitDb]
    [InitUpr]
    public class Faktury : IKlasaDziedzinowa
    {
        /// <summary>
        /// podmiot, idDostawcy and faktura together identify a row, and every single-row query,
        /// update and delete matches on all three.
        /// </summary>
        public int? podmiot = 0;
        public string idDostawcy = "";
        public string faktura = "";
        /// <summary>
        /// Matched by the two DajDlaFakturyZbiorczej queries; rows where it is null are picked up
        /// only by DajDlaFakturyZbiorczejIBezFaktury.
        /// </summary>
        public string fakturaZbiorcza = null;
        /// <summary>
        /// DajDlaFakturyZbiorczejIBezFaktury returns only rows where this column is 1.
        /// </summary>
        public bool? dokWZ = false;
        public DateTime? dataWystawienia;
        public DateTime? dataDostawy;
        public decimal? wartosc = 0.00m;
        public decimal? wartoscNetto = 0.00m;
        public decimal? wartoscVAT = 0.00m;
        public string oper = "";
        /// <summary>
        /// Never sent on insert or update, because the SQL writes DataCzas with GetDate(), so this
        /// holds only what was read back or set locally.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Copies the twelve values exactly as given, with no checks. A null oper makes the later
        /// Dopisz, Modyfikuj and ModyfikujPK calls throw when they read oper.Length.
        /// </summary>
        public Faktury(int? podmiot, string idDostawcy, string faktura, string fakturaZbiorcza, bool? dokWZ, DateTime? dataWystawienia, DateTime? dataDostawy, decimal? wartosc, decimal? wartoscNetto, decimal? wartoscVAT, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idDostawcy = idDostawcy;
            this.faktura = faktura;
            this.fakturaZbiorcza = fakturaZbiorcza;
            this.dokWZ = dokWZ;
            this.dataWystawienia = dataWystawienia;
            this.dataDostawy = dataDostawy;
            this.wartosc = wartosc;
            this.wartoscNetto = wartoscNetto;
            this.wartoscVAT = wartoscVAT;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves the field defaults in place. DataRow2Faktury starts from this and then overwrites
        /// field by field.
        /// </summary>
        public Faktury() { }

        // z bazy
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, idDostawcy, faktura, fakturaZbiorcza, dokWZ, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from Faktury", "Faktury", ds);
            // Column lookup by name falls back to a case-insensitive match, so "Podmiot" finds the
            // selected "podmiot". Setting the key throws if the loaded rows repeat a key
            // combination.
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"],ds.Tables["Faktury"].Columns["IdDostawcy"],ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }

        public static Faktury DajObiekt(int? podmiot, string idDostawcy, string faktura)
        {
            string sql = "select podmiot, idDostawcy, faktura, fakturaZbiorcza, dokWZ, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from Faktury where Podmiot=@0 AND IdDostawcy=@1 AND Faktura=@2";
            // Each parameter is a value, a DbType and a length. A null key part is sent as DBNull
            // with length 1, podmiot as length 4, and a string with its own length. For example,
            // faktura "FV/1" gives length 4. Only the first returned row is used, and null comes
            // back when none match.
            DataTable dt = Module1.db.PolDajDT_DA(sql, new object[] { podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length });
            Faktury ret = null;
            if (dt.Rows.Count > 0)
                ret = Faktury.DataRow2Faktury(dt.Rows[0]);
            return ret;
        }

        public static bool CzyIstnieje(int? podmiot, string idDostawcy, string faktura)
        {
            int ilu = 0;
            string sql = "select count(*) from Faktury where Podmiot=@0 AND IdDostawcy=@1 AND Faktura=@2";
            // The count is used only as a yes/no answer, so duplicate rows still give true.
            ilu = Module1.db.PolDajInt(sql, new object[] { podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length });
            return ilu > 0;
        }


        public bool Dopisz()
        {
            // Eleven parameters fill @0 to @10, and DataCzas is taken from the database clock.
            // oper is passed without a null check, so it must be non-null.
            string sql = "insert into Faktury(Podmiot, IdDostawcy, Faktura, FakturaZbiorcza, DokWZ, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())";
            Module1.db.PolBezW(sql, new object[] { podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length, fakturaZbiorcza ?? (object)DBNull.Value, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length, dokWZ ?? (object)DBNull.Value, DbType.Boolean, dokWZ == null ? 1 : 1, dataWystawienia ?? (object)DBNull.Value, DbType.DateTime, dataWystawienia == null ? 1 : 4, dataDostawy ?? (object)DBNull.Value, DbType.DateTime, dataDostawy == null ? 1 : 4, new Paczka(wartosc ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscNetto ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscVAT ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length});
            // Returns true whenever PolBezW returns without throwing.
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the same key fields as the SET clause, so this cannot change
            // the key columns. It only rewrites the other columns of the row the object already
            // points at. Use ModyfikujPK to rename a key.
            string sql = "update Faktury set Podmiot=@0, IdDostawcy=@1, Faktura=@2, FakturaZbiorcza=@3, DokWZ=@4, DataWystawienia=@5, DataDostawy=@6, Wartosc=@7, WartoscNetto=@8, WartoscVAT=@9, Oper=@10, DataCzas=GetDate() where Podmiot=@11 and IdDostawcy=@12 and Faktura=@13";
            Module1.db.PolBezW(sql, new object[] { podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length, fakturaZbiorcza ?? (object)DBNull.Value, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length, dokWZ ?? (object)DBNull.Value, DbType.Boolean, dokWZ == null ? 1 : 1, dataWystawienia ?? (object)DBNull.Value, DbType.DateTime, dataWystawienia == null ? 1 : 4, dataDostawy ?? (object)DBNull.Value, DbType.DateTime, dataDostawy == null ? 1 : 4, new Paczka(wartosc ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscNetto ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscVAT ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length});
            return true;
        }

        public bool Usun()
        {
            // OtworzTransakcje's result decides whether this method commits or rolls back and
            // closes the connection. When it returns false, that is left to whoever opened the
            // surrounding transaction.
            Module1.db.OtworzPolaczenie();
            bool transakcja = Module1.db.OtworzTransakcje();
            this.dataCzas = DateTime.Now;
            try
            {

                // Runs first so that Oper and DataCzas on the row are refreshed inside the same
                // transaction just before it is deleted.
                Modyfikuj();
                string sql = "delete from Faktury where Podmiot=@0 and IdDostawcy=@1 and Faktura=@2 ";
                Module1.db.PolBezW(sql, new object[] { this.podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, this.idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, this.idDostawcy == null ? 1 : this.idDostawcy.Length, this.faktura ?? (object)DBNull.Value, DbType.AnsiString, this.faktura == null ? 1 : this.faktura.Length });
                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure, a transaction opened here is rolled back and its connection
                // closed before the exception is rethrown.
                if (transakcja)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// Each column is read in its own try block. A missing column or failed parse leaves that
        /// field at its default instead of aborting. For example, rows from
        /// DajWszystkoWgDatyBrakFakturyNaPoczatku have no FakturaZbiorcza column, so dr.IsNull
        /// throws, the error is swallowed and fakturaZbiorcza stays null. The outer catch therefore
        /// only returns null for errors outside those per-field blocks.
        /// </summary>
        public static Faktury DataRow2Faktury(DataRow dr)
        {
            try
            {
                Faktury ret = new Faktury();
                try { ret.podmiot = dr.IsNull("Podmiot") ? (int?)null : int.Parse(dr["Podmiot"].ToString()); } catch { };
                try { ret.idDostawcy = dr.IsNull("IdDostawcy") ? null : dr["IdDostawcy"].ToString(); } catch { };
                try { ret.faktura = dr.IsNull("Faktura") ? null : dr["Faktura"].ToString(); } catch { };
                try { ret.fakturaZbiorcza = dr.IsNull("FakturaZbiorcza") ? null : dr["FakturaZbiorcza"].ToString(); } catch { };
                try { ret.dokWZ = dr.IsNull("DokWZ") ? (bool?)null : bool.Parse(dr["DokWZ"].ToString()); } catch { };
                // Values are converted through ToString and parsed back with the current culture's
                // format rules.
                try { ret.dataWystawienia = dr.IsNull("DataWystawienia") ? (DateTime?)null : DateTime.Parse(dr["DataWystawienia"].ToString()); } catch { };
                try { ret.dataDostawy = dr.IsNull("DataDostawy") ? (DateTime?)null : DateTime.Parse(dr["DataDostawy"].ToString()); } catch { };
                try { ret.wartosc = dr.IsNull("Wartosc") ? (decimal?)null : decimal.Parse(dr["Wartosc"].ToString()); } catch { };
                try { ret.wartoscNetto = dr.IsNull("WartoscNetto") ? (decimal?)null : decimal.Parse(dr["WartoscNetto"].ToString()); } catch { };
                try { ret.wartoscVAT = dr.IsNull("WartoscVAT") ? (decimal?)null : decimal.Parse(dr["WartoscVAT"].ToString()); } catch { };
                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { };
                try { ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { };
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose three key columns equal x's key as strings, or
        /// -1 when there is no match or x is null. A null podmiot prints as "", the same as a
        /// DBNull cell, so it matches rows with a null Podmiot. The table is scanned linearly
        /// without using its PrimaryKey. x.idDostawcy and x.faktura must be non-null, because
        /// ToString is called on them.
        /// </summary>
        public static int SzukajPozWDT(Faktury x, DataTable dt)
        {
            if (x != null)
            {
                int p = 0;
                while (p < dt.Rows.Count && (dt.Rows[p]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[p]["IdDostawcy"].ToString() != x.idDostawcy.ToString() || dt.Rows[p]["Faktura"].ToString() != x.faktura.ToString()))
                {
                    p++;
                }
                return p == dt.Rows.Count ? -1 : p;
            }
            else
                return -1;
        }

        /// <summary>
        /// Compares the named column's string form with wartKolumny and converts the first matching
        /// row. Not finding a match and any exception, such as an unknown column name, both give
        /// null.
        /// </summary>
        public static Faktury SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int p = 0;
                while (p < dt.Rows.Count && dt.Rows[p][nazwaKolumny].ToString() != wartKolumny)
                {
                    p++;
                }
                if (p == dt.Rows.Count)
                    return null;
                else
                    return DataRow2Faktury(dt.Rows[p]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These IKlasaDziedzinowa members ignore klucz and return fixed values: null, false and
        /// empty strings.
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

        #endregion

        /// <summary>
        /// Finds the row by pPodmiot and the old IdDostawcy and Faktura, then writes the object's
        /// current idDostawcy and faktura into it. Podmiot itself is not changed. For example,
        /// pOldFaktura "A1" with faktura "A2" renames the row's invoice key from A1 to A2.
        /// pOldFaktura and oper must be non-null, because their Length is read.
        /// </summary>
        public bool ModyfikujPK(int pPodmiot, string pOldIdDostawcy, string pOldFaktura)
        {
            string sql = "update Faktury set IdDostawcy=@0, Faktura=@1, FakturaZbiorcza=@2, DokWZ=@3, DataWystawienia=@4, DataDostawy=@5, Wartosc=@6, WartoscNetto=@7, WartoscVAT=@8, Oper=@9, DataCzas=GetDate() where IdDostawcy=@10 and Faktura=@11 and Podmiot=@12";
            Module1.db.PolBezW(sql, new object[] { idDostawcy ?? (object)DBNull.Value, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length, faktura ?? (object)DBNull.Value, DbType.AnsiString, faktura == null ? 1 : faktura.Length, fakturaZbiorcza ?? (object)DBNull.Value, DbType.AnsiString, fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length, dokWZ ?? (object)DBNull.Value, DbType.Boolean, dokWZ == null ? 1 : 1, dataWystawienia ?? (object)DBNull.Value, DbType.DateTime, dataWystawienia == null ? 1 : 4, dataDostawy ?? (object)DBNull.Value, DbType.DateTime, dataDostawy == null ? 1 : 4, new Paczka(wartosc ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscNetto ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, new Paczka(wartoscVAT ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, pOldIdDostawcy, DbType.String, pOldIdDostawcy == null ? 1 : pOldIdDostawcy.Length, pOldFaktura, DbType.String, pOldFaktura.Length, pPodmiot, DbType.Int32, 32 });
            return true;
        }

        public static DataSet DajWszystkoPrzedzialDat(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // The range is inclusive at both ends, and rows with no DataWystawienia are always
            // included. The parentheses make the Podmiot filter apply to those null-date rows too.
            // If stored dates carry a time of day, a pDataDo at midnight excludes later times on
            // that day.
            Module1.db.PolDajDS_DA("select  * from Faktury where (DataWystawienia>=@0 and DataWystawienia<=@1 or DataWystawienia is null) and Podmiot=@2", "Faktury", ds, new object[] { pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32 });
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"],ds.Tables["Faktury"].Columns["idDostawcy"],ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }


        public static DataSet DajWszystkoPrzedzialDatDostawy(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Same filter as DajWszystkoPrzedzialDat, applied to DataDostawy instead of
            // DataWystawienia.
            Module1.db.PolDajDS_DA("select  * from Faktury where (DataDostawy>=@0 and DataDostawy<=@1 or DataDostawy is null) and Podmiot=@2", "Faktury", ds, new object[] { pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32 });
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"],ds.Tables["Faktury"].Columns["idDostawcy"],ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }

        public static DataSet DajWszystkoWgDatyBrakFakturyNaPoczatku(int pPodmiot, string p0Brak, DataSet ds)
        {
            // The first query loads rows whose Faktura equals p0Brak and the second loads the
            // rest, both into the same table name. When the second fill appends, the p0Brak rows
            // come first, each block ordered by supplier and newest delivery. Rows with a null
            // Faktura satisfy neither = nor <>, so they are left out. FakturaZbiorcza is not
            // selected.
            Module1.db.PolDajDS_DA("select Podmiot, idDostawcy, faktura, dokWZ, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from Faktury where Faktura=@0 and Podmiot=@1 order by IdDostawcy, DataDostawy desc", "Faktury", ds, new object[] { p0Brak, DbType.String, p0Brak.Length, pPodmiot, DbType.Int32, 32 });
            Module1.db.PolDajDS_DA("select Podmiot, idDostawcy, faktura, dokWZ, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from Faktury where Faktura<>@0 and Podmiot=@1 order by IdDostawcy, DataDostawy desc", "Faktury", ds, new object[] { p0Brak, DbType.String, p0Brak.Length, pPodmiot, DbType.Int32, 32 });
            // The key is set only after both fills, so it checks the combined rows.
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"], ds.Tables["Faktury"].Columns["idDostawcy"], ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }

        public static DataSet DajDlaFakturyZbiorczej(int pPodmiot, string pIdDostawcy, string pFakturaZbiorcza, DataSet ds)
        {
            // Rows with a null FakturaZbiorcza never match the equality test. pIdDostawcy and
            // pFakturaZbiorcza must be non-null, because their Length is read.
            Module1.db.PolDajDS_DA("select  * from Faktury where IdDostawcy=@0 and FakturaZbiorcza=@1 and podmiot=@2", "Faktury", ds, new object[] { pIdDostawcy, DbType.String, pIdDostawcy.Length, pFakturaZbiorcza, DbType.String, pFakturaZbiorcza.Length, pPodmiot, DbType.Int32, 32 });
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"],ds.Tables["Faktury"].Columns["idDostawcy"],ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }

        public static DataSet DajDlaFakturyZbiorczejIBezFaktury(int pPodmiot, string pIdDostawcy, string pFakturaZbiorcza, DataSet ds)
        {
            // Adds rows with no FakturaZbiorcza to those already linked to pFakturaZbiorcza, but
            // keeps only rows whose DokWZ is 1. Rows with DokWZ 0 or null are dropped even when
            // the other conditions match.
            Module1.db.PolDajDS_DA("select  * from Faktury where IdDostawcy=@0 and (FakturaZbiorcza=@1 or FakturaZbiorcza IS NULL) and DokWZ=1 and Podmiot=@2", "Faktury", ds, new object[] { pIdDostawcy, DbType.String, pIdDostawcy.Length, pFakturaZbiorcza, DbType.String, pFakturaZbiorcza.Length, pPodmiot, DbType.Int32, 32 });
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["Podmiot"], ds.Tables["Faktury"].Columns["idDostawcy"], ds.Tables["Faktury"].Columns["Faktura"] };
            return ds;
        }
    }
}
