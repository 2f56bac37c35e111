/*
 * Maps rows of the DefPosilkow table to objects and back, using the shared Module1.db helper for
 * every query. Reads either fill a caller's DataSet, which is keyed on Podmiot and Typ, or return
 * a single object built by DataRow2DefPosilkow. Writes take their values from the public fields,
 * and Usun wraps an update and a delete in one transaction. Each query parameter is passed as a
 * triple of value, DbType and size, with null turned into DBNull and given size 1.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;


namespace Obiadek43
{
	[InitDb]
	[InitUpr]
	public class DefPosilkow : IKlasaDziedzinowa
	{
		#region Atrybuty spoza tabeli
		#endregion

		#region Atrybuty tabeli

		/// <summary>
		/// Field defaults are what a freshly built object keeps, and also what DataRow2DefPosilkow
		/// leaves in place when a column fails to parse.
		/// </summary>
		public int? podmiot = 0;
		public int? typ = 0;
		public string nazwaPosilku = "";
		public int? idGrupy = 0;
		public string oper = "";
		/// <summary>
		/// Dopisz and Modyfikuj do not send this value; the database sets DataCzas itself with
		/// GetDate().
		/// </summary>
		public DateTime? dataCzas = DateTime.MinValue;

		#endregion

		#region Konstruktory

		public DefPosilkow(
		    int? podmiot,
		    int? typ,
		    string nazwaPosilku,
		    int? idGrupy,
		    string oper,
		    DateTime? dataCzas
		)
		{
			this.podmiot = podmiot;
			this.typ = typ;
			this.nazwaPosilku = nazwaPosilku;
			this.idGrupy = idGrupy;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public DefPosilkow() { }

		#endregion

		#region IKlasaDziedzinowa

		public static DataSet DajWszystko(DataSet ds)
		{
			Module1.db.PolDajDS_DA("select podmiot, typ, nazwaPosilku, idGrupy, oper, dataCzas from DefPosilkow", "DefPosilkow", ds);
			// The select returns lowercase column names, but the Columns lookup still finds
			// "Podmiot" and "Typ" because DataColumnCollection falls back to a case-insensitive
			// match. If the table already holds duplicate pairs, setting the key throws.
			ds.Tables["DefPosilkow"].PrimaryKey = new DataColumn[] 
            {
                (ds.Tables["DefPosilkow"].Columns["Podmiot"]),
                (ds.Tables["DefPosilkow"].Columns["Typ"])
            };
			return ds;
		}

		public static DefPosilkow DajObiekt(int? podmiot, int? typ)
		{
			// typ is sent as Int16 with size 2, while podmiot is sent as Int32 with size 4. If no
			// row matches, the method returns null.
			DataTable dt = Module1.db.PolDajDT_DA("select podmiot, typ, nazwaPosilku, idGrupy, oper, dataCzas from DefPosilkow where Podmiot=@0 AND Typ=@1", podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2);
			DefPosilkow wynik = null;
			if (dt.Rows.Count > 0)
				wynik = DataRow2DefPosilkow(dt.Rows[0]);
			return wynik;
		}

		public static bool CzyIstnieje(int? podmiot, int? typ)
		{
			int tmp = 0;
			// A count above zero means at least one row matches the composite key.
			tmp = Module1.db.PolDajInt("select count(*) from DefPosilkow where Podmiot=@0 AND Typ=@1", podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2);
			return (tmp > 0);
		}

		public bool Dopisz()
		{
			// oper goes in without the null-to-DBNull mapping that the other fields get, so it
			// must be non-null before the call, or oper.Length throws.
			Module1.db.PolBezW("insert into DefPosilkow(Podmiot, Typ, NazwaPosilku, IdGrupy, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2, nazwaPosilku==null? DBNull.Value:(object)nazwaPosilku,System.Data.DbType.AnsiString, nazwaPosilku==null?1:nazwaPosilku.Length, idGrupy==null? DBNull.Value:(object)idGrupy,System.Data.DbType.Int32, idGrupy==null?1:4, oper,System.Data.DbType.AnsiString, oper.Length );
			return true;
		}

		public bool Modyfikuj()
		{
			// The WHERE clause reuses the current podmiot and typ, so the SET writes the key
			// columns back to the same values. This method cannot move a row to a new key.
			Module1.db.PolBezW("update DefPosilkow set Podmiot=@0, Typ=@1, NazwaPosilku=@2, IdGrupy=@3, Oper=@4, DataCzas=GetDate() where Podmiot=@5 and Typ=@6", podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2, nazwaPosilku==null? DBNull.Value:(object)nazwaPosilku,System.Data.DbType.AnsiString, nazwaPosilku==null?1:nazwaPosilku.Length, idGrupy==null? DBNull.Value:(object)idGrupy,System.Data.DbType.Int32, idGrupy==null?1:4, oper,System.Data.DbType.AnsiString, oper.Length, podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2 );
			return true;
		}

		public bool Usun()
		{
			Module1.db.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method commit or roll back and
			// close the connection. Otherwise the outer code that owns the transaction finishes
			// it.
			bool transOtw = Module1.db.OtworzTransakcje();
			dataCzas = DateTime.Now;
			try
			{
				// Running the update first writes the current oper and a fresh DataCzas into the
				// row before it is deleted, in the same transaction as the delete.
				Modyfikuj();
				Module1.db.PolBezW("delete from DefPosilkow where Podmiot=@0 and Typ=@1 ", podmiot==null? DBNull.Value:(object)podmiot,System.Data.DbType.Int32, podmiot==null?1:4, typ==null? DBNull.Value:(object)typ,System.Data.DbType.Int16, typ==null?1:2);
				if (transOtw)
				{
					Module1.db.ZamknijTransakcje(true);
					Module1.db.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (transOtw)
				{
					Module1.db.ZamknijTransakcje(false);
					Module1.db.ZamknijPolaczenie();
				}
				// Any failure is rolled back (when this method owns the transaction) and then
				// passed on to the caller.
				throw ex ;
			}
			return true;
		}

        public static DefPosilkow DataRow2DefPosilkow(DataRow dr)
        {
            try
            {
                DefPosilkow tmp = new DefPosilkow();
                // Each column is read in its own try block, so one bad value leaves only that
                // field at its default. For example, a Typ holding "abc" leaves typ at 0, while
                // the other fields still load.
                try {tmp.podmiot = dr.IsNull("Podmiot")? ((int?)null) : int.Parse(dr["Podmiot"].ToString());} catch {}
                try {tmp.typ = dr.IsNull("Typ")? ((int?)null) : int.Parse(dr["Typ"].ToString());} catch {}
                try {tmp.nazwaPosilku = dr.IsNull("NazwaPosilku") ? null : dr["NazwaPosilku"].ToString();} catch {}
                try {tmp.idGrupy = dr.IsNull("IdGrupy")? ((int?)null) : int.Parse(dr["IdGrupy"].ToString());} catch {}
                try {tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
                try {tmp.dataCzas = dr.IsNull("DataCzas")? ((DateTime?)null) : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
                return tmp;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(DefPosilkow x, DataTable dt)
		{
		    if (x != null)
		    {
		        int i = 0;
		        // The comparison is done on string forms. A null podmiot becomes "", which matches
		        // a DBNull cell, because DBNull also prints as "". The loop stops at the first row
		        // where both keys match.
		        while (i < dt.Rows.Count && (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[i]["Typ"].ToString() != x.typ.ToString()))
		        {
		            i++;
		        }

		        // Returns -1 when the scan reaches the end, for example with an empty table.
		        return i == dt.Rows.Count ? -1 : i;
		    }
		    else
		        return -1;
		}

		/// <summary>
		/// Returns the first row whose column text equals wartKolumny exactly. It returns null when
		/// there is no match or when nazwaKolumny is not in the table, because the lookup throws
		/// and the catch handles it.
		/// </summary>
		public static DefPosilkow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count &&
					dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
				{
					i++;
				}
				if (i == dt.Rows.Count)
					return null;
				return DataRow2DefPosilkow(dt.Rows[i]);
			}
			catch 
			{
				return null;
			}
		}

		#region Interfejs IKlasaDziedzinowa

		/// <summary>
		/// For any key, the interface members return fixed values: null, false, and empty strings.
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

		#endregion


        /// <summary>
        /// This overload loads one podmiot's rows ordered by typ, and keys the table the same way
        /// as the other DajWszystko.
        /// </summary>
        public static DataSet DajWszystko(int pPodmiot, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from DefPosilkow where podmiot=@0 order by typ", "DefPosilkow", ds, pPodmiot,System.Data.DbType.Int32, 32);
            ds.Tables["DefPosilkow"].PrimaryKey = new DataColumn[] 
            {
                (ds.Tables["DefPosilkow"].Columns["Podmiot"]),
                (ds.Tables["DefPosilkow"].Columns["Typ"])
            };
            return ds;
        }

        public static bool CzyIstniejeWGrupie(int? podmiot, int pIdGrupy, int? typ)
        {
            int tmp = 0;
            // Adds the group as a third condition, so a typ that exists for this podmiot only
            // under another group yields false.
            tmp = Module1.db.PolDajInt("select count(*) from DefPosilkow where Podmiot=@0 and IdGrupy=@1 AND Typ=@2", podmiot == null ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32, podmiot == null ? 1 : 4, pIdGrupy,System.Data.DbType.Int32, 32, typ == null ? DBNull.Value : (object)typ, System.Data.DbType.Int16, typ == null ? 1 : 2);
            return (tmp > 0);
        }

        public static DataSet DajWszystkoGrupa(int pPodmiot, int pIdGrupy, DataSet ds)
        {
            // Narrows the load to one group within one podmiot; the same primary key is set
            // afterwards.
            Module1.db.PolDajDS_DA("select * from DefPosilkow where podmiot=@0 and IdGrupy=@1 order by typ", "DefPosilkow", ds, pPodmiot, System.Data.DbType.Int32, 32, pIdGrupy,System.Data.DbType.Int32, 32);
            ds.Tables["DefPosilkow"].PrimaryKey = new DataColumn[] 
            {
                (ds.Tables["DefPosilkow"].Columns["Podmiot"]),
                (ds.Tables["DefPosilkow"].Columns["Typ"])
            };
            return ds;
        }

        public static int DajOstatniNrPosilku(int pPodmiot)
        {
            int result = 0;
            try
            {
                // Takes the highest Typ for the podmiot. Any exception from the query is
                // swallowed, and the method then returns 0.
                result = Module1.db.PolDajInt("select Top 1 Typ from DefPosilkow where Podmiot=@0 order by Typ desc",  pPodmiot,System.Data.DbType.Int32, 32);
            }
            catch
            {
            }
            return result;
        }

    }

}
