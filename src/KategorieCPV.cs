/*
 * Maps rows of the KategorieCPV table, keyed by Podmiot and the text code NrCPV, to KategorieCPV
 * objects through Module1.db, and builds turnover reports per code. The record methods follow the
 * same pattern as Kategorie: static readers fill DataSets or fetch one object,
 * DataRow2KategorieCPV converts rows, and Dopisz, Modyfikuj and Usun write the public fields back.
 * Usun runs inside a transaction. The report methods join categories to products by NrCPV and
 * Podmiot, products to deliveries by IdProduktu, and deliveries to invoices. They keep only
 * invoices issued within an inclusive date range.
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
    public class KategorieCPV : IKlasaDziedzinowa
    {
	/// <summary>
	/// The field initializers supply the defaults that the parameterless constructor keeps and that
	/// DataRow2KategorieCPV falls back on.
	/// </summary>
	public Int32 ? podmiot = 0;
	public String nrCPV = "";
	public String nazwa = "";
	public Int32 ? poziom = 0;
	public String opis = "";
	public String oper = "";
	public DateTime ? dataCzas = DateTime.MinValue;

     /// <summary>
     /// Every argument, including null, replaces its initializer value.
     /// </summary>
     public KategorieCPV (Int32 ? podmiot, String nrCPV, String nazwa, Int32 ? poziom, String opis, String oper, DateTime ? dataCzas)
     {
	this.podmiot=podmiot;
	this.nrCPV=nrCPV;
	this.nazwa=nazwa;
	this.poziom=poziom;
	this.opis=opis;
	this.oper=oper;
	this.dataCzas=dataCzas;
     }

     public KategorieCPV ()
     {
     }

     static public DataSet DajWszystko (DataSet ds)
     {
	Module1.db.PolDajDS_DA( "select podmiot, nrCPV, nazwa, poziom, opis, oper, dataCzas from KategorieCPV" , "KategorieCPV" , ds);
	// As in Kategorie, the lower-case nrCPV column is found as NrCPV through the case-insensitive
	// lookup. Duplicate key pairs make this assignment throw.
	ds.Tables["KategorieCPV"].PrimaryKey = new DataColumn[] {ds.Tables["KategorieCPV"].Columns["Podmiot"], ds.Tables["KategorieCPV"].Columns["NrCPV"]};
	return ds;
     }

     static public KategorieCPV DajObiekt (Int32 ? podmiot, String nrCPV)
     {
	DataTable dt;
	// NrCPV is sent as an AnsiString whose length is the code's own length, or 1 when it is null.
	dt = Module1.db.PolDajDT_DA( "select podmiot, nrCPV, nazwa, poziom, opis, oper, dataCzas from KategorieCPV where Podmiot=@0 AND NrCPV=@1", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length);

	KategorieCPV x=null;
	if (dt.Rows.Count>0) x=DataRow2KategorieCPV(dt.Rows[0]);

	return x;
     }

     static public Boolean CzyIstnieje (Int32 ? podmiot, String nrCPV)
     {
	Int32 il=0;

	il=Module1.db.PolDajInt("select count(*) from KategorieCPV where Podmiot=@0 AND NrCPV=@1", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length);

	return il>0;
     }

     public Boolean Dopisz ()
     {

	// The key comes from the object: NrCPV is inserted as given, and no check for an existing pair
	// is made here, though CzyIstnieje can be called first. poziom is sent as Int16 with length 2.
	// oper must be non-null.
	Module1.db.PolBezW("insert into KategorieCPV(Podmiot, NrCPV, Nazwa, Poziom, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length, nazwa==null?DBNull.Value:(Object)nazwa, System.Data.DbType.AnsiString, nazwa==null?1:nazwa.Length, poziom==null?DBNull.Value:(Object)poziom, System.Data.DbType.Int16, poziom==null?1:2, opis==null?DBNull.Value:(Object)opis, System.Data.DbType.AnsiString, opis==null?1:opis.Length, oper, System.Data.DbType.AnsiString, oper.Length);


	return true;
     }

     public Boolean Modyfikuj ()
     {

	// Both key columns appear in SET and in WHERE with the same values, so this changes only the
	// non-key columns of the matching row.
	Module1.db.PolBezW("update KategorieCPV set Podmiot=@0, NrCPV=@1, Nazwa=@2, Poziom=@3, Opis=@4, Oper=@5, DataCzas=GetDate() where Podmiot=@6 and NrCPV=@7", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length, nazwa==null?DBNull.Value:(Object)nazwa, System.Data.DbType.AnsiString, nazwa==null?1:nazwa.Length, poziom==null?DBNull.Value:(Object)poziom, System.Data.DbType.Int16, poziom==null?1:2, opis==null?DBNull.Value:(Object)opis, System.Data.DbType.AnsiString, opis==null?1:opis.Length, oper, System.Data.DbType.AnsiString, oper.Length, podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length);


	return true;
     }

     public Boolean Usun ()
     {

	Module1.db.OtworzPolaczenie();
	// As in Kategorie, this method commits or rolls back and closes the connection itself only
	// when tr is true.
	Boolean tr=Module1.db.OtworzTransakcje();

	// Modyfikuj stamps DataCzas with GetDate(), so this value stays in the object only.
	dataCzas=DateTime.Now;

	try
	{
	  Modyfikuj();
	  // The delete runs after Modyfikuj has stamped the row, and both happen under the transaction
	  // opened here when tr is true.
	  Module1.db.PolBezW( "delete from KategorieCPV where Podmiot=@0 and NrCPV=@1 ", podmiot==null?DBNull.Value:(Object)podmiot, System.Data.DbType.Int32, podmiot==null?1:4, nrCPV==null?DBNull.Value:(Object)nrCPV, System.Data.DbType.AnsiString, nrCPV==null?1:nrCPV.Length);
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
	    Module1.db.ZamknijTransakcje(false);
	    Module1.db.ZamknijPolaczenie();
	  }
	  throw wyjatek;
	}
	return true;
     }

     /// <summary>
     /// Uses per-column try blocks as in DataRow2Kategorie. poziom is parsed as Int32 even though
     /// it is written as Int16.
     /// </summary>
     static public KategorieCPV DataRow2KategorieCPV (DataRow dr)
     {
	try
	{
	   KategorieCPV x=new KategorieCPV();

	   try { x.podmiot=dr.IsNull("Podmiot")?null:(Int32?)Int32.Parse(dr["Podmiot"].ToString()); } catch {}
	   try { x.nrCPV=dr.IsNull("NrCPV")?null:dr["NrCPV"].ToString(); } catch {}
	   try { x.nazwa=dr.IsNull("Nazwa")?null:dr["Nazwa"].ToString(); } catch {}
	   try { x.poziom=dr.IsNull("Poziom")?null:(Int32?)Int32.Parse(dr["Poziom"].ToString()); } catch {}
	   try { x.opis=dr.IsNull("Opis")?null:dr["Opis"].ToString(); } catch {}
	   try { x.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch {}
	   try { x.dataCzas=dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
           return x;
        }
        catch
        {
           return null;
        }
     }

     //sprawdza czy obiekt o takich kluczach znajduje się w DataTable
     static public Int32 SzukajPozWDT(KategorieCPV x, DataTable dt)
     {
        // x.nrCPV must be non-null here, since ToString is called on it. A null x returns -1 at
        // once.
        if (x!=null)
        {
           Int32 poz=0;
	   while (poz<dt.Rows.Count && (dt.Rows[poz]["Podmiot"].ToString()!=x.podmiot.ToString() || dt.Rows[poz]["NrCPV"].ToString()!=x.nrCPV.ToString())) poz++;
	   return poz==dt.Rows.Count?-1:poz;
        }
        else return -1;
     }

     static public KategorieCPV SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
     {
        try
        {
           Int32 poz=0;
	   while (poz<dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny) poz++;
	   if (poz==dt.Rows.Count) return null;
	   else return KategorieCPV.DataRow2KategorieCPV(dt.Rows[poz]);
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

     static public DataSet DajWszystko (Int32 pPodmiot, DataSet ds)
     {
	// select * filtered by podmiot, so the table gets every column of KategorieCPV. The primary
	// key then needs Podmiot and NrCPV among them.
	Module1.db.PolDajDS_DA( "select * from KategorieCPV where Podmiot=@0" , "KategorieCPV" , ds, pPodmiot, System.Data.DbType.Int32, 32);
	ds.Tables["KategorieCPV"].PrimaryKey = new DataColumn[] {ds.Tables["KategorieCPV"].Columns["Podmiot"], ds.Tables["KategorieCPV"].Columns["NrCPV"]};
	return ds;
     }


      static public DataTable WartosciWgKategorii(int pPodmiot, DateTime pDataOd, DateTime pDataDo)
      {
          // Gives one row per NrCPV with the summed Wartosc and WartoscNetto of deliveries on
          // invoices issued from pDataOd to pDataDo, both ends included. Codes with no such
          // deliveries are absent because every join is inner. Products and deliveries are joined
          // on IdProduktu alone, while the other joins also match Podmiot.
          string sql = @"SELECT KategorieCPV.NrCPV, Sum(Dostawy.Wartosc) AS Wartosc, Sum(Dostawy.WartoscNetto) AS WartoscNetto
                            FROM (KategorieCPV INNER JOIN Produkty ON KategorieCPV.NrCPV = Produkty.NrCPV AND KategorieCPV.Podmiot = Produkty.Podmiot) 
                                INNER JOIN (Faktury INNER JOIN Dostawy ON (Faktury.IdDostawcy = Dostawy.IdDostawcy) AND (Faktury.Faktura = Dostawy.Faktura) AND (Faktury.Podmiot = Dostawy.Podmiot)) 
                                    ON Produkty.IdProduktu = Dostawy.IdProduktu
                            WHERE KategorieCPV.Podmiot=@2 and ((Faktury.DataWystawienia)>=@0 And (Faktury.DataWystawienia)<=@1 And Not Faktury.DataWystawienia Is Null)
                                GROUP BY KategorieCPV.NrCPV";

          // Parameters are positional: the two dates fill @0 and @1 and pPodmiot fills @2,
          // matching the SQL placeholders.
          DataTable dt = Module1.db.PolDajDT_DA(sql, pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodmiot, System.Data.DbType.Int32, 32);
          return dt;
      }


      static public DataSet ObrotyWgKategorii(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
      {
          // Returns each delivery line instead of sums, together with the invoice date and the
          // category's Nazwa, with the highest NrCPV first.
          string sql = @"SELECT  KATEGORIECPV.NrCPV, 
                                    DOSTAWY.Wartosc, 
                                    DOSTAWY.WartoscNetto, 
                                    FAKTURY.DataWystawienia, 
                                    KATEGORIECPV.Nazwa
                    FROM KATEGORIECPV 
                        INNER JOIN PRODUKTY ON KATEGORIECPV.NrCPV = PRODUKTY.NrCPV AND KATEGORIECPV.Podmiot = PRODUKTY.Podmiot 
                        INNER JOIN (FAKTURY INNER JOIN DOSTAWY ON FAKTURY.IdDostawcy = DOSTAWY.IdDostawcy AND FAKTURY.Faktura = DOSTAWY.Faktura AND FAKTURY.Podmiot = DOSTAWY.Podmiot) 
                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu 
                    WHERE KategorieCPV.Podmiot=@2 and FAKTURY.DataWystawienia Is Not Null and Faktury.DataWystawienia>=@0 and Faktury.DataWystawienia<=@1
                    order by KategorieCPV.NrCPV desc";

          // Both turnover methods fill the table named ObrotyKategoriiCPV, so callers read either
          // report under the same name.
          Module1.db.PolDajDS_DA(sql, "ObrotyKategoriiCPV", ds, pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodmiot, System.Data.DbType.Int32, 32);
          return ds;
      }

      /// <summary>
      /// Groups codes by their first three characters. For example, a product coded 12345678 is
      /// reported under 123, and its Nazwa comes from the podmiot's category whose code starts with
      /// 1230. Rows are still ordered by the full code, not the shortened one.
      /// </summary>
      static public DataSet ObrotyWgKategorii3Znakowych(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
      {
          // The subquery must return at most one row. If two of the unit's categories share those
          // first four characters, the query fails, and if there is none, Nazwa is null.
          string sql = @"SELECT  left(KATEGORIECPV.NrCPV,3) as NrCPV, 
                                    DOSTAWY.Wartosc, 
                                    DOSTAWY.WartoscNetto, 
                                    FAKTURY.DataWystawienia, 
                                    (select Nazwa from KATEGORIECPV AS k_CPV where k_CPV.Podmiot=KategorieCPV.Podmiot and left(k_cpv.NrCPV,4)=left(KategorieCPV.NrCPV,3)+'0')  as Nazwa 
                    FROM KATEGORIECPV 
                        INNER JOIN PRODUKTY ON KATEGORIECPV.NrCPV = PRODUKTY.NrCPV AND KATEGORIECPV.Podmiot = PRODUKTY.Podmiot 
                        INNER JOIN (FAKTURY INNER JOIN DOSTAWY ON FAKTURY.IdDostawcy = DOSTAWY.IdDostawcy AND FAKTURY.Faktura = DOSTAWY.Faktura AND FAKTURY.Podmiot = DOSTAWY.Podmiot) 
                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu 
                    WHERE KategorieCPV.Podmiot=@2 and FAKTURY.DataWystawienia Is Not Null and Faktury.DataWystawienia>=@0 and Faktury.DataWystawienia<=@1
                    order by KategorieCPV.NrCPV desc";

          // Same positional parameters and table name as ObrotyWgKategorii, so the shortened
          // report can replace the full one in callers.
          Module1.db.PolDajDS_DA(sql, "ObrotyKategoriiCPV", ds, pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodmiot, System.Data.DbType.Int32, 32);
          return ds;
      }

     #endregion
    }

}
