/*
 * Maps rows of the WydanieNext table to objects and back through the shared Module1.db helper,
 * using positional @0, @1… parameters. A row is identified by four columns: Podmiot, DataPosilku,
 * Typ and IdProduktu. The lookup, count, update and delete statements all match on these four, and
 * both DataSet loaders set them as the table's primary key. Every parameter travels as a triple of
 * value, DbType and size. Rows read back become objects through DataRow2WydanieNext, which
 * DajObiekt and SzukajPozWDTPoKolumnie both call.
 */
namespace Obiadek43 {
    using System; 
    using System.Data; 
    using System.Windows.Forms;
    using Infra.Bazy;
    using Infra.Formy;
    using Infra.Standardy;

    [InitDb]
    [InitUpr] 
    public class WydanieNext : IKlasaDziedzinowa {
        /// <summary>
        /// The first four fields form the row key used in every WHERE clause. The remaining fields
        /// are the data columns, and DataCzas is stamped by the server on each write.
        /// </summary>
        public Nullable<System.Int32> podmiot;
        public Nullable<System.DateTime> dataPosilku; 
        public Nullable<System.Int32> typ;
        public Nullable<System.Int32> idProduktu; 
        public Nullable<System.Decimal> ilosc;
        public Nullable<System.Decimal> procSpozycia;
        public Nullable<System.Decimal> wartoscP;
        /// <summary>
        /// Must not be null before Dopisz or Modyfikuj, because oper.Length sizes its parameter.
        /// The parameterless constructor sets it to an empty string, but DataRow2WydanieNext sets
        /// it to null when the column holds DBNull.
        /// </summary>
        public String oper; 
        public Nullable<System.DateTime> dataCzas;


        public WydanieNext( Nullable<System.Int32> podmiot, Nullable<System.DateTime> dataPosilku, Nullable<System.Int32> typ, Nullable<System.Int32> idProduktu,  
                    Nullable<System.Decimal> ilosc, Nullable<System.Decimal> procSpozycia, Nullable<System.Decimal> wartoscP, String oper, Nullable<System.DateTime> dataCzas )  {

            this.podmiot = podmiot; 
            this.dataPosilku = dataPosilku; 
            this.typ = typ; 
            this.idProduktu = idProduktu; 
            this.ilosc = ilosc; 
            this.procSpozycia = procSpozycia; 
            this.wartoscP = wartoscP; 
            this.oper = oper; 
            this.dataCzas = dataCzas;
 
        }  // ctor


        /// <summary>
        /// Gives every field a non-null default: 0, DateTime.MinValue or an empty string.
        /// DataRow2WydanieNext keeps these defaults for any column it cannot read or parse.
        /// </summary>
        public WydanieNext()  {
            podmiot = 0; 
            dataPosilku = DateTime.MinValue; 
            typ = 0; 
            idProduktu = 0; 
            ilosc = 0; 
            procSpozycia = 0; 
            wartoscP = 0; 
            oper = ""; 
            dataCzas = DateTime.MinValue;
        }


        /// <summary>
        /// Fills the caller's DataSet with every row, in a table named WydanieNext, and returns
        /// that same DataSet. Setting the four-column PrimaryKey afterwards lets rows be found by
        /// key, and it throws if the loaded data holds two rows with the same key.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) { 
            Module1.db.PolDajDS_DA("select podmiot, dataPosilku, typ, idProduktu, ilosc, procSpozycia, wartoscP, oper, dataCzas from WydanieNext" , "WydanieNext", ds ); 
            ds.Tables["WydanieNext"].PrimaryKey = new DataColumn[] { ds.Tables["WydanieNext"].Columns["Podmiot"] , ds.Tables["WydanieNext"].Columns["DataPosilku"] , ds.Tables["WydanieNext"].Columns["Typ"] , ds.Tables["WydanieNext"].Columns["IdProduktu"] };
            return ds;
        } 
    
       
        public static WydanieNext DajObiekt(Nullable<System.Int32> podmiot, Nullable<System.DateTime> dataPosilku, Nullable<System.Int32> typ, Nullable<System.Int32> idProduktu )  {
 
            // Each key part becomes a triple of value, DbType and size. A present value goes with
            // its byte width: 4 for Int32 and DateTime, and 2 for the Int16 used for typ. A null
            // value goes as DBNull with size 1. For example, typ = 3 is sent as (3, Int16, 2), and
            // idProduktu = null is sent as (DBNull, Int32, 1).
            DataTable dt = Module1.db.PolDajDT_DA("select podmiot, dataPosilku, typ, idProduktu, ilosc, procSpozycia, wartoscP, oper, dataCzas from WydanieNext where " +
                "Podmiot=@0 AND DataPosilku=@1 AND Typ=@2 AND IdProduktu=@3" , new object[] { 
                (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 }); 
 
            WydanieNext tmp = null ; 
            // Only the first matching row is converted. With no match the method returns null.
            if (dt.Rows.Count>0)  tmp = DataRow2WydanieNext(dt.Rows[0]);
            return tmp; 
        } 


        public static Boolean CzyIstnieje(Nullable<System.Int32> podmiot, Nullable<System.DateTime> dataPosilku, Nullable<System.Int32> typ, Nullable<System.Int32> idProduktu )  {
   
            int ilePozycji=0; 
            // Uses the same key triples as DajObiekt. A null key part is sent as DBNull, and under
            // standard SQL comparison Column = NULL matches no row, so such a call counts zero.
            ilePozycji = Module1.db.PolDajInt("select count(*) from WydanieNext where " +
                "Podmiot=@0 AND DataPosilku=@1 AND Typ=@2 AND IdProduktu=@3" , new object[] { 
                (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 }); 
            return ilePozycji>0;
        } // Czy istnieje


        public Boolean Dopisz()  { 
            // DataCzas is filled by the database's GetDate(), not from the dataCzas field. The
            // three decimals are each wrapped in a Paczka with the pairs 16,3, 6,3 and 16,2 and
            // size 5. Oper goes as AnsiString sized by its length, so "AB" gives size 2.
            Module1.db.PolBezW("insert into WydanieNext(Podmiot, DataPosilku, Typ, IdProduktu, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas)" + 
                " values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())" , new object[] { 
                (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 , 
                new Paczka((ilosc==null) ? DBNull.Value : (object)ilosc, 16 , 3) , System.Data.DbType.Decimal , 5 , 
                new Paczka((procSpozycia==null) ? DBNull.Value : (object)procSpozycia, 6 , 3) , System.Data.DbType.Decimal , 5 , 
                new Paczka((wartoscP==null) ? DBNull.Value : (object)wartoscP, 16 , 2) , System.Data.DbType.Decimal , 5 , 
                oper, System.Data.DbType.AnsiString , oper.Length }); 
            // Returns true whenever PolBezW returns. Nothing here checks how many rows were
            // inserted.
            return true;
        }


        public Boolean Modyfikuj()  { 
            // SET and WHERE take the same four key fields (@0–@3 and @8–@11). The statement finds
            // the row by the object's current key and writes the key columns back with identical
            // values. Only Ilosc, ProcSpozycia, WartoscP, Oper and DataCzas can actually change,
            // so this method cannot move a row to another key.
            Module1.db.PolBezW("update WydanieNext set Podmiot=@0, DataPosilku=@1, Typ=@2, IdProduktu=@3, Ilosc=@4, ProcSpozycia=@5, WartoscP=@6, Oper=@7, DataCzas=GetDate()" + 
                " where Podmiot=@8 and DataPosilku=@9 and Typ=@10 and IdProduktu=@11" , new object[] { 
                (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 , 
                new Paczka((ilosc==null) ? DBNull.Value : (object)ilosc, 16 , 3) , System.Data.DbType.Decimal , 5 , 
                new Paczka((procSpozycia==null) ? DBNull.Value : (object)procSpozycia, 6 , 3) , System.Data.DbType.Decimal , 5 , 
                new Paczka((wartoscP==null) ? DBNull.Value : (object)wartoscP, 16 , 2) , System.Data.DbType.Decimal , 5 , 
                oper, System.Data.DbType.AnsiString , oper.Length , 
                (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 }); 
            return true;
        }


        public Boolean Usun() { 
            // The result of OtworzTransakcje decides who ends the transaction. Only when it
            // returns true does this method commit or roll back and close the connection itself;
            // otherwise both are left as they are.
            Module1.db.OtworzPolaczenie(); 
            bool czyTran = Module1.db.OtworzTransakcje(); 

            dataCzas = System.DateTime.Now;

            try { 
                // Modyfikuj runs first, between opening and closing the transaction, so the row's
                // Oper and DataCzas are rewritten just before the delete. If either statement
                // throws, the catch rolls back when czyTran is true and rethrows.
                Modyfikuj(); 
                Module1.db.PolBezW("delete from WydanieNext where " +
                    "Podmiot=@0 and DataPosilku=@1 and Typ=@2 and IdProduktu=@3 " , new object[] { 
                    (podmiot==null) ? DBNull.Value : (object)podmiot, System.Data.DbType.Int32 , (podmiot==null) ? 1 : 4 , 
                    (dataPosilku==null) ? DBNull.Value : (object)dataPosilku, System.Data.DbType.DateTime , (dataPosilku==null) ? 1 : 4 , 
                    (typ==null) ? DBNull.Value : (object)typ, System.Data.DbType.Int16 , (typ==null) ? 1 : 2 , 
                    (idProduktu==null) ? DBNull.Value : (object)idProduktu, System.Data.DbType.Int32 , (idProduktu==null) ? 1 : 4 }); 

                if (czyTran == true) {  
                    Module1.db.ZamknijTransakcje(true); 
                    Module1.db.ZamknijPolaczenie(); 
                }   
            } catch (Exception e) { 
                if (czyTran == true) { 
                    Module1.db.ZamknijTransakcje(false); 
                    Module1.db.ZamknijPolaczenie(); 
                } 
                throw e; 
            } 

            return true;
        } 


        /// <summary>
        /// Builds an object from one DataRow, one field at a time, by parsing each cell's ToString
        /// form. A DBNull cell sets the field to null. A missing column or an unparsable value is
        /// swallowed by that field's own try, so the field keeps its constructor default. For
        /// example, Ilosc holding DBNull gives ilosc = null, while a row with no Ilosc column
        /// leaves ilosc = 0.
        /// </summary>
        public static WydanieNext DataRow2WydanieNext(DataRow dr) { 
            try { 
                WydanieNext tmp = new WydanieNext();
                try { tmp.podmiot = dr.IsNull("Podmiot")?(Nullable<System.Int32>)null:int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { tmp.dataPosilku = dr.IsNull("DataPosilku")?(Nullable<System.DateTime>)null:System.DateTime.Parse(dr["DataPosilku"].ToString()); } catch { }
                try { tmp.typ = dr.IsNull("Typ")?(Nullable<System.Int32>)null:int.Parse(dr["Typ"].ToString()); } catch { }
                try { tmp.idProduktu = dr.IsNull("IdProduktu")?(Nullable<System.Int32>)null:int.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { tmp.ilosc = dr.IsNull("Ilosc")?(Nullable<System.Decimal>)null:decimal.Parse(dr["Ilosc"].ToString()); } catch { }
                try { tmp.procSpozycia = dr.IsNull("ProcSpozycia")?(Nullable<System.Decimal>)null:decimal.Parse(dr["ProcSpozycia"].ToString()); } catch { }
                try { tmp.wartoscP = dr.IsNull("WartoscP")?(Nullable<System.Decimal>)null:decimal.Parse(dr["WartoscP"].ToString()); } catch { }
                try { tmp.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch { }
                try { tmp.dataCzas = dr.IsNull("DataCzas")?(Nullable<System.DateTime>)null:System.DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return tmp; 
            } catch { 
                return null; 
            } 
        } 


        /// <summary>
        /// Scans the rows in order for the one whose four key cells match x's key fields, compared
        /// as strings. It returns that row's index, or -1 when x is null or nothing matches. Both a
        /// null Nullable and DBNull print as an empty string, so a null key part in x matches a
        /// DBNull cell. For example, typ = 2 matches a Typ cell that prints "2".
        /// </summary>
        public static int SzukajPozWDT(WydanieNext x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;

                while (i < dt.Rows.Count &&
                      !(dt.Rows[i]["Podmiot"].ToString() == x.podmiot.ToString() && dt.Rows[i]["DataPosilku"].ToString() == x.dataPosilku.ToString() &&
                      dt.Rows[i]["Typ"].ToString() == x.typ.ToString() && dt.Rows[i]["IdProduktu"].ToString() == x.idProduktu.ToString()))
                {
                    ++i;
                }
                return (i == dt.Rows.Count) ? -1 : i;
            }
            return -1;
        } 


        /// <summary>
        /// Returns the first row whose nazwaKolumny cell, as a string, equals wartKolumny,
        /// converted by DataRow2WydanieNext. It returns null for no match, an empty table, or an
        /// unknown column name, because that lookup throws and the catch returns null.
        /// </summary>
        public static WydanieNext SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i = 0; 
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)  { 
                    ++i; 
                } 
                return (i == dt.Rows.Count) ? null : DataRow2WydanieNext(dt.Rows[i]);
            } catch { 
                return null; 
            } 
        }

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values: a null object, false, an empty
        /// description and an empty key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            return null; 
        }

        public bool I_SprawdzPoprawnosc(string klucz) {
            return false; 
        }

        public string I_PobierzOpis(string klucz) {
            return ""; 
        }

        public string I_DajKlucz() {
            return ""; 
        }


    /// <summary>
    /// Loads every product row for one podmiot, meal date and typ into the caller's DataSet. It
    /// sets the same four-column primary key as DajWszystko. Because it uses select *, the table
    /// gets whatever columns WydanieNext has.
    /// </summary>
    public static DataSet DajWydaniaDoPosilku(int pPodmiot, DateTime pDataPosilku, int pTyp, DataSet ds) {
         Module1.db.PolDajDS_DA("select * from WydanieNext where Podmiot=@0 and DataPosilku=@1 and Typ=@2" , "WydanieNext", ds,
            new object[] { pPodmiot , DbType.Int32 , 32 , pDataPosilku , DbType.Date , 10 , pTyp , DbType.Int16 , 16 }); 
        ds.Tables["WydanieNext"].PrimaryKey = new DataColumn[] { ds.Tables["WydanieNext"].Columns["Podmiot"] , ds.Tables["WydanieNext"].Columns["DataPosilku"] , ds.Tables["WydanieNext"].Columns["Typ"] , ds.Tables["WydanieNext"].Columns["IdProduktu"] };
        return ds;
    }

   }// class
}// namespace
