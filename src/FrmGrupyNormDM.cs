/*
 * Dialog that creates or edits one nutrition norm group together with its norms, returning the
 * saved group or null. Dodaj or Zmien sets the mode, loads the group's norms into dtNormy and
 * shows the form modally. Added norms, description changes and deletions stay in that table and in
 * usunieteNormy until Zapisz runs. Zapisz writes the group, removes the deleted norms and inserts
 * or updates the rest in one transaction. Selecting a norm splits its description into the sex,
 * age, mass and activity controls, and the description button rebuilds it from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Narzedzia;

namespace Obiadek43
{
    /// <summary>
    /// Adds or changes a nutrition norm group with its norms. A norm's description is built from
    /// sex, age, mass and activity (NormyCntrl.UtworzOpis / RozbijOpis). A norm still used in a
    /// meal group's or a meal's person mix is not deleted.
    /// </summary>
    internal class FrmGrupyNormDM : Form
    {
        private Label lblSymbol;
        private Label lblNazwa;
        private TextBox tbxSymbol;
        private TextBox tbxNazwa;
        private DataGridView dgvNormy;
        private GroupBox grpOpis;
        private ComboBox cbxPlec;
        private NumericUpDown nudWiekOd;
        private NumericUpDown nudWiekDo;
        private NumericUpDown nudMasa;
        private ComboBox cbxAktywnosc;
        private Label lblWiek;
        private Label lblMasa;
        private Button btnUstawOpis;
        private Button btnDodajNorme;
        private Button btnUsunNorme;
        private Button btnZapisz;
        private Button btnAnuluj;

        private NormyCntrl cntrl;
        private GrupyNorm grupa;
        private bool nowa;
        /// <summary>
        /// Set only after a successful save; while it is false, for example after Anuluj, Dodaj and
        /// Zmien return null.
        /// </summary>
        private bool zapisana = false;
        private DataTable dtNormy;
        /// <summary>
        /// Ids of norms deleted in this session, kept separately because a row marked Deleted no
        /// longer gives access to its current IdNormy value.
        /// </summary>
        private List<int> usunieteNormy = new List<int>();

        internal FrmGrupyNormDM(NormyCntrl cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            cbxPlec.Items.AddRange(Module1.PlecKat);
            cbxAktywnosc.Items.AddRange(Module1.AktywnoscKat);
        }

        public GrupyNorm Dodaj(IWin32Window okno)
        {
            nowa = true;
            grupa = new GrupyNorm();
            Text = "Nowa grupa norm";
            Pokaz(okno);
            return zapisana ? grupa : null;
        }

        public GrupyNorm Zmien(GrupyNorm grupaNorm, IWin32Window okno)
        {
            nowa = false;
            grupa = grupaNorm;
            Text = "Zmiana grupy norm";
            tbxSymbol.Text = grupa.grupaNorm;
            // The symbol stays read-only when editing, and the duplicate-symbol check in Zapisz
            // runs only for new groups.
            tbxSymbol.ReadOnly = true;
            tbxNazwa.Text = grupa.nazwaGrupyNorm;
            Pokaz(okno);
            return zapisana ? grupa : null;
        }

        private void Pokaz(IWin32Window okno)
        {
            // A new group requests the norms of an empty symbol.
            dtNormy = Normy.DajNormyGrupy(nowa ? "" : grupa.grupaNorm, new DataSet()).Tables["Normy"];
            ShowDialog(okno);
        }

        private void FrmGrupyNormDM_Load(object sender, EventArgs e)
        {
            dgvNormy.DataSource = dtNormy;
            foreach (string kolumna in new[] { "GrupaNorm", "IdGrupyOsob", "BialkaZw", "BialkaRosl", "Oper", "DataCzas" })
                dgvNormy.Columns[kolumna].Visible = false;
            dgvNormy.Columns["IdNormy"].ReadOnly = true;
            dgvNormy.Columns["OpisNormy"].ReadOnly = true;
            dgvNormy.Columns["OpisNormy"].Width = 300;
        }

        /// <summary>
        /// A norm is in use when a meal group's default person mix or a meal's (or planned meal's)
        /// person mix names it ("idNormy:ilosc;...").
        /// </summary>
        internal static bool NormaUzywana(int idNormy)
        {
            // For id 12, the pattern is %;12:%, which matches an entry preceded by a semicolon;
            // its Substring(2), 12:%, matches a mix that starts with norm 12 and is checked only
            // against PosilkiNext.
            string wzor = "%;" + idNormy + ":%";
            return GrupyPosilkow.CzyIstniejeNorma(Module1.podmiot, wzor) || Posilki.CzyIstniejeNorma(Module1.podmiot, wzor)
                || PosilkiNext.CzyIstniejeNorma(Module1.podmiot, wzor) || PosilkiNext.CzyIstniejeNorma(Module1.podmiot, wzor.Substring(2));
        }

        private DataRow BiezacaNorma()
        {
            return dgvNormy.CurrentRow == null ? null : ((DataRowView)dgvNormy.CurrentRow.DataBoundItem).Row;
        }

        private void InitializeComponent()
        {
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.tbxSymbol = new System.Windows.Forms.TextBox();
            this.tbxNazwa = new System.Windows.Forms.TextBox();
            this.dgvNormy = new System.Windows.Forms.DataGridView();
            this.grpOpis = new System.Windows.Forms.GroupBox();
            this.cbxPlec = new System.Windows.Forms.ComboBox();
            this.nudWiekOd = new System.Windows.Forms.NumericUpDown();
            this.nudWiekDo = new System.Windows.Forms.NumericUpDown();
            this.nudMasa = new System.Windows.Forms.NumericUpDown();
            this.cbxAktywnosc = new System.Windows.Forms.ComboBox();
            this.lblWiek = new System.Windows.Forms.Label();
            this.lblMasa = new System.Windows.Forms.Label();
            this.btnUstawOpis = new System.Windows.Forms.Button();
            this.btnDodajNorme = new System.Windows.Forms.Button();
            this.btnUsunNorme = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNormy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWiekOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWiekDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMasa)).BeginInit();
            this.grpOpis.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(12, 15);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "Symbol grupy norm:";
            // 
            // tbxSymbol
            // 
            this.tbxSymbol.Location = new System.Drawing.Point(160, 12);
            this.tbxSymbol.MaxLength = 80;
            this.tbxSymbol.Name = "tbxSymbol";
            this.tbxSymbol.Size = new System.Drawing.Size(200, 22);
            this.tbxSymbol.TabIndex = 1;
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 45);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.TabIndex = 2;
            this.lblNazwa.Text = "Nazwa grupy norm:";
            // 
            // tbxNazwa
            // 
            this.tbxNazwa.Location = new System.Drawing.Point(160, 42);
            this.tbxNazwa.MaxLength = 512;
            this.tbxNazwa.Name = "tbxNazwa";
            this.tbxNazwa.Size = new System.Drawing.Size(600, 22);
            this.tbxNazwa.TabIndex = 3;
            // 
            // dgvNormy
            // 
            this.dgvNormy.AllowUserToAddRows = false;
            this.dgvNormy.AllowUserToDeleteRows = false;
            this.dgvNormy.Location = new System.Drawing.Point(12, 75);
            this.dgvNormy.Name = "dgvNormy";
            this.dgvNormy.RowHeadersVisible = false;
            this.dgvNormy.Size = new System.Drawing.Size(876, 250);
            this.dgvNormy.TabIndex = 4;
            this.dgvNormy.SelectionChanged += new System.EventHandler(this.dgvNormy_SelectionChanged);
            // 
            // grpOpis
            // 
            this.grpOpis.Controls.Add(this.cbxPlec);
            this.grpOpis.Controls.Add(this.lblWiek);
            this.grpOpis.Controls.Add(this.nudWiekOd);
            this.grpOpis.Controls.Add(this.nudWiekDo);
            this.grpOpis.Controls.Add(this.lblMasa);
            this.grpOpis.Controls.Add(this.nudMasa);
            this.grpOpis.Controls.Add(this.cbxAktywnosc);
            this.grpOpis.Controls.Add(this.btnUstawOpis);
            this.grpOpis.Location = new System.Drawing.Point(12, 335);
            this.grpOpis.Name = "grpOpis";
            this.grpOpis.Size = new System.Drawing.Size(876, 60);
            this.grpOpis.TabIndex = 5;
            this.grpOpis.TabStop = false;
            this.grpOpis.Text = "Opis normy";
            // 
            // cbxPlec
            // 
            this.cbxPlec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPlec.Location = new System.Drawing.Point(10, 24);
            this.cbxPlec.Name = "cbxPlec";
            this.cbxPlec.Size = new System.Drawing.Size(170, 24);
            this.cbxPlec.TabIndex = 0;
            // 
            // lblWiek
            // 
            this.lblWiek.AutoSize = true;
            this.lblWiek.Location = new System.Drawing.Point(190, 27);
            this.lblWiek.Name = "lblWiek";
            this.lblWiek.TabIndex = 1;
            this.lblWiek.Text = "wiek od - do:";
            // 
            // nudWiekOd
            // 
            this.nudWiekOd.DecimalPlaces = 1;
            this.nudWiekOd.Location = new System.Drawing.Point(280, 24);
            this.nudWiekOd.Name = "nudWiekOd";
            this.nudWiekOd.Size = new System.Drawing.Size(60, 22);
            this.nudWiekOd.TabIndex = 2;
            // 
            // nudWiekDo
            // 
            this.nudWiekDo.DecimalPlaces = 1;
            this.nudWiekDo.Location = new System.Drawing.Point(345, 24);
            this.nudWiekDo.Name = "nudWiekDo";
            this.nudWiekDo.Size = new System.Drawing.Size(60, 22);
            this.nudWiekDo.TabIndex = 3;
            // 
            // lblMasa
            // 
            this.lblMasa.AutoSize = true;
            this.lblMasa.Location = new System.Drawing.Point(415, 27);
            this.lblMasa.Name = "lblMasa";
            this.lblMasa.TabIndex = 4;
            this.lblMasa.Text = "masa kg:";
            // 
            // nudMasa
            // 
            this.nudMasa.DecimalPlaces = 1;
            this.nudMasa.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudMasa.Location = new System.Drawing.Point(480, 24);
            this.nudMasa.Name = "nudMasa";
            this.nudMasa.Size = new System.Drawing.Size(70, 22);
            this.nudMasa.TabIndex = 5;
            // 
            // cbxAktywnosc
            // 
            this.cbxAktywnosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAktywnosc.Location = new System.Drawing.Point(560, 24);
            this.cbxAktywnosc.Name = "cbxAktywnosc";
            this.cbxAktywnosc.Size = new System.Drawing.Size(140, 24);
            this.cbxAktywnosc.TabIndex = 6;
            // 
            // btnUstawOpis
            // 
            this.btnUstawOpis.Location = new System.Drawing.Point(716, 20);
            this.btnUstawOpis.Name = "btnUstawOpis";
            this.btnUstawOpis.Size = new System.Drawing.Size(150, 30);
            this.btnUstawOpis.TabIndex = 7;
            this.btnUstawOpis.Text = "Ustaw opis normy";
            this.btnUstawOpis.Click += new System.EventHandler(this.btnUstawOpis_Click);
            // 
            // btnDodajNorme
            // 
            this.btnDodajNorme.Location = new System.Drawing.Point(12, 405);
            this.btnDodajNorme.Name = "btnDodajNorme";
            this.btnDodajNorme.Size = new System.Drawing.Size(130, 30);
            this.btnDodajNorme.TabIndex = 6;
            this.btnDodajNorme.Text = "Dodaj normę";
            this.btnDodajNorme.Click += new System.EventHandler(this.btnDodajNorme_Click);
            // 
            // btnUsunNorme
            // 
            this.btnUsunNorme.Location = new System.Drawing.Point(148, 405);
            this.btnUsunNorme.Name = "btnUsunNorme";
            this.btnUsunNorme.Size = new System.Drawing.Size(130, 30);
            this.btnUsunNorme.TabIndex = 7;
            this.btnUsunNorme.Text = "Usuń normę";
            this.btnUsunNorme.Click += new System.EventHandler(this.btnUsunNorme_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(682, 405);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(100, 30);
            this.btnZapisz.TabIndex = 8;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(788, 405);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 30);
            this.btnAnuluj.TabIndex = 9;
            this.btnAnuluj.Text = "&Anuluj";
            // 
            // FrmGrupyNormDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(900, 447);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.tbxSymbol);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.tbxNazwa);
            this.Controls.Add(this.dgvNormy);
            this.Controls.Add(this.grpOpis);
            this.Controls.Add(this.btnDodajNorme);
            this.Controls.Add(this.btnUsunNorme);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGrupyNormDM";
            this.Load += new System.EventHandler(this.FrmGrupyNormDM_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvNormy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWiekOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWiekDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMasa)).EndInit();
            this.grpOpis.ResumeLayout(false);
            this.grpOpis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void dgvNormy_SelectionChanged(object sender, EventArgs e)
        {
            DataRow norma = BiezacaNorma();
            if (norma == null) return;
            // RozbijOpis is expected to return five parts in the order sex, age from, age to,
            // mass, activity; the three numeric parts go through decimal.Parse with the current
            // culture.
            string[] opis = cntrl.RozbijOpis(norma["OpisNormy"].ToString());
            cbxPlec.SelectedItem = opis[0];
            nudWiekOd.Value = decimal.Parse(opis[1]);
            nudWiekDo.Value = decimal.Parse(opis[2]);
            nudMasa.Value = decimal.Parse(opis[3]);
            cbxAktywnosc.SelectedItem = opis[4];
        }

        private void btnUstawOpis_Click(object sender, EventArgs e)
        {
            DataRow norma = BiezacaNorma();
            // Only the current row's description changes in memory; nothing reaches the database
            // until Zapisz.
            if (norma != null)
                norma["OpisNormy"] = cntrl.UtworzOpis(cbxPlec.Text, nudWiekOd.Value, nudWiekDo.Value, nudMasa.Value, cbxAktywnosc.Text);
        }

        private void btnDodajNorme_Click(object sender, EventArgs e)
        {
            // The id is the larger of the next free database id and one above any live row here;
            // for example, a free id of 40 with unsaved rows 40 and 41 gives 42, so several new
            // norms in one session get distinct ids.
            int id = Normy.DajNastepnyWolnyID();
            foreach (DataRow r in dtNormy.Rows)
                if (r.RowState != DataRowState.Deleted) id = Math.Max(id, (int)r["IdNormy"] + 1);
            DataRow norma = dtNormy.NewRow();
            // Every column that is neither string nor DateTime starts at 0, so numeric fields are
            // not left as DBNull.
            foreach (DataColumn k in dtNormy.Columns)
                if (k.DataType != typeof(string) && k.DataType != typeof(DateTime)) norma[k] = 0;
            norma["IdNormy"] = id;
            norma["OpisNormy"] = cntrl.UtworzOpis(cbxPlec.Text, nudWiekOd.Value, nudWiekDo.Value, nudMasa.Value, cbxAktywnosc.Text);
            dtNormy.Rows.Add(norma);
        }

        private void btnUsunNorme_Click(object sender, EventArgs e)
        {
            DataRow norma = BiezacaNorma();
            if (norma == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            int id = (int)norma["IdNormy"];
            if (NormaUzywana(id))
            {
                MessageBox.Show("Norma jest używana w posiłkach - usuwanie niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Delete removes a newly added row at once but only marks a loaded row as Deleted;
            // Zapisz deletes only the listed ids that exist in the database.
            usunieteNormy.Add(id);
            norma.Delete();
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into dtNormy before validation and saving.
            dgvNormy.EndEdit();
            if (tbxSymbol.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj symbol grupy norm", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tbxNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę grupy norm", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (nowa && GrupyNorm.CzyIstnieje(tbxSymbol.Text.Trim()))
            {
                MessageBox.Show("Grupa norm o podanym symbolu już istnieje", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grupa.grupaNorm = tbxSymbol.Text.Trim();
            grupa.nazwaGrupyNorm = tbxNazwa.Text.Trim();
            grupa.oper = "";
            try
            {
                Module1.db.OtworzPolaczenie();
                bool transakcja = Module1.db.OtworzTransakcje();
                // Order inside the transaction: the group first, then the stored norms listed in
                // usunieteNormy, then each remaining row, updated if its id exists or inserted
                // otherwise, with the group symbol copied in.
                if (nowa) grupa.Dopisz(); else grupa.Modyfikuj();
                foreach (int id in usunieteNormy)
                    if (Normy.CzyIstnieje(id)) Normy.DajObiekt(id).Usun();
                foreach (DataRow r in dtNormy.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    Normy n = Normy.DataRow2Normy(r);
                    n.grupaNorm = grupa.grupaNorm;
                    n.oper = "";
                    if (Normy.CzyIstnieje(n.idNormy)) n.Modyfikuj(); else n.Dopisz();
                }
                // The transaction is committed only when OtworzTransakcje returned true; any
                // exception rolls it back, closes the connection and leaves the dialog open.
                if (transakcja) Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            // Marks success for Dodaj and Zmien and closes the modal dialog with OK.
            zapisana = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
