/*
 * The application's main window and the static helpers that its dialogs share for the working day.
 * On load it prepares the database and shows the login dialog, and only a successful login loads
 * the day. The day's state lives in Module1 statics: BIEZACA_DATA, TypPosilku, nextPosilek, the
 * posilki slots and aktGrupaPosilkow. Handlers change that state and then call OdswiezDzien, which
 * runs WczytajPosilki, WybierzPosilek, PokazPosilki (which ends in PokazJadlospis and
 * PoliczPosilki) and PokazDrzewo, in that order. PoliczPosilki adds into the slot objects that
 * WczytajPosilki creates, so the slots must be loaded before totals are computed. Menu items hand
 * work to the controllers and then reload what the work changed.
 */
using System;
using System.Data;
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

        /// <summary>
        /// One controller for the whole life of the form; the store tree, meal creation, norms and
        /// service tools all go through it.
        /// </summary>
        private GlownaCntrl cntrl = new GlownaCntrl();
        /// <summary>
        /// Set only after login and the day's setup. The date handler and the closing save check
        /// it, so nothing reads the day before it exists.
        /// </summary>
        private bool zalogowano = false;
        /// <summary>
        /// True while PokazPosilki sets the radio buttons, so rbPosilek_CheckedChanged ignores
        /// those changes and does not re-enter the refresh.
        /// </summary>
        private bool odswiezanie = false;
        /// <summary>
        /// The product picked in the tree or found by search, or 0 when a node that is not a
        /// product is selected; btnWydaj needs a value above 0.
        /// </summary>
        private int idProduktu = 0;
        /// <summary>
        /// The day's issues filtered to the current meal type and bound to the menu grid; btnCofnij
        /// reads the selected row through it.
        /// </summary>
        private DataView wydaniaDnia;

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
            // The database name is appended to the shared connection string, and Module1.db is
            // replaced on each call.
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
            // Slots run from 1 to LPOSILKOW; index 0 is never filled, so Module1.posilki needs
            // LPOSILKOW + 1 entries.
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                // An empty name marks an undefined meal type; PokazPosilki disables its button and
                // OdswiezDzien never picks it.
                DanePosilku dp = new DanePosilku { Typ = k, Nazwa = "", JRozklad = "" };
                DefPosilkow def = DefPosilkow.DajObiekt(Module1.podmiot, k);
                // Without a definition the slot keeps an empty name and Utworzony stays false.
                if (def != null)
                {
                    dp.Nazwa = def.nazwaPosilku;
                    // The head count is the sum of the three groups, for example 20 + 3 + 1 = 24.
                    // If the sum is null, UstawPosilek stores 0.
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
                // Each call puts a new object in the slot, which drops the totals from an earlier
                // PoliczPosilki; the totals must be recomputed afterwards.
                Module1.posilki[k] = dp;
            }
        }

        private static void UstawPosilek(DanePosilku dp, string rozkladOsob, int? lJedzacych)
        {
            // Utworzony means a meal row exists for the day; PokazPosilki then adds "(utworzony,
            // osób: n)" to the button text.
            dp.Utworzony = true;
            dp.JRozklad = rozkladOsob ?? "";
            dp.lJedzacych = lJedzacych ?? 0;
        }

        /// <summary>
        /// The day's issues per meal and product, "WydaniaPosilkow" (planned ones in planning mode).
        /// </summary>
        public static DataTable DajWydaniaDnia()
        {
            // Both sources fill the same DataSet. If neither adds a table named "WydaniaPosilkow",
            // the lookup by name returns null.
            DataSet ds = new DataSet();
            if (Module1.nextPosilek)
                Produkty.WydaniaPosilkowNext(Module1.podmiot, Module1.BIEZACA_DATA, ds);
            else
                ProcFun.DajWydaniaNaDzien(Module1.podmiot, Module1.BIEZACA_DATA, ds);
            return ds.Tables["WydaniaPosilkow"];
        }

        /// <summary>
        /// The totals of the meal slots from the day's issues: value, mass, kcal and the nutrients
        /// (SklWMenu, indexed by the Module1 constants), all net of waste.
        /// </summary>
        public static void PoliczPosilki(DataTable wydania)
        {
            // Maps nutrient indexes, taken from the Module1 constants, to column names. Indexes
            // with no entry stay null and are skipped, so every constant must be below 17.
            string[] skladniki = new string[17];
            skladniki[Module1.BIALKA] = "BialkaR"; skladniki[Module1.TLUSZCZE_4] = "Tluszcze";
            skladniki[Module1.TLUSZCZENASYCONE] = "TluszczeNasycone"; skladniki[Module1.WEGLOWODANY_5] = "Weglowodany";
            skladniki[Module1.WEGLOWODANYCUKRY] = "WeglowodanyCukry"; skladniki[Module1.SOL] = "Sol";
            skladniki[Module1.BLONNIK] = "Blonnik"; skladniki[Module1.CA_6] = "Ca"; skladniki[Module1.P_7] = "P";
            skladniki[Module1.FE_8] = "Fe"; skladniki[Module1.MG_9] = "Mg"; skladniki[Module1.WITA_10] = "WitA";
            skladniki[Module1.WITB1_11] = "WitB1"; skladniki[Module1.WITB2_12] = "WitB2"; skladniki[Module1.WITC_13] = "WitC";
            // Every slot is reset first, so a meal with no issue rows ends with zero totals
            // instead of keeping values from a previous day.
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                DanePosilku dp = Module1.posilki[k];
                dp.lPozycji = 0;
                dp.SKal = dp.SMasa = dp.SWart = 0;
                dp.SklWMenu = new decimal[17];
            }
            foreach (DataRow r in wydania.Rows)
            {
                int typ = Convert.ToInt32(r["Typ"]);
                // Rows whose type lies outside the slot range, such as inventory rows, are left
                // out of the totals.
                if (typ < 1 || typ > Module1.LPOSILKOW) continue;
                DanePosilku dp = Module1.posilki[typ];
                // Eaten mass is the issued mass times the consumption percentage; Masa 2.5 with
                // ProcSpozycia 80 gives 2.0.
                decimal masa = Liczba(r["Masa"]) * Liczba(r["ProcSpozycia"]) / 100;
                dp.lPozycji++;
                // Value is summed in full, while mass, kcal and nutrients are scaled by
                // ProcSpozycia.
                dp.SWart += Liczba(r["Wartosc"]);
                dp.SMasa += masa;
                dp.SKal += Liczba(r["Kalorie"]) * Liczba(r["ProcSpozycia"]) / 100;
                // Each nutrient adds eaten mass times the row's content; masa 2.0 with BialkaR
                // 0.12 adds 0.24 to the protein entry.
                for (int i = 0; i < skladniki.Length; i++)
                    if (skladniki[i] != null) dp.SklWMenu[i] += masa * Liczba(r[skladniki[i]]);
            }
        }

        private static decimal Liczba(object wartosc)
        {
            // DBNull counts as 0, so a missing amount or percentage drops the row's share instead
            // of throwing.
            return wartosc == DBNull.Value ? 0 : Convert.ToDecimal(wartosc);
        }

        /// <summary>
        /// Makes the meal type current, with the meal group it belongs to.
        /// </summary>
        public static void WybierzPosilek(int typ)
        {
            // When the type has no definition (0 or the inventory mark), the group becomes null.
            // PokazPosilki then disables the issue buttons, and PokazJadlospis skips the norms.
            Module1.TypPosilku = typ;
            DefPosilkow def = DefPosilkow.DajObiekt(Module1.podmiot, typ);
            Module1.aktGrupaPosilkow = def == null ? null : GrupyPosilkow.DajObiekt(Module1.podmiot, def.idGrupy);
        }

        private void ObiadekGlowna_Load(object sender, EventArgs e)
        {
            // The database is prepared before the login dialog, because the login reads the
            // entity's password row.
            PrzygotujBaze(NAZWA_BAZY);
            using (IntroFrm intro = new IntroFrm())
            {
                intro.ShowDialog();
                // After a failed login zalogowano stays false, so the closing handler skips
                // ZapiszStartStop.
                if (!intro.logowanieOK)
                {
                    // Closed once the load has returned: Mono disposes a form closed in Load while Application.Run still shows it.
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }
            }
            Module1.InicjacjaBazy();
            Module1.DZISIAJ_DATA = DateTime.Today;
            Module1.BIEZACA_DATA = Module1.DZISIAJ_DATA;
            Text = "Obiadek " + Module1.WERSJA_PROGRAMU;
            // Set before the picker's value is assigned, so a value change reloads the day through
            // dtpData_ValueChanged. The explicit OdswiezDzien covers the case where the value does
            // not change and no event fires.
            zalogowano = true;
            dtpData.Value = Module1.BIEZACA_DATA;
            OdswiezDzien();
        }

        private void ObiadekGlowna_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The start/stop record is written only after a successful login and only when
            // Module1.INFRA is set.
            if (zalogowano && Module1.INFRA)
                cntrl.ZapiszStartStop();
        }

        /// <summary>
        /// Reloads everything that depends on the working day: the meals and the store tree.
        /// </summary>
        private void OdswiezDzien()
        {
            WczytajPosilki();
            // The current meal stays unless it is not the inventory mark and is either out of
            // range or undefined on this day. The downward loop then leaves the lowest defined
            // type; with types 2 and 4 defined it picks 2. If none is defined, it picks 0.
            if (Module1.TypPosilku != Module1.OZN_INWENT && (Module1.TypPosilku < 1 || Module1.TypPosilku > Module1.LPOSILKOW || Module1.posilki[Module1.TypPosilku].Nazwa == ""))
            {
                Module1.TypPosilku = 0;
                for (int k = Module1.LPOSILKOW; k >= 1; k--)
                    if (Module1.posilki[k].Nazwa != "") Module1.TypPosilku = k;
            }
            // Runs even when the type has not changed, because the group may have changed with the
            // definitions.
            WybierzPosilek(Module1.TypPosilku);
            PokazPosilki();
            PokazDrzewo();
        }

        /// <summary>
        /// The day's menu of the current meal, the meal totals, the norms and the category grid.
        /// </summary>
        private void PokazJadlospis()
        {
            // The grid shows only rows of the current meal type, including the inventory type when
            // that is current.
            wydaniaDnia = new DataView(DajWydaniaDnia()) { RowFilter = "Typ=" + Module1.TypPosilku };
            dgvJadlospis.DataSource = wydaniaDnia;
            // The whole table is passed, not the filtered view, so every slot gets its totals and
            // not just the shown meal.
            PoliczPosilki(wydaniaDnia.Table);
            dsKategorie.Clear();
            if (Module1.aktGrupaPosilkow != null)
            {
                // Norms are computed only when the meal has a group; the category grid is cleared
                // first either way.
                cntrl.ObliczNormy();
                Module1.WyliczNormyKategorii(dsKategorie);
            }
            int k = cntrl.DajIndeksAktualnegoPosilku();
            // kcal per person is SKal divided by lJedzacych, so 12000 kcal for 24 people shows
            // 500.0. The part is left out when no head count is set, which avoids dividing by
            // zero.
            lblPodsumowanie.Text = k == 0 ? "" : "Wartość: " + Module1.posilki[k].SWart.ToString("n2") + " zł" +
                (Module1.posilki[k].lJedzacych > 0 ? ", kcal na osobę: " + (Module1.posilki[k].SKal / Module1.posilki[k].lJedzacych).ToString("n1") : "");
        }

        private void PokazPosilki()
        {
            odswiezanie = true;
            // Index 0 is null so that button k matches slot k; with five buttons, LPOSILKOW must
            // not exceed 5.
            RadioButton[] przyciski = { null, rbPosilek1, rbPosilek2, rbPosilek3, rbPosilek4, rbPosilek5 };
            int aktualny = cntrl.DajIndeksAktualnegoPosilku();
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                DanePosilku dp = Module1.posilki[k];
                przyciski[k].Enabled = dp.Nazwa != "";
                przyciski[k].Text = dp.Nazwa == "" ? k + ". -" : k + ". " + dp.Nazwa + (dp.Utworzony ? " (utworzony, osób: " + dp.lJedzacych + ")" : "");
                przyciski[k].Checked = k == aktualny;
            }
            rbInwentaryzacja.Checked = Module1.TypPosilku == Module1.OZN_INWENT;
            // Inventory cannot be chosen in planning mode.
            rbInwentaryzacja.Enabled = !Module1.nextPosilek;
            btnUtworzPosilek.Enabled = Module1.aktGrupaPosilkow != null && !cntrl.CzyAktualnyPosilekUtworzony();
            btnWydaj.Enabled = btnCofnij.Enabled = btnOsoby.Enabled = Module1.aktGrupaPosilkow != null;
            // Offered only outside planning mode and only when a plan exists for the day.
            btnZPlanu.Visible = !Module1.nextPosilek && PosilkiNext.CzyIstniejeWDniu(Module1.podmiot, Module1.BIEZACA_DATA);
            PokazJadlospis();
            // Cleared after PokazJadlospis, so every programmatic check change made during the
            // refresh has been ignored.
            odswiezanie = false;
        }

        private void PokazDrzewo()
        {
            // Repeats the tree build until the controller reports success.
            while (!cntrl.PokazDrzewo(MagTree, produktyAlfabet)) { }
            lblSzczegoly.Text = cntrl.PokazSzczegoly(MagTree);
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            // Ignores value changes raised before login, for example during designer setup.
            if (!zalogowano) return;
            // Date drops the time part, so BIEZACA_DATA always holds a midnight value.
            Module1.BIEZACA_DATA = dtpData.Value.Date;
            OdswiezDzien();
        }

        private void rbPosilek_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Each switch raises the event twice, once for the button that loses its check and
            // once for the one that gains it; only the checked one acts.
            if (odswiezanie || !rb.Checked) return;
            // The meal type comes from the button's Tag, which must hold a boxed int.
            WybierzPosilek((int)rb.Tag);
            PokazPosilki();
        }

        private void btnUtworzPosilek_Click(object sender, EventArgs e)
        {
            // An empty string means the meal was created.
            string blad = cntrl.UtworzPosilek();
            if (blad.Length > 0)
                MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloaded so the slot shows Utworzony and the head count of the new row.
            WczytajPosilki();
            PokazPosilki();
        }

        private void chkPlanowanie_CheckedChanged(object sender, EventArgs e)
        {
            // The mode flag is set even before login; the day is reloaded only after it.
            Module1.nextPosilek = chkPlanowanie.Checked;
            if (zalogowano) OdswiezDzien();
        }

        private void rbZywnosc_CheckedChanged(object sender, EventArgs e)
        {
            Module1.zywnosc = rbZywnosc.Checked;
            // The two Module1 flags are kept opposite.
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
            // Product nodes have names starting with "p". IndeksProd decodes the rest according to
            // produktyAlfabet, and any other node resets the selection to 0.
            idProduktu = e.Node.Name.StartsWith("p") ? Module1.IndeksProd(e.Node.Name) : 0;
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            ProduktyCntrl pc = new ProduktyCntrl();
            pc.SzukajProduktu(MagTree, false, this);
            // A search that finds nothing keeps the previous selection.
            if (pc.idProduktu > 0) idProduktu = pc.idProduktu;
        }

        //================================ Wydania ====================
        private void btnWydaj_Click(object sender, EventArgs e)
        {
            if (idProduktu <= 0)
            {
                MessageBox.Show("Wybierz produkt w drzewie magazynu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog works on the shared controller; meals, menu and tree are reloaded after
            // it closes, because stock and issues may have changed.
            using (WydanieFrm frm = new WydanieFrm(cntrl, idProduktu))
                frm.ShowDialog(this);
            WczytajPosilki();
            PokazPosilki();
            PokazDrzewo();
        }

        /// <summary>
        /// Takes the chosen product of the menu back from the current meal: its Wydanie rows are
        /// deleted and the stock returns (in planning mode its WydanieNext row is deleted).
        /// </summary>
        private void btnCofnij_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or nothing is selected.
            if (dgvJadlospis.CurrentRow == null)
            {
                Narzedzia.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            DataRowView wiersz = (DataRowView)dgvJadlospis.CurrentRow.DataBoundItem;
            // The view holds only rows of the current meal type, so the product is taken back from
            // that meal.
            CofnijWydanie(Convert.ToInt32(wiersz["IdProduktu"]));
            PokazPosilki();
            PokazDrzewo();
        }

        public static void CofnijWydanie(int idProduktu)
        {
            // In planning mode only the plan row is deleted; stock is not touched and no
            // transaction is opened.
            if (Module1.nextPosilek)
            {
                WydanieNext plan = WydanieNext.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku, idProduktu);
                if (plan != null) plan.Usun();
                return;
            }
            // One Wydanie per delivery that covered the product's issue; null means nothing to
            // undo.
            Wydanie[] wydania = Wydanie.DajDostawyDlaWydaniaProduktu(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku, idProduktu);
            if (wydania == null) return;
            Module1.db.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call opened a transaction; only then does this
            // method commit or roll it back.
            bool transakcja = Module1.db.OtworzTransakcje();
            try
            {
                foreach (Wydanie w in wydania)
                {
                    w.Usun();
                    // Each deleted issue's quantity goes back to stock under the product key "p" +
                    // id, the same form the tree uses.
                    Module1.MagObj.ZmienStan("p" + idProduktu, w.ilosc.Value);
                }
                if (transakcja) Module1.db.ZamknijTransakcje(true);
            }
            catch (Exception)
            {
                if (transakcja) Module1.db.ZamknijTransakcje(false);
                // The error is rethrown after the rollback; the finally block closes the
                // connection on both paths.
                throw;
            }
            finally
            {
                Module1.db.ZamknijPolaczenie();
            }
        }

        private void btnOsoby_Click(object sender, EventArgs e)
        {
            Posilki posilek = Posilki.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku);
            // In planning mode the plan's fields are copied into a Posilki, so the same head-count
            // dialog edits either kind of meal.
            if (Module1.nextPosilek)
            {
                PosilkiNext plan = PosilkiNext.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku);
                posilek = plan == null ? null : new Posilki(plan.podmiot, plan.dataPosilku, plan.typ, plan.iloscDzieci, plan.iloscPersonelu,
                    plan.iloscPozost, 0, plan.rozkladOsob, plan.menu, plan.oper, plan.dataCzas);
            }
            // With no meal row for the day and type, there is nothing to edit.
            if (posilek == null)
            {
                MessageBox.Show("Posiłek nie został utworzony", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (GrupyPosilkowIlosciOsobFrm frm = new GrupyPosilkowIlosciOsobFrm(true, Module1.aktGrupaPosilkow, posilek))
                frm.ShowDialog(this);
            WczytajPosilki();
            PokazPosilki();
        }

        private void btnZPlanu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only Win32Exception is caught and answered with the path of the shortage report
                // in the temp folder; other exceptions propagate. After a caught error the day is
                // still reloaded.
                cntrl.UtworzPosilkiZPropozycji();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show("Raport braków zapisano w pliku " + System.IO.Path.GetTempPath() + "RaportRoznic.txt", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            OdswiezDzien();
        }

        //================================ Kartoteki ====================
        private void mnuGrupyPosilkow_Click(object sender, EventArgs e)
        {
            cntrl.GrupyPosilkow();
            // The meal groups feed the definitions and norms, so the whole day is reloaded.
            OdswiezDzien();
        }

        private void mnuNormy_Click(object sender, EventArgs e)
        {
            cntrl.GrupyNorm(this);
        }

        private void mnuBazaProduktow_Click(object sender, EventArgs e)
        {
            cntrl.BazaProduktow(this);
            // Product changes affect the store tree, so it is rebuilt.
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
            // Delivery documents change stock, so the tree is rebuilt.
            PokazDrzewo();
        }

        //================================ Raporty ====================
        private void mnuRaport_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the report number as an int.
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
                // The month is chosen first so the file name can be proposed from it; mies 3 gives
                // "_03".
                if (okres.ShowDialog(this) != DialogResult.OK) return;
                sfd.FileName = "JPK_MAG_" + okres.rok + "_" + okres.mies.ToString("00") + ".xml";
                if (sfd.ShowDialog(this) != DialogResult.OK) return;
                // The confirmation appears only when generation returns true.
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
            // lblSlad shows progress messages while the tool runs.
            cntrl.KopiaDoTekstu(lblSlad);
        }

        private void mnuWczytanieKopii_Click(object sender, EventArgs e)
        {
            cntrl.WczytanieKopiiZTekstu(lblSlad);
            // Restored data replaces the day's rows, so everything is reloaded.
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
            // From the first to the last day of the working day's month; day 15 of a 30-day month
            // gives day 1 to day 30.
            od = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dO = od.AddMonths(1).AddDays(-1);
            // Returns true only when the user answers Yes; the out dates are set in either case.
            return MessageBox.Show(tytul + " za okres " + od.ToString("dd-MM-yyyy") + " - " + dO.ToString("dd-MM-yyyy") + "?",
                "Potwierdź", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void mnuZaokragleniaWydan_Click(object sender, EventArgs e)
        {
            DateTime od, dO;
            if (!PotwierdzOkres("Poprawić zaokrąglenia wydań", out od, out dO)) return;
            // The label is shown only while the fix runs and reports its progress.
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
            // Cancel returns an empty string, which, like any non-number, fails TryParse and ends
            // the action.
            if (!int.TryParse(Interaction.InputBox("Numer dostawy:", "Sprawdź wydania dostawy", ""), out idDostawy)) return;
            decimal roznica = CtrlWydania.SprWydaniaDlaDostawy(idDostawy, false);
            MessageBox.Show("Różnica wartości dostawy i jej wydań: " + roznica.ToString("n2"), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
