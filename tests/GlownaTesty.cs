/*
 * These tests go through the main window's jobs: loading the day's meals into Module1.posilki,
 * choosing one of them, creating a meal, and building the store tree and the product search. They
 * call ObiadekGlowna's static methods and GlownaCntrl in the same order the main window does.
 * Module1 and ObiadekGlowna keep static state, so the constructor resets the date, the planning
 * flag and the tree order before each test, on top of a fresh database filled by
 * DaneTestowe.Kuchnia.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The main window's jobs through GlownaCntrl and Module1, joined as ObiadekGlowna joins them.
    /// </summary>
    [Collection("Baza")]
    public class GlownaTesty
    {
        public GlownaTesty()
        {
            BazaTestowa.Nowa("ObiadekTestGlowna");
            DaneTestowe.Kuchnia();
            Module1.BIEZACA_DATA = DaneTestowe.Dzien;
            // False sends meals to Posilki. UtworzPosilekZapisujePosilekIZaznaczaSlot sets it to
            // true to send them to PosilkiNext.
            Module1.nextPosilek = false;
            // Without this reset, a test that switches to alphabetical order would change the tree
            // seen by the next test.
            ObiadekGlowna.produktyAlfabet = false;
        }

        [Fact]
        public void PosilkiDniaWypelniajaSloty()
        {
            new Posilki { podmiot = 0, dataPosilku = DaneTestowe.Dzien, typ = 2, iloscDzieci = 15, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "1:15", menu = "", oper = "" }.Dopisz();
            // Each meal type gets a slot in Module1.posilki indexed by its type. Only type 2 has a
            // saved meal here.
            ObiadekGlowna.WczytajPosilki();

            Assert.Equal("Śniadanie", Module1.posilki[1].Nazwa);
            Assert.False(Module1.posilki[1].Utworzony);
            Assert.Equal("Obiad", Module1.posilki[2].Nazwa);
            Assert.True(Module1.posilki[2].Utworzony);
            // The number of eaters is the children plus the staff: 15 + 2 = 17.
            Assert.Equal(17, Module1.posilki[2].lJedzacych);
            Assert.Equal("1:15", Module1.posilki[2].JRozklad);
            // No meal type 3 is defined, so its slot keeps an empty name.
            Assert.Equal("", Module1.posilki[3].Nazwa);

            ObiadekGlowna.WybierzPosilek(2);
            GlownaCntrl cntrl = new GlownaCntrl();
            Assert.Equal(2, cntrl.DajIndeksAktualnegoPosilku());
            Assert.True(cntrl.CzyAktualnyPosilekUtworzony());
            // Choosing slot 2 also sets Module1's current meal group, which is group 1 for the
            // dinner.
            Assert.Equal(1, Module1.aktGrupaPosilkow.idGrupy);
        }

        [Fact]
        public void UtworzPosilekZapisujePosilekIZaznaczaSlot()
        {
            ObiadekGlowna.WczytajPosilki();
            ObiadekGlowna.WybierzPosilek(1);
            Assert.Equal("", new GlownaCntrl().UtworzPosilek());
            Assert.True(Module1.posilki[1].Utworzony);
            Posilki p = Posilki.DajObiekt(0, DaneTestowe.Dzien, 1);
            // Nothing sets these counts in the test, so 20 children and 2 staff come from defaults
            // in DaneTestowe.
            Assert.Equal(20, p.iloscDzieci);
            Assert.Equal(2, p.iloscPersonelu);

            // In planning mode the meal goes to PosilkiNext and the real meals stay as they were.
            Module1.nextPosilek = true;
            ObiadekGlowna.WczytajPosilki();
            ObiadekGlowna.WybierzPosilek(2);
            Assert.Equal("", new GlownaCntrl().UtworzPosilek());
            // In this mode the meal is stored only in PosilkiNext.
            Assert.True(PosilkiNext.CzyIstnieje(0, DaneTestowe.Dzien, 2));
            Assert.False(Posilki.CzyIstnieje(0, DaneTestowe.Dzien, 2));
            // The flag is set back here because Module1 is shared with the tests that follow.
            Module1.nextPosilek = false;
        }

        [Fact]
        public void DrzewoMagazynuPokazujeStanWObuTrybach()
        {
            GlownaCntrl cntrl = new GlownaCntrl();
            // PokazDrzewo is given a tree that already has an image list.
            using (TreeView drzewo = new TreeView { ImageList = new ImageList() })
            {
                Assert.True(cntrl.PokazDrzewo(drzewo, false));
                // In category mode, category nodes are keyed "k" plus the category id, and product
                // nodes "p" plus the product id plus "k" plus the category id. The same product
                // can therefore appear under several categories.
                TreeNode kategoria = drzewo.Nodes["ROOT"].Nodes["k" + DaneTestowe.Nabial.idKategorii];
                Assert.Equal("(1) NABIAŁ", kategoria.Text);
                TreeNode mleko = kategoria.Nodes["p" + DaneTestowe.Mleko.idProduktu + "k" + DaneTestowe.Nabial.idKategorii];
                Assert.Equal("Mleko", mleko.Text);
                drzewo.SelectedNode = mleko;
                // The details start with the stock of 10 that DaneTestowe recorded for milk.
                Assert.StartsWith("10", cntrl.PokazSzczegoly(drzewo));

                ObiadekGlowna.produktyAlfabet = true;
                Assert.True(cntrl.PokazDrzewo(drzewo, true));
                // In alphabetical mode, products sit straight under ROOT and are keyed only by "p"
                // plus the product id.
                TreeNode mlekoAlfabetycznie = drzewo.Nodes["ROOT"].Nodes["p" + DaneTestowe.Mleko.idProduktu];
                drzewo.SelectedNode = mlekoAlfabetycznie;
                Assert.StartsWith("10", cntrl.PokazSzczegoly(drzewo));
                // MagObj keeps the stock under the same key as the alphabetical node.
                Assert.Equal(10m, Module1.MagObj.DajStan("p" + DaneTestowe.Mleko.idProduktu));
            }
        }

        [Fact]
        public void SzukanieWybieraProduktPoCzesciNazwy()
        {
            GlownaCntrl cntrl = new GlownaCntrl();
            using (TreeView drzewo = new TreeView { ImageList = new ImageList() })
            {
                cntrl.PokazDrzewo(drzewo, false);
                using (ZnajdzProduktFrm szukaj = new ZnajdzProduktFrm(drzewo, new ProduktyCntrl(), false))
                {
                    BazaTestowa.UstawTekst(szukaj, "ZnajdzTxt", "ryż");
                    // There is no product matching "ryż", so the form shows a message and selects
                    // nothing.
                    Assert.Equal("Brak produktów z podaną frazą w nazwie", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(szukaj, "btnSzukaj_Click")));

                    BazaTestowa.UstawTekst(szukaj, "ZnajdzTxt", "mle");
                    BazaTestowa.Wywolaj(szukaj, "btnSzukaj_Click");
                    BazaTestowa.Wywolaj(szukaj, "WybierzBtn_Click");
                    Assert.Equal(DaneTestowe.Mleko.idProduktu, szukaj.idProduktu);
                    // Choosing a product stores its id on the form and also selects its node in
                    // the tree passed to the form.
                    Assert.Equal("Mleko", drzewo.SelectedNode.Text);
                }
            }
        }
    }
}
