namespace Obiadek43
{
    partial class DostawyFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDokument = new System.Windows.Forms.Label();
            this.dgvPozycje = new System.Windows.Forms.DataGridView();
            this.colLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProdukt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartoscVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRazem = new System.Windows.Forms.Label();
            this.lblProdukt = new System.Windows.Forms.Label();
            this.cbxProdukt = new System.Windows.Forms.ComboBox();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.lblCena = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.cbxVAT = new System.Windows.Forms.ComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.datDostawy = new System.Windows.Forms.DateTimePicker();
            this.lblNrProtInwent = new System.Windows.Forms.Label();
            this.txtNrProtInwent = new System.Windows.Forms.TextBox();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.txtIlosc = new Infra.Formy.InfraNumericEdit();
            this.txtCena = new Infra.Formy.InfraNumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDokument
            // 
            this.lblDokument.AutoSize = true;
            this.lblDokument.Location = new System.Drawing.Point(10, 10);
            this.lblDokument.Text = "";
            this.lblDokument.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDokument.Name = "lblDokument";
            // 
            // dgvPozycje
            // 
            this.dgvPozycje.AllowUserToAddRows = false;
            this.dgvPozycje.AllowUserToDeleteRows = false;
            this.dgvPozycje.AutoGenerateColumns = false;
            this.dgvPozycje.ReadOnly = true;
            this.dgvPozycje.RowHeadersVisible = false;
            this.dgvPozycje.MultiSelect = false;
            this.dgvPozycje.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPozycje.Location = new System.Drawing.Point(10, 35);
            this.dgvPozycje.Size = new System.Drawing.Size(860, 300);
            this.dgvPozycje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colLp, this.colProdukt, this.colIlosc, this.colCena, this.colVAT, this.colNetto, this.colWartoscVAT, this.colBrutto, this.colData});
            this.dgvPozycje.Name = "dgvPozycje";
            this.dgvPozycje.SelectionChanged += new System.EventHandler(this.dgvPozycje_SelectionChanged);
            // 
            // colLp
            // 
            this.colLp.DataPropertyName = "LpFaktury";
            this.colLp.HeaderText = "Lp";
            this.colLp.Width = 35;
            this.colLp.Name = "colLp";
            // 
            // colProdukt
            // 
            this.colProdukt.DataPropertyName = "NazwaProduktu";
            this.colProdukt.HeaderText = "Produkt";
            this.colProdukt.Width = 230;
            this.colProdukt.Name = "colProdukt";
            // 
            // colIlosc
            // 
            this.colIlosc.DataPropertyName = "Ilosc";
            this.colIlosc.HeaderText = "Ilość";
            this.colIlosc.Width = 80;
            this.colIlosc.DefaultCellStyle.Format = "n3";
            this.colIlosc.Name = "colIlosc";
            // 
            // colCena
            // 
            this.colCena.DataPropertyName = "CenaJedn";
            this.colCena.HeaderText = "Cena jedn. brutto";
            this.colCena.Width = 90;
            this.colCena.DefaultCellStyle.Format = "n2";
            this.colCena.Name = "colCena";
            // 
            // colVAT
            // 
            this.colVAT.DataPropertyName = "VATNazwa";
            this.colVAT.HeaderText = "VAT";
            this.colVAT.Width = 50;
            this.colVAT.Name = "colVAT";
            // 
            // colNetto
            // 
            this.colNetto.DataPropertyName = "WartoscNetto";
            this.colNetto.HeaderText = "Netto";
            this.colNetto.Width = 85;
            this.colNetto.DefaultCellStyle.Format = "n2";
            this.colNetto.Name = "colNetto";
            // 
            // colWartoscVAT
            // 
            this.colWartoscVAT.DataPropertyName = "WartoscVAT";
            this.colWartoscVAT.HeaderText = "VAT zł";
            this.colWartoscVAT.Width = 75;
            this.colWartoscVAT.DefaultCellStyle.Format = "n2";
            this.colWartoscVAT.Name = "colWartoscVAT";
            // 
            // colBrutto
            // 
            this.colBrutto.DataPropertyName = "Wartosc";
            this.colBrutto.HeaderText = "Brutto";
            this.colBrutto.Width = 85;
            this.colBrutto.DefaultCellStyle.Format = "n2";
            this.colBrutto.Name = "colBrutto";
            // 
            // colData
            // 
            this.colData.DataPropertyName = "DataDostawy";
            this.colData.HeaderText = "Data dostawy";
            this.colData.Width = 95;
            this.colData.DefaultCellStyle.Format = "dd-MM-yyyy";
            this.colData.Name = "colData";
            // 
            // lblRazem
            // 
            this.lblRazem.AutoSize = true;
            this.lblRazem.Location = new System.Drawing.Point(10, 342);
            this.lblRazem.Text = "";
            this.lblRazem.Name = "lblRazem";
            // 
            // lblProdukt
            // 
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(10, 375);
            this.lblProdukt.Text = "Produkt:";
            this.lblProdukt.Name = "lblProdukt";
            // 
            // cbxProdukt
            // 
            this.cbxProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProdukt.Location = new System.Drawing.Point(110, 372);
            this.cbxProdukt.Size = new System.Drawing.Size(300, 21);
            this.cbxProdukt.Name = "cbxProdukt";
            this.cbxProdukt.SelectionChangeCommitted += new System.EventHandler(this.cbxProdukt_SelectionChangeCommitted);
            // 
            // lblIlosc
            // 
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(10, 405);
            this.lblIlosc.Text = "Ilość:";
            this.lblIlosc.Name = "lblIlosc";
            // 
            // lblCena
            // 
            this.lblCena.AutoSize = true;
            this.lblCena.Location = new System.Drawing.Point(10, 435);
            this.lblCena.Text = "Cena jedn. brutto:";
            this.lblCena.Name = "lblCena";
            // 
            // lblVAT
            // 
            this.lblVAT.AutoSize = true;
            this.lblVAT.Location = new System.Drawing.Point(430, 375);
            this.lblVAT.Text = "Stawka VAT:";
            this.lblVAT.Name = "lblVAT";
            // 
            // cbxVAT
            // 
            this.cbxVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVAT.Location = new System.Drawing.Point(560, 372);
            this.cbxVAT.Size = new System.Drawing.Size(80, 21);
            this.cbxVAT.Name = "cbxVAT";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(430, 405);
            this.lblData.Text = "Data dostawy:";
            this.lblData.Name = "lblData";
            // 
            // datDostawy
            // 
            this.datDostawy.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDostawy.Location = new System.Drawing.Point(560, 402);
            this.datDostawy.Size = new System.Drawing.Size(120, 20);
            this.datDostawy.Name = "datDostawy";
            // 
            // lblNrProtInwent
            // 
            this.lblNrProtInwent.AutoSize = true;
            this.lblNrProtInwent.Location = new System.Drawing.Point(430, 435);
            this.lblNrProtInwent.Text = "Nr protokołu inwent.:";
            this.lblNrProtInwent.Name = "lblNrProtInwent";
            // 
            // txtNrProtInwent
            // 
            this.txtNrProtInwent.Location = new System.Drawing.Point(560, 432);
            this.txtNrProtInwent.Size = new System.Drawing.Size(150, 22);
            this.txtNrProtInwent.MaxLength = 50;
            this.txtNrProtInwent.Name = "txtNrProtInwent";
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(10, 475);
            this.btnDodaj.Size = new System.Drawing.Size(130, 30);
            this.btnDodaj.Text = "&Dodaj pozycję";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Location = new System.Drawing.Point(150, 475);
            this.btnZmien.Size = new System.Drawing.Size(130, 30);
            this.btnZmien.Text = "Z&mień pozycję";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Location = new System.Drawing.Point(290, 475);
            this.btnUsun.Size = new System.Drawing.Size(130, 30);
            this.btnUsun.Text = "&Usuń pozycję";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(770, 475);
            this.btnZamknij.Size = new System.Drawing.Size(100, 30);
            this.btnZamknij.Text = "Za&mknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // txtIlosc
            // 
            this.txtIlosc._CyfrPoPrzecinku = 3;
            this.txtIlosc.Location = new System.Drawing.Point(110, 402);
            this.txtIlosc.Size = new System.Drawing.Size(120, 22);
            this.txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIlosc.Name = "txtIlosc";
            // 
            // txtCena
            // 
            this.txtCena._CyfrPoPrzecinku = 2;
            this.txtCena.Location = new System.Drawing.Point(110, 432);
            this.txtCena.Size = new System.Drawing.Size(120, 22);
            this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCena.Name = "txtCena";
            // 
            // DostawyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 515);
            this.Controls.Add(this.lblDokument);
            this.Controls.Add(this.dgvPozycje);
            this.Controls.Add(this.lblRazem);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.cbxProdukt);
            this.Controls.Add(this.lblIlosc);
            this.Controls.Add(this.lblCena);
            this.Controls.Add(this.lblVAT);
            this.Controls.Add(this.cbxVAT);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.datDostawy);
            this.Controls.Add(this.lblNrProtInwent);
            this.Controls.Add(this.txtNrProtInwent);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.btnZmien);
            this.Controls.Add(this.btnUsun);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.txtIlosc);
            this.Controls.Add(this.txtCena);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.DostawyFrm_Shown);
            this.Name = "DostawyFrm";
            this.Text = "Pozycje dokumentu dostawy";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDokument;
        private System.Windows.Forms.DataGridView dgvPozycje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProdukt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNetto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartoscVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrutto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.Label lblRazem;
        private System.Windows.Forms.Label lblProdukt;
        private System.Windows.Forms.ComboBox cbxProdukt;
        private System.Windows.Forms.Label lblIlosc;
        private System.Windows.Forms.Label lblCena;
        private System.Windows.Forms.Label lblVAT;
        private System.Windows.Forms.ComboBox cbxVAT;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker datDostawy;
        private System.Windows.Forms.Label lblNrProtInwent;
        private System.Windows.Forms.TextBox txtNrProtInwent;
        private System.Windows.Forms.Button btnDodaj;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnZamknij;
        private Infra.Formy.InfraNumericEdit txtIlosc;
        private Infra.Formy.InfraNumericEdit txtCena;
    }
}

