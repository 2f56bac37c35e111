namespace Obiadek43
{
    partial class FakturaFrm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FakturaFrm));
            this.datData2 = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.labWart = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtWartosc = new Infra.Formy.InfraNumericEdit();
            this.txtWartoscNetto = new Infra.Formy.InfraNumericEdit();
            this.txtWartoscVAT = new Infra.Formy.InfraNumericEdit();
            this.cbxDokWZ = new System.Windows.Forms.CheckBox();
            this.datData = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartoscNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartoscVAT)).BeginInit();
            this.SuspendLayout();
            // 
            // datData2
            // 
            this.datData2.CustomFormat = "d-MM-yyyy";
            this.datData2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datData2.Location = new System.Drawing.Point(265, 152);
            this.datData2.Margin = new System.Windows.Forms.Padding(4);
            this.datData2.Name = "datData2";
            this.datData2.Size = new System.Drawing.Size(209, 24);
            this.datData2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightCyan;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 60);
            this.panel1.TabIndex = 53;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZapiszBtn.Image")));
            this.ZapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZapiszBtn.Location = new System.Drawing.Point(427, 16);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(85, 30);
            this.ZapiszBtn.TabIndex = 25;
            this.ZapiszBtn.Text = "Zapisz";
            this.ZapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZapiszBtn.UseVisualStyleBackColor = false;
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZamknijBtn.Image")));
            this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(518, 16);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 26;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.BackColor = System.Drawing.SystemColors.Window;
            this.txtNazwa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNazwa.Location = new System.Drawing.Point(265, 44);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(209, 24);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Enter += new System.EventHandler(this.txtNazwa_Enter);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(23, 157);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(170, 18);
            this.Label9.TabIndex = 52;
            this.Label9.Text = "Data wystawienia faktury";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(23, 192);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(106, 18);
            this.Label4.TabIndex = 51;
            this.Label4.Text = "Wartość netto:";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(23, 113);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(598, 18);
            this.Label8.TabIndex = 50;
            this.Label8.Text = "(data kwalifikująca obrót z danym dostawcą z tytułu tego dokumentu do danego miesiąca)";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(23, 88);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(184, 18);
            this.Label2.TabIndex = 45;
            this.Label2.Text = "Data dostawy (sprzedaży):";
            // 
            // labWart
            // 
            this.labWart.AutoSize = true;
            this.labWart.BackColor = System.Drawing.SystemColors.Control;
            this.labWart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labWart.Location = new System.Drawing.Point(23, 274);
            this.labWart.Name = "labWart";
            this.labWart.Size = new System.Drawing.Size(111, 18);
            this.labWart.TabIndex = 44;
            this.labWart.Text = "Wartość brutto:";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(23, 47);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(76, 18);
            this.Label1.TabIndex = 39;
            this.Label1.Text = "Nr faktury:";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(23, 232);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(96, 18);
            this.Label6.TabIndex = 48;
            this.Label6.Text = "Wartość VAT";
            // 
            // txtWartosc
            // 
            this.txtWartosc._CyfrPrzedPrzecinkiem = 7;
            this.txtWartosc._KontrolujDlugosc = true;
            this.txtWartosc._Wymagane = false;
            this.txtWartosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.txtWartosc.Location = new System.Drawing.Point(265, 271);
            this.txtWartosc.MinimalnaWartosc = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(209, 24);
            this.txtWartosc.TabIndex = 6;
            this.txtWartosc.Tag = null;
            this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWartosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWartosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtWartosc.Enter += new System.EventHandler(this.txtWartosc_Enter);
            // 
            // txtWartoscNetto
            // 
            this.txtWartoscNetto._CyfrPrzedPrzecinkiem = 7;
            this.txtWartoscNetto._KontrolujDlugosc = true;
            this.txtWartoscNetto._Wymagane = false;
            this.txtWartoscNetto.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.txtWartoscNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.txtWartoscNetto.Location = new System.Drawing.Point(265, 189);
            this.txtWartoscNetto.MinimalnaWartosc = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147483648});
            this.txtWartoscNetto.Name = "txtWartoscNetto";
            this.txtWartoscNetto.NullText = "0";
            this.txtWartoscNetto.Size = new System.Drawing.Size(209, 24);
            this.txtWartoscNetto.TabIndex = 4;
            this.txtWartoscNetto.Tag = null;
            this.txtWartoscNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWartoscNetto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWartoscNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtWartoscNetto.Enter += new System.EventHandler(this.txtWartoscNetto_Enter);
            // 
            // txtWartoscVAT
            // 
            this.txtWartoscVAT._KontrolujDlugosc = true;
            this.txtWartoscVAT._Wymagane = false;
            this.txtWartoscVAT.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.txtWartoscVAT.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.txtWartoscVAT.Location = new System.Drawing.Point(265, 229);
            this.txtWartoscVAT.MinimalnaWartosc = new decimal(new int[] {
            276447231,
            23283,
            0,
            -2147483648});
            this.txtWartoscVAT.Name = "txtWartoscVAT";
            this.txtWartoscVAT.NullText = "0";
            this.txtWartoscVAT.Size = new System.Drawing.Size(209, 24);
            this.txtWartoscVAT.TabIndex = 5;
            this.txtWartoscVAT.Tag = null;
            this.txtWartoscVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWartoscVAT.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWartoscVAT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtWartoscVAT.Enter += new System.EventHandler(this.txtWartoscVAT_Enter);
            // 
            // cbxDokWZ
            // 
            this.cbxDokWZ.AutoSize = true;
            this.cbxDokWZ.Location = new System.Drawing.Point(26, 13);
            this.cbxDokWZ.Name = "cbxDokWZ";
            this.cbxDokWZ.Size = new System.Drawing.Size(332, 22);
            this.cbxDokWZ.TabIndex = 54;
            this.cbxDokWZ.Text = "Dokument dostawy jest dokumentem typu WZ";
            this.cbxDokWZ.UseVisualStyleBackColor = true;
            this.cbxDokWZ.CheckedChanged += new System.EventHandler(this.cbxDokWZ_CheckedChanged);
            // 
            // datData
            // 
            this.datData.CustomFormat = "d-MM-yyyy";
            this.datData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datData.Location = new System.Drawing.Point(265, 83);
            this.datData.Margin = new System.Windows.Forms.Padding(4);
            this.datData.Name = "datData";
            this.datData.Size = new System.Drawing.Size(209, 24);
            this.datData.TabIndex = 2;
            // 
            // FakturaFrm
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(627, 415);
            this.Controls.Add(this.datData);
            this.Controls.Add(this.cbxDokWZ);
            this.Controls.Add(this.txtWartoscVAT);
            this.Controls.Add(this.txtWartoscNetto);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.datData2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.labWart);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label6);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FakturaFrm";
            this.ShowIcon = false;
            this.Text = "Faktura";
            this.Shown += new System.EventHandler(this.FakturaFrm_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartoscNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartoscVAT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker datData2;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button ZapiszBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        public System.Windows.Forms.TextBox txtNazwa;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label labWart;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label6;
        private Infra.Formy.InfraNumericEdit txtWartoscVAT;
        private Infra.Formy.InfraNumericEdit txtWartoscNetto;
        private Infra.Formy.InfraNumericEdit txtWartosc;
        private System.Windows.Forms.CheckBox cbxDokWZ;
        private System.Windows.Forms.DateTimePicker datData;
    }
}
