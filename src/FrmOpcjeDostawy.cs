/*
 * Option dialog that only writes the choices back into the shared CtrlRaporty and leaves the
 * caller to read ctrl.anuluj. The period starts on the first of the month of the stored start
 * date, and the per-product stock option is shown only for the BILANS_ZYWIENIOWY report.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Options of the delivery period reports (8 and 10): the period and, for report 8, the list
    /// of opening and closing stock per product (opcja).
    /// </summary>
    internal class FrmOpcjeDostawy : Form
    {
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private CheckBox cbxOpcja;
        private Button btnDrukuj;
        private Button btnAnuluj;

        private CtrlRaporty ctrl;

        public FrmOpcjeDostawy(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            Text = ctrl.nazwaRaportu;
            // Set before the dialog is shown, so closing by Anuluj, Esc or the title bar leaves it
            // true; only btnDrukuj_Click clears it.
            ctrl.anuluj = true;
            dtpOd.Value = new DateTime(ctrl.vDataOd.Year, ctrl.vDataOd.Month, 1);
            dtpDo.Value = ctrl.vDataDo;
            cbxOpcja.Visible = ctrl.typRaportu == CtrlRaporty.BILANS_ZYWIENIOWY;
        }

        private void InitializeComponent()
        {
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.cbxOpcja = new System.Windows.Forms.CheckBox();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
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
            // cbxOpcja
            // 
            this.cbxOpcja.AutoSize = true;
            this.cbxOpcja.Location = new System.Drawing.Point(130, 50);
            this.cbxOpcja.Name = "cbxOpcja";
            this.cbxOpcja.TabIndex = 2;
            this.cbxOpcja.Text = "Stan początkowy i końcowy wg produktów";
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(200, 86);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(110, 30);
            this.btnDrukuj.TabIndex = 3;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(320, 86);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(110, 30);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmOpcjeDostawy
            // 
            this.AcceptButton = this.btnDrukuj;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 128);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.cbxOpcja);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeDostawy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            ctrl.opcja = cbxOpcja.Visible && cbxOpcja.Checked;
            ctrl.anuluj = false;
            Close();
        }
    }
}
