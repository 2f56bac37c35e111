namespace Obiadek43
{
    partial class DostawcyFrm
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
            this.lblDostawcy = new System.Windows.Forms.Label();
            this.dgvDostawcy = new System.Windows.Forms.DataGridView();
            this.colIdDostawcy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblIdDostawcy = new System.Windows.Forms.Label();
            this.txtIdDostawcy = new System.Windows.Forms.TextBox();
            this.lblNazwaDostawcy = new System.Windows.Forms.Label();
            this.txtNazwaDostawcy = new System.Windows.Forms.TextBox();
            this.btnDodajDostawce = new System.Windows.Forms.Button();
            this.btnZmienDostawce = new System.Windows.Forms.Button();
            this.btnUsunDostawce = new System.Windows.Forms.Button();
            this.lblDokumenty = new System.Windows.Forms.Label();
            this.dgvDokumenty = new System.Windows.Forms.DataGridView();
            this.colFaktura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDokWZ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDataDostawy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataWystawienia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartoscNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartoscVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNowyDokument = new System.Windows.Forms.Button();
            this.btnZmienDokument = new System.Windows.Forms.Button();
            this.btnPozycje = new System.Windows.Forms.Button();
            this.btnDrukPZ = new System.Windows.Forms.Button();
            this.btnBezDokumentu = new System.Windows.Forms.Button();
            this.btnNadwyzki = new System.Windows.Forms.Button();
            this.btnBilansOtwarcia = new System.Windows.Forms.Button();
            this.lblZbiorcze = new System.Windows.Forms.Label();
            this.dgvZbiorcze = new System.Windows.Forms.DataGridView();
            this.colFakturaZbiorcza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZbDataWystawienia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZbWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblWZ = new System.Windows.Forms.Label();
            this.clbWZ = new System.Windows.Forms.CheckedListBox();
            this.lblSumaWZ = new System.Windows.Forms.Label();
            this.btnNowaZbiorcza = new System.Windows.Forms.Button();
            this.btnZmienZbiorcza = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZbiorcze)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDostawcy
            // 
            this.lblDostawcy.AutoSize = true;
            this.lblDostawcy.Location = new System.Drawing.Point(10, 8);
            this.lblDostawcy.Text = "Dostawcy";
            this.lblDostawcy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDostawcy.Name = "lblDostawcy";
            // 
            // dgvDostawcy
            // 
            this.dgvDostawcy.AllowUserToAddRows = false;
            this.dgvDostawcy.AllowUserToDeleteRows = false;
            this.dgvDostawcy.AutoGenerateColumns = false;
            this.dgvDostawcy.ReadOnly = true;
            this.dgvDostawcy.RowHeadersVisible = false;
            this.dgvDostawcy.MultiSelect = false;
            this.dgvDostawcy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDostawcy.Location = new System.Drawing.Point(10, 30);
            this.dgvDostawcy.Size = new System.Drawing.Size(330, 430);
            this.dgvDostawcy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colIdDostawcy, this.colNazwa});
            this.dgvDostawcy.Name = "dgvDostawcy";
            this.dgvDostawcy.SelectionChanged += new System.EventHandler(this.dgvDostawcy_SelectionChanged);
            // 
            // colIdDostawcy
            // 
            this.colIdDostawcy.DataPropertyName = "IdDostawcy";
            this.colIdDostawcy.HeaderText = "Identyfikator";
            this.colIdDostawcy.Width = 100;
            this.colIdDostawcy.Name = "colIdDostawcy";
            // 
            // colNazwa
            // 
            this.colNazwa.DataPropertyName = "Nazwa";
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Width = 210;
            this.colNazwa.Name = "colNazwa";
            // 
            // lblIdDostawcy
            // 
            this.lblIdDostawcy.AutoSize = true;
            this.lblIdDostawcy.Location = new System.Drawing.Point(10, 473);
            this.lblIdDostawcy.Text = "Identyfikator:";
            this.lblIdDostawcy.Name = "lblIdDostawcy";
            // 
            // txtIdDostawcy
            // 
            this.txtIdDostawcy.Location = new System.Drawing.Point(100, 470);
            this.txtIdDostawcy.Size = new System.Drawing.Size(240, 22);
            this.txtIdDostawcy.MaxLength = 50;
            this.txtIdDostawcy.Name = "txtIdDostawcy";
            // 
            // lblNazwaDostawcy
            // 
            this.lblNazwaDostawcy.AutoSize = true;
            this.lblNazwaDostawcy.Location = new System.Drawing.Point(10, 503);
            this.lblNazwaDostawcy.Text = "Nazwa:";
            this.lblNazwaDostawcy.Name = "lblNazwaDostawcy";
            // 
            // txtNazwaDostawcy
            // 
            this.txtNazwaDostawcy.Location = new System.Drawing.Point(100, 500);
            this.txtNazwaDostawcy.Size = new System.Drawing.Size(240, 22);
            this.txtNazwaDostawcy.MaxLength = 250;
            this.txtNazwaDostawcy.Name = "txtNazwaDostawcy";
            // 
            // btnDodajDostawce
            // 
            this.btnDodajDostawce.Location = new System.Drawing.Point(10, 535);
            this.btnDodajDostawce.Size = new System.Drawing.Size(105, 30);
            this.btnDodajDostawce.Text = "&Dodaj dostawcę";
            this.btnDodajDostawce.UseVisualStyleBackColor = true;
            this.btnDodajDostawce.Name = "btnDodajDostawce";
            this.btnDodajDostawce.Click += new System.EventHandler(this.btnDodajDostawce_Click);
            // 
            // btnZmienDostawce
            // 
            this.btnZmienDostawce.Location = new System.Drawing.Point(122, 535);
            this.btnZmienDostawce.Size = new System.Drawing.Size(105, 30);
            this.btnZmienDostawce.Text = "Z&mień dostawcę";
            this.btnZmienDostawce.UseVisualStyleBackColor = true;
            this.btnZmienDostawce.Name = "btnZmienDostawce";
            this.btnZmienDostawce.Click += new System.EventHandler(this.btnZmienDostawce_Click);
            // 
            // btnUsunDostawce
            // 
            this.btnUsunDostawce.Location = new System.Drawing.Point(234, 535);
            this.btnUsunDostawce.Size = new System.Drawing.Size(106, 30);
            this.btnUsunDostawce.Text = "&Usuń dostawcę";
            this.btnUsunDostawce.UseVisualStyleBackColor = true;
            this.btnUsunDostawce.Name = "btnUsunDostawce";
            this.btnUsunDostawce.Click += new System.EventHandler(this.btnUsunDostawce_Click);
            // 
            // lblDokumenty
            // 
            this.lblDokumenty.AutoSize = true;
            this.lblDokumenty.Location = new System.Drawing.Point(355, 8);
            this.lblDokumenty.Text = "Dokumenty dostaw";
            this.lblDokumenty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDokumenty.Name = "lblDokumenty";
            // 
            // dgvDokumenty
            // 
            this.dgvDokumenty.AllowUserToAddRows = false;
            this.dgvDokumenty.AllowUserToDeleteRows = false;
            this.dgvDokumenty.AutoGenerateColumns = false;
            this.dgvDokumenty.ReadOnly = true;
            this.dgvDokumenty.RowHeadersVisible = false;
            this.dgvDokumenty.MultiSelect = false;
            this.dgvDokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDokumenty.Location = new System.Drawing.Point(355, 30);
            this.dgvDokumenty.Size = new System.Drawing.Size(635, 240);
            this.dgvDokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colFaktura, this.colDokWZ, this.colDataDostawy, this.colDataWystawienia, this.colWartoscNetto, this.colWartoscVAT, this.colWartosc});
            this.dgvDokumenty.Name = "dgvDokumenty";
            // 
            // colFaktura
            // 
            this.colFaktura.DataPropertyName = "Faktura";
            this.colFaktura.HeaderText = "Nr dokumentu";
            this.colFaktura.Width = 130;
            this.colFaktura.Name = "colFaktura";
            // 
            // colDokWZ
            // 
            this.colDokWZ.DataPropertyName = "DokWZ";
            this.colDokWZ.HeaderText = "WZ";
            this.colDokWZ.Width = 40;
            this.colDokWZ.Name = "colDokWZ";
            // 
            // colDataDostawy
            // 
            this.colDataDostawy.DataPropertyName = "DataDostawy";
            this.colDataDostawy.HeaderText = "Data dostawy";
            this.colDataDostawy.Width = 95;
            this.colDataDostawy.DefaultCellStyle.Format = "dd-MM-yyyy";
            this.colDataDostawy.Name = "colDataDostawy";
            // 
            // colDataWystawienia
            // 
            this.colDataWystawienia.DataPropertyName = "DataWystawienia";
            this.colDataWystawienia.HeaderText = "Data wystawienia";
            this.colDataWystawienia.Width = 95;
            this.colDataWystawienia.DefaultCellStyle.Format = "dd-MM-yyyy";
            this.colDataWystawienia.Name = "colDataWystawienia";
            // 
            // colWartoscNetto
            // 
            this.colWartoscNetto.DataPropertyName = "WartoscNetto";
            this.colWartoscNetto.HeaderText = "Netto";
            this.colWartoscNetto.Width = 85;
            this.colWartoscNetto.DefaultCellStyle.Format = "n2";
            this.colWartoscNetto.Name = "colWartoscNetto";
            // 
            // colWartoscVAT
            // 
            this.colWartoscVAT.DataPropertyName = "WartoscVAT";
            this.colWartoscVAT.HeaderText = "VAT";
            this.colWartoscVAT.Width = 85;
            this.colWartoscVAT.DefaultCellStyle.Format = "n2";
            this.colWartoscVAT.Name = "colWartoscVAT";
            // 
            // colWartosc
            // 
            this.colWartosc.DataPropertyName = "Wartosc";
            this.colWartosc.HeaderText = "Brutto";
            this.colWartosc.Width = 85;
            this.colWartosc.DefaultCellStyle.Format = "n2";
            this.colWartosc.Name = "colWartosc";
            // 
            // btnNowyDokument
            // 
            this.btnNowyDokument.Location = new System.Drawing.Point(355, 278);
            this.btnNowyDokument.Size = new System.Drawing.Size(150, 30);
            this.btnNowyDokument.Text = "&Nowy dokument";
            this.btnNowyDokument.UseVisualStyleBackColor = true;
            this.btnNowyDokument.Name = "btnNowyDokument";
            this.btnNowyDokument.Click += new System.EventHandler(this.btnNowyDokument_Click);
            // 
            // btnZmienDokument
            // 
            this.btnZmienDokument.Location = new System.Drawing.Point(515, 278);
            this.btnZmienDokument.Size = new System.Drawing.Size(150, 30);
            this.btnZmienDokument.Text = "&Zmień dokument";
            this.btnZmienDokument.UseVisualStyleBackColor = true;
            this.btnZmienDokument.Name = "btnZmienDokument";
            this.btnZmienDokument.Click += new System.EventHandler(this.btnZmienDokument_Click);
            // 
            // btnPozycje
            // 
            this.btnPozycje.Location = new System.Drawing.Point(675, 278);
            this.btnPozycje.Size = new System.Drawing.Size(150, 30);
            this.btnPozycje.Text = "&Pozycje dostawy";
            this.btnPozycje.UseVisualStyleBackColor = true;
            this.btnPozycje.Name = "btnPozycje";
            this.btnPozycje.Click += new System.EventHandler(this.btnPozycje_Click);
            // 
            // btnDrukPZ
            // 
            this.btnDrukPZ.Location = new System.Drawing.Point(835, 278);
            this.btnDrukPZ.Size = new System.Drawing.Size(155, 30);
            this.btnDrukPZ.Text = "Druk P&Z";
            this.btnDrukPZ.UseVisualStyleBackColor = true;
            this.btnDrukPZ.Name = "btnDrukPZ";
            this.btnDrukPZ.Click += new System.EventHandler(this.btnDrukPZ_Click);
            // 
            // btnBezDokumentu
            // 
            this.btnBezDokumentu.Location = new System.Drawing.Point(355, 314);
            this.btnBezDokumentu.Size = new System.Drawing.Size(200, 30);
            this.btnBezDokumentu.Text = "Dostawa &bez dokumentu";
            this.btnBezDokumentu.UseVisualStyleBackColor = true;
            this.btnBezDokumentu.Tag = Module1.BRAK_DF;
            this.btnBezDokumentu.Name = "btnBezDokumentu";
            this.btnBezDokumentu.Click += new System.EventHandler(this.btnZastrzezony_Click);
            // 
            // btnNadwyzki
            // 
            this.btnNadwyzki.Location = new System.Drawing.Point(565, 314);
            this.btnNadwyzki.Size = new System.Drawing.Size(210, 30);
            this.btnNadwyzki.Text = "Nadwyżki &inwentaryzacyjne";
            this.btnNadwyzki.UseVisualStyleBackColor = true;
            this.btnNadwyzki.Tag = Module1.INWENTP;
            this.btnNadwyzki.Name = "btnNadwyzki";
            this.btnNadwyzki.Click += new System.EventHandler(this.btnZastrzezony_Click);
            // 
            // btnBilansOtwarcia
            // 
            this.btnBilansOtwarcia.Location = new System.Drawing.Point(785, 314);
            this.btnBilansOtwarcia.Size = new System.Drawing.Size(205, 30);
            this.btnBilansOtwarcia.Text = "Bilans &otwarcia";
            this.btnBilansOtwarcia.UseVisualStyleBackColor = true;
            this.btnBilansOtwarcia.Tag = Module1.INWENT0;
            this.btnBilansOtwarcia.Name = "btnBilansOtwarcia";
            this.btnBilansOtwarcia.Click += new System.EventHandler(this.btnZastrzezony_Click);
            // 
            // lblZbiorcze
            // 
            this.lblZbiorcze.AutoSize = true;
            this.lblZbiorcze.Location = new System.Drawing.Point(355, 357);
            this.lblZbiorcze.Text = "Faktury zbiorcze";
            this.lblZbiorcze.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblZbiorcze.Name = "lblZbiorcze";
            // 
            // dgvZbiorcze
            // 
            this.dgvZbiorcze.AllowUserToAddRows = false;
            this.dgvZbiorcze.AllowUserToDeleteRows = false;
            this.dgvZbiorcze.AutoGenerateColumns = false;
            this.dgvZbiorcze.ReadOnly = true;
            this.dgvZbiorcze.RowHeadersVisible = false;
            this.dgvZbiorcze.MultiSelect = false;
            this.dgvZbiorcze.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZbiorcze.Location = new System.Drawing.Point(355, 380);
            this.dgvZbiorcze.Size = new System.Drawing.Size(385, 150);
            this.dgvZbiorcze.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colFakturaZbiorcza, this.colZbDataWystawienia, this.colZbWartosc});
            this.dgvZbiorcze.Name = "dgvZbiorcze";
            this.dgvZbiorcze.SelectionChanged += new System.EventHandler(this.dgvZbiorcze_SelectionChanged);
            // 
            // colFakturaZbiorcza
            // 
            this.colFakturaZbiorcza.DataPropertyName = "FakturaZbiorcza";
            this.colFakturaZbiorcza.HeaderText = "Nr faktury";
            this.colFakturaZbiorcza.Width = 130;
            this.colFakturaZbiorcza.Name = "colFakturaZbiorcza";
            // 
            // colZbDataWystawienia
            // 
            this.colZbDataWystawienia.DataPropertyName = "DataWystawienia";
            this.colZbDataWystawienia.HeaderText = "Data wystawienia";
            this.colZbDataWystawienia.Width = 110;
            this.colZbDataWystawienia.DefaultCellStyle.Format = "dd-MM-yyyy";
            this.colZbDataWystawienia.Name = "colZbDataWystawienia";
            // 
            // colZbWartosc
            // 
            this.colZbWartosc.DataPropertyName = "Wartosc";
            this.colZbWartosc.HeaderText = "Brutto";
            this.colZbWartosc.Width = 120;
            this.colZbWartosc.DefaultCellStyle.Format = "n2";
            this.colZbWartosc.Name = "colZbWartosc";
            // 
            // lblWZ
            // 
            this.lblWZ.AutoSize = true;
            this.lblWZ.Location = new System.Drawing.Point(750, 360);
            this.lblWZ.Text = "Dokumenty WZ (zaznaczone należą do faktury):";
            this.lblWZ.Name = "lblWZ";
            // 
            // clbWZ
            // 
            this.clbWZ.CheckOnClick = true;
            this.clbWZ.Location = new System.Drawing.Point(750, 380);
            this.clbWZ.Size = new System.Drawing.Size(240, 154);
            this.clbWZ.Name = "clbWZ";
            this.clbWZ.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbWZ_ItemCheck);
            // 
            // lblSumaWZ
            // 
            this.lblSumaWZ.AutoSize = true;
            this.lblSumaWZ.Location = new System.Drawing.Point(355, 540);
            this.lblSumaWZ.Text = "";
            this.lblSumaWZ.Name = "lblSumaWZ";
            // 
            // btnNowaZbiorcza
            // 
            this.btnNowaZbiorcza.Location = new System.Drawing.Point(355, 565);
            this.btnNowaZbiorcza.Size = new System.Drawing.Size(185, 30);
            this.btnNowaZbiorcza.Text = "Nowa &faktura zbiorcza";
            this.btnNowaZbiorcza.UseVisualStyleBackColor = true;
            this.btnNowaZbiorcza.Name = "btnNowaZbiorcza";
            this.btnNowaZbiorcza.Click += new System.EventHandler(this.btnNowaZbiorcza_Click);
            // 
            // btnZmienZbiorcza
            // 
            this.btnZmienZbiorcza.Location = new System.Drawing.Point(550, 565);
            this.btnZmienZbiorcza.Size = new System.Drawing.Size(190, 30);
            this.btnZmienZbiorcza.Text = "Zmień fak&turę zbiorczą";
            this.btnZmienZbiorcza.UseVisualStyleBackColor = true;
            this.btnZmienZbiorcza.Name = "btnZmienZbiorcza";
            this.btnZmienZbiorcza.Click += new System.EventHandler(this.btnZmienZbiorcza_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(890, 565);
            this.btnZamknij.Size = new System.Drawing.Size(100, 30);
            this.btnZamknij.Text = "Za&mknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // DostawcyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 605);
            this.Controls.Add(this.lblDostawcy);
            this.Controls.Add(this.dgvDostawcy);
            this.Controls.Add(this.lblIdDostawcy);
            this.Controls.Add(this.txtIdDostawcy);
            this.Controls.Add(this.lblNazwaDostawcy);
            this.Controls.Add(this.txtNazwaDostawcy);
            this.Controls.Add(this.btnDodajDostawce);
            this.Controls.Add(this.btnZmienDostawce);
            this.Controls.Add(this.btnUsunDostawce);
            this.Controls.Add(this.lblDokumenty);
            this.Controls.Add(this.dgvDokumenty);
            this.Controls.Add(this.btnNowyDokument);
            this.Controls.Add(this.btnZmienDokument);
            this.Controls.Add(this.btnPozycje);
            this.Controls.Add(this.btnDrukPZ);
            this.Controls.Add(this.btnBezDokumentu);
            this.Controls.Add(this.btnNadwyzki);
            this.Controls.Add(this.btnBilansOtwarcia);
            this.Controls.Add(this.lblZbiorcze);
            this.Controls.Add(this.dgvZbiorcze);
            this.Controls.Add(this.lblWZ);
            this.Controls.Add(this.clbWZ);
            this.Controls.Add(this.lblSumaWZ);
            this.Controls.Add(this.btnNowaZbiorcza);
            this.Controls.Add(this.btnZmienZbiorcza);
            this.Controls.Add(this.btnZamknij);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.DostawcyFrm_Shown);
            this.Name = "DostawcyFrm";
            this.Text = "Dostawcy i dokumenty dostaw";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDokumenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZbiorcze)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDostawcy;
        private System.Windows.Forms.DataGridView dgvDostawcy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDostawcy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.Label lblIdDostawcy;
        private System.Windows.Forms.TextBox txtIdDostawcy;
        private System.Windows.Forms.Label lblNazwaDostawcy;
        private System.Windows.Forms.TextBox txtNazwaDostawcy;
        private System.Windows.Forms.Button btnDodajDostawce;
        private System.Windows.Forms.Button btnZmienDostawce;
        private System.Windows.Forms.Button btnUsunDostawce;
        private System.Windows.Forms.Label lblDokumenty;
        private System.Windows.Forms.DataGridView dgvDokumenty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFaktura;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDokWZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataDostawy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataWystawienia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartoscNetto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartoscVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
        private System.Windows.Forms.Button btnNowyDokument;
        private System.Windows.Forms.Button btnZmienDokument;
        private System.Windows.Forms.Button btnPozycje;
        private System.Windows.Forms.Button btnDrukPZ;
        private System.Windows.Forms.Button btnBezDokumentu;
        private System.Windows.Forms.Button btnNadwyzki;
        private System.Windows.Forms.Button btnBilansOtwarcia;
        private System.Windows.Forms.Label lblZbiorcze;
        private System.Windows.Forms.DataGridView dgvZbiorcze;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFakturaZbiorcza;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZbDataWystawienia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZbWartosc;
        private System.Windows.Forms.Label lblWZ;
        private System.Windows.Forms.CheckedListBox clbWZ;
        private System.Windows.Forms.Label lblSumaWZ;
        private System.Windows.Forms.Button btnNowaZbiorcza;
        private System.Windows.Forms.Button btnZmienZbiorcza;
        private System.Windows.Forms.Button btnZamknij;
    }
}

