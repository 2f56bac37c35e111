using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Head counts and person mix ("idNormy:ilosc;...", over the norms of the group's norm group).
    /// With trybPosilku false it edits the group's defaults, which new meals copy; with true it
    /// edits the given meal of the day, with its menu (PosilkiNext in planning mode).
    /// </summary>
    public class GrupyPosilkowIlosciOsobFrm : Form
    {
        private Label lblDzieci;
        private Label lblPersonel;
        private Label lblPozostali;
        private Label lblRozklad;
        private Label lblMenu;
        private NumericUpDown nudDzieci;
        private NumericUpDown nudPersonel;
        private NumericUpDown nudPozostali;
        private DataGridView dgvRozklad;
        private TextBox tbxMenu;
        private Button btnZapisz;
        private Button btnAnuluj;

        private bool trybPosilku;
        private GrupyPosilkow grupaPosilkow;
        private Posilki posilek;
        private DataTable dtRozklad = new DataTable("Rozklad");

        public GrupyPosilkowIlosciOsobFrm(bool trybPosilku, GrupyPosilkow grupaPosilkow, Posilki posilek)
        {
            InitializeComponent();
            this.trybPosilku = trybPosilku;
            this.grupaPosilkow = grupaPosilkow;
            this.posilek = posilek;
            lblMenu.Visible = tbxMenu.Visible = trybPosilku;
            if (trybPosilku)
            {
                Text = "Posiłek " + posilek.dataPosilku.Value.ToString("dd-MM-yyyy") + ": liczba osób i jadłospis";
                nudDzieci.Value = posilek.iloscDzieci ?? 0;
                nudPersonel.Value = posilek.iloscPersonelu ?? 0;
                nudPozostali.Value = posilek.iloscPozost ?? 0;
                tbxMenu.Text = posilek.menu;
            }
            else
            {
                Text = "Domyślne ilości jedzących: " + grupaPosilkow.nazwaGrupy;
                nudDzieci.Value = grupaPosilkow.domyslnaIloscDzieci ?? 0;
                nudPersonel.Value = grupaPosilkow.domyslnaIloscPersonelu ?? 0;
                nudPozostali.Value = grupaPosilkow.domyslnaIloscPozost ?? 0;
            }
            WczytajRozklad(trybPosilku ? posilek.rozkladOsob : grupaPosilkow.domyslnyRozklad);
        }

        /// <summary>
        /// One row per norm of the group's norm group, with the number of persons the mix gives it.
        /// </summary>
        private void WczytajRozklad(string rozklad)
        {
            dtRozklad.Columns.Add("IdNormy", typeof(int));
            dtRozklad.Columns.Add("Norma", typeof(string));
            dtRozklad.Columns.Add("Osob", typeof(int));
            DataSet ds = Normy.DajNormyGrupy(grupaPosilkow.grupaNorm, new DataSet());
            foreach (DataRow r in ds.Tables["Normy"].Rows)
                dtRozklad.Rows.Add(r["IdNormy"], r["OpisNormy"], 0);
            foreach (string poz in (rozklad ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] czesci = poz.Split(':');
                foreach (DataRow r in dtRozklad.Select("IdNormy=" + int.Parse(czesci[0])))
                    r["Osob"] = int.Parse(czesci[1]);
            }
            dgvRozklad.DataSource = dtRozklad;
            dgvRozklad.Columns["IdNormy"].ReadOnly = true;
            dgvRozklad.Columns["Norma"].ReadOnly = true;
            dgvRozklad.Columns["Norma"].Width = 380;
        }

        private string DajRozklad()
        {
            string rozklad = "";
            foreach (DataRow r in dtRozklad.Rows)
                if (!r.IsNull("Osob") && (int)r["Osob"] > 0)
                    rozklad += (rozklad.Length > 0 ? ";" : "") + r["IdNormy"] + ":" + r["Osob"];
            return rozklad;
        }

        private void InitializeComponent()
        {
            this.lblDzieci = new System.Windows.Forms.Label();
            this.lblPersonel = new System.Windows.Forms.Label();
            this.lblPozostali = new System.Windows.Forms.Label();
            this.lblRozklad = new System.Windows.Forms.Label();
            this.lblMenu = new System.Windows.Forms.Label();
            this.nudDzieci = new System.Windows.Forms.NumericUpDown();
            this.nudPersonel = new System.Windows.Forms.NumericUpDown();
            this.nudPozostali = new System.Windows.Forms.NumericUpDown();
            this.dgvRozklad = new System.Windows.Forms.DataGridView();
            this.tbxMenu = new System.Windows.Forms.TextBox();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDzieci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPersonel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPozostali)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRozklad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDzieci
            // 
            this.lblDzieci.AutoSize = true;
            this.lblDzieci.Location = new System.Drawing.Point(12, 15);
            this.lblDzieci.Name = "lblDzieci";
            this.lblDzieci.TabIndex = 0;
            this.lblDzieci.Text = "Dzieci:";
            // 
            // nudDzieci
            // 
            this.nudDzieci.Location = new System.Drawing.Point(130, 12);
            this.nudDzieci.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudDzieci.Name = "nudDzieci";
            this.nudDzieci.Size = new System.Drawing.Size(80, 22);
            this.nudDzieci.TabIndex = 1;
            // 
            // lblPersonel
            // 
            this.lblPersonel.AutoSize = true;
            this.lblPersonel.Location = new System.Drawing.Point(12, 45);
            this.lblPersonel.Name = "lblPersonel";
            this.lblPersonel.TabIndex = 2;
            this.lblPersonel.Text = "Personel:";
            // 
            // nudPersonel
            // 
            this.nudPersonel.Location = new System.Drawing.Point(130, 42);
            this.nudPersonel.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudPersonel.Name = "nudPersonel";
            this.nudPersonel.Size = new System.Drawing.Size(80, 22);
            this.nudPersonel.TabIndex = 3;
            // 
            // lblPozostali
            // 
            this.lblPozostali.AutoSize = true;
            this.lblPozostali.Location = new System.Drawing.Point(12, 75);
            this.lblPozostali.Name = "lblPozostali";
            this.lblPozostali.TabIndex = 4;
            this.lblPozostali.Text = "Pozostali:";
            // 
            // nudPozostali
            // 
            this.nudPozostali.Location = new System.Drawing.Point(130, 72);
            this.nudPozostali.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudPozostali.Name = "nudPozostali";
            this.nudPozostali.Size = new System.Drawing.Size(80, 22);
            this.nudPozostali.TabIndex = 5;
            // 
            // lblRozklad
            // 
            this.lblRozklad.AutoSize = true;
            this.lblRozklad.Location = new System.Drawing.Point(12, 105);
            this.lblRozklad.Name = "lblRozklad";
            this.lblRozklad.TabIndex = 6;
            this.lblRozklad.Text = "Rozkład osób według norm:";
            // 
            // dgvRozklad
            // 
            this.dgvRozklad.AllowUserToAddRows = false;
            this.dgvRozklad.AllowUserToDeleteRows = false;
            this.dgvRozklad.Location = new System.Drawing.Point(12, 125);
            this.dgvRozklad.Name = "dgvRozklad";
            this.dgvRozklad.RowHeadersVisible = false;
            this.dgvRozklad.Size = new System.Drawing.Size(560, 180);
            this.dgvRozklad.TabIndex = 7;
            // 
            // lblMenu
            // 
            this.lblMenu.AutoSize = true;
            this.lblMenu.Location = new System.Drawing.Point(12, 315);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.TabIndex = 8;
            this.lblMenu.Text = "Jadłospis:";
            // 
            // tbxMenu
            // 
            this.tbxMenu.Location = new System.Drawing.Point(12, 335);
            this.tbxMenu.MaxLength = 8000;
            this.tbxMenu.Multiline = true;
            this.tbxMenu.Name = "tbxMenu";
            this.tbxMenu.Size = new System.Drawing.Size(560, 80);
            this.tbxMenu.TabIndex = 9;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(366, 425);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(100, 30);
            this.btnZapisz.TabIndex = 10;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(472, 425);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 30);
            this.btnAnuluj.TabIndex = 11;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // GrupyPosilkowIlosciOsobFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(584, 467);
            this.Controls.Add(this.lblDzieci);
            this.Controls.Add(this.nudDzieci);
            this.Controls.Add(this.lblPersonel);
            this.Controls.Add(this.nudPersonel);
            this.Controls.Add(this.lblPozostali);
            this.Controls.Add(this.nudPozostali);
            this.Controls.Add(this.lblRozklad);
            this.Controls.Add(this.dgvRozklad);
            this.Controls.Add(this.lblMenu);
            this.Controls.Add(this.tbxMenu);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrupyPosilkowIlosciOsobFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudDzieci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPersonel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPozostali)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRozklad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            dgvRozklad.EndEdit();
            string rozklad = DajRozklad();
            if (!trybPosilku)
            {
                grupaPosilkow.domyslnaIloscDzieci = (int)nudDzieci.Value;
                grupaPosilkow.domyslnaIloscPersonelu = (int)nudPersonel.Value;
                grupaPosilkow.domyslnaIloscPozost = (int)nudPozostali.Value;
                grupaPosilkow.domyslnyRozklad = rozklad;
                grupaPosilkow.oper = "";
                grupaPosilkow.Modyfikuj();
            }
            else if (Module1.nextPosilek)
            {
                PosilkiNext p = PosilkiNext.DajObiekt(posilek.podmiot, posilek.dataPosilku, posilek.typ);
                p.iloscDzieci = (int)nudDzieci.Value;
                p.iloscPersonelu = (int)nudPersonel.Value;
                p.iloscPozost = (int)nudPozostali.Value;
                p.rozkladOsob = rozklad;
                p.menu = tbxMenu.Text;
                p.oper = "";
                p.Modyfikuj();
            }
            else
            {
                posilek.iloscDzieci = (int)nudDzieci.Value;
                posilek.iloscPersonelu = (int)nudPersonel.Value;
                posilek.iloscPozost = (int)nudPozostali.Value;
                posilek.rozkladOsob = rozklad;
                posilek.menu = tbxMenu.Text;
                posilek.oper = "";
                posilek.Modyfikuj();
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
