/*
 * Lets the user browse the framework contracts found for the chosen period as a two-level tree.
 * From the tree the user can add or edit a contract in the detail fields, delete it, and assign or
 * remove its product codes. Node names are a one-letter prefix plus a key ("k" for a contract, "c"
 * for a code), so handlers recover the key with Substring(1) and reach a code's contract through
 * its parent node. The nowaUmowa flag decides whether saving inserts or updates: NowaBtn sets it
 * and selecting a contract node clears it. After every change Wczytaj rebuilds the whole tree and
 * the controller then writes turnover onto it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// Framework contracts valid in a period, each with the product codes assigned to it and the
    /// deliveries of those codes in the period against the contract value.
    /// </summary>
    internal partial class UmowyRamoweFrm : Form
    {
        /// <summary>
        /// Controller that adds turnover figures to the tree's nodes once Wczytaj has built them.
        /// </summary>
        private ProduktyCntrl cntrl;
        /// <summary>True while a new contract is being entered (its id is the key).</summary>
        private bool nowaUmowa = true;

        public UmowyRamoweFrm(ProduktyCntrl cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            imgUmowy.Images.Add(BazaProduktowFrm.Znak(Color.Transparent));
            imgUmowy.Images.Add(BazaProduktowFrm.Znak(Color.Transparent));
            // The red mark is at image index 2; indexes 0 and 1 hold transparent marks.
            imgUmowy.Images.Add(BazaProduktowFrm.Znak(Color.Red));
            // The default period is 1 January to 31 December of the program's current year, and a
            // new contract's own dates start from the same range.
            dtpOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, 1, 1);
            dtpDo.Value = new DateTime(Module1.BIEZACA_DATA.Year, 12, 31);
            dtpDataOd.Value = dtpOd.Value;
            dtpDataDo.Value = dtpDo.Value;
        }

        private void UmowyRamoweFrm_Shown(object sender, EventArgs e)
        {
            // The tree is first filled only when the form is shown; later reloads come from the
            // Pokaz button and from each save, delete or code change.
            Wczytaj();
        }

        /// <summary>
        /// Fills the tree with the contracts valid in the period ("k" + IdUmowy), under each its
        /// codes ("c" + IdCPVWZZ) with the products that carry them, and the contracts' turnover.
        /// </summary>
        internal void Wczytaj()
        {
            // The tree is rebuilt from scratch, so any selection is lost and must be set again by
            // the caller (as ZapiszUmowe does).
            drzewo.Nodes.Clear();
            DataSet ds = UmowyRamowe.DajWszystkoDlaPrzedzialuDat(Module1.podmiot, dtpOd.Value.Date, dtpDo.Value.Date, new DataSet());
            foreach (DataRow r in ds.Tables["UmowyRamowe"].Rows)
            {
                UmowyRamowe u = UmowyRamowe.DataRow2UmowyRamowe(r);
                TreeNode wezel = drzewo.Nodes.Add("k" + u.idUmowy, u.idUmowy + "  " + u.nazwaSkr + "  (" + u.dataOd.Value.ToShortDateString() + " - " + u.dataDo.Value.ToShortDateString() + ")");
                DataSet dsKody = Umowy_CPVWZZ.DajWszystkoDlaUmowy(Module1.podmiot, u.idUmowy, new DataSet());
                foreach (DataRow k in dsKody.Tables["Umowy_CPVWZZ"].Rows)
                {
                    // Product names are joined with ", ": two products give "kod: A, B", and a
                    // code no product carries shows just "kod: ".
                    string kod = k["IdCPVWZZ"].ToString(), nazwy = "";
                    foreach (DataRow p in Produkty.DajProduktyIdCPVWZZ(Module1.podmiot, kod, new DataSet()).Tables["Produkty"].Rows)
                        nazwy += (nazwy.Length > 0 ? ", " : "") + p["Nazwa"];
                    wezel.Nodes.Add("c" + kod, kod + ": " + nazwy);
                }
            }
            // Turnover runs last because it works on the finished tree's nodes.
            cntrl.ZaktualizujObroty(drzewo, dtpOd.Value.Date, dtpDo.Value.Date);
        }

        /// <summary>The contract node selected, or the one the selected code sits under.</summary>
        private TreeNode WybranaUmowa()
        {
            TreeNode wezel = drzewo.SelectedNode;
            // A code node has a parent, so its contract node is returned; a contract node or no
            // selection (null) is returned as it is.
            return wezel != null && wezel.Parent != null ? wezel.Parent : wezel;
        }

        private void drzewo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Dropping the prefix letter leaves the contract id; selecting a code node loads its
            // contract as well.
            UmowyRamowe u = UmowyRamowe.DajObiekt(Module1.podmiot, WybranaUmowa().Name.Substring(1));
            if (u == null) return;
            // An existing contract is updated rather than inserted, and its id is locked because
            // the id is the key.
            nowaUmowa = false;
            tbxIdUmowy.ReadOnly = true;
            tbxIdUmowy.Text = u.idUmowy;
            tbxNazwaSkr.Text = u.nazwaSkr;
            tbxOpis.Text = u.opis;
            nedWartBrutto.Value = u.wartBrutto.Value;
            dtpDataOd.Value = u.dataOd.Value;
            dtpDataDo.Value = u.dataDo.Value;
            nedLiczbaDni.Value = u.liczbaDniZywienia.Value;
        }

        internal string ZapiszUmowe()
        {
            // Returns an error message, or "" on success; Pokaz shows only a non-empty message.
            string id = tbxIdUmowy.Text.Trim(), nazwa = tbxNazwaSkr.Text.Trim();
            if (id.Length == 0) return "Podaj identyfikator umowy";
            if (nazwa.Length == 0) return "Podaj nazwę umowy";
            if (dtpDataDo.Value.Date < dtpDataOd.Value.Date) return "Umowa kończy się przed swoim początkiem";
            // The duplicate check applies only to new contracts, since in update mode the id field
            // is read-only.
            if (nowaUmowa && UmowyRamowe.CzyIstnieje(Module1.podmiot, id)) return "Umowa o identyfikatorze " + id + " już istnieje";
            UmowyRamowe u = new UmowyRamowe(Module1.podmiot, id, nazwa, tbxOpis.Text.Trim(), nedWartBrutto.Value,
                                            dtpDataOd.Value.Date, dtpDataDo.Value.Date, (int)nedLiczbaDni.Value, "", DateTime.Now);
            try
            {
                if (nowaUmowa) u.Dopisz(); else u.Modyfikuj();
            }
            catch (Exception ex)
            {
                return "Zapisanie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            // Reselecting the saved contract by its "k" key fires AfterSelect, which refills the
            // fields from the stored record.
            Wczytaj();
            drzewo.SelectedNode = drzewo.Nodes["k" + id];
            return "";
        }

        /// <summary>Deletes the selected contract; its code assignments go with it (cascade).</summary>
        internal string UsunUmowe(bool pytaj)
        {
            TreeNode wezel = WybranaUmowa();
            if (wezel == null) return "Nie zaznaczono umowy";
            // Declining the confirmation returns "", so nothing is shown and nothing is deleted.
            if (pytaj && OknaDialogowe.Usunac(this) != DialogResult.Yes) return "";
            try
            {
                UmowyRamowe.DajObiekt(Module1.podmiot, wezel.Name.Substring(1)).Usun();
            }
            catch (Exception ex)
            {
                return "Usunięcie nie powiodło się." + Environment.NewLine + ex.Message;
            }
            // Clears the fields and returns to new-contract mode, so a later save cannot target
            // the deleted id.
            NowaBtn_Click(null, EventArgs.Empty);
            Wczytaj();
            return "";
        }

        private static void Pokaz(string komunikat)
        {
            if (komunikat.Length > 0) MessageBox.Show(komunikat, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void PokazBtn_Click(object sender, EventArgs e)
        {
            Wczytaj();
        }

        private void NowaBtn_Click(object sender, EventArgs e)
        {
            nowaUmowa = true;
            tbxIdUmowy.ReadOnly = false;
            tbxIdUmowy.Text = tbxNazwaSkr.Text = tbxOpis.Text = "";
            nedWartBrutto.Value = 0;
            nedLiczbaDni.Value = 0;
            tbxIdUmowy.Focus();
        }

        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            Pokaz(ZapiszUmowe());
        }

        private void UsunBtn_Click(object sender, EventArgs e)
        {
            Pokaz(UsunUmowe(true));
        }

        /// <summary>Assigns product codes to the selected contract (the dialog reads the tree's selection).</summary>
        private void PrzydzielBtn_Click(object sender, EventArgs e)
        {
            TreeNode wezel = WybranaUmowa();
            if (wezel == null)
            {
                Pokaz("Nie zaznaczono umowy");
                return;
            }
            // A code node is replaced by its contract node, because the dialog reads the tree's
            // selected node.
            drzewo.SelectedNode = wezel;
            using (UmowyRamoweProduktyFrm frm = new UmowyRamoweProduktyFrm(drzewo, dtpOd.Value.Date, dtpDo.Value.Date))
            {
                frm.ShowDialog(this);
            }
            // Reload so codes assigned in the dialog appear under the contract.
            Wczytaj();
        }

        private void UsunKodBtn_Click(object sender, EventArgs e)
        {
            TreeNode wezel = drzewo.SelectedNode;
            // Only child nodes are codes; a contract node has no parent.
            if (wezel == null || wezel.Parent == null)
            {
                Pokaz("Zaznacz kod przydzielony do umowy");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                // A code assignment is keyed by the parent contract's id and the code.
                Umowy_CPVWZZ.DajObiekt(Module1.podmiot, wezel.Parent.Name.Substring(1), wezel.Name.Substring(1)).Usun();
            }
            catch
            {
                // Any failure is reported by the shared dialog, and the tree is reloaded either
                // way.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
            Wczytaj();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
