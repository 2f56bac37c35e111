/*
 * Runs reports the way the menu does, through a CtrlRaporty for one report type and a RaportyFrm
 * that prepares and shows it. The option dialogs open as modal windows. The Okna helper runs a
 * WinForms timer that catches each such window while the modal loop waits, hands it to a per-type
 * handler that fills fields and presses Drukuj or closes it, and afterwards rethrows any failure
 * from a handler. The tests then check the control's totals, the rows of the report datasets, and
 * the report rendered to plain text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Report;
using MiniExcelLibs;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The reports through CtrlRaporty and RaportyFrm as the Reports menu joins them, on a day of
    /// two meals (DaneTestowe.DzienZPosilkami). The option forms and the report window are handled
    /// as a user would: a timer finds the window, sets its fields and presses its button.
    /// </summary>
    [Collection("Baza")]
    public class RaportyTesty
    {
        /// <summary>
        /// Every report in these tests is built for the seeded day of the two meals.
        /// </summary>
        private static readonly DateTime Dzien = DaneTestowe.Dzien;

        /// <summary>
        /// A fresh instance runs this for each fact, so the meal slots in Module1.posilki are
        /// reloaded from the seeded day. This lets the tests overwrite SWart and SKal without
        /// affecting one another.
        /// </summary>
        public RaportyTesty()
        {
            BazaTestowa.Nowa("ObiadekTestRaporty");
            DaneTestowe.Kuchnia();
            DaneTestowe.DzienZPosilkami();
            Module1.BIEZACA_DATA = Dzien;
            Module1.nextPosilek = false;
            Module1.zywnosc = true;
            ObiadekGlowna.WczytajPosilki();
        }

        /// <summary>
        /// Runs the action; each window of a listed type that opens is handed once to its handler,
        /// which must close it. Returns the windows handled, in order.
        /// </summary>
        private static List<Form> Okna(Action dzialanie, params (Type typ, Action<Form> obsluga)[] obslugi)
        {
            // A WinForms Timer ticks only while a message loop runs, so the handlers fire while
            // dzialanie is blocked inside a modal dialog.
            List<Form> obsluzone = new List<Form>();
            Exception blad = null;
            using (Timer zegar = new Timer { Interval = 100 })
            {
                zegar.Tick += (s, e) =>
                {
                    // The list of open forms is copied first, because a handler that closes a form
                    // changes Application.OpenForms while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Hidden forms and forms already handled are skipped, so each window is
                        // handled once even when it stays open across several ticks.
                        if (!f.Visible || obsluzone.Contains(f)) continue;
                        foreach (var o in obslugi)
                            if (o.typ == f.GetType())
                            {
                                // The window counts as handled before the handler runs. A handler
                                // that throws therefore does not bring the same window back on the
                                // next tick.
                                obsluzone.Add(f);
                                try { o.obsluga(f); }
                                catch (Exception ex) { blad = ex; f.Close(); }
                                // Only one window is handled per tick, and the next one is handled
                                // 100 ms later.
                                return;
                            }
                    }
                };
                zegar.Start();
                dzialanie();
            }
            if (blad != null) throw blad;
            return obsluzone;
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            // Unlike the field reader for the product screens, this one also finds public fields.
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        private static (Type, Action<Form>) Opcje<T>(Action<Form> ustaw = null)
        {
            // The optional ustaw sets the dialog's fields before Drukuj is pressed, which accepts
            // the options.
            return (typeof(T), f => { ustaw?.Invoke(f); BazaTestowa.Wywolaj(f, "btnDrukuj_Click"); });
        }

        /// <summary>
        /// This is the message box text Raport expects while the report is prepared. It is empty
        /// unless a test sets it, and it resets for each test with the instance.
        /// </summary>
        private string oczekiwanyKomunikat = "";

        /// <summary>Builds the report as RaportyFrm.Pokaz does, pressing Drukuj in its options.</summary>
        private RaportyFrm Raport(CtrlRaporty ctrl, params (Type, Action<Form>)[] opcje)
        {
            RaportyFrm frm = new RaportyFrm(ctrl);
            bool pokazany = false;
            // Przygotuj returns whether the report was built. Any message box shown meanwhile is
            // captured, so the test can compare it instead of being blocked by it.
            string komunikat = BazaTestowa.Komunikat(() => Okna(() => pokazany = frm.Przygotuj(), opcje));
            Assert.Equal(oczekiwanyKomunikat, komunikat);
            Assert.True(pokazany);
            return frm;
        }

        private static string Strona(C1Report raport)
        {
            // The report is rendered as plain text to a temporary file, read back, and deleted, so
            // the tests can search the printed page.
            string plik = Path.GetTempFileName();
            raport.RenderToFile(plik, FileFormatEnum.Text);
            string tekst = File.ReadAllText(plik);
            File.Delete(plik);
            return tekst;
        }

        private static DataRow Wiersz(DataTable dt, string filtr)
        {
            // An empty filter selects every row, so Wiersz(dt, "") asserts that the table holds
            // exactly one row.
            DataRow[] r = dt.Select(filtr);
            Assert.Single(r);
            return r[0];
        }

        /// <summary>A second unit with the same supplier HURT and its own document, delivered on 9 March.</summary>
        private static void DrugaJednostka(string faktura)
        {
            // The supplier key HURT and the document number are reused on purpose: reports for
            // unit 0 must not count this unit's rows.
            new Podmioty(1, "", "", "", "", "", DateTime.Now).Dopisz();
            new Dostawcy(1, "HURT", "Hurtownia jednostki 1", "", DateTime.Now).Dopisz();
            new Faktury(1, "HURT", faktura, null, false, Dzien.AddDays(-1), Dzien.AddDays(-1), 99, 94.29m, 4.71m, "", DateTime.Now).Dopisz();
        }

        [Fact]
        public void RaportDziennyZbiorczyPokazujeIlosciProduktowIStawkeNaOsobe()
        {
            // The meal values come from the meal slots, which the issue screen keeps.
            Module1.posilki[1].SWart = 27m;
            // The per-person rate is the meal value divided by its people. Worked example: 27 over
            // 20 gives 1.35, and 10.5 over 25 gives 0.42.
            Module1.posilki[2].SWart = 10.5m;
            string strona = null;
            List<Form> okna = Okna(() => new CtrlRaporty(CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, Dzien).PokazRaport(null),
                Opcje<FrmOpcjeRptDziennySzczegolowy>(),
                (typeof(RaportyFrm), f =>
                {
                    RaportyFrm r = (RaportyFrm)f;
                    Assert.Equal(2, r.dsRaporty.Posilki.Count);
                    Assert.Equal(1.35m, Wiersz(r.dsRaporty.Posilki, "Typ = 1")["StawkaDzienna"]);
                    Assert.Equal(0.42m, Wiersz(r.dsRaporty.Posilki, "Typ = 2")["StawkaDzienna"]);
                    DataRow mleko = Wiersz(r.dsRaporty.WydanieDoRaportu, "Nazwa = 'Mleko'");
                    // The milk issues of the two meals are summed: 2 plus 3 gives 5 litres, worth
                    // 5 × 3.5 = 17.5.
                    Assert.Equal(5m, mleko["SIlosc"]);
                    Assert.Equal(17.5m, mleko["Wartosc"]);
                    Assert.Equal(10m, Wiersz(r.dsRaporty.WydanieDoRaportu, "Nazwa = 'Chleb'")["SIlosc"]);
                    strona = Pole<TextBox>(r, "podglad").Text;
                    r.Close();
                }));
            // Two windows are handled: the options dialog and then the report window.
            Assert.Equal(2, okna.Count);
            Assert.Contains("Raport dzienny (zbiorczy)", strona);
            // 37.5 is the sum of the two meal values, 27 and 10.5.
            Assert.Contains("Wartość wydanych produktów: " + 37.5m.ToString("n2"), strona);
        }

        [Fact]
        public void RaportDziennySzczegolowyDzieliWydaniaNaPosilki()
        {
            RaportyFrm frm = Raport(new CtrlRaporty(CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY, Dzien), Opcje<FrmOpcjeRptDziennySzczegolowy>());
            DataTable wyd = frm.dsRaporty.WydanieDoRaportu;
            // The detailed report keeps one row per product per meal, so meal 1 gives two rows and
            // meal 2 gives one row of 3 litres.
            Assert.Equal(3, wyd.Rows.Count);
            Assert.Equal(2m, Wiersz(wyd, "Typ = 1 and Nazwa = 'Mleko'")["SIlosc"]);
            Assert.Equal("Obiad", Wiersz(wyd, "Typ = 2")["NazwaPosilku"]);
            Assert.Equal(3m, Wiersz(wyd, "Typ = 2")["SIlosc"]);
        }

        [Fact]
        public void RaportSprawdzajacyJadlospisLiczyKalorieNaOsobeWobecNormy()
        {
            Module1.posilki[1].SKal = 6000m;
            Module1.posilki[2].SKal = 10000m;
            Module1.Normy[Module1.KALORIE_1] = 1000m;
            Module1.OdpTalerzowy = 0.1m;
            RaportyFrm frm = Raport(new CtrlRaporty(CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY, Dzien), Opcje<FrmOpcjeRptDziennySzczegolowy>());
            DSRaporty ds = frm.dsRaporty;
            // Calories per person divide the meal total by its people. Worked example: 6000 over
            // 20 gives 300, and 10000 over 25 gives 400, so the kitchen issue is 700.
            Assert.Equal(300m, Wiersz(ds.Posilki, "Typ = 1")["KalOsoba"]);
            DataRow kcal = Wiersz(ds.Skladniki, "Skladnik = 'Energia w kilokaloriach'");
            Assert.Equal(700m, kcal["WydanieKuchnia"]);
            Assert.Equal(1000m, kcal["DoWykonania"]);
            // Consumption removes OdpTalerzowy: 700 × 0.9 = 630, and 630 against the norm of 1000
            // gives 0.63.
            Assert.Equal(630m, kcal["Spozycie"]);
            Assert.Equal(0.63m, kcal["ProcRealizacji"]);
            // Milk 2 l over 20 and 3 l over 25 people, 1.03 kg a litre: 103 + 123.6 g.
            Assert.Equal(226.6m, Wiersz(ds.VNormyKategorii, "Nazwa = 'Nabiał'")["SIloscGramow"]);
        }

        [Fact]
        public void KartaMaterialowaProwadziStanBiezacy()
        {
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.KARTA_MATERIALOWA, Dzien);
            // The milk was delivered the day before the chosen start, so the card starts there.
            oczekiwanyKomunikat = "Uwaga: Istnieje nierozliczona dostawa wcześniejsza niż wybrana data. Zakres dat w raporcie zostanie ustawiony w ten sposób aby ująć wszystkie nierozliczone dostawy!";
            // The filter "Mle" narrows the product choice to milk, so the card covers that single
            // product.
            RaportyFrm frm = Raport(ctrl, Opcje<OpcjeRptFrm>(f => BazaTestowa.UstawTekst(f, "tbxFiltr", "Mle")));
            Assert.Equal(Dzien.AddDays(-1), ctrl.vDataOd);
            // Worked example: 10 delivered, 6 issued, 4 left, and the remaining stock is worth 4 ×
            // 3.5 = 14.
            Assert.Equal(10m, ctrl.il1);
            Assert.Equal(6m, ctrl.il2);
            Assert.Equal(4m, ctrl.il3);
            Assert.Equal(35m, ctrl.wart1);
            Assert.Equal(14m, ctrl.wart3);
            Assert.Equal("Nabiał(100%)", ctrl.tekst);
            // The stocktaking write-off (type -1) comes first on the day.
            Assert.Equal(new[] { 9m, 7m, 4m }, frm.dsRaporty.Wydanie.Rows.Cast<DataRow>().Select(r => (decimal)r["StanPo"]).ToArray());
        }

        [Fact]
        public void KartaMaterialowaBezProduktuWFiltrzeZostajeWOpcjach()
        {
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.KARTA_MATERIALOWA, Dzien);
            string komunikat = null;
            Okna(() => ctrl.PokazRaport(null), (typeof(OpcjeRptFrm), f =>
            {
                // No product matches "Xyz", so Drukuj is refused and the dialog stays open. The
                // handler closes it, which cancels the report.
                BazaTestowa.UstawTekst(f, "tbxFiltr", "Xyz");
                komunikat = BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(f, "btnDrukuj_Click"));
                Assert.True(f.Visible);
                f.Close();
            }));
            Assert.Equal("Nie zaznaczono produktu!", komunikat);
            Assert.True(ctrl.anuluj);
        }

        [Fact]
        public void WykazWartosciowyZliczaDniOsobyIWartosc()
        {
            // A meal of nobody earlier in the month adds nothing to the average per person.
            new Posilki { podmiot = 0, dataPosilku = Dzien.AddDays(-2), typ = 1, iloscDzieci = 0, iloscPersonelu = 0, iloscPozost = 0, rozkladOsob = "", menu = "", oper = "" }.Dopisz();
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY, Dzien);
            RaportyFrm frm = Raport(ctrl, Opcje<FrmOpcjeRptMiesiecznyWartosciowy>());
            DSRaporty ds = frm.dsRaporty;
            // The monthly report starts on the first day of Dzien's month.
            Assert.Equal(new DateTime(2026, 3, 1), ctrl.vDataOd);
            Assert.Equal(1m, ctrl.il1);
            Assert.Equal(2, ds.PosilkiSuma.Count);
            // The people on the seeded day are counted once per meal: 20 + 25 = 45.
            Assert.Equal(45, ctrl.DajIleOsob(ds));
            DSRaporty.Posilki1Row dzien = ds.Posilki1.FindByDataPosilku(Dzien);
            Assert.Equal(18, Convert.ToInt32(dzien.IloscDzieci1));
            Assert.Equal(22, Convert.ToInt32(dzien.IloscDzieci2));
            Assert.Equal(37.5m, dzien.Wartosc);
            Assert.Equal(1.77m, dzien.Srednio);
        }

        [Fact]
        public void StanMagazynuZapisujeArkuszExcel()
        {
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.BIEZACY_STAN_MAGAZYNU, Dzien);
            // Ticking Excel after the stocktaking printout swaps the choice.
            RaportyFrm frm = Raport(ctrl, Opcje<OpcjeRptFrm>(f =>
            {
                // The stocktaking printout is ticked before Excel. The test shows that ticking
                // Excel clears it, so only Excel remains chosen.
                Pole<CheckBox>(f, "cbxOpcja").Checked = true;
                Pole<CheckBox>(f, "cbxExcel").Checked = true;
            }));
            Assert.True(ctrl.excel);
            Assert.False(ctrl.opcja);
            Assert.Equal(4m, Wiersz(frm.dsRaporty.StanMag, "Nazwa = 'Mleko'")["Stan"]);
            // The start values sum to 34: milk 14 plus the remaining 20 from bread.
            Assert.Equal(34m, RaportyFrm.Suma(frm.dsRaporty.StanMag, "WartoscP"));

            string plik = Path.Combine(Path.GetTempPath(), "RaportyTesty_stan.xlsx");
            frm.ZapiszExcel(plik);
            // With useHeaderRow, MiniExcel returns each row as a dictionary keyed by the header
            // names the report writes.
            List<IDictionary<string, object>> wiersze = MiniExcel.Query(plik, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            File.Delete(plik);
            Assert.Equal(new[] { "Chleb", "Mleko" }, wiersze.Select(w => w["Nazwa"].ToString()).ToArray());
            Assert.Equal(14m, Convert.ToDecimal(wiersze[1]["WartoscP"]));
        }

        [Fact]
        public void NiezafakturowaneDostawyPokazujaWZBezFakturyZbiorczej()
        {
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY, Dzien);
            RaportyFrm frm = Raport(ctrl, Opcje<FrmOpcjeNiezafakturowaneDostawy>(f => BazaTestowa.UstawTekst(f, "tbxDostawca", "HU")));
            // The typed supplier prefix becomes a LIKE pattern with a trailing %.
            Assert.Equal("HU%", ctrl.idDostawcy);
            DataRow r = Wiersz(frm.dsRaporty.DostawyNiezafakturowane, "");
            Assert.Equal("Chleb", r["NazwaProduktu"]);
            Assert.Equal("WZ/1", r["Faktura"]);
            Assert.Equal(40m, r["Wartosc"]);

            // Without a period limit, a January delivery without a document is listed too.
            new DostawcyCntrl().DokumentZastrzezony("HURT", Module1.BRAK_DF);
            new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", new DateTime(2026, 1, 15), 2, 3.5m, false, Module1.BRAK_DF, 1, 7, 6.67m, 0.33m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();
            // cbxCalosc lifts the period limit, so the delivery worth 2 × 3.5 = 7 from outside the
            // period is listed too.
            frm = Raport(new CtrlRaporty(CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY, Dzien), Opcje<FrmOpcjeNiezafakturowaneDostawy>(f => Pole<CheckBox>(f, "cbxCalosc").Checked = true));
            Assert.Equal(7m, Wiersz(frm.dsRaporty.DostawyNiezafakturowane, "Faktura = '0BRAK'")["Wartosc"]);
        }

        [Fact]
        public void ZestawieniePrzychodowIRozchodowBilansujeSie()
        {
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.BILANS_ZYWIENIOWY, Dzien);
            RaportyFrm frm = Raport(ctrl, Opcje<FrmOpcjeDostawy>(f => Pole<CheckBox>(f, "cbxOpcja").Checked = true));
            Assert.Equal(0m, ctrl.wart1);
            Assert.Equal(75m, ctrl.wart3);
            Assert.Equal(37.5m, ctrl.wart5);
            Assert.Equal(3.5m, ctrl.wart6);
            Assert.Equal(34m, ctrl.wart7);
            // The closing stock balances: 0 + 75 − 37.5 − 3.5 = 34. The incoming 75 is milk 35
            // plus bread 40, 37.5 is the issued value, and 3.5 is the stocktaking write-off.
            Assert.Equal(ctrl.wart7, ctrl.wart1 + ctrl.wart2 + ctrl.wart3 + ctrl.wart4 - ctrl.wart5 - ctrl.wart6);
            Assert.Equal(2, frm.dsRaporty.StanMagPoczKonc.Count);
            Assert.Contains("Stan końcowy (na dzień 10-03-2026): " + 34m.ToString("n2"), Strona(frm.raport));
        }

        [Fact]
        public void ObrotyWgKategoriiCPVSumujaDostawyKategorii()
        {
            new KategorieCPV(0, "15500000", "Produkty mleczarskie", 1, "", "", DateTime.Now).Dopisz();
            DaneTestowe.Mleko.nrCPV = "15500000";
            DaneTestowe.Mleko.Modyfikuj();
            // A second unit holds the same code, product and document number; none of it counts here.
            DrugaJednostka("F/1");
            new KategorieCPV(1, "15500000", "Produkty mleczarskie", 1, "", "", DateTime.Now).Dopisz();
            Produkty mleko1 = new Produkty { podmiot = 1, symbol = "MLE", nazwa = "Mleko", jedn = "l", przelicz = 1.03m, nrCPV = "15500000", oper = "" };
            mleko1.Dopisz();
            new Dostawy(1, null, mleko1.idProduktu, "HURT", Dzien.AddDays(-1), 2, 3.5m, false, "F/1", 1, 7, 6.67m, 0.33m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();
            CtrlRaporty ctrl = new CtrlRaporty(CtrlRaporty.OBROTY_WG_KATEGORII_CPV, Dzien);
            RaportyFrm frm = Raport(ctrl, Opcje<OpcjeRptFrm>(f =>
            {
                Pole<DateTimePicker>(f, "datOD").Value = new DateTime(2026, 3, 1);
                Pole<RadioButton>(f, "wszystkieGrupy").Checked = true;
            }));
            // Only unit 0's milk delivery of 35 counts, even though unit 1 has the same code and
            // document number.
            Assert.Equal(35m, Wiersz(frm.dsRaporty.ObrotyKategoriiCPV, "NrCPV = '15500000'")["Wartosc"]);
            string strona = Strona(frm.raport);
            Assert.Contains("Wszystkie grupy", strona);
            Assert.Contains("Produkty mleczarskie", strona);

            frm = Raport(new CtrlRaporty(CtrlRaporty.OBROTY_WG_KATEGORII_CPV, Dzien), Opcje<OpcjeRptFrm>(f =>
            {
                Pole<DateTimePicker>(f, "datOD").Value = new DateTime(2026, 3, 1);
                Pole<RadioButton>(f, "wg3znakow").Checked = true;
            }));
            // Grouping by three characters sums the codes under "155", and the group takes its
            // name from the code.
            DataRow grupa = Wiersz(frm.dsRaporty.ObrotyKategoriiCPV, "NrCPV = '155'");
            Assert.Equal(35m, grupa["Wartosc"]);
            Assert.Equal("Produkty mleczarskie", grupa["Nazwa"]);
        }

        [Fact]
        public void ObrotyWgDostawcowNumerujaDokumentyPZ()
        {
            DrugaJednostka("F/1");
            RaportyFrm frm = Raport(new CtrlRaporty(CtrlRaporty.OBROTY_WG_DOSTAWCOW, Dzien), Opcje<FrmOpcjeDostawy>());
            DataTable dt = frm.dsRaporty.ObrotyKategoriiCPV;
            // Each PZ number joins the delivery date, written as two-digit year, month and day,
            // with the supplier and the document. Only unit 0's two documents are listed, worth 35
            // + 40 = 75.
            Assert.Equal(new[] { "PZ-260309-HURT-F/1", "PZ-260309-HURT-WZ/1" }, dt.Rows.Cast<DataRow>().Select(r => r["Faktura"].ToString()).ToArray());
            Assert.Equal(75m, RaportyFrm.Suma(dt, "Wartosc"));
        }

        [Fact]
        public void SprawdzenieFakturWskazujeFaktureZDostawaWInnymMiesiacu()
        {
            DrugaJednostka("F/2");
            // Invoice F/2 falls inside the chosen month, but its delivery is dated in the previous
            // month, so it is reported with that delivery date.
            new Faktury(0, "HURT", "F/2", null, false, new DateTime(2026, 3, 2), new DateTime(2026, 3, 2), 7, 6.67m, 0.33m, "", DateTime.Now).Dopisz();
            new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", new DateTime(2026, 2, 27), 2, 3.5m, false, "F/2", 1, 7, 6.67m, 0.33m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();
            RaportyFrm frm = Raport(new CtrlRaporty(CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW, Dzien), Opcje<OpcjeRptFrm>(f =>
            {
                Pole<DateTimePicker>(f, "datDO").Value = new DateTime(2026, 3, 31);
                Pole<DateTimePicker>(f, "datOD").Value = new DateTime(2026, 3, 1);
            }));
            DSFakturyDostawy.FakturyRow faktura = (DSFakturyDostawy.FakturyRow)Wiersz(frm.dsFakturyDostawy.Faktury, "");
            Assert.Equal("F/2", faktura.Faktura);
            Assert.Equal(new DateTime(2026, 2, 27), faktura.DataDostawy);
            Assert.Equal(0, frm.dsFakturyDostawy.Dostawy.Count);
        }

        [Fact]
        public void ProtokolInwentaryzacjiPokazujeStanKomisjeIRozchody()
        {
            RaportyFrm raport = null;
            Okna(() => new CtrlRaporty(CtrlRaporty.INWENTARYZACJA_PROTOKOL, Dzien).PokazRaport(null),
                Opcje<FrmOpcjeProtInwentaryzacji>(f =>
                {
                    BazaTestowa.UstawTekst(f, "tbxCzlonek1", "Anna Nowak");
                    BazaTestowa.UstawTekst(f, "tbxCzlonek2", "Jan Kowalski");
                    Pole<CheckBox>(f, "cbxOpcja").Checked = true;
                }),
                (typeof(RaportyFrm), f => { raport = (RaportyFrm)f; f.Close(); }));
            // The protocol shows the stock left after the issues: bread 10, milk 4.
            Assert.Equal(10m, Wiersz(raport.dsRaporty.StanMag, "Nazwa = 'Chleb'")["Stan"]);
            Assert.Equal(4m, Wiersz(raport.dsRaporty.StanMag, "Nazwa = 'Mleko'")["Stan"]);
            Assert.Equal(3.5m, Convert.ToDecimal(Wiersz(raport.dsRaporty.Tables["WydanieDoInwet"], "Nazwa = 'Mleko'")["WartoscWyd"]));
            string strona = Strona(raport.raport);
            Assert.Contains("Komisja inwentaryzacyjna: Anna Nowak, Jan Kowalski", strona);
            Assert.Contains("Wartość księgowa razem: " + 34m.ToString("n2"), strona);
        }

        [Fact]
        public void DokumentPZPokazujePozycjeAPustegoNie()
        {
            // A PZ document is built from a supplier and a document number, with no options
            // dialog, so Przygotuj is called directly.
            RaportyFrm frm = new RaportyFrm(new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, "HURT", "F/1"));
            Assert.True(frm.Przygotuj());
            Assert.Equal(10m, Wiersz(frm.dsRaporty.Dostawy, "Nazwa = 'Mleko'")["Ilosc"]);
            Assert.Contains("Dostawca: HURT Hurtownia Smak", Strona(frm.raport));

            // An unknown document has no items, so Przygotuj returns false and nothing is shown.
            Assert.False(new RaportyFrm(new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, "HURT", "F/9")).Przygotuj());
        }

        /// <summary>Opens a period screen, presses Pokaż and returns the report window it showed.</summary>
        private static RaportyFrm EkranOkresu(Form ekran, string przycisk = "btnPokaz_Click")
        {
            RaportyFrm raport = null;
            // The screen is disposed once its report window has been handled and closed.
            using (ekran)
                Okna(() => BazaTestowa.Wywolaj(ekran, przycisk), (typeof(RaportyFrm), f => { raport = (RaportyFrm)f; f.Close(); }));
            Assert.NotNull(raport);
            return raport;
        }

        [Fact]
        public void JadlospisZaOkresPokazujePosilkiTygodniaBezInwentaryzacji()
        {
            RaportyFrm raport = EkranOkresu(new FrmJadlospisZaOkres(new CtrlRaporty()));
            DataTable dt = (DataTable)raport.raport.DataSource.Recordset;
            // Only the two meals are listed, and the stocktaking entry does not appear.
            Assert.Equal(new[] { "Śniadanie", "Obiad" }, dt.Rows.Cast<DataRow>().Select(r => r["NazwaPosilku"].ToString()).ToArray());
            Assert.Equal("WTOREK", dt.Rows[0]["DzienTygodnia"]);
            Assert.Contains("Okres: od 09-03-2026 do 15-03-2026", Strona(raport.raport));
        }

        [Fact]
        public void ObrotyWgArtykulowSumujaZakupyIWydania()
        {
            RaportyFrm raport = EkranOkresu(new FrmObrotyWgArtykulowZaOkres(new CtrlRaporty()));
            DSProdukty.ObrotyAsortymentowRow mleko = (DSProdukty.ObrotyAsortymentowRow)Wiersz((DataTable)raport.raport.DataSource.Recordset, "Nazwa = 'Mleko'");
            Assert.Equal(10m, mleko.KupionaIlosc);
            Assert.Equal(35m, mleko.KupionaWartoscB);
            // The average price is the gross value over the quantity: 35 / 10 = 3.5.
            Assert.Equal(3.5m, mleko.CenaSredniaB);
            Assert.Equal(6m, mleko.WydanaIlosc);
            Assert.Equal(4m, mleko.StanIlosc);
        }

        [Fact]
        public void DokumentyDostawZaOkresListujaPozycje()
        {
            RaportyFrm raport = EkranOkresu(new FrmPrzychodyZaOkres(new CtrlRaporty()));
            DataTable dt = (DataTable)raport.raport.DataSource.Recordset;
            Assert.Equal(new[] { "F/1", "WZ/1" }, dt.Rows.Cast<DataRow>().Select(r => r["Faktura"].ToString()).ToArray());
            // The two documents together come to 71.43 net and 75 gross.
            Assert.Contains("Razem netto: " + 71.43m.ToString("n2") + ", brutto: " + 75m.ToString("n2"), Strona(raport.raport));
        }

        [Fact]
        public void FakturyZbiorczeZaOkresBezWZIBezRoznic()
        {
            DrugaJednostka("F/7");
            ObrotyDostawcyFakturyFrm ekran = new ObrotyDostawcyFakturyFrm(new CtrlRaporty());
            // The dataset is taken before the button is pressed, and the same object is checked
            // afterwards once the screen has filled it.
            DSDostawcyFaktury ds = Pole<DSDostawcyFaktury>(ekran, "dsDostawcyFaktury");
            RaportyFrm raport = EkranOkresu(ekran, "btnDrukuj_Click");
            // Only unit 0's collective invoice appears, and unit 1's F/7 is left out. Its
            // difference is 0 and it carries no error text.
            DSDostawcyFaktury.FakturyZbiorczeRow f = (DSDostawcyFaktury.FakturyZbiorczeRow)Wiersz(ds.FakturyZbiorcze, "");
            Assert.Equal("F/1", f.FakturaZbiorcza);
            Assert.Equal(0m, f.Roznica);
            Assert.True(f.IsBladNull());
            Assert.Contains("F/1", Strona(raport.raport));
        }

        [Fact]
        public void AnulowanieOpcjiNiePokazujeRaportu()
        {
            Action<Form> anuluj = f => f.Close();
            // For each of these report types, closing the options dialog must leave exactly one
            // window handled, so the report window never opens and the control is marked as
            // cancelled.
            foreach (int typ in new[] { 1, 4, 5, 7, 8, 21 })
            {
                CtrlRaporty ctrl = new CtrlRaporty(typ, Dzien);
                List<Form> okna = Okna(() => ctrl.PokazRaport(null),
                    (typeof(FrmOpcjeRptDziennySzczegolowy), anuluj), (typeof(OpcjeRptFrm), anuluj), (typeof(FrmOpcjeRptMiesiecznyWartosciowy), anuluj),
                    (typeof(FrmOpcjeNiezafakturowaneDostawy), anuluj), (typeof(FrmOpcjeDostawy), anuluj), (typeof(FrmOpcjeProtInwentaryzacji), anuluj),
                    (typeof(RaportyFrm), anuluj));
                Assert.Single(okna);
                Assert.True(ctrl.anuluj);
            }
        }
    }
}
