using System;

namespace Obiadek43.Tests
{
    /// <summary>
    /// A small kitchen written through the domain classes: a meal group with two meal types,
    /// a category, a product and a delivery of 10 litres of milk on an invoice.
    /// </summary>
    public static class DaneTestowe
    {
        public static readonly DateTime Dzien = new DateTime(2026, 3, 10);

        public static Produkty Mleko;
        public static Kategorie Nabial;
        public static Dostawy DostawaMleka;

        public static void Kuchnia()
        {
            new GrupyNorm { grupaNorm = "P", nazwaGrupyNorm = "Przedszkole", oper = "" }.Dopisz();
            new GrupyPosilkow { podmiot = 0, idGrupy = 1, nazwaGrupy = "Dzieci", grupaNorm = "P", domyslnaIloscDzieci = 20,
                domyslnaIloscPersonelu = 2, domyslnaIloscPozost = 1, domyslnyRozklad = "", procDziennegoSpoz = 1, oper = "" }.Dopisz();
            new DefPosilkow { podmiot = 0, typ = 1, nazwaPosilku = "Śniadanie", idGrupy = 1, oper = "" }.Dopisz();
            new DefPosilkow { podmiot = 0, typ = 2, nazwaPosilku = "Obiad", idGrupy = 1, oper = "" }.Dopisz();

            Nabial = new Kategorie { podmiot = 0, nazwa = "Nabiał", norma = 500, procentNormy = 1, opis = "", nr = 1, oper = "" };
            Nabial.Dopisz();
            Mleko = new Produkty { podmiot = 0, symbol = "MLE", nazwa = "Mleko", jedn = "l", przelicz = 1.03m, zlozony = false, kalorie = 64, oper = "" };
            Mleko.Dopisz();
            new PrzydzialKategorii(0, Mleko.idProduktu, Nabial.idKategorii, 1, "", DateTime.Now).Dopisz();

            new Dostawcy(0, "HURT", "Hurtownia Smak", "", DateTime.Now).Dopisz();
            new Faktury(0, "HURT", "F/1", null, false, Dzien.AddDays(-1), Dzien.AddDays(-1), 35, 33.33m, 1.67m, "", DateTime.Now).Dopisz();
            DostawaMleka = new Dostawy(0, null, Mleko.idProduktu, "HURT", Dzien.AddDays(-1), 10, 3.5m, false, "F/1", 1, 35, 33.33m, 1.67m, 5, "5%", false, null, "", "", DateTime.Now);
            DostawaMleka.Dopisz();
        }

        public static Produkty Chleb;

        /// <summary>
        /// The working day with two meals: breakfast for 20 (2 l of milk and 10 loaves of bread,
        /// delivered on the WZ document WZ/1) and dinner for 25 (3 l of milk); and a stocktaking
        /// write-off of 1 l of milk on the same day (meal type -1 of the group 0, which
        /// Struktury.ZalozTabele creates).
        /// </summary>
        public static void DzienZPosilkami()
        {
            Chleb = new Produkty { podmiot = 0, symbol = "CHL", nazwa = "Chleb", jedn = "szt", przelicz = 0.5m, zlozony = false, kalorie = 250, oper = "" };
            Chleb.Dopisz();
            new Faktury(0, "HURT", "WZ/1", null, true, Dzien.AddDays(-1), Dzien.AddDays(-1), 40, 38.10m, 1.90m, "", DateTime.Now).Dopisz();
            new Dostawy(0, null, Chleb.idProduktu, "HURT", Dzien.AddDays(-1), 20, 2m, false, "WZ/1", 1, 40, 38.10m, 1.90m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();

            new Posilki { podmiot = 0, dataPosilku = Dzien, typ = 1, iloscDzieci = 18, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "", menu = "Kakao, chleb", oper = "" }.Dopisz();
            new Posilki { podmiot = 0, dataPosilku = Dzien, typ = 2, iloscDzieci = 22, iloscPersonelu = 2, iloscPozost = 1, rozkladOsob = "", menu = "Zupa mleczna", oper = "" }.Dopisz();
            new Posilki { podmiot = 0, dataPosilku = Dzien, typ = Module1.OZN_INWENT, iloscDzieci = 0, iloscPersonelu = 0, iloscPozost = 0, rozkladOsob = "", menu = "", oper = "" }.Dopisz();
            Wydaj(1, Mleko, 2);
            Wydaj(1, Chleb, 10);
            Wydaj(2, Mleko, 3);
            Wydaj(Module1.OZN_INWENT, Mleko, 1);
        }

        /// <summary>Issues from the product's first delivery, valued at its price, as GlownaCntrl.UtworzPosilkiZPropozycji does.</summary>
        public static void Wydaj(int typ, Produkty produkt, decimal ilosc)
        {
            DSDostawyDoWydania ds = new DSDostawyDoWydania();
            Wydanie.DajDostawyDoWydaniaProduktu(0, produkt.idProduktu.Value, Dzien, ds);
            DSDostawyDoWydania.SWydRow r = (DSDostawyDoWydania.SWydRow)ds.SWyd.Rows[0];
            new Wydanie(0, Dzien, typ, r.IdDostawy, ilosc, 1, Math.Round(ilosc * r.CenaJedn, 2), "Obiadek", DateTime.Now).Dopisz();
        }
    }
}
