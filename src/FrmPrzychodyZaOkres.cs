using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Delivery documents (receipts) for a period: every delivery line by date, supplier,
    /// document and product, shown as a report.
    /// </summary>
    internal class FrmPrzychodyZaOkres : Form
    {
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private Button btnPokaz;
        private Button btnZamknij;

        private CtrlRaporty ctrl;

        public FrmPrzychodyZaOkres(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            dtpOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dtpDo.Value = Module1.BIEZACA_DATA;
        }

        private void InitializeComponent()
        {
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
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
            this.dtpOd.Location = new System.Drawing.Point(130, 12);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(120, 24);
            this.dtpOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(265, 15);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "do:";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(310, 12);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(120, 24);
            this.dtpDo.TabIndex = 1;
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(200, 52);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(110, 30);
            this.btnPokaz.TabIndex = 2;
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(320, 52);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(110, 30);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Zamknij";
            // 
            // FrmPrzychodyZaOkres
            // 
            this.AcceptButton = this.btnPokaz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(444, 94);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrzychodyZaOkres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dokumenty dostaw za okres";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            DSDostawyDostawcy ds = new DSDostawyDostawcy();
            ctrl.DajDokumentyPZ(ds);
            C1.Win.C1Report.C1Report raport = RaportyFrm.NowyRaport("", "DataDostawy|Data|dd-MM-yyyy", "IdDostawcy|Dostawca", "Faktura|Dokument",
                "LpFaktury|Lp", "Nazwa|Produkt", "Ilosc|Ilość|n3", "Jedn|Jm", "CenaJedn|Cena|n2", "WartoscNetto|Netto|n2", "WartoscVAT|VAT|n2",
                "Wartosc|Brutto|n2");
            raport.Fields.Add("Okres", "Okres: od " + ctrl.vDataOd.ToString("dd-MM-yyyy") + " do " + ctrl.vDataDo.ToString("dd-MM-yyyy"));
            raport.Fields.Add("Razem", "Razem netto: " + RaportyFrm.Suma(ds.DostawyDostawcy, "WartoscNetto").ToString("n2")
                + ", brutto: " + RaportyFrm.Suma(ds.DostawyDostawcy, "Wartosc").ToString("n2"));
            ctrl.PokazRaportNowy("Dokumenty dostaw za okres", raport, ds, "DostawyDostawcy", this);
        }
    }
}
