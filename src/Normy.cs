/*
 * Maps the Normy table to one object per row, with one nullable field per column, and back again.
 * Reads go through Module1.db into a DataSet or DataTable, and DataRow2Normy turns a row into an
 * object. Dopisz and Modyfikuj send the fields as a flat object array in which every parameter
 * takes three slots: value, DbType and size. The k-th triple binds @k in the SQL. Usun runs
 * Modyfikuj and then the delete inside one transaction. DajNastepnyWolnyID proposes a key as max
 * plus one.
 */
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    [InitDb()]
    [InitUpr()]
    public class Normy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Every column is a nullable field, so a database NULL can be read in and written back as
        /// DBNull instead of turning into a zero.
        /// </summary>
        public Int32? idNormy;
        public String opisNormy;
        public String grupaNorm;
        public Int32? idGrupyOsob;
        public Int32? kalorie;
        public decimal? bialkaR;
        public decimal? bialkaZw;
        public decimal? bialkaRosl;
        public decimal? tluszcze;
        public decimal? weglowodany;
        public decimal? ca;
        public decimal? p;
        public decimal? fe;
        public decimal? mg;
        public decimal? a;
        public decimal? b1;
        public decimal? b2;
        public decimal? c;
        public decimal? sol;
        public decimal? blonnik;
        public decimal? tluszczeNasycone;
        public decimal? weglowodanyCukry;
        public decimal? odpTalerzowy;
        /// <summary>
        /// Dopisz and Modyfikuj read oper.Length with no null check, so oper must be non-null
        /// before either is called, or a NullReferenceException is thrown before any SQL runs.
        /// </summary>
        public String oper;
        /// <summary>
        /// This value is never sent to the database: insert and update both set DataCzas with the
        /// server's GetDate(), so here it only holds what DataRow2Normy read back.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// The default block is fully overwritten by the arguments on the next line. A null
        /// argument therefore leaves the field null, not zero or empty.
        /// </summary>
        public Normy(Int32? idNormy, String opisNormy, String grupaNorm, Int32? idGrupyOsob, Int32? kalorie, decimal? bialkaR, decimal? bialkaZw, decimal? bialkaRosl, decimal? tluszcze, decimal? weglowodany, decimal? ca, decimal? p, decimal? fe, decimal? mg, decimal? a, decimal? b1, decimal? b2, decimal? c, decimal? sol, decimal? blonnik, decimal? tluszczeNasycone, decimal? weglowodanyCukry, decimal? odpTalerzowy, String oper, DateTime? dataCzas)
        {
            this.idNormy = 0; this.opisNormy = ""; this.grupaNorm = ""; this.idGrupyOsob = 0; this.kalorie = 0; this.bialkaR = 0; this.bialkaZw = 0; this.bialkaRosl = 0; this.tluszcze = 0; this.weglowodany = 0; this.ca = 0; this.p = 0; this.fe = 0; this.mg = 0; this.a = 0; this.b1 = 0; this.b2 = 0; this.c = 0; this.sol = 0; this.blonnik = 0; this.tluszczeNasycone = 0; this.weglowodanyCukry = 0; this.odpTalerzowy = 0; this.oper = ""; this.dataCzas = DateTime.MinValue;
            this.idNormy = idNormy; this.opisNormy = opisNormy; this.grupaNorm = grupaNorm; this.idGrupyOsob = idGrupyOsob; this.kalorie = kalorie; this.bialkaR = bialkaR; this.bialkaZw = bialkaZw; this.bialkaRosl = bialkaRosl; this.tluszcze = tluszcze; this.weglowodany = weglowodany; this.ca = ca; this.p = p; this.fe = fe; this.mg = mg; this.a = a; this.b1 = b1; this.b2 = b2; this.c = c; this.sol = sol; this.blonnik = blonnik; this.tluszczeNasycone = tluszczeNasycone; this.weglowodanyCukry = weglowodanyCukry; this.odpTalerzowy = odpTalerzowy; this.oper = oper; this.dataCzas = dataCzas;
        }
        /// <summary>
        /// The defaults here are zeros, empty strings and DateTime.MinValue, not nulls.
        /// DataRow2Normy relies on them for any column it fails to parse.
        /// </summary>
        public Normy()
        {
            this.idNormy = 0; this.opisNormy = ""; this.grupaNorm = ""; this.idGrupyOsob = 0; this.kalorie = 0; this.bialkaR = 0; this.bialkaZw = 0; this.bialkaRosl = 0; this.tluszcze = 0; this.weglowodany = 0; this.ca = 0; this.p = 0; this.fe = 0; this.mg = 0; this.a = 0; this.b1 = 0; this.b2 = 0; this.c = 0; this.sol = 0; this.blonnik = 0; this.tluszczeNasycone = 0; this.weglowodanyCukry = 0; this.odpTalerzowy = 0; this.oper = ""; this.dataCzas = DateTime.MinValue;
        }

        /// <summary>
        /// Fills (or adds) the table "Normy" in the caller's DataSet with every row, then makes
        /// IdNormy its primary key so that Rows.Find works on it. The column lookup succeeds even
        /// though the select uses "idNormy", because DataColumnCollection falls back to a
        /// case-insensitive name match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA(@"select idNormy, opisNormy, grupaNorm, idGrupyOsob, kalorie, bialkaR, bialkaZw, bialkaRosl, tluszcze, weglowodany, ca, p, fe, mg, a, b1, b2, c, sol, blonnik, tluszczeNasycone, weglowodanyCukry, odpTalerzowy, oper, dataCzas from Normy", "Normy", ds);
            ds.Tables["Normy"].PrimaryKey = new DataColumn[] { ds.Tables["Normy"].Columns["IdNormy"] };
            return ds;
        }
        public static Normy DajObiekt(Int32? idNormy)
        {
            // The parameter triple is the value (or DBNull), DbType.Int32, and size 4, or size 1
            // when the id is null. With a null id, "IdNormy=NULL" matches no row, so null is
            // returned.
            DataTable dt = Module1.db.PolDajDT_DA(@"select idNormy, opisNormy, grupaNorm, idGrupyOsob, kalorie, bialkaR, bialkaZw, bialkaRosl, tluszcze, weglowodany, ca, p, fe, mg, a, b1, b2, c, sol, blonnik, tluszczeNasycone, weglowodanyCukry, odpTalerzowy, oper, dataCzas from Normy where IdNormy=@0", new object[] { (object)idNormy ?? DBNull.Value, DbType.Int32, (object)idNormy == null ? 1 : 4 });
            // Only the first row is used. An empty result gives null, not an empty object.
            if (dt.Rows.Count > 0)
                return DataRow2Normy(dt.Rows[0]);
            return null;
        }
        public static Boolean CzyIstnieje(Int32? idNormy)
        {
            Int32 szt = 0;
            // This counts rows instead of fetching them. Any count above zero means the key
            // exists.
            szt = Module1.db.PolDajInt("select count(*) from Normy where IdNormy=@0", new object[] { (object)idNormy ?? DBNull.Value, DbType.Int32, (object)idNormy == null ? 1 : 4 });
            return szt > 0;
        }
        public Boolean Dopisz()
        {
            // Every decimal goes into a Paczka that holds the value or DBNull plus two numbers.
            // All nutrients use 9, 3, and only odpTalerzowy uses 7, 2, so keep these pairs matched
            // to their fields when adding a column.
            Paczka bialkaRp = new Paczka(bialkaR ?? (object)DBNull.Value, 9, 3);
            Paczka bialkaZwp = new Paczka(bialkaZw ?? (object)DBNull.Value, 9, 3);
            Paczka bialkaRoslp = new Paczka(bialkaRosl ?? (object)DBNull.Value, 9, 3);
            Paczka tluszczep = new Paczka(tluszcze ?? (object)DBNull.Value, 9, 3);
            Paczka weglowodanyp = new Paczka(weglowodany ?? (object)DBNull.Value, 9, 3);
            Paczka cap = new Paczka(ca ?? (object)DBNull.Value, 9, 3);
            Paczka pp = new Paczka(p ?? (object)DBNull.Value, 9, 3);
            Paczka fep = new Paczka(fe ?? (object)DBNull.Value, 9, 3);
            Paczka mgp = new Paczka(mg ?? (object)DBNull.Value, 9, 3);
            Paczka ap = new Paczka(a ?? (object)DBNull.Value, 9, 3);
            Paczka b1p = new Paczka(b1 ?? (object)DBNull.Value, 9, 3);
            Paczka b2p = new Paczka(b2 ?? (object)DBNull.Value, 9, 3);
            Paczka cp = new Paczka(c ?? (object)DBNull.Value, 9, 3);
            Paczka solp = new Paczka(sol ?? (object)DBNull.Value, 9, 3);
            Paczka blonnikp = new Paczka(blonnik ?? (object)DBNull.Value, 9, 3);
            Paczka tluszczeNasycone_p = new Paczka(tluszczeNasycone ?? (object)DBNull.Value, 9, 3);
            Paczka weglowodanyCukryp = new Paczka(weglowodanyCukry ?? (object)DBNull.Value, 9, 3);
            Paczka odpTalerzowyp = new Paczka(odpTalerzowy ?? (object)DBNull.Value, 7, 2);
            // The array order must follow @0 to @23 exactly, since each triple binds by position.
            // For example, the sixth triple (bialkaRp) fills @5 = BialkaR. Strings pass their
            // length as the size, or 1 when null. Decimals pass size 5. The method returns true
            // whenever PolBezW returns without throwing.
            Module1.db.PolBezW(@"insert into Normy(
IdNormy, 
OpisNormy, 
GrupaNorm, 
IdGrupyOsob, 
Kalorie, 
BialkaR, 
BialkaZw, 
BialkaRosl, 
Tluszcze, 
Weglowodany, 
Ca, 
P, 
Fe, 
Mg, 
A, 
B1, 
B2, 
C, 
Sol, 
Blonnik, 
TluszczeNasycone, 
WeglowodanyCukry, 
OdpTalerzowy, 
Oper, 
DataCzas
)values(
@0, 
@1, 
@2, 
@3, 
@4, 
@5, 
@6, 
@7, 
@8, 
@9, 
@10, 
@11, 
@12, 
@13, 
@14, 
@15, 
@16, 
@17, 
@18, 
@19, 
@20, 
@21, 
@22, 
@23, 
GetDate())", new object[] { 
(object)idNormy ?? DBNull.Value, DbType.Int32, (object)idNormy == null ? 1 : 4
, (object)opisNormy ?? DBNull.Value, DbType.AnsiString, opisNormy == null ? 1 : opisNormy.Length
, (object)grupaNorm ?? DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length
, (object)idGrupyOsob ?? DBNull.Value, DbType.Int32, (object)idGrupyOsob == null ? 1 : 4
, (object)kalorie ?? DBNull.Value, DbType.Int32, (object)kalorie == null ? 1 : 4
, bialkaRp, DbType.Decimal, 5
, bialkaZwp, DbType.Decimal, 5
, bialkaRoslp, DbType.Decimal, 5
, tluszczep, DbType.Decimal, 5
, weglowodanyp, DbType.Decimal, 5
, cap, DbType.Decimal, 5
, pp, DbType.Decimal, 5
, fep, DbType.Decimal, 5
, mgp, DbType.Decimal, 5
, ap, DbType.Decimal, 5
, b1p, DbType.Decimal, 5
, b2p, DbType.Decimal, 5
, cp, DbType.Decimal, 5
, solp, DbType.Decimal, 5
, blonnikp, DbType.Decimal, 5
, tluszczeNasycone_p, DbType.Decimal, 5
, weglowodanyCukryp, DbType.Decimal, 5
, odpTalerzowyp, DbType.Decimal, 5
, oper, DbType.AnsiString, oper.Length
});
            return true;
        }
        /// <summary>
        /// Needs the same non-null oper as Dopisz. It returns true even when no row has this
        /// idNormy, because the update then simply touches nothing.
        /// </summary>
        public Boolean Modyfikuj()
        {
            Paczka bialkaRp = new Paczka(bialkaR ?? (object)DBNull.Value, 9, 3);
            Paczka bialkaZwp = new Paczka(bialkaZw ?? (object)DBNull.Value, 9, 3);
            Paczka bialkaRoslp = new Paczka(bialkaRosl ?? (object)DBNull.Value, 9, 3);
            Paczka tluszczep = new Paczka(tluszcze ?? (object)DBNull.Value, 9, 3);
            Paczka weglowodanyp = new Paczka(weglowodany ?? (object)DBNull.Value, 9, 3);
            Paczka cap = new Paczka(ca ?? (object)DBNull.Value, 9, 3);
            Paczka pp = new Paczka(p ?? (object)DBNull.Value, 9, 3);
            Paczka fep = new Paczka(fe ?? (object)DBNull.Value, 9, 3);
            Paczka mgp = new Paczka(mg ?? (object)DBNull.Value, 9, 3);
            Paczka ap = new Paczka(a ?? (object)DBNull.Value, 9, 3);
            Paczka b1p = new Paczka(b1 ?? (object)DBNull.Value, 9, 3);
            Paczka b2p = new Paczka(b2 ?? (object)DBNull.Value, 9, 3);
            Paczka cp = new Paczka(c ?? (object)DBNull.Value, 9, 3);
            Paczka solp = new Paczka(sol ?? (object)DBNull.Value, 9, 3);
            Paczka blonnikp = new Paczka(blonnik ?? (object)DBNull.Value, 9, 3);
            Paczka tluszczeNasycone_p = new Paczka(tluszczeNasycone ?? (object)DBNull.Value, 9, 3);
            Paczka weglowodanyCukryp = new Paczka(weglowodanyCukry ?? (object)DBNull.Value, 9, 3);
            Paczka odpTalerzowyp = new Paczka(odpTalerzowy ?? (object)DBNull.Value, 7, 2);
            // IdNormy is set to the same value it is searched by: the 25th triple repeats the
            // first for @24. So this method can't change a record's key; a new key needs Dopisz.
            Module1.db.PolBezW(@"update Normy set 
IdNormy=@0, 
OpisNormy=@1, 
GrupaNorm=@2, 
IdGrupyOsob=@3, 
Kalorie=@4, 
BialkaR=@5, 
BialkaZw=@6, 
BialkaRosl=@7, 
Tluszcze=@8, 
Weglowodany=@9, 
Ca=@10, 
P=@11, 
Fe=@12, 
Mg=@13, 
A=@14, 
B1=@15, 
B2=@16, 
C=@17, 
Sol=@18, 
Blonnik=@19, 
TluszczeNasycone=@20, 
WeglowodanyCukry=@21, 
OdpTalerzowy=@22, 
Oper=@23, 
DataCzas=GetDate() where IdNormy=@24", new object[] { 
(object)idNormy ?? DBNull.Value, DbType.Int32, (object)idNormy == null ? 1 : 4
, (object)opisNormy ?? DBNull.Value, DbType.AnsiString, opisNormy == null ? 1 : opisNormy.Length
, (object)grupaNorm ?? DBNull.Value, DbType.AnsiString, grupaNorm == null ? 1 : grupaNorm.Length
, (object)idGrupyOsob ?? DBNull.Value, DbType.Int32, (object)idGrupyOsob == null ? 1 : 4
, (object)kalorie ?? DBNull.Value, DbType.Int32, (object)kalorie == null ? 1 : 4
, bialkaRp, DbType.Decimal, 5
, bialkaZwp, DbType.Decimal, 5
, bialkaRoslp, DbType.Decimal, 5
, tluszczep, DbType.Decimal, 5
, weglowodanyp, DbType.Decimal, 5
, cap, DbType.Decimal, 5
, pp, DbType.Decimal, 5
, fep, DbType.Decimal, 5
, mgp, DbType.Decimal, 5
, ap, DbType.Decimal, 5
, b1p, DbType.Decimal, 5
, b2p, DbType.Decimal, 5
, cp, DbType.Decimal, 5
, solp, DbType.Decimal, 5
, blonnikp, DbType.Decimal, 5
, tluszczeNasycone_p, DbType.Decimal, 5
, weglowodanyCukryp, DbType.Decimal, 5
, odpTalerzowyp, DbType.Decimal, 5
, oper, DbType.AnsiString, oper.Length
, (object)idNormy ?? DBNull.Value, DbType.Int32, (object)idNormy == null ? 1 : 4
});
            return true;
        }
        public Boolean Usun()
        {
            // The connection is opened first so the transaction has one to run on.
            Module1.db.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call started the transaction. Only in that
            // case does Usun commit or roll back and close. Inside a caller's transaction, that
            // decision stays with the caller.
            Boolean otworzonoTran = Module1.db.OtworzTransakcje();
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete, in the same transaction, so the row is
                // rewritten with the current oper and a fresh server DataCzas just before it is
                // removed. A failing update stops the delete too.
                Modyfikuj();
                Module1.db.PolBezW("delete from Normy where IdNormy=@0 ", new object[] { (object)this.idNormy ?? DBNull.Value, DbType.Int32, (object)this.idNormy == null ? 1 : 4 });
                if (otworzonoTran)
                {
                    // This commits the update and the delete together.
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception e)
            {
                if (otworzonoTran)
                {
                    // This rolls back both statements, so a failed delete also undoes the
                    // preceding update. The exception is then passed on to the caller.
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw e;
            }
        }
        /// <summary>
        /// Each column is parsed in its own try block. A missing column or a failed parse leaves
        /// that field at the parameterless constructor's default (0, "" or DateTime.MinValue),
        /// while a database NULL gives null. For example, a row with Kalorie NULL and no "Sol"
        /// column yields kalorie = null and sol = 0.
        /// </summary>
        public static Normy DataRow2Normy(DataRow dr)
        {
            try
            {
                Normy x = new Normy();
                try { x.idNormy = dr.IsNull("IdNormy") ? (Int32?)null : Int32.Parse(dr["IdNormy"].ToString()); }
                catch { }
                try { x.opisNormy = dr.IsNull("OpisNormy") ? null : dr["OpisNormy"].ToString(); }
                catch { }
                try { x.grupaNorm = dr.IsNull("GrupaNorm") ? null : dr["GrupaNorm"].ToString(); }
                catch { }
                try { x.idGrupyOsob = dr.IsNull("IdGrupyOsob") ? (Int32?)null : Int32.Parse(dr["IdGrupyOsob"].ToString()); }
                catch { }
                try { x.kalorie = dr.IsNull("Kalorie") ? (Int32?)null : Int32.Parse(dr["Kalorie"].ToString()); }
                catch { }
                // Decimals go through ToString and Decimal.Parse. Both use the current culture, so
                // a value like 12,5 under a comma culture still parses back to 12.5.
                try { x.bialkaR = dr.IsNull("BialkaR") ? (decimal?)null : Decimal.Parse(dr["BialkaR"].ToString()); }
                catch { }
                try { x.bialkaZw = dr.IsNull("BialkaZw") ? (decimal?)null : Decimal.Parse(dr["BialkaZw"].ToString()); }
                catch { }
                try { x.bialkaRosl = dr.IsNull("BialkaRosl") ? (decimal?)null : Decimal.Parse(dr["BialkaRosl"].ToString()); }
                catch { }
                try { x.tluszcze = dr.IsNull("Tluszcze") ? (decimal?)null : Decimal.Parse(dr["Tluszcze"].ToString()); }
                catch { }
                try { x.weglowodany = dr.IsNull("Weglowodany") ? (decimal?)null : Decimal.Parse(dr["Weglowodany"].ToString()); }
                catch { }
                try { x.ca = dr.IsNull("Ca") ? (decimal?)null : Decimal.Parse(dr["Ca"].ToString()); }
                catch { }
                try { x.p = dr.IsNull("P") ? (decimal?)null : Decimal.Parse(dr["P"].ToString()); }
                catch { }
                try { x.fe = dr.IsNull("Fe") ? (decimal?)null : Decimal.Parse(dr["Fe"].ToString()); }
                catch { }
                try { x.mg = dr.IsNull("Mg") ? (decimal?)null : Decimal.Parse(dr["Mg"].ToString()); }
                catch { }
                try { x.a = dr.IsNull("A") ? (decimal?)null : Decimal.Parse(dr["A"].ToString()); }
                catch { }
                try { x.b1 = dr.IsNull("B1") ? (decimal?)null : Decimal.Parse(dr["B1"].ToString()); }
                catch { }
                try { x.b2 = dr.IsNull("B2") ? (decimal?)null : Decimal.Parse(dr["B2"].ToString()); }
                catch { }
                try { x.c = dr.IsNull("C") ? (decimal?)null : Decimal.Parse(dr["C"].ToString()); }
                catch { }
                try { x.sol = dr.IsNull("Sol") ? (decimal?)null : Decimal.Parse(dr["Sol"].ToString()); }
                catch { }
                try { x.blonnik = dr.IsNull("Blonnik") ? (decimal?)null : Decimal.Parse(dr["Blonnik"].ToString()); }
                catch { }
                try { x.tluszczeNasycone = dr.IsNull("TluszczeNasycone") ? (decimal?)null : Decimal.Parse(dr["TluszczeNasycone"].ToString()); }
                catch { }
                try { x.weglowodanyCukry = dr.IsNull("WeglowodanyCukry") ? (decimal?)null : Decimal.Parse(dr["WeglowodanyCukry"].ToString()); }
                catch { }
                try { x.odpTalerzowy = dr.IsNull("OdpTalerzowy") ? (decimal?)null : Decimal.Parse(dr["OdpTalerzowy"].ToString()); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DataCzas is likewise rebuilt from text with DateTime.Parse in the current
                // culture. Any parts the text doesn't hold are lost.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Does a linear scan comparing the text of IdNormy, and returns the row index or -1. For
        /// example, idNormy 7 matches the row whose IdNormy prints as "7". A null idNormy prints as
        /// "", which matches a row whose IdNormy is DBNull. A null x returns -1 without scanning.
        /// </summary>
        public static int SzukajPozWDT(Normy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["IdNormy"].ToString() != x.idNormy.ToString())
                    i++;
                return i == dt.Rows.Count ? -1 : i;
            }
            return -1;
        }
        /// <summary>
        /// Returns the converted object, not an index. The match is an exact, case-sensitive string
        /// comparison against the column's text. An unknown column name throws ArgumentException
        /// inside the try, so the result is null, the same as when nothing matches.
        /// </summary>
        public static Normy SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                return i == dt.Rows.Count ? null : DataRow2Normy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        #region Interfejs
        /// <summary>
        /// The interface members ignore klucz and return fixed values: null, false and empty
        /// strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(string klucz)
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

        /// <summary>
        /// Proposes max(IdNormy) + 1; for example, a highest id of 41 gives 42. If the query
        /// throws, id stays 0 and 1 is returned. The id is only computed, not reserved, so it must
        /// still be used with Dopisz before another caller asks.
        /// </summary>
        public static int DajNastepnyWolnyID()
        {
            int id = 0;
            try
            {
                id = Module1.db.PolDajInt("select max(IdNormy) from Normy");
            }
            catch
            {
            }
            return id + 1;
        }

        public static DataSet DajNormyGrupy(string pGrupaNorm, DataSet ds)
        {
            // Selects all columns of one group, ordered by IdNormy, into table "Normy" and then
            // sets the same primary key as DajWszystko. The group name is passed as DbType.String
            // with its length as the size. pGrupaNorm must not be null, because .Length is read
            // while building the parameters.
            Module1.db.PolDajDS_DA("select * from Normy where GrupaNorm=@0 order by IdNormy", "Normy", ds, new object[] { pGrupaNorm, DbType.String, pGrupaNorm.Length });
            ds.Tables["Normy"].PrimaryKey = new DataColumn[] { ds.Tables["Normy"].Columns["IdNormy"] };
            return ds;
        }
    }
}
