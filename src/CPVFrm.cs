using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// CPV codes with their products and their purchases in a period against the procurement
    /// threshold; the CPV dictionary and the products still without a code.
    /// </summary>
    internal partial class CPVFrm : Form
    {
        private ProduktyCntrl cntrl;
        /// <summary>True while a new code is being entered (the code itself is the key).</summary>
        private bool nowaKategoria = true;

        public CPVFrm(ProduktyCntrl cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            imgCPV.Images.Add(BazaProduktowFrm.Znak(Color.Transparent));
            imgCPV.Images.Add(BazaProduktowFrm.Znak(Color.Transparent));
            imgCPV.Images.Add(BazaProduktowFrm.Znak(Color.Red));
            dtpOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, 1, 1);
            dtpDo.Value = Module1.BIEZACA_DATA;
        }

        private void CPVFrm_Shown(object sender, EventArgs e)
        {
            Wczytaj();
        }

        /// <summary>Fills the tree, its turnover for the period and the list of products without a code.</summary>
        internal void Wczytaj()
        {
            cntrl.PobierzDaneCPV(prgLaduj, drzewoCPV);
            cntrl.ZaktualizujObrotyCPV(drzewoCPV, rbnNetto.Checked, dtpOd.Value.Date, dtpDo.Value.Date);
            lstBezCPV.DisplayMember = "Nazwa";
            lstBezCPV.ValueMember = "IdProduktu";
            lstBezCPV.DataSource = Produkty.DajProduktyBezCPV(Module1.podmiot, new DataSet()).Tables["Produkty"];
        }

        /// <summary>The code of the selected node, or of the code a selected product sits under.</summary>
        private string WybranyKod()
        {
            TreeNode wezel = drzewoCPV.SelectedNode;
            if (wezel != null && wezel.Parent != null) wezel = wezel.Parent;
            return wezel == null ? null : wezel.Name.Substring(1);
        }

        private void drzewoCPV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KategorieCPV k = KategorieCPV.DajObiekt(Module1.podmiot, WybranyKod());
            if (k == null) return;
            nowaKategoria = false;
            tbxNrCPV.ReadOnly = true;
            tbxNrCPV.Text = k.nrCPV;
            tbxNazwa.Text = k.nazwa;
            nedPoziom.Value = Math.Min(nedPoziom.Maximum, k.poziom.Value);
            tbxOpis.Text = k.opis;
        }

        internal string ZapiszKategorie()
        {
            string nr = tbxNrCPV.Text.Trim(), nazwa = tbxNazwa.Text.Trim();
            if (nr.Length == 0) return "Podaj kod CPV";
            if (nazwa.Length == 0) return "Podaj nazwę kategorii CPV";
            if (nowaKategoria && KategorieCPV.CzyIstnieje(Module1.podmiot, nr)) return "Kategoria CPV o kodzie " + nr + " już istnieje";
            KategorieCPV k = new KategorieCPV(Module1.podmiot, nr, nazwa, (int)nedPoziom.Value, tbxOpis.Text.Trim(), "", DateTime.Now);
            try
            {
                if (nowaKategoria) k.Dopisz(); else k.Modyfikuj();
            }
            catch (Exception ex)
            {
                return "Zapisanie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            Wczytaj();
            drzewoCPV.SelectedNode = drzewoCPV.Nodes["k" + nr];
            return "";
        }

        /// <summary>
        /// Deletes the selected code. Its products lose the code first, since the foreign key
        /// from Produkty cascades and would delete them with it.
        /// </summary>
        internal string UsunKategorie(bool pytaj)
        {
            string nr = WybranyKod();
            if (nr == null) return "Nie zaznaczono kategorii CPV";
            if (pytaj && OknaDialogowe.Usunac(this) != DialogResult.Yes) return "";
            try
            {
                Module1.db.OtworzPolaczenie();
                Module1.db.OtworzTransakcje();
                Produkty.UsunNrCPV(Module1.podmiot, nr);
                KategorieCPV.DajObiekt(Module1.podmiot, nr).Usun();
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                return "Usunięcie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            NowaBtn_Click(null, EventArgs.Empty);
            Wczytaj();
            return "";
        }

        /// <summary>Gives the product chosen in the list the selected code (nr), or takes it away (null).</summary>
        private string UstawKod(int idProduktu, string nr)
        {
            Produkty p = Produkty.DajObiekt(Module1.podmiot, idProduktu);
            p.nrCPV = nr;
            try
            {
                p.Modyfikuj();
            }
            catch (Exception ex)
            {
                return "Modyfikacja nie powiodła się." + Environment.NewLine + ex.Message;
            }
            Wczytaj();
            return "";
        }

        private static void Pokaz(string komunikat)
        {
            if (komunikat.Length > 0) MessageBox.Show(komunikat, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void ObrotyBtn_Click(object sender, EventArgs e)
        {
            cntrl.ZaktualizujObrotyCPV(drzewoCPV, rbnNetto.Checked, dtpOd.Value.Date, dtpDo.Value.Date);
        }

        private void NowaBtn_Click(object sender, EventArgs e)
        {
            nowaKategoria = true;
            tbxNrCPV.ReadOnly = false;
            tbxNrCPV.Text = tbxNazwa.Text = tbxOpis.Text = "";
            nedPoziom.Value = 1;
            tbxNrCPV.Focus();
        }

        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            Pokaz(ZapiszKategorie());
        }

        private void UsunBtn_Click(object sender, EventArgs e)
        {
            Pokaz(UsunKategorie(true));
        }

        private void PrzypiszBtn_Click(object sender, EventArgs e)
        {
            if (lstBezCPV.SelectedIndex < 0) Pokaz("Nie zaznaczono produktu");
            else if (WybranyKod() == null) Pokaz("Nie zaznaczono kategorii CPV");
            else Pokaz(UstawKod(Convert.ToInt32(lstBezCPV.SelectedValue), WybranyKod()));
        }

        private void OdlaczBtn_Click(object sender, EventArgs e)
        {
            TreeNode wezel = drzewoCPV.SelectedNode;
            if (wezel == null || wezel.Parent == null) Pokaz("Zaznacz produkt w drzewie kodów CPV");
            else Pokaz(UstawKod(int.Parse(wezel.Name.Substring(1)), null));
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
