/*
 * Maps the Produkty table to a class with one public field per column, and offers static queries
 * and instance writes over it through Module1.db. Query results arrive as DataSet or DataTable
 * objects, and DataRow2Produkty turns a single row into an object. Dopisz, Modyfikuj and Usun
 * write an object back, each passing its parameters as value, DbType and size triples. Key lookups
 * use the pair podmiot plus idProduktu, and most queries filter on podmiot. The report queries
 * compute stock balances from the delivery and issue tables, and UsunZdublowaneNazwy merges
 * same-named products in one transaction, calling Modyfikuj, Usun and the category helpers in a
 * fixed order.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Obiadek43
{
    #region class Produkty
    /// <summary>
    /// The Produkty  Business Class.
    /// </summary>
    [Infra.Formy.InitDb, Infra.Formy.InitUpr]
    public class Produkty : IKlasaDziedzinowa
    {
        #region Fields
        /// <summary>
        /// Owner number of the row. Together with idProduktu it forms the key used by DajObiekt,
        /// CzyIstnieje, Modyfikuj, Usun and the primary keys set by DajWszystko.
        /// </summary>
        public int? podmiot;

        public int? idProduktu;

        /// <summary>
        /// Symbol: Unikalne oznaczenie produktu.
        /// </summary>
        public string symbol;

        /// <summary>
        /// Nazwa: Nazwa produktu.
        /// </summary>
        public string nazwa;

        /// <summary>
        /// WydaniaPosilkowNext multiplies this column by Przelicz and by the summed issued
        /// quantity.
        /// </summary>
        public int? kalorie;

        public decimal? bialkaR;

        public decimal? bialkaZw;

        public decimal? bialkaRosl;

        public decimal? tluszcze;

        public decimal? weglowodany;

        public decimal? ca;

        public decimal? p;

        public decimal? fe;

        public decimal? mg;

        /// <summary>
        /// Dopisz and Modyfikuj send witA, witB1, witB2 and witC to Paczka with the numbers 10, 3,
        /// while the other nutrition fields use 9, 3.
        /// </summary>
        public decimal? witA;

        public decimal? witB1;

        public decimal? witB2;

        public decimal? witC;

        public decimal? sol;

        public decimal? blonnik;

        public decimal? tluszczeNasycone;

        public decimal? weglowodanyCukry;

        /// <summary>
        /// Sent to Paczka with 7, 2, unlike the 9, 3 used for the nutrition fields.
        /// </summary>
        public decimal? odpad;

        /// <summary>
        /// Unit text. AktualnyStanMagazynu builds a label such as '1 szt=0.250 kg' from it and
        /// Przelicz. UsunZdublowaneNazwy compares it between duplicates to choose a rename suffix.
        /// </summary>
        public string jedn;

        /// <summary>
        /// Przelicz: Masa jednostki w kg.
        /// </summary>
        public decimal? przelicz;

        /// <summary>
        /// Nullable flag. DataRow2Produkty reads it with bool.Parse on the cell's text.
        /// </summary>
        public bool? zlozony;

        /// <summary>
        /// Null means no number. Both constructors default it to null, DajProduktyZCPV and
        /// DajProduktyBezCPV test IS NULL, and UsunNrCPV clears it to NULL.
        /// </summary>
        public string nrCPV;

        /// <summary>
        /// Unlike nrCPV, this field defaults to '' and UsunIdCPVWZZ clears it to '', so IS NULL
        /// tests do not find cleared rows.
        /// </summary>
        public string idCPVWZZ;

        /// <summary>
        /// Sent to Paczka with 16, 2, the only field to use that pair.
        /// </summary>
        public decimal? cenaUmowna;

        /// <summary>
        /// Sent as DbType.Int16 with size 2 by both Dopisz and Modyfikuj.
        /// </summary>
        public int? vATProcent;

        public string vATNazwa;

        /// <summary>
        /// Dopisz and Modyfikuj read oper.Length without a null test, so this field must be
        /// non-null before either call.
        /// </summary>
        public string oper;

        /// <summary>
        /// Never sent on writes, because the SQL stores GetDate() instead. The field matches the
        /// database only after the row is read back.
        /// </summary>
        public DateTime? dataCzas;
        #endregion Fields


        #region Constructors
        /// <summary>
        /// Fills every field from its argument. The default block below is fully overwritten, so a
        /// null argument leaves the field null rather than at its default.
        /// </summary>
        public Produkty(int? podmiot, int? idProduktu, string symbol, string nazwa, int? kalorie, decimal? bialkaR, decimal? bialkaZw,
            decimal? bialkaRosl, decimal? tluszcze, decimal? weglowodany, decimal? ca, decimal? p, decimal? fe, decimal? mg, decimal? witA,
            decimal? witB1, decimal? witB2, decimal? witC, decimal? sol, decimal? blonnik, decimal? tluszczeNasycone, decimal? weglowodanyCukry,
            decimal? odpad, string jedn, decimal? przelicz, bool? zlozony, string nrCPV, string idCPVWZZ, decimal? cenaUmowna, int? vATProcent,
            string vATNazwa, string oper, DateTime? dataCzas)
        {
            this.podmiot = 0;
            this.idProduktu = 0;
            this.symbol = "";
            this.nazwa = "";
            this.kalorie = 0;
            this.bialkaR = 0;
            this.bialkaZw = 0;
            this.bialkaRosl = 0;
            this.tluszcze = 0;
            this.weglowodany = 0;
            this.ca = 0;
            this.p = 0;
            this.fe = 0;
            this.mg = 0;
            this.witA = 0;
            this.witB1 = 0;
            this.witB2 = 0;
            this.witC = 0;
            this.sol = 0;
            this.blonnik = 0;
            this.tluszczeNasycone = 0;
            this.weglowodanyCukry = 0;
            this.odpad = 0;
            this.jedn = "";
            this.przelicz = 0;
            this.zlozony = false;
            this.nrCPV = null;
            this.idCPVWZZ = "";
            this.cenaUmowna = 0;
            this.vATProcent = 0;
            this.vATNazwa = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
            this.podmiot = podmiot;
            this.idProduktu = idProduktu;
            this.symbol = symbol;
            this.nazwa = nazwa;
            this.kalorie = kalorie;
            this.bialkaR = bialkaR;
            this.bialkaZw = bialkaZw;
            this.bialkaRosl = bialkaRosl;
            this.tluszcze = tluszcze;
            this.weglowodany = weglowodany;
            this.ca = ca;
            this.p = p;
            this.fe = fe;
            this.mg = mg;
            this.witA = witA;
            this.witB1 = witB1;
            this.witB2 = witB2;
            this.witC = witC;
            this.sol = sol;
            this.blonnik = blonnik;
            this.tluszczeNasycone = tluszczeNasycone;
            this.weglowodanyCukry = weglowodanyCukry;
            this.odpad = odpad;
            this.jedn = jedn;
            this.przelicz = przelicz;
            this.zlozony = zlozony;
            this.nrCPV = nrCPV;
            this.idCPVWZZ = idCPVWZZ;
            this.cenaUmowna = cenaUmowna;
            this.vATProcent = vATProcent;
            this.vATNazwa = vATNazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Sets zeros, empty strings, false, a null nrCPV and DateTime.MinValue. DataRow2Produkty
        /// starts from this object, so these are the values left in any field whose cell fails to
        /// parse.
        /// </summary>
        public Produkty()
        {
            podmiot = 0;
            idProduktu = 0;
            symbol = "";
            nazwa = "";
            kalorie = 0;
            bialkaR = 0;
            bialkaZw = 0;
            bialkaRosl = 0;
            tluszcze = 0;
            weglowodany = 0;
            ca = 0;
            p = 0;
            fe = 0;
            mg = 0;
            witA = 0;
            witB1 = 0;
            witB2 = 0;
            witC = 0;
            sol = 0;
            blonnik = 0;
            tluszczeNasycone = 0;
            weglowodanyCukry = 0;
            odpad = 0;
            jedn = "";
            przelicz = 0;
            zlozony = false;
            nrCPV = null;
            idCPVWZZ = "";
            cenaUmowna = 0;
            vATProcent = 0;
            vATNazwa = "";
            oper = "";
            dataCzas = DateTime.MinValue;
        }
        #endregion Constructors


        #region Methods
        /// <summary>
        /// Loads the listed columns of all products, for every podmiot, into table Produkty of ds.
        /// The key names differ in case from the SELECT list, which DataColumnCollection lookup
        /// tolerates when no exact-case match exists.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            Module1.db.PolDajDS_DA("select podmiot, idProduktu, symbol, nazwa, kalorie, bialkaR, bialkaZw, bialkaRosl, tluszcze, weglowodany, ca, p, fe, mg, witA, witB1, witB2, witC, sol, blonnik, tluszczeNasycone, weglowodanyCukry, odpad, jedn, przelicz, zlozony, nrCPV, idCPVWZZ, cenaUmowna, vATProcent, vATNazwa, oper, dataCzas from Produkty", "Produkty", ds);
            // The two-column key lets callers use Rows.Find with podmiot and idProduktu. Setting
            // it throws if the loaded rows hold a duplicate pair.
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["Podmiot"], ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches, and otherwise maps only the first row returned.
        /// </summary>
        public static Produkty DajObiekt(int? podmiot, int? idProduktu)
        {
            // Each parameter is a triple: the value or DBNull.Value, its DbType, and a size of 4
            // for an int or 1 for a null.
            DataTable dt = Module1.db.PolDajDT_DA("select podmiot, idProduktu, symbol, nazwa, kalorie, bialkaR, bialkaZw, bialkaRosl, tluszcze, weglowodany, ca, p, fe, mg, witA, witB1, witB2, witC, sol, blonnik, tluszczeNasycone, weglowodanyCukry, odpad, jedn, przelicz, zlozony, nrCPV, idCPVWZZ, cenaUmowna, vATProcent, vATNazwa, oper, dataCzas from Produkty where Podmiot=@0 AND IdProduktu=@1", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            Produkty obiekt = null;
            if (dt.Rows.Count > 0)
                obiekt = DataRow2Produkty(dt.Rows[0]);

            return obiekt;
        }

        /// <summary>
        /// True when at least one row has the given key pair. A null part is sent as DBNull, and
        /// under standard SQL null comparison Podmiot=NULL holds for no row, so the result is then
        /// false.
        /// </summary>
        public static bool CzyIstnieje(int? podmiot, int? idProduktu)
        {
            int _n = 0;
            _n = Module1.db.PolDajInt("select count(*) from Produkty where Podmiot=@0 AND IdProduktu=@1", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);

            return _n > 0;
        }

        /// <summary>
        /// Inserts this object as a new row and stores the generated key in idProduktu. It returns
        /// true whenever the call returns; a database error propagates as an exception.
        /// </summary>
        public bool Dopisz()
        {
            Produkty obiekt = this;
            // Thirty-one values fill @0 to @30 in column order, and DataCzas is set by GetDate().
            // Decimal values go through Paczka with the same number pairs Modyfikuj uses, so the
            // two lists must change together. For example, symbol 'ABC' is sent as AnsiString with
            // size 3.
            obiekt.idProduktu = Module1.db.PolDajInt("insert into Produkty(Podmiot, Symbol, Nazwa, Kalorie, BialkaR, BialkaZw, BialkaRosl, Tluszcze, Weglowodany, Ca, P, Fe, Mg, WitA, WitB1, WitB2, WitC, Sol, Blonnik, TluszczeNasycone, WeglowodanyCukry, Odpad, Jedn, Przelicz, Zlozony, NrCPV, IdCPVWZZ, CenaUmowna, VATProcent, VATNazwa, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, GetDate()); SELECT @@IDENTITY", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, symbol == null ? DBNull.Value : (object)symbol, DbType.AnsiString, symbol == null ? 1 : symbol.Length, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, kalorie == null ? DBNull.Value : (object)kalorie, DbType.Int32, kalorie == null ? 1 : 4, new Paczka(bialkaR == null ? DBNull.Value : (object)bialkaR, 9, 3), DbType.Decimal, 5, new Paczka(bialkaZw == null ? DBNull.Value : (object)bialkaZw, 9, 3), DbType.Decimal, 5, new Paczka(bialkaRosl == null ? DBNull.Value : (object)bialkaRosl, 9, 3), DbType.Decimal, 5, new Paczka(tluszcze == null ? DBNull.Value : (object)tluszcze, 9, 3), DbType.Decimal, 5, new Paczka(weglowodany == null ? DBNull.Value : (object)weglowodany, 9, 3), DbType.Decimal, 5, new Paczka(ca == null ? DBNull.Value : (object)ca, 9, 3), DbType.Decimal, 5, new Paczka(p == null ? DBNull.Value : (object)p, 9, 3), DbType.Decimal, 5, new Paczka(fe == null ? DBNull.Value : (object)fe, 9, 3), DbType.Decimal, 5, new Paczka(mg == null ? DBNull.Value : (object)mg, 9, 3), DbType.Decimal, 5, new Paczka(witA == null ? DBNull.Value : (object)witA, 10, 3), DbType.Decimal, 5, new Paczka(witB1 == null ? DBNull.Value : (object)witB1, 10, 3), DbType.Decimal, 5, new Paczka(witB2 == null ? DBNull.Value : (object)witB2, 10, 3), DbType.Decimal, 5, new Paczka(witC == null ? DBNull.Value : (object)witC, 10, 3), DbType.Decimal, 5, new Paczka(sol == null ? DBNull.Value : (object)sol, 9, 3), DbType.Decimal, 5, new Paczka(blonnik == null ? DBNull.Value : (object)blonnik, 9, 3), DbType.Decimal, 5, new Paczka(tluszczeNasycone == null ? DBNull.Value : (object)tluszczeNasycone, 9, 3), DbType.Decimal, 5, new Paczka(weglowodanyCukry == null ? DBNull.Value : (object)weglowodanyCukry, 9, 3), DbType.Decimal, 5, new Paczka(odpad == null ? DBNull.Value : (object)odpad, 7, 2), DbType.Decimal, 5, jedn == null ? DBNull.Value : (object)jedn, DbType.AnsiString, jedn == null ? 1 : jedn.Length, new Paczka(przelicz == null ? DBNull.Value : (object)przelicz, 8, 3), DbType.Decimal, 5, zlozony == null ? DBNull.Value : (object)zlozony, DbType.Boolean, zlozony == null ? 1 : 1, nrCPV == null ? DBNull.Value : (object)nrCPV, DbType.AnsiString, nrCPV == null ? 1 : nrCPV.Length, idCPVWZZ == null ? DBNull.Value : (object)idCPVWZZ, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length, new Paczka(cenaUmowna == null ? DBNull.Value : (object)cenaUmowna, 16, 2), DbType.Decimal, 5, vATProcent == null ? DBNull.Value : (object)vATProcent, DbType.Int16, vATProcent == null ? 1 : 2, vATNazwa == null ? DBNull.Value : (object)vATNazwa, DbType.AnsiString, vATNazwa == null ? 1 : vATNazwa.Length, oper, DbType.AnsiString, oper.Length);
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose key is this object's podmiot and idProduktu,
        /// Podmiot included. Returns true unless the call throws.
        /// </summary>
        public bool Modyfikuj()
        {
            DostepBd pg = Module1.db;
            string s = "update Produkty set Podmiot=@0, Symbol=@1, Nazwa=@2, Kalorie=@3, BialkaR=@4, BialkaZw=@5, BialkaRosl=@6, Tluszcze=@7, Weglowodany=@8, Ca=@9, P=@10, Fe=@11, Mg=@12, WitA=@13, WitB1=@14, WitB2=@15, WitC=@16, Sol=@17, Blonnik=@18, TluszczeNasycone=@19, WeglowodanyCukry=@20, Odpad=@21, Jedn=@22, Przelicz=@23, Zlozony=@24, NrCPV=@25, IdCPVWZZ=@26, CenaUmowna=@27, VATProcent=@28, VATNazwa=@29, Oper=@30, DataCzas=GetDate() where Podmiot=@31 and IdProduktu=@32";
            // The 99 slots hold 33 parameters of three entries each: value, DbType and size.
            // Parameter @k starts at slot 3k, so @31 and @32 (the key in the WHERE clause) sit at
            // slots 93 and 96.
            object[] par = new object[99];
            par[0] = (podmiot == null ? (object)DBNull.Value : podmiot);
            par[1] = (DbType.Int32);
            par[2] = (podmiot == null ? 1 : 4);
            par[3] = (symbol == null ? (object)DBNull.Value : symbol);
            par[4] = (DbType.AnsiString);
            par[5] = (symbol == null ? 1 : symbol.Length);
            par[6] = (nazwa == null ? (object)DBNull.Value : nazwa);
            par[7] = (DbType.AnsiString);
            par[8] = (nazwa == null ? 1 : nazwa.Length);
            par[9] = (kalorie == null ? (object)DBNull.Value : kalorie);
            par[10] = (DbType.Int32);
            par[11] = (kalorie == null ? 1 : 4);
            // Each decimal is wrapped in Paczka with two numbers and sent with a fixed size of 5,
            // matching Dopisz entry for entry.
            par[12] = (new Paczka(bialkaR == null ? (object)DBNull.Value : bialkaR, 9, 3));
            par[13] = (DbType.Decimal);
            par[14] = (5);
            par[15] = (new Paczka(bialkaZw == null ? (object)DBNull.Value : bialkaZw, 9, 3));
            par[16] = (DbType.Decimal);
            par[17] = (5);
            par[18] = (new Paczka(bialkaRosl == null ? (object)DBNull.Value : bialkaRosl, 9, 3));
            par[19] = (DbType.Decimal);
            par[20] = (5);
            par[21] = (new Paczka(tluszcze == null ? (object)DBNull.Value : tluszcze, 9, 3));
            par[22] = (DbType.Decimal);
            par[23] = (5);
            par[24] = (new Paczka(weglowodany == null ? (object)DBNull.Value : weglowodany, 9, 3));
            par[25] = (DbType.Decimal);
            par[26] = (5);
            par[27] = (new Paczka(ca == null ? (object)DBNull.Value : ca, 9, 3));
            par[28] = (DbType.Decimal);
            par[29] = (5);
            par[30] = (new Paczka(p == null ? (object)DBNull.Value : p, 9, 3));
            par[31] = (DbType.Decimal);
            par[32] = (5);
            par[33] = (new Paczka(fe == null ? (object)DBNull.Value : fe, 9, 3));
            par[34] = (DbType.Decimal);
            par[35] = (5);
            par[36] = (new Paczka(mg == null ? (object)DBNull.Value : mg, 9, 3));
            par[37] = (DbType.Decimal);
            par[38] = (5);
            par[39] = (new Paczka(witA == null ? (object)DBNull.Value : witA, 10, 3));
            par[40] = (DbType.Decimal);
            par[41] = (5);
            par[42] = (new Paczka(witB1 == null ? (object)DBNull.Value : witB1, 10, 3));
            par[43] = (DbType.Decimal);
            par[44] = (5);
            par[45] = (new Paczka(witB2 == null ? (object)DBNull.Value : witB2, 10, 3));
            par[46] = (DbType.Decimal);
            par[47] = (5);
            par[48] = (new Paczka(witC == null ? (object)DBNull.Value : witC, 10, 3));
            par[49] = (DbType.Decimal);
            par[50] = (5);
            par[51] = (new Paczka(sol == null ? (object)DBNull.Value : sol, 9, 3));
            par[52] = (DbType.Decimal);
            par[53] = (5);
            par[54] = (new Paczka(blonnik == null ? (object)DBNull.Value : blonnik, 9, 3));
            par[55] = (DbType.Decimal);
            par[56] = (5);
            par[57] = (new Paczka(tluszczeNasycone == null ? (object)DBNull.Value : tluszczeNasycone, 9, 3));
            par[58] = (DbType.Decimal);
            par[59] = (5);
            par[60] = (new Paczka(weglowodanyCukry == null ? (object)DBNull.Value : weglowodanyCukry, 9, 3));
            par[61] = (DbType.Decimal);
            par[62] = (5);
            par[63] = (new Paczka(odpad == null ? (object)DBNull.Value : odpad, 7, 2));
            par[64] = (DbType.Decimal);
            par[65] = (5);
            par[66] = (jedn == null ? (object)DBNull.Value : jedn);
            par[67] = (DbType.AnsiString);
            par[68] = (jedn == null ? 1 : jedn.Length);
            par[69] = (new Paczka(przelicz == null ? (object)DBNull.Value : przelicz, 8, 3));
            par[70] = (DbType.Decimal);
            par[71] = (5);
            par[72] = (zlozony == null ? (object)DBNull.Value : zlozony);
            par[73] = (DbType.Boolean);
            par[74] = (zlozony == null ? 1 : 1);
            par[75] = (nrCPV == null ? (object)DBNull.Value : nrCPV);
            par[76] = (DbType.AnsiString);
            par[77] = (nrCPV == null ? 1 : nrCPV.Length);
            par[78] = (idCPVWZZ == null ? (object)DBNull.Value : idCPVWZZ);
            par[79] = (DbType.AnsiString);
            par[80] = (idCPVWZZ == null ? 1 : idCPVWZZ.Length);
            par[81] = (new Paczka(cenaUmowna == null ? (object)DBNull.Value : cenaUmowna, 16, 2));
            par[82] = (DbType.Decimal);
            par[83] = (5);
            par[84] = (vATProcent == null ? (object)DBNull.Value : vATProcent);
            par[85] = (DbType.Int16);
            par[86] = (vATProcent == null ? 1 : 2);
            par[87] = (vATNazwa == null ? (object)DBNull.Value : vATNazwa);
            par[88] = (DbType.AnsiString);
            par[89] = (vATNazwa == null ? 1 : vATNazwa.Length);
            // oper is passed as is, so a null oper throws at oper.Length two lines below, before
            // anything is sent.
            par[90] = (oper);
            par[91] = (DbType.AnsiString);
            par[92] = (oper.Length);
            par[93] = (podmiot == null ? (object)DBNull.Value : podmiot);
            par[94] = (DbType.Int32);
            par[95] = (podmiot == null ? 1 : 4);
            par[96] = (idProduktu == null ? (object)DBNull.Value : idProduktu);
            par[97] = (DbType.Int32);
            par[98] = (idProduktu == null ? 1 : 4);
            pg.PolBezW(s, par);
            return true;

        }

        /// <summary>
        /// Runs the update first and then the delete, in one transaction when this call opened it.
        /// czyTransakcja is false when a transaction was already open, and the caller then commits or rolls
        /// back.
        /// </summary>
        public bool Usun()
        {
            // The connection is opened before the transaction is requested. Both closing calls
            // further down run only when czyTransakcja is true.
            Module1.db.OtworzPolaczenie();
            bool czyTransakcja = Module1.db.OtworzTransakcje();
            dataCzas = DateTime.Now;

            try
            {
                // Modyfikuj writes the current fields first, so the row carries this object's Oper
                // and a fresh server time just before it is removed.
                Modyfikuj();
                // Deletes by the same key pair Modyfikuj used. A null part is sent as DBNull and
                // matches no row.
                Module1.db.PolBezW("delete from Produkty where Podmiot=@0 and IdProduktu=@1 ", podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
                if (czyTransakcja)
                {
                    Module1.db.ZamknijTransakcje(true);
                    Module1.db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rollback and close happen only when this call opened the transaction; otherwise
                // the enclosing caller, such as UsunZdublowaneNazwy, decides the outcome.
                if (czyTransakcja)
                {
                    Module1.db.ZamknijTransakcje(false);
                    Module1.db.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;

        }

        /// <summary>
        /// Copies a row into a new object column by column. A missing column or unparsable text
        /// skips only that field, which keeps the parameterless constructor's default. A database
        /// NULL sets the field to null.
        /// </summary>
        public static Produkty DataRow2Produkty(DataRow dr)
        {
            try
            {
                Produkty tmp = new Produkty();

                try
                {
                    tmp.podmiot = dr.IsNull("Podmiot") ? (int?)null : int.Parse(dr["Podmiot"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.idProduktu = dr.IsNull("IdProduktu") ? (int?)null : int.Parse(dr["IdProduktu"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.symbol = dr.IsNull("Symbol") ? null : dr["Symbol"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.kalorie = dr.IsNull("Kalorie") ? (int?)null : int.Parse(dr["Kalorie"].ToString());
                }
                catch
                {
                }

                try
                {
                    // Numbers are read through ToString and parsed back. Both steps use the
                    // current culture, so a value such as 2.5 round-trips whichever decimal
                    // separator the culture uses.
                    tmp.bialkaR = dr.IsNull("BialkaR") ? (decimal?)null : decimal.Parse(dr["BialkaR"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.bialkaZw = dr.IsNull("BialkaZw") ? (decimal?)null : decimal.Parse(dr["BialkaZw"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.bialkaRosl = dr.IsNull("BialkaRosl") ? (decimal?)null : decimal.Parse(dr["BialkaRosl"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.tluszcze = dr.IsNull("Tluszcze") ? (decimal?)null : decimal.Parse(dr["Tluszcze"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.weglowodany = dr.IsNull("Weglowodany") ? (decimal?)null : decimal.Parse(dr["Weglowodany"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.ca = dr.IsNull("Ca") ? (decimal?)null : decimal.Parse(dr["Ca"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.p = dr.IsNull("P") ? (decimal?)null : decimal.Parse(dr["P"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.fe = dr.IsNull("Fe") ? (decimal?)null : decimal.Parse(dr["Fe"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.mg = dr.IsNull("Mg") ? (decimal?)null : decimal.Parse(dr["Mg"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.witA = dr.IsNull("WitA") ? (decimal?)null : decimal.Parse(dr["WitA"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.witB1 = dr.IsNull("WitB1") ? (decimal?)null : decimal.Parse(dr["WitB1"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.witB2 = dr.IsNull("WitB2") ? (decimal?)null : decimal.Parse(dr["WitB2"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.witC = dr.IsNull("WitC") ? (decimal?)null : decimal.Parse(dr["WitC"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.sol = dr.IsNull("Sol") ? (decimal?)null : decimal.Parse(dr["Sol"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.blonnik = dr.IsNull("Blonnik") ? (decimal?)null : decimal.Parse(dr["Blonnik"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.tluszczeNasycone = dr.IsNull("TluszczeNasycone") ? (decimal?)null : decimal.Parse(dr["TluszczeNasycone"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.weglowodanyCukry = dr.IsNull("WeglowodanyCukry") ? (decimal?)null : decimal.Parse(dr["WeglowodanyCukry"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.odpad = dr.IsNull("Odpad") ? (decimal?)null : decimal.Parse(dr["Odpad"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.jedn = dr.IsNull("Jedn") ? null : dr["Jedn"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.przelicz = dr.IsNull("Przelicz") ? (decimal?)null : decimal.Parse(dr["Przelicz"].ToString());
                }
                catch
                {
                }

                try
                {
                    // bool.Parse accepts the text 'True' or 'False' that a boolean cell gives.
                    // Other text, such as '1' from a numeric column, falls into the catch and
                    // leaves false.
                    tmp.zlozony = dr.IsNull("Zlozony") ? (bool?)null : bool.Parse(dr["Zlozony"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.nrCPV = dr.IsNull("NrCPV") ? null : dr["NrCPV"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.idCPVWZZ = dr.IsNull("IdCPVWZZ") ? null : dr["IdCPVWZZ"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.cenaUmowna = dr.IsNull("CenaUmowna") ? (decimal?)null : decimal.Parse(dr["CenaUmowna"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.vATProcent = dr.IsNull("VATProcent") ? (int?)null : int.Parse(dr["VATProcent"].ToString());
                }
                catch
                {
                }

                try
                {
                    tmp.vATNazwa = dr.IsNull("VATNazwa") ? null : dr["VATNazwa"].ToString();
                }
                catch
                {
                }

                try
                {
                    tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch
                {
                }

                try
                {
                    // The date is reparsed from its default ToString text, which carries no
                    // fractional seconds, so milliseconds of the stored value are lost.
                    tmp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }

                // The outer catch returns null only for exceptions raised outside the per-field
                // blocks.
                return tmp;
            }
            catch
            {
                return null;
            }


        }

        /// <summary>
        /// Returns the index of the first row whose Podmiot and IdProduktu text equals that of x,
        /// or -1 for a null x or no match. For example, podmiot 1 and idProduktu 7 compare '1' and
        /// '7' with each row. A null field of x becomes '' and matches only a DBNull cell.
        /// </summary>
        public static int SzukajPozWDT(Produkty x, DataTable dt)
        {
            if (x != null)
            {
                int n = 0;

                while (n < dt.Rows.Count && !(dt.Rows[n]["Podmiot"].ToString() == x.podmiot.ToString() && dt.Rows[n]["IdProduktu"].ToString() == x.idProduktu.ToString()))
                {
                    n++;
                }
                // The loop leaves n equal to Rows.Count only when no row matched.
                return n == dt.Rows.Count ? -1 : n;
            }
            else
                return -1;
        }

        /// <summary>
        /// Maps the first row whose named column's text equals wartKolumny. No match gives null,
        /// and an unknown column name throws inside the try, which also gives null.
        /// </summary>
        public static Produkty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int n = 0;

                while (n < dt.Rows.Count && dt.Rows[n][nazwaKolumny].ToString() != wartKolumny)
                {
                    n++;
                }
                return n == dt.Rows.Count ? null : DataRow2Produkty(dt.Rows[n]);
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// These IKlasaDziedzinowa members return fixed values without reading klucz: null, false,
        /// '' and ''.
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

        /// <summary>
        /// Same as DajWszystko(ds), but limited to one podmiot and using select *, so the loaded
        /// columns are whatever the table holds.
        /// </summary>
        public static DataSet DajWszystko(int pPodmiot, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Produkty where Podmiot=@0", "Produkty", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["Podmiot"], ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Counts rows of the podmiot with exactly this symbol. pSymbol must be non-null because
        /// its Length sets the parameter size.
        /// </summary>
        public static bool CzyIstniejeSymbol(int pPodmiot, string pSymbol)
        {
            int _n = 0;

            // The symbol goes as DbType.String, while Nazwa in CzyIstniejeNazwa goes as
            // AnsiString.
            _n = Module1.db.PolDajInt("select count(*) from Produkty where Symbol=@0 and podmiot=@1", pSymbol, DbType.String, pSymbol.Length, pPodmiot, DbType.Int32, 32);

            return _n > 0;
        }

        /// <summary>
        /// Same count as CzyIstniejeSymbol, made on Nazwa. pNazwa must be non-null for the same
        /// reason.
        /// </summary>
        public static bool CzyIstniejeNazwa(int pPodmiot, string pNazwa)
        {
            int _n = 0;

            _n = Module1.db.PolDajInt("select count(*) from Produkty where Nazwa=@0 and Podmiot=@1", pNazwa, DbType.AnsiString, pNazwa.Length, pPodmiot, DbType.Int32, 32);

            return _n > 0;
        }

        /// <summary>
        /// Returns the first product of the podmiot with exactly this name, or null.
        /// DajProduktyNazwa returns all of them, and UsunZdublowaneNazwy uses that list to find
        /// duplicates.
        /// </summary>
        public static Produkty DajNazwa(int pPodmiot, string pNazwa)
        {

            DataTable dt = Module1.db.PolDajDT_DA("select * from Produkty where Nazwa=@0 and Podmiot=@1", pNazwa, DbType.String, pNazwa.Length, pPodmiot, DbType.Int32, 32);
            Produkty obiekt = null;
            if (dt.Rows.Count > 0)
                obiekt = DataRow2Produkty(dt.Rows[0]);

            return obiekt;
        }

        public static DataTable DajProduktyNazwa(int pPodmiot, string pNazwa)
        {
            DataTable dt = Module1.db.PolDajDT_DA("select * from Produkty where Nazwa=@0 and Podmiot=@1", pNazwa, DbType.String, pNazwa.Length, pPodmiot, DbType.Int32, 32);
            return dt;
        }

        /// <summary>
        /// Loads products whose uppercased name starts with the uppercased fragment, or contains it
        /// when pWDowolymMiejscu is true, ordered by name. For example, 'mle' with true gives
        /// upper(nazwa) like '%' + 'MLE' + '%'. With false the leading '%' + is left out, so only
        /// names starting with MLE match.
        /// </summary>
        public static DataSet DajProduktyZCzesciaNazwa(int pPodmiot, string pCzescNazwy, bool pWDowolymMiejscu, DataSet ds)
        {
            pCzescNazwy = pCzescNazwy.ToUpper();
            // Only the choice of pattern start is concatenated into the SQL. The fragment stays a
            // parameter, so a '%' or '_' inside it still acts as a LIKE wildcard.
            Module1.db.PolDajDS_DA("select * from Produkty WHERE Podmiot=@1 and upper(nazwa) like " + (pWDowolymMiejscu ? "'%' +" : "") + " @0 + '%' order by nazwa", "Produkty", ds, pCzescNazwy, DbType.AnsiString, pCzescNazwy.Length, pPodmiot, DbType.Int32, 32);
            // The key here is IdProduktu alone, since every loaded row belongs to one podmiot.
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Matches in both directions: a name containing the fragment, or a fragment containing the
        /// name. For example, 'mleko 2%' becomes 'MLEKO 2%', and a product named 'Mleko' matches
        /// because 'MLEKO 2%' is like '%MLEKO%'. The incoming dt is not read; a new table is
        /// returned with a Wybrano bit of 0 on each row.
        /// </summary>
        public static DataTable DajProduktyZCzesciaNazwaWybrano(int pPodmiot, string pNazwa, DataTable dt)
        {
            string nazwaWielkie = pNazwa.ToUpper();
            // An empty pNazwa still gets size 1, and '%' + '' + '%' then matches every name of the
            // podmiot.
            dt = Module1.db.PolDajDT_DA("select *,convert(bit,0) Wybrano from Produkty where Podmiot=@0 and (upper(Nazwa) like '%' + @1 + '%' or @1 like '%' + upper(Nazwa) + '%')", pPodmiot, DbType.Int32, 32, nazwaWielkie, DbType.AnsiString, nazwaWielkie.Length == 0 ? 1 : nazwaWielkie.Length);
            return dt;
        }

        /// <summary>
        /// Returns only products with a NrCPV. It is the complement of DajProduktyBezCPV within one
        /// podmiot.
        /// </summary>
        public static DataSet DajProduktyZCPV(int pPodmiot, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Produkty WHERE Podmiot=@0 and NrCPV IS NOT NULL", "Produkty", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Rows cleared by UsunNrCPV appear here, since that method sets NrCPV to NULL.
        /// </summary>
        public static DataSet DajProduktyBezCPV(int pPodmiot, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Produkty WHERE Podmiot=@0 and NrCPV IS NULL", "Produkty", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Lists each product of the podmiot that has at least one delivery, once, with name, id
        /// and unit, ordered by name. The inner join drops products without deliveries, and the
        /// grouping folds repeated deliveries into one row.
        /// </summary>
        public static DataSet DajProduktyDoInwentaryzacji(int pPodmiot, DataSet ds)
        {
            string zap = @"SELECT DISTINCT PRODUKTY.Nazwa, PRODUKTY.IdProduktu, Produkty.Jedn, PRODUKTY.Podmiot
                            FROM PRODUKTY INNER JOIN DOSTAWY ON Produkty.Podmiot=Dostawy.Podmiot and PRODUKTY.IdProduktu = DOSTAWY.IdProduktu
                            where Produkty.Podmiot=@0
                            GROUP BY Produkty.Podmiot, PRODUKTY.Nazwa, PRODUKTY.IdProduktu, Produkty.Jedn order by Produkty.Nazwa
                            ";
            Module1.db.PolDajDS_DA(zap, "Produkty", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }
        
        /// <summary>
        /// Fills table ObrotyAsortymentow with id, name, unit (as Jm) and Przelicz. A pIdProduktu
        /// above 0 adds a filter on that id; otherwise all products of the podmiot are listed.
        /// </summary>
        public static DSProdukty DajProduktyDoObrotowWgAsortymentow(int pPodmiot, int pIdProduktu, DSProdukty ds)
        {
            string par = "";
            if(pIdProduktu > 0)
            {
                par = "and IdProduktu=@1";
            }
            // The second parameter is always passed. When the filter is not added, the SQL does
            // not reference @1.
            Module1.db.PolDajDS_DA("select IdProduktu, Nazwa, Jedn as Jm, Przelicz from Produkty where Produkty.Podmiot=@0 " + par + " order by nazwa",
                "ObrotyAsortymentow", ds, pPodmiot, DbType.Int32, 32, pIdProduktu, DbType.Int32, 32);
            return ds;
        }

        public static DataSet DajProduktyIdCPVWZZ(int pPodmiot, string pIdCpvWZZ, DataSet ds)
        {
            Module1.db.PolDajDS_DA("select * from Produkty WHERE Podmiot=@1 and IdCPVWZZ=@0", "Produkty", ds, pIdCpvWZZ, DbType.AnsiString, pIdCpvWZZ.Length, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Unlinks every product of the podmiot from the given IdCPVWZZ by setting it to '' rather
        /// than NULL. It uses the same query call as the loaders, but with no table name or
        /// DataSet.
        /// </summary>
        public static void UsunIdCPVWZZ(int pPodmiot, string pIdCPVWZZ)
        {
            Module1.db.PolDajDS_DA("UPDATE PRODUKTY SET IdCPVWZZ = '' WHERE Podmiot=@1 and IdCPVWZZ=@0",
                pIdCPVWZZ, DbType.AnsiString, pIdCPVWZZ.Length, pPodmiot, DbType.Int32, 32);
        }

        /// <summary>
        /// Sets NrCPV to NULL on matching products, which moves them from DajProduktyZCPV's result
        /// to DajProduktyBezCPV's.
        /// </summary>
        public static void UsunNrCPV(int pPodmiot, string pNrCPV)
        {
            Module1.db.PolDajDS_DA("UPDATE PRODUKTY SET NrCPV = null WHERE Podmiot=@1 and NrCPV=@0",
                pNrCPV, DbType.AnsiString, pNrCPV.Length, pPodmiot, DbType.Int32, 32);
        }

        /// <summary>
        /// Builds one row per product with four stock figures for pDataOd..pDataDo, each as a
        /// quantity and a value. BO is the balance left before pDataOd, BZ the balance left up to
        /// and including pDataDo, PRZ the deliveries inside the range, and ROZ the issues inside
        /// the range. BO and BZ are worked out per delivery as delivered minus issued by the
        /// cut-off, keeping only deliveries not fully issued, and then summed per product.
        /// </summary>
        public static DataSet StanPoczKonc(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds, int pIdProduktu = 0)
        {
            // For example, a delivery before pDataOd of 10 units worth 50.00, with 4 units worth
            // 20.00 issued before pDataOd, gives IloscBO 6 and WartoscBO 30.00. BO and ROZ round
            // each issue value to 2 places before summing, while BZ sums the values as stored.
            // Products with all eight figures zero are left out.
            string zap = @"
SELECT P.Nazwa, P.IdProduktu, coalesce(BOS.IloscBO,0) IloscBO, coalesce(BOS.WartoscBO,0) WartoscBO, coalesce(BZS.IloscBZ,0) IloscBZ, coalesce(BZS.WartoscBZ,0) WartoscBZ,
       coalesce(PRZS.IloscPRZ,0) IloscPRZ, coalesce(PRZS.WartoscPRZ,0) WartoscPRZ,
       coalesce(ROZS.IloscROZ,0) IloscROZ, coalesce(ROZS.WartoscROZ,0) WartoscROZ
FROM Produkty P
LEFT OUTER JOIN
(
	--daj dane BO, ograniczone już do wybranego podmiotu
	select BO.IdProduktu, sum(BO.IloscBO) as IloscBO, sum(BO.WartoscBO) as WartoscBO
	FROM
	(
		 select DBO.IdProduktu, DBO.IdDostawy, DBO.Ilosc - coalesce(Sum(WBO.Ilosc),0) AS IloscBO,
				 DBO.Wartosc - coalesce(sum(Round(WBO.wartoscP, 2)), 0) as WartoscBO
		  from DOSTAWY DBO
		  LEFT JOIN WYDANIE WBO ON WBO.Podmiot = DBO.Podmiot AND DBO.IdDostawy = WBO.IdDostawy and WBO.DataPosilku<@0
		  WHERE DBO.DataDostawy<@0 AND DBO.Podmiot = @2
		  GROUP BY DBO.IdProduktu, DBO.IdDostawy, DBO.Ilosc, DBO.Wartosc
		  Having DBO.Ilosc <> coalesce(Sum(WBO.Ilosc), 0)
	) BO
	GROUP BY BO.IdProduktu
) BOS 
--nie potrzeba w złączeniu Podmiotu, ponieważ dane już są ograniczone do tego podmiotu (Produkty P też są z jednego podmiotu - where na końcu)
ON BOS.IdProduktu = P.IdProduktu

LEFT OUTER JOIN
(
	--daj dane BZ, ograniczone już do wybranego podmiotu
	select BZ.IdProduktu, sum(BZ.IloscBZ) as IloscBZ, sum(BZ.WartoscBZ) as WartoscBZ
	FROM
	(
		 select DBZ.IdProduktu, DBZ.IdDostawy, DBZ.Ilosc - coalesce(Sum(WBZ.Ilosc),0) AS IloscBZ,
--				 DBZ.Wartosc - coalesce(sum(Round(WBZ.Ilosc * DBZ.CenaJedn, 2)), 0) as WartoscBZ
				 DBZ.Wartosc - coalesce(sum(WBZ.wartoscP), 0) as WartoscBZ
		  from DOSTAWY DBZ
		  LEFT JOIN WYDANIE WBZ ON DBZ.Podmiot = WBZ.Podmiot AND DBZ.IdDostawy = WBZ.IdDostawy and WBZ.DataPosilku<=@1
		  WHERE DBZ.DataDostawy<=@1 AND DBZ.Podmiot = @2
		  GROUP BY DBZ.IdProduktu, DBZ.IdDostawy, DBZ.Ilosc, DBZ.Wartosc
		  Having DBZ.Ilosc <> coalesce(Sum(WBZ.Ilosc), 0)
	) BZ
	GROUP BY BZ.IdProduktu
) BZS 
--nie potrzeba w złączeniu Podmiotu, ponieważ dane już są ograniczone do tego podmiotu (Produkty P też są z jednego podmiotu - where na końcu)
ON BZS.IdProduktu = P.IdProduktu

LEFT OUTER JOIN
(
	--daj dane PRZ, ograniczone już do wybranego podmiotu
	select PRZ.IdProduktu, sum(PRZ.Ilosc) as IloscPRZ, sum(PRZ.Wartosc) as WartoscPRZ
	  FROM DOSTAWY PRZ 
      WHERE PRZ.Podmiot = @2 AND PRZ.DataDostawy>=@0 and PRZ.DataDostawy<=@1
      GROUP BY PRZ.IdProduktu
) PRZS 
--nie potrzeba w złączeniu Podmiotu, ponieważ dane już są ograniczone do tego podmiotu (Produkty P też są z jednego podmiotu - where na końcu)
ON PRZS.IdProduktu = P.IdProduktu

LEFT OUTER JOIN
(
	--daj dane ROZ, ograniczone już do wybranego podmiotu
	select ROZ.IdProduktu, sum(ROZ.IloscROZ) as IloscROZ, sum(ROZ.WartoscROZ) as WartoscROZ
	FROM
	(
		 select DROZ.IdProduktu, DROZ.IdDostawy, coalesce(Sum(ROZ.Ilosc),0) AS IloscROZ,
				 coalesce(sum(Round(ROZ.wartoscP, 2)), 0) as WartoscROZ
		  from DOSTAWY DROZ
		  LEFT JOIN WYDANIE ROZ ON DROZ.Podmiot = ROZ.Podmiot AND DROZ.IdDostawy = ROZ.IdDostawy and ROZ.DataPosilku>=@0 and ROZ.DataPosilku<=@1
		  WHERE DROZ.Podmiot = @2
		  GROUP BY DROZ.IdProduktu, DROZ.IdDostawy, DROZ.Ilosc, DROZ.Wartosc
	) ROZ
	GROUP BY ROZ.IdProduktu
) ROZS 
--nie potrzeba w złączeniu Podmiotu, ponieważ dane już są ograniczone do tego podmiotu (Produkty P też są z jednego podmiotu - where na końcu)
ON ROZS.IdProduktu = P.IdProduktu

where P.Podmiot = @2 AND (IloscBO<>0 or WartoscBO<>0 or IloscBZ<>0 or WartoscBZ<>0 or IloscPRZ<>0 or WartoscPRZ<>0 or IloscROZ<>0 or WartoscROZ<>0)
";
            // The product filter is appended as a literal after the grouped OR test, so it narrows
            // the whole WHERE clause. pIdProduktu is an int, so only digits reach the SQL.
            if (pIdProduktu > 0)
            {
                zap += (" and P.IdProduktu=" + pIdProduktu.ToString());
            }
            zap += " order by P.Nazwa";
            // Parameters bind in order: @0 is pDataOd, @1 is pDataDo and @2 is pPodmiot.
            Module1.db.PolDajDS_DA(zap, "StanMagPoczKonc", ds, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32);
            return ds;
            }

        /// <summary>
        /// Lists, per delivery, what is still in stock on pStanNaDzien. The query gives delivered
        /// and issued quantity and value; the remaining Stan and value are then computed in C#.
        /// With pNaEkran false, only issues dated up to the day count, and rows are also ordered by
        /// IdDostawy. With pNaEkran true, issues count whatever their date, and Zlozony plus the
        /// product's first IdKategorii (or -1) are added.
        /// </summary>
        public static DataSet AktualnyStanMagazynu(int pPodmiot, DateTime pStanNaDzien, bool pNaEkran, DataSet ds)
        {
            string zap;
            if (!pNaEkran)
            {
                // Only issues dated up to @0 are joined here. JednPrzelicz reads '1 szt=0.250 kg'
                // for unit szt with Przelicz 0.250, and '' when Przelicz is exactly 1.
                zap = @"SELECT 	
                            Produkty.IdProduktu,
                            PRODUKTY.Nazwa, 
            	            Dostawy.IdDostawy, 
                            Dostawy.Ilosc as IlDost,
            	            coalesce(Sum(case when Wydanie.DataPosilku>@0 then 0 else WYDANIE.Ilosc end),0) AS IlWyd, 
                            --coalesce(sum(case when Wydanie.DataPosilku>@0 then 0 else Round(WYDANIE.Ilosc * DOSTAWY.CenaJedn, 2) end), 0) as WartoscP,
                            coalesce(sum(case when Wydanie.DataPosilku>@0 then 0 else WYDANIE.WartoscP end), 0) as WartoscP,
                            convert(decimal(16,3),0) AS Stan, 
            	            Dostawy.DataDostawy, 
            	            Dostawy.CenaJedn, 
            	            PRODUKTY.Jedn, 
                            case when PRODUKTY.Przelicz<>1 then '1 '+ PRODUKTY.Jedn + '=' + ltrim((rtrim(STR(PRODUKTY.Przelicz,8,3)))) + ' kg' else '' end as JednPrzelicz,
            	            Dostawy.Wartosc
                        FROM PRODUKTY 
                            INNER JOIN Dostawy ON PRODUKTY.Podmiot=DOSTAWY.Podmiot and PRODUKTY.IdProduktu = Dostawy.IdProduktu and Dostawy.DataDostawy<=@0
                            LEFT JOIN WYDANIE ON DOSTAWY.Podmiot=WYDANIE.Podmiot and Dostawy.IdDostawy = WYDANIE.IdDostawy and Wydanie.DataPosilku<=@0
                        GROUP BY 	
                            PRODUKTY.Podmiot,
                            Produkty.IdProduktu,
                            PRODUKTY.Nazwa, 
            		        Dostawy.IdDostawy, 
            		        Dostawy.Ilosc, 
            		        Dostawy.DataDostawy, 
            		        Dostawy.CenaJedn, 
            		        PRODUKTY.Jedn, 
                            PRODUKTY.Przelicz,
            		        Dostawy.Wartosc
                        Having Dostawy.Ilosc <> coalesce(Sum(Wydanie.Ilosc), 0) and PRODUKTY.Podmiot=@1
                        ORDER BY PRODUKTY.Nazwa, Dostawy.DataDostawy, Dostawy.IdDostawy
            ";
            }
            else
            {
                // This query puts no date condition on WYDANIE, so the balance also subtracts
                // issues dated after pStanNaDzien.
                zap =
@"SELECT 	
                            Produkty.IdProduktu, 
                            PRODUKTY.Nazwa, 
                            PRODUKTY.Zlozony,
	                        Dostawy.IdDostawy, 
                            Dostawy.Ilosc as IlDost,
            	            coalesce(Sum(WYDANIE.Ilosc),0) AS IlWyd, 
                            coalesce(sum(WYDANIE.WartoscP), 0) as WartoscP,
	                        convert(decimal(16,3),0) AS Stan, 
	                        Dostawy.DataDostawy, 
	                        Dostawy.CenaJedn, 
	                        PRODUKTY.Jedn, 
                            case when PRODUKTY.Przelicz<>1 then '1 '+ PRODUKTY.Jedn + '=' + ltrim((rtrim(STR(PRODUKTY.Przelicz,8,3)))) + ' kg' else '' end as JednPrzelicz,
	                        Dostawy.Wartosc,
                            coalesce((select top(1) IdKategorii from PRZYDZIALKATEGORII PK where PK.Podmiot=PRODUKTY.Podmiot and PK.IdProduktu=PRODUKTY.IdProduktu), -1)  as IdKategorii
                        FROM PRODUKTY 
                            INNER JOIN Dostawy ON PRODUKTY.Podmiot=DOSTAWY.Podmiot and PRODUKTY.IdProduktu = Dostawy.IdProduktu and Dostawy.DataDostawy<=@0
                        LEFT JOIN WYDANIE ON DOSTAWY.Podmiot=WYDANIE.Podmiot and Dostawy.IdDostawy = WYDANIE.IdDostawy
                        GROUP BY 	PRODUKTY.Podmiot,
                                    Produkty.IdProduktu,
                                    PRODUKTY.Nazwa, 
                                    PRODUKTY.Zlozony,
		                            Dostawy.IdDostawy, 
		                            Dostawy.Ilosc, 
		                            Dostawy.DataDostawy, 
		                            Dostawy.CenaJedn, 
		                            PRODUKTY.Jedn,
                                    PRODUKTY.PRZELICZ,
		                            Dostawy.Wartosc
                            Having Dostawy.Ilosc <> coalesce(Sum(Wydanie.Ilosc), 0) and PRODUKTY.Podmiot=@1
                        ORDER BY PRODUKTY.Nazwa, Dostawy.DataDostawy
                        ";
            }
            // @0 is the cut-off date and @1 the podmiot, which HAVING tests after grouping.
            Module1.db.PolDajDS_DA(zap, "StanMag", ds, pStanNaDzien, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32);
            // The key is Nazwa plus IdDostawy, so rows of two products with the same name stay
            // distinct only while their delivery ids differ.
            ds.Tables["StanMag"].PrimaryKey = new DataColumn[] { ds.Tables["StanMag"].Columns["Nazwa"], ds.Tables["StanMag"].Columns["IdDostawy"] };

            decimal _il;
            _il = 0;
            // Walks backwards so that removing row n does not shift the rows still to visit. For
            // example, IlDost 10, IlWyd 3, Wartosc 50 and WartoscP 15 give Stan 7 and WartoscP 35.
            // IlDost 10 with IlWyd 12 gives -2, and that row is removed.
            for (int n = ds.Tables["StanMag"].Rows.Count - 1; n >= 0; n--)
            {
                DataRow dr = ds.Tables["StanMag"].Rows[n];
                _il = decimal.Parse(dr["IlDost"].ToString()) - decimal.Parse(dr["IlWyd"].ToString());
                decimal _wart = decimal.Parse(dr["Wartosc"].ToString()) - decimal.Parse(dr["WartoscP"].ToString());
                if (_il <= decimal.Zero)
                    ds.Tables["StanMag"].Rows.Remove(dr);
                else
                {
                    dr["Stan"] = _il;
                    // WartoscP is overwritten from issued value to remaining value, so after this
                    // loop the column no longer holds what the query returned.
                    dr["WartoscP"] = _wart;
                }
            }

            return ds;
        }
        
        /// <summary>
        /// Lists each product once per category assignment, with the share Procent and the
        /// category's Nr. A product without assignments is dropped by the inner joins. The key
        /// IdKategorii plus IdProduktu lets one product appear under several categories.
        /// </summary>
        public static DataSet DajProduktyWgKategorii(int pPodmiot, DataSet ds)
        {
            string zap = @"SELECT PRODUKTY.IdProduktu, PRZYDZIALKATEGORII.IdKategorii, PRZYDZIALKATEGORII.Procent, KATEGORIE.Nr,
                                   PRODUKTY.Nazwa, PRODUKTY.Zlozony
                              FROM PRODUKTY 
                                 INNER JOIN PRZYDZIALKATEGORII ON PRODUKTY.IdProduktu = PRZYDZIALKATEGORII.IdProduktu
                                            and PRZYDZIALKATEGORII.Podmiot=PRODUKTY.Podmiot
                                 INNER JOIN KATEGORIE ON PRZYDZIALKATEGORII.IdKategorii = KATEGORIE.IdKategorii
                                            and KATEGORIE.Podmiot=PRODUKTY.Podmiot
                              WHERE PRODUKTY.Podmiot=@0 
                              order by PRZYDZIALKATEGORII.IdKategorii, PRODUKTY.IdProduktu";
            Module1.db.PolDajDS_DA(zap, "Produkty", ds, pPodmiot, DbType.Int32, 32);
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdKategorii"], ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Lists next-day issues (WydanieNext rows of the meals, Typ above 0) for a single date, grouped
        /// per product. It gives mass = Przelicz × quantity, average price = value / quantity, and
        /// calories scaled by mass.
        /// </summary>
        public static DataSet WydaniaPosilkowNext(int pPodmiot, DateTime pNaDzien, DataSet ds)
        {
            // For example, Przelicz 0.5 and issued quantities summing to 4 give Masa 2; a Kalorie
            // of 100 then gives 200, and a value of 12.00 gives Cena 3.00. Typ and ProcSpozycia
            // are grouped on, so one product yields a row per Typ and per ProcSpozycia. A NULL
            // ProcSpozycia reads as 0.
            string zap = @"
                            select	
                                Produkty.Nazwa as NazwaKlucz,
                                WydanieNext.DataPosilku, 
	                            WydanieNext.Typ,
	                            Sum(WydanieNext.Ilosc) as SIlosc,
	                            Produkty.Nazwa,
	                            Sum(WydanieNext.WartoscP) as Wartosc,
	                            Produkty.Przelicz,
	                            PRODUKTY.Przelicz * Sum(WydanieNext.Ilosc) as Masa,
	                            Produkty.IdProduktu,
	                            Sum(WydanieNext.WartoscP)/Sum(WydanieNext.Ilosc) as Cena,
	                            Produkty.Jedn,
	                            Produkty.Kalorie * PRODUKTY.Przelicz * Sum(WydanieNext.Ilosc) as Kalorie,
	                            Produkty.BialkaR,
	                            Produkty.Tluszcze,
                                Produkty.TluszczeNasycone,
	                            Produkty.Weglowodany,
                                Produkty.WeglowodanyCukry,
                                Produkty.Sol,
                                Produkty.Blonnik,
	                            Produkty.Ca,
	                            Produkty.P,
	                            Produkty.Fe,
	                            Produkty.Mg,
	                            Produkty.WitA,
	                            Produkty.WitB1,
	                            Produkty.WitB2,
	                            Produkty.WitC,
	                            Produkty.Zlozony,
	                            coalesce(WydanieNext.ProcSpozycia, 0)*100 as ProcSpozycia
                            FROM PRODUKTY 
	                            INNER JOIN WydanieNext on PRODUKTY.Podmiot=WYDANIENEXT.Podmiot and Produkty.IdProduktu=WydanieNext.IdProduktu and WydanieNext.Typ>0 
                                WHERE WydanieNext.DataPosilku=@0 and WYDANIENEXT.Podmiot=@1
                                GROUP BY 	WydanieNext.DataPosilku, WydanieNext.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
		                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, 
		                            PRODUKTY.Tluszcze, Produkty.TluszczeNasycone, 
                                    PRODUKTY.Weglowodany, Produkty.WeglowodanyCukry, Produkty.Sol, Produkty.Blonnik, PRODUKTY.Ca, 
		                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
		                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WydanieNext.ProcSpozycia

";

            // @0 is compared with equality against DataPosilku, so only issues whose date and time
            // equal pNaDzien exactly are included. @1 is the podmiot.
            Module1.db.PolDajDS_DA(zap, "WydaniaPosilkow", ds, pNaDzien, DbType.DateTime, 10, pPodmiot, DbType.Int32, 32);
            return ds;
        }

        /// <summary>
        /// Merges every product of the podmiot named exactly like this object into one kept
        /// product. Returns 0 when there is at most one such product, otherwise the number deleted,
        /// but at least 1. Duplicates with deliveries of their own, other than the kept one, are
        /// renamed and left separate. The others are deleted in one transaction, their remaining
        /// deliveries repointed to the kept id, and the kept row takes this object's fields and a
        /// category assignment.
        /// </summary>
        public int UsunZdublowaneNazwy(int pPodmiot)
        {
            // br is the share given to a new category assignment when no product has one; here it
            // is 1.
            int br = 1;
            // Duplicates are found by exact equality on this object's nazwa within the podmiot, so
            // the list includes this product itself when it is stored under that name.
            DataTable dt = DajProduktyNazwa(pPodmiot, nazwa);
            DataSet ds = new DataSet();
            PrzydzialKategorii pk = null;

            // Zero or one product with this name means there is nothing to merge.
            if (dt.Rows.Count <= 1)
                return 0;

            int idProd = 0;
            int idMain = 0;
            Produkty egzempProd = null;
            // The kept product is the first, in query order, that has any delivery, and egzempProd
            // supplies its unit for the rename rule below. If none has deliveries, idMain stays 0
            // and egzempProd null; the rename branch that needs egzempProd is then never entered,
            // since no row has deliveries.
            for (int n = 0; n < dt.Rows.Count && idMain == 0; n++)
            {
                idProd = int.Parse(dt.Rows[n]["IdProduktu"].ToString());
                ds.Clear();
                Dostawy.DajDostawyProduktu(pPodmiot, idProd, ds);
                if (ds.Tables["Dostawy"].Rows.Count > 0)
                {
                    idMain = idProd;
                    egzempProd = DajObiekt(pPodmiot, idMain);
                }
            }

            // Goes backwards because renamed rows are removed from dt inside the loop.
            for (int n = dt.Rows.Count - 1; n >= 0; n--)
            {
                var rr = dt.Rows[n];
                
                // idProd still holds the id last read by the loop above (the kept product's when
                // one has deliveries). Every other row is renamed only when it has deliveries of
                // its own; the rest are merged below.
                if (idProd != int.Parse(dt.Rows[n]["IdProduktu"].ToString()))
                {
                    ds.Clear();
                    // ds is cleared first, so the row count that follows reflects only this
                    // product's deliveries.
                    Dostawy.DajDostawyProduktu(pPodmiot, int.Parse(rr["IdProduktu"].ToString()), ds);

                    if (ds.Tables["Dostawy"].Rows.Count > 0)
                    {
                        Produkty duplikat = DajObiekt(pPodmiot, int.Parse(rr["IdProduktu"].ToString()));
                        // Cutting to 90 first leaves room for the suffix, and the second cut keeps
                        // the result at 100. For example, a duplicate 'Mleko' in unit 'l' beside a
                        // kept product in 'kg' becomes 'Mleko l'; with the same unit and kept id
                        // 17 it becomes 'Mleko 17'.
                        if (duplikat.nazwa.Length > 90)
                            duplikat.nazwa = duplikat.nazwa.Substring(0, 90);
                        if (duplikat.jedn != egzempProd.jedn)
                        {
                            duplikat.nazwa = duplikat.nazwa + " " + duplikat.jedn;
                            if (duplikat.nazwa.Length > 100)
                                duplikat.nazwa = duplikat.nazwa.Substring(0, 100);
                        }
                        else
                        {
                            duplikat.nazwa = duplikat.nazwa + " " + egzempProd.idProduktu;
                            if (duplikat.nazwa.Length > 100)
                                duplikat.nazwa = duplikat.nazwa.Substring(0, 100);
                        }
                        // The renamed product is saved and dropped from dt, so it takes no part in
                        // the merge below.
                        duplikat.Modyfikuj();
                        dt.Rows.Remove(rr);
                    }
                }
            }

            DataSet dsPK;
            if (idMain == 0)   //jeśli idMain nie udało się zidentyfikować to weź pierwszy produkt, który ma PrzydziałyKategorii
            {
                dsPK = new DataSet();
                // Searches only the rows still in dt, so renamed products are never chosen here.
                for (int n = 0; n < dt.Rows.Count && idMain == 0; n++)
                {
                    idProd = int.Parse(dt.Rows[n]["IdProduktu"].ToString());
                    dsPK.Clear();
                    PrzydzialKategorii.DajWszystkoDlaProduktu(pPodmiot, idProd, dsPK);
                    if (dsPK.Tables["PrzydzialKategorii"].Rows.Count > 0)
                        idMain = idProd;
                }
            }
            if (idMain == 0)  //w przewidywaniu błędu... niech pozostanie pierwszy produkt
                idMain = int.Parse(dt.Rows[0]["IdProduktu"].ToString());

            // Picks the category assignment to move onto the kept product: the kept product's
            // first one, or failing that the first found on any remaining duplicate. pk carries it
            // into the transaction.
            DataTable dtKat = PrzydzialKategorii.DajDlaIdProdktu(pPodmiot, idMain);
            int idKatMain = 0;
            if (dtKat.Rows.Count > 0)
            {
                pk = PrzydzialKategorii.DataRow2PrzydzialKategorii(dtKat.Rows[0]);
                idKatMain = int.Parse(dtKat.Rows[0]["IdKategorii"].ToString());
            }
            if (idKatMain == 0)
            {
                // Walks the remaining duplicates in order and stops at the first with any
                // assignment. dtKat is replaced on each turn.
                for (int nn = 0; nn < dt.Rows.Count && idKatMain == 0; nn++)
                {
                    idProd = int.Parse(dt.Rows[nn]["IdProduktu"].ToString());
                    dtKat.Clear();
                    dtKat = PrzydzialKategorii.DajDlaIdProdktu(pPodmiot, idProd);
                    if (dtKat.Rows.Count > 0)
                    {
                        pk = PrzydzialKategorii.DataRow2PrzydzialKategorii(dtKat.Rows[0]);
                        idKatMain = int.Parse(dtKat.Rows[0]["IdKategorii"].ToString());
                    }
                }
            }
            // From here all writes share one transaction. The Usun calls below find it already
            // open, so they neither commit nor close it.
            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();
            int nrBr = 0;
            try
            {
                // Setting this object's key to idMain makes the Modyfikuj() call in the delete
                // loop write this object's fields onto the kept row.
                idProduktu = idMain;
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    // The row is mapped back to an object so Usun later has the key and every
                    // field it writes.
                    Produkty pod = DataRow2Produkty(dt.Rows[n]);
                    if (pod.idProduktu == idMain)
                        continue;

                    string zap = "update Dostawy set IdProduktu=@0 where IdProduktu=@1";
                    // Deliveries of each other product are moved to idMain before that product is
                    // deleted. The statement matches on IdProduktu only.
                    Module1.db.PolBezW(zap, idMain, DbType.Int32, 32, pod.idProduktu.Value, DbType.Int32, 32);
                }

                if (idKatMain==0) //jeśli nie ma przydziału do kat to dodaj ten przydział do pierwszej kategorii w organizacji i też z udziałem 1 na razie
                {
                    ds.Clear();
                    Kategorie.DajWszystko(pPodmiot, ds, "Kategorie");
                    // With no assignment on any duplicate, the kept product goes to the first row
                    // of Kategorie with share br. The message below tells the user the choice is
                    // temporary.
                    pk = new PrzydzialKategorii(pPodmiot, idMain, int.Parse(ds.Tables["Kategorie"].Rows[0]["IdKategorii"].ToString()), br, "", DateTime.Now);
                    pk.Dopisz();
                }

                else //uaktualnij przydział pk
                {
                    // An existing assignment is removed and written again under idMain, so its
                    // category and other values carry over to the kept product.
                    pk.Usun();
                    pk.idProduktu = idMain;
                    pk.Dopisz();
                }

                // Each non-kept product is deleted through Usun, which also writes its own fields
                // back first, and is counted in nrBr. At the kept row, Modyfikuj runs on this
                // object instead.
                for (int n = 0; n < dt.Rows.Count; n++)  //usuń stare
                {
                    Produkty pod = DataRow2Produkty(dt.Rows[n]);
                    if (pod.idProduktu != idMain)
                    {
                        pod.Usun();
                        nrBr++;
                    }
                    else
                        Modyfikuj();

                }

                if (idKatMain == 0)
                {
                    // Shown before the commit, so the transaction stays open while the dialog
                    // waits for the user.
                    System.Windows.Forms.MessageBox.Show("Tymczasowo produkt '" + nazwa + "' został dopisany do kategorii '" + Kategorie.DajObiekt(pPodmiot, (int)pk.idKategorii).nazwa + Environment.NewLine +
                        "Teraz możesz zmienić kategorię na poprawną",
                        "Informacja", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                // Commit and close run only after every step above has succeeded.
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception)
            {
                // A failure rolls back the repointing, the category move and the deletes.
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                throw;
            }
            // For example, three same-named products with one kept, one renamed and one deleted
            // give nrBr 1. If every other product was renamed, nrBr is 0 and 1 is returned.
            return nrBr <= 0 ? 1 : nrBr;
        }
        #endregion Methods
    }
}
    #endregion class Produkty
