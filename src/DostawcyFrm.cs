/*
 * Shows suppliers in a grid and, for the selected supplier, its delivery documents and its
 * collective invoices; picking a collective invoice fills a checklist of delivery notes. Loading
 * runs top-down: WczytajDostawcow rebuilds the supplier view and reselects a row, then
 * WczytajDokumenty filters both document views by that supplier, then WczytajWZ fills the
 * checklist. Every edit goes through the controller passed to the constructor, and most button
 * handlers then reload from the supplier level so that all three grids stay in step. The flag
 * wypelnianieWZ is shared by WczytajWZ and the check handler so that filling the checklist writes
 * nothing back.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Dostawcy z ich dokumentami dostaw i fakturami zbiorczymi.
    /// </summary>
    public partial class DostawcyFrm : Form
    {
        /// <summary>
        /// Controller that performs every add, change, delete and attach, and opens the document
        /// dialogs; set once in the constructor.
        /// </summary>
        private DostawcyCntrl cntrl;
        private DataView dvDostawcy;
        private DataView dvDokumenty;
        private DataView dvZbiorcze;
        /// <summary>
        /// True while WczytajWZ fills the checklist, because SetItemChecked raises ItemCheck and
        /// each programmatic check would otherwise be sent to DolaczDoZbiorczej.
        /// </summary>
        private bool wypelnianieWZ = false;

        public DostawcyFrm(DostawcyCntrl pCntrl)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
        }

        private void DostawcyFrm_Shown(object sender, EventArgs e)
        {
            // Null means no row is reselected, so the grid's own current row decides which
            // documents appear.
            this.WczytajDostawcow(null);
        }

        private string IdDostawcy
        {
            get
            {
                // Null when no row is current or the row is not a DataRowView; handlers treat null
                // as "no supplier" and return early.
                DataRowView r = this.dgvDostawcy.CurrentRow == null ? null : this.dgvDostawcy.CurrentRow.DataBoundItem as DataRowView;
                return r == null ? null : r["IdDostawcy"].ToString();
            }
        }

        /// <summary>
        /// Same lookup as IdDostawcy, for any grid and column: the cell value as text, or null
        /// without a current row.
        /// </summary>
        private static string Wybrany(DataGridView dgv, string kolumna)
        {
            DataRowView r = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as DataRowView;
            return r == null ? null : r[kolumna].ToString();
        }

        private void WczytajDostawcow(string idDoWybrania)
        {
            // Each call builds a new DataSet and view and discards the previous one, so changes
            // saved through the controller become visible.
            this.dvDostawcy = new DataView(Dostawcy.DajWszystko(new DataSet()).Tables["Dostawcy"]) { Sort = "IdDostawcy" };
            this.dgvDostawcy.DataSource = this.dvDostawcy;
            // Setting CurrentCell fires SelectionChanged, which loads the documents; if no row
            // matches, the current row stays where the binding left it.
            foreach (DataGridViewRow w in this.dgvDostawcy.Rows)
                if (idDoWybrania != null && ((DataRowView)w.DataBoundItem)["IdDostawcy"].ToString() == idDoWybrania)
                    this.dgvDostawcy.CurrentCell = w.Cells[0];
            // Called explicitly because, when the selection did not change, no event would refresh
            // the document grids.
            this.WczytajDokumenty();
        }

        private void WczytajDokumenty()
        {
            // With no supplier the id is empty, so the filter becomes IdDostawcy = ''.
            string id = this.IdDostawcy ?? "";
            this.txtIdDostawcy.Text = id;
            this.txtNazwaDostawcy.Text = this.IdDostawcy == null ? "" : ((DataRowView)this.dgvDostawcy.CurrentRow.DataBoundItem)["Nazwa"].ToString();
            // Quotes are doubled for the DataView expression: for id O'Neil the filter is
            // IdDostawcy = 'O''Neil'.
            string filtr = "IdDostawcy = '" + id.Replace("'", "''") + "'";
            // The whole list is loaded and then narrowed on the client by the supplier filter.
            // Collective invoices are sorted newest first.
            this.dvDokumenty = new DataView(Faktury.DajWszystkoWgDatyBrakFakturyNaPoczatku(Module1.podmiot, Module1.BRAK_DF, new DataSet()).Tables["Faktury"], filtr, "", DataViewRowState.CurrentRows);
            this.dgvDokumenty.DataSource = this.dvDokumenty;
            this.dvZbiorcze = new DataView(FakturyZbiorcze.DajWszystkoBezPrzedzialDat(Module1.podmiot, new DataSet()).Tables["FakturyZbiorcze"], filtr, "DataWystawienia desc", DataViewRowState.CurrentRows);
            this.dgvZbiorcze.DataSource = this.dvZbiorcze;
            this.WczytajWZ();
        }

        /// <summary>Dokumenty WZ wybranej faktury zbiorczej (zaznaczone) i WZ bez faktury.</summary>
        private void WczytajWZ()
        {
            this.wypelnianieWZ = true;
            this.clbWZ.Items.Clear();
            string fz = Wybrany(this.dgvZbiorcze, "FakturaZbiorcza");
            this.lblSumaWZ.Text = "";
            if (fz != null && this.IdDostawcy != null)
            {
                // Items.Add returns the new index, which SetItemChecked uses. An item is checked
                // only when its FakturaZbiorcza equals the selected collective invoice.
                foreach (DataRow r in Faktury.DajDlaFakturyZbiorczejIBezFaktury(Module1.podmiot, this.IdDostawcy, fz, new DataSet()).Tables["Faktury"].Rows)
                    this.clbWZ.SetItemChecked(this.clbWZ.Items.Add(r["Faktura"].ToString()), r["FakturaZbiorcza"].ToString() == fz);
                // Sets the controller's total of the attached documents beside the invoice's own
                // Wartosc, both with two decimals in the current culture, so a mismatch can be
                // seen.
                this.lblSumaWZ.Text = "Wartość dołączonych WZ: " + this.cntrl.WartoscDokumentowZbiorczej(this.IdDostawcy, fz).ToString("n2")
                    + "   faktury zbiorczej: " + Convert.ToDecimal(((DataRowView)this.dgvZbiorcze.CurrentRow.DataBoundItem)["Wartosc"]).ToString("n2");
            }
            this.clbWZ.Invalidate();
            this.wypelnianieWZ = false;
        }

        private void Pokaz(string komunikat)
        {
            // An empty result from the controller means success; any other text is the error to
            // show.
            if (komunikat != "")
                MessageBox.Show(komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void dgvDostawcy_SelectionChanged(object sender, EventArgs e)
        {
            this.WczytajDokumenty();
        }

        private void dgvZbiorcze_SelectionChanged(object sender, EventArgs e)
        {
            this.WczytajWZ();
        }

        private void btnDodajDostawce_Click(object sender, EventArgs e)
        {
            string wynik = this.cntrl.DodajDostawce(this.txtIdDostawcy.Text.Trim(), this.txtNazwaDostawcy.Text.Trim());
            this.Pokaz(wynik);
            // On success, reselects the id just typed so the new supplier becomes current.
            if (wynik == "") this.WczytajDostawcow(this.txtIdDostawcy.Text.Trim());
        }

        private void btnZmienDostawce_Click(object sender, EventArgs e)
        {
            if (this.IdDostawcy == null) return;
            string wynik = this.cntrl.ZmienDostawce(this.IdDostawcy, this.txtIdDostawcy.Text.Trim(), this.txtNazwaDostawcy.Text.Trim());
            this.Pokaz(wynik);
            // After a successful change the id may be new, so that id is reselected; after a
            // failure the old id is kept.
            this.WczytajDostawcow(wynik == "" ? this.txtIdDostawcy.Text.Trim() : this.IdDostawcy);
        }

        private void btnUsunDostawce_Click(object sender, EventArgs e)
        {
            if (this.IdDostawcy == null) return;
            if (MessageBox.Show("Usunąć dostawcę " + this.IdDostawcy + "?", "Zdecyduj", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            this.Pokaz(this.cntrl.UsunDostawce(this.IdDostawcy));
            // Reloads with no reselection whatever the result, since the row may no longer exist.
            this.WczytajDostawcow(null);
        }

        private void btnNowyDokument_Click(object sender, EventArgs e)
        {
            if (this.IdDostawcy == null) return;
            // The second argument marks a new document and the last a collective invoice. A
            // non-empty result triggers the reload.
            if (this.cntrl.EdytujDokument(this, true, this.IdDostawcy, "", false) != "")
                this.WczytajDostawcow(this.IdDostawcy);
        }

        private void btnZmienDokument_Click(object sender, EventArgs e)
        {
            string nr = Wybrany(this.dgvDokumenty, "Faktura");
            // Reserved numbers cannot be edited through this button.
            if (nr == null || nr == Module1.BRAK_DF || nr == Module1.INWENTP || nr == Module1.INWENT0) return;
            if (this.cntrl.EdytujDokument(this, false, this.IdDostawcy, nr, false) != "")
                this.WczytajDostawcow(this.IdDostawcy);
        }

        private void btnPozycje_Click(object sender, EventArgs e)
        {
            string nr = Wybrany(this.dgvDokumenty, "Faktura");
            if (nr != null) this.cntrl.PokazPozycje(this, this.IdDostawcy, nr);
        }

        private void btnDrukPZ_Click(object sender, EventArgs e)
        {
            string nr = Wybrany(this.dgvDokumenty, "Faktura");
            if (nr != null) this.cntrl.DrukujPZ(this, this.IdDostawcy, nr);
        }

        /// <summary>Obsługuje przyciski dostawy bez dokumentu, nadwyżek i bilansu otwarcia (Tag = nr).</summary>
        private void btnZastrzezony_Click(object sender, EventArgs e)
        {
            if (this.IdDostawcy == null) return;
            // The clicked button's Tag holds the reserved number; the controller returns the
            // number whose items are then shown.
            string nr = this.cntrl.DokumentZastrzezony(this.IdDostawcy, (string)((Button)sender).Tag);
            this.cntrl.PokazPozycje(this, this.IdDostawcy, nr);
            this.WczytajDostawcow(this.IdDostawcy);
        }

        private void btnNowaZbiorcza_Click(object sender, EventArgs e)
        {
            if (this.IdDostawcy == null) return;
            if (this.cntrl.EdytujDokument(this, true, this.IdDostawcy, "", true) != "")
                this.WczytajDostawcow(this.IdDostawcy);
        }

        private void btnZmienZbiorcza_Click(object sender, EventArgs e)
        {
            string nr = Wybrany(this.dgvZbiorcze, "FakturaZbiorcza");
            if (nr == null) return;
            if (this.cntrl.EdytujDokument(this, false, this.IdDostawcy, nr, true) != "")
                this.WczytajDostawcow(this.IdDostawcy);
        }

        private void clbWZ_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.wypelnianieWZ) return;
            string fz = Wybrany(this.dgvZbiorcze, "FakturaZbiorcza");
            // NewValue is the state the item is about to get: checked attaches it to the selected
            // invoice, unchecked passes null to detach it.
            this.cntrl.DolaczDoZbiorczej(this.IdDostawcy, this.clbWZ.Items[e.Index].ToString(), e.NewValue == CheckState.Checked ? fz : null);
            // ItemCheck fires before the check state is applied, so clearing the list here would
            // conflict with that change; BeginInvoke runs the reload after the handler returns.
            this.BeginInvoke(new Action(this.WczytajWZ));
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
