/*
 * Dialog that picks a month and a year; the OK click copies them into the public fields mies
 * (1–12) and rok, which the caller reads once the dialog returns OK.
 */
namespace Obiadek43 {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the month and the year of the JPK_MAG file; after OK the caller reads mies and rok.
    /// </summary>
    public class FrmMiesiacJPK : Form {
        private Label lblMiesiac;
        private ComboBox cbxMiesiac;
        private Label lblRok;
        private NumericUpDown nudRok;
        private Button btnOK;
        private Button btnAnuluj;
        public int mies;
        public int rok;

        public FrmMiesiacJPK(DateTime domyslnie) {
            InitializeComponent();
            // Months 1–12 map to indexes 0–11 of the twelve names, so March selects index 2 and
            // the OK click adds 1 back.
            cbxMiesiac.SelectedIndex = domyslnie.Month - 1;
            nudRok.Value = domyslnie.Year;
        }

        private void InitializeComponent() {
            this.lblMiesiac = new System.Windows.Forms.Label();
            this.cbxMiesiac = new System.Windows.Forms.ComboBox();
            this.lblRok = new System.Windows.Forms.Label();
            this.nudRok = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRok)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMiesiac
            // 
            this.lblMiesiac.AutoSize = true;
            this.lblMiesiac.Location = new System.Drawing.Point(12, 15);
            this.lblMiesiac.Name = "lblMiesiac";
            this.lblMiesiac.Text = "Miesiąc:";
            // 
            // cbxMiesiac
            // 
            this.cbxMiesiac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMiesiac.Items.AddRange(new object[] {
            "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec",
            "lipiec", "sierpień", "wrzesień", "październik", "listopad", "grudzień"});
            this.cbxMiesiac.Location = new System.Drawing.Point(90, 12);
            this.cbxMiesiac.Name = "cbxMiesiac";
            this.cbxMiesiac.Size = new System.Drawing.Size(140, 24);
            this.cbxMiesiac.TabIndex = 0;
            // 
            // lblRok
            // 
            this.lblRok.AutoSize = true;
            this.lblRok.Location = new System.Drawing.Point(12, 49);
            this.lblRok.Name = "lblRok";
            this.lblRok.Text = "Rok:";
            // 
            // nudRok
            // 
            this.nudRok.Location = new System.Drawing.Point(90, 46);
            this.nudRok.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.nudRok.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudRok.Name = "nudRok";
            this.nudRok.Size = new System.Drawing.Size(80, 22);
            this.nudRok.TabIndex = 1;
            this.nudRok.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(140, 86);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmMiesiacJPK
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(250, 126);
            this.Controls.Add(this.lblMiesiac);
            this.Controls.Add(this.cbxMiesiac);
            this.Controls.Add(this.lblRok);
            this.Controls.Add(this.nudRok);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMiesiacJPK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plik JPK_MAG za miesiąc";
            ((System.ComponentModel.ISupportInitialize)(this.nudRok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            mies = cbxMiesiac.SelectedIndex + 1;
            rok = (int)nudRok.Value;
        }
    }
}
