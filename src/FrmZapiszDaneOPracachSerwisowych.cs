using System;
using System.Windows.Forms;

namespace Obiadek43.Administracja
{
    /// <summary>
    /// The service log: after a service session it writes a Serwis row (connection kind, session
    /// start Module1.startINFRA, description of the work, operator Module1.OperINFRA).
    /// </summary>
    public class FrmZapiszDaneOPracachSerwisowych : Form
    {
        private Label lblRodzaj;
        private ComboBox cbxRodzaj;
        private Label lblStart;
        private Label lblStartWartosc;
        private Label lblOpis;
        private TextBox tbxOpis;
        private Button btnZapisz;
        private Button btnAnuluj;

        public FrmZapiszDaneOPracachSerwisowych()
        {
            InitializeComponent();
            cbxRodzaj.SelectedIndex = 0;
            lblStartWartosc.Text = Module1.startINFRA.ToString("dd-MM-yyyy HH:mm") + "   serwisant: " + Module1.OperINFRA;
        }

        private void InitializeComponent()
        {
            this.lblRodzaj = new System.Windows.Forms.Label();
            this.cbxRodzaj = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblStartWartosc = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.tbxOpis = new System.Windows.Forms.TextBox();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRodzaj
            // 
            this.lblRodzaj.AutoSize = true;
            this.lblRodzaj.Location = new System.Drawing.Point(12, 15);
            this.lblRodzaj.Name = "lblRodzaj";
            this.lblRodzaj.Text = "Rodzaj połączenia:";
            // 
            // cbxRodzaj
            // 
            this.cbxRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRodzaj.Items.AddRange(new object[] { "Z - zdalne", "T - telefoniczne", "O - na miejscu" });
            this.cbxRodzaj.Location = new System.Drawing.Point(130, 12);
            this.cbxRodzaj.Name = "cbxRodzaj";
            this.cbxRodzaj.Size = new System.Drawing.Size(180, 21);
            this.cbxRodzaj.TabIndex = 0;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 45);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "Początek pracy:";
            // 
            // lblStartWartosc
            // 
            this.lblStartWartosc.AutoSize = true;
            this.lblStartWartosc.Location = new System.Drawing.Point(130, 45);
            this.lblStartWartosc.Name = "lblStartWartosc";
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 72);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Text = "Opis wykonanych prac:";
            // 
            // tbxOpis
            // 
            this.tbxOpis.Location = new System.Drawing.Point(12, 92);
            this.tbxOpis.MaxLength = 2000;
            this.tbxOpis.Multiline = true;
            this.tbxOpis.Name = "tbxOpis";
            this.tbxOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxOpis.Size = new System.Drawing.Size(420, 150);
            this.tbxOpis.TabIndex = 1;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(246, 254);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(90, 28);
            this.btnZapisz.TabIndex = 2;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(342, 254);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(90, 28);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmZapiszDaneOPracachSerwisowych
            // 
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 294);
            this.Controls.Add(this.lblRodzaj);
            this.Controls.Add(this.cbxRodzaj);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblStartWartosc);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.tbxOpis);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZapiszDaneOPracachSerwisowych";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zapisz dane o pracach serwisowych";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            new Serwis(Module1.podmiot, cbxRodzaj.Text[0], Module1.startINFRA, tbxOpis.Text, Module1.OperINFRA, DateTime.Now).Dopisz();
            DialogResult = DialogResult.OK;
        }
    }
}
