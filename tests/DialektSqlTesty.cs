/*
 * Each test starts from a newly created database and checks one rewritten SQL statement through
 * the domain class that sends it. The statements covered are an insert that hands back a generated
 * key, a top-one query, a search that joins text with a plus, and a report query using CONVERT on
 * a day with no data. The class is in the "Baza" xUnit collection, so it never runs in parallel
 * with the other test classes that share the database and Module1's static state.
 */
using System;
using System.Data;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The T-SQL rewrites of the MariaDB stand-in, each through a statement a domain class sends.
    /// </summary>
    [Collection("Baza")]
    public class DialektSqlTesty
    {
        public DialektSqlTesty()
        {
            // Each test gets its own fresh database under this name, so rows added by one test
            // never reach another.
            BazaTestowa.Nowa("ObiadekTestDialekt");
        }

        [Fact]
        public void DopiszZwracaIdentyfikatorZIdentity()
        {
            Kategorie warzywa = new Kategorie { podmiot = 0, nazwa = "Warzywa", norma = 300, procentNormy = 1, opis = "", nr = 1, oper = "" };
            Kategorie owoce = new Kategorie { podmiot = 0, nazwa = "Owoce", norma = 200, procentNormy = 0.5m, opis = "", nr = 2, oper = "" };
            warzywa.Dopisz();
            owoce.Dopisz();
            // Dopisz fills idKategorii from the database, so the category added second must get
            // the larger key.
            Assert.True(owoce.idKategorii > warzywa.idKategorii);
            Assert.Equal("Owoce", Kategorie.DajObiekt(0, owoce.idKategorii).nazwa);
        }

        [Fact]
        public void Top1DajeOstatniTypPosilku()
        {
            new GrupyNorm { grupaNorm = "P", nazwaGrupyNorm = "Przedszkole", oper = "" }.Dopisz();
            new GrupyPosilkow { podmiot = 0, idGrupy = 1, nazwaGrupy = "Dzieci", grupaNorm = "P", oper = "" }.Dopisz();
            new DefPosilkow { podmiot = 0, typ = 3, nazwaPosilku = "Obiad", idGrupy = 1, oper = "" }.Dopisz();
            new DefPosilkow { podmiot = 0, typ = 1, nazwaPosilku = "Śniadanie", idGrupy = 1, oper = "" }.Dopisz();
            // Type 3 is added before type 1, and the result is still 3, so the query takes the
            // highest type number rather than the latest row.
            Assert.Equal(3, DefPosilkow.DajOstatniNrPosilku(0));
        }

        [Fact]
        public void LaczenieTekstuPlusemWyszukujeProdukty()
        {
            new Produkty { podmiot = 0, symbol = "MLE", nazwa = "Mleko", jedn = "l", przelicz = 1, zlozony = false, oper = "" }.Dopisz();
            // "Mleko" contains "lek" but does not start with it. The flag set to true finds it and
            // false does not, so true matches the text anywhere and false only at the start of the
            // name.
            Assert.Single(Produkty.DajProduktyZCzesciaNazwa(0, "lek", true, new DataSet()).Tables["Produkty"].Rows);
            Assert.Empty(Produkty.DajProduktyZCzesciaNazwa(0, "lek", false, new DataSet()).Tables["Produkty"].Rows);
            // The lower-case "mle" still matches "Mleko", so the match ignores case.
            Assert.Single(Produkty.DajProduktyZCzesciaNazwa(0, "mle", false, new DataSet()).Tables["Produkty"].Rows);
        }

        [Fact]
        public void ZapytanieZConvertDzialaNaPustymDniu()
        {
            DSRaporty ds = new DSRaporty();
            Module1.VNormyKategorii(0, DateTime.Today, "", ds);
            // No meals or norms exist for today, so an empty table shows the CONVERT query ran
            // without failing.
            Assert.Empty(ds.VNormyKategorii.Rows);
        }
    }
}
