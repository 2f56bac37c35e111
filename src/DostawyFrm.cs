/*
 * Edits the item lines of one supplier delivery document, identified by supplier id and document
 * number. When the form is shown, it loads the product list and the document's lines into a grid,
 * with net, VAT and gross totals. Selecting a line copies its values into the editor controls.
 * Add, change and delete each pass a Dostawy object to the controller and then reload the grid.
 * Documents whose number equals one of the two inventory constants also show and store an
 * inventory protocol number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Pozycje (dostawy produktów) jednego dokumentu dostawy.
    /// </summary>
    public partial class DostawyFrm : Form
    {
        private DostawcyCntrl cntrl;
        private string idDostawcy;
        private string faktura;
        /// <summary>
        /// Full product table, kept for the life of the form; WczytajPozycje looks up each line's
        /// product in it by primary key.
        /// </summary>
        private DataTable dtProdukty;
        /// <summary>
        /// True for inventory documents; it decides whether the protocol number field is shown and
        /// saved.
        /// </summary>
        private bool inwentaryzacja;

        public DostawyFrm(DostawcyCntrl pCntrl, string pIdDostawcy, string pFaktura)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
            this.idDostawcy = pIdDostawcy;
            this.faktura = pFaktura;
        }

        private void DostawyFrm_Shown(object sender, EventArgs e)
        {
            this.inwentaryzacja = this.faktura == Module1.INWENTP || this.faktura == Module1.INWENT0;
            this.lblNrProtInwent.Visible = this.txtNrProtInwent.Visible = this.inwentaryzacja;
            this.lblDokument.Text = "Dostawca: " + this.idDostawcy + "     Dokument: " + this.faktura;
            Module1.WpiszStawkiVAT(this.cbxVAT);
            this.cbxVAT.SelectedIndex = 0;
            this.dtProdukty = Produkty.DajWszystko(Module1.podmiot, new DataSet()).Tables["Produkty"];
            this.cbxProdukt.DataSource = new DataView(this.dtProdukty) { Sort = "Nazwa" };
            this.cbxProdukt.DisplayMember = "Nazwa";
            this.cbxProdukt.ValueMember = "IdProduktu";
            // No product is preselected, so the editor starts with an empty product choice.
            this.cbxProdukt.SelectedIndex = -1;
            Faktury f = Faktury.DajObiekt(Module1.podmiot, this.idDostawcy, this.faktura);
            // A document that is not found, or one without a delivery date, falls back to the
            // application's current date.
            this.datDostawy.Value = f != null && f.dataDostawy.HasValue ? f.dataDostawy.Value : Module1.BIEZACA_DATA;
            this.WczytajPozycje();
        }

        private void WczytajPozycje()
        {
            DataTable dt = Dostawy.DajPozycjeFaktury(Module1.podmiot, this.idDostawcy, this.faktura, new DataSet()).Tables["Dostawy"];
            dt.Columns.Add("NazwaProduktu", typeof(string));
            decimal brutto = 0, netto = 0, vat = 0;
            foreach (DataRow r in dt.Rows)
            {
                // Find needs dtProdukty's primary key to be (Podmiot, IdProduktu) in that order; a
                // line whose product is not found gets an empty name.
                DataRow p = this.dtProdukty.Rows.Find(new object[] { r["Podmiot"], r["IdProduktu"] });
                r["NazwaProduktu"] = p == null ? "" : p["Nazwa"] + " [" + p["Jedn"] + "]";
                // Sums the three value columns over all lines; for lines worth 10.00 and 5.50 net,
                // the label shows netto 15.50.
                brutto += Convert.ToDecimal(r["Wartosc"]);
                netto += Convert.ToDecimal(r["WartoscNetto"]);
                vat += Convert.ToDecimal(r["WartoscVAT"]);
            }
            this.dgvPozycje.DataSource = new DataView(dt) { Sort = "LpFaktury" };
            this.lblRazem.Text = "Razem: netto " + netto.ToString("n2") + ",  VAT " + vat.ToString("n2") + ",  brutto " + brutto.ToString("n2");
        }

        private Dostawy Wybrana()
        {
            // Returns null when no row is current or the row is not bound to a DataRowView;
            // otherwise returns the Dostawy converted from the bound row.
            DataRowView r = this.dgvPozycje.CurrentRow == null ? null : this.dgvPozycje.CurrentRow.DataBoundItem as DataRowView;
            return r == null ? null : Dostawy.DataRow2Dostawy(r.Row);
        }

        private void dgvPozycje_SelectionChanged(object sender, EventArgs e)
        {
            Dostawy d = this.Wybrana();
            if (d == null) return;
            this.cbxProdukt.SelectedValue = d.idProduktu;
            this.txtIlosc.Value = d.ilosc;
            this.txtCena.Value = d.cenaJedn;
            this.cbxVAT.Text = d.vATNazwa;
            this.datDostawy.Value = d.dataDostawy.Value;
            this.txtNrProtInwent.Text = d.nrProtInwent;
        }

        /// <summary>Podpowiada cenę i stawkę VAT z ostatniej dostawy produktu.</summary>
        private void cbxProdukt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only for user choices, so setting SelectedValue
            // in dgvPozycje_SelectionChanged does not replace a stored line's price and VAT with
            // the last delivery's.
            if (this.cbxProdukt.SelectedValue == null) return;
            Dostawy ostatnia = Dostawy.DajOstatniaDostaweProduktu(Module1.podmiot, Convert.ToInt32(this.cbxProdukt.SelectedValue));
            if (ostatnia == null) return;
            this.txtCena.Value = ostatnia.cenaJedn;
            this.cbxVAT.Text = ostatnia.vATNazwa;
        }

        private void Zapisz(Dostawy d)
        {
            // Shared by add and change: the caller supplies a new or selected Dostawy, and every
            // editable field is filled from the controls; with no product selected, a null product
            // id is saved.
            d.idProduktu = this.cbxProdukt.SelectedValue == null ? (int?)null : Convert.ToInt32(this.cbxProdukt.SelectedValue);
            d.idDostawcy = this.idDostawcy;
            d.faktura = this.faktura;
            d.dataDostawy = this.datDostawy.Value.Date;
            d.ilosc = (decimal)this.txtIlosc.Value;
            d.cenaJedn = (decimal)this.txtCena.Value;
            d.vATNazwa = this.cbxVAT.Text;
            // Non-inventory documents store an empty protocol number, whatever the hidden field
            // holds.
            d.nrProtInwent = this.inwentaryzacja ? this.txtNrProtInwent.Text : "";
            // The controller returns an empty string on success and an error message otherwise;
            // the grid is reloaded in both cases.
            string wynik = this.cntrl.ZapiszPozycje(d);
            if (wynik != "")
                MessageBox.Show(wynik, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.WczytajPozycje();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            Dostawy d = new Dostawy();
            // New lines are numbered after the lines shown; for example, a document with 3 lines
            // gets line number 4.
            d.lpFaktury = this.dgvPozycje.Rows.Count + 1;
            this.Zapisz(d);
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            Dostawy d = this.Wybrana();
            if (d != null) this.Zapisz(d);
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            Dostawy d = this.Wybrana();
            if (d == null) return;
            // Button2 makes No the default answer, so pressing Enter keeps the line.
            if (MessageBox.Show("Usunąć zaznaczoną pozycję?", "Zdecyduj", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            string wynik = this.cntrl.UsunPozycje(d);
            if (wynik != "")
                MessageBox.Show(wynik, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.WczytajPozycje();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
