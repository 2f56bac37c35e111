/*
 * These tests drive suppliers, delivery documents and their lines through DostawcyCntrl,
 * FakturaFrm and DostawcyFrm, and check the results in the database through the domain classes.
 * Each test starts from a fresh database filled by DaneTestowe.Kuchnia, which holds the supplier
 * "HURT", the product Mleko and a delivery of 10 of it. Stock is read back through
 * Produkty.AktualnyStanMagazynu. Private form fields are reached by reflection so the tests can
 * fill them the way a user would. Module1's date is set in the constructor because Module1 is
 * static and every test class in the collection shares it.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Suppliers, delivery documents and deliveries into the store, through DostawcyCntrl,
    /// FakturaFrm and the domain classes.
    /// </summary>
    [Collection("Baza")]
    public class DostawcyTesty
    {
        private static readonly DateTime Dzien = DaneTestowe.Dzien;
        /// <summary>
        /// Each xUnit test gets a new instance of the class, so every test uses its own controller.
        /// </summary>
        private readonly DostawcyCntrl cntrl = new DostawcyCntrl();

        public DostawcyTesty()
        {
            BazaTestowa.Nowa("ObiadekTestDostawcy");
            DaneTestowe.Kuchnia();
            // Module1's date is set to the test day again here, because an earlier test class may
            // have left it at a different value.
            Module1.BIEZACA_DATA = Dzien;
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            // Looks the field up only on the form's own runtime type. If there is no field by that
            // name, GetField returns null and the test fails with a NullReferenceException.
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        private static Dostawy Pozycja(int? idProduktu, string faktura, decimal ilosc, decimal cena)
        {
            // Builds one delivery line from supplier "HURT" on the test day at 5% VAT. The
            // quantity and the gross unit price come from the caller.
            return new Dostawy { idProduktu = idProduktu, idDostawcy = "HURT", faktura = faktura, dataDostawy = Dzien, ilosc = ilosc, cenaJedn = cena, vATNazwa = "5%" };
        }

        private static decimal Stan(int? idProduktu)
        {
            decimal stan = 0;
            // The stock report can give several rows for one product, so all of its rows are added
            // up. When idProduktu is null, no row matches and the result is 0.
            foreach (DataRow r in Produkty.AktualnyStanMagazynu(0, Dzien, true, new DataSet()).Tables["StanMag"].Rows)
                if ((int)r["IdProduktu"] == idProduktu) stan += (decimal)r["Stan"];
            return stan;
        }

        [Fact]
        public void DostawcaDodanyIZmienionyZachowujeDokumenty()
        {
            // An empty string from the controller means success. Any other value is the message
            // the user would see.
            Assert.Equal("", cntrl.DodajDostawce("PIEK", "Piekarnia"));
            new Faktury(0, "PIEK", "F/7", null, false, Dzien, Dzien, 10, 9.52m, 0.48m, "", DateTime.Now).Dopisz();
            new FakturyZbiorcze(0, "PIEK", "FZ/1", Dzien, Dzien, 0, 0, 0, "", DateTime.Now).Dopisz();

            // Changing the supplier's code from PIEK to KLOS carries both of its documents along
            // with it, as the next three checks show.
            Assert.Equal("", cntrl.ZmienDostawce("PIEK", "KLOS", "Piekarnia Kłos"));
            Assert.False(Dostawcy.CzyIstnieje(0, "PIEK"));
            Assert.Equal("Piekarnia Kłos", Dostawcy.DajObiekt(0, "KLOS").nazwa);
            Assert.True(Faktury.CzyIstnieje(0, "KLOS", "F/7"));
            Assert.True(FakturyZbiorcze.CzyIstnieje(0, "KLOS", "FZ/1"));

            // A supplier with deliveries stays; one without them is deleted with its documents.
            Assert.Equal("Dostawca ma zapisane dostawy - nie można go usunąć", cntrl.UsunDostawce("HURT"));
            Assert.True(Dostawcy.CzyIstnieje(0, "HURT"));
            Assert.Equal("", cntrl.UsunDostawce("KLOS"));
            Assert.False(Dostawcy.CzyIstnieje(0, "KLOS"));
            Assert.False(Faktury.CzyIstnieje(0, "KLOS", "F/7"));
        }

        [Fact]
        public void FakturaZDwiemaPozycjamiDajeStanIWartosci()
        {
            using (FakturaFrm frm = new FakturaFrm(true, "HURT", "", false))
            {
                BazaTestowa.UstawTekst(frm, "txtNazwa", "F/2");
                Pole<DateTimePicker>(frm, "datData").Value = Dzien;
                Pole<DateTimePicker>(frm, "datData2").Value = Dzien;
                Pole<InfraNumericEdit>(frm, "txtWartoscNetto").Value = 47.62m;
                Pole<InfraNumericEdit>(frm, "txtWartoscVAT").Value = 2.38m;
                Pole<InfraNumericEdit>(frm, "txtWartosc").Value = 50m;
                // The form is saved with a gross value of 50, net 47.62 and VAT 2.38. An empty
                // message means the save went through, and idFaktury then holds the document's
                // number.
                Assert.Equal("", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "ZapiszBtn_Click")));
                Assert.Equal("F/2", frm.idFaktury);
            }
            // The conversion factor is 0.5, but the stock checked below still equals the 4
            // delivered, so the factor does not scale stock.
            Produkty chleb = new Produkty { podmiot = 0, symbol = "CHL", nazwa = "Chleb", jedn = "szt", przelicz = 0.5m, zlozony = false, kalorie = 250, oper = "" };
            chleb.Dopisz();
            Dostawy pozycjaChleba = Pozycja(chleb.idProduktu, "F/2", 4, 5m);
            Assert.Equal("", cntrl.ZapiszPozycje(pozycjaChleba));
            Assert.Equal("", cntrl.ZapiszPozycje(Pozycja(DaneTestowe.Mleko.idProduktu, "F/2", 6, 5m)));

            Assert.Equal(4m, Stan(chleb.idProduktu));
            // Mleko had 10 in stock before this test, and 10 + 6 = 16.
            Assert.Equal(16m, Stan(DaneTestowe.Mleko.idProduktu));
            // 20.00 at 5% gives 19.05 net, 30.00 gives 28.57: the lines add up to the invoice.
            Faktury f = Faktury.DajObiekt(0, "HURT", "F/2");
            decimal brutto = 0, netto = 0, vat = 0;
            foreach (DataRow r in Dostawy.DajPozycjeFaktury(0, "HURT", "F/2", new DataSet()).Tables["Dostawy"].Rows)
            {
                brutto += (decimal)r["Wartosc"];
                netto += (decimal)r["WartoscNetto"];
                vat += (decimal)r["WartoscVAT"];
            }
            Assert.Equal(f.wartosc, brutto);
            Assert.Equal(f.wartoscNetto, netto);
            Assert.Equal(f.wartoscVAT, vat);

            // A changed line changes the stock and is marked as edited.
            pozycjaChleba.ilosc = 3;
            // The same Dostawy object is saved again. It now carries the idDostawy from its first
            // save, so the line is updated rather than added.
            Assert.Equal("", cntrl.ZapiszPozycje(pozycjaChleba));
            Assert.Equal(3m, Stan(chleb.idProduktu));
            Assert.True(Dostawy.DajObiekt(0, pozycjaChleba.idDostawy).czyEdytowane);
        }

        [Fact]
        public void PozycjaZWydaniemNieJestUsuwana()
        {
            // A dinner (type 2) has to exist before an issue can be recorded for it.
            new Posilki { podmiot = 0, dataPosilku = Dzien, typ = 2, iloscDzieci = 15, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "", menu = "", oper = "" }.Dopisz();
            // This issues 2 units from the delivery of milk in DaneTestowe for meal type 2 on the
            // test day.
            Wydanie wydanie = new Wydanie(0, Dzien, 2, DaneTestowe.DostawaMleka.idDostawy, 2, 1, 7, "", DateTime.Now);
            wydanie.Dopisz();
            Dostawy dostawa = Dostawy.DajObiekt(0, DaneTestowe.DostawaMleka.idDostawy);

            Assert.Equal("Z tej dostawy wydano już towar - pozycji nie można usunąć", cntrl.UsunPozycje(dostawa));
            Assert.True(Dostawy.CzyIstnieje(0, dostawa.idDostawy));

            // Once the issue is deleted, the same line can be removed.
            wydanie.Usun();
            Assert.Equal("", cntrl.UsunPozycje(dostawa));
            Assert.False(Dostawy.CzyIstnieje(0, dostawa.idDostawy));
        }

        [Fact]
        public void WZDolaczonaDoFakturyZbiorczej()
        {
            // The fifth argument is true for both WZ documents, unlike the invoice F/1 that
            // DaneTestowe creates. Their values are 35 and 10.
            new Faktury(0, "HURT", "WZ/1", null, true, Dzien, Dzien, 35, 33.33m, 1.67m, "", DateTime.Now).Dopisz();
            new Faktury(0, "HURT", "WZ/2", null, true, Dzien, Dzien, 10, 9.52m, 0.48m, "", DateTime.Now).Dopisz();
            new FakturyZbiorcze(0, "HURT", "FZ/3", Dzien, Dzien, 35, 33.33m, 1.67m, "", DateTime.Now).Dopisz();

            cntrl.DolaczDoZbiorczej("HURT", "WZ/1", "FZ/3");
            Assert.Equal("FZ/3", Faktury.DajObiekt(0, "HURT", "WZ/1").fakturaZbiorcza);
            // Only WZ/1 is attached, so the collective invoice's documents are worth 35.
            Assert.Equal(35m, cntrl.WartoscDokumentowZbiorczej("HURT", "FZ/3"));
            // Offered: the attached WZ and the free one, not the invoice F/1.
            Assert.Equal(2, Faktury.DajDlaFakturyZbiorczejIBezFaktury(0, "HURT", "FZ/3", new DataSet()).Tables["Faktury"].Rows.Count);

            // Passing null as the collective invoice detaches the document, and the total falls
            // back to 0.
            cntrl.DolaczDoZbiorczej("HURT", "WZ/1", null);
            Assert.Null(Faktury.DajObiekt(0, "HURT", "WZ/1").fakturaZbiorcza);
            Assert.Equal(0m, cntrl.WartoscDokumentowZbiorczej("HURT", "FZ/3"));

            // The suppliers window with a collective invoice closes without an exception.
            DostawcyFrm frm = new DostawcyFrm(cntrl);
            frm.Show();
            // DoEvents lets the window's pending load and paint messages run before Close is
            // called.
            Application.DoEvents();
            frm.Close();
            // Form.Close disposes a form that was opened with Show, so IsDisposed confirms that
            // the close finished.
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void NadwyzkaInwentaryzacyjnaLiczySieDoStanu()
        {
            Assert.Equal(Module1.INWENTP, cntrl.DokumentZastrzezony("HURT", Module1.INWENTP));
            // A second request for the reserved number gives the same number again instead of
            // failing.
            Assert.Equal(Module1.INWENTP, cntrl.DokumentZastrzezony("HURT", Module1.INWENTP));
            // Gross 3.5 at 5% VAT for 2 units of milk, entered under the reserved document number.
            Dostawy nadwyzka = Pozycja(DaneTestowe.Mleko.idProduktu, Module1.INWENTP, 2, 3.5m);
            nadwyzka.nrProtInwent = "1/2026";
            Assert.Equal("", cntrl.ZapiszPozycje(nadwyzka));

            // The surplus of 2 is added to the 10 already in stock.
            Assert.Equal(12m, Stan(DaneTestowe.Mleko.idProduktu));
            Dostawy zapisana = Dostawy.DajObiekt(0, nadwyzka.idDostawy);
            Assert.True(zapisana.inwentaryzacja);
            Assert.Equal("1/2026", zapisana.nrProtInwent);

            // An ordinary document may not take the reserved number.
            using (FakturaFrm frm = new FakturaFrm(true, "HURT", "", false))
            {
                BazaTestowa.UstawTekst(frm, "txtNazwa", Module1.INWENTP);
                Pole<DateTimePicker>(frm, "datData").Value = Dzien;
                Pole<DateTimePicker>(frm, "datData2").Value = Dzien;
                // The same number that the controller accepted for the surplus is refused when it
                // is typed on an ordinary document.
                Assert.Equal("Niepoprawny symbol/nr, podaj inny!", BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "ZapiszBtn_Click")));
            }
        }
    }
}
