/*
 * Tests for start-up on a new test database. The first checks that Struktury.ZalozTabele creates
 * the expected tables and foreign keys and keeps existing rows on a second run. The second changes
 * the password through ZmianaHasla, then logs in through IntroFrm and ends the main window from
 * its login form.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Infra.Narzedzia;
using Xunit;

namespace Obiadek43.Tests
{
    [Collection("Baza")]
    public class StartTesty
    {
        /// <summary>
        /// Every table the structure is expected to hold; both lists are sorted before comparing,
        /// so an extra or missing table fails the test.
        /// </summary>
        private static readonly string[] Tabele = {
            "WersjaDB", "Podmioty", "Dostawcy", "FakturyZbiorcze", "Faktury", "Kategorie", "KategorieCPV",
            "GrupyNorm", "Normy", "Parametry", "GrupyPosilkow", "DefPosilkow", "Posilki", "Produkty",
            "DefProdInstZywZyw", "PrzydzialKategorii", "Dostawy", "Wydanie", "UmowyRamowe", "Umowy_CPVWZZ",
            "XWersjaDb", "XTrigger", "PosilkiNext", "WydanieNext", "Serwis" };

        [Fact]
        public void ZalozTabeleTworzyTabeleIKluczeObceIZostawiaIstniejace()
        {
            BazaTestowa.Nowa("ObiadekTestStart");
            ArrayList nazwy = new AnalizaBazySql(Module1.db).DajNazwyTabel();
            Assert.Equal(Tabele.OrderBy(t => t), nazwy.Cast<object>().Select(t => t.ToString()).OrderBy(t => t));

            // A meal type of a meal group that does not exist breaks the foreign key to GrupyPosilkow.
            Exception blad = Assert.ThrowsAny<Exception>(() =>
                new DefPosilkow { podmiot = 0, typ = 1, nazwaPosilku = "Obiad", idGrupy = 99, oper = "" }.Dopisz());
            Assert.Contains("FOREIGN KEY", blad.Message);

            // A row added before ZalozTabele runs again has to survive that run, and podmiot 0 has
            // to remain.
            new Kategorie { podmiot = 0, nazwa = "Warzywa", norma = 1, procentNormy = 1, opis = "", nr = 1, oper = "" }.Dopisz();
            Struktury.ZalozTabele();
            Assert.Equal(1, Module1.db.PolDajInt("select count(*) from Kategorie"));
            Assert.True(Podmioty.CzyIstnieje(0));
        }

        [Fact]
        public void LogowanieIZmianaHasla()
        {
            BazaTestowa.Nowa("ObiadekTestLogowanie");
            using (ZmianaHasla zmiana = new ZmianaHasla())
            {
                // The arguments are the current password, the new one and its repeat; a fresh
                // database accepts an empty current password.
                Assert.Equal("Niepoprawne hasło do bazy danych!", zmiana.ZmienHaslo("zle", "kucharz", "kucharz"));
                Assert.Equal("Nowe hasło i jego powtórzenie różnią się!", zmiana.ZmienHaslo("", "kucharz", "kucharka"));
                Assert.Equal("", zmiana.ZmienHaslo("", "kucharz", "kucharz"));
            }
            // After the successful change, the new password is stored on podmiot 0.
            Assert.Equal("kucharz", Podmioty.DajObiekt(0).hasloPodm);

            using (IntroFrm intro = new IntroFrm())
            {
                BazaTestowa.UstawTekst(intro, "HasloTxt", "zle");
                string komunikat = BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(intro, "DalejBtn_Click"));
                Assert.Equal("Niepoprawne hasło do bazy danych!", komunikat);
                Assert.False(intro.logowanieOK);

                BazaTestowa.UstawTekst(intro, "HasloTxt", "kucharz");
                // With the changed password the same button now logs in.
                BazaTestowa.Wywolaj(intro, "DalejBtn_Click");
                Assert.True(intro.logowanieOK);
            }

            // "Zakończ" on the login of the main window ends it without an exception.
            ObiadekGlowna glowna = new ObiadekGlowna();
            // WOknie answers the IntroFrm shown while Application.Run runs the main window;
            // closing it ends the run and disposes glowna.
            BazaTestowa.WOknie<IntroFrm>(intro => BazaTestowa.Wywolaj(intro, "ZamknijBtn_Click"), () => Application.Run(glowna));
            Assert.True(glowna.IsDisposed);
        }
    }
}
