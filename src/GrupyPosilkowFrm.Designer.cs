namespace Obiadek43
{
	partial class GrupyPosilkowFrm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrupyPosilkowFrm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDomIlosci = new System.Windows.Forms.Button();
            this.btnPosilki = new System.Windows.Forms.Button();
            this.UsunKatBtn = new System.Windows.Forms.Button();
            this.ZmienKatBtn = new System.Windows.Forms.Button();
            this.DodajBtn = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Obiadek43.DSGrupyDefPosilkow();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnDomIlosci);
            this.panel2.Controls.Add(this.btnPosilki);
            this.panel2.Controls.Add(this.UsunKatBtn);
            this.panel2.Controls.Add(this.ZmienKatBtn);
            this.panel2.Controls.Add(this.DodajBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 394);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(765, 56);
            this.panel2.TabIndex = 77;
            // 
            // btnDomIlosci
            // 
            this.btnDomIlosci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDomIlosci.BackColor = System.Drawing.SystemColors.Control;
            this.btnDomIlosci.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDomIlosci.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDomIlosci.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDomIlosci.Location = new System.Drawing.Point(103, 12);
            this.btnDomIlosci.Name = "btnDomIlosci";
            this.btnDomIlosci.Size = new System.Drawing.Size(209, 30);
            this.btnDomIlosci.TabIndex = 77;
            this.btnDomIlosci.TabStop = false;
            this.btnDomIlosci.Text = "Domyślne &ilości jedzących";
            this.btnDomIlosci.UseVisualStyleBackColor = false;
            this.btnDomIlosci.Click += new System.EventHandler(this.btnDomIlosci_Click);
            // 
            // btnPosilki
            // 
            this.btnPosilki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPosilki.BackColor = System.Drawing.SystemColors.Control;
            this.btnPosilki.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPosilki.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPosilki.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPosilki.Location = new System.Drawing.Point(10, 12);
            this.btnPosilki.Name = "btnPosilki";
            this.btnPosilki.Size = new System.Drawing.Size(75, 30);
            this.btnPosilki.TabIndex = 76;
            this.btnPosilki.TabStop = false;
            this.btnPosilki.Text = "&Posiłki";
            this.btnPosilki.UseVisualStyleBackColor = false;
            this.btnPosilki.Click += new System.EventHandler(this.btnPosilki_Click);
            // 
            // UsunKatBtn
            // 
            this.UsunKatBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UsunKatBtn.BackColor = System.Drawing.SystemColors.Control;
            this.UsunKatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.UsunKatBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UsunKatBtn.Image = ((System.Drawing.Image)(resources.GetObject("UsunKatBtn.Image")));
            this.UsunKatBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UsunKatBtn.Location = new System.Drawing.Point(636, 12);
            this.UsunKatBtn.Name = "UsunKatBtn";
            this.UsunKatBtn.Size = new System.Drawing.Size(115, 30);
            this.UsunKatBtn.TabIndex = 75;
            this.UsunKatBtn.TabStop = false;
            this.UsunKatBtn.Text = "&Usuń grupę";
            this.UsunKatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UsunKatBtn.UseVisualStyleBackColor = false;
            this.UsunKatBtn.Click += new System.EventHandler(this.UsunKatBtn_Click);
            // 
            // ZmienKatBtn
            // 
            this.ZmienKatBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZmienKatBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZmienKatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ZmienKatBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZmienKatBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZmienKatBtn.Image")));
            this.ZmienKatBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZmienKatBtn.Location = new System.Drawing.Point(508, 12);
            this.ZmienKatBtn.Name = "ZmienKatBtn";
            this.ZmienKatBtn.Size = new System.Drawing.Size(122, 30);
            this.ZmienKatBtn.TabIndex = 69;
            this.ZmienKatBtn.TabStop = false;
            this.ZmienKatBtn.Text = "&Zmień grupę";
            this.ZmienKatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZmienKatBtn.UseVisualStyleBackColor = false;
            this.ZmienKatBtn.Click += new System.EventHandler(this.ZmienKatBtn_Click);
            // 
            // DodajBtn
            // 
            this.DodajBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DodajBtn.BackColor = System.Drawing.SystemColors.Control;
            this.DodajBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DodajBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DodajBtn.Image = ((System.Drawing.Image)(resources.GetObject("DodajBtn.Image")));
            this.DodajBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DodajBtn.Location = new System.Drawing.Point(385, 12);
            this.DodajBtn.Name = "DodajBtn";
            this.DodajBtn.Size = new System.Drawing.Size(117, 30);
            this.DodajBtn.TabIndex = 70;
            this.DodajBtn.TabStop = false;
            this.DodajBtn.Text = "&Dodaj grupę";
            this.DodajBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DodajBtn.UseVisualStyleBackColor = false;
            this.DodajBtn.Click += new System.EventHandler(this.DodajBtn_Click);
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 21;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(765, 394);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 78;
            this.dgMain.DoubleClick += new System.EventHandler(this.ZmienKatBtn_Click);
            // 
            // bds
            // 
            this.bds.DataMember = "GrupyPosilkow";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "GrupyDefPosilkow";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GrupyPosilkowFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(765, 450);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "GrupyPosilkowFrm";
            this.ShowIcon = false;
            this.Text = "Grupy posiłków";
            this.Shown += new System.EventHandler(this.GrupyPosilkowFrm_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Button UsunKatBtn;
		public System.Windows.Forms.Button ZmienKatBtn;
		public System.Windows.Forms.Button DodajBtn;
		private Infra.Formy.InfraFlexGrid dgMain;
		private System.Windows.Forms.BindingSource bds;
		private DSGrupyDefPosilkow ds;
		public System.Windows.Forms.Button btnDomIlosci;
		public System.Windows.Forms.Button btnPosilki;
	}
}
