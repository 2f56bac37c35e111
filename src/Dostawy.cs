/*
 * Maps one row of the Dostawy table, which holds deliveries, to an object and back, and runs the
 * table's queries. Each delivery is keyed by Podmiot plus IdDostawy, and every query filters by
 * Podmiot. Instance methods write the object's fields through the shared Module1.db helper,
 * passing each field as a value, DbType and size. Static methods fill DataSets or DataTables, some
 * joined with Produkty, Dostawcy, Faktury or Wydanie, and turn rows back into objects through
 * DataRow2Dostawy. PoprawZaokraglenia uses that path to load each delivery in a period, recompute
 * its amounts and save it with Modyfikuj.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Formy;
using Narzedzia;
using System.Deployment;

namespace Obiadek43
{
    //tabelka InitDbAttribute
    [InitDb()]
    //obs³uga uprawnieñ InitUprAttribute
    [InitUpr()]  
    //klasa dziedzinowa musi implementowaæ interfejs IKlasaDziedzinowa
    public class Dostawy : Infra.Standardy.IKlasaDziedzinowa
    {
        #region Pola

        /// <summary>
        /// Together with idDostawy this forms the row key used by DajObiekt, CzyIstnieje, Modyfikuj
        /// and Usun, and every query in this class filters on it.
        /// </summary>
        public System.Nullable<int> podmiot;
        /// <summary>
        /// Not sent by the insert in Dopisz; the database generates it, and Dopisz stores the
        /// generated number back into this field.
        /// </summary>
        public System.Nullable<int> idDostawy;
        public System.Nullable<int> idProduktu;
        /// <summary>
        /// Supplier key kept as text; it is sent as AnsiString with its own length as the parameter
        /// size.
        /// </summary>
        public String idDostawcy;
        public System.Nullable<DateTime> dataDostawy;
        public System.Nullable<decimal> ilosc;
        public System.Nullable<decimal> cenaJedn;
        public System.Nullable<bool> inwentaryzacja;
        /// <summary>
        /// Document number of the delivery; with idDostawcy and Podmiot it selects the lines of one
        /// invoice in DajPozycjeFaktury and DajDostawyDostawcyDoFaktury.
        /// </summary>
        public String faktura;
        public System.Nullable<int> lpFaktury;
        /// <summary>
        /// Gross value; PoprawZaokraglenia recomputes it as ilosc*cenaJedn rounded to 2 places and
        /// splits it into wartoscNetto and wartoscVAT.
        /// </summary>
        public System.Nullable<decimal> wartosc;
        public System.Nullable<decimal> wartoscNetto;
        public System.Nullable<decimal> wartoscVAT;
        /// <summary>
        /// VAT rate in percent, sent to the database as Int16; PoprawZaokraglenia divides by 100
        /// plus this value to get the net amount.
        /// </summary>
        public System.Nullable<int> vATProcent;
        public String vATNazwa;
        public System.Nullable<bool> czyEdytowane;
        public System.Nullable<DateTime> dataEdycji;
        public String nrProtInwent;
        public String oper;
        /// <summary>
        /// Dopisz and Modyfikuj never send this field; they set the DataCzas column with the
        /// server's GetDate(), so the value here only matters after reading a row back.
        /// </summary>
        public System.Nullable<DateTime> dataCzas;

        #endregion Pola

        #region Konstruktory

        /// <summary>
        /// Copies all twenty arguments into the fields. The defaults set first are all overwritten,
        /// so a null argument leaves its field null, unlike the parameterless constructor.
        /// </summary>
        public Dostawy(
                      System.Nullable<int> podmiot
                      ,System.Nullable<int> idDostawy
                      ,System.Nullable<int> idProduktu
                      ,String idDostawcy
                      ,System.Nullable<DateTime> dataDostawy
                      ,System.Nullable<decimal> ilosc
                      ,System.Nullable<decimal> cenaJedn
                      ,System.Nullable<bool> inwentaryzacja
                      ,String faktura
                      ,System.Nullable<int> lpFaktury
                      ,System.Nullable<decimal> wartosc
                      ,System.Nullable<decimal> wartoscNetto
                      ,System.Nullable<decimal> wartoscVAT
                      ,System.Nullable<int> vATProcent
                      ,String vATNazwa
                      ,System.Nullable<bool> czyEdytowane
                      ,System.Nullable<DateTime> dataEdycji
                      ,String nrProtInwent
                      ,String oper
                      ,System.Nullable<DateTime> dataCzas)
                      {
                          this.podmiot = 0;
                          this.idDostawy = 0;
                          this.idProduktu = 0;
                          this.idDostawcy = "";
                          this.dataDostawy = DateTime.MinValue;
                          this.ilosc = 0;
                          this.cenaJedn = 0;
                          this.inwentaryzacja = false;
                          this.faktura = "";
                          this.lpFaktury = 0;
                          this.wartosc = 0;
                          this.wartoscNetto = 0;
                          this.wartoscVAT = 0;
                          this.vATProcent = 0;
                          this.vATNazwa = "";
                          this.czyEdytowane = false;
                          this.dataEdycji = null;
                          this.nrProtInwent = "";
                          this.oper = "";
                          this.dataCzas = DateTime.MinValue ;

                         // From here every field takes its argument as given, nulls included.
                         this.podmiot = podmiot;
                         this.idDostawy = idDostawy;
                         this.idProduktu = idProduktu;
                         this.idDostawcy = idDostawcy;
                         this.dataDostawy = dataDostawy;
                         this.ilosc = ilosc;
                         this.cenaJedn = cenaJedn;
                         this.inwentaryzacja = inwentaryzacja;
                         this.faktura = faktura;
                         this.lpFaktury = lpFaktury;
                         this.wartosc = wartosc;
                         this.wartoscNetto = wartoscNetto;
                         this.wartoscVAT = wartoscVAT;
                         this.vATProcent = vATProcent;
                         this.vATNazwa = vATNazwa;
                         this.czyEdytowane = czyEdytowane;
                         this.dataEdycji = dataEdycji;
                         this.nrProtInwent = nrProtInwent;
                         this.oper = oper;
                         this.dataCzas = dataCzas;
                      }
        
        /// <summary>
        /// Fills every field with a neutral value: zero, an empty string, false or
        /// DateTime.MinValue, with dataEdycji left null. DataRow2Dostawy starts from this object,
        /// so any column it cannot read keeps these defaults instead of becoming null.
        /// </summary>
        public Dostawy()
        {
            podmiot = 0;
            idDostawy = 0;
            idProduktu = 0;
            idDostawcy = "";
            dataDostawy = DateTime.MinValue;
            ilosc = 0;
            cenaJedn = 0;
            inwentaryzacja = false;
            faktura = "";
            lpFaktury = 0;
            wartosc = 0;
            wartoscNetto = 0;
            wartoscVAT = 0;
            vATProcent = 0;
            vATNazwa = "";
            czyEdytowane = false;
            dataEdycji = null;
            nrProtInwent = "";
            oper = "";
            dataCzas = DateTime.MinValue ;
        }
        #endregion Konstruktory

        #region Metody dostêp do bazy

        //metody klasy dziedzinowej pos³uguj¹ce siê baz¹ i operuj¹ce na pojedynczym obiekcie

        //pobranie listy
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every delivery of every Podmiot into the "Dostawy" table of the given DataSet,
            // adding to any rows already there.
            Module1.db.PolDajDS_DA("select podmiot, idDostawy, idProduktu, idDostawcy, dataDostawy, ilosc, cenaJedn, inwentaryzacja, faktura, lpFaktury, wartosc, wartoscNetto, wartoscVAT, vATProcent, vATNazwa, czyEdytowane, dataEdycji, nrProtInwent, oper, dataCzas from Dostawy", "Dostawy", ds);
            // A two-column key is needed because IdDostawy values are only unique together with
            // Podmiot; with it, Rows.Find takes both values.
            ds.Tables["Dostawy"].PrimaryKey = new DataColumn[2] {ds.Tables["Dostawy"].Columns["Podmiot"], ds.Tables["Dostawy"].Columns["IdDostawy"]};
            return ds;
        }

        //pobranie obiektu po kluczu
        public static Dostawy DajObiekt(System.Nullable<int> podmiot, System.Nullable<int> idDostawy )
        {
            System.Data.DataTable dt;
            // Each nullable key goes in as a value, DbType and size triple: a value with size 4
            // for an int, or DBNull.Value with size 1 when empty.
            dt = Module1.db.PolDajDT_DA("select podmiot, idDostawy, idProduktu, idDostawcy, dataDostawy, ilosc, cenaJedn, inwentaryzacja, faktura, lpFaktury, wartosc, wartoscNetto, wartoscVAT, vATProcent, vATNazwa, czyEdytowane, dataEdycji, nrProtInwent, oper, dataCzas from Dostawy where Podmiot=@0 AND IdDostawy=@1",podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idDostawy.HasValue?(object)idDostawy:DBNull.Value, System.Data.DbType.Int32, idDostawy.HasValue?4:1);
            Dostawy ret = null;
            // With no matching row the method returns null; otherwise only the first row is
            // converted.
            if (dt.Rows.Count >0){   ret = DataRow2Dostawy(dt.Rows[0]);  }
            return ret;
         }

      //sprawdzenie czy obiekt o podanym kluczu istnieje
      public static bool CzyIstnieje(System.Nullable<int> podmiot, System.Nullable<int> idDostawy )
      {
          int ile = 0;
          // Counts rows with this key; any count above zero means the delivery exists.
          ile = Module1.db.PolDajInt("select count(*) from Dostawy where Podmiot=@0 AND IdDostawy=@1", podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idDostawy.HasValue?(object)idDostawy:DBNull.Value, System.Data.DbType.Int32, idDostawy.HasValue?4:1);
          return ile >0;
      }

        /// <summary>
        /// Inserts the object as a new row and stores the generated key in idDostawy. Podmiot must
        /// already be set by the caller.
        /// </summary>
        public Boolean Dopisz()
        {
            // Parameters @0 to @17 follow the column list in order; each nullable field becomes
            // DBNull.Value when empty, and decimal amounts are wrapped in Paczka with 16 and 3 for
            // ilosc or 16 and 2 for money. SELECT @@IDENTITY returns the new IdDostawy in the same
            // round trip, and DataCzas comes from GetDate().
            this.idDostawy = Module1.db.PolDajInt("insert into Dostawy(Podmiot, IdProduktu, IdDostawcy, DataDostawy, Ilosc, CenaJedn, Inwentaryzacja, Faktura, LpFaktury, Wartosc, WartoscNetto, WartoscVAT, VATProcent, VATNazwa, CzyEdytowane, DataEdycji, NrProtInwent, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, GetDate()); SELECT @@IDENTITY", podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idProduktu.HasValue?(object)idProduktu:DBNull.Value, System.Data.DbType.Int32, idProduktu.HasValue?4:1,idDostawcy!=null?idDostawcy:(object) DBNull.Value, System.Data.DbType.AnsiString, idDostawcy!=null?idDostawcy.Length:1,dataDostawy.HasValue?(object)dataDostawy:DBNull.Value, System.Data.DbType.DateTime, dataDostawy.HasValue?4:1,new Paczka(ilosc.HasValue?(object)ilosc:DBNull.Value,16,3), System.Data.DbType.Decimal, 5,new Paczka(cenaJedn.HasValue?(object)cenaJedn:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,inwentaryzacja.HasValue?(object)inwentaryzacja:DBNull.Value, System.Data.DbType.Boolean, 1,faktura!=null?faktura:(object) DBNull.Value, System.Data.DbType.AnsiString, faktura!=null?faktura.Length:1,lpFaktury.HasValue?(object)lpFaktury:DBNull.Value, System.Data.DbType.Int32, lpFaktury.HasValue?4:1,new Paczka(wartosc.HasValue?(object)wartosc:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,new Paczka(wartoscNetto.HasValue?(object)wartoscNetto:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,new Paczka(wartoscVAT.HasValue?(object)wartoscVAT:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,vATProcent.HasValue?(object)vATProcent:DBNull.Value, System.Data.DbType.Int16, vATProcent.HasValue?2:1,vATNazwa!=null?vATNazwa:(object) DBNull.Value, System.Data.DbType.AnsiString, vATNazwa!=null?vATNazwa.Length:1,czyEdytowane.HasValue?(object)czyEdytowane:DBNull.Value, System.Data.DbType.Boolean, 1,dataEdycji.HasValue?(object)dataEdycji:DBNull.Value, System.Data.DbType.DateTime, dataEdycji.HasValue?4:1,nrProtInwent!=null?nrProtInwent:(object) DBNull.Value, System.Data.DbType.AnsiString, nrProtInwent!=null?nrProtInwent.Length:1,oper, System.Data.DbType.AnsiString, oper.Length);
            // The result is always true; a database failure comes out of the call above as an
            // exception instead.
            return true;
        }

        /// <summary>
        /// Writes every field except idDostawy over the row matched by the current podmiot and
        /// idDostawy, and stamps DataCzas with the server time.
        /// </summary>
        public Boolean Modyfikuj()
        {
            // @0 to @17 repeat the value list used by Dopisz, and @18 and @19 carry the key for
            // the where clause. Podmiot is both set and matched with the same value.
            Module1.db.PolBezW("update Dostawy set Podmiot=@0, IdProduktu=@1, IdDostawcy=@2, DataDostawy=@3, Ilosc=@4, CenaJedn=@5, Inwentaryzacja=@6, Faktura=@7, LpFaktury=@8, Wartosc=@9, WartoscNetto=@10, WartoscVAT=@11, VATProcent=@12, VATNazwa=@13, CzyEdytowane=@14, DataEdycji=@15, NrProtInwent=@16, Oper=@17, DataCzas=GetDate() where Podmiot=@18 and IdDostawy=@19", podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idProduktu.HasValue?(object)idProduktu:DBNull.Value, System.Data.DbType.Int32, idProduktu.HasValue?4:1,idDostawcy!=null?idDostawcy:(object) DBNull.Value, System.Data.DbType.AnsiString, idDostawcy!=null?idDostawcy.Length:1,dataDostawy.HasValue?(object)dataDostawy:DBNull.Value, System.Data.DbType.DateTime, dataDostawy.HasValue?4:1,new Paczka(ilosc.HasValue?(object)ilosc:DBNull.Value,16,3), System.Data.DbType.Decimal, 5,new Paczka(cenaJedn.HasValue?(object)cenaJedn:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,inwentaryzacja.HasValue?(object)inwentaryzacja:DBNull.Value, System.Data.DbType.Boolean, 1,faktura!=null?faktura:(object) DBNull.Value, System.Data.DbType.AnsiString, faktura!=null?faktura.Length:1,lpFaktury.HasValue?(object)lpFaktury:DBNull.Value, System.Data.DbType.Int32, lpFaktury.HasValue?4:1,new Paczka(wartosc.HasValue?(object)wartosc:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,new Paczka(wartoscNetto.HasValue?(object)wartoscNetto:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,new Paczka(wartoscVAT.HasValue?(object)wartoscVAT:DBNull.Value,16,2), System.Data.DbType.Decimal, 5,vATProcent.HasValue?(object)vATProcent:DBNull.Value, System.Data.DbType.Int16, vATProcent.HasValue?2:1,vATNazwa!=null?vATNazwa:(object) DBNull.Value, System.Data.DbType.AnsiString, vATNazwa!=null?vATNazwa.Length:1,czyEdytowane.HasValue?(object)czyEdytowane:DBNull.Value, System.Data.DbType.Boolean, 1,dataEdycji.HasValue?(object)dataEdycji:DBNull.Value, System.Data.DbType.DateTime, dataEdycji.HasValue?4:1,nrProtInwent!=null?nrProtInwent:(object) DBNull.Value, System.Data.DbType.AnsiString, nrProtInwent!=null?nrProtInwent.Length:1,oper, System.Data.DbType.AnsiString, oper.Length,podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idDostawy.HasValue?(object)idDostawy:DBNull.Value, System.Data.DbType.Int32, idDostawy.HasValue?4:1);
            return true;
         }

        /// <summary>
        /// Deletes this delivery inside a transaction: first the current field values are written
        /// to the row with Modyfikuj, then the row is removed, so both steps commit or roll back
        /// together.
        /// </summary>
        public bool Usun()
        {
            Module1.db.OtworzPolaczenie();
            // The returned flag is true when this call opened the transaction; only then does this
            // method commit or roll back and close the connection, and otherwise it leaves them to
            // the caller.
            bool czyRozpoczecieTransakcji = Module1.db.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // Runs on the same connection and transaction opened above, so the update and the
                // delete below are one unit.
                Modyfikuj();
                //usuwamy dostawê
                Module1.db.PolBezW("delete from Dostawy where Podmiot=@0 and IdDostawy=@1 ", podmiot.HasValue?(object)podmiot:DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue?4:1,idDostawy.HasValue?(object)idDostawy:DBNull.Value, System.Data.DbType.Int32, idDostawy.HasValue?4:1); 
                if (czyRozpoczecieTransakcji)
                {
                    // Commit, passed as true, followed by closing the connection this method
                    // opened.
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            } catch (Exception ex)
            {
                if (czyRozpoczecieTransakcji)
                {
                    // Roll back with false, so the update made by Modyfikuj is undone as well as
                    // any partial delete.
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                // The error is passed on after the rollback, so callers see the failure instead of
                // a false result.
                throw (ex);
            }
            return true;
        }

        #endregion Metody dostêp do bazy

        #region Metody statyczne
        //metody klasy dziedzinowej nie odwo³uj¹ce siê do bazy 

        //konwersja DataRow na Dostawy
        public static Dostawy DataRow2Dostawy(DataRow dr)
        {
            // Builds a Dostawy from a row by column name. Each column is read in its own try
            // block, so a missing column or a value that will not parse leaves only that field at
            // its constructor default. A DBNull value gives null.
            try
            {
                // Starts from the parameterless constructor, whose defaults are what a failed
                // column leaves behind.
                Dostawy ret = new Dostawy();
                try
                {
                   // Numbers are read through their text form; for example a stored 17 becomes
                   // "17" and parses back to 17.
                   ret.podmiot = !dr.IsNull("Podmiot")?(System.Nullable<int> ) int.Parse(dr["Podmiot"].ToString()):default(System.Nullable<int>);
                }
                catch{ }
                try
                {
                   ret.idDostawy = !dr.IsNull("IdDostawy")?(System.Nullable<int> ) int.Parse(dr["IdDostawy"].ToString()):default(System.Nullable<int>);
                }
                catch{ }
                try
                {
                   ret.idProduktu = !dr.IsNull("IdProduktu")?(System.Nullable<int> ) int.Parse(dr["IdProduktu"].ToString()):default(System.Nullable<int>);
                }
                catch{ }
                try
                {
                   // Text columns are copied as they are; DBNull turns into null, not an empty
                   // string.
                   ret.idDostawcy = dr.IsNull("IdDostawcy")?null:dr["IdDostawcy"].ToString();
                }
                catch{ }
                try
                {
                   // Dates pass through ToString and DateTime.Parse, both using the current
                   // culture, so the text produced is read back in the same format.
                   ret.dataDostawy = !dr.IsNull("DataDostawy")?(System.Nullable<DateTime> ) DateTime.Parse(dr["DataDostawy"].ToString()):default(System.Nullable<DateTime>);
                }
                catch{ }
                try
                {
                   ret.ilosc = !dr.IsNull("Ilosc")?(System.Nullable<decimal> ) decimal.Parse(dr["Ilosc"].ToString()):default(System.Nullable<decimal>);
                }
                catch{ }
                try
                {
                   ret.cenaJedn = !dr.IsNull("CenaJedn")?(System.Nullable<decimal> ) decimal.Parse(dr["CenaJedn"].ToString()):default(System.Nullable<decimal>);
                }
                catch{ }
                try
                {
                   // A bit column gives "True" or "False" through ToString, which bool.Parse
                   // accepts.
                   ret.inwentaryzacja = !dr.IsNull("Inwentaryzacja")?(System.Nullable<bool> ) bool.Parse(dr["Inwentaryzacja"].ToString()):default(System.Nullable<bool>);
                }
                catch{ }
                try
                {
                   ret.faktura = dr.IsNull("Faktura")?null:dr["Faktura"].ToString();
                }
                catch{ }
                try
                {
                   ret.lpFaktury = !dr.IsNull("LpFaktury")?(System.Nullable<int> ) int.Parse(dr["LpFaktury"].ToString()):default(System.Nullable<int>);
                }
                catch{ }
                try
                {
                   ret.wartosc = !dr.IsNull("Wartosc")?(System.Nullable<decimal> ) decimal.Parse(dr["Wartosc"].ToString()):default(System.Nullable<decimal>);
                }
                catch{ }
                try
                {
                   ret.wartoscNetto = !dr.IsNull("WartoscNetto")?(System.Nullable<decimal> ) decimal.Parse(dr["WartoscNetto"].ToString()):default(System.Nullable<decimal>);
                }
                catch{ }
                try
                {
                   ret.wartoscVAT = !dr.IsNull("WartoscVAT")?(System.Nullable<decimal> ) decimal.Parse(dr["WartoscVAT"].ToString()):default(System.Nullable<decimal>);
                }
                catch{ }
                try
                {
                   ret.vATProcent = !dr.IsNull("VATProcent")?(System.Nullable<int> ) int.Parse(dr["VATProcent"].ToString()):default(System.Nullable<int>);
                }
                catch{ }
                try
                {
                   ret.vATNazwa = dr.IsNull("VATNazwa")?null:dr["VATNazwa"].ToString();
                }
                catch{ }
                try
                {
                   ret.czyEdytowane = !dr.IsNull("CzyEdytowane")?(System.Nullable<bool> ) bool.Parse(dr["CzyEdytowane"].ToString()):default(System.Nullable<bool>);
                }
                catch{ }
                try
                {
                   ret.dataEdycji = !dr.IsNull("DataEdycji")?(System.Nullable<DateTime> ) DateTime.Parse(dr["DataEdycji"].ToString()):default(System.Nullable<DateTime>);
                }
                catch{ }
                try
                {
                   ret.nrProtInwent = dr.IsNull("NrProtInwent")?null:dr["NrProtInwent"].ToString();
                }
                catch{ }
                try
                {
                   ret.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();
                }
                catch{ }
                try
                {
                   ret.dataCzas = !dr.IsNull("DataCzas")?(System.Nullable<DateTime> ) DateTime.Parse(dr["DataCzas"].ToString()):default(System.Nullable<DateTime>);
                }
                catch{ }
                // Reached once every column has been tried; the outer catch turns any other
                // failure into a null result.
                return ret;
            } catch {  return null;}
        }

        #endregion Metody inne

        /// <summary>
        /// Returns the index in dt of the row whose Podmiot and IdDostawy match x, comparing their
        /// text forms, or -1 when x is null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(Dostawy x, DataTable dt)
        {     
            // Text comparison makes a null key on x ("") equal to a DBNull cell, which also prints
            // as "".
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString()  || dt.Rows[i]["IdDostawy"].ToString() != x.idDostawy.ToString())) i++;
                // When the loop runs to the end, i equals Rows.Count, which means not found; for
                // example with 3 rows and no match i stops at 3 and the method returns -1.
                return i == dt.Rows.Count ? -1 : i;
            }
            else return -1;
        }

        //pobranie obiektu z DataTable po nazwie i wartoœci kolumny, gdzie kolumna to nie klucz 
        public static Dostawy SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            // Linear scan for the first row whose column, as text, equals wartKolumny; a DBNull
            // cell matches "", and a missing column or other error returns null.
            try
            { 	
		        int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny )  
                {	i++;  }
                // No row matched; an empty table gives this result at once.
                if (i == dt.Rows.Count) { return null; }
                // Converts only the first match, so later rows with the same value are ignored.
                return DataRow2Dostawy(dt.Rows[i]);
            } catch {  return null;}
        }
        

        #region IKlasaDziedzinowa Members
        
        /// <summary>
        /// Fixed results: null here, false, "" and "" in the next three members, whatever key is
        /// passed.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
        #endregion IKlasaDziedzinowa Members

        #region Metody dodatkowe

        /// <summary>
        /// True when at least one delivery of this Podmiot refers to the product.
        /// </summary>
        public static bool CzyIstniejeDlaProduktu(int pPodmiot, int idProduktu)
        {
            int liczba = 0;
            liczba = Module1.db.PolDajInt("select count(*) from Dostawy where IdProduktu=@0 and Podmiot=@1", idProduktu, System.Data.DbType.Int32, 32, pPodmiot, System.Data.DbType.Int32, 32);
            return (liczba > 0);
        }


        public static bool CzyIstniejeDlaDostawcy(int pPodmiot, string pIdDostawcy)
        {
            int liczba = 0;
            // pIdDostawcy must not be null, since its Length is read to size the parameter.
            liczba = Module1.db.PolDajInt("select count(*) from Dostawy where IdDostawcy=@0 and Podmiot=@1", pIdDostawcy, System.Data.DbType.AnsiString, pIdDostawcy.Length, pPodmiot, System.Data.DbType.Int32, 32);
            return (liczba > 0);
        }

        public static bool CzyIstniejeDlaFaktury(int pPodmiot, string pFaktura)
        {
            int liczba = 0;
            // Same check as above on the document number; pFaktura must not be null for its Length
            // to be read.
            liczba = Module1.db.PolDajInt("select count(*) from Dostawy where Faktura=@0 and Podmiot=@1", pFaktura, System.Data.DbType.AnsiString, pFaktura.Length, pPodmiot, System.Data.DbType.Int32, 32);
            return (liczba > 0);
        }

        /// <summary>
        /// Sums gross Wartosc of one product's deliveries between the two dates, both ends
        /// included, for one Podmiot.
        /// </summary>
        public static decimal WartoscCPVWZZ(int pPodmiot, int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            System.Data.DataTable dt = Module1.db.PolDajDT_DA("SELECT Sum(Wartosc) AS brutto FROM DOSTAWY WHERE DataDostawy>=@0 And DataDostawy<=@1 AND IdProduktu=@2 and Podmiot=@3", pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pIdProduktu, System.Data.DbType.Int32, 32, pPodmiot, System.Data.DbType.Int32, 32);
            // An aggregate query still returns one row, so this branch covers only an empty result
            // from the helper.
            if (dt.Rows.Count == 0) return 0;
            decimal suma = 0;
            try
            {
                // When no delivery matches, SUM gives NULL, which prints as an empty string, fails
                // to parse and lands in the catch below as 0.
                suma = Decimal.Parse(dt.Rows[0]["brutto"].ToString());
            }
            catch
            {
                return 0;
            }
            return suma;
        }
        #endregion

        #region IFA

        /// <summary>
        /// Loads the lines of one supplier's document into the "Dostawy" table of ds.
        /// </summary>
        public static System.Data.DataSet DajPozycjeFaktury(int pPodmiot, string pIdDostawcy, string pFaktura, System.Data.DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Dostawy where IdDostawcy=@0 and Faktura=@1 and Podmiot=@2", "Dostawy", ds, pIdDostawcy, System.Data.DbType.AnsiString, pIdDostawcy.Length, pFaktura, System.Data.DbType.AnsiString, pFaktura.Length, pPodmiot, System.Data.DbType.Int32, 32);
            // IdDostawy alone serves as the key here because all loaded rows share the same
            // Podmiot.
            ds.Tables["Dostawy"].PrimaryKey = new DataColumn[1] { ds.Tables["Dostawy"].Columns["IdDostawy"] };
            return ds;
        }

        //dostawy produktu
        public static System.Data.DataSet DajDostawyProduktu(int pPodmiot, int pIdProduktu, System.Data.DataSet ds)
        {
            // All deliveries of a product for one Podmiot, oldest first, keyed by IdDostawy.
            Module1.db.PolDajDS_DA("select * from Dostawy where IdProduktu=@0 and Podmiot=@1 order by DataDostawy", "Dostawy", ds, pIdProduktu, System.Data.DbType.Int32, 32, pPodmiot, System.Data.DbType.Int32, 32);
            ds.Tables["Dostawy"].PrimaryKey = new DataColumn[1] { ds.Tables["Dostawy"].Columns["IdDostawy"] };
            return ds;
        }

        //dostawy produktu za okres
        public static System.Data.DataSet DajDostawyProduktuZaOkres(int pPodmiot, int pIdProduktu, DateTime pOd, DateTime pDo, System.Data.DataSet ds)
        {
            // Same as above limited to dates from pOd to pDo inclusive; the dates go in as
            // DbType.Date.
            Module1.db.PolDajDS_DA("select * from Dostawy where IdProduktu=@0 and dataDostawy>=@1 and dataDostawy <=@2 and Podmiot=@3 order by DataDostawy", "Dostawy", ds,pIdProduktu,System.Data.DbType.Int32,32,pOd, System.Data.DbType.Date,8, pDo, System.Data.DbType.Date,8,pPodmiot, System.Data.DbType.Int32, 32); 
            ds.Tables["Dostawy"].PrimaryKey = new DataColumn[1] { ds.Tables["Dostawy"].Columns["IdDostawy"] };
            return ds;
        }

        //dostawy produktu ostatnia
        public static Dostawy DajOstatniaDostaweProduktu(int pPodmiot, int pIdProduktu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // TOP(1) with a descending date order picks the most recent delivery; with equal dates
            // the database decides which one comes first.
            Module1.db.PolDajDS_DA("select top(1) * from Dostawy where IdProduktu=@0 and Podmiot=@1 order by DataDostawy desc", "Dostawy", ds, pIdProduktu, System.Data.DbType.Int32, 32, pPodmiot, System.Data.DbType.Int32, 32);
            // No delivery of the product gives null instead of an object.
            if (ds.Tables[0].Rows.Count == 0) return null;
            return DataRow2Dostawy(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// Returns a new DataTable of all columns for the period, sorted by date, supplier and
        /// document, which is the order PoprawZaokraglenia walks.
        /// </summary>
        public static System.Data.DataTable DajDostawyZaOkres(int pPodmiot, DateTime pOd,DateTime pDo)
        {
            System.Data.DataTable dt = Module1.db.PolDajDT_DA("select * from Dostawy where DataDostawy>=@0 and DataDostawy <=@1 and Podmiot=@2 order by DataDostawy, IdDostawcy, Faktura", pOd, System.Data.DbType.Date, 8, pDo, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32);
            return dt;
        }

        /// <summary>
        /// Fills "DostawyDostawcy" with the period's deliveries joined to product name and unit.
        /// Wybrano starts at 0 in every row.
        /// </summary>
        public static System.Data.DataSet DajDostawyDostawcyZaOkres(int pPodmiot, DateTime pdataOd, DateTime pDataDo, System.Data.DataSet ds, bool vSortDataDostawcaFakturaNazwaprod=false)
        {
            String order = "Produkty.Nazwa";
            // The order text comes only from this flag, never from a caller's string, before it is
            // joined into the SQL below.
            if (vSortDataDostawcaFakturaNazwaprod) order = "Dostawy.DataDostawy, Dostawy.IdDostawcy, Dostawy.Faktura, Produkty.Nazwa";

            String sql = " SELECT 0 as Wybrano, DOSTAWY.IdDostawcy, DOSTAWY.Faktura, DOSTAWY.LpFaktury, DOSTAWY.DataDostawy, PRODUKTY.Nazwa, Dostawy.Ilosc, \r\n" +
                                   "DOSTAWY.CenaJedn, DOSTAWY.IdDostawy, \r\n" +
                                   "PRODUKTY.Jedn, DOSTAWY.Inwentaryzacja, DOSTAWY.Wartosc, DOSTAWY.WartoscNetto, DOSTAWY.WartoscVAT, DOSTAWY.VATProcent, \r\n" +
                                   "DOSTAWY.VATNazwa,  Dostawy.IdProduktu,\r\n" +
                                   "Dostawy.Oper, Dostawy.DataCzas\r\n" +
                            "FROM PRODUKTY INNER JOIN DOSTAWY ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu and PRODUKTY.Podmiot=DOSTAWY.Podmiot\r\n" +
                                "WHERE Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and PRODUKTY.Podmiot=@2 order by " + order;
            // Only the date part of each bound is passed, so a time on pDataDo does not cut off
            // deliveries of that day when the column holds midnight.
            Module1.db.PolDajDS_DA(sql, "DostawyDostawcy", ds, pdataOd.Date,System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32); 
            return ds;
        }

        /// <summary>
        /// Same column layout as DajDostawyDostawcyZaOkres but without the product join, so Nazwa
        /// and Jedn are empty strings and LpFaktury is absent. Rows arrive in no set order and go
        /// into the same table name.
        /// </summary>
        public static System.Data.DataSet DajDostawyZaOkres(int pPodmiot, DateTime pdataOd, DateTime pDataDo, System.Data.DataSet ds)
        {
            String sql2 = " SELECT 0 as Wybrano, DOSTAWY.IdDostawcy, DOSTAWY.Faktura, DOSTAWY.DataDostawy, '' as Nazwa, Dostawy.Ilosc, \r\n" +
                                   "DOSTAWY.CenaJedn, DOSTAWY.IdDostawy, \r\n" +
                                   "'' as Jedn, DOSTAWY.Inwentaryzacja, DOSTAWY.Wartosc, DOSTAWY.WartoscNetto, DOSTAWY.WartoscVAT, \r\n" +
                                   "DOSTAWY.VATProcent, DOSTAWY.VATNazwa,  Dostawy.IdProduktu,\r\n" +
                                   "Dostawy.Oper, Dostawy.DataCzas\r\n" +
                            "FROM DOSTAWY WHERE Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2";
            Module1.db.PolDajDS_DA(sql2, "DostawyDostawcy", ds, pdataOd.Date, System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32); 
            return ds;
        }

        public static System.Data.DataSet DajDostawyOdDo(int pPodmiot, DateTime pdataOd, DateTime pDataDo, System.Data.DataSet ds)
        {
            // All columns of the period's deliveries into table "Dostawy", with no ordering and no
            // key set.
            String sql2 = "select * FROM DOSTAWY WHERE Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2";
            Module1.db.PolDajDS_DA(sql2, "Dostawy", ds, pdataOd.Date, System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32);
            return ds;
        }

        //GetDostawyNiezafakturowane
        
        public static System.Data.DataSet DajNiezafakturowaneDostawyDostawcyZaOkres(int pPodmiot, String pIdDostawcy, DateTime pdataOd, DateTime pDataDo, bool pCalosc, bool pDostawyBezWZ, bool pWZBezFaktur, System.Data.DataSet ds)
        {
            // When pCalosc is true the date condition is left out of the appended text, so both
            // queries list deliveries of any date.
            String warunekDataOd = "";
            // When pCalosc is false the date range is added to both queries.
            if (!pCalosc)
            {
                warunekDataOd = " and Dostawy.DataDostawy>=@1 and Dostawy.DataDostawy<=@2";
            }

            // Cleared once here so that the two fills below add to each other instead of to
            // earlier results.
            ds.Tables["DostawyNiezafakturowane"].Clear();

            if (pDostawyBezWZ)
            {
                // Picks deliveries whose Faktura holds the literal '0BRAK', in supplier, date and
                // product order. @1 and @2 are bound even when the date text is left out.
                String sql = "SELECT 	Dostawy.IdDostawcy, \r\n	                            Dostawcy.Nazwa as NazwaDostawcy, \r\n" +
                                "Dostawy.IdDostawy,\r\n	                            Dostawy.DataDostawy, \r\n	                            Dostawy.Ilosc,\r\n	                            Dostawy.CenaJedn, \r\n	                            Dostawy.Faktura, \r\n	                            Produkty.Nazwa as NazwaProduktu, \r\n	                            Produkty.Jedn, \r\n	                            Dostawy.Wartosc\r\n" +
                            "from Dostawy \r\n                                INNER JOIN Produkty ON  Produkty.IdProduktu = Dostawy.IdProduktu and PRODUKTY.Podmiot=DOSTAWY.Podmiot\r\n                                INNER JOIN Dostawcy ON Dostawcy.IdDostawcy = Dostawy.IdDostawcy and DOSTAWCY.Podmiot=DOSTAWY.Podmiot\r\n" +
                            "                              WHERE Dostawy.Faktura = '0BRAK' and Dostawy.IdDostawcy like @0 and DOSTAWY.Podmiot=@3 " + warunekDataOd + "\r\n                              ORDER BY Dostawy.IdDostawcy, Dostawy.DataDostawy, Dostawy.IdProduktu"; 
                // Parameter order follows the placeholders: @0 supplier pattern, @1 and @2 the
                // dates, @3 Podmiot.
                Module1.db.PolDajDS_DA(sql, "DostawyNiezafakturowane", ds, pIdDostawcy, System.Data.DbType.AnsiString, pIdDostawcy.Length,  pdataOd.Date, System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32);
            }

            //Dostawy dane na podstawie WZ, ale bez faktury
            if (pWZBezFaktur) 
            {
                // Picks deliveries with a real document number whose Faktury row has DokWZ=1 and
                // no FakturaZbiorcza. The test on FAKTURY in WHERE drops deliveries with no
                // matching Faktury row despite the outer join.
                String sql = "SELECT 	Dostawy.IdDostawcy, \r\n	                            Dostawcy.Nazwa as NazwaDostawcy, \r\n" +
                                "Dostawy.IdDostawy,\r\n	                            Dostawy.DataDostawy, \r\n	                            Dostawy.Ilosc,\r\n	                            Dostawy.CenaJedn, \r\n	                            Dostawy.Faktura, \r\n	                            Produkty.Nazwa as NazwaProduktu, \r\n	                            Produkty.Jedn, \r\n	                            Dostawy.Wartosc\r\n" +
                            "from Dostawy \r\n                                INNER JOIN Produkty ON  Produkty.IdProduktu = Dostawy.IdProduktu and Produkty.Podmiot=Dostawy.Podmiot\r\n                                INNER JOIN Dostawcy ON Dostawcy.IdDostawcy = Dostawy.IdDostawcy and Dostawcy.Podmiot=Dostawy.Podmiot\r\n                                left outer join FAKTURY ON FAKTURY.IdDostawcy=DOSTAWY.IdDostawcy and FAKTURY.Faktura=DOSTAWY.Faktura and FAKTURY.Podmiot=DOSTAWY.Podmiot\r\n" +
                            "                              WHERE Dostawy.Faktura <> '0BRAK' and Dostawy.IdDostawcy like @0 and DOSTAWY.Podmiot=@3 " + warunekDataOd + "\r\n                                    and FAKTURY.DokWZ=1 and FAKTURY.FakturaZbiorcza is null\r\n                              ORDER BY Dostawy.IdDostawcy, Dostawy.DataDostawy, Dostawy.IdProduktu"; 
                // Appends to the same table, so a delivery could appear twice only if it met both
                // conditions, which the opposite Faktura tests rule out.
                Module1.db.PolDajDS_DA(sql, "DostawyNiezafakturowane", ds, pIdDostawcy, System.Data.DbType.AnsiString, pIdDostawcy.Length, pdataOd.Date, System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32); 
            }

            return ds;
        }

        //GetDostawyDostawyDostawcyDoFaktury. To samo co dajDostawyDostawcyZaOkres bez daty i z identyfikatorem faktury (wyliczony) i jest w tablicy Dostawa bez 
        //sumowania odpowiednich dostaw w jedn¹ pozycje na fakturze 
        public static System.Data.DataSet DajDostawyDostawcyDoFaktury(int pPodmiot, String pIdDostawcy, String pFaktura, System.Data.DataSet ds)
        {
            // All Dostawy columns for one supplier and document plus product name and unit as Jm,
            // in product-name order, with Wybrano starting at 0.
            String sql = "SELECT 	0 as Wybrano, Dostawy.*, " +
                                    "Produkty.Nazwa as Nazwa, " +
                                    "Produkty.Jedn as Jm " +   
                            "from Dostawy " +
                                "INNER JOIN Produkty ON  Produkty.IdProduktu = Dostawy.IdProduktu and PRODUKTY.Podmiot=DOSTAWY.Podmiot " +
                              "WHERE Dostawy.Faktura = @0 and Dostawy.IdDostawcy=@1 and DOSTAWY.Podmiot=@2 " +
                              "ORDER BY Produkty.Nazwa";
            // The document number is bound as DbType.String, while the supplier is bound as
            // AnsiString.
            Module1.db.PolDajDS_DA(sql, "Dostawy", ds, pFaktura, System.Data.DbType.String, pFaktura.Length, pIdDostawcy, System.Data.DbType.AnsiString, pIdDostawcy.Length, pPodmiot, System.Data.DbType.Int32, 32);
            return ds;
        }

        //Dostawy z towarem do wydania (wszystkie dostawy towaru a¿ do daty do w³¹cznie do ewentualnego rozchodu)
        public static System.Data.DataSet DajDostawyDoWydaniaProduktu(int pPodmiot, int pIdProduktu,DateTime pDataDo, System.Data.DataSet ds)
        {
            // For each delivery of the product up to pDataDo, Stan is the delivered Ilosc minus
            // everything issued from it in Wydanie; coalesce makes a delivery with no issues count
            // 0 issued.
            String sql = "SELECT DOSTAWY.IdDostawy, DOSTAWY.Ilosc AS IlDost, coalesce(Sum(WYDANIE.Ilosc), 0) AS IlWyd, DOSTAWY.Ilosc-coalesce(Sum(WYDANIE.Ilosc), 0) AS Stan, \r\n" +
                                "DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja\r\n" +
                            "FROM DOSTAWY LEFT JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy and DOSTAWY.Podmiot=WYDANIE.Podmiot\r\n" +
                            "WHERE Dostawy.IdProduktu=@0 AND Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2\r\n" +
                            "GROUP BY DOSTAWY.IdDostawy, DOSTAWY.Ilosc, DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, \r\n" +
                            "DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja\r\n" +
                            "ORDER BY Dostawy.DataDostawy"; 
            // The date is bound as DateTime, but only its date part, so deliveries later on
            // pDataDo itself are left out when stored with a time.
            Module1.db.PolDajDS_DA(sql, "SWyd", ds, pIdProduktu, System.Data.DbType.Int32, 32, pDataDo.Date, System.Data.DbType.DateTime, 10, pPodmiot, System.Data.DbType.Int32, 32);
                        
            // Walks backwards so that removing row i does not shift the rows still to be checked.
            // Example: delivered 10 and issued 4+6 gives Stan 0 and is removed; delivered 5 with
            // nothing issued gives Stan 5 and stays.
            for (int i = ds.Tables["Swyd"].Rows.Count - 1; i >= 0; i--)
            {
                if (decimal.Parse(ds.Tables["SWyd"].Rows[i]["Stan"].ToString()) <= 0)
                {
                    ds.Tables["SWyd"].Rows.Remove(ds.Tables["SWyd"].Rows[i]);
                }
            }
            return ds;
        }

        /// <summary>
        /// Deliveries of a product with product name, issued quantity and remaining stock, oldest
        /// first, for use from pDataOD on.
        /// </summary>
        public static System.Data.DataSet DostawyProduktu(int pPodmiot, int pIdProduktu, DateTime pDataOD, System.Data.DataSet ds)
        {
            // IlWyd and Stan use Sum without coalesce, so a delivery with no issue rows gets NULL
            // in both columns, while the HAVING test below treats it as 0 issued.
            String sql = "SELECT DOSTAWY.IdDostawy,\r\n" +
                                    "DOSTAWY.Ilosc,\r\n" +
                                    "Sum(WYDANIE.Ilosc) AS IlWyd,\r\n" +
                                    "Dostawy.Ilosc - Sum(WYDANIE.Ilosc) AS Stan,\r\n" +
                                    "DOSTAWY.DataDostawy, \r\n" +
                                    "DOSTAWY.IdProduktu, \r\n" +
                                    "DOSTAWY.CenaJedn, \r\n" +
                                    "DOSTAWY.Inwentaryzacja,\r\n" +
                                    "Produkty.Nazwa\r\n" +
                                "FROM DOSTAWY\r\n" +
                                    "LEFT JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy and DOSTAWY.Podmiot=WYDANIE.Podmiot\r\n" +
                                    "inner join PRODUKTY ON Dostawy.IdProduktu = PRODUKTY.IdProduktu and DOSTAWY.Podmiot=PRODUKTY.Podmiot\r\n" +
       	                        "GROUP BY    DOSTAWY.Podmiot,\r\n" +
                                            "DOSTAWY.IdDostawy,\r\n" +
                                            "DOSTAWY.Ilosc,\r\n" +
                                            "DOSTAWY.DataDostawy,\r\n" +
                                            "DOSTAWY.IdProduktu,\r\n" +
                                            "DOSTAWY.CenaJedn,\r\n" +
                                            "DOSTAWY.Inwentaryzacja,\r\n" +
                                           "Produkty.Nazwa\r\n" +
                                "having (DOSTAWY.Ilosc - coalesce(Sum(WYDANIE.Ilosc), 0) > 0 and DOSTAWY.DataDostawy<@1 or \r\n" +
                                        "DOSTAWY.DataDostawy>=@1) and Dostawy.IdProduktu =@0 and DOSTAWY.Podmiot=@2\r\n" +
                                "order by Dostawy.DataDostawy";
            // @0 is the product, @1 the start date and @2 Podmiot. HAVING keeps deliveries before
            // pDataOD only if stock remains and keeps all from pDataOD on; for example with
            // pDataOD on the 1st, an earlier delivery of 10 fully issued drops out, one with 3
            // left stays, and one on the 5th stays.
            Module1.db.PolDajDS_DA(sql, "DostawyProduktu", ds, pIdProduktu, System.Data.DbType.Int32, 8, pDataOD, System.Data.DbType.DateTime, 8, pPodmiot, System.Data.DbType.Int32, 32); 
   	        return ds;
        }
        
        //Dostawy Za okres bez wydan w okresie
        public static System.Data.DataSet DostawyZaOkresBezWydanWOkresie(int pPodmiot, DateTime pDataOD, DateTime pDataDO, System.Data.DataSet ds)
        {
            // Deliveries dated in the range for which no Wydanie row dated in the same range
            // refers to them; issues outside the range do not count.
            String sql = "SELECT DOSTAWY.IdDostawy,\r\n" +
                                    "DOSTAWY.Ilosc,\r\n" +
                                    "DOSTAWY.DataDostawy, \r\n" +
                                    "DOSTAWY.IdProduktu, \r\n" +
                                    "DOSTAWY.CenaJedn, \r\n" +
                                    "DOSTAWY.Inwentaryzacja,\r\n" +
                                   "Produkty.Nazwa\r\n" +
                                "FROM DOSTAWY\r\n" +
                                    "inner join PRODUKTY ON Dostawy.IdProduktu = PRODUKTY.IdProduktu and DOSTAWY.Podmiot=PRODUKTY.Podmiot\r\n" +
                                "WHERE DOSTAWY.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2 and\r\n" +
                                "not exists(select * from Wydanie \r\n                                      where Wydanie.DataPosilku>=@0 and WYDANIE.DataPosilku<=@1 and \r\n                                            WYDANIE.IdDostawy=DOSTAWY.IdDostawy and WYDANIE.Podmiot=DOSTAWY.Podmiot)\r\n                                order by Dostawy.DataDostawy, Dostawy.IdDostawy, Produkty.Nazwa"; 
            // Both bounds are reduced to their date part and used by the delivery filter and the
            // issue filter alike.
            Module1.db.PolDajDS_DA(sql, "Dostawy", ds, pDataOD.Date, System.Data.DbType.DateTime, 8, pDataDO.Date, System.Data.DbType.DateTime, 8, pPodmiot, System.Data.DbType.Int32, 32); 
  	        return ds ;
        }

        //Dostawy Za okres z wydaniami w okresie
        public static System.Data.DataSet DostawyZaOkresZWydaniamiWOkresie(int pPodmiot, DateTime pDataOD, DateTime pDataDO, System.Data.DataSet ds)
        {
            // One row per issue from a delivery in the range, when the issue is also dated in the
            // range; a delivery issued three times appears three times and one never issued is
            // absent.
            String sql = "SELECT DOSTAWY.IdDostawy,\r\n" +
                                    "DOSTAWY.Ilosc,\r\n" +
                                    "DOSTAWY.DataDostawy, \r\n" +
                                    "DOSTAWY.IdProduktu, \r\n" +
                                    "DOSTAWY.CenaJedn, \r\n" +
                                    "DOSTAWY.Inwentaryzacja,\r\n" +
                                    "Produkty.Nazwa,\r\n" +
                                    "WYDANIE.DataPosilku, WYDANIE.Typ,WYDANIE.Ilosc, WYDANIE.WartoscP\r\n"+
                                "FROM DOSTAWY\r\n" +
                                    "inner join WYDANIE on WYDANIE.IdDostawy=DOSTAWY.IdDostawy and \r\n                                                          Wydanie.DataPosilku>=@0 and Wydanie.DataPosilku<=@1 and WYDANIE.Podmiot=DOSTAWY.Podmiot\r\n" +
       	                            "inner join PRODUKTY ON Dostawy.IdProduktu = PRODUKTY.IdProduktu and DOSTAWY.Podmiot=PRODUKTY.Podmiot\r\n" +
                                "WHERE DOSTAWY.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2\r\n" +
                                "order by Dostawy.DataDostawy, Dostawy.IdDostawy, Produkty.Nazwa"; 
            // @0 and @1 bound both the delivery dates and the issue dates, and @2 the Podmiot.
            Module1.db.PolDajDS_DA(sql, "Dostawy", ds, pDataOD.Date, System.Data.DbType.DateTime, 8, pDataDO.Date, System.Data.DbType.DateTime, 8, pPodmiot, System.Data.DbType.Int32, 32); 
  	        return ds ;

        }


        /// <summary>
        /// Total gross value of the period's deliveries, or 0 when there are none.
        /// </summary>
        public static decimal WartoscDostawZaOkres(int pPodmiot, DateTime pdataOd, DateTime pDataDo)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            
            String sql2 = " SELECT 	sum(Wartosc) as Wartosc\r\n" +
                            "from Dostawy WHERE Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<=@1 and DOSTAWY.Podmiot=@2";
            Module1.db.PolDajDS_DA(sql2, "Dostawy", ds, pdataOd.Date, System.Data.DbType.Date, 8, pDataDo.Date, System.Data.DbType.Date, 8, pPodmiot, System.Data.DbType.Int32, 32); 
            decimal suma = 0;
            try
            {
                // An empty period gives a NULL sum, which prints as "" and fails to parse, so the
                // catch returns 0.
                suma = Decimal.Parse(ds.Tables[0].Rows[0]["Wartosc"].ToString());
            }
            catch
            {
                suma = 0;
            }
            return suma;
        }

        //popraw zaokr¹glenie tam gdzie jest o 1 grosz, ale czy to rzeczywiœcie jest problem? 
        public static void PoprawZaokraglenia(int pPodmiot, System.Windows.Forms.Label lblSlad, DateTime dataOd, DateTime dataDo)
        {
            // Shows progress as "i/count" in the label and refreshes it for each delivery, since
            // the loop runs on the calling thread.
            lblSlad.Text = "";
            // Loads the period's deliveries in date, supplier and document order; the label count
            // comes from this table.
            System.Data.DataTable dt = Dostawy.DajDostawyZaOkres(pPodmiot, dataOd, dataDo);
            int i = 1;
            foreach (DataRow dr in dt.Rows)
            {
                lblSlad.Text = i.ToString() + "/" + dt.Rows.Count.ToString();
                lblSlad.Refresh();
                // The casts below need wartosc, ilosc, cenaJedn and dataDostawy to hold values.
                Dostawy x = Dostawy.DataRow2Dostawy(dr);
                // A difference above 0.05 is only reported with a message box and left unchanged;
                // smaller ones are rewritten. Example: ilosc 2.5 and cenaJedn 3.13 give 7.825,
                // rounded away from zero to 7.83; a stored 7.82 differs by 0.01 and is corrected.
                if (Math.Abs((decimal)x.wartosc - Math.Round((decimal)x.ilosc * (decimal)x.cenaJedn, 2, MidpointRounding.AwayFromZero)) > 0.05m) {
                    decimal roznica = Math.Abs((decimal)x.wartosc - Math.Round((decimal)x.ilosc * (decimal)x.cenaJedn, 2, MidpointRounding.AwayFromZero));
                    // Loaded only to put the product name into the message.
                    Produkty pr = Produkty.DajObiekt(pPodmiot, (int)x.idProduktu);
                    System.Windows.Forms.MessageBox.Show("Dostawa z dnia " + ((DateTime)x.dataDostawy).ToString("dd-MM-yyyy") + Environment.NewLine +
                                                         "Dostawca " + x.idDostawcy + ", produkt " + pr.nazwa + ", dokument dostawy " + x.faktura + Environment.NewLine +
                                                         "Różnica między ilość*cena i wartość = " + roznica.ToString("n2") + Environment.NewLine +
                                                         "NIE POPRAWIAM. Sam zdecyduj co z tym zrobić.", "Zdecyduj", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    // With the numbers above wartosc becomes 7.83.
                    x.wartosc = Math.Round((decimal)x.ilosc * (decimal)x.cenaJedn, 2, MidpointRounding.AwayFromZero);
                    // Net is gross times 100 over 100 plus the rate: at 23 percent, 7.83*100/123 =
                    // 6.3658..., rounded to 6.37.
                    x.wartoscNetto = Math.Round((decimal)x.wartosc * 100 / (decimal)(100 + x.vATProcent), 2, MidpointRounding.AwayFromZero);
                    // VAT is the remainder, 7.83 - 6.37 = 1.46, so net plus VAT always equals the
                    // gross value exactly.
                    x.wartoscVAT = x.wartosc - x.wartoscNetto;
                    // Saves all fields; DataCzas is reset to the server time as on any Modyfikuj
                    // call.
                    x.Modyfikuj();
                }
                // Counts every delivery, reported or corrected, so the label reaches the table's
                // row count.
                i++;
            }
        }

        #endregion
    }

}
