/*
 * Lets the user pick one product or all of them and a period, then shows the turnover report. The
 * constructor builds a product list headed by an all-products row and defaults the period to the
 * current month up to today. The Pokaż click stores the choices in the shared CtrlRaporty, gets
 * the turnover data from it and passes a built report back to it for display.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Turnover by article for a period: for one product or all, its purchases, prices, issues
    /// and closing stock, shown as a report.
    /// </summary>
    internal class FrmObrotyWgArtykulowZaOkres : Form
    {
        private Label lblProdukt;
        private ComboBox cbxProdukt;
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private Button btnPokaz;
        private Button btnZamknij;

        private CtrlRaporty ctrl;
        private DSProdukty dsProdukty = new DSProdukty();

        public FrmObrotyWgArtykulowZaOkres(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            dtpOd.Value = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
            dtpDo.Value = Module1.BIEZACA_DATA;
            // Added before the products are loaded, so the all-products entry is the first row and
            // the combo's initial choice.
            dsProdukty.Produkty.AddProduktyRow("(wszystkie produkty)", 0, "", Module1.podmiot);
            Produkty.DajProduktyDoInwentaryzacji(Module1.podmiot, dsProdukty);
            cbxProdukt.DisplayMember = "Nazwa";
            cbxProdukt.ValueMember = "IdProduktu";
            // DataSource is assigned after DisplayMember and ValueMember, so the list shows Nazwa
            // and SelectedValue yields IdProduktu.
            cbxProdukt.DataSource = dsProdukty.Produkty;
        }

        private void InitializeComponent()
        {
            this.lblProdukt = new System.Windows.Forms.Label();
            this.cbxProdukt = new System.Windows.Forms.ComboBox();
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(12, 15);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Text = "Produkt:";
            // 
            // cbxProdukt
            // 
            this.cbxProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProdukt.Location = new System.Drawing.Point(130, 12);
            this.cbxProdukt.Name = "cbxProdukt";
            this.cbxProdukt.Size = new System.Drawing.Size(300, 24);
            this.cbxProdukt.TabIndex = 0;
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 50);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Za okres od:";
            // 
            // dtpOd
            // 
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(130, 47);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(120, 24);
            this.dtpOd.TabIndex = 1;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(265, 50);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "do:";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(310, 47);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(120, 24);
            this.dtpDo.TabIndex = 2;
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(200, 87);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(110, 30);
            this.btnPokaz.TabIndex = 3;
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(320, 87);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(110, 30);
            this.btnZamknij.TabIndex = 4;
            this.btnZamknij.Text = "Zamknij";
            // 
            // FrmObrotyWgArtykulowZaOkres
            // 
            this.AcceptButton = this.btnPokaz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(444, 129);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.cbxProdukt);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmObrotyWgArtykulowZaOkres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obroty wg artykułów za okres";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            ctrl.idProduktu = (int)cbxProdukt.SelectedValue;
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            DSProdukty ds = ctrl.DajObrotyAsortymentow(new DSProdukty());
            // Each spec is field|header with an optional format: dd-MM-yyyy for dates, n3 for
            // quantities with three decimals, n2 for values and prices with two.
            C1.Win.C1Report.C1Report raport = RaportyFrm.NowyRaport("", "Nazwa|Produkt", "Przelicznik|Przelicznik",
                "PierwszyZakup|Pierwszy zakup|dd-MM-yyyy", "OstatniZakup|Ostatni zakup|dd-MM-yyyy", "LiczbaDostaw|Dostaw", "LiczbaDniDostaw|Dni dostaw",
                "KupionaIlosc|Kupiono|n3", "KupionaWartoscN|Netto|n2", "KupionaWartoscB|Brutto|n2", "CenaMinB|Cena min.|n2", "CenaMaxB|Cena maks.|n2",
                "OstCenaB|Ostatnia cena|n2", "CenaSredniaB|Cena średnia|n2", "LiczbaWydan|Wydań", "LiczbaDniWydan|Dni wydań",
                "WydanaIlosc|Wydano|n3", "WydanaWartoscB|Wartość wydań|n2", "StanIlosc|Stan|n3", "StanWartoscB|Wartość stanu|n2");
            raport.Fields.Add("Okres", "Okres: od " + ctrl.vDataOd.ToString("dd-MM-yyyy") + " do " + ctrl.vDataDo.ToString("dd-MM-yyyy"));
            ctrl.PokazRaportNowy("Obroty wg artykułów", raport, ds, "ObrotyAsortymentow", this);
        }
    }
}
