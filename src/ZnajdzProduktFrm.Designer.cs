
namespace Obiadek43
{
    partial class ZnajdzProduktFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZnajdzProduktFrm));
			this.PrawoBtn = new System.Windows.Forms.Button();
			this.ZamknijBtn = new System.Windows.Forms.Button();
			this.WybierzBtn = new System.Windows.Forms.Button();
			this.LewoBtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSzukaj = new System.Windows.Forms.Button();
			this.rbnPoczatek = new System.Windows.Forms.RadioButton();
			this.rbnDowolny = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ProduktTxt = new System.Windows.Forms.TextBox();
			this.ZnajdzTxt = new System.Windows.Forms.TextBox();
			this.bdsProdukty = new System.Windows.Forms.BindingSource(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).BeginInit();
			this.SuspendLayout();
			// 
			// PrawoBtn
			// 
			this.PrawoBtn.BackColor = System.Drawing.SystemColors.Control;
			this.PrawoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.PrawoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.PrawoBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrawoBtn.Image = ((System.Drawing.Image)(resources.GetObject("PrawoBtn.Image")));
			this.PrawoBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PrawoBtn.Location = new System.Drawing.Point(170, 9);
			this.PrawoBtn.Name = "PrawoBtn";
			this.PrawoBtn.Size = new System.Drawing.Size(149, 30);
			this.PrawoBtn.TabIndex = 5;
			this.PrawoBtn.TabStop = false;
			this.PrawoBtn.Text = "Następna nazwa";
			this.PrawoBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.PrawoBtn.UseVisualStyleBackColor = false;
			this.PrawoBtn.Visible = false;
			this.PrawoBtn.Click += new System.EventHandler(this.PrawoBtn_Click);
			// 
			// ZamknijBtn
			// 
			this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ZamknijBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZamknijBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZamknijBtn.Image")));
			this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZamknijBtn.Location = new System.Drawing.Point(429, 9);
			this.ZamknijBtn.Name = "ZamknijBtn";
			this.ZamknijBtn.Size = new System.Drawing.Size(90, 30);
			this.ZamknijBtn.TabIndex = 8;
			this.ZamknijBtn.TabStop = false;
			this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZamknijBtn.UseVisualStyleBackColor = false;
			this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
			// 
			// WybierzBtn
			// 
			this.WybierzBtn.BackColor = System.Drawing.SystemColors.Control;
			this.WybierzBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.WybierzBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.WybierzBtn.Image = ((System.Drawing.Image)(resources.GetObject("WybierzBtn.Image")));
			this.WybierzBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.WybierzBtn.Location = new System.Drawing.Point(332, 9);
			this.WybierzBtn.Name = "WybierzBtn";
			this.WybierzBtn.Size = new System.Drawing.Size(91, 30);
			this.WybierzBtn.TabIndex = 7;
			this.WybierzBtn.TabStop = false;
			this.WybierzBtn.Text = "Wybierz";
			this.WybierzBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.WybierzBtn.UseVisualStyleBackColor = false;
			this.WybierzBtn.Visible = false;
			this.WybierzBtn.Click += new System.EventHandler(this.WybierzBtn_Click);
			// 
			// LewoBtn
			// 
			this.LewoBtn.BackColor = System.Drawing.SystemColors.Control;
			this.LewoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.LewoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LewoBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LewoBtn.Image = ((System.Drawing.Image)(resources.GetObject("LewoBtn.Image")));
			this.LewoBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LewoBtn.Location = new System.Drawing.Point(6, 9);
			this.LewoBtn.Name = "LewoBtn";
			this.LewoBtn.Size = new System.Drawing.Size(158, 30);
			this.LewoBtn.TabIndex = 4;
			this.LewoBtn.TabStop = false;
			this.LewoBtn.Text = "Poprzednia nazwa";
			this.LewoBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LewoBtn.UseVisualStyleBackColor = false;
			this.LewoBtn.Visible = false;
			this.LewoBtn.Click += new System.EventHandler(this.LewoBtn_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightCyan;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.PrawoBtn);
			this.panel1.Controls.Add(this.btnSzukaj);
			this.panel1.Controls.Add(this.ZamknijBtn);
			this.panel1.Controls.Add(this.WybierzBtn);
			this.panel1.Controls.Add(this.LewoBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 215);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(537, 53);
			this.panel1.TabIndex = 19;
			// 
			// btnSzukaj
			// 
			this.btnSzukaj.BackColor = System.Drawing.SystemColors.Control;
			this.btnSzukaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnSzukaj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSzukaj.Image = ((System.Drawing.Image)(resources.GetObject("btnSzukaj.Image")));
			this.btnSzukaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSzukaj.Location = new System.Drawing.Point(104, 9);
			this.btnSzukaj.Name = "btnSzukaj";
			this.btnSzukaj.Size = new System.Drawing.Size(91, 30);
			this.btnSzukaj.TabIndex = 6;
			this.btnSzukaj.TabStop = false;
			this.btnSzukaj.Text = "Szukaj";
			this.btnSzukaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSzukaj.UseVisualStyleBackColor = false;
			this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
			// 
			// rbnPoczatek
			// 
			this.rbnPoczatek.AutoSize = true;
			this.rbnPoczatek.Location = new System.Drawing.Point(33, 43);
			this.rbnPoczatek.Name = "rbnPoczatek";
			this.rbnPoczatek.Size = new System.Drawing.Size(263, 22);
			this.rbnPoczatek.TabIndex = 23;
			this.rbnPoczatek.Text = "Szukanie tekstu od początku nazwy";
			this.rbnPoczatek.UseVisualStyleBackColor = true;
			// 
			// rbnDowolny
			// 
			this.rbnDowolny.AutoSize = true;
			this.rbnDowolny.Checked = true;
			this.rbnDowolny.Location = new System.Drawing.Point(33, 14);
			this.rbnDowolny.Name = "rbnDowolny";
			this.rbnDowolny.Size = new System.Drawing.Size(302, 22);
			this.rbnDowolny.TabIndex = 22;
			this.rbnDowolny.TabStop = true;
			this.rbnDowolny.Text = "Szukanie tekstu w dowolnej części nazwy";
			this.rbnDowolny.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(30, 153);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(193, 18);
			this.label2.TabIndex = 21;
			this.label2.Text = "Znaleziona nazwa produktu:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(30, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(283, 18);
			this.label1.TabIndex = 20;
			this.label1.Text = "Wpisz część nazwy szukanego produktu:";
			// 
			// ProduktTxt
			// 
			this.ProduktTxt.BackColor = System.Drawing.SystemColors.Window;
			this.ProduktTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ProduktTxt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ProduktTxt.Location = new System.Drawing.Point(82, 174);
			this.ProduktTxt.Name = "ProduktTxt";
			this.ProduktTxt.ReadOnly = true;
			this.ProduktTxt.Size = new System.Drawing.Size(343, 17);
			this.ProduktTxt.TabIndex = 18;
			// 
			// ZnajdzTxt
			// 
			this.ZnajdzTxt.BackColor = System.Drawing.SystemColors.Window;
			this.ZnajdzTxt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ZnajdzTxt.Location = new System.Drawing.Point(82, 111);
			this.ZnajdzTxt.Name = "ZnajdzTxt";
			this.ZnajdzTxt.Size = new System.Drawing.Size(343, 24);
			this.ZnajdzTxt.TabIndex = 17;
			// 
			// bdsProdukty
			// 
			this.bdsProdukty.DataMember = "Produkty";
			// 
			// ZnajdzProduktFrm
			// 
			this.AcceptButton = this.WybierzBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ZamknijBtn;
			this.ClientSize = new System.Drawing.Size(537, 268);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.rbnPoczatek);
			this.Controls.Add(this.rbnDowolny);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ProduktTxt);
			this.Controls.Add(this.ZnajdzTxt);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZnajdzProduktFrm";
			this.ShowIcon = false;
			this.Text = "Wyszukiwanie produktu";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public System.Windows.Forms.Button PrawoBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Button WybierzBtn;
		public System.Windows.Forms.Button LewoBtn;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button btnSzukaj;
		private System.Windows.Forms.RadioButton rbnPoczatek;
		private System.Windows.Forms.RadioButton rbnDowolny;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox ProduktTxt;
		public System.Windows.Forms.TextBox ZnajdzTxt;
		private System.Windows.Forms.BindingSource bdsProdukty;

	}
}
