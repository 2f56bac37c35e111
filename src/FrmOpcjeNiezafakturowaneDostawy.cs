/*
 * Collects the report's options into the shared CtrlRaporty. The constructor seeds the pickers
 * from its dates and sets anuluj. Only Drukuj writes the choices back and clears anuluj before
 * closing, so closing any other way leaves the report cancelled.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Options of the report of deliveries not invoiced (7): the supplier (part of its code, empty
    /// for all), the period or the whole history, and which deliveries: those without a document
    /// and those on a WZ not yet in a collective invoice.
    /// </summary>
    internal class FrmOpcjeNiezafakturowaneDostawy : Form
    {
        private Label lblDostawca;
        private TextBox tbxDostawca;
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private CheckBox cbxCalosc;
        private CheckBox cbxBezDokumentu;
        private CheckBox cbxWZBezFaktury;
        private Button btnDrukuj;
        private Button btnAnuluj;

        private CtrlRaporty ctrl;

        public FrmOpcjeNiezafakturowaneDostawy(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            Text = ctrl.nazwaRaportu;
            ctrl.anuluj = true;
            // The start moves to the first day of the month of vDataOd, keeping the year and
            // month: the 17th becomes the 1st.
            dtpOd.Value = new DateTime(ctrl.vDataOd.Year, ctrl.vDataOd.Month, 1);
            dtpDo.Value = ctrl.vDataDo;
        }

        private void InitializeComponent()
        {
            this.lblDostawca = new System.Windows.Forms.Label();
            this.tbxDostawca = new System.Windows.Forms.TextBox();
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.cbxCalosc = new System.Windows.Forms.CheckBox();
            this.cbxBezDokumentu = new System.Windows.Forms.CheckBox();
            this.cbxWZBezFaktury = new System.Windows.Forms.CheckBox();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDostawca
            // 
            this.lblDostawca.AutoSize = true;
            this.lblDostawca.Location = new System.Drawing.Point(12, 15);
            this.lblDostawca.Name = "lblDostawca";
            this.lblDostawca.Text = "Dostawca (kod):";
            // 
            // tbxDostawca
            // 
            this.tbxDostawca.Location = new System.Drawing.Point(130, 12);
            this.tbxDostawca.Name = "tbxDostawca";
            this.tbxDostawca.Size = new System.Drawing.Size(120, 24);
            this.tbxDostawca.TabIndex = 0;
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
            // cbxCalosc
            // 
            this.cbxCalosc.AutoSize = true;
            this.cbxCalosc.Location = new System.Drawing.Point(130, 82);
            this.cbxCalosc.Name = "cbxCalosc";
            this.cbxCalosc.TabIndex = 3;
            this.cbxCalosc.Text = "Bez ograniczenia okresu";
            // 
            // cbxBezDokumentu
            // 
            this.cbxBezDokumentu.AutoSize = true;
            this.cbxBezDokumentu.Checked = true;
            this.cbxBezDokumentu.Location = new System.Drawing.Point(130, 110);
            this.cbxBezDokumentu.Name = "cbxBezDokumentu";
            this.cbxBezDokumentu.TabIndex = 4;
            this.cbxBezDokumentu.Text = "Dostawy bez dokumentu";
            // 
            // cbxWZBezFaktury
            // 
            this.cbxWZBezFaktury.AutoSize = true;
            this.cbxWZBezFaktury.Checked = true;
            this.cbxWZBezFaktury.Location = new System.Drawing.Point(130, 138);
            this.cbxWZBezFaktury.Name = "cbxWZBezFaktury";
            this.cbxWZBezFaktury.TabIndex = 5;
            this.cbxWZBezFaktury.Text = "Dostawy na WZ bez faktury zbiorczej";
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(200, 174);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(110, 30);
            this.btnDrukuj.TabIndex = 6;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(320, 174);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(110, 30);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmOpcjeNiezafakturowaneDostawy
            // 
            this.AcceptButton = this.btnDrukuj;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 216);
            this.Controls.Add(this.lblDostawca);
            this.Controls.Add(this.tbxDostawca);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.cbxCalosc);
            this.Controls.Add(this.cbxBezDokumentu);
            this.Controls.Add(this.cbxWZBezFaktury);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeNiezafakturowaneDostawy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // The supplier code is matched with LIKE: the typed part of the code and anything after it.
            ctrl.idDostawcy = tbxDostawca.Text.Trim() + "%";
            // .Date drops the time of day the pickers may carry, so both ends of the period are
            // whole days.
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            ctrl.opcja = cbxCalosc.Checked;
            ctrl.opcja1 = cbxBezDokumentu.Checked;
            ctrl.opcja2 = cbxWZBezFaktury.Checked;
            ctrl.anuluj = false;
            Close();
        }
    }
}
