/*
 * Maps rows of the PrzydzialKategorii table to objects and back. Each row is keyed by podmiot,
 * idProduktu and idKategorii. Static methods read whole tables, single rows, counts and
 * per-product sets, while instance methods insert, update and delete the row named by the object's
 * own key fields. Every query passes each value after the SQL text as a value, type and size
 * triple in placeholder order, with nulls sent as DBNull. Rows read back are turned into objects
 * by DataRow2PrzydzialKategorii, and the DataCzas column is written from the server clock, not
 * from the object.
 */
namespace Obiadek43
{
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using Infra.Standardy;
	using Infra.Bazy;
	using Infra.Narzedzia;

	/// <summary>
	/// Implementacja klasy PrzydzialKategorii zgodnej z interfejsem IKlasaDziedzinowa.
	/// </summary>
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class PrzydzialKategorii : IKlasaDziedzinowa
	{
		/// <summary>
		/// These initial values are what a new object keeps and what DataRow2PrzydzialKategorii
		/// leaves in place when a column can't be read; the first three fields form the row key.
		/// </summary>
		public int? podmiot = 0;
		public int? idProduktu = 0;
		public int? idKategorii = 0;
		public decimal? procent = 0;
		public string oper = "";
		public DateTime? dataCzas = DateTime.MinValue;

		public PrzydzialKategorii(int? podmiot, int? idProduktu, int? idKategorii, decimal? procent, string oper, DateTime? dataCzas)
		{
			this.podmiot = podmiot;
			this.idProduktu = idProduktu;
			this.idKategorii = idKategorii;
			this.procent = procent;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public PrzydzialKategorii()
		{
		}
		/// <summary>
		/// Fills the PrzydzialKategorii table of ds with every row and sets its primary key to the
		/// three key columns, so rows can be found with Rows.Find; ds is changed in place and also
		/// returned.
		/// </summary>
		static public DataSet DajWszystko(DataSet ds)
		{
			Module1.db
			.PolDajDS_DA("select podmiot, idProduktu, idKategorii, procent, oper, dataCzas from PrzydzialKategorii",
			 "PrzydzialKategorii", ds);
			ds.Tables["PrzydzialKategorii"].PrimaryKey = new DataColumn[]{ds.Tables["PrzydzialKategorii"].Columns["Podmiot"],ds.Tables["PrzydzialKategorii"].Columns["IdProduktu"],ds.Tables["PrzydzialKategorii"].Columns["IdKategorii"]};
			return ds;
		}
		/// <summary>
		/// Returns the row with all three key values as an object, or null when there is none. A
		/// null key part is sent as DBNull with size 1 (a value gets size 4), and because it is
		/// compared with =, under SQL Server's default null handling it matches no row.
		/// </summary>
		static public PrzydzialKategorii DajObiekt(int? podmiot, int? idProduktu, int? idKategorii)
		{
			DataTable dt;
			PrzydzialKategorii odp = null;
			dt = Module1.db.PolDajDT_DA("select podmiot, idProduktu, idKategorii, procent, oper, dataCzas from PrzydzialKategorii where Podmiot=@0 AND IdProduktu=@1 AND IdKategorii=@2"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
		);
		if (dt.Rows.Count>0)
			odp=DataRow2PrzydzialKategorii(dt.Rows[0]);
		return odp;
	}
	/// <summary>
	/// Counts rows with the given key and gives true for one or more; null key parts behave as in
	/// DajObiekt.
	/// </summary>
	static public bool	CzyIstnieje(int? podmiot, int? idProduktu, int? idKategorii)
	{
		int cnt=0;
		 cnt = Module1.db.PolDajInt("select count(*) from PrzydzialKategorii where Podmiot=@0 AND IdProduktu=@1 AND IdKategorii=@2"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
		);
		return (cnt>0);
	}
	/// <summary>
	/// Inserts the object as a new row; DataCzas comes from GetDate on the server, so the dataCzas
	/// field is not written. oper must not be null, since its Length is read for the size argument,
	/// and the method returns true whenever no exception is thrown.
	/// </summary>
	public bool Dopisz()
	{
		Module1.db
		.PolBezW("insert into PrzydzialKategorii(Podmiot, IdProduktu, IdKategorii, Procent, Oper, DataCzas) "
			+"values (@0, @1, @2, @3, @4, GetDate())"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
			, new Paczka((object)procent ?? DBNull.Value, 5, 3), DbType.Decimal, 5, oper, DbType.AnsiString
			,oper.Length
		);
		return true;
	}
	public bool Modyfikuj()
	{
		Module1.db
		.PolBezW("update PrzydzialKategorii set Podmiot=@0, IdProduktu=@1, IdKategorii=@2, Procent=@3, Oper=@4, "
			+"DataCzas=GetDate() "
			+"where Podmiot=@5 and IdProduktu=@6 and IdKategorii=@7"
							
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
			, new Paczka((object)procent ?? DBNull.Value, 5, 3), DbType.Decimal, 5, oper, DbType.AnsiString
			,oper.Length
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
		);
		return true;
	}
	/// <summary>
	/// Deletes the object's row; the update runs first so the row holds the current oper and server
	/// time just before the delete, and both statements run inside the transaction opened here.
	/// </summary>
	public bool Usun()
	{
		Module1.db.OtworzPolaczenie();
		// Commit, rollback and closing below happen only when OtworzTransakcje returned true; with
		// false the transaction and connection are left as they are.
		bool czyTransakcja = Module1.db.OtworzTransakcje();
		// Sets only the in-memory field; Modyfikuj writes GetDate() to the DataCzas column.
		dataCzas=DateTime.Now;
		try
		{
			Modyfikuj();
		Module1.db
		.PolBezW("delete from PrzydzialKategorii where Podmiot=@0 and IdProduktu=@1 and IdKategorii=@2 "
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)idProduktu ?? DBNull.Value, DbType.Int32, (idProduktu==null ? 1 : 4)
			, (object)idKategorii ?? DBNull.Value, DbType.Int32, (idKategorii==null ? 1 : 4)
		);
		if (czyTransakcja)
		{
			Module1.db.ZamknijTransakcje(true);
			Module1.db.ZamknijPolaczenie();
		}
	}
	catch (Exception exc)
	{
		if (czyTransakcja)
		{
			Module1.db.ZamknijTransakcje(false);
			Module1.db.ZamknijPolaczenie();
		}
		// Rethrown after the rollback, so callers still see the failure.
		throw exc;
	}
	return true;
}
/// <summary>
/// Each column is read in its own try, so a missing column or unparsable value leaves that field at
/// its initial value (0, empty string or DateTime.MinValue) instead of failing the row, while a
/// database null sets the field to null. Values pass through ToString and Parse, so a DataCzas with
/// milliseconds comes back in whole seconds.
/// </summary>
static public PrzydzialKategorii DataRow2PrzydzialKategorii(DataRow dr)
{
	try
	{
		PrzydzialKategorii odp = new PrzydzialKategorii();
		try {odp.podmiot = (dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()));} catch {}
		try {odp.idProduktu = (dr.IsNull("IdProduktu") ? null : (int?)int.Parse(dr["IdProduktu"].ToString()));} catch {}
		try {odp.idKategorii = (dr.IsNull("IdKategorii") ? null : (int?)int.Parse(dr["IdKategorii"].ToString()));} catch {}
		try {odp.procent = (dr.IsNull("Procent") ? (decimal?)null : (decimal?)decimal.Parse(dr["Procent"].ToString()));} catch {}
		try {odp.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());} catch {}
		try {odp.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()));} catch {}
		return odp;
	} catch { return null; }
}
/// <summary>
/// Returns the index of the first row whose three key cells, compared as text, equal the object's
/// key, or -1 when none does or x is null. A null field and a DBNull cell both print as an empty
/// string and so match; podmiot 7 matches a cell holding 7 because both print as "7".
/// </summary>
static public int SzukajPozWDT(PrzydzialKategorii x, DataTable dt) //Szuka w DataTable
{
	if (x != null)
	{
		int i = 0;
		while (i < dt.Rows.Count
			&& (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString()
			|| dt.Rows[i]["IdProduktu"].ToString() != x.idProduktu.ToString()
			|| dt.Rows[i]["IdKategorii"].ToString() != x.idKategorii.ToString())

		) i++;
		return (i == dt.Rows.Count) ? -1 : i;
	}
	else return -1;
}
/// <summary>
/// Converts the first row whose named column, as text, equals wartKolumny; gives null when no row
/// matches or any step throws, such as for an unknown column name.
/// </summary>
static public PrzydzialKategorii SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) //Szuka w DataTable
{
	try
	{
		int i = 0;
		while (i < dt.Rows.Count
			&& dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
		) i++;
		if (i == dt.Rows.Count) return null;
		return PrzydzialKategorii.DataRow2PrzydzialKategorii(dt.Rows[i]);
	}
	catch { return null; }
}
/// <summary>
/// The interface members return fixed answers for any key: null, false and an empty string.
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
public string I_DajKlucz() { return ""; }
static public DataSet DajWszystkoDlaProduktu(int pPodmiot, int pIdProduktu, DataSet ds)
{
	Module1.db
	.PolDajDS_DA("select * from PrzydzialKategorii where IdProduktu=@0 and Podmiot=@1",
		"PrzydzialKategorii", ds, pIdProduktu, DbType.Int32, 32, pPodmiot, DbType.Int32, 32);

	ds.Tables["PrzydzialKategorii"].PrimaryKey = new DataColumn[]{
	ds.Tables["PrzydzialKategorii"].Columns["IdProduktu"]
	,ds.Tables["PrzydzialKategorii"].Columns["IdKategorii"]
	};
	return ds;
}

	/// <summary>
	/// Uses the same filter as DajWszystkoDlaProduktu but returns a standalone DataTable, with no
	/// primary key set here.
	/// </summary>
	static public System.Data.DataTable DajDlaIdProdktu(int pPodmiot, int idProduktu)
	{
		DataTable dt;
		dt = Module1.db
		.PolDajDT_DA("select * from PrzydzialKategorii where IdProduktu=@0 and Podmiot=@1", idProduktu, DbType.Int32, 32, pPodmiot, DbType.Int32, 32);
		return dt;
	}

	/// <summary>
	/// Deletes every category assignment of the product in that podmiot in one statement, with no
	/// transaction of its own and no update beforehand, unlike Usun.
	/// </summary>
	static public void UsunDlaIdProdktu(int pPodmiot, int idProduktu)
	{
		Module1.db
		.PolBezW("delete from PrzydzialKategorii where IdProduktu=@0 and Podmiot=@1", idProduktu, DbType.Int32, 32, pPodmiot, DbType.Int32, 32);
	}



}
}
