/*
 * Maps rows of the Kategorie table, keyed by Podmiot and IdKategorii, to and from Kategorie
 * objects through the shared Module1.db helper. Static readers can load the whole table or one
 * podmiot's rows into a DataSet that has a two-column primary key. Others fetch a single object by
 * key, by Nr, or through a product's category assignment, and DataRow2Kategorie turns each fetched
 * row into an object. Instance methods write the public fields back: Dopisz inserts and keeps the
 * generated identity, Modyfikuj updates by key, and Usun updates and then deletes in one
 * transaction. Nullable fields other than oper are sent as DBNull when null.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Formy;

namespace Obiadek43
{
    [InitDb]
    [InitUpr]
    public class Kategorie : IKlasaDziedzinowa
    {
	/// <summary>
	/// podmiot and idKategorii form the key used by DajObiekt, the keyed CzyIstnieje, Modyfikuj,
	/// Usun and the DataSet primary keys.
	/// </summary>
	public Int32 ? podmiot;
	public Int32 ? idKategorii;
	public String nazwa;
	public Decimal ? norma;
	public Decimal ? procentNormy;
	public String opis;
	public Int32 ? nr;
	public String oper;
	public DateTime ? dataCzas;

     /// <summary>
     /// The defaults are overwritten at once by the arguments, so a null argument leaves its field
     /// null rather than zero or empty.
     /// </summary>
     public Kategorie (Int32 ? podmiot, Int32 ? idKategorii, String nazwa, Decimal ? norma, Decimal ? procentNormy, String opis, Int32 ? nr, String oper, DateTime ? dataCzas)
     {
	this.podmiot=0;
	this.idKategorii=0;
	this.nazwa="";
	this.norma=Decimal.Zero;
	this.procentNormy=Decimal.Zero;
	this.opis="";
	this.nr=0;
	this.oper="";
	this.dataCzas=DateTime.MinValue;
	this.podmiot=podmiot;
	this.idKategorii=idKategorii;
	this.nazwa=nazwa;
	this.norma=norma;
	this.procentNormy=procentNormy;
	this.opis=opis;
	this.nr=nr;
	this.oper=oper;
	this.dataCzas=dataCzas;
     }

     /// <summary>
     /// Gives every field a non-null default, which DataRow2Kategorie keeps for any column it
     /// cannot read.
     /// </summary>
     public Kategorie ()
     {
	this.podmiot=0;
	this.idKategorii=0;
	this.nazwa="";
	this.norma=Decimal.Zero;
	this.procentNormy=Decimal.Zero;
	this.opis="";
	this.nr=0;
	this.oper="";
	this.dataCzas=DateTime.MinValue;
     }





     /// <summary>
     /// Loads every podmiot's categories into ds. The query names the columns in lower case, but
     /// the key columns are still found because DataColumnCollection falls back to a
     /// case-insensitive lookup. Setting the key throws if two rows share Podmiot and IdKategorii.
     /// </summary>
     static public DataSet DajWszystko (DataSet ds)
     {
	Module1.db.PolDajDS_DA( "select podmiot, idKategorii, nazwa, norma, procentNormy, opis, nr, oper, dataCzas from Kategorie" , "Kategorie" , ds);
	ds.Tables["Kategorie"].PrimaryKey = new DataColumn[] {ds.Tables["Kategorie"].Columns["Podmiot"], ds.Tables["Kategorie"].Columns["IdKategorii"]};
	return ds;
     }

     static public Kategorie DajObiekt (Int32 ? podmiot, Int32 ? idKategorii)
     {
	DataTable dt;
	// Each parameter is passed as a value, a DbType and a length: 4 for a present Int32, 1 when
	// DBNull is sent. Returns null when no row matches.
	dt = Module1.db.PolDajDT_DA( "select podmiot, idKategorii, nazwa, norma, procentNormy, opis, nr, oper, dataCzas from Kategorie where Podmiot=@0 AND IdKategorii=@1", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, idKategorii==null?DBNull.Value:(Object)idKategorii, System.Data.DbType.Int32, idKategorii==null?1:4);

	Kategorie x=null;
	if (dt.Rows.Count>0) x=DataRow2Kategorie(dt.Rows[0]);

	return x;
     }

     static public Boolean CzyIstnieje (Int32 ? podmiot, Int32 ? idKategorii)
     {
	Int32 il=0;

	// Counts matching rows instead of loading one, and reports true for any count above zero.
	il=Module1.db.PolDajInt("select count(*) from Kategorie where Podmiot=@0 AND IdKategorii=@1", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, idKategorii==null?DBNull.Value:(Object)idKategorii, System.Data.DbType.Int32, idKategorii==null?1:4);

	return il>0;
     }

     public Boolean Dopisz ()
     {
	// IdKategorii is left to the database, and SELECT @@IDENTITY returns the generated value,
	// which is stored back into idKategorii. DataCzas comes from the server's GetDate(), so the
	// dataCzas field is neither sent nor refreshed. oper has no null guard and must be set before
	// the call.
	idKategorii=Module1.db.PolDajInt("insert into Kategorie(Podmiot, Nazwa, Norma, ProcentNormy, Opis, Nr, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate()); SELECT @@IDENTITY", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nazwa==null?DBNull.Value:(Object)nazwa, System.Data.DbType.AnsiString, nazwa==null?1:nazwa.Length, new Paczka(norma==null?DBNull.Value:(Object)norma, 6, 2), System.Data.DbType.Decimal, 5, new Paczka(procentNormy==null?DBNull.Value:(Object)procentNormy, 3, 2), System.Data.DbType.Decimal, 5, opis==null?DBNull.Value:(Object)opis, System.Data.DbType.AnsiString, opis==null?1:opis.Length, nr==null?DBNull.Value:(Object)nr, System.Data.DbType.Int32, nr==null?1:4, oper, System.Data.DbType.AnsiString, oper.Length);

	return true;
     }

     public Boolean Modyfikuj ()
     {

	// Podmiot=@0 carries the same value as @7 in the WHERE clause, so the row never moves to
	// another key. The method returns true even when no row matched.
	Module1.db.PolBezW("update Kategorie set Podmiot=@0, Nazwa=@1, Norma=@2, ProcentNormy=@3, Opis=@4, Nr=@5, Oper=@6, DataCzas=GetDate() where Podmiot=@7 and IdKategorii=@8", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nazwa==null?DBNull.Value:(Object)nazwa, System.Data.DbType.AnsiString, nazwa==null?1:nazwa.Length, new Paczka(norma==null?DBNull.Value:(Object)norma, 6, 2), System.Data.DbType.Decimal, 5, new Paczka(procentNormy==null?DBNull.Value:(Object)procentNormy, 3, 2), System.Data.DbType.Decimal, 5, opis==null?DBNull.Value:(Object)opis, System.Data.DbType.AnsiString, opis==null?1:opis.Length, nr==null?DBNull.Value:(Object)nr, System.Data.DbType.Int32, nr==null?1:4, oper, System.Data.DbType.AnsiString, oper.Length, podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, idKategorii==null?DBNull.Value:(Object)idKategorii, System.Data.DbType.Int32, idKategorii==null?1:4);


	return true;
     }

     public Boolean Usun ()
     {

	Module1.db.OtworzPolaczenie();
	// tr is the result of OtworzTransakcje. Only when it is true does this method close the
	// transaction and the connection, on success and on failure alike.
	Boolean tr=Module1.db.OtworzTransakcje();

	// Modyfikuj writes GetDate() for DataCzas, so this assignment changes only the in-memory
	// object.
	dataCzas=DateTime.Now;

	try
	{
	  // The update first stamps the row with the current oper and server time, and the delete
	  // follows in the same transaction.
	  Modyfikuj();
	  Module1.db.PolBezW( "delete from Kategorie where Podmiot=@0 and IdKategorii=@1 ", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, idKategorii==null?DBNull.Value:(Object)idKategorii, System.Data.DbType.Int32, idKategorii==null?1:4);
	  if (tr)
	  {
	    Module1.db.ZamknijTransakcje(true);
	    Module1.db.ZamknijPolaczenie();
	  }
	}
	catch(Exception wyjatek)
	{
	  if (tr)
	  {
	    // On any exception the transaction is closed with false and the connection closed, and
	    // then the exception is rethrown.
	    Module1.db.ZamknijTransakcje(false);
	    Module1.db.ZamknijPolaczenie();
	  }
	  throw wyjatek;
	}
	return true;
     }

     /// <summary>
     /// Each column is read in its own try, so a missing or unparsable column leaves that field at
     /// the constructor default while the others are filled. For example, a row without a Norma
     /// column yields norma 0. A DBNull cell gives null. Values go through ToString and Parse, so
     /// Decimal and DateTime are read with the current culture.
     /// </summary>
     static public Kategorie DataRow2Kategorie (DataRow dr)
     {
	try
	{
	   Kategorie x=new Kategorie();

	   try { x.podmiot=dr.IsNull("Podmiot")?null:(Int32?)Int32.Parse(dr["Podmiot"].ToString()); } catch {}
	   try { x.idKategorii=dr.IsNull("IdKategorii")?null:(Int32?)Int32.Parse(dr["IdKategorii"].ToString()); } catch {}
	   try { x.nazwa=dr.IsNull("Nazwa")?null:dr["Nazwa"].ToString(); } catch {}
	   try { x.norma=dr.IsNull("Norma")?null:(Decimal?)Decimal.Parse(dr["Norma"].ToString()); } catch {}
	   try { x.procentNormy=dr.IsNull("ProcentNormy")?null:(Decimal?)Decimal.Parse(dr["ProcentNormy"].ToString()); } catch {}
	   try { x.opis=dr.IsNull("Opis")?null:dr["Opis"].ToString(); } catch {}
	   try { x.nr=dr.IsNull("Nr")?null:(Int32?)Int32.Parse(dr["Nr"].ToString()); } catch {}
	   try { x.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch {}
	   try { x.dataCzas=dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
           return x;
        }
        catch
        {
           // Reached only if creating the object itself throws.
           return null;
        }
     }

     //sprawdza czy obiekt o takich kluczach znajduje się w DataTable
     static public Int32 SzukajPozWDT(Kategorie x, DataTable dt)
     {
        if (x!=null)
        {
           Int32 poz=0;
	   while (poz<dt.Rows.Count && (dt.Rows[poz]["Podmiot"].ToString()!=x.podmiot.ToString() || dt.Rows[poz]["IdKategorii"].ToString()!=x.idKategorii.ToString())) poz++;
	   return poz==dt.Rows.Count?-1:poz;
        }
        else return -1;
     }

     static public Kategorie SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
     {
        try
        {
           Int32 poz=0;
	   while (poz<dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny) poz++;
	   if (poz==dt.Rows.Count) return null;
	   else return Kategorie.DataRow2Kategorie(dt.Rows[poz]);
        }
        catch
        {
           return null;
        }
     }


     #region IKlasaDziedzinowa Members

     /// <summary>
     /// The interface members return fixed values (null, false or an empty string) whatever key is
     /// passed.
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

     //własne 
     static public Boolean CzyIstnieje(Int32 pPodmiot, String pNazwa)
     {
        Int32 il = 0;

        // Matches an exact name within one podmiot. pNazwa must be non-null because its length is
        // read.
        il = Module1.db.PolDajInt("select count(*) from Kategorie where Nazwa=@0 and Podmiot=@1", pNazwa, System.Data.DbType.AnsiString, pNazwa.Length, pPodmiot, System.Data.DbType.Int32, 32);  

        return il > 0;
     }

      static public Kategorie DajKategorieProduktu(Int32 pPodmiot, Int32 pIdProduktu)
     {
         DataTable dt = PrzydzialKategorii.DajDlaIdProdktu(pPodmiot, pIdProduktu);

          // Only the first assignment row is used, and a product with none gives null. Its
          // IdKategorii text is parsed back to Int32 for the keyed lookup.
          if (dt.Rows.Count<=0) return null; 
          else return Kategorie.DajObiekt(pPodmiot, Int32.Parse(dt.Rows[0]["IdKategorii"].ToString()));            
     }

      static public Kategorie DajObiektNr(Int32 pPodmiot, Int32 pNr)
      {
          DataTable dt;
          // select * returns all columns, which DataRow2Kategorie reads by name. If several
          // categories in the podmiot share Nr, the first row returned wins.
          dt = Module1.db.PolDajDT_DA("select * from Kategorie where Nr=@0 and Podmiot=@1", pNr, System.Data.DbType.Int32, 32, pPodmiot, System.Data.DbType.Int32, 32);

          Kategorie x = null;
          if (dt.Rows.Count > 0) x = DataRow2Kategorie(dt.Rows[0]);

          return x;
      }

      static public DataSet DajWszystko(int pPodmiot, DataSet ds, string tabela="Kategorie")
      {
          // tabela lets the same rows be loaded under another table name in ds. Rows come ordered
          // by IdKategorii and get the same two-column key as the unfiltered overload.
          Module1.db.PolDajDS_DA("select podmiot, idKategorii, nazwa, norma, procentNormy, opis, nr, oper, dataCzas from Kategorie where podmiot=@0 order by IdKategorii", tabela, ds, pPodmiot, System.Data.DbType.Int32, 32);
          ds.Tables[tabela].PrimaryKey = new DataColumn[] { ds.Tables[tabela].Columns["Podmiot"], ds.Tables[tabela].Columns["IdKategorii"] };
          return ds;
      }
     #endregion
    }

}
