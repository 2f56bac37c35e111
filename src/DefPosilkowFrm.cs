/*
 * Shows the meal definitions of one meal group in a grid and lets the user add, edit, delete them
 * or move them to another group. The grid is bound through bds to the DefPosilkow table of ds.
 * Each handler acts on the record whose "Typ" column is in the current row, reloading it with
 * DefPosilkow.DajObiekt. After the action, the handler refills the table through
 * ParametryCntrl.DajDefPosilkow and puts the cursor back. Data is first loaded on Shown, so the
 * group must have an idGrupy value by then.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Narzedzia;

namespace Obiadek43
{
    public class DefPosilkowFrm : Form
    {
        /// <summary>
        /// Group whose definitions are listed; its idGrupy drives every reload and its nazwaGrupy
        /// is appended to the window title.
        /// </summary>
        GrupyPosilkow grupaPosilkow;
        /// <summary>
        /// Controller that opens the add and edit dialogs, deletes definitions and fills ds; it is
        /// passed in by the code that opened this form.
        /// </summary>
        ParametryCntrl cntrl;

        private Panel panel2;
        public Button UsunKatBtn;
        public Button ZmienKatBtn;
        public Button DodajBtn;
        private InfraFlexGrid dgMain;
        private BindingSource bds;
        private DSGrupyDefPosilkow ds;
        public Button btnZmienGrupe;
        private IContainer components = null;

        internal DefPosilkowFrm(GrupyPosilkow pGrupaPosilkow, ParametryCntrl pCntrl)
        {
            InitializeComponent();
            grupaPosilkow = pGrupaPosilkow;
            cntrl = pCntrl;
        }

        private void DefPosilkowFrm_Shown(object sender, EventArgs e)
        {
            this.Text = this.Text + " " + grupaPosilkow.nazwaGrupy;
            // First fill of the grid; Value throws if the group has no id yet.
            cntrl.DajDefPosilkow(grupaPosilkow.idGrupy.Value, ds);
        }

        private void DodajBtn_Click(object sender, EventArgs e)
        {
            // The row is remembered before the dialog so the cursor can be put back after the
            // table is refilled.
            int ktoryWiersz = dgMain.Row;
            DefPosilkow ent;
            ent = cntrl.DodajDefPosilku(grupaPosilkow, this);
            cntrl.DajDefPosilkow(grupaPosilkow.idGrupy.Value, ds);
            // A returned record is located by its Typ value; a null result (nothing added)
            // restores the old row index instead.
            if (ent != null) dgMain._UstawNaWierszu(new string[] { "Typ", ent.typ.Value.ToString() });
            else
            {
                try
                {
                    dgMain.Row = ktoryWiersz;
                }
                catch
                {
                    // Falls back to the last row when the old index can no longer be set, for
                    // example after the list got shorter.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void ZmienKatBtn_Click(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record, so the user is only warned.
            if (dgMain._BiezacyRekordIndeks == -1)
            { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); }
            else
            {
                try
                {
                    // Parsing the Typ cell throws on an empty or non-numeric value; that lands in
                    // the catch below and is reported as a failed modification.
                    DefPosilkow ent = DefPosilkow.DajObiekt(Module1.podmiot, int.Parse(dgMain._BiezacyRekord["Typ"].ToString()));
                    int ktoryWiersz = dgMain.Row;
                    ent = cntrl.ZmienDefPosilkow(grupaPosilkow, ent, this);
                    cntrl.DajDefPosilkow(grupaPosilkow.idGrupy.Value, ds);
                    if (ent != null) dgMain._UstawNaWierszu(new string[] { "Typ", ent.typ.Value.ToString() });
                    else
                    {
                        try
                        {
                            dgMain.Row = ktoryWiersz;
                        }
                        catch
                        {
                            dgMain.Row = dgMain.Rows.Count - 1;
                        }
                    }
                }
                catch (Exception wyjatek)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyjatek);
                }
            }
        }

        private void UsunKatBtn_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); }
            else
            {
                // Confirmation comes first; any answer other than Yes leaves before the record is
                // even looked up.
                if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
                try
                {
                    DefPosilkow ent = DefPosilkow.DajObiekt(Module1.podmiot, int.Parse(dgMain._BiezacyRekord["Typ"].ToString()));
                    // Deletion is refused if meals were already issued for the definition's group,
                    // checked in both Posilki and PosilkiNext; the test is by group id, not by
                    // meal type.
                    if (Posilki.CzySaPosilkiDlaGrupy(Module1.podmiot, ent.idGrupy.Value))
                    {
                        MessageBox.Show("Dla tej grupy już wydano posiłki - usuwanie niemożliwe", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                    if (PosilkiNext.CzySaPosilkiDlaGrupy(Module1.podmiot, ent.idGrupy.Value))
                    {
                        MessageBox.Show("Dla tej grupy już wydano posiłki - usuwanie niemożliwe", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                    int ktoryWiersz = dgMain.Row;
                    cntrl.UsunPosilek(grupaPosilkow, ent);
                    cntrl.DajDefPosilkow(grupaPosilkow.idGrupy.Value, ds);
                    try
                    {
                        dgMain.Row = ktoryWiersz;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
                catch
                {
                    // Any exception, including a bad Typ value or a failed lookup, ends in the
                    // same generic deletion-failure message.
                    OknaDialogowe.UsuniecieNiePowiodloSie(this);
                }
            }
        }

        private void btnZmienGrupe_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); }
            else
            {
                try
                {
                    DefPosilkow ent = DefPosilkow.DajObiekt(Module1.podmiot, int.Parse(dgMain._BiezacyRekord["Typ"].ToString()));
                    int ktoryWiersz = dgMain.Row;
                    // The extra question is asked only if a meal of this type was already issued;
                    // No is the default button and anything but Yes cancels the move.
                    if (Posilki.CzyIstniejePosilek(Module1.podmiot, ent.typ.Value) && MessageBox.Show("Ten posiłek był już wydawany w grupie: "+grupaPosilkow.nazwaGrupy+". Czy jesteś pewien, że chcesz zmienić jego przydział do innej grupy?", "Potwierdź wybór", MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
                    // The reassignment happens inside DefPosilkowGrupaFrm; the list is refilled
                    // however that dialog closes, so a moved definition drops out of this group's
                    // list.
                    using (DefPosilkowGrupaFrm frm = new DefPosilkowGrupaFrm(ent))
                        frm.ShowDialog(this);
                    cntrl.DajDefPosilkow(grupaPosilkow.idGrupy.Value, ds);
                    try
                    {
                        dgMain.Row = ktoryWiersz;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
                catch
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DefPosilkowFrm));
            this.panel2 = new Panel();
            this.btnZmienGrupe = new Button();
            this.UsunKatBtn = new Button();
            this.ZmienKatBtn = new Button();
            this.DodajBtn = new Button();
            this.dgMain = new InfraFlexGrid();
            this.bds = new BindingSource(this.components);
            this.ds = new DSGrupyDefPosilkow();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgMain)).BeginInit();
            ((ISupportInitialize)(this.bds)).BeginInit();
            ((ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.LightCyan;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnZmienGrupe);
            this.panel2.Controls.Add(this.UsunKatBtn);
            this.panel2.Controls.Add(this.ZmienKatBtn);
            this.panel2.Controls.Add(this.DodajBtn);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 354);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(639, 56);
            this.panel2.TabIndex = 78;
            // 
            // btnZmienGrupe
            // 
            this.btnZmienGrupe.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZmienGrupe.BackColor = SystemColors.Control;
            this.btnZmienGrupe.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnZmienGrupe.ForeColor = SystemColors.ControlText;
            this.btnZmienGrupe.Image = global::Obiadek43.Properties.Resources.GlownaFrm_imgButtons6;
            this.btnZmienGrupe.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZmienGrupe.Location = new Point(73, 12);
            this.btnZmienGrupe.Name = "btnZmienGrupe";
            this.btnZmienGrupe.Size = new Size(141, 30);
            this.btnZmienGrupe.TabIndex = 76;
            this.btnZmienGrupe.TabStop = false;
            this.btnZmienGrupe.Text = "Z&mień grupę";
            this.btnZmienGrupe.UseVisualStyleBackColor = false;
            this.btnZmienGrupe.Click += new EventHandler(this.btnZmienGrupe_Click);
            // 
            // UsunKatBtn
            // 
            this.UsunKatBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UsunKatBtn.BackColor = SystemColors.Control;
            this.UsunKatBtn.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.UsunKatBtn.ForeColor = SystemColors.ControlText;
            this.UsunKatBtn.Image = ((Image)(resources.GetObject("UsunKatBtn.Image")));
            this.UsunKatBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.UsunKatBtn.Location = new Point(510, 12);
            this.UsunKatBtn.Name = "UsunKatBtn";
            this.UsunKatBtn.Size = new Size(115, 30);
            this.UsunKatBtn.TabIndex = 75;
            this.UsunKatBtn.TabStop = false;
            this.UsunKatBtn.Text = "&Usuń";
            this.UsunKatBtn.UseVisualStyleBackColor = false;
            this.UsunKatBtn.Click += new EventHandler(this.UsunKatBtn_Click);
            // 
            // ZmienKatBtn
            // 
            this.ZmienKatBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ZmienKatBtn.BackColor = SystemColors.Control;
            this.ZmienKatBtn.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ZmienKatBtn.ForeColor = SystemColors.ControlText;
            this.ZmienKatBtn.Image = ((Image)(resources.GetObject("ZmienKatBtn.Image")));
            this.ZmienKatBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZmienKatBtn.Location = new Point(382, 12);
            this.ZmienKatBtn.Name = "ZmienKatBtn";
            this.ZmienKatBtn.Size = new Size(122, 30);
            this.ZmienKatBtn.TabIndex = 69;
            this.ZmienKatBtn.TabStop = false;
            this.ZmienKatBtn.Text = "&Zmień";
            this.ZmienKatBtn.UseVisualStyleBackColor = false;
            this.ZmienKatBtn.Click += new EventHandler(this.ZmienKatBtn_Click);
            // 
            // DodajBtn
            // 
            this.DodajBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.DodajBtn.BackColor = SystemColors.Control;
            this.DodajBtn.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DodajBtn.ForeColor = SystemColors.ControlText;
            this.DodajBtn.Image = ((Image)(resources.GetObject("DodajBtn.Image")));
            this.DodajBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.DodajBtn.Location = new Point(259, 12);
            this.DodajBtn.Name = "DodajBtn";
            this.DodajBtn.Size = new Size(117, 30);
            this.DodajBtn.TabIndex = 70;
            this.DodajBtn.TabStop = false;
            this.DodajBtn.Text = "&Dodaj ";
            this.DodajBtn.UseVisualStyleBackColor = false;
            this.DodajBtn.Click += new EventHandler(this.DodajBtn_Click);
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 21;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new Size(639, 354);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 79;
            // 
            // bds
            // 
            this.bds.DataMember = "DefPosilkow";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "GrupyDefPosilkow";
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // DefPosilkowFrm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(639, 410);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefPosilkowFrm";
            this.Text = "Posiłki w grupie";
            this.Shown += new EventHandler(this.DefPosilkowFrm_Shown);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgMain)).EndInit();
            ((ISupportInitialize)(this.bds)).EndInit();
            ((ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
