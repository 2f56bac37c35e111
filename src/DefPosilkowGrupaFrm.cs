/*
 * Dialog that shows one meal definition and lets the user pick its group from a drop-down bound to
 * the GrupyPosilkow table. On save it writes the chosen IdGrupy into the passed DefPosilkow
 * object, calls its Modyfikuj and closes with DialogResult.OK, while Anuluj closes with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Moves a meal type to another meal group.
    /// </summary>
    public class DefPosilkowGrupaFrm : Form
    {
        private Label lblPosilek;
        private Label lblGrupa;
        private ComboBox cbxGrupa;
        private Button btnZapisz;
        private Button btnAnuluj;
        private DefPosilkow defPosilkow;

        public DefPosilkowGrupaFrm(DefPosilkow defPosilkow)
        {
            InitializeComponent();
            this.defPosilkow = defPosilkow;
            DataSet ds = GrupyPosilkow.DajWszystkoBezInwentaryzacji(Module1.podmiot, new DataSet());
            cbxGrupa.DataSource = ds.Tables["GrupyPosilkow"];
            cbxGrupa.DisplayMember = "NazwaGrupy";
            cbxGrupa.ValueMember = "IdGrupy";
            // This is set after DataSource and ValueMember so the combo can match IdGrupy to a
            // row, and idGrupy.Value requires the meal to already have a group.
            cbxGrupa.SelectedValue = defPosilkow.idGrupy.Value;
            lblPosilek.Text = "Posiłek: " + defPosilkow.typ + ". " + defPosilkow.nazwaPosilku;
        }

        private void InitializeComponent()
        {
            this.lblPosilek = new System.Windows.Forms.Label();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.cbxGrupa = new System.Windows.Forms.ComboBox();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPosilek
            // 
            this.lblPosilek.Location = new System.Drawing.Point(12, 15);
            this.lblPosilek.Name = "lblPosilek";
            this.lblPosilek.Size = new System.Drawing.Size(360, 20);
            this.lblPosilek.TabIndex = 0;
            // 
            // lblGrupa
            // 
            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(12, 48);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Size = new System.Drawing.Size(110, 16);
            this.lblGrupa.TabIndex = 1;
            this.lblGrupa.Text = "Grupa posiłków:";
            // 
            // cbxGrupa
            // 
            this.cbxGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupa.Location = new System.Drawing.Point(130, 45);
            this.cbxGrupa.Name = "cbxGrupa";
            this.cbxGrupa.Size = new System.Drawing.Size(242, 24);
            this.cbxGrupa.TabIndex = 2;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(166, 85);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(100, 30);
            this.btnZapisz.TabIndex = 3;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(272, 85);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 30);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // DefPosilkowGrupaFrm
            // 
            this.AcceptButton = this.btnZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(384, 127);
            this.Controls.Add(this.lblPosilek);
            this.Controls.Add(this.lblGrupa);
            this.Controls.Add(this.cbxGrupa);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefPosilkowGrupaFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmiana grupy posiłku";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when no row is selected, for example when the group list is
            // empty.
            if (cbxGrupa.SelectedValue == null)
            {
                MessageBox.Show("Wybierz grupę posiłków", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            defPosilkow.idGrupy = Convert.ToInt32(cbxGrupa.SelectedValue);
            defPosilkow.oper = "";
            defPosilkow.Modyfikuj();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
