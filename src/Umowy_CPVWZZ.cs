/*
 * Maps rows of the Umowy_CPVWZZ table to objects and back through the shared Module1.db access
 * object, with each row keyed by podmiot, idUmowy and idCPVWZZ. Static readers either fill a
 * caller's DataSet or fetch one row by the three-part key, converting rows with
 * DataRow2Umowy_CPVWZZ. Instance methods write the object's own fields back as an insert, update
 * or delete. Every query passes its parameters as a flat array of triples (value, DbType, length),
 * where a null value goes as DBNull with length 1. SzukajPozWDT and SzukajPozWDTPoKolumnie scan a
 * DataTable that is already loaded in memory.
 */
using Infra;
using Infra.Bazy;
using Infra.Formy;
using System;
using System.Data;

namespace Obiadek43
{
    [InitUpr]
    [InitDb]
    public class Umowy_CPVWZZ : global::Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Fields mirror the table columns; DataRow2Umowy_CPVWZZ sets a field to null when its
        /// column holds DB null.
        /// </summary>
        public int? podmiot = 0;
        public string idUmowy = "";
        public string idCPVWZZ = "";
        public string oper = "";
        /// <summary>
        /// dataCzas is read back from rows but never sent on insert or update, where GetDate() on
        /// the server fills DataCzas.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        public Umowy_CPVWZZ(int? podmiot, string idUmowy, string idCPVWZZ, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idUmowy = idUmowy;
            this.idCPVWZZ = idCPVWZZ;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2Umowy_CPVWZZ; fields keep their initial values until a column overwrites
        /// them.
        /// </summary>
        public Umowy_CPVWZZ()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, idUmowy, idCPVWZZ, oper, dataCzas from Umowy_CPVWZZ", "Umowy_CPVWZZ", ds);
            // Sets the composite key so callers can use Rows.Find with (podmiot, idUmowy,
            // idCPVWZZ); Columns["Podmiot"] finds the lower-case podmiot column because
            // DataColumnCollection falls back to a case-insensitive name match.
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[] { ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"], ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"], ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };
            return ds;
        }

        public static Umowy_CPVWZZ DajObiekt(int? podmiot, string idUmowy, string idCPVWZZ)
        {
            DostepBd db = Module1.db;
            string polecenie = "select podmiot, idUmowy, idCPVWZZ, oper, dataCzas from Umowy_CPVWZZ where Podmiot=@0 AND IdUmowy=@1 AND IdCPVWZZ=@2";
            // Example triples: podmiot 7 and idUmowy "U12" become 7, Int32, 4 and "U12",
            // AnsiString, 3; a null podmiot becomes DBNull, Int32, 1. Returns null when no row
            // matches.
            DataTable dt = db.PolDajDT_DA(polecenie, new object[] { !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length });
            Umowy_CPVWZZ x = null;
            // Only the first row is mapped.
            if (dt.Rows.Count > 0) x = DataRow2Umowy_CPVWZZ(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(int? podmiot, string idUmowy, string idCPVWZZ)
        {
            int x = 0;
            DostepBd db = Module1.db;
            string polecenie = "select count(*) from Umowy_CPVWZZ where Podmiot=@0 AND IdUmowy=@1 AND IdCPVWZZ=@2";
            x = db.PolDajInt(polecenie, new object[] { !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length });
            return x > 0;
        }

        public bool Dopisz()
        {
            DostepBd db = Module1.db;
            string polecenie = "insert into Umowy_CPVWZZ(Podmiot, IdUmowy, IdCPVWZZ, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())";
            // Unlike the key fields, oper has no null branch, so oper.Length requires oper to be
            // non-null before the insert is built.
            db.PolBezW(polecenie, new object[] { !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length, oper, DbType.AnsiString, oper.Length });
            return true;
        }

        public bool Modyfikuj()
        {
            DostepBd db = Module1.db;
            // Parameters @4 to @6 carry the same field values as @0 to @2, so only the row with
            // the object's current key is touched, and Oper and DataCzas are the columns whose
            // values change.
            string polecenie = "update Umowy_CPVWZZ set Podmiot=@0, IdUmowy=@1, IdCPVWZZ=@2, Oper=@3, DataCzas=GetDate() where Podmiot=@4 and IdUmowy=@5 and IdCPVWZZ=@6";
            db.PolBezW(polecenie, new object[] { !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length, oper, DbType.AnsiString, oper.Length, !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length });
            return true;
        }

        public bool Usun()
        {
            // The connection and transaction are committed or closed here only when
            // OtworzTransakcje returned true (czyTran).
            Module1.db.OtworzPolaczenie();
            bool czyTran = Module1.db.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // Stamps the row with the current oper and server time inside the same
                // transaction, just before it is deleted.
                Modyfikuj();
                string polecenie = "delete from Umowy_CPVWZZ where Podmiot=@0 and IdUmowy=@1 and IdCPVWZZ=@2 ";
                Module1.db.PolBezW(polecenie, new object[] { !podmiot.HasValue ? DBNull.Value : (object)podmiot, DbType.Int32, !podmiot.HasValue ? 1 : 4, idUmowy != null ? (object)idUmowy : DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, idCPVWZZ != null ? (object)idCPVWZZ : DBNull.Value, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length });
                if (czyTran)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure the transaction is closed with false and the connection is
                // closed, again only when czyTran is true; the exception is then rethrown.
                if (czyTran)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing or unparsable column leaves only that
        /// field at its initial value ("", 0 or DateTime.MinValue) instead of losing the row. For
        /// example, an absent DataCzas column leaves dataCzas at MinValue.
        /// </summary>
        public static Umowy_CPVWZZ DataRow2Umowy_CPVWZZ(DataRow dr)
        {
            try
            {
                Umowy_CPVWZZ x = new Umowy_CPVWZZ();
                try { x.podmiot = dr.IsNull("Podmiot") ? (int?)null : int.Parse( dr["Podmiot"].ToString() ); } catch { }
                try { x.idUmowy = dr.IsNull("IdUmowy") ? null : dr["IdUmowy"].ToString(); } catch { }
                try { x.idCPVWZZ = dr.IsNull("IdCPVWZZ") ? null : dr["IdCPVWZZ"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime? )null : DateTime.Parse( dr["DataCzas"].ToString() ); } catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Compares string forms. A podmiot without a value and a DBNull cell both give "", so a
        /// null key field matches a DB-null cell. Returns the row index, or -1 when nothing matches
        /// or x is null.
        /// </summary>
        public static int SzukajPozWDT(Umowy_CPVWZZ x, DataTable dt)
        {
            if ( x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && 
                    (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[i]["IdUmowy"].ToString() != x.idUmowy || dt.Rows[i]["IdCPVWZZ"].ToString() != x.idCPVWZZ)) { i++; }
                return ( i == dt.Rows.Count ? -1 : i );
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny. Returns null
        /// when no row matches or when the lookup throws, for example on an unknown column name.
        /// </summary>
        public static Umowy_CPVWZZ SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) return null;
                return DataRow2Umowy_CPVWZZ(dt.Rows[ i ]);
            }
            catch { return null; }
        }

        // Implementacja IKlasaDziedzinowa
        public global::Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

        public static DataSet DajWszystko( int pPodmiot,  DataSet ds)
        {
            // Same primary-key setup as the parameterless overload, but uses select * and keeps
            // only rows of one podmiot.
            Module1.db.PolDajDS_DA("select * from Umowy_CPVWZZ where Podmiot=@0", "Umowy_CPVWZZ", ds, new object [] { pPodmiot,  DbType.Int32, 32 });
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[]{ ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"], ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"], ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };
            return ds;
        }

        public static DataSet DajWszystkoDlaUmowy(int pPodmiot,  string pIdUmowy,  DataSet ds)
        {
            // pIdUmowy must not be null, since its Length is read to build the parameter.
            Module1.db.PolDajDS_DA("select * from Umowy_CPVWZZ where Podmiot=@0 and IdUmowy=@1", "Umowy_CPVWZZ", ds, new object [] { pPodmiot,  DbType.Int32, 32, pIdUmowy,  DbType.AnsiString, pIdUmowy.Length });
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[]{ ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"], ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"], ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };
            return ds;
        }

        public static DataSet DajWszystkoDlaIdCPV(int pPodmiot,  string pIdCPVWZZ,  DataSet ds)
        {
            // pIdCPVWZZ must not be null, since its Length is read to build the parameter.
            Module1.db.PolDajDS_DA("select * from Umowy_CPVWZZ where Podmiot=@0 and IdCPVWZZ=@1", "Umowy_CPVWZZ", ds, new object [] { pPodmiot,  DbType.Int32, 32, pIdCPVWZZ,  DbType.AnsiString, pIdCPVWZZ.Length });
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[]{ ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"], ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"], ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };
            return ds;
        }
    }
}
