namespace Obiadek43
{
    partial class OpcjeRptFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcjeRptFrm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.pnlRaportDziennySzczegolowy = new System.Windows.Forms.Panel();
            this.opcjaTylkoGrupa3 = new System.Windows.Forms.RadioButton();
            this.opcjaTylkoGrupa2 = new System.Windows.Forms.RadioButton();
            this.opcjaTylkoGrupa1 = new System.Windows.Forms.RadioButton();
            this.opcjaObieGrupy = new System.Windows.Forms.RadioButton();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFiltr = new System.Windows.Forms.TextBox();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsProdukty = new Obiadek43.DSProdukty();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.datDO = new System.Windows.Forms.DateTimePicker();
            this.datOD = new System.Windows.Forms.DateTimePicker();
            this.pnlDoCelowInwentaryzacji = new System.Windows.Forms.Panel();
            this.cbxExcel = new System.Windows.Forms.CheckBox();
            this.cbxOpcja = new System.Windows.Forms.CheckBox();
            this.pnlObrCPV = new System.Windows.Forms.Panel();
            this.wszystkieGrupy = new System.Windows.Forms.RadioButton();
            this.wg3znakow = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.pnlRaportDziennySzczegolowy.SuspendLayout();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).BeginInit();
            this.panel20.SuspendLayout();
            this.pnlDoCelowInwentaryzacji.SuspendLayout();
            this.pnlObrCPV.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 272);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(828, 64);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = ((System.Drawing.Image)(resources.GetObject("btnAnuluj.Image")));
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.Location = new System.Drawing.Point(725, 15);
            this.btnAnuluj.Margin = new System.Windows.Forms.Padding(4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(83, 30);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("btnDrukuj.Image")));
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrukuj.Location = new System.Drawing.Point(615, 15);
            this.btnDrukuj.Margin = new System.Windows.Forms.Padding(4);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(102, 30);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // pnlRaportDziennySzczegolowy
            // 
            this.pnlRaportDziennySzczegolowy.Controls.Add(this.opcjaTylkoGrupa3);
            this.pnlRaportDziennySzczegolowy.Controls.Add(this.opcjaTylkoGrupa2);
            this.pnlRaportDziennySzczegolowy.Controls.Add(this.opcjaTylkoGrupa1);
            this.pnlRaportDziennySzczegolowy.Controls.Add(this.opcjaObieGrupy);
            this.pnlRaportDziennySzczegolowy.Location = new System.Drawing.Point(519, 48);
            this.pnlRaportDziennySzczegolowy.Name = "pnlRaportDziennySzczegolowy";
            this.pnlRaportDziennySzczegolowy.Size = new System.Drawing.Size(303, 104);
            this.pnlRaportDziennySzczegolowy.TabIndex = 1;
            this.pnlRaportDziennySzczegolowy.Visible = false;
            // 
            // opcjaTylkoGrupa3
            // 
            this.opcjaTylkoGrupa3.AutoSize = true;
            this.opcjaTylkoGrupa3.BackColor = System.Drawing.SystemColors.Control;
            this.opcjaTylkoGrupa3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opcjaTylkoGrupa3.Location = new System.Drawing.Point(16, 77);
            this.opcjaTylkoGrupa3.Name = "opcjaTylkoGrupa3";
            this.opcjaTylkoGrupa3.Size = new System.Drawing.Size(199, 22);
            this.opcjaTylkoGrupa3.TabIndex = 16;
            this.opcjaTylkoGrupa3.Text = "Tylko posiłki z 3-giej grupy";
            this.opcjaTylkoGrupa3.UseVisualStyleBackColor = false;
            // 
            // opcjaTylkoGrupa2
            // 
            this.opcjaTylkoGrupa2.AutoSize = true;
            this.opcjaTylkoGrupa2.BackColor = System.Drawing.SystemColors.Control;
            this.opcjaTylkoGrupa2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opcjaTylkoGrupa2.Location = new System.Drawing.Point(16, 55);
            this.opcjaTylkoGrupa2.Name = "opcjaTylkoGrupa2";
            this.opcjaTylkoGrupa2.Size = new System.Drawing.Size(199, 22);
            this.opcjaTylkoGrupa2.TabIndex = 15;
            this.opcjaTylkoGrupa2.Text = "Tylko posiłki z 2-giej grupy";
            this.opcjaTylkoGrupa2.UseVisualStyleBackColor = false;
            // 
            // opcjaTylkoGrupa1
            // 
            this.opcjaTylkoGrupa1.AutoSize = true;
            this.opcjaTylkoGrupa1.BackColor = System.Drawing.SystemColors.Control;
            this.opcjaTylkoGrupa1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opcjaTylkoGrupa1.Location = new System.Drawing.Point(16, 32);
            this.opcjaTylkoGrupa1.Name = "opcjaTylkoGrupa1";
            this.opcjaTylkoGrupa1.Size = new System.Drawing.Size(204, 22);
            this.opcjaTylkoGrupa1.TabIndex = 14;
            this.opcjaTylkoGrupa1.Text = "Tylko posiłki z 1-szej grupy";
            this.opcjaTylkoGrupa1.UseVisualStyleBackColor = false;
            // 
            // opcjaObieGrupy
            // 
            this.opcjaObieGrupy.AutoSize = true;
            this.opcjaObieGrupy.BackColor = System.Drawing.SystemColors.Control;
            this.opcjaObieGrupy.Checked = true;
            this.opcjaObieGrupy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opcjaObieGrupy.Location = new System.Drawing.Point(16, 11);
            this.opcjaObieGrupy.Name = "opcjaObieGrupy";
            this.opcjaObieGrupy.Size = new System.Drawing.Size(239, 22);
            this.opcjaObieGrupy.TabIndex = 13;
            this.opcjaObieGrupy.TabStop = true;
            this.opcjaObieGrupy.Text = "Drukuj posiłki z obu grup łącznie";
            this.opcjaObieGrupy.UseVisualStyleBackColor = false;
            // 
            // panel21
            // 
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add(this.label3);
            this.panel21.Controls.Add(this.tbxFiltr);
            this.panel21.Controls.Add(this.grid);
            this.panel21.Location = new System.Drawing.Point(6, 47);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(486, 195);
            this.panel21.TabIndex = 3;
            this.panel21.Visible = false;
            this.panel21.Paint += new System.Windows.Forms.PaintEventHandler(this.panel21_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "Wpisz dowolną część nazwy";
            // 
            // tbxFiltr
            // 
            this.tbxFiltr.Location = new System.Drawing.Point(224, 7);
            this.tbxFiltr.Name = "tbxFiltr";
            this.tbxFiltr.Size = new System.Drawing.Size(257, 24);
            this.tbxFiltr.TabIndex = 6;
            this.tbxFiltr.TextChanged += new System.EventHandler(this.tbxFiltr_TextChanged);
            this.tbxFiltr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxFiltr_KeyDown);
            // 
            // grid
            // 
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bds;
            this.grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 37);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = null;
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 21;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(484, 156);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 5;
            // 
            // bds
            // 
            this.bds.DataMember = "Produkty";
            this.bds.DataSource = this.dsProdukty;
            // 
            // dsProdukty
            // 
            this.dsProdukty.DataSetName = "DSProdukty";
            this.dsProdukty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.label2);
            this.panel20.Controls.Add(this.label1);
            this.panel20.Controls.Add(this.datDO);
            this.panel20.Controls.Add(this.datOD);
            this.panel20.Location = new System.Drawing.Point(6, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(492, 37);
            this.panel20.TabIndex = 2;
            this.panel20.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(279, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 18);
            this.label2.TabIndex = 31;
            this.label2.Text = "do";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 18);
            this.label1.TabIndex = 30;
            this.label1.Text = "Za okres od";
            // 
            // datDO
            // 
            this.datDO.Location = new System.Drawing.Point(310, 5);
            this.datDO.Margin = new System.Windows.Forms.Padding(4);
            this.datDO.Name = "datDO";
            this.datDO.Size = new System.Drawing.Size(176, 24);
            this.datDO.TabIndex = 2;
            this.datDO.Value = new System.DateTime(2016, 8, 11, 21, 56, 16, 0);
            // 
            // datOD
            // 
            this.datOD.Location = new System.Drawing.Point(97, 4);
            this.datOD.Margin = new System.Windows.Forms.Padding(4);
            this.datOD.Name = "datOD";
            this.datOD.Size = new System.Drawing.Size(175, 24);
            this.datOD.TabIndex = 1;
            // 
            // pnlDoCelowInwentaryzacji
            // 
            this.pnlDoCelowInwentaryzacji.Controls.Add(this.cbxExcel);
            this.pnlDoCelowInwentaryzacji.Controls.Add(this.cbxOpcja);
            this.pnlDoCelowInwentaryzacji.Location = new System.Drawing.Point(0, 0);
            this.pnlDoCelowInwentaryzacji.Name = "pnlDoCelowInwentaryzacji";
            this.pnlDoCelowInwentaryzacji.Size = new System.Drawing.Size(439, 61);
            this.pnlDoCelowInwentaryzacji.TabIndex = 4;
            this.pnlDoCelowInwentaryzacji.Visible = false;
            // 
            // cbxExcel
            // 
            this.cbxExcel.AutoSize = true;
            this.cbxExcel.Location = new System.Drawing.Point(47, 36);
            this.cbxExcel.Name = "cbxExcel";
            this.cbxExcel.Size = new System.Drawing.Size(144, 22);
            this.cbxExcel.TabIndex = 1;
            this.cbxExcel.Text = "Export do Excel-a";
            this.cbxExcel.UseVisualStyleBackColor = true;
            this.cbxExcel.CheckedChanged += new System.EventHandler(this.cbxExcel_CheckedChanged);
            // 
            // cbxOpcja
            // 
            this.cbxOpcja.AutoSize = true;
            this.cbxOpcja.Location = new System.Drawing.Point(47, 7);
            this.cbxOpcja.Name = "cbxOpcja";
            this.cbxOpcja.Size = new System.Drawing.Size(238, 22);
            this.cbxOpcja.TabIndex = 0;
            this.cbxOpcja.Text = "Wydruk do celów inwentaryzacji";
            this.cbxOpcja.UseVisualStyleBackColor = true;
            this.cbxOpcja.CheckedChanged += new System.EventHandler(this.cbxOpcja_CheckedChanged);
            // 
            // pnlObrCPV
            // 
            this.pnlObrCPV.Controls.Add(this.wszystkieGrupy);
            this.pnlObrCPV.Controls.Add(this.wg3znakow);
            this.pnlObrCPV.Location = new System.Drawing.Point(519, 153);
            this.pnlObrCPV.Name = "pnlObrCPV";
            this.pnlObrCPV.Size = new System.Drawing.Size(465, 89);
            this.pnlObrCPV.TabIndex = 5;
            this.pnlObrCPV.Visible = false;
            // 
            // wszystkieGrupy
            // 
            this.wszystkieGrupy.AutoSize = true;
            this.wszystkieGrupy.Location = new System.Drawing.Point(9, 53);
            this.wszystkieGrupy.Name = "wszystkieGrupy";
            this.wszystkieGrupy.Size = new System.Drawing.Size(456, 22);
            this.wszystkieGrupy.TabIndex = 1;
            this.wszystkieGrupy.TabStop = true;
            this.wszystkieGrupy.Text = "wszystkie grupy do których przydzielono produkty i wystąpił obrót";
            this.wszystkieGrupy.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.wszystkieGrupy.UseVisualStyleBackColor = true;
            // 
            // wg3znakow
            // 
            this.wg3znakow.AutoSize = true;
            this.wg3znakow.Checked = true;
            this.wg3znakow.Location = new System.Drawing.Point(9, 16);
            this.wg3znakow.Name = "wg3znakow";
            this.wg3znakow.Size = new System.Drawing.Size(260, 22);
            this.wg3znakow.TabIndex = 0;
            this.wg3znakow.TabStop = true;
            this.wg3znakow.Text = "grupować wg 3 pierwszych znaków";
            this.wg3znakow.UseVisualStyleBackColor = true;
            // 
            // OpcjeRptFrm
            // 
            this.AcceptButton = this.btnDrukuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(828, 336);
            this.Controls.Add(this.pnlObrCPV);
            this.Controls.Add(this.pnlRaportDziennySzczegolowy);
            this.Controls.Add(this.pnlDoCelowInwentaryzacji);
            this.Controls.Add(this.panel21);
            this.Controls.Add(this.panel20);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpcjeRptFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opcje raportu";
            this.Load += new System.EventHandler(this.OpcjeRptFrm_Load);
            this.Shown += new System.EventHandler(this.OpcjeRptFrm_Shown);
            this.panel1.ResumeLayout(false);
            this.pnlRaportDziennySzczegolowy.ResumeLayout(false);
            this.pnlRaportDziennySzczegolowy.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.pnlDoCelowInwentaryzacji.ResumeLayout(false);
            this.pnlDoCelowInwentaryzacji.PerformLayout();
            this.pnlObrCPV.ResumeLayout(false);
            this.pnlObrCPV.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlRaportDziennySzczegolowy;
        public System.Windows.Forms.RadioButton opcjaTylkoGrupa2;
        public System.Windows.Forms.RadioButton opcjaTylkoGrupa1;
        public System.Windows.Forms.RadioButton opcjaObieGrupy;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel20;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.BindingSource bds;
        private DSProdukty dsProdukty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker datDO;
        private System.Windows.Forms.DateTimePicker datOD;
        private System.Windows.Forms.Panel pnlDoCelowInwentaryzacji;
        private System.Windows.Forms.CheckBox cbxOpcja;
        private System.Windows.Forms.Panel pnlObrCPV;
        private System.Windows.Forms.RadioButton wszystkieGrupy;
        private System.Windows.Forms.RadioButton wg3znakow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFiltr;
        public System.Windows.Forms.RadioButton opcjaTylkoGrupa3;
        private System.Windows.Forms.CheckBox cbxExcel;
    }
}
