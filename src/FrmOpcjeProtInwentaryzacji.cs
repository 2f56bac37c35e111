/*
 * Asks for the options of the stocktaking protocol and stores them on the shared CtrlRaporty. The
 * constructor seeds the day from ctrl.vData and sets anuluj, which only Drukuj clears.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Options of the stocktaking protocol (21): the day of the count, up to four members of the
    /// committee and whether the stocktaking issues of that day are listed too (opcja).
    /// </summary>
    internal class FrmOpcjeProtInwentaryzacji : Form
    {
        private Label lblDzien;
        private DateTimePicker dtpDzien;
        private Label lblKomisja;
        private TextBox tbxCzlonek1;
        private TextBox tbxCzlonek2;
        private TextBox tbxCzlonek3;
        private TextBox tbxCzlonek4;
        private CheckBox cbxOpcja;
        private Button btnDrukuj;
        private Button btnAnuluj;

        private CtrlRaporty ctrl;

        public FrmOpcjeProtInwentaryzacji(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // This is set up front so that Anuluj, Esc (the CancelButton) or the close box leave
            // the report cancelled.
            ctrl.anuluj = true;
            dtpDzien.Value = ctrl.vData;
        }

        private void InitializeComponent()
        {
            this.lblDzien = new System.Windows.Forms.Label();
            this.dtpDzien = new System.Windows.Forms.DateTimePicker();
            this.lblKomisja = new System.Windows.Forms.Label();
            this.tbxCzlonek1 = new System.Windows.Forms.TextBox();
            this.tbxCzlonek2 = new System.Windows.Forms.TextBox();
            this.tbxCzlonek3 = new System.Windows.Forms.TextBox();
            this.tbxCzlonek4 = new System.Windows.Forms.TextBox();
            this.cbxOpcja = new System.Windows.Forms.CheckBox();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDzien
            // 
            this.lblDzien.AutoSize = true;
            this.lblDzien.Location = new System.Drawing.Point(12, 15);
            this.lblDzien.Name = "lblDzien";
            this.lblDzien.Text = "Dzień spisu:";
            // 
            // dtpDzien
            // 
            this.dtpDzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDzien.Location = new System.Drawing.Point(130, 12);
            this.dtpDzien.Name = "dtpDzien";
            this.dtpDzien.Size = new System.Drawing.Size(120, 24);
            this.dtpDzien.TabIndex = 0;
            // 
            // lblKomisja
            // 
            this.lblKomisja.AutoSize = true;
            this.lblKomisja.Location = new System.Drawing.Point(12, 50);
            this.lblKomisja.Name = "lblKomisja";
            this.lblKomisja.Text = "Komisja:";
            // 
            // tbxCzlonek1
            // 
            this.tbxCzlonek1.Location = new System.Drawing.Point(130, 47);
            this.tbxCzlonek1.Name = "tbxCzlonek1";
            this.tbxCzlonek1.Size = new System.Drawing.Size(300, 24);
            this.tbxCzlonek1.TabIndex = 1;
            // 
            // tbxCzlonek2
            // 
            this.tbxCzlonek2.Location = new System.Drawing.Point(130, 77);
            this.tbxCzlonek2.Name = "tbxCzlonek2";
            this.tbxCzlonek2.Size = new System.Drawing.Size(300, 24);
            this.tbxCzlonek2.TabIndex = 2;
            // 
            // tbxCzlonek3
            // 
            this.tbxCzlonek3.Location = new System.Drawing.Point(130, 107);
            this.tbxCzlonek3.Name = "tbxCzlonek3";
            this.tbxCzlonek3.Size = new System.Drawing.Size(300, 24);
            this.tbxCzlonek3.TabIndex = 3;
            // 
            // tbxCzlonek4
            // 
            this.tbxCzlonek4.Location = new System.Drawing.Point(130, 137);
            this.tbxCzlonek4.Name = "tbxCzlonek4";
            this.tbxCzlonek4.Size = new System.Drawing.Size(300, 24);
            this.tbxCzlonek4.TabIndex = 4;
            // 
            // cbxOpcja
            // 
            this.cbxOpcja.AutoSize = true;
            this.cbxOpcja.Location = new System.Drawing.Point(130, 170);
            this.cbxOpcja.Name = "cbxOpcja";
            this.cbxOpcja.TabIndex = 5;
            this.cbxOpcja.Text = "Dołącz rozchody inwentaryzacyjne z dnia spisu";
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(200, 204);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(110, 30);
            this.btnDrukuj.TabIndex = 6;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(320, 204);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(110, 30);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmOpcjeProtInwentaryzacji
            // 
            this.AcceptButton = this.btnDrukuj;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 246);
            this.Controls.Add(this.lblDzien);
            this.Controls.Add(this.dtpDzien);
            this.Controls.Add(this.lblKomisja);
            this.Controls.Add(this.tbxCzlonek1);
            this.Controls.Add(this.tbxCzlonek2);
            this.Controls.Add(this.tbxCzlonek3);
            this.Controls.Add(this.tbxCzlonek4);
            this.Controls.Add(this.cbxOpcja);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeProtInwentaryzacji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protokół inwentaryzacji";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Only the date part is kept.
            ctrl.vData = dtpDzien.Value.Date;
            // Each name is trimmed; a blank box gives an empty string, not null.
            ctrl.tekst1 = tbxCzlonek1.Text.Trim();
            ctrl.tekst2 = tbxCzlonek2.Text.Trim();
            ctrl.tekst3 = tbxCzlonek3.Text.Trim();
            ctrl.tekst4 = tbxCzlonek4.Text.Trim();
            ctrl.opcja = cbxOpcja.Checked;
            ctrl.anuluj = false;
            Close();
        }
    }
}
