/*
 * Maps rows of the Serwis table to objects and back. Each row is keyed by podmiot, a one-character
 * rodzajPolaczenia and the dataCzasOd time. Static methods read tables, single rows and counts;
 * instance methods insert, update and delete by the object's key; DataRow2Serwis turns rows into
 * objects. Parameters follow the SQL text as value, type and size triples in placeholder order.
 * Because a time is part of the key, database lookups match only when dataCzasOd equals the stored
 * value exactly.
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
	/// Implementacja klasy Serwis zgodnej z interfejsem IKlasaDziedzinowa.
	/// </summary>
	public class Serwis : IKlasaDziedzinowa
	{
		public int? podmiot = 0;
		/// <summary>
		/// Starts as the '\0' character, not null; DataRow2Serwis sets it to the first character of
		/// the stored text.
		/// </summary>
		public char? rodzajPolaczenia = '\0';
		public DateTime? dataCzasOd = DateTime.MinValue;
		public string opis = "";
		public string oper = "";
		public DateTime? dataCzas = DateTime.MinValue;

		public Serwis(int? podmiot, char? rodzajPolaczenia, DateTime? dataCzasOd, string opis, string oper, DateTime? dataCzas)
		{
			this.podmiot = podmiot;
			this.rodzajPolaczenia = rodzajPolaczenia;
			this.dataCzasOd = dataCzasOd;
			this.opis = opis;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public Serwis()
		{
		}
		/// <summary>
		/// Loads all rows into ds's Serwis table with the three key columns as primary key, so two
		/// rows that differ only in dataCzasOd are separate keys.
		/// </summary>
		static public DataSet DajWszystko(DataSet ds)
		{
			Module1.db
			.PolDajDS_DA("select podmiot, rodzajPolaczenia, dataCzasOd, opis, oper, dataCzas from Serwis",
			 "Serwis", ds);
			ds.Tables["Serwis"].PrimaryKey = new DataColumn[]{ds.Tables["Serwis"].Columns["Podmiot"],ds.Tables["Serwis"].Columns["RodzajPolaczenia"],ds.Tables["Serwis"].Columns["DataCzasOd"]};
			return ds;
		}
		/// <summary>
		/// The character key is sent as StringFixedLength with size 1 whether or not it is null,
		/// and the time as DateTime; returns null when nothing matches.
		/// </summary>
		static public Serwis DajObiekt(int? podmiot, char? rodzajPolaczenia, DateTime? dataCzasOd)
		{
			DataTable dt;
			Serwis odp = null;
			dt = Module1.db.PolDajDT_DA("select podmiot, rodzajPolaczenia, dataCzasOd, opis, oper, dataCzas from Serwis where Podmiot=@0 AND RodzajPolaczenia=@1 AND DataCzasOd=@2"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
		);
		if (dt.Rows.Count>0)
			odp=DataRow2Serwis(dt.Rows[0]);
		return odp;
	}
	/// <summary>
	/// True when at least one row has exactly this key.
	/// </summary>
	static public bool	CzyIstnieje(int? podmiot, char? rodzajPolaczenia, DateTime? dataCzasOd)
	{
		int cnt=0;
		 cnt = Module1.db.PolDajInt("select count(*) from Serwis where Podmiot=@0 AND RodzajPolaczenia=@1 AND DataCzasOd=@2"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
		);
		return (cnt>0);
	}
	/// <summary>
	/// opis may be null and is then sent as DBNull with size 1, while text gets its own length, so
	/// "abc" is sent with size 3. oper has no such fallback and must be set.
	/// </summary>
	public bool Dopisz()
	{
		Module1.db
		.PolBezW("insert into Serwis(Podmiot, RodzajPolaczenia, DataCzasOd, Opis, Oper, DataCzas) "
			+"values (@0, @1, @2, @3, @4, GetDate())"
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
			, opis ?? (object)DBNull.Value, DbType.AnsiString
			, opis?.Length ?? 1
			, oper, DbType.AnsiString
			,oper.Length
		);
		return true;
	}
	/// <summary>
	/// The update is matched on the same three values it writes back, so the key stays the same;
	/// only Opis, Oper and DataCzas actually change.
	/// </summary>
	public bool Modyfikuj()
	{
		Module1.db
		.PolBezW("update Serwis set Podmiot=@0, RodzajPolaczenia=@1, DataCzasOd=@2, Opis=@3, Oper=@4, "
			+"DataCzas=GetDate() "
			+"where Podmiot=@5 and RodzajPolaczenia=@6 and DataCzasOd=@7"
							
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
			, opis ?? (object)DBNull.Value, DbType.AnsiString
			, opis?.Length ?? 1
			, oper, DbType.AnsiString
			,oper.Length
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
		);
		return true;
	}
	/// <summary>
	/// Update then delete in one transaction, committed or rolled back and closed here only when
	/// OtworzTransakcje returned true.
	/// </summary>
	public bool Usun()
	{
		Module1.db.OtworzPolaczenie();
		bool czyTransakcja = Module1.db.OtworzTransakcje();
		dataCzas=DateTime.Now;
		try
		{
			Modyfikuj();
		Module1.db
		.PolBezW("delete from Serwis where Podmiot=@0 and RodzajPolaczenia=@1 and DataCzasOd=@2 "
			, (object)podmiot ?? DBNull.Value, DbType.Int32, (podmiot==null ? 1 : 4)
			, (object)rodzajPolaczenia ?? DBNull.Value, DbType.StringFixedLength, (rodzajPolaczenia==null ? 1 : 1)
			, (object)dataCzasOd ?? DBNull.Value, DbType.DateTime, (dataCzasOd==null ? 1 : 4)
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
		throw exc;
	}
	return true;
}
/// <summary>
/// Each column has its own try, so an unreadable column keeps the field's initial value.
/// rodzajPolaczenia takes the first character of the stored text, so an empty string throws on [0]
/// and leaves '\0'.
/// </summary>
static public Serwis DataRow2Serwis(DataRow dr)
{
	try
	{
		Serwis odp = new Serwis();
		try {odp.podmiot = (dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()));} catch {}
		try {odp.rodzajPolaczenia = (dr.IsNull("RodzajPolaczenia") ? null : (char?)dr["RodzajPolaczenia"].ToString()[0]);} catch {}
		// The key time is taken as read, with its fractions of a second, so that it matches the row
		// again.
		try {odp.dataCzasOd = (dr.IsNull("DataCzasOd") ? (DateTime?)null : (DateTime)dr["DataCzasOd"]);} catch {}
		try {odp.opis = (dr.IsNull("Opis") ? null : dr["Opis"].ToString());} catch {}
		try {odp.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());} catch {}
		// Unlike dataCzasOd, DataCzas is parsed from text, so its fractions of a second are
		// dropped.
		try {odp.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()));} catch {}
		return odp;
	} catch { return null; }
}
/// <summary>
/// Finds the first row whose key cells print the same as the object's fields, or -1 if none does or
/// x is null. Times are compared through ToString, which omits fractions of a second, so two times
/// one millisecond apart count as equal here.
/// </summary>
static public int SzukajPozWDT(Serwis x, DataTable dt) //Szuka w DataTable
{
	if (x != null)
	{
		int i = 0;
		while (i < dt.Rows.Count
			&& (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString()
			|| dt.Rows[i]["RodzajPolaczenia"].ToString() != x.rodzajPolaczenia.ToString()
			|| dt.Rows[i]["DataCzasOd"].ToString() != x.dataCzasOd.ToString())

		) i++;
		return (i == dt.Rows.Count) ? -1 : i;
	}
	else return -1;
}
/// <summary>
/// Converts the first row whose named column text equals wartKolumny; null when none matches or a
/// lookup throws.
/// </summary>
static public Serwis SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) //Szuka w DataTable
{
	try
	{
		int i = 0;
		while (i < dt.Rows.Count
			&& dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
		) i++;
		if (i == dt.Rows.Count) return null;
		return Serwis.DataRow2Serwis(dt.Rows[i]);
	}
	catch { return null; }
}
/// <summary>
/// Fixed answers for any key: null, false and an empty string.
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



}
}
