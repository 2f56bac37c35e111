/*
 * Holds one nutrition row as public nullable fields that default to zero or an empty string.
 * DajWszystko fills a DataSet table keyed by IdProduktu, and Dopisz inserts the fields and lets
 * the database assign the identity. In Dopisz, null fields are sent as DBNull, decimals are
 * wrapped in Paczka, and DataCzas comes from the server's GetDate() rather than from the field.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Obiadek43
{
    /// <summary>
    /// One row of the nutrition reference table DefProdInstZywZyw (no Podmiot; IdProduktu is an
    /// identity). The rows arrive from backups; ImportFrm copies them into Produkty.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class DefProdInstZywZyw : IKlasaDziedzinowa
    {
        /// <summary>
        /// The value stays zero until Dopisz replaces it with the identity that the insert returns.
        /// </summary>
        public int? idProduktu = 0;
        public string nazwa = "";
        public int? kalorie = 0;
        public decimal? bialka = 0;
        public decimal? tluszcze = 0;
        public decimal? tluszczeNasycone = 0;
        public decimal? weglowodany = 0;
        public decimal? weglowodanyCukry = 0;
        public decimal? sol = 0;
        public decimal? blonnik = 0;
        public decimal? ca = 0;
        public decimal? p = 0;
        public decimal? fe = 0;
        public decimal? mg = 0;
        public decimal? witA = 0;
        public decimal? witB1 = 0;
        public decimal? witB2 = 0;
        public decimal? witC = 0;
        public decimal? odpad = 0;
        /// <summary>
        /// Dopisz uses oper.Length as this parameter's size.
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Dopisz does not send this field; the insert stores GetDate() instead.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Fills the table "DefProdInstZywZyw" of ds (in DSProdukty the typed one, whose Wybrano
        /// column is not in the database), ordered by name.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The select lists the same columns as the fields, and ORDER BY Nazwa puts the rows
            // into the table sorted by name.
            Module1.db.PolDajDS_DA("select idProduktu, nazwa, kalorie, bialka, tluszcze, tluszczeNasycone, weglowodany, weglowodanyCukry, sol, blonnik, ca, p, fe, mg, witA, witB1, witB2, witC, odpad, oper, dataCzas from DefProdInstZywZyw order by Nazwa", "DefProdInstZywZyw", ds);
            // The key lets callers look up rows by IdProduktu with Rows.Find, and each call sets
            // it again.
            ds.Tables["DefProdInstZywZyw"].PrimaryKey = new DataColumn[] { ds.Tables["DefProdInstZywZyw"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Inserts the row; the database gives IdProduktu, which is written back. oper must not be null.
        /// </summary>
        public bool Dopisz()
        {
            // Parameters are passed as triples of value, DbType and size, in the order @0 to @18.
            // Null values become DBNull, and string sizes use the text length, with 1 for a null
            // name. The decimal fields are wrapped in Paczka with the number pairs shown. The
            // trailing SELECT @@IDENTITY yields the key generated in this session, which PolDajInt
            // returns into idProduktu.
            idProduktu = Module1.db.PolDajInt("insert into DefProdInstZywZyw(Nazwa, Kalorie, Bialka, Tluszcze, TluszczeNasycone, Weglowodany, WeglowodanyCukry, Sol, Blonnik, Ca, P, Fe, Mg, WitA, WitB1, WitB2, WitC, Odpad, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, GetDate()); SELECT @@IDENTITY",
                nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                kalorie == null ? DBNull.Value : (object)kalorie, DbType.Int32, 4,
                new Paczka(bialka == null ? DBNull.Value : (object)bialka, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszcze == null ? DBNull.Value : (object)tluszcze, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszczeNasycone == null ? DBNull.Value : (object)tluszczeNasycone, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodany == null ? DBNull.Value : (object)weglowodany, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodanyCukry == null ? DBNull.Value : (object)weglowodanyCukry, 9, 3), DbType.Decimal, 5,
                new Paczka(sol == null ? DBNull.Value : (object)sol, 9, 3), DbType.Decimal, 5,
                new Paczka(blonnik == null ? DBNull.Value : (object)blonnik, 9, 3), DbType.Decimal, 5,
                new Paczka(ca == null ? DBNull.Value : (object)ca, 9, 3), DbType.Decimal, 5,
                new Paczka(p == null ? DBNull.Value : (object)p, 9, 3), DbType.Decimal, 5,
                new Paczka(fe == null ? DBNull.Value : (object)fe, 9, 3), DbType.Decimal, 5,
                new Paczka(mg == null ? DBNull.Value : (object)mg, 9, 3), DbType.Decimal, 5,
                new Paczka(witA == null ? DBNull.Value : (object)witA, 10, 3), DbType.Decimal, 5,
                new Paczka(witB1 == null ? DBNull.Value : (object)witB1, 10, 3), DbType.Decimal, 5,
                new Paczka(witB2 == null ? DBNull.Value : (object)witB2, 10, 3), DbType.Decimal, 5,
                new Paczka(witC == null ? DBNull.Value : (object)witC, 10, 3), DbType.Decimal, 5,
                new Paczka(odpad == null ? DBNull.Value : (object)odpad, 7, 2), DbType.Decimal, 5,
                oper, DbType.AnsiString, oper.Length);
            // The method returns true whenever the insert call returns without throwing.
            return true;
        }

        #region IKlasaDziedzinowa Members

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
    }
}
