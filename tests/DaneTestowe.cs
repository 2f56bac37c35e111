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
    }
}
