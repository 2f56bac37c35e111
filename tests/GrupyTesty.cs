/*
 * These tests work through norm groups, meal groups, meal types and head counts by filling the
 * controllers' forms the way a user would. BazaTestowa.WOknie takes two delegates. The first fills
 * the form and the second is the controller call that opens it, and that call's result is captured
 * for the checks. DodajGrupeNorm is the shared setup: a norm group "P" with norms 1 and 2. Some
 * tests then add meal groups and meals directly through the domain classes, and check that norms
 * and groups still in use cannot be deleted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Meal groups, meal types, head counts and nutrition norms, through the forms' controllers.
    /// </summary>
    [Collection("Baza")]
    public class GrupyTesty
    {
        public GrupyTesty()
        {
            BazaTestowa.Nowa("ObiadekTestGrupy");
        }

        /// <summary>A norm group "P" with norms 1 and 2, entered through FrmGrupyNormDM.</summary>
        private GrupyNorm DodajGrupeNorm()
        {
            GrupyNorm grupa = null;
            // The form is filled and saved from the first delegate. DodajGrupe returns the group
            // it saved, and that group is stored in grupa.
            BazaTestowa.WOknie<FrmGrupyNormDM>(f =>
            {
                BazaTestowa.UstawTekst(f, "tbxSymbol", "P");
                BazaTestowa.UstawTekst(f, "tbxNazwa", "Przedszkole 3-6 lat");
                BazaTestowa.Pole<ComboBox>(f, "cbxPlec").SelectedItem = "DZIECI";
                BazaTestowa.Pole<NumericUpDown>(f, "nudWiekOd").Value = 4;
                BazaTestowa.Pole<NumericUpDown>(f, "nudWiekDo").Value = 6;
                BazaTestowa.Pole<ComboBox>(f, "cbxAktywnosc").SelectedItem = "Umiarkowana";
                BazaTestowa.Wywolaj(f, "btnDodajNorme_Click");
                // Each click adds one norm row to dtNormy. The two clicks give rows 0 and 1, which
                // are saved as norms 1 and 2.
                BazaTestowa.Wywolaj(f, "btnDodajNorme_Click");
                DataTable normy = BazaTestowa.Pole<DataTable>(f, "dtNormy");
                normy.Rows[0]["Kalorie"] = 1400;
                normy.Rows[1]["Kalorie"] = 1600;
                BazaTestowa.Wywolaj(f, "btnZapisz_Click");
            }, () => grupa = new NormyCntrl().DodajGrupe(null));
            return grupa;
        }

        [Fact]
        public void GrupaNormZDwiemaNormamiZapisanaIOdczytana()
        {
            Assert.Equal("P", DodajGrupeNorm().grupaNorm);
            Assert.Equal("Przedszkole 3-6 lat", GrupyNorm.DajObiekt("P").nazwaGrupyNorm);
            DataRowCollection normy = Normy.DajNormyGrupy("P", new DataSet()).Tables["Normy"].Rows;
            Assert.Equal(2, normy.Count);
            Normy druga = Normy.DataRow2Normy(normy[1]);
            // The norm ids follow the order the rows were added in, so the second row becomes norm
            // 2 with 1600 calories.
            Assert.Equal(2, druga.idNormy);
            Assert.Equal(1600, druga.kalorie);
            string[] opis = new NormyCntrl().RozbijOpis(druga.opisNormy);
            Assert.Equal("DZIECI", opis[0]);
            // RozbijOpis splits the stored description. The sex chosen on the form is at index 0
            // and the activity level at index 4.
            Assert.Equal("Umiarkowana", opis[4]);
        }

        [Fact]
        public void GrupaPosilkowZapisanaZGrupaNormIDomyslnymiIlosciami()
        {
            DodajGrupeNorm();
            ParametryCntrl cntrl = new ParametryCntrl();
            GrupyPosilkow grupa = null;
            string komunikat = "";
            BazaTestowa.WOknie<GrupyPosilkowDMFrm>(f =>
            {
                // The first save is made before any name is typed, so it is refused and the form
                // stays open for the second save.
                komunikat = BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(f, "btnZapisz_Click"));
                BazaTestowa.UstawTekst(f, "tbxNazwa", "Dzieci");
                BazaTestowa.Pole<Infra.Formy.InfraC1Combo>(f, "cbxNormy").SelectedValue = "P";
                BazaTestowa.Wywolaj(f, "btnZapisz_Click");
            }, () => grupa = cntrl.DodajGrupePosilkow(null));
            Assert.Equal("Brak nazwy grupy posiłków", komunikat);
            grupa = GrupyPosilkow.DajObiekt(0, grupa.idGrupy);
            Assert.Equal("P", grupa.grupaNorm);
            // This test never set the share of daily intake, so 0.75 is the value the new group
            // gets by default.
            Assert.Equal(0.75m, grupa.procDziennegoSpoz);

            BazaTestowa.WOknie<GrupyPosilkowIlosciOsobFrm>(f =>
            {
                BazaTestowa.Pole<NumericUpDown>(f, "nudDzieci").Value = 20;
                BazaTestowa.Pole<NumericUpDown>(f, "nudPersonel").Value = 3;
                DataTable rozklad = BazaTestowa.Pole<DataTable>(f, "dtRozklad");
                // The rows of dtRozklad follow the norms of group P in order, so row 0 belongs to
                // norm 1 and row 1 to norm 2.
                rozklad.Rows[0]["Osob"] = 15;
                rozklad.Rows[1]["Osob"] = 5;
                BazaTestowa.Wywolaj(f, "btnZapisz_Click");
            }, () => cntrl.IlosciGrupyPosilkow(grupa, null));
            grupa = GrupyPosilkow.DajObiekt(0, grupa.idGrupy);
            Assert.Equal(20, grupa.domyslnaIloscDzieci);
            Assert.Equal(3, grupa.domyslnaIloscPersonelu);
            // The split is stored as norm:count pairs joined with semicolons, here 15 people on
            // norm 1 and 5 on norm 2.
            Assert.Equal("1:15;2:5", grupa.domyslnyRozklad);
        }

        [Fact]
        public void TypPosilkuDodanyPrzeniesionyIUsuniety()
        {
            DodajGrupeNorm();
            new GrupyPosilkow { podmiot = 0, idGrupy = 1, nazwaGrupy = "Dzieci", grupaNorm = "P", procDziennegoSpoz = 1, oper = "" }.Dopisz();
            new GrupyPosilkow { podmiot = 0, idGrupy = 2, nazwaGrupy = "Personel", grupaNorm = "P", procDziennegoSpoz = 1, oper = "" }.Dopisz();
            ParametryCntrl cntrl = new ParametryCntrl();
            DefPosilkow obiad = null;
            BazaTestowa.WOknie<DefPosilkowDMFrm>(f =>
            {
                BazaTestowa.Pole<Infra.Formy.InfraNumericEdit>(f, "nedTyp").Value = 1;
                BazaTestowa.UstawTekst(f, "tbxNazwa", "obiad");
                // The name is typed as "obiad" and stored as "Obiad", so leaving the field raises
                // the first letter.
                BazaTestowa.Wywolaj(f, "tbxNazwa_Leave");
                BazaTestowa.Wywolaj(f, "btnZapisz_Click");
            }, () => obiad = cntrl.DodajDefPosilku(GrupyPosilkow.DajObiekt(0, 1), null));
            Assert.Equal(1, obiad.typ);
            Assert.Equal("Obiad", DefPosilkow.DajObiekt(0, 1).nazwaPosilku);

            using (DefPosilkowGrupaFrm frm = new DefPosilkowGrupaFrm(obiad))
            {
                // The form is shown first so the combo box is filled from its data before
                // SelectedValue is set.
                frm.Show();
                BazaTestowa.Pole<ComboBox>(frm, "cbxGrupa").SelectedValue = 2;
                BazaTestowa.Wywolaj(frm, "btnZapisz_Click");
            }
            Assert.Equal(2, DefPosilkow.DajObiekt(0, 1).idGrupy);

            // The meal type was moved to group 2, so it is deleted through that group.
            cntrl.UsunPosilek(GrupyPosilkow.DajObiekt(0, 2), DefPosilkow.DajObiekt(0, 1));
            Assert.False(DefPosilkow.CzyIstnieje(0, 1));
        }

        [Fact]
        public void NormaIGrupaNormWUzyciuNieSaUsuwane()
        {
            DodajGrupeNorm();
            new GrupyPosilkow { podmiot = 0, idGrupy = 1, nazwaGrupy = "Dzieci", grupaNorm = "P", domyslnyRozklad = "1:15",
                procDziennegoSpoz = 1, oper = "" }.Dopisz();
            new DefPosilkow { podmiot = 0, typ = 1, nazwaPosilku = "Obiad", idGrupy = 1, oper = "" }.Dopisz();
            // The meal's split "1:3;2:2" uses both norm 1 and norm 2. This is what blocks deleting
            // either of them.
            new Posilki { podmiot = 0, dataPosilku = DateTime.Today, typ = 1, iloscDzieci = 5, rozkladOsob = "1:3;2:2", menu = "", oper = "" }.Dopisz();

            NormyCntrl cntrl = new NormyCntrl();
            string komunikaty = "";
            BazaTestowa.WOknie<FrmGrupyNormDM>(f =>
            {
                DataGridView siatka = BazaTestowa.Pole<DataGridView>(f, "dgvNormy");
                // The rows are tried second first, then first, so each norm meets the check while
                // both still exist.
                foreach (int wiersz in new[] { 1, 0 })
                {
                    siatka.CurrentCell = siatka.Rows[wiersz].Cells["IdNormy"];
                    // The refusal messages are joined with "|" so one assertion can check both of
                    // them in order.
                    komunikaty += BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(f, "btnUsunNorme_Click")) + "|";
                }
                BazaTestowa.Wywolaj(f, "btnZapisz_Click");
            }, () => cntrl.ZmienGrupe(GrupyNorm.DajObiekt("P"), null));
            Assert.Equal("Norma jest używana w posiłkach - usuwanie niemożliwe|Norma jest używana w posiłkach - usuwanie niemożliwe|", komunikaty);
            // The meal belongs to group 1 through its meal type.
            Assert.Single(Posilki.DajPosilkiDlaGrupy(0, 1, new DataSet()).Tables["Posilki"].Rows);
            // Saving the form after both refusals still leaves the two norms in place.
            Assert.Equal(2, Normy.DajNormyGrupy("P", new DataSet()).Tables["Normy"].Rows.Count);

            using (FrmGrupyNorm frm = new FrmGrupyNorm(cntrl))
            {
                frm.Show();
                // WczytajGrupy is private. It is called by reflection to load the groups and
                // select "P" before deleting.
                frm.GetType().GetMethod("WczytajGrupy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { "P" });
                Assert.Equal("Grupa norm jest przypisana do grupy posiłków - usuwanie niemożliwe",
                    BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "btnUsun_Click")));
            }
            // The refusal comes from meal group 1, which has norm group P assigned.
            Assert.True(GrupyNorm.CzyIstnieje("P"));
        }
    }
}
