/*
 * Tests for issuing food, run against a new database with the test kitchen, the current date
 * DaneTestowe.Dzien and meal 1 chosen. Wydaj drives WydanieFrm as a user would: it sets the amount
 * and clicks the issue button, so every issue goes through the form's choice of deliveries.
 * Results are read from the Wydanie table, and stock is checked through cntrl.DajStanAktualny or
 * Module1.MagObj. Setting Module1.nextPosilek switches the form from issuing to planning the next
 * day, and UtworzPosilkiZPropozycji later turns those plans into issues.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Issuing food to a meal, undoing it, the day's nutrition against the norms, next-day planning
    /// and stocktaking shortages, as the main window joins MagazynCls, GlownaCntrl, Module1 and ProcFun.
    /// </summary>
    [Collection("Baza")]
    public class WydanieTesty
    {
        /// <summary>
        /// Used by Wydaj and by the asserts alike; xUnit builds a new one for each test.
        /// </summary>
        private GlownaCntrl cntrl = new GlownaCntrl();

        public WydanieTesty()
        {
            BazaTestowa.Nowa("ObiadekTestWydanie");
            DaneTestowe.Kuchnia();
            // Issues go to Wydanie rather than into next-day plans; tests that plan set this
            // themselves.
            Module1.nextPosilek = false;
            Module1.BIEZACA_DATA = DaneTestowe.Dzien;
            ObiadekGlowna.WczytajPosilki();
            // Meal 1 is the meal Wydaj issues to unless a test picks another.
            ObiadekGlowna.WybierzPosilek(1);
        }

        /// <summary>Issues through the issue dialog to the current meal; returns the messages shown.</summary>
        private string Wydaj(int idProduktu, decimal ilosc)
        {
            using (WydanieFrm frm = new WydanieFrm(cntrl, idProduktu))
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
                // and Maximum.
                BazaTestowa.Pole<NumericUpDown>(frm, "nudIlosc").Value = ilosc;
                return BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "btnWydaj_Click"));
            }
        }

        private DataTable Wydania()
        {
            // Ordering by Typ, then IdDostawy, fixes row indexes: meal 1 rows come first, and
            // within a meal the older delivery first.
            return Module1.db.PolDajDT_DA("select * from Wydanie order by Typ, IdDostawy");
        }

        [Fact]
        public void WydanieZDwochDostawWyceniaOstatniaResztaWartosciDostawy()
        {
            // A second milk delivery: 5 at 3.5, yet worth 17.49, one cent under 17.50.
            Dostawy druga = new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", DaneTestowe.Dzien, 5, 3.5m, false, "F/1", 2,
                17.49m, 16.66m, 0.83m, 5, "5%", false, null, "", "", DateTime.Now);
            druga.Dopisz();
            // 12 units exceed the first delivery's 10: its 10 are valued at 35.00 and 2 from the
            // second at 3.5 give 7.00.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 12));
            ObiadekGlowna.WybierzPosilek(2);
            // The second delivery's last 3 units take what is left of its value: 17.49 − 7.00 =
            // 10.49, not 3 × 3.5 = 10.50.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 3));

            DataTable w = Wydania();
            Assert.Equal(3, w.Rows.Count);
            Assert.Equal(35.00m, w.Rows[0]["WartoscP"]);
            Assert.Equal(7.00m, w.Rows[1]["WartoscP"]);
            Assert.Equal(10.49m, w.Rows[2]["WartoscP"]);
            Assert.True(Posilki.CzyIstnieje(0, DaneTestowe.Dzien, 1));
            Assert.Equal(0m, cntrl.DajStanAktualny(DaneTestowe.Mleko.idProduktu.Value, DaneTestowe.Dzien));
        }

        [Fact]
        public void DrugieWydanieDoPosilkuSumujeSieANieudaneWycofuje()
        {
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 2));
            // The same delivery to the same meal adds to the one row: 2 + 0.1 = 2.1, valued 2.1 ×
            // 3.5 = 7.35, leaving stock at 10 − 2.1 = 7.9.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 0.1m));
            DataTable w = Wydania();
            Assert.Equal(1, w.Rows.Count);
            Assert.Equal(2.1m, w.Rows[0]["Ilosc"]);
            Assert.Equal(7.35m, w.Rows[0]["WartoscP"]);
            Assert.Equal(7.9m, cntrl.DajStanAktualny(DaneTestowe.Mleko.idProduktu.Value, DaneTestowe.Dzien));

            // The second delivery is unknown by the time it is issued: the first one's issue is
            // rolled back, the error is shown and no transaction stays open.
            new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", DaneTestowe.Dzien, 5, 3.5m, false, "F/1", 2,
                17.5m, 16.67m, 0.83m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();
            // 10 units need the 7.9 left in the first delivery and 2.1 from the new one.
            ObiadekGlowna.WybierzPosilek(2);
            using (WydanieFrm frm = new WydanieFrm(cntrl, DaneTestowe.Mleko.idProduktu.Value))
            {
                BazaTestowa.Pole<NumericUpDown>(frm, "nudIlosc").Value = 10;
                // The second selected part is pointed at delivery −5 after the form filled its
                // data set, so saving that part fails.
                BazaTestowa.Pole<DSDostawyDoWydania>(frm, "ds").SWyd[1].IdDostawy = -5;
                Assert.NotEqual("", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "btnWydaj_Click")));
            }
            // Only the meal 1 row from before remains.
            Assert.Equal(1, Wydania().Rows.Count);
            Assert.True(Module1.db.OtworzTransakcje());
            // Closing the transaction the check opened with false keeps nothing from it.
            Module1.db.ZamknijTransakcje(false);
        }

        [Fact]
        public void WydanieWiekszeNizZaznaczoneDostawyJestOdmowioneBezZapisu()
        {
            // 11 exceeds the 10 units in the selected deliveries; the message starts with the
            // available amount.
            Assert.StartsWith("Zaznaczone dostawy mają 10", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 11));
            Assert.Equal(0, Wydania().Rows.Count);
            // The refusal also creates no meal.
            Assert.False(Posilki.CzyIstnieje(0, DaneTestowe.Dzien, 1));
        }

        [Fact]
        public void CofniecieWydaniaZwracaStan()
        {
            // Fills Module1.MagObj, whose stock is keyed "p" plus the product id.
            cntrl.PokazDrzewo(new TreeView(), false);
            Wydaj(DaneTestowe.Mleko.idProduktu.Value, 4);
            Assert.Equal(6m, Module1.MagObj.DajStan("p" + DaneTestowe.Mleko.idProduktu));

            // Undoing the current meal's issue deletes its row and puts stock back to 10, in the
            // cache and in the database alike.
            ObiadekGlowna.CofnijWydanie(DaneTestowe.Mleko.idProduktu.Value);
            Assert.Equal(0, Wydania().Rows.Count);
            Assert.Equal(10m, Module1.MagObj.DajStan("p" + DaneTestowe.Mleko.idProduktu));
            Assert.Equal(10m, cntrl.DajStanAktualny(DaneTestowe.Mleko.idProduktu.Value, DaneTestowe.Dzien));
        }

        [Fact]
        public void NormyKategoriiLiczaGramyNaOsobePoWydaniu()
        {
            // A category with a norm of 300 and none of its products issued.
            new Kategorie { podmiot = 0, nazwa = "Warzywa", norma = 300, procentNormy = 1, opis = "", nr = 2, oper = "" }.Dopisz();
            Wydaj(DaneTestowe.Mleko.idProduktu.Value, 2);
            // Meals are reloaded so that posilki[1] sees the new issue.
            ObiadekGlowna.WczytajPosilki();

            ObiadekGlowna.PoliczPosilki(ObiadekGlowna.DajWydaniaDnia());
            Assert.Equal(7.00m, Module1.posilki[1].SWart);
            // SWart is 2 × 3.5 = 7.00; SKal is 2 l × 1.03 × 64.
            Assert.Equal(2 * 1.03m * 64, Module1.posilki[1].SKal);

            DSKategorie ds = new DSKategorie();
            Module1.WyliczNormyKategorii(ds);
            DSKategorie.KategorieRow nabial = ds.Kategorie.FindByIdKategorii(DaneTestowe.Nabial.idKategorii.Value);
            // Wydano is in grams: 2 × 1000 × 1.03 = 2060, divided by 23, compared at 3 decimals.
            Assert.Equal(Math.Round(2 * 1000 * 1.03m / 23, 3), Math.Round(nabial.Wydano, 3));
            // ProcentWykonania is Wydano / 500 × 100, rounded to 2 places.
            Assert.Equal(Math.Round(nabial.Wydano / 500 * 100, 2), nabial.ProcentWykonania);
            // Nothing was issued for Warzywa, so its percent is 0.
            foreach (DSKategorie.KategorieRow r in ds.Kategorie.Rows)
                if (r.Nazwa == "Warzywa") Assert.Equal(0m, r.ProcentWykonania);

            // Report 3's total for the category is in grams too: 2 l of 1.03 kg.
            DSRaporty dsr = new DSRaporty();
            Module1.VNormyKategorii(0, DaneTestowe.Dzien, "", dsr);
            Assert.Equal(2 * 1000 * 1.03m, (decimal)dsr.Tables["VNormyKategorii"].Rows[0]["OgolemGramow"]);

            // A category with a zero norm shows no percent instead of stopping the table.
            DaneTestowe.Nabial.norma = 0;
            DaneTestowe.Nabial.Modyfikuj();
            Module1.WyliczNormyKategorii(ds);
            Assert.Equal(0m, ds.Kategorie.FindByIdKategorii(DaneTestowe.Nabial.idKategorii.Value).ProcentWykonania);
        }

        [Fact]
        public void PlanDwochPosilkowStajeSiePosilkamiZBrakamiWRaporcie()
        {
            // Planning mode for the day after DaneTestowe.Dzien.
            Module1.nextPosilek = true;
            Module1.BIEZACA_DATA = DaneTestowe.Dzien.AddDays(1);
            ObiadekGlowna.WczytajPosilki();
            ObiadekGlowna.WybierzPosilek(1);
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 3));
            ObiadekGlowna.WybierzPosilek(2);
            // A second plan of the product for the meal adds to the first: 5 + 4 = 9.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 5));
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 4));
            // Plans write no Wydanie rows; they are kept as PosilkiNext for that day.
            Assert.Equal(0, Wydania().Rows.Count);
            Assert.True(PosilkiNext.CzyIstniejeWDniu(0, Module1.BIEZACA_DATA));

            Module1.nextPosilek = false;
            // Back in issuing mode before the plans are turned into meals.
            ObiadekGlowna.WczytajPosilki();
            // Mono opens no document with Process.Start; the window then names the report file.
            try { cntrl.UtworzPosilkiZPropozycji(); } catch (System.ComponentModel.Win32Exception) { }
            Assert.True(Posilki.CzyIstnieje(0, Module1.BIEZACA_DATA, 1));
            Assert.True(Posilki.CzyIstnieje(0, Module1.BIEZACA_DATA, 2));
            DataTable w = Wydania();
            // Meal 1 gets its 3, and meal 2 only the 10 − 3 = 7 left of its 9; the shortage of 9 −
            // 7 = 2 appears in RaportRoznic.txt in the temp folder.
            Assert.Equal(3m, w.Rows[0]["Ilosc"]);
            Assert.Equal(7m, w.Rows[1]["Ilosc"]);
            string raport = File.ReadAllText(Path.Combine(Path.GetTempPath(), "RaportRoznic.txt"));
            Assert.Contains("Obiad", raport);
            Assert.Contains("Zabrakło " + 2m.ToString("n3") + "l", raport);
            // Plans turned into meals are removed.
            Assert.False(PosilkiNext.CzyIstniejeWDniu(0, Module1.BIEZACA_DATA));
        }

        [Fact]
        public void PlanDoPosilkuZWydaniemDodajeSieDoWydania()
        {
            Module1.nextPosilek = true;
            Module1.BIEZACA_DATA = DaneTestowe.Dzien.AddDays(1);
            ObiadekGlowna.WczytajPosilki();
            // A plan of 3 for the current meal of the next day.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 3));
            Module1.nextPosilek = false;
            ObiadekGlowna.WczytajPosilki();
            // A real issue of 1 to the same meal of the same day.
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 1));

            try { cntrl.UtworzPosilkiZPropozycji(); } catch (System.ComponentModel.Win32Exception) { }
            DataTable w = Wydania();
            Assert.Equal(1, w.Rows.Count);
            // The plan adds to the existing issue: 1 + 3 = 4 units in one row, valued 4 × 3.5 =
            // 14.
            Assert.Equal(4m, w.Rows[0]["Ilosc"]);
            Assert.Equal(14m, w.Rows[0]["WartoscP"]);
            Assert.True(Module1.db.OtworzTransakcje());
            Module1.db.ZamknijTransakcje(false);
        }

        [Fact]
        public void NiedoborInwentaryzacyjnyZmniejszaStanINieJestPosilkiem()
        {
            ObiadekGlowna.WybierzPosilek(Module1.OZN_INWENT);
            // The stocktaking meal belongs to meal group 0.
            Assert.Equal(0, Module1.aktGrupaPosilkow.idGrupy);
            Assert.Equal("", Wydaj(DaneTestowe.Mleko.idProduktu.Value, 1));
            // A shortage of 1 lowers stock to 10 − 1 = 9.
            Assert.Equal(9m, cntrl.DajStanAktualny(DaneTestowe.Mleko.idProduktu.Value, DaneTestowe.Dzien));
            // The shortage is not among the day's meal issues, and reloading counts no meal as
            // created.
            Assert.Equal(0, ObiadekGlowna.DajWydaniaDnia().Rows.Count);
            ObiadekGlowna.WczytajPosilki();
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
                Assert.False(Module1.posilki[k].Utworzony);
        }
    }
}
