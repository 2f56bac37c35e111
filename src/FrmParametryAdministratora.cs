/*
 * Edits the entity's settings in a grid bound to the Parametry table and saves only the rows that
 * changed. The constructor makes sure each listed symbol exists, loads the table and shows the
 * rows of Module1.podmiot sorted by symbol. Zapisz commits the pending edit and checks the numeric
 * settings. It then writes each changed value, accepts the changes and reinitialises Module1.
 */
namespace Obiadek43.Administracja {
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// The administrator's settings of the entity (Parametry): the JPK data, the CPV and VAT values
    /// and every other setting already stored. "Zapisz" writes the changed values and reloads the
    /// CPV and VAT values of Module1.
    /// </summary>
    public class FrmParametryAdministratora : Form {
        private static readonly string[] SYMBOLE = {
            "JPKNazwaPełna", "JPKNIP", "JPKREGON", "JPKKodUS", "JPKWojewództwo", "JPKPowiat", "JPKGmina",
            "JPKMiejscowość", "JPKUlica", "JPKNrDomu", "JPKNrLokalu", "JPKKodPocztowy", "JPKPoczta",
            "JPKMagazynBrutto", "KwotaCPV", "ProcentCPV", "VATCPV", "VATNazwa" };
        // Module1.InicjacjaBazy parses these as numbers.
        private static readonly string[] LICZBOWE = { "KwotaCPV", "ProcentCPV", "VATCPV" };

        private DataGridView dgvParametry;
        private DataGridViewTextBoxColumn colSymbol;
        private DataGridViewTextBoxColumn colWartosc;
        private Button btnZapisz;
        private Button btnZamknij;
        private DataTable dtParametry;

        public FrmParametryAdministratora() {
            InitializeComponent();
            // DajParametr creates each missing setting with an empty value, so all of them are listed.
            foreach (string symbol in SYMBOLE)
                Parametry.DajParametr(Module1.podmiot, symbol);
            dtParametry = Parametry.DajWszystko(new DataSet()).Tables["Parametry"];
            // The filter keeps this entity's rows and CurrentRows hides deleted ones.
            dgvParametry.DataSource = new DataView(dtParametry, "Podmiot=" + Module1.podmiot, "Symbol", DataViewRowState.CurrentRows);
        }

        private void InitializeComponent() {
            this.dgvParametry = new System.Windows.Forms.DataGridView();
            this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametry)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParametry
            // 
            this.dgvParametry.AllowUserToAddRows = false;
            this.dgvParametry.AllowUserToDeleteRows = false;
            this.dgvParametry.AutoGenerateColumns = false;
            this.dgvParametry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSymbol,
            this.colWartosc});
            this.dgvParametry.Location = new System.Drawing.Point(12, 12);
            this.dgvParametry.Name = "dgvParametry";
            this.dgvParametry.RowHeadersVisible = false;
            this.dgvParametry.Size = new System.Drawing.Size(560, 440);
            this.dgvParametry.TabIndex = 0;
            // 
            // colSymbol
            // 
            this.colSymbol.DataPropertyName = "symbol";
            this.colSymbol.HeaderText = "Parametr";
            this.colSymbol.Name = "colSymbol";
            this.colSymbol.ReadOnly = true;
            this.colSymbol.Width = 180;
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "wartosc";
            this.colWartosc.HeaderText = "Wartość";
            this.colWartosc.MaxInputLength = 255;
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.Width = 355;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(376, 462);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(95, 28);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(477, 462);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(95, 28);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            // 
            // FrmParametryAdministratora
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(584, 502);
            this.Controls.Add(this.dgvParametry);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParametryAdministratora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry Administratora";
            ((System.ComponentModel.ISupportInitialize)(this.dgvParametry)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnZapisz_Click(object sender, EventArgs e) {
            // Both calls push a cell still being edited into its DataRow; without them the last
            // typed value would be missing from GetChanges.
            dgvParametry.EndEdit();
            BindingContext[dgvParametry.DataSource].EndCurrentEdit();
            DataTable zmiany = dtParametry.GetChanges(DataRowState.Modified);
            if (zmiany != null) {
                decimal liczba;
                foreach (DataRow r in zmiany.Rows) {
                    // An empty value passes for a numeric setting. Any other value must parse as a
                    // decimal under the current culture, or nothing at all is saved.
                    if (Array.IndexOf(LICZBOWE, r["Symbol"].ToString()) >= 0 && r["Wartosc"].ToString() != ""
                        && !decimal.TryParse(r["Wartosc"].ToString(), out liczba)) {
                        MessageBox.Show("Wartość parametru " + r["Symbol"] + " musi być liczbą");
                        return;
                    }
                }
                foreach (DataRow r in zmiany.Rows)
                    Parametry.ZapiszWartoscParametru(Module1.podmiot, r["Symbol"].ToString(), r["Wartosc"].ToString());
                // AcceptChanges clears the Modified state, so a second Zapisz without new edits
                // writes nothing.
                dtParametry.AcceptChanges();
                Module1.InicjacjaBazy();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
