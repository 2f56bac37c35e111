/*
 * Shows a modal dialog that adds or edits one meal group. Dodaj or Zmien sets the mode flag and
 * shows the form. The Shown handler then loads the norm groups into the dataset that feeds the
 * norms combo through the binding source, and fills the fields with defaults or with the edited
 * group's values. The OK handler validates the input, then inserts a new group or updates the
 * existing one and closes. Each entry method returns the group field once the dialog closes.
 */
using Infra.Formy;
using System;
using System.Data;
using System.Windows.Forms;
namespace Obiadek43
{
	public class GrupyPosilkowDMFrm : Form
	{
		private ParametryCntrl cntrl;
		private GrupyPosilkow grupaPosilkow;
		/// <summary>
		/// True when editing an existing group; it decides how the fields are filled, whether the
		/// ID uniqueness check runs, and whether saving inserts or updates.
		/// </summary>
		private bool modyfikacja;
		private Panel panel1;
		public Button btnAnuluj;
		public Button btnZapisz;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox tbxDzieci;
		private Label label5;
		private Label label6;
		private TextBox tbxPersonel;
		private Label label7;
		private TextBox tbxPozostalych;
		private InfraNumericEdit nedIdGrupy;
		private InfraTextBox tbxNazwa;
		private InfraC1Combo cbxNormy;
		private BindingSource bds;
		private DSGrupyDefPosilkow ds;
		private Label label8;
		private InfraNumericEdit nedWykonanie;
		private ToolStripButton bindingNavigatorAddNewItem;
		private ToolStripButton bindingNavigatorDeleteItem;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private System.ComponentModel.IContainer components = null;
		internal GrupyPosilkowDMFrm(ParametryCntrl pCntrl)
		{
			this.InitializeComponent();
			this.cntrl = pCntrl;
		}
		/// <summary>
		/// The group field is set only by a successful save, so on a fresh form a cancelled dialog
		/// returns null.
		/// </summary>
		public GrupyPosilkow Dodaj(IWin32Window okno)
		{
			this.modyfikacja = false;
			this.Text += " - Dopisanie nowej grupy";
			this.ShowDialog(okno);
			return this.grupaPosilkow;
		}
		/// <summary>
		/// Returns the same instance that was passed in; it is changed in place only if the user
		/// saves.
		/// </summary>
		public GrupyPosilkow Zmien(GrupyPosilkow pGrupaPosilkow, IWin32Window okno)
		{
			this.modyfikacja = true;
			this.grupaPosilkow = pGrupaPosilkow;
			this.Text += " - Edycja";
			this.ShowDialog(okno);
			return this.grupaPosilkow;
		}
		private void GrupyPosilkowDMFrm_Shown(object sender, EventArgs e)
		{
			this.ds.GrupyNorm.Clear();
			this.cntrl.DajGrupyNorm(this.ds);
			// Proposes the next free ID, e.g. last 7 gives 8; edit mode overwrites it below and
			// locks the field.
			this.nedIdGrupy.Value = GrupyPosilkow.DajOstatniNumerGrupy(Module1.podmiot) + 1;
			if (!this.modyfikacja)
			{
				// Picks the first loaded norm group by default; 75 is the default daily
				// percentage.
				this.cbxNormy.SelectedIndex = 0;
				this.nedWykonanie.Value = 75;
				return;
			}
			this.tbxDzieci.Text = this.grupaPosilkow.domyslnaIloscDzieci.ToString();
			this.tbxPersonel.Text = this.grupaPosilkow.domyslnaIloscPersonelu.ToString();
			this.tbxPozostalych.Text = this.grupaPosilkow.domyslnaIloscPozost.ToString();
			this.nedIdGrupy.Value = this.grupaPosilkow.idGrupy.Value;
			this.nedIdGrupy.Enabled = false;
			this.tbxNazwa.Text = this.grupaPosilkow.nazwaGrupy;
			this.cbxNormy.SelectedValue = this.grupaPosilkow.grupaNorm;
			// The percentage is stored as a fraction, so a stored 0.75 shows as 75.
			this.nedWykonanie.Value = this.grupaPosilkow.procDziennegoSpoz.Value * 100m;
			this.tbxNazwa.Focus();
			this.tbxNazwa.SelectAll();
		}
		private void btnZapisz_Click(object sender, EventArgs e)
		{
			// Only new groups are checked for a duplicate ID, since the ID field is disabled when
			// editing.
			if (!this.modyfikacja && GrupyPosilkow.CzyIstnieje(Module1.podmiot, int.Parse(this.nedIdGrupy.Value.ToString())))
			{
				MessageBox.Show("Grupa posiłków o podanym identyfikatorze już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (string.IsNullOrWhiteSpace(this.tbxNazwa.Text))
			{
				MessageBox.Show("Brak nazwy grupy posiłków", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (this.cbxNormy.SelectedIndex < 0)
			{
				MessageBox.Show("Wybierz normy dla grupy posiłków", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Norms cannot change once meals have been issued for this group.
			if (this.modyfikacja && this.cbxNormy.SelectedValue.ToString() != this.grupaPosilkow.grupaNorm && Posilki.CzySaPosilkiDlaGrupy(Module1.podmiot, this.grupaPosilkow.idGrupy.Value))
			{
				MessageBox.Show("Dla tej grupy już wydano posiłki - zmiana norm niemożliwa", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (!this.modyfikacja)
			{
				this.grupaPosilkow = new GrupyPosilkow
				{
					dataCzas = DateTime.Now,
					domyslnaIloscDzieci = 0,
					domyslnaIloscPersonelu = 0,
					domyslnaIloscPozost = 0,
					domyslnyRozklad = "",
					grupaNorm = this.cbxNormy.SelectedValue.ToString(),
					idGrupy = int.Parse(this.nedIdGrupy.Text),
					nazwaGrupy = this.tbxNazwa.Text,
					oper = "",
					podmiot = Module1.podmiot,
					procDziennegoSpoz = decimal.Parse(this.nedWykonanie.Text) / 100m
				};
				this.grupaPosilkow.Dopisz();
				base.Close();
				return;
			}
			// Editing writes back only the timestamp, norms, name and percentage; the ID and
			// default counts stay as loaded.
			this.grupaPosilkow.dataCzas = DateTime.Now;
			this.grupaPosilkow.grupaNorm = this.cbxNormy.SelectedValue.ToString();
			this.grupaPosilkow.nazwaGrupy = this.tbxNazwa.Text;
			this.grupaPosilkow.Modyfikuj();
			this.grupaPosilkow.procDziennegoSpoz = decimal.Parse(this.nedWykonanie.Text) / 100m;
			this.grupaPosilkow.Modyfikuj();
			base.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Binds the norms combo to the GrupyNorm table, showing NazwaGrupyNorm and using GrupaNorm
		/// as the value. Anuluj is the cancel button and closes the dialog without saving.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GrupyPosilkowDMFrm));
			this.panel1 = new Panel();
			this.btnAnuluj = new Button();
			this.btnZapisz = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.tbxDzieci = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.tbxPersonel = new TextBox();
			this.label7 = new Label();
			this.tbxPozostalych = new TextBox();
			this.nedIdGrupy = new InfraNumericEdit();
			this.tbxNazwa = new InfraTextBox();
			this.cbxNormy = new InfraC1Combo();
			this.bds = new BindingSource(this.components);
			this.ds = new DSGrupyDefPosilkow();
			this.label8 = new Label();
			this.nedWykonanie = new InfraNumericEdit();
			this.bindingNavigatorAddNewItem = new ToolStripButton();
			this.bindingNavigatorDeleteItem = new ToolStripButton();
			this.bindingNavigatorSeparator2 = new ToolStripSeparator();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nedIdGrupy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbxNazwa).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbxNormy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bds).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ds).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nedWykonanie).BeginInit();
			this.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.LightCyan;
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnZapisz);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 227);
			this.panel1.Margin = new Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(814, 60);
			this.panel1.TabIndex = 50;
			this.panel1.TabStop = true;
			this.btnAnuluj.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnAnuluj.BackColor = System.Drawing.SystemColors.Control;
			this.btnAnuluj.DialogResult = DialogResult.Cancel;
			this.btnAnuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btnAnuluj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAnuluj.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAnuluj.Image");
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnuluj.Location = new System.Drawing.Point(699, 15);
			this.btnAnuluj.Margin = new Padding(4);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(100, 30);
			this.btnAnuluj.TabIndex = 54;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = false;
			this.btnZapisz.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnZapisz.BackColor = System.Drawing.SystemColors.Control;
			this.btnZapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btnZapisz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZapisz.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnZapisz.Image");
			this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZapisz.Location = new System.Drawing.Point(580, 15);
			this.btnZapisz.Margin = new Padding(4);
			this.btnZapisz.Name = "btnZapisz";
			this.btnZapisz.Size = new System.Drawing.Size(100, 30);
			this.btnZapisz.TabIndex = 52;
			this.btnZapisz.Text = "&O.K.";
			this.btnZapisz.UseVisualStyleBackColor = false;
			this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
			this.label1.Location = new System.Drawing.Point(8, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(292, 23);
			this.label1.TabIndex = 51;
			this.label1.Text = "Identyfikator (numer) grupy posiłków";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Location = new System.Drawing.Point(8, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(292, 23);
			this.label2.TabIndex = 52;
			this.label2.Text = "Nazwa grupy posiłków";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.Location = new System.Drawing.Point(7, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(293, 23);
			this.label3.TabIndex = 53;
			this.label3.Text = "Normy żywieniowe dla grupy posiłków";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(30, 179);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(187, 18);
			this.label4.TabIndex = 54;
			this.label4.Text = "Domyślna ilość żywionych:";
			this.tbxDzieci.Location = new System.Drawing.Point(243, 176);
			this.tbxDzieci.Name = "tbxDzieci";
			this.tbxDzieci.ReadOnly = true;
			this.tbxDzieci.Size = new System.Drawing.Size(60, 24);
			this.tbxDzieci.TabIndex = 100;
			this.tbxDzieci.TabStop = false;
			this.tbxDzieci.TextAlign = HorizontalAlignment.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(309, 179);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(108, 18);
			this.label5.TabIndex = 101;
			this.label5.Text = "podopiecznych";
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(514, 179);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 18);
			this.label6.TabIndex = 103;
			this.label6.Text = "personelu";
			this.tbxPersonel.Location = new System.Drawing.Point(448, 176);
			this.tbxPersonel.Name = "tbxPersonel";
			this.tbxPersonel.ReadOnly = true;
			this.tbxPersonel.Size = new System.Drawing.Size(60, 24);
			this.tbxPersonel.TabIndex = 102;
			this.tbxPersonel.TabStop = false;
			this.tbxPersonel.TextAlign = HorizontalAlignment.Right;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(698, 179);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 18);
			this.label7.TabIndex = 105;
			this.label7.Text = "pozostałych";
			this.tbxPozostalych.Location = new System.Drawing.Point(632, 176);
			this.tbxPozostalych.Name = "tbxPozostalych";
			this.tbxPozostalych.ReadOnly = true;
			this.tbxPozostalych.Size = new System.Drawing.Size(60, 24);
			this.tbxPozostalych.TabIndex = 104;
			this.tbxPozostalych.TabStop = false;
			this.tbxPozostalych.TextAlign = HorizontalAlignment.Right;
			this.nedIdGrupy._CyfrPoPrzecinku = 0;
			this.nedIdGrupy._CyfrPrzedPrzecinkiem = 2;
			this.nedIdGrupy._KontrolujDlugosc = true;
			this.nedIdGrupy._PozwalajNaWartoscZerowa = false;
			this.nedIdGrupy.ButtonImages.DropImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.DropImage");
			this.nedIdGrupy.DataType = typeof(int);
			this.nedIdGrupy.Location = new System.Drawing.Point(312, 12);
			this.nedIdGrupy.MaksymalnaWartosc = new decimal(new int[]
			{
				99,
				0,
				0,
				0
			});
			this.nedIdGrupy.MinimalnaWartosc = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nedIdGrupy.Name = "nedIdGrupy";
			this.nedIdGrupy.NumericInputKeys = (C1.Win.C1Input.NumericInputKeyFlags)128;
			this.nedIdGrupy.Size = new System.Drawing.Size(76, 24);
			this.nedIdGrupy.TabIndex = 1;
			this.nedIdGrupy.Tag = null;
			this.nedIdGrupy.TextAlign = HorizontalAlignment.Right;
			this.nedIdGrupy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
			this.tbxNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.tbxNazwa._NazwaPola = "";
			this.tbxNazwa._PoleWymagane = true;
			this.tbxNazwa._PowiekszajPierwszaLitere = true;
			this.tbxNazwa.EditMask = null;
			this.tbxNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.tbxNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.tbxNazwa.ErrorInfo.ShowErrorMessage = false;
			this.tbxNazwa.Location = new System.Drawing.Point(312, 45);
			this.tbxNazwa.MaxLength = 50;
			this.tbxNazwa.Name = "tbxNazwa";
			this.tbxNazwa.NullText = null;
			this.tbxNazwa.Size = new System.Drawing.Size(474, 24);
			this.tbxNazwa.TabIndex = 3;
			this.tbxNazwa.Tag = null;
			this.tbxNazwa.Value = "";
			this.cbxNormy._NazwaPola = "";
			this.cbxNormy._PierwszaWartosc = -1;
			this.cbxNormy._Wymagane = true;
			this.cbxNormy.AddItemSeparator = ';';
			this.cbxNormy.Caption = "";
			this.cbxNormy.CaptionHeight = 17;
			this.cbxNormy.CharacterCasing = CharacterCasing.Normal;
			this.cbxNormy.ColumnCaptionHeight = 17;
			this.cbxNormy.ColumnFooterHeight = 17;
			this.cbxNormy.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
			this.cbxNormy.ContentHeight = 19;
			this.cbxNormy.DataSource = this.bds;
			this.cbxNormy.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.cbxNormy.DisplayMember = "NazwaGrupyNorm";
			this.cbxNormy.EditorBackColor = System.Drawing.SystemColors.Window;
			this.cbxNormy.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.cbxNormy.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.cbxNormy.EditorHeight = 19;
			this.cbxNormy.Images.Add((System.Drawing.Image)componentResourceManager.GetObject("cbxNormy.Images"));
			this.cbxNormy.ItemHeight = 15;
			this.cbxNormy.KolumnaOpisu = null;
			this.cbxNormy.KontrolkaOpisu = null;
			this.cbxNormy.Location = new System.Drawing.Point(312, 78);
			this.cbxNormy.MatchEntryTimeout = 2000L;
			this.cbxNormy.MaxDropDownItems = 5;
			this.cbxNormy.MaxLength = 32767;
			this.cbxNormy.MouseCursor = Cursors.Default;
			this.cbxNormy.Name = "cbxNormy";
			this.cbxNormy.NullText = null;
			this.cbxNormy.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cbxNormy.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cbxNormy.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.cbxNormy.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.cbxNormy.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.cbxNormy.Size = new System.Drawing.Size(474, 25);
			this.cbxNormy.TabIndex = 106;
			this.cbxNormy.Text = "infraC1Combo1";
			this.cbxNormy.ValueMember = "GrupaNorm";
			this.cbxNormy.PropBag = componentResourceManager.GetString("cbxNormy.PropBag");
			this.bds.DataMember = "GrupyNorm";
			this.bds.DataSource = this.ds;
			this.ds.DataSetName = "GrupyDefPosilkow";
			this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.label8.Location = new System.Drawing.Point(7, 117);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(293, 23);
			this.label8.TabIndex = 107;
			this.label8.Text = "% dziennego wykonania normy ";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nedWykonanie._CyfrPrzedPrzecinkiem = 3;
			this.nedWykonanie.ButtonImages.DropImage = (System.Drawing.Image)componentResourceManager.GetObject("resource.DropImage1");
			this.nedWykonanie.Location = new System.Drawing.Point(312, 117);
			this.nedWykonanie.MaksymalnaWartosc = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this.nedWykonanie.MaxLength = 5;
			this.nedWykonanie.MinimalnaWartosc = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nedWykonanie.Name = "nedWykonanie";
			this.nedWykonanie.NumericInputKeys = (C1.Win.C1Input.NumericInputKeyFlags)192;
			this.nedWykonanie.Size = new System.Drawing.Size(105, 24);
			this.nedWykonanie.TabIndex = 108;
			this.nedWykonanie.Tag = null;
			this.nedWykonanie.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
			this.nedWykonanie.ZezwalajNaZnakMinus = false;
			this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("bindingNavigatorAddNewItem.Image");
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Dodaj nowy";
			this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
			this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("bindingNavigatorDeleteItem.Image");
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = "Usuń";
			this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
			base.AcceptButton = this.btnZapisz;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.CancelButton = this.btnAnuluj;
			base.ClientSize = new System.Drawing.Size(814, 287);
			base.Controls.Add(this.nedWykonanie);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.cbxNormy);
			base.Controls.Add(this.tbxNazwa);
			base.Controls.Add(this.nedIdGrupy);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.tbxPozostalych);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.tbxPersonel);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.tbxDzieci);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			base.Margin = new Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "GrupyPosilkowDMFrm";
			base.ShowIcon = false;
			this.Text = "Grupy posiłków";
			base.Shown += new EventHandler(this.GrupyPosilkowDMFrm_Shown);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.nedIdGrupy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbxNazwa).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbxNormy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bds).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ds).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nedWykonanie).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
