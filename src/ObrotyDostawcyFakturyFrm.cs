/*
 * A dialog that lists collective and plain supplier invoices with the sums of their attached
 * documents and prints the list. The period defaults to the working month up to the working day,
 * or the date limit can be switched off. Pokaż passes the period to the shared CtrlRaporty, which
 * fills the FakturyZbiorcze table that bds binds to the grid. Drukuj reloads first, then builds
 * the report from that table.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Collective invoices of a period (or of all time) against the documents attached to them:
    /// one row per collective or plain invoice with the sums of its documents and the first
    /// mismatch. The list can be printed.
    /// </summary>
    internal class ObrotyDostawcyFakturyFrm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private CheckBox cbxBezOkresu;
        private Button btnPokaz;
        private Button btnDrukuj;
        private Button btnZamknij;
        private Infra.Formy.InfraFlexGrid grid;
        private BindingSource bds;
        private DSDostawcyFaktury dsDostawcyFaktury;

        /// <summary>
        /// The shared report controller; its vDataOd and vDataDo keep the period last shown, which
        /// the print header reads.
        /// </summary>
        private CtrlRaporty ctrl;

        public ObrotyDostawcyFakturyFrm(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // The default period runs from the first day of the working month to the working day.
            dtpOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dtpDo.Value = Module1.BIEZACA_DATA;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.cbxBezOkresu = new System.Windows.Forms.CheckBox();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsDostawcyFaktury = new Obiadek43.DSDostawcyFaktury();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDostawcyFaktury)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 15);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Za okres od:";
            // 
            // dtpOd
            // 
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(110, 12);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(120, 24);
            this.dtpOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(240, 15);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "do:";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(280, 12);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(120, 24);
            this.dtpDo.TabIndex = 1;
            // 
            // cbxBezOkresu
            // 
            this.cbxBezOkresu.AutoSize = true;
            this.cbxBezOkresu.Location = new System.Drawing.Point(415, 14);
            this.cbxBezOkresu.Name = "cbxBezOkresu";
            this.cbxBezOkresu.TabIndex = 2;
            this.cbxBezOkresu.Text = "Bez ograniczenia okresu";
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(620, 9);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(100, 30);
            this.btnPokaz.TabIndex = 3;
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(730, 9);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(100, 30);
            this.btnDrukuj.TabIndex = 4;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(840, 9);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(100, 30);
            this.btnZamknij.TabIndex = 5;
            this.btnZamknij.Text = "Zamknij";
            // 
            // bds
            // 
            this.bds.DataMember = "FakturyZbiorcze";
            this.bds.DataSource = this.dsDostawcyFaktury;
            // 
            // dsDostawcyFaktury
            // 
            this.dsDostawcyFaktury.DataSetName = "DSDostawcyFaktury";
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.DataSource = this.bds;
            this.grid.Location = new System.Drawing.Point(12, 50);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(960, 500);
            this.grid.TabIndex = 6;
            // 
            // ObrotyDostawcyFakturyFrm
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.cbxBezOkresu);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.grid);
            this.Name = "ObrotyDostawcyFakturyFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Faktury zbiorcze i dołączone dokumenty";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDostawcyFaktury)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            // Date drops the time, so the range is compared by whole days.
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            ctrl.DajFakturyZbiorczeZaOkres(Module1.podmiot, ctrl.vDataOd, ctrl.vDataDo, cbxBezOkresu.Checked, dsDostawcyFaktury, bds);
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Reloads first so the printout matches the current period fields.
            btnPokaz_Click(sender, e);
            // Copies the grid binding's sort order onto the table's default view before the report
            // is built.
            dsDostawcyFaktury.FakturyZbiorcze.DefaultView.Sort = bds.Sort;
            // Each column spec is "field|header" with an optional "|format" suffix.
            C1.Win.C1Report.C1Report raport = RaportyFrm.NowyRaport("", "IdDostawcy|Dostawca", "FakturaZbiorcza|Faktura",
                "DataWystawienia|Wystawiona|dd-MM-yyyy", "Wartosc|Brutto|n2", "WartoscPoz|Brutto dok.|n2", "WartoscNetto|Netto|n2",
                "WartoscNettoPoz|Netto dok.|n2", "WartoscVAT|VAT|n2", "WartoscVATPoz|VAT dok.|n2", "Roznica|Różnica|n2", "Blad|Uwagi");
            raport.Fields.Add("Okres", cbxBezOkresu.Checked ? "Okres: całość"
                : "Okres: od " + ctrl.vDataOd.ToString("dd-MM-yyyy") + " do " + ctrl.vDataDo.ToString("dd-MM-yyyy"));
            ctrl.PokazRaportNowy("Faktury zbiorcze i dołączone dokumenty", raport, dsDostawcyFaktury, "FakturyZbiorcze", this);
        }
    }
}
