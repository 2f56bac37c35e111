/*
 * Drives the product screens end to end: each test builds a form on a ProduktyCntrl, sets its
 * controls through reflection, calls the form's save or delete method, and then checks both the
 * returned message and the stored rows. An empty string from ZapiszProdukt, ZapiszKategorie,
 * UsunProdukt, UsunKategorie or ZapiszUmowe means success; any other value is the refusal text,
 * compared word for word. The private Pole helper reaches named controls and datasets, and the
 * tree and list checks rely on node keys built as "k" plus a category or code and "p" plus a
 * product id.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The product base, the categories, the import from the reference table, the CPV codes and
    /// the framework contracts, through ProduktyCntrl's forms as the menu opens them.
    /// </summary>
    [Collection("Baza")]
    public class ProduktyTesty
    {
        /// <summary>
        /// xUnit creates a new instance for every fact, so this setup runs before each test. The
        /// order matters: the database is prepared first, then the kitchen data is added to it, and
        /// only then is the working date set to the data's day.
        /// </summary>
        public ProduktyTesty()
        {
            BazaTestowa.Nowa("ObiadekTestProdukty");
            DaneTestowe.Kuchnia();
            Module1.BIEZACA_DATA = DaneTestowe.Dzien;
        }

        /// <summary>
        /// Reads a non-public instance field by name. An unknown name makes GetField return null,
        /// so the call fails with a NullReferenceException, and a field of another type fails the
        /// cast.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        /// <summary>
        /// Category rows in dgKategorie carry the category id in their Tag, and column 1 holds the
        /// share typed by the user, for example "60" for sixty percent. Every row with a matching
        /// Tag is set. An empty string removes the share, and a row whose Tag is not an int throws.
        /// </summary>
        private static void UstawUdzial(BazaProduktowFrm frm, int idKategorii, string udzial)
        {
            foreach (DataGridViewRow w in Pole<DataGridView>(frm, "dgKategorie").Rows)
                if ((int)w.Tag == idKategorii) w.Cells[1].Value = udzial;
        }

        /// <summary>
        /// Sets the period to the ten days that end on DaneTestowe.Dzien, so the seeded deliveries
        /// of that day fall inside it.
        /// </summary>
        private static void UstawOkres(Form frm)
        {
            Pole<DateTimePicker>(frm, "dtpOd").Value = DaneTestowe.Dzien.AddDays(-10);
            Pole<DateTimePicker>(frm, "dtpDo").Value = DaneTestowe.Dzien;
        }

        /// <summary>
        /// Adds a second category, with number 2, alongside the seeded data, for tests that need a
        /// product under two branches.
        /// </summary>
        private static Kategorie Warzywa()
        {
            Kategorie k = new Kategorie { podmiot = 0, nazwa = "Warzywa", norma = 300, procentNormy = 1, opis = "", nr = 2, oper = "" };
            k.Dopisz();
            return k;
        }

        [Fact]
        public void ProduktZDwomaUdzialamiJestPodObiemaKategoriami()
        {
            // The shares "60" and "40" are entered as percentages. The stored value is a fraction,
            // so the 40 share is read back as 0.4.
            Kategorie warzywa = Warzywa();
            using (BazaProduktowFrm frm = new BazaProduktowFrm(new ProduktyCntrl()))
            {
                BazaTestowa.UstawTekst(frm, "tbxNazwa", "Zupa mleczna z warzywami");
                BazaTestowa.UstawTekst(frm, "tbxSymbol", "ZMW");
                UstawUdzial(frm, DaneTestowe.Nabial.idKategorii.Value, "60");
                UstawUdzial(frm, warzywa.idKategorii.Value, "40");
                Assert.Equal("", frm.ZapiszProdukt());

                int id = Produkty.DajNazwa(0, "Zupa mleczna z warzywami").idProduktu.Value;
                Assert.Equal(0.4m, PrzydzialKategorii.DajObiekt(0, id, warzywa.idKategorii).procent);
                // A product node's key combines the product id and the category id, so one product
                // under two categories has two separate nodes, one in each category branch.
                TreeNode korzen = Pole<TreeView>(frm, "drzewo").Nodes["ROOT"];
                Assert.Equal("Zupa mleczna z warzywami", korzen.Nodes["k" + DaneTestowe.Nabial.idKategorii].Nodes["p" + id + "k" + DaneTestowe.Nabial.idKategorii].Text);
                Assert.Equal("Zupa mleczna z warzywami", korzen.Nodes["k" + warzywa.idKategorii].Nodes["p" + id + "k" + warzywa.idKategorii].Text);

                // Taken out of one category, the product leaves that branch and stays in the other.
                UstawUdzial(frm, warzywa.idKategorii.Value, "");
                // Saving again with the vegetables share cleared rewrites the assignments, so only
                // the dairy row remains, and the tree branch is emptied to match.
                Assert.Equal("", frm.ZapiszProdukt());
                Assert.Empty(korzen.Nodes["k" + warzywa.idKategorii].Nodes);
                Assert.Single(PrzydzialKategorii.DajDlaIdProdktu(0, id).Rows);
            }
        }

        [Fact]
        public void PowtorzonySymbolJestOdrzucany()
        {
            // The seeded milk already uses the symbol MLE, so a new product given the same symbol
            // must be refused before anything is written.
            using (BazaProduktowFrm frm = new BazaProduktowFrm(new ProduktyCntrl()))
            {
                BazaTestowa.UstawTekst(frm, "tbxNazwa", "Mleko UHT");
                BazaTestowa.UstawTekst(frm, "tbxSymbol", "MLE");
                UstawUdzial(frm, DaneTestowe.Nabial.idKategorii.Value, "100");
                Assert.Equal("Produkt o symbolu MLE już istnieje", frm.ZapiszProdukt());
                // The rejected save must not leave the new name behind under any symbol.
                Assert.False(Produkty.CzyIstniejeNazwa(0, "Mleko UHT"));

                // The product itself keeps its symbol when it is changed.
                TreeView drzewo = Pole<TreeView>(frm, "drzewo");
                string k = "k" + DaneTestowe.Nabial.idKategorii;
                // Selecting the existing milk node switches the form to editing that product. Its
                // own symbol MLE then does not count as a duplicate, so only the name changes.
                drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes[k].Nodes["p" + DaneTestowe.Mleko.idProduktu + k];
                BazaTestowa.UstawTekst(frm, "tbxNazwa", "Mleko 2%");
                Assert.Equal("", frm.ZapiszProdukt());
                Assert.Equal("Mleko 2%", Produkty.DajObiekt(0, DaneTestowe.Mleko.idProduktu).nazwa);
                Assert.Equal("MLE", Produkty.DajObiekt(0, DaneTestowe.Mleko.idProduktu).symbol);
            }
        }

        [Fact]
        public void ProduktZDostawaNieJestUsuwany()
        {
            using (BazaProduktowFrm frm = new BazaProduktowFrm(new ProduktyCntrl()))
            {
                TreeView drzewo = Pole<TreeView>(frm, "drzewo");
                string k = "k" + DaneTestowe.Nabial.idKategorii;
                drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes[k].Nodes["p" + DaneTestowe.Mleko.idProduktu + k];
                // The seeded milk has a delivery, so deletion is refused and the product is kept.
                Assert.Equal("Produkt ma dostawy - usunięcie niemożliwe", frm.UsunProdukt(false));
                Assert.True(Produkty.CzyIstnieje(0, DaneTestowe.Mleko.idProduktu));

                // A product with no delivery goes, with its category share and its tree node.
                Produkty ser = new Produkty { podmiot = 0, nazwa = "Ser", jedn = "kg", przelicz = 1, oper = "" };
                ser.Dopisz();
                new PrzydzialKategorii(0, ser.idProduktu, DaneTestowe.Nabial.idKategorii, 1, "", DateTime.Now).Dopisz();
                new ProduktyCntrl().DodajProduktDoDrzewa(drzewo, "p" + ser.idProduktu + k, k, "Ser", false);
                drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes[k].Nodes["p" + ser.idProduktu + k];
                // A successful delete removes three things: the product row, its category shares
                // and the node in the tree.
                Assert.Equal("", frm.UsunProdukt(false));
                Assert.False(Produkty.CzyIstnieje(0, ser.idProduktu));
                Assert.Equal(0, PrzydzialKategorii.DajDlaIdProdktu(0, ser.idProduktu.Value).Rows.Count);
                Assert.Null(drzewo.Nodes["ROOT"].Nodes[k].Nodes["p" + ser.idProduktu + k]);
            }
        }

        [Fact]
        public void ZdublowanaNazwaLaczySieZProduktemZDostawa()
        {
            // The duplicate repeats the seeded milk's symbol and name but has no deliveries.
            // UsunZdublowaneNazwy returns the number of merged rows, which is 1 here.
            Produkty dubel = new Produkty { podmiot = 0, symbol = "MLE", nazwa = "Mleko", jedn = "l", przelicz = 1.03m, oper = "" };
            dubel.Dopisz();
            int? idDubla = dubel.idProduktu;
            // The duplicate has no deliveries, so it goes into the milk that has them.
            Assert.Equal(1, dubel.UsunZdublowaneNazwy(0));
            Assert.False(Produkty.CzyIstnieje(0, idDubla));
            // After the merge only one product named Mleko remains in unit 0.
            Assert.Single(Produkty.DajProduktyNazwa(0, "Mleko").Rows);

            // A unit without categories cannot take the merge; it fails and leaves no transaction open.
            new Podmioty(1, "", "", "", "", "", DateTime.Now).Dopisz();
            Produkty sol = new Produkty { podmiot = 1, symbol = "SOL", nazwa = "Sól", jedn = "kg", przelicz = 1, oper = "" };
            sol.Dopisz();
            new Produkty { podmiot = 1, symbol = "SOL", nazwa = "Sól", jedn = "kg", przelicz = 1, oper = "" }.Dopisz();
            // Unit 1 has no categories, so merging its two salt rows must throw.
            Assert.ThrowsAny<Exception>(() => sol.UsunZdublowaneNazwy(1));
            // The test treats a false result from OtworzTransakcje as a transaction still left
            // open by the failed merge.
            bool otwarta = !Module1.db.OtworzTransakcje();
            // The transaction is closed before the assert, so the shared static connection is
            // never left inside a transaction, even when the assert fails.
            Module1.db.ZamknijTransakcje(false);
            Assert.False(otwarta);
        }

        [Fact]
        public void KategorieDodajeSieIUsuwaTylkoPusta()
        {
            using (BazaProduktowFrm frm = new BazaProduktowFrm(new ProduktyCntrl()))
            {
                TreeView drzewo = Pole<TreeView>(frm, "drzewo");
                // NowaKatBtn_Click prepares the form for a new category, so the next
                // ZapiszKategorie inserts a row instead of updating one.
                BazaTestowa.Wywolaj(frm, "NowaKatBtn_Click");
                BazaTestowa.UstawTekst(frm, "tbxKatNazwa", "Warzywa");
                Assert.Equal("", frm.ZapiszKategorie());
                // The new category receives number 2 on its own. Its node shows the number as two
                // digits in brackets, followed by the name in upper case.
                Kategorie warzywa = Kategorie.DajObiektNr(0, 2);
                Assert.Equal("Warzywa", warzywa.nazwa);
                Assert.Equal("(02) WARZYWA", drzewo.Nodes["ROOT"].Nodes["k" + warzywa.idKategorii].Text);

                BazaTestowa.Wywolaj(frm, "NowaKatBtn_Click");
                BazaTestowa.UstawTekst(frm, "tbxKatNazwa", "Nabiał");
                // A second category named like an existing one is refused by name.
                Assert.Equal("Kategoria o nazwie Nabiał już istnieje", frm.ZapiszKategorie());

                // A category holding a product stays, an empty one goes.
                drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes["k" + DaneTestowe.Nabial.idKategorii];
                // The seeded dairy category still holds products, so it cannot be deleted, while
                // the empty new category can.
                Assert.Equal("Kategoria zawiera produkty - usunięcie niemożliwe", frm.UsunKategorie(false));
                drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes["k" + warzywa.idKategorii];
                Assert.Equal("", frm.UsunKategorie(false));
                Assert.False(Kategorie.CzyIstnieje(0, warzywa.idKategorii));
                Assert.Null(drzewo.Nodes["ROOT"].Nodes["k" + warzywa.idKategorii]);
            }
        }

        [Fact]
        public void ImportZTabeliIZZDopisujeNowyIUzupelniaIstniejacy()
        {
            // Two entries are added to the reference table. Jabłko is not in the product base,
            // while Mleko matches the seeded milk by name.
            new DefProdInstZywZyw { nazwa = "Jabłko", kalorie = 52, bialka = 0.4m, odpad = 10, oper = "" }.Dopisz();
            new DefProdInstZywZyw { nazwa = "Mleko", kalorie = 61, bialka = 3.3m, tluszcze = 3.2m, oper = "" }.Dopisz();
            // The category id passed in is where imported new products are assigned, each with a
            // full share.
            using (ImportFrm frm = new ImportFrm(new ProduktyCntrl(), DaneTestowe.Nabial.idKategorii.Value))
            {
                frm.Show();
                DSProdukty ds = Pole<DSProdukty>(frm, "ds");
                // Every reference row is ticked, so the import handles both entries in one pass.
                foreach (DSProdukty.DefProdInstZywZywRow r in ds.DefProdInstZywZyw.Rows) r.Wybrano = true;
                // Komunikat returns the text of any message box shown during the click, and an
                // empty result means none appeared.
                Assert.Equal("", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "ImportujBtn_Click")));
            }

            // The new product takes its waste figure from the reference row, with the unit set to
            // kg and a share of 1 in dairy.
            Produkty jablko = Produkty.DajNazwa(0, "Jabłko");
            Assert.Equal(10m, jablko.odpad);
            Assert.Equal("kg", jablko.jedn);
            Assert.Equal(1m, PrzydzialKategorii.DajObiekt(0, jablko.idProduktu, DaneTestowe.Nabial.idKategorii).procent);
            // The existing milk gains the nutrition values, calories 61 and protein 3.3, but keeps
            // its own unit "l".
            Produkty mleko = Produkty.DajObiekt(0, DaneTestowe.Mleko.idProduktu);
            Assert.Equal(3.3m, mleko.bialkaR);
            Assert.Equal(61, mleko.kalorie);
            Assert.Equal("l", mleko.jedn);
        }

        [Fact]
        public void WyborPodobnegoProduktuPrzyImporcie()
        {
            // The reference entry Mleko and the list of similar products, found by part of the
            // name, are given to the form as its starting data.
            new DefProdInstZywZyw { nazwa = "Mleko", oper = "" }.Dopisz();
            DSProdukty ds = new DSProdukty();
            DefProdInstZywZyw.DajWszystko(ds);
            System.Data.DataTable podobne = Produkty.DajProduktyZCzesciaNazwaWybrano(0, "Mleko", new System.Data.DataTable());
            using (ImportWybierzProduktFrm frm = new ImportWybierzProduktFrm(ds.DefProdInstZywZyw[0], "Nabiał", podobne))
            {
                frm.Show();
                // Until the user chooses, wybranyIdProduktu holds -1.
                Assert.Equal(-1, frm.wybranyIdProduktu);
                // UzupelnijBtn_Click takes the matching product from the list, which here is the
                // seeded milk.
                BazaTestowa.Wywolaj(frm, "UzupelnijBtn_Click");
                Assert.Equal(DaneTestowe.Mleko.idProduktu, frm.wybranyIdProduktu);
            }
        }

        [Fact]
        public void ObrotyCPVSumujaDostawyKodu()
        {
            // The code is given to the milk before the form reads its data, so the milk's
            // deliveries count toward this code.
            new KategorieCPV(0, "15500000-3", "Mleko i produkty mleczarskie", 3, "", "", DateTime.Now).Dopisz();
            Produkty mleko = Produkty.DajObiekt(0, DaneTestowe.Mleko.idProduktu);
            mleko.nrCPV = "15500000-3";
            mleko.Modyfikuj();
            // A code's turnover is shown as a share of KwotaCPV. Worked example: 35 PLN out of
            // 1000 gives 3.5 percent, below ProcentCPV of 50, so the node stays black.
            Module1.KwotaCPV = 1000;
            Module1.ProcentCPV = 50;
            using (CPVFrm frm = new CPVFrm(new ProduktyCntrl()))
            {
                UstawOkres(frm);
                frm.Wczytaj();
                TreeNode kod = Pole<TreeView>(frm, "drzewoCPV").Nodes["k15500000-3"];
                Assert.Contains(35m.ToString("n2") + " PLN", kod.Text);
                Assert.Contains("(" + 3.5m.ToString("n2") + "%)", kod.Text);
                Assert.Equal(Color.Black, kod.ForeColor);
                Assert.Equal("Mleko", kod.Nodes["p" + mleko.idProduktu].Text);

                // Above ProcentCPV of KwotaCPV the code turns red; net values are shown on request.
                Module1.KwotaCPV = 60;
                // The net option and the lower amount are picked up when ObrotyBtn_Click reads the
                // data again. The node object kod is still the same one, so it is checked after
                // the reload.
                Pole<RadioButton>(frm, "rbnNetto").Checked = true;
                BazaTestowa.Wywolaj(frm, "ObrotyBtn_Click");
                Assert.Contains(33.33m.ToString("n2") + " PLN", kod.Text);
                // Net 33.33 against 60 is about 55.6 percent, above the 50 percent limit, so the
                // code turns red.
                Assert.Equal(Color.Red, kod.ForeColor);
            }
        }

        [Fact]
        public void UsuniecieKoduCPVZostawiaProdukty()
        {
            // Kasza is given this code when it is created.
            new KategorieCPV(0, "03200000-3", "Zboża", 2, "", "", DateTime.Now).Dopisz();
            Produkty kasza = new Produkty { podmiot = 0, nazwa = "Kasza", jedn = "kg", przelicz = 1, nrCPV = "03200000-3", oper = "" };
            kasza.Dopisz();
            using (CPVFrm frm = new CPVFrm(new ProduktyCntrl()))
            {
                frm.Wczytaj();
                TreeView drzewo = Pole<TreeView>(frm, "drzewoCPV");
                drzewo.SelectedNode = drzewo.Nodes["k03200000-3"];
                // Deleting the code clears nrCPV on its products instead of removing them.
                Assert.Equal("", frm.UsunKategorie(false));
                Assert.False(KategorieCPV.CzyIstnieje(0, "03200000-3"));
                Assert.Null(Produkty.DajObiekt(0, kasza.idProduktu).nrCPV);
                // The tree loses its only code, and products that are left without a code appear
                // in lstBezCPV. The list has two entries here.
                Assert.Empty(drzewo.Nodes);
                Assert.Equal(2, Pole<ListBox>(frm, "lstBezCPV").Items.Count);
            }
        }

        [Fact]
        public void ObrotyUmowySumujaDostawyJejKodow()
        {
            Produkty mleko = Produkty.DajObiekt(0, DaneTestowe.Mleko.idProduktu);
            // The milk is given the code NAB01 before the contract is read, so its deliveries
            // count toward any contract that holds NAB01.
            mleko.idCPVWZZ = "NAB01";
            mleko.Modyfikuj();
            using (UmowyRamoweFrm frm = new UmowyRamoweFrm(new ProduktyCntrl()))
            {
                UstawOkres(frm);
                BazaTestowa.Wywolaj(frm, "NowaBtn_Click");
                BazaTestowa.UstawTekst(frm, "tbxIdUmowy", "UR/1");
                BazaTestowa.UstawTekst(frm, "tbxNazwaSkr", "Nabiał 2026");
                // A contract's percentage is its turnover divided by its gross value. Worked
                // example: 35 out of 40 gives 87.5 percent, shown in orange.
                Pole<NumericUpDown>(frm, "nedWartBrutto").Value = 40;
                Pole<DateTimePicker>(frm, "dtpDataOd").Value = new DateTime(2026, 1, 1);
                Pole<DateTimePicker>(frm, "dtpDataDo").Value = new DateTime(2026, 12, 31);
                Assert.Equal("", frm.ZapiszUmowe());
                new Umowy_CPVWZZ(0, "UR/1", "NAB01", "", DateTime.Now).Dopisz();
                // The code is linked to UR/1 directly in the table after saving, so Wczytaj must
                // run again for the tree to show it.
                frm.Wczytaj();

                TreeNode umowa = Pole<TreeView>(frm, "drzewo").Nodes["kUR/1"];
                // The turnover is padded to 15 characters, followed by the percentage in brackets
                // at the end of the node text.
                Assert.EndsWith(35m.ToString("n2").PadRight(15) + "(" + 87.5m.ToString("n2") + "%)", umowa.Text);
                Assert.Equal(Color.Orange, umowa.ForeColor);
                // Code nodes use the key "c" plus the code, and their text is the code followed by
                // its product's name.
                Assert.Equal("NAB01: Mleko", umowa.Nodes["cNAB01"].Text);

                // A product without a CPV code can't be ticked, so it is never assigned.
                Produkty chleb = new Produkty { podmiot = 0, symbol = "CHL", nazwa = "Chleb", jedn = "szt", przelicz = 0.5m, zlozony = false, kalorie = 250, idCPVWZZ = "", oper = "" };
                chleb.Dopisz();
                // The code also sits in a contract outside the period, read after UR/1; it stays assigned.
                new UmowyRamowe(0, "UR/2", "Nabiał 2020", "", 10, new DateTime(2020, 1, 1), new DateTime(2020, 12, 31), 0, "", DateTime.Now).Dopisz();
                new Umowy_CPVWZZ(0, "UR/2", "NAB01", "", DateTime.Now).Dopisz();
                // UmowyRamoweProduktyFrm works on the contract selected in the tree, within the
                // period it is given.
                Pole<TreeView>(frm, "drzewo").SelectedNode = umowa;
                using (UmowyRamoweProduktyFrm produkty = new UmowyRamoweProduktyFrm(Pole<TreeView>(frm, "drzewo"), new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)))
                {
                    produkty.Show();
                    // NAB01 is already linked to contracts, including UR/2 outside the period, so
                    // it is not offered in the list.
                    Assert.Null(produkty.lstProdukty.Items["pNAB01"]);
                    ListViewItem czerwony = produkty.lstProdukty.Items["b" + chleb.idProduktu];
                    // Chleb has an empty idCPVWZZ, so ticking its row shows this refusal.
                    Assert.Equal("Produkt nie ma zdefiniowanego kodu CPV. Przydzielenie jest niemożliwe!", BazaTestowa.Komunikat(() => czerwony.Checked = true));
                    // DoEvents processes the pending window messages, so the tick is undone before
                    // Checked is read.
                    Application.DoEvents();
                    Assert.False(czerwony.Checked);
                    // With nothing ticked, pressing Przydziel asks the user to select products.
                    Assert.Equal("Zaznacz produkty!", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(produkty, "btnPrzydziel_Click")));
                }
                // Only the two links the test added itself remain, which shows that the form added
                // nothing.
                Assert.Equal(2, Module1.db.PolDajInt("select count(*) from Umowy_CPVWZZ"));

                // A second contract with the same number is refused.
                BazaTestowa.Wywolaj(frm, "NowaBtn_Click");
                BazaTestowa.UstawTekst(frm, "tbxIdUmowy", "UR/1");
                BazaTestowa.UstawTekst(frm, "tbxNazwaSkr", "Inna");
                // Contract numbers must be unique, so saving a second UR/1 is refused.
                Assert.Equal("Umowa o identyfikatorze UR/1 już istnieje", frm.ZapiszUmowe());
            }
        }
    }
}
