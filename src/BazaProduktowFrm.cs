using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// The product base: the tree of food categories with their products, the category and the
    /// product being edited, and the import from the nutrition reference table.
    /// </summary>
    internal partial class BazaProduktowFrm : Form
    {
        private ProduktyCntrl cntrl;
        /// <summary>0 while a new product or category is being entered.</summary>
        private int idProduktu = 0;
        private int idKategorii = 0;

        /// <summary>Produkty fields shown in the nutrient grid (per kilogram of product), with their labels.</summary>
        private static readonly string[,] Skladniki = {
            { "kalorie", "Energia [kcal]" }, { "bialkaR", "Białko [g]" }, { "bialkaZw", "Białko zwierzęce [g]" },
            { "bialkaRosl", "Białko roślinne [g]" }, { "tluszcze", "Tłuszcze [g]" }, { "tluszczeNasycone", "Kwasy tłuszczowe nasycone [g]" },
            { "weglowodany", "Węglowodany [g]" }, { "weglowodanyCukry", "Cukry [g]" }, { "blonnik", "Błonnik [g]" },
            { "sol", "Sól [g]" }, { "ca", "Wapń [mg]" }, { "p", "Fosfor [mg]" }, { "fe", "Żelazo [mg]" }, { "mg", "Magnez [mg]" },
            { "witA", "Witamina A [µg]" }, { "witB1", "Witamina B1 [mg]" }, { "witB2", "Witamina B2 [mg]" },
            { "witC", "Witamina C [mg]" }, { "odpad", "Odpad [%]" } };

        public BazaProduktowFrm(ProduktyCntrl cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            imgDrzewo.Images.Add("produkt", Znak(Color.Transparent));
            imgDrzewo.Images.Add("zlozony", Znak(Color.DarkOrange));
            Module1.WpiszStawkiVAT(cbxVAT);
            for (int i = 0; i < Skladniki.GetLength(0); i++)
                dgSkladniki.Rows.Add(Skladniki[i, 1], "");
            DataSet dsCPV = KategorieCPV.DajWszystko(Module1.podmiot, new DataSet());
            cbxNrCPV.Items.Add("");
            foreach (DataRow r in dsCPV.Tables["KategorieCPV"].Rows)
                cbxNrCPV.Items.Add(r["NrCPV"] + "  " + r["Nazwa"]);
            Odswiez();
            NowyProdukt();
        }

        /// <summary>A 16x16 square of one colour, the marks of the trees' image lists.</summary>
        internal static Bitmap Znak(Color kolor)
        {
            Bitmap b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
                g.FillRectangle(new SolidBrush(kolor), 3, 3, 10, 10);
            return b;
        }

        /// <summary>Rebuilds the tree and the rows of the category shares.</summary>
        private void Odswiez()
        {
            cntrl.PokazDrzewoProdukty(drzewo);
            dgKategorie.Rows.Clear();
            foreach (TreeNode k in drzewo.Nodes["ROOT"].Nodes)
                dgKategorie.Rows[dgKategorie.Rows.Add(k.Text, "")].Tag = int.Parse(k.Name.Substring(1));
        }

        private void drzewo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name.StartsWith("k"))
                PokazKategorie(int.Parse(e.Node.Name.Substring(1)));
            else if (e.Node.Name.StartsWith("p"))
            {
                PokazKategorie(int.Parse(e.Node.Parent.Name.Substring(1)));
                PokazProdukt(int.Parse(e.Node.Name.Substring(1, e.Node.Name.IndexOf('k') - 1)));
            }
        }

        private void PokazKategorie(int id)
        {
            Kategorie k = Kategorie.DajObiekt(Module1.podmiot, id);
            if (k == null) return;
            idKategorii = id;
            tbxKatNazwa.Text = k.nazwa;
            nedNorma.Value = k.norma.Value;
            nedProcentNormy.Value = k.procentNormy.Value;
            nedNr.Value = k.nr.Value;
            tbxKatOpis.Text = k.opis;
        }

        private void PokazProdukt(int id)
        {
            Produkty p = Produkty.DajObiekt(Module1.podmiot, id);
            if (p == null) return;
            idProduktu = id;
            tbxNazwa.Text = p.nazwa;
            tbxSymbol.Text = p.symbol;
            cbxJedn.Text = p.jedn;
            nedPrzelicz.Value = p.przelicz.Value;
            chkZlozony.Checked = p.zlozony.Value;
            cbxNrCPV.SelectedIndex = 0;
            for (int i = 1; i < cbxNrCPV.Items.Count; i++)
                if (cbxNrCPV.Items[i].ToString().StartsWith(p.nrCPV + "  ")) cbxNrCPV.SelectedIndex = i;
            tbxIdCPVWZZ.Text = p.idCPVWZZ;
            nedCenaUmowna.Value = p.cenaUmowna.Value;
            cbxVAT.SelectedIndex = Math.Max(0, cbxVAT.Items.IndexOf(p.vATNazwa));
            for (int i = 0; i < Skladniki.GetLength(0); i++)
                dgSkladniki.Rows[i].Cells[1].Value = typeof(Produkty).GetField(Skladniki[i, 0]).GetValue(p)?.ToString();
            DataTable dt = PrzydzialKategorii.DajDlaIdProdktu(Module1.podmiot, id);
            foreach (DataGridViewRow w in dgKategorie.Rows)
            {
                DataRow[] r = dt.Select("IdKategorii=" + w.Tag);
                w.Cells[1].Value = r.Length > 0 ? (Convert.ToDecimal(r[0]["Procent"]) * 100).ToString("0.#") : "";
            }
        }

        private void NowyProdukt()
        {
            idProduktu = 0;
            tbxNazwa.Text = tbxSymbol.Text = tbxIdCPVWZZ.Text = "";
            cbxJedn.Text = "kg";
            nedPrzelicz.Value = 1;
            chkZlozony.Checked = false;
            cbxNrCPV.SelectedIndex = 0;
            nedCenaUmowna.Value = 0;
            cbxVAT.SelectedIndex = Math.Max(0, cbxVAT.Items.IndexOf(Module1.VatCPVNazwa));
            foreach (DataGridViewRow w in dgSkladniki.Rows) w.Cells[1].Value = "0";
            // A new product goes by default wholly into the category being shown.
            foreach (DataGridViewRow w in dgKategorie.Rows) w.Cells[1].Value = (int)w.Tag == idKategorii ? "100" : "";
        }

        private static string KluczProduktu(int idProduktu, int idKategorii)
        {
            return "p" + idProduktu + "k" + idKategorii;
        }

        /// <summary>
        /// Saves the product and its category shares (entered in percent, stored as a fraction) in
        /// one transaction and puts it under each of its categories in the tree. Returns "" or the
        /// message for the user.
        /// </summary>
        internal string ZapiszProdukt()
        {
            string nazwa = tbxNazwa.Text.Trim(), symbol = tbxSymbol.Text.Trim();
            if (nazwa.Length == 0) return "Podaj nazwę produktu";
            Produkty p = idProduktu > 0 ? Produkty.DajObiekt(Module1.podmiot, idProduktu) : new Produkty { podmiot = Module1.podmiot };
            if (symbol.Length > 0 && symbol != p.symbol && Produkty.CzyIstniejeSymbol(Module1.podmiot, symbol))
                return "Produkt o symbolu " + symbol + " już istnieje";
            if (nazwa != p.nazwa && Produkty.CzyIstniejeNazwa(Module1.podmiot, nazwa))
                return "Produkt o nazwie " + nazwa + " już istnieje";
            for (int i = 0; i < Skladniki.GetLength(0); i++)
            {
                decimal wartosc;
                if (!decimal.TryParse(Convert.ToString(dgSkladniki.Rows[i].Cells[1].Value), out wartosc) || wartosc < 0)
                    return "Niepoprawna wartość: " + Skladniki[i, 1];
                FieldInfo pole = typeof(Produkty).GetField(Skladniki[i, 0]);
                pole.SetValue(p, Convert.ChangeType(wartosc, Nullable.GetUnderlyingType(pole.FieldType)));
            }
            Dictionary<int, decimal> udzialy = new Dictionary<int, decimal>();
            foreach (DataGridViewRow w in dgKategorie.Rows)
            {
                string tekst = Convert.ToString(w.Cells[1].Value).Trim();
                decimal udzial;
                if (tekst.Length == 0) continue;
                if (!decimal.TryParse(tekst, out udzial) || udzial < 0) return "Niepoprawny udział w kategorii " + w.Cells[0].Value;
                if (udzial > 0) udzialy.Add((int)w.Tag, udzial / 100);
            }
            if (udzialy.Count == 0) return "Przydziel produkt do co najmniej jednej kategorii";

            p.nazwa = nazwa;
            p.symbol = symbol;
            p.jedn = cbxJedn.Text.Trim();
            p.przelicz = nedPrzelicz.Value;
            p.zlozony = chkZlozony.Checked;
            p.nrCPV = cbxNrCPV.SelectedIndex > 0 ? cbxNrCPV.Text.Substring(0, cbxNrCPV.Text.IndexOf("  ")) : null;
            p.idCPVWZZ = tbxIdCPVWZZ.Text.Trim();
            p.cenaUmowna = nedCenaUmowna.Value;
            p.vATNazwa = cbxVAT.Text;
            p.vATProcent = Module1.DajProcentZVATNazwa(cbxVAT.Text);
            p.oper = "";
            DataTable stare = idProduktu > 0 ? PrzydzialKategorii.DajDlaIdProdktu(Module1.podmiot, idProduktu) : new DataTable();
            try
            {
                Module1.db.OtworzPolaczenie();
                Module1.db.OtworzTransakcje();
                if (idProduktu > 0) p.Modyfikuj(); else p.Dopisz();
                PrzydzialKategorii.UsunDlaIdProdktu(Module1.podmiot, p.idProduktu.Value);
                foreach (KeyValuePair<int, decimal> u in udzialy)
                    new PrzydzialKategorii(Module1.podmiot, p.idProduktu, u.Key, u.Value, "", DateTime.Now).Dopisz();
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                return "Zapisanie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            // Removing a selected node selects another product, so the id is kept aside.
            int id = p.idProduktu.Value;
            foreach (DataRow r in stare.Rows)
                cntrl.UsunProduktZDrzewa(drzewo, KluczProduktu(id, Convert.ToInt32(r["IdKategorii"])), "k" + r["IdKategorii"]);
            foreach (int k in udzialy.Keys)
                cntrl.DodajProduktDoDrzewa(drzewo, KluczProduktu(id, k), "k" + k, nazwa, p.zlozony.Value);
            int pierwsza = new List<int>(udzialy.Keys)[0];
            drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes["k" + pierwsza].Nodes[KluczProduktu(id, pierwsza)];
            idProduktu = id;
            return "";
        }

        /// <summary>
        /// Deletes the product shown, with its category shares, unless it has deliveries. pytaj
        /// asks the user first.
        /// </summary>
        internal string UsunProdukt(bool pytaj)
        {
            if (idProduktu <= 0) return "Nie zaznaczono produktu";
            if (Dostawy.CzyIstniejeDlaProduktu(Module1.podmiot, idProduktu))
                return "Produkt ma dostawy - usunięcie niemożliwe";
            if (pytaj && OknaDialogowe.Usunac(this) != DialogResult.Yes) return "";
            int id = idProduktu;
            DataTable udzialy = PrzydzialKategorii.DajDlaIdProdktu(Module1.podmiot, id);
            try
            {
                Module1.db.OtworzPolaczenie();
                Module1.db.OtworzTransakcje();
                PrzydzialKategorii.UsunDlaIdProdktu(Module1.podmiot, id);
                Produkty.DajObiekt(Module1.podmiot, id).Usun();
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                return "Usunięcie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            foreach (DataRow r in udzialy.Rows)
                cntrl.UsunProduktZDrzewa(drzewo, KluczProduktu(id, Convert.ToInt32(r["IdKategorii"])), "k" + r["IdKategorii"]);
            NowyProdukt();
            return "";
        }

        /// <summary>Saves the category shown (a new one when idKategorii is 0) and rebuilds the tree.</summary>
        internal string ZapiszKategorie()
        {
            string nazwa = tbxKatNazwa.Text.Trim();
            if (nazwa.Length == 0) return "Podaj nazwę kategorii";
            Kategorie k = idKategorii > 0 ? Kategorie.DajObiekt(Module1.podmiot, idKategorii) : new Kategorie { podmiot = Module1.podmiot };
            if (nazwa != k.nazwa && Kategorie.CzyIstnieje(Module1.podmiot, nazwa))
                return "Kategoria o nazwie " + nazwa + " już istnieje";
            k.nazwa = nazwa;
            k.norma = nedNorma.Value;
            k.procentNormy = nedProcentNormy.Value;
            k.nr = (int)nedNr.Value;
            k.opis = tbxKatOpis.Text.Trim();
            k.oper = "";
            try
            {
                if (idKategorii > 0) k.Modyfikuj(); else k.Dopisz();
            }
            catch (Exception ex)
            {
                return "Zapisanie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            Odswiez();
            drzewo.SelectedNode = drzewo.Nodes["ROOT"].Nodes["k" + k.idKategorii];
            return "";
        }

        /// <summary>
        /// Deletes the category shown. A category that still holds products is kept, since the
        /// delete would silently drop their shares (cascade).
        /// </summary>
        internal string UsunKategorie(bool pytaj)
        {
            TreeNode wezel = idKategorii > 0 ? drzewo.Nodes["ROOT"].Nodes["k" + idKategorii] : null;
            if (wezel == null) return "Nie zaznaczono kategorii";
            if (wezel.Nodes.Count > 0) return "Kategoria zawiera produkty - usunięcie niemożliwe";
            if (pytaj && OknaDialogowe.Usunac(this) != DialogResult.Yes) return "";
            try
            {
                Kategorie.DajObiekt(Module1.podmiot, idKategorii).Usun();
            }
            catch (Exception ex)
            {
                return "Usunięcie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            idKategorii = 0;
            Odswiez();
            return "";
        }

        private static void Pokaz(string komunikat)
        {
            if (komunikat.Length > 0) MessageBox.Show(komunikat, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void NowyBtn_Click(object sender, EventArgs e)
        {
            NowyProdukt();
            tbxNazwa.Focus();
        }

        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            Pokaz(ZapiszProdukt());
        }

        private void UsunBtn_Click(object sender, EventArgs e)
        {
            Pokaz(UsunProdukt(true));
        }

        private void NowaKatBtn_Click(object sender, EventArgs e)
        {
            idKategorii = 0;
            tbxKatNazwa.Text = tbxKatOpis.Text = "";
            nedNorma.Value = 0;
            nedProcentNormy.Value = 1;
            nedNr.Value = Math.Min(nedNr.Maximum, drzewo.Nodes["ROOT"].Nodes.Count + 1);
            tbxKatNazwa.Focus();
        }

        private void ZapiszKatBtn_Click(object sender, EventArgs e)
        {
            Pokaz(ZapiszKategorie());
        }

        private void UsunKatBtn_Click(object sender, EventArgs e)
        {
            Pokaz(UsunKategorie(true));
        }

        private void ImportBtn_Click(object sender, EventArgs e)
        {
            using (ImportFrm frm = new ImportFrm(cntrl, idKategorii))
            {
                frm.ShowDialog(this);
                if (frm.aktualizowano) Odswiez();
            }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
