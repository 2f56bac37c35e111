/*
 * Tests for the service tools, each run against a new test database seeded by DaneTestowe.Kuchnia.
 * Each test also gets its own temporary folder, and every folder dialog is pointed at it. Backup
 * and restore move one text file per table through that folder. Restored tables are checked by
 * comparing Zawartosc snapshots taken before and after. WFolderze answers the folder dialog from a
 * Windows Forms timer while BazaTestowa.Komunikat runs the tool and collects its message box
 * texts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The Service menu's tools through GlownaCntrl, CtrlWydania and Dostawy: text backup and restore,
    /// import from 4.2, rounding fixes and the service log.
    /// </summary>
    [Collection("Baza")]
    public class SerwisTesty : IDisposable
    {
        /// <summary>
        /// The tables compared after a restore; Zawartosc reads them in this order, so snapshot
        /// index i always pairs with Tabele[i].
        /// </summary>
        private static readonly string[] Tabele = {
            "Podmioty", "Dostawcy", "Faktury", "Kategorie", "GrupyNorm", "GrupyPosilkow", "DefPosilkow",
            "Posilki", "Produkty", "PrzydzialKategorii", "Dostawy", "Wydanie", "Parametry" };

        /// <summary>
        /// A new GUID per test instance keeps each test's folder apart, so .txt or .wczytano files
        /// from another test never reach a restore.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ObiadekTestSerwis" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a fresh
        /// ObiadekTestSerwis database, the test kitchen, the fixed current date and an empty
        /// folder.
        /// </summary>
        public SerwisTesty()
        {
            BazaTestowa.Nowa("ObiadekTestSerwis");
            DaneTestowe.Kuchnia();
            Module1.BIEZACA_DATA = DaneTestowe.Dzien;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive because backups, test input files and renamed .wczytano
            // files stay in the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>Runs the action, answering its folder dialog with the test folder; returns the message box texts.</summary>
        private string WFolderze(Action dzialanie)
        {
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // inside a modal dialog's own loop, so it can answer a dialog the action is blocked
            // on.
            using (Timer zegar = new Timer { Interval = 100 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // Only a form whose type is named DialogForm is answered; any other open
                        // form is skipped.
                        if (f.GetType().Name != "DialogForm") continue;
                        // The FolderBrowserDialog is read by reflection from the form's private
                        // field owner; if that field is absent, GetField returns null and the tick
                        // handler throws.
                        FolderBrowserDialog fd = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        fd.SelectedPath = folder;
                        // Setting DialogResult closes the modal form, and the tool carries on with
                        // SelectedPath as the chosen folder.
                        f.DialogResult = DialogResult.OK;
                        break;
                    }
                };
                zegar.Start();
                // The using block disposes the timer once the action returns, so it cannot answer
                // dialogs opened by a later call.
                return BazaTestowa.Komunikat(dzialanie);
            }
        }

        /// <summary>
        /// The table name is concatenated into the SQL, so only the fixed names from Tabele are
        /// passed in.
        /// </summary>
        private static string Zawartosc(string tabela)
        {
            DataTable dt = Module1.db.PolDajDT_DA("select * from " + tabela);
            // Each row becomes its values joined by "|", one row per line, sorted as text, so the
            // comparison does not depend on the order the database returns rows in.
            return string.Join("\n", dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(t => t));
        }

        [Fact]
        public void KopiaWczytanaDoPustejBazyDajeTeSameWiersze()
        {
            // The menu holds a comma, single and double quotes and a line break, so the row only
            // matches after restore if the text format keeps all of them.
            new Posilki { podmiot = 0, dataPosilku = DaneTestowe.Dzien, typ = 2, iloscDzieci = 15, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "1:15", menu = "Zupa, 'mleczna'\r\n\"kakao\"", oper = "" }.Dopisz();
            // An issue of 4 from the milk delivery to the meal added just above gives Wydanie a
            // row whose keys point to Posilki and Dostawy.
            new Wydanie(0, DaneTestowe.Dzien, 2, DaneTestowe.DostawaMleka.idDostawy, 4, 1, 14, "", DateTime.Now).Dopisz();
            Label slad = new Label();
            Assert.Equal("Funkcja została wykonana", WFolderze(() => new GlownaCntrl().KopiaDoTekstu(slad)));
            // The snapshot is taken after the backup has run, so it reflects exactly the data that
            // was written out.
            string[] przed = Tabele.Select(Zawartosc).ToArray();

            // The second, empty database replaces the first; the backup files stay in the folder
            // for the restore to read.
            BazaTestowa.Nowa("ObiadekTestSerwisPusta");
            Assert.Equal("Funkcja została wykonana", WFolderze(() => new GlownaCntrl().WczytanieKopiiZTekstu(slad)));
            for (int i = 0; i < Tabele.Length; i++)
                Assert.Equal(przed[i], Zawartosc(Tabele[i]));
            // A table file that was read in is kept under the same name plus .wczytano.
            Assert.True(File.Exists(Path.Combine(folder, "Dostawy.txt.wczytano")));

            // The identity counters go on after the restored ids.
            Dostawy nowa = new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", DaneTestowe.Dzien, 1, 3.5m, false, "F/1", 2, 3.5m, 3.33m, 0.17m, 5, "5%", false, null, "", "", DateTime.Now);
            // Dopisz fills idDostawy; its being above the restored milk delivery's id shows the
            // restored ids were kept and new ones follow them.
            nowa.Dopisz();
            Assert.True(nowa.idDostawy > DaneTestowe.DostawaMleka.idDostawy);
        }

        [Fact]
        public void WczytaniePomijaPowtorzonyWierszAKluczObcyPytaOKontynuacje()
        {
            // One supplier in the backup text format: quoted strings and a date as a SQL CONVERT
            // with style 121, which carries milliseconds.
            string wiersz = "'PIEK','Piekarnia','',CONVERT(DATETIME, '2026-03-01 07:30:00.000', 121)";
            // The same row twice for podmiot 0; the restore skips the repeat, so one row remains.
            File.WriteAllText(Path.Combine(folder, "Dostawcy.txt"), "[Podmiot],[IdDostawcy],[Nazwa],[Oper],[DataCzas]\n0," + wiersz + "\n0," + wiersz + "\n");
            // The invoice names supplier BRAK, which no Dostawcy row holds, so its insert breaks
            // the foreign key.
            File.WriteAllText(Path.Combine(folder, "Faktury.txt"), "[Podmiot],[IdDostawcy],[Faktura],[FakturaZbiorcza],[DokWZ],[DataWystawienia],[DataDostawy],[Wartosc],[WartoscNetto],[WartoscVAT],[Oper],[DataCzas]\n"
                + "0,'BRAK','F/9',null,0,null,null,1,1,0,'',CONVERT(DATETIME, '2026-03-01', 120)\n");
            string komunikaty = WFolderze(() => new GlownaCntrl().WczytanieKopiiZTekstu(new Label()));

            Assert.Equal(1, Module1.db.PolDajInt("select count(*) from Dostawcy"));
            // The time of day from the style-121 string survives the restore as 07:30:00.
            Assert.Equal(new DateTime(2026, 3, 1, 7, 30, 0), Dostawcy.DajObiekt(0, "PIEK").dataCzas);
            Assert.True(File.Exists(Path.Combine(folder, "Dostawcy.txt.wczytano")));
            Assert.Contains("FOREIGN KEY", komunikaty);
            Assert.Contains("Kontynuować wczytywanie pliku?", komunikaty);
            // Faktury.txt keeps its name, unlike Dostawcy.txt, so a file that hit an error is not
            // marked as read.
            Assert.True(File.Exists(Path.Combine(folder, "Faktury.txt")));
        }

        [Fact]
        public void ImportZWersji42DopisujeDoBiezacegoPodmiotu()
        {
            // The 4.2 format of Dostawcy has no Podmiot column; the row is expected under the
            // current podmiot 0.
            File.WriteAllText(Path.Combine(folder, "Dostawcy.txt"), "[IdDostawcy],[Nazwa],[Oper],[DataCzas]\n'PIEK','Piekarnia','',CONVERT(DATETIME, '2026-03-01', 120)\n");
            // Rows of podmiot 7 with the IloscPracKuchni column; the first is expected under
            // podmiot 0, with its kitchen staff count 1 landing in iloscPozost.
            File.WriteAllText(Path.Combine(folder, "Posilki.txt"), "[Podmiot],[DataPosilku],[Typ],[IloscDzieci],[IloscPersonelu],[IloscPracKuchni],[RozkladOsob],[Menu],[Oper],[DataCzas]\n"
                + "7,CONVERT(DATETIME, '2026-03-11', 120),1,18,2,1,'1:18','Kasza','',CONVERT(DATETIME, '2026-03-11', 120)\n"
                + "7,CONVERT(DATETIME, '2026-03-11', 120),9,0,0,0,'','','',CONVERT(DATETIME, '2026-03-11', 120)\n");
            // This issue points to the type-9 meal above and to the existing milk delivery, so it
            // can only load once Posilki is in.
            File.WriteAllText(Path.Combine(folder, "Wydanie.txt"), "[Podmiot],[DataPosilku],[Typ],[IdDostawy],[Ilosc],[ProcSpozycia],[WartoscP],[Oper],[DataCzas]\n"
                + "7,CONVERT(DATETIME, '2026-03-11', 120),9," + DaneTestowe.DostawaMleka.idDostawy + ",1.000,1.000,3.50,'',CONVERT(DATETIME, '2026-03-11', 120)\n");
            // The import is expected to finish without showing any message box.
            Assert.Equal("", WFolderze(() => new GlownaCntrl().importZWersji42(new Label())));

            Assert.Equal("Piekarnia", Dostawcy.DajObiekt(0, "PIEK").nazwa);
            Posilki p = Posilki.DajObiekt(0, new DateTime(2026, 3, 11), 1);
            Assert.Equal(18, p.iloscDzieci);
            Assert.Equal(1, p.iloscPozost);
            Assert.True(File.Exists(Path.Combine(folder, "Posilki.txt.wczytano")));
            // The 4.2 stocktaking meal and its issue (type 9) arrive as the stocktaking type -1.
            Assert.True(Posilki.CzyIstnieje(0, new DateTime(2026, 3, 11), Module1.OZN_INWENT));
            Assert.Equal(1m, Wydanie.DajObiekt(0, new DateTime(2026, 3, 11), Module1.OZN_INWENT, DaneTestowe.DostawaMleka.idDostawy).ilosc);
            // The key from Wydanie to Posilki is back after the type fix-up.
            Exception blad = Assert.ThrowsAny<Exception>(() => new Wydanie(0, new DateTime(2026, 3, 12), 1, DaneTestowe.DostawaMleka.idDostawy, 1, 1, 3.5m, "", DateTime.Now).Dopisz());
            Assert.Contains("FOREIGN KEY", blad.Message);
        }

        [Fact]
        public void PoprawaZaokraglenDoprowadzaWydaniaDoWartosciDostawy()
        {
            // .Value throws if the test kitchen left the milk delivery unsaved.
            int id = DaneTestowe.DostawaMleka.idDostawy.Value;
            // Three issues of one delivery on three days: 3.333 + 3.333 + 3.334 = 10 units, each
            // priced 11.67, totalling 35.01 against the delivery's 35.00 (10 at 3.50, the value
            // the issue tests give it).
            DateTime[] dni = { DaneTestowe.Dzien, DaneTestowe.Dzien.AddDays(1), DaneTestowe.Dzien.AddDays(2) };
            foreach (DateTime d in dni)
            {
                new Posilki { podmiot = 0, dataPosilku = d, typ = 2, iloscDzieci = 15, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "", menu = "", oper = "" }.Dopisz();
                new Wydanie(0, d, 2, id, d == dni[2] ? 3.334m : 3.333m, 1, 11.67m, "", DateTime.Now).Dopisz();
            }
            // The returned difference is delivery value minus the sum of issues: 35.00 − 35.01 =
            // −0.01.
            Assert.Equal(-0.01m, CtrlWydania.SprWydaniaDlaDostawy(id, true));

            // The fix for March takes the cent off the last day's issue only: 11.67 − 0.01 =
            // 11.66.
            CtrlWydania.PoprawZaokraglenia(new Label(), new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            Assert.Equal(11.67m, Wydanie.DajObiekt(0, dni[0], 2, id).wartoscP);
            Assert.Equal(11.66m, Wydanie.DajObiekt(0, dni[2], 2, id).wartoscP);
            // The issues now add up to 11.67 + 11.67 + 11.66 = 35.00, so the difference is 0.
            Assert.Equal(0m, CtrlWydania.SprWydaniaDlaDostawy(id, false));
        }

        [Fact]
        public void PoprawaZaokraglenDostawPoprawiaGroszeIOstrzegaODuzejRoznicy()
        {
            // 2.5 × 3.99 = 9.975, which rounds to 9.98, one cent above the stored 9.97.
            Dostawy grosz = new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", DaneTestowe.Dzien, 2.5m, 3.99m, false, "F/1", 2, 9.97m, 9.5m, 0.47m, 8, "8%", false, null, "", "", DateTime.Now);
            grosz.Dopisz();
            Dostawy duza = DaneTestowe.DostawaMleka;
            // 10 × 3.5 = 35 against 30 is a difference of 5.00, which the fix reports but leaves
            // alone.
            duza.wartosc = 30;
            duza.Modyfikuj();

            string komunikat = BazaTestowa.Komunikat(() => Dostawy.PoprawZaokraglenia(0, new Label(), new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            Dostawy x = Dostawy.DajObiekt(0, grosz.idDostawy.Value);
            // The value becomes 9.98; at 8% VAT the net is 9.98 / 1.08 = 9.2407, which rounds to
            // 9.24, and VAT is 9.98 − 9.24 = 0.74.
            Assert.Equal(9.98m, x.wartosc);
            Assert.Equal(9.24m, x.wartoscNetto);
            Assert.Equal(0.74m, x.wartoscVAT);
            Assert.Contains("Różnica między ilość*cena i wartość = " + 5m.ToString("n2"), komunikat);
            Assert.Equal(30m, Dostawy.DajObiekt(0, duza.idDostawy.Value).wartosc);
        }

        [Fact]
        public void DziennikSerwisuZapisujeWpisPoSesjiSerwisowej()
        {
            // The session start has 250 ms, so the key the entry is found and deleted by includes
            // a fraction of a second.
            Module1.OperINFRA = "XA";
            Module1.startINFRA = new DateTime(2026, 3, 10, 8, 15, 30, 250);
            // The timer answers the form for saving service work: kind index 1, a description and
            // a click on save.
            using (Timer zegar = new Timer { Interval = 100 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!(f is Administracja.FrmZapiszDaneOPracachSerwisowych)) continue;
                        ((ComboBox)f.Controls["cbxRodzaj"]).SelectedIndex = 1;
                        BazaTestowa.UstawTekst(f, "tbxOpis", "Kopia bazy");
                        BazaTestowa.Wywolaj(f, "btnZapisz_Click");
                        break;
                    }
                };
                zegar.Start();
                new GlownaCntrl().ZapiszStartStop();
            }
            // The lookup uses the exact start time set above, fraction included.
            Serwis wpis = Serwis.DajObiekt(0, 'T', Module1.startINFRA);
            Assert.Equal("Kopia bazy", wpis.opis);
            Assert.Equal("XA", wpis.oper);
            // The entry, read back with its fractions of a second, can be deleted.
            wpis.Usun();
            Assert.False(Serwis.CzyIstnieje(0, 'T', Module1.startINFRA));
        }
    }
}
