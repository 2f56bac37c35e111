/*
 * Maps rows of the GrupyNorm table, keyed by the string GrupaNorm, to objects and back through the
 * shared Module1.db helper. Static readers fill a DataSet or return one object, and each row
 * becomes an object through DataRow2GrupyNorm. Instance methods insert, update or delete the row
 * named by the object's current grupaNorm. Usun runs Modyfikuj and the delete under one
 * transaction, and it commits or rolls back only when OtworzTransakcje returned true. The
 * SzukajPozWDT methods search an already loaded DataTable in memory instead of querying.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra;
using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;
using C1.Win.C1Report;
using C1.Win.C1Input;
using C1.Win.C1List;


namespace Obiadek43
{
  [InitDb]
  [InitUpr]
  public class GrupyNorm: IKlasaDziedzinowa
  {
    public string grupaNorm = "";
    public string nazwaGrupyNorm = "";
    public string oper = "";
    public DateTime? dataCzas = DateTime.MinValue;

    public GrupyNorm(string grupaNorm, string nazwaGrupyNorm, string oper, DateTime? dataCzas)
    {
      this.grupaNorm=grupaNorm;
      this.nazwaGrupyNorm=nazwaGrupyNorm;
      this.oper=oper;
      this.dataCzas=dataCzas;
    }
    public GrupyNorm()
    {
    }
    public static DataSet DajWszystko(DataSet ds)
    {
      Module1.db.PolDajDS_DA("select grupaNorm, nazwaGrupyNorm, oper, dataCzas from GrupyNorm", "GrupyNorm", ds);
      // The key lets callers use Rows.Find on the loaded table and makes the table reject a second
      // row with the same GrupaNorm; the column lookup ignores case, so it matches the lower-case
      // select list.
      ds.Tables["GrupyNorm"].PrimaryKey = new DataColumn[] {ds.Tables["GrupyNorm"].Columns["GrupaNorm"]};
      return ds;
    }
    public static GrupyNorm DajObiekt(string grupaNorm)
    {
      // A null key is sent as DBNull with size 1; otherwise the size is the string length. Only
      // the first returned row is mapped, and no row gives null.
      var dt=Module1.db.PolDajDT_DA("select grupaNorm, nazwaGrupyNorm, oper, dataCzas from GrupyNorm where GrupaNorm=@0", grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length);
      GrupyNorm x=null;
      if (dt.Rows.Count > 0) x=DataRow2GrupyNorm(dt.Rows[0]);
      return x;
    }
    public static bool CzyIstnieje(string grupaNorm)
    {
      int i=0;
      // Counts rather than fetches, so any count above zero reports true.
      i=Module1.db.PolDajInt("select count(*) from GrupyNorm where GrupaNorm=@0", grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length);
      return(i>0);
    }

    public bool Dopisz()
    {
      // DataCzas is stamped by the server with GetDate(), so the dataCzas field is not sent.
      Module1.db.PolBezW("insert into GrupyNorm(GrupaNorm, NazwaGrupyNorm, Oper, DataCzas) values (@0, @1, @2, GetDate())", 
          grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length, 
         nazwaGrupyNorm ?? (object)DBNull.Value, DbType.AnsiString, nazwaGrupyNorm == null ? 1 : nazwaGrupyNorm.Length, 
        oper, DbType.AnsiString, oper.Length);
      return true;
    }

    public bool Modyfikuj()
    {
      // The where clause uses the same grupaNorm as the set clause, so this changes the other
      // columns of an existing row but keeps its key. It returns true whatever the number of rows
      // affected.
      Module1.db.PolBezW("update GrupyNorm set GrupaNorm=@0, NazwaGrupyNorm=@1, Oper=@2, DataCzas=GetDate() where GrupaNorm=@3", 
          grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length, 
         nazwaGrupyNorm ?? (object)DBNull.Value, DbType.AnsiString, nazwaGrupyNorm == null ? 1 : nazwaGrupyNorm.Length, 
        oper, DbType.AnsiString, oper.Length, 
         grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length);
      return true;
    }


    public bool Usun()
    {
      Module1.db.OtworzPolaczenie();
      var czyTrans=Module1.db.OtworzTransakcje();
      dataCzas = DateTime.Now;
      try
      {
        // Modyfikuj runs first so the row carries this object's Oper and a fresh server DataCzas
        // just before it is deleted.
        Modyfikuj();
        Module1.db.PolBezW("delete from GrupyNorm where GrupaNorm=@0 ", 
         grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length);
        if (czyTrans)
        {
          Module1.db.ZamknijTransakcje(true);
          Module1.db.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        // Rolls back both statements and rethrows; when the transaction was not opened here, the
        // transaction and connection are left to the caller.
        if (czyTrans)
        {
          Module1.db.ZamknijTransakcje(false);
          Module1.db.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }
    public static GrupyNorm DataRow2GrupyNorm(DataRow dr)
    {

      try
      {
        // Each column is read in its own try, so a missing or unparsable column leaves that field
        // at its initializer value (an empty string or DateTime.MinValue) while the rest are still
        // filled; a database NULL becomes a C# null.
        var x=new GrupyNorm();
        try
        {
          x.grupaNorm=dr.IsNull("GrupaNorm") ? null : dr["GrupaNorm"].ToString();
        }
        catch
        {
        }
        try
        {
          x.nazwaGrupyNorm=dr.IsNull("NazwaGrupyNorm") ? null : dr["NazwaGrupyNorm"].ToString();
        }
        catch
        {
        }
        try
        {
          x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();
        }
        catch
        {
        }
        try
        {
          x.dataCzas=dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString()));
        }
        catch
        {
        }
        return x;
      }
      catch
      {
        return null;
      }
    }
    public static int SzukajPozWDT(GrupyNorm x, DataTable dt)
    {
      if (x != null)
      {
        // znajdz pozycje
        int i=0;  
        // Linear scan comparing the key as text; returns the index of the first match, or -1 when
        // nothing matches or x is null.
        while(i<dt.Rows.Count && dt.Rows[i]["GrupaNorm"].ToString() != x.grupaNorm.ToString())
        {
          i++;
        }
        return i==dt.Rows.Count ? -1 : i;
      }
      else return(-1);
    }
    public static GrupyNorm SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i=0;  
        // An unknown column name throws inside the try and gives null, the same result as no
        // match.
        while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
        {
          i++;
        }
        if (i==dt.Rows.Count) return null;
        return DataRow2GrupyNorm(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }


    // *** obsługa interfejsów ***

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
