/*
 * Maps rows of the Podmioty table to objects with public fields and back, using the shared db
 * helper for loading all rows, single-row lookup, existence checks, insert, update and delete.
 * Every query parameter goes to db as a flat object array of triples: the value or DBNull, its
 * DbType, and a size that is 4 for an int, the string length for text, or 1 for a null.
 * DataRow2Podmioty turns a fetched row into an object and backs DajObiekt and
 * SzukajPozWDTPoKolumnie. Usun wraps an update and a delete in one transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using static Obiadek43.Module1;

namespace Obiadek43
{
    [InitDb]
    [InitUpr]
    public class Podmioty : IKlasaDziedzinowa
    {
        /// <summary>
        /// Key of the row; a null value is sent to the database as DBNull with size 1.
        /// </summary>
        public int?     podmiot      =   0;
        public string   idVol        = "";
        public string   nazwa        = "";
        public string   adres        = "";
        public string   hasloPodm    = "";
        public string   oper         = "";
        /// <summary>
        /// Not sent by Dopisz or Modyfikuj, which let the server stamp DataCzas with GetDate().
        /// </summary>
        public DateTime? dataCzas    = DateTime.MinValue;
        
        public Podmioty(int? podmiot, string idVol, string nazwa, string adres, string hasloPodm, string oper, DateTime? dataCzas)
        {
            this.podmiot        = podmiot;
            this.idVol          = idVol;
            this.nazwa          = nazwa;
            this.adres          = adres;
            this.hasloPodm      = hasloPodm;
            this.oper           = oper;
            this.dataCzas       = dataCzas;
        }
        
        public Podmioty()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
             // Fills, or adds to, the table named Podmioty inside the caller's DataSet and returns
             // that same DataSet.
             db.PolDajDS_DA(@"select podmiot, idVol, nazwa, adres, hasloPodm, oper, dataCzas from Podmioty",
                            "Podmioty", ds);
             // Setting the key on the Podmiot column lets callers locate rows by key with
             // Rows.Find.
             ds.Tables["Podmioty"].PrimaryKey = new[] { ds.Tables["Podmioty"].Columns["Podmiot"] };
             return ds;
        }
        
        public  static Podmioty DajObiekt(int? podmiot)
        {
             // The key travels as one triple; when it is null, DBNull with size 1 is sent instead.
             DataTable dt = db.PolDajDT_DA("select podmiot, idVol, nazwa, adres, hasloPodm, oper, dataCzas from Podmioty where Podmiot=@0",
                new object[] { podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1 });
             Podmioty x = null;
             // Only the first returned row is converted; with no rows the method returns null.
             if (dt.Rows.Count > 0) x = DataRow2Podmioty(dt.Rows[0]);
             return x;
        }        

        public static bool CzyIstnieje(int? podmiot)
        {
	        int x = 0;
            // Counts the rows carrying this key, so any count above zero means the row exists.
            x = db.PolDajInt("select count(*) from Podmioty where Podmiot=@0",
                new object[] { podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1 });
            return x > 0;
        }        
                
        public bool Dopisz()
        {
             // Six triples fill @0 to @5 in order; DataCzas comes from GetDate(), so the object's
             // dataCzas is neither written nor refreshed.
             db.PolBezW("insert into Podmioty(Podmiot, IdVol, Nazwa, Adres, HasloPodm, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
                            new object[] { podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1
                                         , idVol != null ? idVol : (object)DBNull.Value, DbType.AnsiString, idVol == null ? 1 : idVol.Length
                                         , nazwa != null ? nazwa : (object)DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length
                                         , adres != null ? adres : (object)DBNull.Value, DbType.AnsiString, adres == null ? 1 : adres.Length
                                         , hasloPodm != null ? hasloPodm : (object)DBNull.Value, DbType.AnsiString, hasloPodm == null ? 1 : hasloPodm.Length
                                         , oper, DbType.AnsiString, oper.Length
                            });
             // Returns true once PolBezW returns; there is no other success check.
             return true;
        }

        public bool Modyfikuj()
        {
             // @0 and @6 carry the same podmiot value, so the key column is rewritten with the
             // value it already holds and cannot be changed here.
             db.PolBezW("update Podmioty set Podmiot=@0, IdVol=@1, Nazwa=@2, Adres=@3, HasloPodm=@4, Oper=@5, DataCzas=GetDate() where Podmiot=@6",
                            new object[] { podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1
                                         , idVol != null ? idVol : (object)DBNull.Value, DbType.AnsiString, idVol == null ? 1 : idVol.Length
                                         , nazwa != null ? nazwa : (object)DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length
                                         , adres != null ? adres : (object)DBNull.Value, DbType.AnsiString, adres == null ? 1 : adres.Length
                                         , hasloPodm != null ? hasloPodm : (object)DBNull.Value, DbType.AnsiString, hasloPodm == null ? 1 : hasloPodm.Length
                                         , oper, DbType.AnsiString, oper.Length
                                         , podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1});
             return true;
        }

        public bool Usun()
        {
             db.OtworzPolaczenie();
             // The transaction and connection are closed in this method only when x is true;
             // otherwise they are left open.
             var x = db.OtworzTransakcje();
             dataCzas = DateTime.Now;
             try
             {
                 // The update runs first so the current oper and a fresh timestamp are written
                 // onto the row just before it is deleted.
                 Modyfikuj();
                 db.PolBezW("delete from Podmioty where Podmiot=@0 ",
                 new object[] { podmiot.HasValue ? podmiot : (object)DBNull.Value, DbType.Int32, podmiot.HasValue ? 4 : 1 });
                 if (x)
                 {
                        db.ZamknijTransakcje(true);
                        db.ZamknijPolaczenie();
                 }
             }
             catch (Exception e)
             {
                 if (x)
                 {
                     // On failure the transaction is closed with false before the exception is
                     // passed back to the caller.
                     db.ZamknijTransakcje(false);
                     db.ZamknijPolaczenie();
                 }
                 throw e;
             }
             return true;
        }

        /// <summary>
        /// Each field is read in its own try, so a missing or unparsable column leaves that field
        /// at its initializer value; for a row without an Oper column, IsNull throws, the catch
        /// swallows it and oper stays "".
        /// </summary>
        public static Podmioty DataRow2Podmioty(DataRow dr) 
        {
            try
            {
                Podmioty x = new Podmioty();
                try { x.podmiot     = !dr.IsNull("Podmiot")    ? int.Parse(dr["Podmiot"].ToString()) : (int?)null; } catch { }
                try { x.idVol       = !dr.IsNull("IdVol")      ? dr["IdVol"].ToString()    : null; } catch { }
                try { x.nazwa       = !dr.IsNull("Nazwa")      ? dr["Nazwa"].ToString()    : null; } catch { }
                try { x.adres       = !dr.IsNull("Adres")      ? dr["Adres"].ToString()    : null; } catch { }
                try { x.hasloPodm   = !dr.IsNull("HasloPodm")  ? dr["HasloPodm"].ToString() : null; } catch { }
                try { x.oper        = !dr.IsNull("Oper")       ? dr["Oper"].ToString()     : null; } catch { }
                try { x.dataCzas    = !dr.IsNull("DataCzas")   ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null; } catch { }
                return x;
            }
            catch 
            {
                return null;
            }
        }

        public static int SzukajPozWDT(Podmioty x, DataTable dt)
        {
            if(x!=null)
            {
                int poz = 0;
                // Compares string forms; a null podmiot gives "", which matches a row whose
                // Podmiot is DBNull because DBNull prints as "".
                while (poz < dt.Rows.Count && dt.Rows[poz][@"Podmiot"].ToString() != x.podmiot.ToString())
                {
                    poz++;
                }
                // Returns the zero-based row index, or -1 when the scan runs past the last row.
                return poz == dt.Rows.Count ? -1 : poz;
            }
            else return -1;
        }
        
        public static Podmioty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                // Linear scan for the first row whose named column, as text, equals wartKolumny;
                // an unknown column name throws and is turned into null below.
                while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
                {
                    poz++;
                }
                if (poz == dt.Rows.Count) return null;
                return DataRow2Podmioty(dt.Rows[poz]);
            }
            catch{
            return null;
            }
        }
        
        /// <summary>
        /// The IKlasaDziedzinowa members ignore klucz and return fixed values: null, false and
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
    }
}
