/*
 * Lists nutrition norm groups in the upper grid and the norms of the current group in the lower
 * one, refreshing the lower grid whenever the group selection changes. Adding and changing are
 * delegated to the controller. After either, the group list is reloaded and the edited group is
 * reselected by its symbol. Deletion is refused when the group is assigned to a meal group or any
 * of its norms is in use. Otherwise, all of the group's norms and then the group are removed
 * inside one transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// Nutrition norm groups with the norms of the selected group. A group still used by a meal
    /// group is not deleted.
    /// </summary>
    internal class FrmGrupyNorm : Form
    {
        private DataGridView dgvGrupy;
        private DataGridView dgvNormy;
        private Panel pnlPrzyciski;
        private Button btnDodaj;
        private Button btnZmien;
        private Button btnUsun;
        private Button btnZamknij;
        private NormyCntrl cntrl;
        /// <summary>
        /// Holds the GrupyNorm table that the group grid and its CurrencyManager are bound to.
        /// </summary>
        private DataSet ds = new DataSet();

        internal FrmGrupyNorm(NormyCntrl cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
        }

        private void FrmGrupyNorm_Load(object sender, EventArgs e)
        {
            WczytajGrupy(null);
        }

        private void WczytajGrupy(string grupaNorm)
        {
            // Rows from the previous load are removed before the controller fills the data set
            // again.
            if (ds.Tables.Contains("GrupyNorm")) ds.Tables["GrupyNorm"].Clear();
            cntrl.DajGrupyNorm(ds);
            dgvGrupy.DataSource = ds.Tables["GrupyNorm"];
            // The position is the index of the symbol in a view sorted by GrupaNorm; a null
            // symbol, as passed after a deletion, leaves the position unchanged.
            if (grupaNorm != null) Grupy().Position = new DataView(ds.Tables["GrupyNorm"]) { Sort = "GrupaNorm" }.Find(grupaNorm);
            WczytajNormy();
        }

        private GrupyNorm DajWybranaGrupe()
        {
            // The grid and this CurrencyManager share the table's binding, so Current is the
            // grid's selected row; an empty table gives null.
            return Grupy().Count == 0 ? null : GrupyNorm.DataRow2GrupyNorm(((DataRowView)Grupy().Current).Row);
        }

        private CurrencyManager Grupy()
        {
            return (CurrencyManager)BindingContext[ds.Tables["GrupyNorm"]];
        }

        private void WczytajNormy()
        {
            GrupyNorm grupa = DajWybranaGrupe();
            // With no group selected, norms are requested for an empty symbol.
            DataSet dsNormy = Normy.DajNormyGrupy(grupa == null ? "" : grupa.grupaNorm, new DataSet());
            dgvNormy.DataSource = dsNormy.Tables["Normy"];
        }

        private void InitializeComponent()
        {
            this.dgvGrupy = new System.Windows.Forms.DataGridView();
            this.dgvNormy = new System.Windows.Forms.DataGridView();
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNormy)).BeginInit();
            this.pnlPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGrupy
            // 
            this.dgvGrupy.AllowUserToAddRows = false;
            this.dgvGrupy.AllowUserToDeleteRows = false;
            this.dgvGrupy.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvGrupy.Name = "dgvGrupy";
            this.dgvGrupy.ReadOnly = true;
            this.dgvGrupy.RowHeadersVisible = false;
            this.dgvGrupy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrupy.Size = new System.Drawing.Size(800, 180);
            this.dgvGrupy.TabIndex = 0;
            this.dgvGrupy.DoubleClick += new System.EventHandler(this.btnZmien_Click);
            this.dgvGrupy.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvGrupy_DataBindingComplete);
            this.dgvGrupy.SelectionChanged += new System.EventHandler(this.dgvGrupy_SelectionChanged);
            // 
            // dgvNormy
            // 
            this.dgvNormy.AllowUserToAddRows = false;
            this.dgvNormy.AllowUserToDeleteRows = false;
            this.dgvNormy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNormy.Name = "dgvNormy";
            this.dgvNormy.ReadOnly = true;
            this.dgvNormy.RowHeadersVisible = false;
            this.dgvNormy.TabIndex = 1;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btnDodaj);
            this.pnlPrzyciski.Controls.Add(this.btnZmien);
            this.pnlPrzyciski.Controls.Add(this.btnUsun);
            this.pnlPrzyciski.Controls.Add(this.btnZamknij);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(800, 46);
            this.pnlPrzyciski.TabIndex = 2;
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(12, 8);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(120, 30);
            this.btnDodaj.TabIndex = 0;
            this.btnDodaj.Text = "&Dodaj grupę";
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Location = new System.Drawing.Point(138, 8);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(120, 30);
            this.btnZmien.TabIndex = 1;
            this.btnZmien.Text = "&Zmień grupę";
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Location = new System.Drawing.Point(264, 8);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(120, 30);
            this.btnUsun.TabIndex = 2;
            this.btnUsun.Text = "&Usuń grupę";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(668, 8);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(120, 30);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Zamknij";
            // 
            // FrmGrupyNorm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvNormy);
            this.Controls.Add(this.dgvGrupy);
            this.Controls.Add(this.pnlPrzyciski);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FrmGrupyNorm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Normy żywienia";
            this.Load += new System.EventHandler(this.FrmGrupyNorm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNormy)).EndInit();
            this.pnlPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void dgvGrupy_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Hides the operator and timestamp columns after every rebind.
            foreach (DataGridViewColumn kolumna in dgvGrupy.Columns)
                kolumna.Visible = kolumna.Name != "oper" && kolumna.Name != "dataCzas";
        }

        private void dgvGrupy_SelectionChanged(object sender, EventArgs e)
        {
            WczytajNormy();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            GrupyNorm grupa = cntrl.DodajGrupe(this);
            WczytajGrupy(grupa == null ? null : grupa.grupaNorm);
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            GrupyNorm grupa = DajWybranaGrupe();
            if (grupa == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            cntrl.ZmienGrupe(grupa, this);
            WczytajGrupy(grupa.grupaNorm);
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            GrupyNorm grupa = DajWybranaGrupe();
            if (grupa == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // All usage checks run before the confirmation, so a delete that would be refused
            // never asks the user.
            if (GrupyPosilkow.CzyIstniejeGrupaNorm(Module1.podmiot, grupa.grupaNorm))
            {
                MessageBox.Show("Grupa norm jest przypisana do grupy posiłków - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The norm rows are fetched once and reused for both the usage check and the deletion
            // loop.
            DataRowCollection normy = Normy.DajNormyGrupy(grupa.grupaNorm, new DataSet()).Tables["Normy"].Rows;
            foreach (DataRow r in normy)
                if (FrmGrupyNormDM.NormaUzywana((int)r["IdNormy"]))
                {
                    MessageBox.Show("Norma " + r["OpisNormy"] + " jest używana w posiłkach - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                Module1.db.OtworzPolaczenie();
                // The transaction is committed only when OtworzTransakcje returned true; on any
                // exception it is closed with false and a failure message is shown.
                bool transakcja = Module1.db.OtworzTransakcje();
                foreach (DataRow r in normy)
                    Normy.DataRow2Normy(r).Usun();
                grupa.oper = "";
                cntrl.UsunGrupe(grupa);
                if (transakcja) Module1.db.ZamknijTransakcje(true);
            }
            catch (Exception)
            {
                Module1.db.ZamknijTransakcje(false);
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
            // The connection is closed and the list reloaded whether or not the delete succeeded.
            Module1.db.ZamknijPolaczenie();
            WczytajGrupy(null);
        }
    }
}
