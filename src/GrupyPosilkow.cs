/*
 * Maps rows of the GrupyPosilkow table, keyed by the pair Podmiot and IdGrupy, to objects and back
 * through Module1.db. Static readers load a DataSet or one object, DataRow2GrupyPosilkow converts
 * each row, and Dopisz, Modyfikuj and Usun write the row named by the object's current key pair.
 * Further static queries each work on one Podmiot: existence checks on GrupaNorm and on
 * DomyslnyRozklad patterns, filtered loads, and the highest IdGrupy in use. SzukajPozWDT and
 * SzukajPozWDTPoKolumnie work on an already loaded table without touching the database.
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
  public class GrupyPosilkow: IKlasaDziedzinowa
  {
    /// <summary>
    /// Nullable fields mirror nullable columns: null is written as DBNull and a NULL column is read
    /// back as null.
    /// </summary>
    public int? podmiot = 0;
    public int? idGrupy = 0;
    public string nazwaGrupy = "";
    public string grupaNorm = "";
    public int? domyslnaIloscDzieci = 0;
    public int? domyslnaIloscPersonelu = 0;
    public int? domyslnaIloscPozost = 0;
    public string domyslnyRozklad = "";
    public decimal? procDziennegoSpoz = 0;
    public string oper = "";
    public DateTime? dataCzas = DateTime.MinValue;

    public GrupyPosilkow(int? podmiot, int? idGrupy, string nazwaGrupy, string grupaNorm, int? domyslnaIloscDzieci, int? domyslnaIloscPersonelu, int? domyslnaIloscPozost, string domyslnyRozklad, decimal? procDziennegoSpoz, string oper, DateTime? dataCzas)
    {
      this.podmiot=podmiot;
      this.idGrupy=idGrupy;
      this.nazwaGrupy=nazwaGrupy;
      this.grupaNorm=grupaNorm;
      this.domyslnaIloscDzieci=domyslnaIloscDzieci;
      this.domyslnaIloscPersonelu=domyslnaIloscPersonelu;
      this.domyslnaIloscPozost=domyslnaIloscPozost;
      this.domyslnyRozklad=domyslnyRozklad;
      this.procDziennegoSpoz=procDziennegoSpoz;
      this.oper=oper;
      this.dataCzas=dataCzas;
    }
    /// <summary>
    /// Sets the same values as the field initializers, so an object read from a row with unreadable
    /// columns starts from these defaults.
    /// </summary>
    public GrupyPosilkow()
    {
      podmiot = 0;
      idGrupy = 0;
      nazwaGrupy = "";
      grupaNorm = "";
      domyslnaIloscDzieci = 0;
      domyslnaIloscPersonelu = 0;
      domyslnaIloscPozost = 0;
      domyslnyRozklad = "";
      procDziennegoSpoz = 0;
      oper = "";
      dataCzas = DateTime.MinValue;
    }
    public static DataSet DajWszystko(DataSet ds)
    {
      Module1.db.PolDajDS_DA("select podmiot, idGrupy, nazwaGrupy, grupaNorm, domyslnaIloscDzieci, domyslnaIloscPersonelu, domyslnaIloscPozost, domyslnyRozklad, procDziennegoSpoz, oper, dataCzas from GrupyPosilkow", "GrupyPosilkow", ds);
      // The two-column primary key lets Rows.Find take a (Podmiot, IdGrupy) pair and makes the
      // loaded table reject duplicate pairs.
      ds.Tables["GrupyPosilkow"].PrimaryKey = new DataColumn[] {ds.Tables["GrupyPosilkow"].Columns["Podmiot"], ds.Tables["GrupyPosilkow"].Columns["IdGrupy"]};
      return ds;
    }
    public static GrupyPosilkow DajObiekt(int? podmiot, int? idGrupy)
    {
      // Int parameters are sized 4 when set and 1 when null. No row gives null; otherwise only the
      // first row is mapped.
      var dt=Module1.db.PolDajDT_DA("select podmiot, idGrupy, nazwaGrupy, grupaNorm, domyslnaIloscDzieci, domyslnaIloscPersonelu, domyslnaIloscPozost, domyslnyRozklad, procDziennegoSpoz, oper, dataCzas from GrupyPosilkow where Podmiot=@0 AND IdGrupy=@1", podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4);
      GrupyPosilkow x=null;
      if (dt.Rows.Count > 0) x=DataRow2GrupyPosilkow(dt.Rows[0]);
      return x;
    }
    public static bool CzyIstnieje(int? podmiot, int? idGrupy)
    {
      int i=0;
      i=Module1.db.PolDajInt("select count(*) from GrupyPosilkow where Podmiot=@0 AND IdGrupy=@1", podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4);
      return(i>0);
    }

    public bool Dopisz()
    {
      // Each value below is followed by its DbType and size, ten triples for @0 to @9 in the same
      // order as the column list, so adding a column means adding a triple at the matching
      // position; DataCzas comes from the server's GetDate().
      Module1.db.PolBezW("insert into GrupyPosilkow(Podmiot, IdGrupy, NazwaGrupy, GrupaNorm, DomyslnaIloscDzieci, DomyslnaIloscPersonelu, DomyslnaIloscPozost, DomyslnyRozklad, ProcDziennegoSpoz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", 
          podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, 
         idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4, 
         nazwaGrupy ?? (object)DBNull.Value, DbType.AnsiString, nazwaGrupy == null ? 1 : nazwaGrupy.Length, 
         grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length, 
         domyslnaIloscDzieci ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscDzieci == null ? 1 : 4, 
         domyslnaIloscPersonelu ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscPersonelu == null ? 1 : 4, 
         domyslnaIloscPozost ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscPozost == null ? 1 : 4, 
         domyslnyRozklad ?? (object)DBNull.Value, DbType.AnsiString, domyslnyRozklad == null ? 1 : domyslnyRozklad.Length, 
        new Paczka(procDziennegoSpoz ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
        oper, DbType.AnsiString, oper.Length);
      return true;
    }

    public bool Modyfikuj()
    {
      // The last two triples fill @10 and @11 from the same podmiot and idGrupy as @0 and @1, so
      // the key pair is rewritten with its own value and only the other columns change.
      Module1.db.PolBezW("update GrupyPosilkow set Podmiot=@0, IdGrupy=@1, NazwaGrupy=@2, GrupaNorm=@3, DomyslnaIloscDzieci=@4, DomyslnaIloscPersonelu=@5, DomyslnaIloscPozost=@6, DomyslnyRozklad=@7, ProcDziennegoSpoz=@8, Oper=@9, DataCzas=GetDate() where Podmiot=@10 and IdGrupy=@11", 
          podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, 
         idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4, 
         nazwaGrupy ?? (object)DBNull.Value, DbType.AnsiString, nazwaGrupy == null ? 1 : nazwaGrupy.Length, 
         grupaNorm ?? (object)DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length, 
         domyslnaIloscDzieci ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscDzieci == null ? 1 : 4, 
         domyslnaIloscPersonelu ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscPersonelu == null ? 1 : 4, 
         domyslnaIloscPozost ?? (object)DBNull.Value, DbType.Int32, domyslnaIloscPozost == null ? 1 : 4, 
         domyslnyRozklad ?? (object)DBNull.Value, DbType.AnsiString, domyslnyRozklad == null ? 1 : domyslnyRozklad.Length, 
        new Paczka(procDziennegoSpoz ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
        oper, DbType.AnsiString, oper.Length, 
         podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, 
         idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4);
      return true;
    }


    public bool Usun()
    {
      Module1.db.OtworzPolaczenie();
      var czyTrans=Module1.db.OtworzTransakcje();
      dataCzas = DateTime.Now;
      try
      {
        // Updating first stamps the row with this object's Oper and the server time before it is
        // deleted; both statements share the transaction when czyTrans is true.
        Modyfikuj();
        Module1.db.PolBezW("delete from GrupyPosilkow where Podmiot=@0 and IdGrupy=@1 ", 
         podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, 
         idGrupy ?? (object)DBNull.Value, DbType.Int32, idGrupy == null ? 1 : 4);
        if (czyTrans)
        {
          Module1.db.ZamknijTransakcje(true);
          Module1.db.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        // On any failure a transaction opened here is rolled back and the connection closed before
        // rethrowing; a transaction opened by the caller is left open.
        if (czyTrans)
        {
          Module1.db.ZamknijTransakcje(false);
          Module1.db.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }
    public static GrupyPosilkow DataRow2GrupyPosilkow(DataRow dr)
    {

      try
      {
        // Built with the parameterless constructor, so a field whose column is missing or fails to
        // parse keeps 0, an empty string or DateTime.MinValue, while a database NULL sets it to
        // null. The outer catch only covers creating and returning the object, since each field
        // has its own catch.
        var x=new GrupyPosilkow();
        try
        {
          x.podmiot=dr.IsNull("Podmiot") ? null : (int?)(int.Parse(dr["Podmiot"].ToString()));
        }
        catch
        {
        }
        try
        {
          x.idGrupy=dr.IsNull("IdGrupy") ? null : (int?)(int.Parse(dr["IdGrupy"].ToString()));
        }
        catch
        {
        }
        try
        {
          x.nazwaGrupy=dr.IsNull("NazwaGrupy") ? null : dr["NazwaGrupy"].ToString();
        }
        catch
        {
        }
        try
        {
          x.grupaNorm=dr.IsNull("GrupaNorm") ? null : dr["GrupaNorm"].ToString();
        }
        catch
        {
        }
        try
        {
          x.domyslnaIloscDzieci=dr.IsNull("DomyslnaIloscDzieci") ? null : (int?)(int.Parse(dr["DomyslnaIloscDzieci"].ToString()));
        }
        catch
        {
        }
        try
        {
          x.domyslnaIloscPersonelu=dr.IsNull("DomyslnaIloscPersonelu") ? null : (int?)(int.Parse(dr["DomyslnaIloscPersonelu"].ToString()));
        }
        catch
        {
        }
        try
        {
          x.domyslnaIloscPozost=dr.IsNull("DomyslnaIloscPozost") ? null : (int?)(int.Parse(dr["DomyslnaIloscPozost"].ToString()));
        }
        catch
        {
        }
        try
        {
          x.domyslnyRozklad=dr.IsNull("DomyslnyRozklad") ? null : dr["DomyslnyRozklad"].ToString();
        }
        catch
        {
        }
        try
        {
          // The decimal travels through its text form and decimal.Parse, so the culture used by
          // ToString and by Parse must agree for the value to parse.
          x.procDziennegoSpoz=dr.IsNull("ProcDziennegoSpoz") ? null : (decimal?)(decimal.Parse(dr["ProcDziennegoSpoz"].ToString()));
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
    public static int SzukajPozWDT(GrupyPosilkow x, DataTable dt)
    {
      if (x != null)
      {
        // znajdz pozycje
        int i=0;  
        // A row matches only when both Podmiot and IdGrupy agree as text. A null key part prints
        // as an empty string, as does a DBNull cell, so the two match each other. For example, x
        // with podmiot 3 and idGrupy 7 stops at the first row holding 3 and 7.
        while(i<dt.Rows.Count && (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[i]["IdGrupy"].ToString() != x.idGrupy.ToString()))
        {
          i++;
        }
        return i==dt.Rows.Count ? -1 : i;
      }
      else return(-1);
    }
    public static GrupyPosilkow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i=0;  
        // Returns the first row whose named column equals wartKolumny as text; no match or an
        // unknown column name returns null.
        while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
        {
          i++;
        }
        if (i==dt.Rows.Count) return null;
        return DataRow2GrupyPosilkow(dt.Rows[i]);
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

    public static bool CzyIstniejeGrupaNorm(int? podmiot, string pGrupaNorm)
    {
      int i=0;
      // True when at least one group of this Podmiot has GrupaNorm equal to pGrupaNorm; the value
      // is sent as a Unicode string, unlike the ANSI parameters elsewhere.
      i=Module1.db.PolDajInt("select count(*) from GrupyPosilkow where Podmiot=@0 AND GrupaNorm=@1", podmiot ?? (object)DBNull.Value, DbType.Int32, podmiot == null ? 1 : 4, pGrupaNorm, DbType.String, pGrupaNorm.Length);
      return(i>0);
    }


    public static bool CzyIstniejeNorma(int pPodmiot, string pNorma)
    {
      int i=0;

      // pNorma is used as a LIKE pattern, so any % or _ it contains act as wildcards.
      i=Module1.db.PolDajInt("select count(*) from GrupyPosilkow where Podmiot=@0 and DomyslnyRozklad like @1 ",
         pPodmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length);
      if (i>0) return(true);

      // When the full pattern finds nothing, the first two characters are dropped and the search
      // is repeated; for example "ABxyz%" is retried as "xyz%".
      pNorma=pNorma.Substring(2);

      i=Module1.db.PolDajInt("select count(*) from GrupyPosilkow where Podmiot=@0 and DomyslnyRozklad like @1 ",
         pPodmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length);
      return(i>0);
    }


    public static DataSet DajWszystko(int pPodmiot, DataSet ds)
    {
      // Unlike the parameterless overload, this selects every column and only the rows of one
      // Podmiot; the same composite key is then set.
      Module1.db.PolDajDS_DA("select * from GrupyPosilkow where Podmiot=@0", "GrupyPosilkow", ds, pPodmiot, DbType.Int32, 32);
      ds.Tables["GrupyPosilkow"].PrimaryKey = new DataColumn[] {ds.Tables["GrupyPosilkow"].Columns["Podmiot"], ds.Tables["GrupyPosilkow"].Columns["IdGrupy"]};
      return ds;
    }
    public static DataSet DajWszystkoBezInwentaryzacji(int pPodmiot, DataSet ds)
    {
      // Rows whose IdGrupy is 0 or negative are left out.
      Module1.db.PolDajDS_DA("select * from GrupyPosilkow where Podmiot=@0 and IdGrupy>0", "GrupyPosilkow", ds, pPodmiot, DbType.Int32, 32);
      ds.Tables["GrupyPosilkow"].PrimaryKey = new DataColumn[] {ds.Tables["GrupyPosilkow"].Columns["Podmiot"], ds.Tables["GrupyPosilkow"].Columns["IdGrupy"]};
      return ds;
    }

    public static int DajOstatniNumerGrupy(int pPodmiot)
    {
      int nr=0;
      try
      {
        // Top 1 with descending order yields the largest IdGrupy of this Podmiot; for groups 1, 2
        // and 5 it returns 5. Any exception from the query leaves nr at 0.
        nr=Module1.db.PolDajInt("select Top 1 IdGrupy from GrupyPosilkow where Podmiot=@0 order by  IdGrupy desc", pPodmiot, DbType.Int32, 32);
      }
      catch
      {
      }
      return nr;
    }



  }

}
