using System;
using System.Windows.Forms;
using Infra.Bazy;
using Microsoft.VisualBasic;

namespace Obiadek43
{
    /// <summary>
    /// The main window. On start it connects to the database, creates the missing tables, asks for
    /// the entity's password and then loads the entity's settings. It holds the working day, the
    /// meals of the day and the store tree, and its menus open the registers, reports and tools.
    /// </summary>
    public partial class ObiadekGlowna : Form
    {
        /// <summary>
        /// The name of the database appended to Module1.ConnectionString.
        /// </summary>
        public const string NAZWA_BAZY = "Obiadek";

        /// <summary>
        /// Store tree mode: true lists the products alphabetically, false under their categories.
        /// Module1.IndeksProd reads it to decode the tree's node keys.
        /// </summary>
        public static bool produktyAlfabet = false;

        private GlownaCntrl cntrl = new GlownaCntrl();
        private bool zalogowano = false;
        private bool odswiezanie = false;

        public ObiadekGlowna()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects to the database and prepares it: creates the missing tables and, on a new
        /// installation, the entity's row with an empty password, which the login reads.
        /// </summary>
        public static void PrzygotujBaze(string nazwaBazy)
        {
            Module1.db = new DostepBd(Module1.ConnectionString + nazwaBazy);
            Struktury.ZalozTabele();
            Struktury.SprawdzWersjeDB();
        }

        /// <summary>
        /// Fills the five meal slots for the working day: slot k holds meal type k with its name,
        /// whether the meal exists on the day (PosilkiNext in planning mode), its person mix and
        /// its head count.
        /// </summary>
        public static void WczytajPosilki()
        {
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                DanePosilku dp = new DanePosilku { Typ = k, Nazwa = "", JRozklad = "" };
                DefPosilkow def = DefPosilkow.DajObiekt(Module1.podmiot, k);
                if (def != null)
                {
                    dp.Nazwa = def.nazwaPosilku;
                    if (Module1.nextPosilek)
                    {
                        PosilkiNext p = PosilkiNext.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, k);
                        if (p != null)
                            UstawPosilek(dp, p.rozkladOsob, p.iloscDzieci + p.iloscPersonelu + p.iloscPozost);
                    }
                    else
                    {
                        Posilki p = Posilki.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, k);
                        if (p != null)
                            UstawPosilek(dp, p.rozkladOsob, p.iloscDzieci + p.iloscPersonelu + p.iloscPozost);
                    }
                }
                Module1.posilki[k] = dp;
            }
        }

        private static void UstawPosilek(DanePosilku dp, string rozkladOsob, int? lJedzacych)
        {
            dp.Utworzony = true;
            dp.JRozklad = rozkladOsob ?? "";
            dp.lJedzacych = lJedzacych ?? 0;
        }

        /// <summary>
        /// Makes the meal type current, with the meal group it belongs to.
        /// </summary>
        public static void WybierzPosilek(int typ)
        {
            Module1.TypPosilku = typ;
            DefPosilkow def = DefPosilkow.DajObiekt(Module1.podmiot, typ);
            Module1.aktGrupaPosilkow = def == null ? null : GrupyPosilkow.DajObiekt(Module1.podmiot, def.idGrupy);
        }

        private void ObiadekGlowna_Load(object sender, EventArgs e)
        {
            PrzygotujBaze(NAZWA_BAZY);
            using (IntroFrm intro = new IntroFrm())
            {
                intro.ShowDialog();
                if (!intro.logowanieOK)
                {
                    Close();
                    return;
                }
            }
            Module1.InicjacjaBazy();
            Module1.DZISIAJ_DATA = DateTime.Today;
            Module1.BIEZACA_DATA = Module1.DZISIAJ_DATA;
            Text = "Obiadek " + Module1.WERSJA_PROGRAMU;
            zalogowano = true;
            dtpData.Value = Module1.BIEZACA_DATA;
            OdswiezDzien();
        }

        private void ObiadekGlowna_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (zalogowano && Module1.INFRA)
                cntrl.ZapiszStartStop();
        }

        /// <summary>
        /// Reloads everything that depends on the working day: the meals and the store tree.
        /// </summary>
        private void OdswiezDzien()
        {
            WczytajPosilki();
            if (Module1.TypPosilku < 1 || Module1.TypPosilku > Module1.LPOSILKOW || Module1.posilki[Module1.TypPosilku].Nazwa == "")
            {
                Module1.TypPosilku = 0;
                for (int k = Module1.LPOSILKOW; k >= 1; k--)
                    if (Module1.posilki[k].Nazwa != "") Module1.TypPosilku = k;
            }
            WybierzPosilek(Module1.TypPosilku);
            PokazPosilki();
            PokazDrzewo();
        }

        private void PokazPosilki()
        {
            odswiezanie = true;
            RadioButton[] przyciski = { null, rbPosilek1, rbPosilek2, rbPosilek3, rbPosilek4, rbPosilek5 };
            int aktualny = cntrl.DajIndeksAktualnegoPosilku();
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                DanePosilku dp = Module1.posilki[k];
                przyciski[k].Enabled = dp.Nazwa != "";
                przyciski[k].Text = dp.Nazwa == "" ? k + ". -" : k + ". " + dp.Nazwa + (dp.Utworzony ? " (utworzony, osób: " + dp.lJedzacych + ")" : "");
                przyciski[k].Checked = k == aktualny;
            }
            btnUtworzPosilek.Enabled = Module1.aktGrupaPosilkow != null && !cntrl.CzyAktualnyPosilekUtworzony();
            odswiezanie = false;
        }

        private void PokazDrzewo()
        {
            while (!cntrl.PokazDrzewo(MagTree, produktyAlfabet)) { }
            lblSzczegoly.Text = cntrl.PokazSzczegoly(MagTree);
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            if (!zalogowano) return;
            Module1.BIEZACA_DATA = dtpData.Value.Date;
            OdswiezDzien();
        }

        private void rbPosilek_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (odswiezanie || !rb.Checked) return;
            WybierzPosilek((int)rb.Tag);
            PokazPosilki();
        }

        private void btnUtworzPosilek_Click(object sender, EventArgs e)
        {
            string blad = cntrl.UtworzPosilek();
            if (blad.Length > 0)
                MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            WczytajPosilki();
            PokazPosilki();
        }

        private void chkPlanowanie_CheckedChanged(object sender, EventArgs e)
        {
            Module1.nextPosilek = chkPlanowanie.Checked;
            if (zalogowano) OdswiezDzien();
        }

        private void rbZywnosc_CheckedChanged(object sender, EventArgs e)
        {
            Module1.zywnosc = rbZywnosc.Checked;
            Module1.nieZywnosc = !rbZywnosc.Checked;
        }

        private void chkAlfabetycznie_CheckedChanged(object sender, EventArgs e)
        {
            produktyAlfabet = chkAlfabetycznie.Checked;
            if (zalogowano) PokazDrzewo();
        }

        private void MagTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lblSzczegoly.Text = cntrl.PokazSzczegoly(MagTree);
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            new ProduktyCntrl().SzukajProduktu(MagTree, false, this);
        }

        //================================ Kartoteki ====================
        private void mnuGrupyPosilkow_Click(object sender, EventArgs e)
        {
            cntrl.GrupyPosilkow();
            OdswiezDzien();
        }

        private void mnuNormy_Click(object sender, EventArgs e)
        {
            cntrl.GrupyNorm(this);
        }

        private void mnuBazaProduktow_Click(object sender, EventArgs e)
        {
            cntrl.BazaProduktow(this);
            PokazDrzewo();
        }

        private void mnuCPV_Click(object sender, EventArgs e)
        {
            cntrl.CPV(this);
        }

        private void mnuUmowyRamowe_Click(object sender, EventArgs e)
        {
            cntrl.UmowyRamowe(this);
        }

        private void mnuDostawcy_Click(object sender, EventArgs e)
        {
            cntrl.DostawcyDokumenty(this);
            PokazDrzewo();
        }

        //================================ Raporty ====================
        private void mnuRaport_Click(object sender, EventArgs e)
        {
            new CtrlRaporty((int)((ToolStripMenuItem)sender).Tag, Module1.BIEZACA_DATA).PokazRaport(this);
        }

        private void mnuJadlospisOkresowy_Click(object sender, EventArgs e)
        {
            new CtrlRaporty().JadlospisOkresowy(this);
        }

        private void mnuObrotyWgArtykulow_Click(object sender, EventArgs e)
        {
            new CtrlRaporty().ObrotyWgArtykulowWOkresie(this);
        }

        private void mnuDokumentyDostaw_Click(object sender, EventArgs e)
        {
            new CtrlRaporty().DokumentyDostawyZaOkres(this);
        }

        private void mnuObrotyDostawcowFaktur_Click(object sender, EventArgs e)
        {
            new CtrlRaporty().ObrotyWgDostawcowFaktur(this);
        }

        //================================ JPK ====================
        private void mnuJPKMagazyn_Click(object sender, EventArgs e)
        {
            using (FrmMiesiacJPK okres = new FrmMiesiacJPK(Module1.BIEZACA_DATA))
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Plik XML (*.xml)|*.xml" })
            {
                if (okres.ShowDialog(this) != DialogResult.OK) return;
                sfd.FileName = "JPK_MAG_" + okres.rok + "_" + okres.mies.ToString("00") + ".xml";
                if (sfd.ShowDialog(this) != DialogResult.OK) return;
                if (new CntrlJPKMagazyn(sfd.FileName, okres.mies, okres.rok).GenerujJPKMagazyn())
                    MessageBox.Show("Funkcja została wykonana");
            }
        }

        private void mnuParametryAdministratora_Click(object sender, EventArgs e)
        {
            using (Administracja.FrmParametryAdministratora frm = new Administracja.FrmParametryAdministratora())
                frm.ShowDialog(this);
        }

        //================================ Serwis ====================
        private void mnuKopiaDoTekstu_Click(object sender, EventArgs e)
        {
            cntrl.KopiaDoTekstu(lblSlad);
        }

        private void mnuWczytanieKopii_Click(object sender, EventArgs e)
        {
            cntrl.WczytanieKopiiZTekstu(lblSlad);
            OdswiezDzien();
        }

        private void mnuImport42_Click(object sender, EventArgs e)
        {
            cntrl.importZWersji42(lblSlad);
            OdswiezDzien();
        }

        /// <summary>
        /// The rounding fixes work on the month of the working day, after the user confirms it.
        /// </summary>
        private bool PotwierdzOkres(string tytul, out DateTime od, out DateTime dO)
        {
            od = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dO = od.AddMonths(1).AddDays(-1);
            return MessageBox.Show(tytul + " za okres " + od.ToString("dd-MM-yyyy") + " - " + dO.ToString("dd-MM-yyyy") + "?",
                "Potwierdź", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void mnuZaokragleniaWydan_Click(object sender, EventArgs e)
        {
            DateTime od, dO;
            if (!PotwierdzOkres("Poprawić zaokrąglenia wydań", out od, out dO)) return;
            lblSlad.Visible = true;
            CtrlWydania.PoprawZaokraglenia(lblSlad, od, dO);
            lblSlad.Visible = false;
        }

        private void mnuZaokragleniaDostaw_Click(object sender, EventArgs e)
        {
            DateTime od, dO;
            if (!PotwierdzOkres("Poprawić zaokrąglenia dostaw", out od, out dO)) return;
            lblSlad.Visible = true;
            Dostawy.PoprawZaokraglenia(Module1.podmiot, lblSlad, od, dO);
            lblSlad.Visible = false;
        }

        private void mnuWydaniaDostawy_Click(object sender, EventArgs e)
        {
            int idDostawy;
            if (!int.TryParse(Interaction.InputBox("Numer dostawy:", "Sprawdź wydania dostawy", ""), out idDostawy)) return;
            decimal roznica = CtrlWydania.SprWydaniaDlaDostawy(idDostawy, false);
            MessageBox.Show("Różnica wartości dostawy i jej wydań: " + roznica.ToString("n2"), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
